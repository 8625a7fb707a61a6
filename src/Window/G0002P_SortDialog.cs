/*
 * Shows a dialog that lets the user choose ascending or descending order for the column named by
 * the caller, who reads StrSort after it closes. The constructor only stores the column name and
 * the starting direction; the Load handler then builds the title and radio texts and checks the
 * matching radio. StrSort is "ASC" or "DESC" after the execute button and empty otherwise. Any
 * exception during setup or a click is shown and the dialog is closed.
 */
using DrawingManagement.Common;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using System;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class G0002P_SortDialog : DmsBaseForm
    {
        public string StrSort => strSort;
        /// <summary>
        /// Set only by the two button handlers, so closing the window any other way leaves it empty
        /// and the caller gets no sort choice.
        /// </summary>
        private string strSort = string.Empty;

        private string colName;
        private bool blnAsc;

        public G0002P_SortDialog(string colName, bool blnAsc)
        {
            InitializeComponent();

            this.colName = colName;
            // Kept until Load, when initControl applies them to the title and the radios.
            this.blnAsc = blnAsc;

        }

        /// <summary>
        /// Form_Load
        /// </summary>
        private void G0002P_SortDialog_Load(object sender, EventArgs e)
        {
            try
            {
                initControl();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// コントロール初期化
        /// </summary>
        private void initControl()
        {
            SetCustomTitle(DmsLanguage.GetText(LabelId.lbl_SbdrSort) + " - " + colName, false, true);
            Rad_Asc.Text = DmsLanguage.GetText(LabelId.lbl_SbdrAsc);
            Rad_Desc.Text = DmsLanguage.GetText(LabelId.lbl_SbdrDesc);
            // Only one branch runs, so when blnAsc is true the Rad_Asc check set in the designer
            // is kept as is.
            if (blnAsc)
            {
                Rad_Asc.Checked = true;
            }
            else
            {
                Rad_Desc.Checked = true;
            }
        }

        /// <summary>
        /// 閉じるボタンクリック
        /// </summary>
        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                strSort = string.Empty;
                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
                this.Close();
            }
        }

        /// <summary>
        /// 決定ボタンクリック
        /// </summary>
        private void BtnExecute_Click(object sender, EventArgs e)
        {
            try
            {
                // With Rad_Desc checked, the caller reads "DESC".
                strSort = Rad_Asc.Checked ? "ASC": "DESC";

                this.Close();
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
                this.Close();
            }
        }
    }
}
