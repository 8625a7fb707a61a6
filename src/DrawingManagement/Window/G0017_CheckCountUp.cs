/*
 * Shows a check-out dialog for the given record IDs. On load it posts them to
 * CustomWebAPI.G0017_CheckCountUp (LOAD), which returns a candidate table and a reason table;
 * defaults are filled in and the candidates are shown in a grid. Checkbox clicks write "1" or "0"
 * back into countUpList and redraw that row, so the table, not the grid, is what doCheckOut sends
 * with EXECUTE. After a successful post, the returned files for rows marked to open are downloaded
 * and opened, and every failure goes into one error display. The four virtual methods let a
 * derived screen replace those steps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:G0017
    /// 画面名:チェックアウト（版数のカウントアップ）。選んだレコードのチェックアウト可否と版数を一覧にし、
    /// 行毎に版数を上げるか（UP_FLG）・ファイルを開くか（OPEN_FLG）を選んでチェックアウトする。
    /// 一覧の表 countUpList（CustomWebAPI.G0017_CheckCountUp の LOAD が返す CountUpList）は COLUMNS の列を持つ。
    /// </summary>
    public class G0017_CheckCountUp : DmsBaseForm
    {
        /// <summary>一覧の表の列</summary>
        public enum COLUMNS { RECORD_ID, RECORD_NAME, KAITEI_NO, FILE_NAME, PRE_VERSION, NEW_VERSION, UP_FLG, OPEN_FLG, FILE_FLG, OK_FLG, ERROR_ID }

        /// <summary>要求・応答の項目</summary>
        public enum REQ_PARAMS { RecordIdList, CountUpList, ReasonList, REQ_ERROR_KEY_LIST, REQ_ERROR_KEY_LIST_DATATABLE, CheckoutRecords, DownloadFiles, ErrorRecords }

        /// <summary>グリッドの列（0:文書名 1:理由 2:改訂 3:ファイル名 4:版数 5:版数アップ 6:ファイルを開く）</summary>
        protected enum SPREAD_COLUMNS { RECORD_NAME, REASON, KAITEI_NO, FILE_NAME, VERSION, UP_FLG, OPEN_FLG }

        protected DmsSpread Spd_CountUpList;
        protected DmsButton Btn_CheckOut;
        protected DmsButton Btn_Cancel;

        /// <summary>対象のレコードID</summary>
        protected string[] _recordIdList;
        /// <summary>一覧の表</summary>
        protected DataTable countUpList;
        /// <summary>チェックアウトできない理由（VALUE_SUPPORT1 = エラーID、KOMOKU_NAME = 理由）</summary>
        protected DataTable reasonList = new DataTable();
        /// <summary>チェックアウトするレコード（チェックアウトできるもの）</summary>
        protected List<string> haitaRecordIdList = new List<string>();

        /// <summary>
        /// Passes an empty array, so LOAD is posted with no record IDs.
        /// </summary>
        public G0017_CheckCountUp() : this(new string[0]) { }

        public G0017_CheckCountUp(string[] recordIdList)
        {
            // A null list becomes empty, so OnLoad never hands null to SetParams.
            _recordIdList = recordIdList ?? new string[0];
            InitializeComponent();
        }

        /// <summary>
        /// Columns before UP_FLG are locked, so only the two checkbox columns can be edited;
        /// setRowDisp later locks these per row as well.
        /// </summary>
        private void InitializeComponent()
        {
            Spd_CountUpList = ScreenLayout.Spread("Spd_CountUpList", out SheetView sheet);
            ScreenLayout.Columns(sheet, DmsLanguage.GetText(LabelId.TXT_RECORD_LABEL), DmsLanguage.GetText("理由"), DmsLanguage.GetText(LabelId.ZOKUSEI_KAITEI_NO),
                DmsLanguage.GetText("ファイル名"), DmsLanguage.GetText("版数"), DmsLanguage.GetText("版数アップ"), DmsLanguage.GetText("ファイルを開く"));
            int[] widths = { 200, 200, 60, 200, 100, 80, 90 };
            for (int i = 0; i < widths.Length; i++)
            {
                sheet.Columns[i].Width = widths[i];
                sheet.Columns[i].Locked = i < (int)SPREAD_COLUMNS.UP_FLG;
            }
            sheet.Columns[(int)SPREAD_COLUMNS.UP_FLG].CellType = new CheckBoxCellType();
            sheet.Columns[(int)SPREAD_COLUMNS.OPEN_FLG].CellType = new CheckBoxCellType();
            Spd_CountUpList.ButtonClicked += Spd_CountUpList_ButtonClicked;
            Btn_CheckOut = ScreenLayout.Button("Btn_CheckOut", "チェックアウト", Btn_CheckOut_Click);
            Btn_Cancel = ScreenLayout.Button("Btn_Cancel", LabelId.CANCEL, (s, e) => Close());
            ScreenLayout.Place(panel, Spd_CountUpList, null, ScreenLayout.Buttons("Lay_Button", Btn_CheckOut, Btn_Cancel));
            Name = "G0017_CheckCountUp";
            ClientSize = new Size(960, 420);
            SetCustomTitle(DmsLanguage.GetText("チェックアウト"), true, true);
        }

        /// <summary>画面を開くとき、対象の一覧と理由を読み込む</summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0017_CheckCountUp;
                req.ProcId = ProcDefine.LOAD;
                req.SetParams(REQ_PARAMS.RecordIdList, _recordIdList);
                // If the post fails or the reply message may not continue, the form closes; the
                // return keeps setSpread from running with countUpList still null.
                if (!req.DoPostAsync(true).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) { Close(); return; }
                countUpList = req.DeserializeObject<DataTable>(REQ_PARAMS.CountUpList) ?? new DataTable();
                reasonList = req.DeserializeObject<DataTable>(REQ_PARAMS.ReasonList) ?? new DataTable();
            }
            // Adds any column the reply lacks, so later lookups by name never throw; added columns
            // hold DBNull and fall to the defaults below.
            foreach (string col in Enum.GetNames(typeof(COLUMNS))) if (!countUpList.Columns.Contains(col)) countUpList.Columns.Add(col);
            foreach (string col in new[] { "VALUE_SUPPORT1", "KOMOKU_NAME" }) if (!reasonList.Columns.Contains(col)) reasonList.Columns.Add(col);
            foreach (DataRow row in countUpList.Rows)
            {
                // A row with no flags counts as checkable with the version raised, and opens its
                // file only when FILE_FLG is "1". For example, FILE_FLG "0" gives OK "1", UP "1",
                // OPEN "0".
                if (row.IsNull(COLUMNS.OK_FLG.ToString())) row[COLUMNS.OK_FLG.ToString()] = "1";
                if (row.IsNull(COLUMNS.UP_FLG.ToString())) row[COLUMNS.UP_FLG.ToString()] = "1";
                if (row.IsNull(COLUMNS.OPEN_FLG.ToString())) row[COLUMNS.OPEN_FLG.ToString()] = row[COLUMNS.FILE_FLG.ToString()].ToString() == "1" ? "1" : "0";
            }
            // Takes rows whose OK_FLG is anything but exactly "0", with duplicate IDs merged; an
            // empty result makes doCheckOut return false without posting.
            haitaRecordIdList = countUpList.Rows.Cast<DataRow>().Where(r => r[COLUMNS.OK_FLG.ToString()].ToString() != "0")
                .Select(r => r[COLUMNS.RECORD_ID.ToString()].ToString()).Distinct().ToList();
            setSpread();
        }

        #region 各画面で上書きする処理

        /// <summary>一覧を表示する</summary>
        protected virtual void setSpread()
        {
            SheetView sheet = Spd_CountUpList.ActiveSheet;
            // Grid row i always shows countUpList.Rows[i]; the click handler and setRowDisp depend
            // on this mapping.
            sheet.RowCount = countUpList.Rows.Count;
            for (int i = 0; i < countUpList.Rows.Count; i++)
            {
                DataRow row = countUpList.Rows[i];
                sheet.Cells[i, (int)SPREAD_COLUMNS.RECORD_NAME].Text = row[COLUMNS.RECORD_NAME.ToString()].ToString();
                sheet.Cells[i, (int)SPREAD_COLUMNS.KAITEI_NO].Text = row[COLUMNS.KAITEI_NO.ToString()].ToString();
                sheet.Cells[i, (int)SPREAD_COLUMNS.FILE_NAME].Text = row[COLUMNS.FILE_NAME.ToString()].ToString();
                sheet.Cells[i, (int)SPREAD_COLUMNS.UP_FLG].Value = row[COLUMNS.UP_FLG.ToString()].ToString() == "1";
                sheet.Cells[i, (int)SPREAD_COLUMNS.OPEN_FLG].Value = row[COLUMNS.OPEN_FLG.ToString()].ToString() == "1";
                setRowDisp(i);
            }
        }

        /// <summary>行の表示（版数、理由、チェックアウトできない行の色と入力不可）</summary>
        protected virtual void setRowDisp(int rowIndex)
        {
            SheetView sheet = Spd_CountUpList.ActiveSheet;
            DataRow row = countUpList.Rows[rowIndex];
            bool ng = row[COLUMNS.OK_FLG.ToString()].ToString() == "0";
            string pre = row[COLUMNS.PRE_VERSION.ToString()].ToString();
            // With PRE_VERSION "A" and NEW_VERSION "B", the cell shows "A → B" when UP_FLG is "1"
            // and "A → A" otherwise.
            string ver = row[COLUMNS.UP_FLG.ToString()].ToString() == "1" ? row[COLUMNS.NEW_VERSION.ToString()].ToString() : pre;
            sheet.Cells[rowIndex, (int)SPREAD_COLUMNS.VERSION].Text = pre + " → " + ver;
            // Single quotes are doubled so the ERROR_ID stays one string literal in the Select
            // filter; when no reason matches, the cell is left blank.
            DataRow reason = reasonList.Select("VALUE_SUPPORT1 = '" + row[COLUMNS.ERROR_ID.ToString()].ToString().Replace("'", "''") + "'").FirstOrDefault();
            sheet.Cells[rowIndex, (int)SPREAD_COLUMNS.REASON].Text = reason == null ? "" : reason["KOMOKU_NAME"].ToString();
            sheet.Rows[rowIndex].BackColor = ng ? Color.LightSlateGray : Color.Empty;
            sheet.Cells[rowIndex, (int)SPREAD_COLUMNS.UP_FLG].Locked = ng;
            // The open box is also locked when the row has no file (FILE_FLG not "1").
            sheet.Cells[rowIndex, (int)SPREAD_COLUMNS.OPEN_FLG].Locked = ng || row[COLUMNS.FILE_FLG.ToString()].ToString() != "1";
        }

        /// <summary>
        /// チェックアウトする（CustomWebAPI.G0017_CheckCountUp、EXECUTE）。チェックアウトしたら開く対象のファイルを取得して開く。
        /// </summary>
        protected virtual bool doCheckOut()
        {
            // Returning false leaves the dialog open.
            if (haitaRecordIdList.Count == 0) return false;
            // Copies only the three columns sent to the server; duplicate rows are kept. Select()
            // returns an array, so rows can be removed while looping over it.
            DataTable targets = countUpList.DefaultView.ToTable(false, COLUMNS.RECORD_ID.ToString(), COLUMNS.UP_FLG.ToString(), COLUMNS.OPEN_FLG.ToString());
            foreach (DataRow r in targets.Select().Where(r => !haitaRecordIdList.Contains(r[0].ToString()))) targets.Rows.Remove(r);
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.WebAPI = CustomWebAPI.G0017_CheckCountUp;
                req.ProcId = ProcDefine.EXECUTE;
                req.ProcName = DmsLanguage.GetText("チェックアウト");
                req.SetParams(REQ_PARAMS.RecordIdList, haitaRecordIdList);
                req.SetParams(REQ_PARAMS.CountUpList, targets);
                // On failure it returns false and the dialog stays open.
                if (!req.DoPostAsync(true).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return false;
                List<DmsRecordFile> errors = req.DeserializeObject<List<DmsRecordFile>>(REQ_PARAMS.ErrorRecords) ?? new List<DmsRecordFile>();
                foreach (DmsRecordFile file in getOpenTargetList(req) ?? new List<DmsRecordFile>())
                {
                    // Download comes first; if it fails, no open is attempted, and the file joins
                    // the errors reported by the server.
                    if (!file.DowonloadEditFile(this, false, false) || !OpenEditFile(file)) errors.Add(file);
                }
                // Reports all failures at once, with the second argument true when there is more
                // than one; it still returns true, so the dialog closes with OK.
                if (errors.Count > 0) DmsCommand.ShowError(errors, errors.Count > 1, req.ProcName);
                return true;
            }
        }

        /// <summary>チェックアウトの応答から開くファイル（DownloadFiles のうち、ファイルを開くにした行のもの）</summary>
        protected virtual List<DmsRecordFile> getOpenTargetList(DmsWebRequest req)
        {
            // Matches by record ID, so if any row of a record has OPEN_FLG "1", every returned
            // file of that record is opened.
            HashSet<string> open = new HashSet<string>(countUpList.Rows.Cast<DataRow>()
                .Where(r => r[COLUMNS.OPEN_FLG.ToString()].ToString() == "1").Select(r => r[COLUMNS.RECORD_ID.ToString()].ToString()));
            return (req.DeserializeObject<List<DmsRecordFile>>(REQ_PARAMS.DownloadFiles) ?? new List<DmsRecordFile>()).Where(f => open.Contains(f.RECORD_ID)).ToList();
        }

        #endregion

        /// <summary>メイン画面</summary>
        protected DmsBaseForm getMainForm(DmsBaseForm frm) => DmsCommand.GetInstance().GetMainForm(frm);

        /// <summary>取得した編集用ファイルを関連付けられたアプリケーションで開く。開けなければ（E0108）偽を返し、他のファイルの取得は続ける。</summary>
        private bool OpenEditFile(DmsRecordFile file)
        {
            try
            {
                // With UseShellExecute the path opens in its associated application; a
                // Win32Exception sets E0108 on the file, which ShowError then reports. Other
                // exceptions reach the catch in Btn_CheckOut_Click.
                Process.Start(new ProcessStartInfo(Path.Combine(file.Hidden_EditFilePath, file.Hidden_FileName)) { UseShellExecute = true });
                return true;
            }
            catch (Win32Exception)
            {
                file.MessageId = "E0108";
                return false;
            }
        }

        /// <summary>チェックボックスの値を表に写して行の表示を直す</summary>
        private void Spd_CountUpList_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            if (countUpList == null || e.Row < 0 || e.Row >= countUpList.Rows.Count) return;
            // Only the two checkbox columns map to table columns; clicks anywhere else are
            // ignored.
            COLUMNS? col = e.Column == (int)SPREAD_COLUMNS.UP_FLG ? COLUMNS.UP_FLG : e.Column == (int)SPREAD_COLUMNS.OPEN_FLG ? COLUMNS.OPEN_FLG : (COLUMNS?)null;
            if (col == null) return;
            object value = Spd_CountUpList.ActiveSheet.Cells[e.Row, e.Column].Value;
            // A true bool, "1" or "True" becomes "1", and anything else, null included, becomes
            // "0"; setRowDisp then refreshes the version text.
            countUpList.Rows[e.Row][col.ToString()] = value is bool b && b || "1".Equals(value?.ToString()) || "True".Equals(value?.ToString()) ? "1" : "0";
            setRowDisp(e.Row);
        }

        private void Btn_CheckOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Ends any cell edit in progress before doCheckOut reads the table.
                Spd_CountUpList.StopCellEditing();
                if (!doCheckOut()) return;
                // This is reached only when doCheckOut returns true; an exception is shown and the
                // dialog stays open.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
