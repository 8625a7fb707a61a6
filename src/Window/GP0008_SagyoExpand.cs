/*
 * Shows a read-only result for one record and work pair. The constructor stores the parameters and
 * builds a single-grid layout with one close button. OnLoad then posts those parameters to SPR002
 * and fills the grid from the returned ResultList.
 */
using System;
using System.Data;
using System.Drawing;
using DrawingManagement.Window;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Const;
using FarPoint.Win.Spread;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 作業リンクの展開画面。作業リンク画面の一行（レコード・作業）を正展開（"1"）または逆展開（"0"）した
    /// 結果を一覧で表示する（SPR002 ProcType "EXPAND"）。同じキーの画面は作業リンク画面が前に出す。
    /// </summary>
    public class GP0008_SagyoExpand : DmsBaseForm
    {
        private readonly SheetView sheet;
        private readonly string dataKbn;

        public string PARAM_ID { get; }
        public string PARAM_SAGYO { get; }
        public string PARAM_SEIGYAKU { get; }

        public GP0008_SagyoExpand(string recordId, string sagyo, string seiGyaku, string dataKbn)
        {
            PARAM_ID = recordId;
            PARAM_SAGYO = sagyo;
            PARAM_SEIGYAKU = seiGyaku;
            this.dataKbn = dataKbn;
            // The out parameter hands back the grid's sheet; it is kept in the field so that
            // OnLoad can fill it later.
            DmsSpread spread = ScreenLayout.Spread("Spr_Result", out sheet);
            Name = "GP0008_SagyoExpand";
            ClientSize = new Size(800, 480);
            // The only button closes the form; no result is passed back to the opener.
            ScreenLayout.Place(panel, spread, null, ScreenLayout.Buttons("Pnl_Buttons", ScreenLayout.Button("Btn_Close", LabelId.BTN_CANCEL, (s, e) => Close())));
            SetFormTitle(DmsCommonConstValue.FormId.SAGYO_0020);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            try
            {
                // The using block disposes the request even when the method returns early below.
                using (DmsWebRequest req = new DmsWebRequest(this) { WebAPI = WebAPIDefine.SPR002, ProcId = ProcDefine.LOAD, ProcName = Text })
                {
                    req.SetParams("ProcType", "EXPAND");
                    req.SetParams(TBW_MAKER_INFO.RECORD_ID.ToString(), PARAM_ID);
                    req.SetParams(TBW_MAKER_INFO.SAGYO.ToString(), PARAM_SAGYO);
                    req.SetParams("SEI_GYAKU", PARAM_SEIGYAKU);
                    req.SetParams("DATA_KBN", dataKbn);
                    // Result blocks the UI thread until the post completes. A failed post, or any
                    // returned message ID, stops here and leaves the grid unfilled.
                    if (!req.DoPostAsync(true, "").Result || !string.IsNullOrWhiteSpace(req.ResMessageId)) return;
                    // A missing ResultList becomes an empty DataTable, so the sheet receives no
                    // rows instead of null.
                    ScreenLayout.ReadOnlyTable(sheet, req.DeserializeObject<DataTable>("ResultList") ?? new DataTable());
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while building or posting the request is reported, and the
                // form stays open.
                ShowException(ex);
            }
        }
    }
}
