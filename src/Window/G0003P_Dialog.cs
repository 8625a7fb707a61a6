/*
 * Extends the attribute value list dialog so that its select button joins the checked values of
 * the active sheet into one semicolon-separated string. It hands that string to the
 * G8005P_SearchOnly screen given at construction and then closes.
 */
using DrawingManagement.Common;
using DrawingManagementParking.Common;
using DrawingManagementCommon.Const;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using DrawingManagement.Window;
using DrawingManagement.Form;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 画面ID:G0003P
    /// 画面名:画像・属性値一覧
    /// </summary>
    public partial class G0003P_Dialog : G0003_Dialog
    {
        /// <summary>
        /// Screen that receives the joined selection in Btn_Select_Click; assigned once, in the
        /// constructor.
        /// </summary>
        DrawingManagement.Window.G8005P_SearchOnly frm;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control">検索条件コントロール</param>
        /// <param name="zokuseiKomokuName">属性項目名</param>
        /// <param name="zokuseiSelectList">属性値一覧</param>
        /// <param name="seleceValList">選択済みの値</param>
        /// <param name="afrm">選択結果を返す画面</param>
        /// <param name="isZokuseiKomoku">属性項目かどうか</param>
        /// <param name="isSpread">スプレッド表示かどうか</param>
        public G0003P_Dialog(UcSearchCondition control, String zokuseiKomokuName, DataTable zokuseiSelectList, List<string> seleceValList, G8005P_SearchOnly afrm, bool isZokuseiKomoku = true, bool isSpread = false):
            base(control, zokuseiKomokuName, zokuseiSelectList, seleceValList,  isZokuseiKomoku, isSpread)
        {
            InitializeComponent();
            frm = afrm;
        }
        #endregion

        /// <summary>
        /// 選択ボタンイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Btn_Select_Click(object sender, EventArgs e)
        {
            try
            {
                SheetView r = spread.ActiveSheet;
                string SeleceVal = "";
                // Rows are visited in sheet order, so the joined values keep the displayed order.
                for (int j = 0; j < r.RowCount; j++)
                {
                    if ((bool)r.Cells[j, (int)E_INDEX.CHK].Value)
                    {
                        // Each checked value is followed by a semicolon, so checked rows A and C
                        // give "A;C;" before trimming.
                        SeleceVal += r.Cells[j, (int)E_INDEX.VALUE].Value.ToString() + ';'.ToString();
                    }
                }
                // Drops the trailing separator, turning "A;C;" into "A;C"; with nothing checked,
                // the empty string is still passed on.
                SeleceVal = SeleceVal.TrimEnd(';');
                frm.SetSelectValue(SeleceVal);
                this.Close();
            }
            catch (Exception ex)
            {
                // Any failure while reading cells or passing the value is shown, and the dialog
                // stays open because Close is not reached.
                this.ShowException(ex);
            }
        }
    }
}
