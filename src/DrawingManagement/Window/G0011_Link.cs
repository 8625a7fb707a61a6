/*
 * Shows a read-only list of the records linked to pRecordId. The constructor builds a spread and a
 * close button and sets the title; OnLoad then posts RecordDetailGet with ProcType "LINK" and
 * fills the sheet from the LinkList table in the response. pRecordId must be set before the window
 * loads, and any exception during loading is shown through ShowException.
 */
using System;
using System.Data;
using System.Drawing;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 関連リンク画面。pRecordId のレコードに関連付けられたレコードの一覧を表示する
    /// （RecordDetailGet の LinkList）。一つのレコードにつき一画面（G8005P が同じレコードの画面を前に出す）。
    /// </summary>
    public class G0011_Link : DmsBaseForm
    {
        private readonly DmsSpread Spd_Link;
        private readonly SheetView sheet;

        /// <summary>対象のレコードID</summary>
        public string pRecordId { get; set; }

        public G0011_Link()
        {
            Spd_Link = ScreenLayout.Spread("Spd_Link", out sheet);
            DmsButton btnClose = ScreenLayout.Button("Btn_Close", LabelId.BTN_CANCEL, (s, e) => Close());
            Name = "G0011_Link";
            ClientSize = new Size(640, 400);
            ScreenLayout.Place(panel, Spd_Link, null, ScreenLayout.Buttons("Pnl_Buttons", btnClose));
            SetFormTitle(DmsCommonConstValue.FormId.G0011_RelLink);
        }

        protected override void OnLoad(EventArgs e)
        {
            // The base load runs first, and only then is the request sent.
            base.OnLoad(e);
            try
            {
                using (DmsWebRequest req = new DmsWebRequest(this) { WebAPI = WebAPIDefine.RecordDetailGet, ProcId = ProcDefine.LOAD, ProcName = Text })
                {
                    // A null record ID is sent as an empty string, so the parameter is always
                    // there.
                    req.SetParams("RecordId", pRecordId ?? "");
                    req.SetParams("ProcType", "LINK");
                    // .Result blocks the UI thread until the post finishes; a failed post or a
                    // non-blank message ID returns here and leaves the sheet empty.
                    if (!req.DoPostAsync(true, "").Result || !string.IsNullOrWhiteSpace(req.ResMessageId)) return;
                    // When the response has no LinkList, an empty table is used, so ReadOnlyTable
                    // always gets a table.
                    ScreenLayout.ReadOnlyTable(sheet, req.DeserializeObject<DataTable>("LinkList") ?? new DataTable());
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
