/*
 * Runs as an invisible helper form that hides itself as soon as it is shown. Each non-empty change
 * of its text box posts the text as a management number to the Excel add-in web API. It then opens
 * the drawing viewer on the record id and revision number from the first row of the returned
 * ZumenList table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Data;
using DrawingManagementParking.Common;
using DrawingManagement.Common;

namespace DrawingManagement.Window
{
    public partial class G8010P_ExcelAddin : DmsBaseForm
    {
		private enum REQ_PARAMS
        {
			KanriNo,
        }

        private enum RES_PARAMS
        {
            ZumenList
        }

        /// <summary>
        /// The shared command instance is cast when the form is created, so construction throws
        /// InvalidCastException if it is not a DmsCommandParking.
        /// </summary>
        DmsCommandParking cmd = (DmsCommandParking)DmsCommand.GetInstance();
        private const String WINDOW_TITLE = "Synchro Parking Excel AddIn";

        public G8010P_ExcelAddin()
        {
            InitializeComponent();
        }

        private void G8010P_ExcelAddin_Load(object sender, EventArgs e)
        {
            try
            {
                SetCustomTitle(WINDOW_TITLE);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void G8010P_ExcelAddin_Shown(object sender, EventArgs e)
        {
            try
            {
                Hide();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void dmsTextBox1_TextChanged(object sender, EventArgs e)
        {
            try
            {
                string val = Txt_zuban.Text;
                if (string.IsNullOrEmpty(val)) return;

                if (!isAvailable()) return;

                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = WebAPIDefine.post_excelAddin;

                    // 言語区分
                    req.Language = SystemVariable.ApplicationLanguage;

                    req.SetParams(REQ_PARAMS.KanriNo.ToString(), val);
                    // Reading Result blocks the UI thread until the post finishes, so the handler
                    // stays synchronous.
                    var task = req.DoPostAsync(true);
                    if (task.Result)
                    {
                        // An empty message id marks success; when the server returns one, nothing
                        // is opened.
                        if (string.IsNullOrWhiteSpace(req.ResMessageId))
                        {

                            DataTable zuTable = req.DeserializeObject<DataTable>(RES_PARAMS.ZumenList.ToString());

                            // Only the first row is used; an empty table throws here, and a
                            // non-numeric KAITEI_NO makes int.Parse throw, both shown through
                            // ShowException.
                            string RecordId = zuTable.Rows[0]["RECORD_ID"].ToString();
                            int kaitei = int.Parse(zuTable.Rows[0]["KAITEI_NO"].ToString());

                            CommonAction.OpenZumenViewer(cmd.GetMainForm(), RecordId, kaitei);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
