/*
 * Numbers and registers files against attribute groups, one grid row at a time. Loading asks the
 * server for the group list, the attribute columns to show and any existing records. It then
 * builds a DataTable with the fixed COLUMNS first and the attribute columns after them, and binds
 * it to the grid. Rows come from existing records, the Add row button, or files passed in or
 * dropped. Numbering sends the rows in state 0 and writes the returned numbers back, and check-in
 * uploads the files and checks in rows in state 1 or 2. The IS_WARNING value of each row decides
 * which cells are locked and which buttons are enabled. getDispData must run before setListData,
 * and AddListRow needs the grid's DataSource to be set.
 */
using System;
using System.Collections.Generic;
using System.Data;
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
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:G0005
    /// 画面名:採番登録（発行）。属性グループ（製品種別）の属性を入力した行毎に番号を採り（採番）、ファイルを付けてチェックインする。
    /// 要求は CustomWebAPI.G0005_Saiban に Type を付けて送る：
    /// GetData/INIT（ZokuseiGroupId, FolderId, RecordIds → ZokuseiGroupList, DispColumnList, RecordList）、
    /// Search/SEARCH_FILE（List → SearchResult：同じファイル名の登録済みレコード）、SAIBAN/SAIBAN（List → RegList）、Upload/UPLOAD（ファイル）。
    /// 行の状態 IS_WARNING：0 未採番、1 採番済み、2 登録済みのレコード（同じファイル名）、3 チェックイン済み。
    /// </summary>
    public class G0005_SaibanToroku : DmsBaseForm
    {
        /// <summary>一覧の固定の列（この順。属性の列はこの後ろ）</summary>
        protected enum COLUMNS { IS_WARNING, RECORD_ID, LOCAL_PATH, STATUS, RECORD_NO, FILE_NAME, FILE_SELECT, FILE_COMMENT, CHECKIN }

        /// <summary>要求・応答の項目</summary>
        protected enum REQ_PARAMS { Type, List, ZokuseiGroupId, FolderId, RecordIds, ZokuseiGroupList, DispColumnList, RecordList, SearchResult, RegList }

        protected DmsComboBox Cmb_ZokuseiGroup;
        protected DmsSpread Spd_SaibanList;
        protected DmsButton Btn_AddRow;
        protected DmsButton Btn_DelRow;
        protected DmsButton Btn_Saiban;
        protected DmsButton Btn_CheckinAll;
        protected DmsButton Btn_Close;

        /// <summary>呼び出し元が渡す：属性グループ、登録先フォルダ、登録済みのレコード、ドロップしたファイル</summary>
        public string prmZokuseiGroupId { get; set; } = "";
        public string prmFolderId { get; set; } = "";
        /// <summary>
        /// When this is null, an empty array is sent in the INIT request.
        /// </summary>
        public string[] prmRecordIdList { get; set; }
        /// <summary>
        /// Only paths that exist on disk become rows, and a drop replaces this array.
        /// </summary>
        public string[] prmFileList { get; set; }

        /// <summary>表示する属性の列</summary>
        protected List<ZokuseiKomoku> _dispColumnList = new List<ZokuseiKomoku>();
        /// <summary>ファイル名で探す対象（RECORD_ID, FILE_NAME, LOCAL_PATH）</summary>
        protected DataTable _searchList;
        /// <summary>列名 → 列番号</summary>
        protected Dictionary<string, int> colIdxList = new Dictionary<string, int>();
        /// <summary>採番番号の列</summary>
        protected int recordNoIdx = (int)COLUMNS.RECORD_NO;
        /// <summary>コンボボックスを設定している間 true（選択の変更を無視する）</summary>
        protected bool initFlg;
        /// <summary>チェックインして ToDo の表示が変わった（閉じるとメイン画面が一覧と ToDo を表示し直す）</summary>
        public bool isTodoRefresh { get; protected set; }

        /// <summary>
        /// Holds the RecordList from the last INIT. setListData turns each of its rows into a grid
        /// row in state 1.
        /// </summary>
        private DataTable recordList = new DataTable();

        public G0005_SaibanToroku()
        {
            // Runs before anything else so that _searchList already has its three columns, which
            // searchSaibanRecordByFileName clones.
            newSearchList();
            InitializeComponent();
            GamenId = DmsCommonConstValue.FormId.G0005;
            // Loading from the server waits for Load rather than running in the constructor.
            Load += G0005_SaibanToroku_Load;
        }

        /// <summary>
        /// The Add row button appends an empty row in state 0. DragEnter accepts only file drops,
        /// as a copy.
        /// </summary>
        private void InitializeComponent()
        {
            Cmb_ZokuseiGroup = new DmsComboBox { Name = "Cmb_ZokuseiGroup", Width = 240, DropDownStyle = ComboBoxStyle.DropDownList };
            Cmb_ZokuseiGroup.SelectedIndexChanged += Cmb_ZokuseiGroup_SelectedIndexChanged;
            Spd_SaibanList = ScreenLayout.Spread("Spd_SaibanList", out SheetView sheet);
            Spd_SaibanList.ButtonClicked += (s, e) => Spd_SaibanList_ButtonClicked(s, e);
            Spd_SaibanList.AllowDrop = true;
            Spd_SaibanList.DragEnter += (s, e) => e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            Spd_SaibanList.DragDrop += Spd_SaibanList_DragDrop;
            Btn_AddRow = ScreenLayout.Button("Btn_AddRow", LabelId.ROW_ADD_FLG, (s, e) => { AddListRow(null, "", "0"); setEnabledControl(); });
            Btn_DelRow = ScreenLayout.Button("Btn_DelRow", LabelId.ROW_DELETE_FLG, Btn_DelRow_Click);
            Btn_Saiban = ScreenLayout.Button("Btn_Saiban", "採番", Btn_Saiban_Click);
            Btn_CheckinAll = ScreenLayout.Button("Btn_CheckinAll", "一括チェックイン", (s, e) => Btn_CheckinAll_Click(s, e));
            Btn_Close = ScreenLayout.Button("Btn_Close", LabelId.CLOSE, (s, e) => Close());
            ScreenLayout.Place(panel, Spd_SaibanList, new Control[] { ScreenLayout.Flow("Lay_Group", ScreenLayout.Label("Lbl_ZokuseiGroup", "属性グループ"), Cmb_ZokuseiGroup) },
                ScreenLayout.Buttons("Lay_Button", Btn_AddRow, Btn_DelRow, Btn_Saiban, Btn_CheckinAll, Btn_Close));
            Name = "G0005_SaibanToroku";
            ClientSize = new Size(1200, 600);
            SetCustomTitle(DmsLanguage.GetText("採番登録"));
        }

        /// <summary>閉じたとき、チェックインしていればメイン画面の一覧と ToDo を読み直す</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Refreshes the first open G0002_Main only after a check-in. If no such form is open,
            // nothing happens.
            if (isTodoRefresh) Application.OpenForms.OfType<G0002_Main>().FirstOrDefault()?.Refresh(DmsCommonConstValue.FOLDER_TYPE.TodoUnregisterd);
        }

        private void G0005_SaibanToroku_Load(object sender, EventArgs e)
        {
            try
            {
                // If the INIT request fails, the form closes before any grid is built.
                if (!getDispData()) { Close(); return; }
                setListData();
                // Files passed by the caller go through the same path as a drop.
                if (prmFileList != null && prmFileList.Length > 0)
                {
                    newSearchList();
                    foreach (string file in prmFileList.Where(File.Exists))
                        _searchList.Rows.Add("", Path.GetFileName(file), file);
                    addDragDropFileListToSpread();
                }
                // Makes sure there is always at least one editable row.
                if (Spd_SaibanList.ActiveSheet.RowCount == 0) AddListRow(null, "", "0");
                setEnabledControl();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #region 各画面で上書きする処理

        /// <summary>属性グループの一覧、表示する属性、登録済みのレコードを読み込む</summary>
        protected virtual bool getDispData()
        {
            // Sends the INIT request, with null parameters replaced by empty values.
            using (DmsWebRequest req = NewRequest(ProcDefine.GetData, "INIT"))
            {
                req.SetParams(REQ_PARAMS.ZokuseiGroupId, prmZokuseiGroupId ?? "");
                req.SetParams(REQ_PARAMS.FolderId, prmFolderId ?? "");
                req.SetParams(REQ_PARAMS.RecordIds, prmRecordIdList ?? new string[0]);
                // .Result blocks until the post ends. On failure, or a message that does not allow
                // continuing, the combo box, the columns and recordList are all left as they were.
                if (!req.DoPostAsync(true).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return false;
                setZokuseiGroupCombobox(req);
                // A missing list leaves only the fixed columns in the grid.
                _dispColumnList = req.DeserializeObject<List<ZokuseiKomoku>>(REQ_PARAMS.DispColumnList) ?? new List<ZokuseiKomoku>();
                recordList = req.DeserializeObject<DataTable>(REQ_PARAMS.RecordList) ?? new DataTable();
                return true;
            }
        }

        /// <summary>属性グループのコンボボックスを設定し、呼び出し元の属性グループを選ぶ</summary>
        protected virtual void setZokuseiGroupCombobox(DmsWebRequest req)
        {
            // Set while the combo box is filled and selected, so the SelectedIndexChanged events
            // this raises do not reload the grid.
            initFlg = true;
            DataTable groups = req.DeserializeObject<DataTable>(REQ_PARAMS.ZokuseiGroupList) ?? new DataTable();
            // Adds the display and value columns when they are missing, so binding also works on
            // an empty or incomplete table.
            foreach (string c in new[] { "ZOKUSEI_GROUP_ID", "ZOKUSEI_GROUP_NAME" }) if (!groups.Columns.Contains(c)) groups.Columns.Add(c);
            Cmb_ZokuseiGroup.setDataTable(groups, "ZOKUSEI_GROUP_NAME", "ZOKUSEI_GROUP_ID");
            // With no group given, the combo box keeps whatever selection setDataTable leaves.
            if (!string.IsNullOrEmpty(prmZokuseiGroupId)) Cmb_ZokuseiGroup.SelectedValue = prmZokuseiGroupId;
            initFlg = false;
        }

        /// <summary>一覧の列（固定の列と属性の列）を作り、登録済みのレコードを行にする</summary>
        protected virtual void setListData()
        {
            DataTable table = new DataTable();
            // Adding the enum names in order makes each column index equal (int)COLUMNS, which the
            // code uses directly as an index.
            foreach (string c in Enum.GetNames(typeof(COLUMNS))) table.Columns.Add(c);
            // Attribute columns follow the fixed ones, and a BindColumnName that already exists is
            // not added twice.
            foreach (ZokuseiKomoku k in _dispColumnList) if (!table.Columns.Contains(k.BindColumnName())) table.Columns.Add(k.BindColumnName());
            SheetView sheet = Spd_SaibanList.ActiveSheet;
            // The DataSource is cleared before the column count and bindings are changed.
            sheet.DataSource = null;
            sheet.AutoGenerateColumns = false;
            sheet.ColumnCount = table.Columns.Count;
            colIdxList = new Dictionary<string, int>();
            // Follows the COLUMNS order, with empty headers for the hidden and button columns.
            // Attribute headers are set further down.
            string[] headers = { "", "", "", "状態", "採番番号", "ファイル名", "", "コメント", "" };
            for (int i = 0; i < table.Columns.Count; i++)
            {
                string name = table.Columns[i].ColumnName;
                colIdxList[name] = i;
                sheet.BindDataColumn(i, name);
                // Locks IS_WARNING through FILE_NAME (indices 0–5) for the whole column. The cells
                // in the other columns are locked per row by SetRowState.
                sheet.Columns[i].Locked = i <= (int)COLUMNS.FILE_NAME;
                sheet.ColumnHeader.Cells[0, i].Text = i < headers.Length ? DmsLanguage.GetText(headers[i]) : "";
                sheet.Columns[i].Width = 120;
            }
            // Hides IS_WARNING, RECORD_ID and LOCAL_PATH, which hold state and data only.
            for (int i = (int)COLUMNS.IS_WARNING; i <= (int)COLUMNS.LOCAL_PATH; i++) sheet.Columns[i].Visible = false;
            sheet.Columns[(int)COLUMNS.FILE_SELECT].CellType = new ButtonCellType { Text = DmsLanguage.GetText("参照") };
            sheet.Columns[(int)COLUMNS.CHECKIN].CellType = new ButtonCellType { Text = DmsLanguage.GetText(LabelId.LABEL_0074) };
            sheet.Columns[(int)COLUMNS.FILE_SELECT].Width = sheet.Columns[(int)COLUMNS.CHECKIN].Width = 80;
            foreach (ZokuseiKomoku k in _dispColumnList)
            {
                int i = colIdxList[k.BindColumnName()];
                sheet.ColumnHeader.Cells[0, i].Text = k.ColumnHeaderName();
                sheet.Columns[i].CellType = k.inputZokuseiCellType();
                if (k.WIDTH > 0) sheet.Columns[i].Width = k.WIDTH;
            }
            // Must be set before AddListRow, which casts the DataSource to a DataTable.
            sheet.DataSource = table;
            foreach (DataRow r in recordList.Rows)
            {
                // Each existing record becomes a row in state 1. Its RECORD_ID is taken only when
                // that column exists.
                DataRow row = AddListRow(r.Table.Columns.Contains(nameof(TBW_RECORD.RECORD_ID)) ? r[nameof(TBW_RECORD.RECORD_ID)].ToString() : "", "", "1");
                // Copies the columns that have the same name, as strings, but skips IS_WARNING so
                // the row stays in state 1.
                foreach (DataColumn c in recordList.Columns) if (table.Columns.Contains(c.ColumnName) && c.ColumnName != nameof(COLUMNS.IS_WARNING)) row[c.ColumnName] = r[c].ToString();
            }
            // Applies the row state again now that the copied values are in place.
            for (int r = 0; r < sheet.RowCount; r++) SetRowState(r);
        }

        /// <summary>ドロップしたファイル（_searchList）を行にする。同じファイル名の登録済みレコードがあればその行にする。</summary>
        protected virtual void addDragDropFileListToSpread()
        {
            // Iterates over a copied list of the search rows.
            foreach (DataRow file in _searchList.Rows.Cast<DataRow>().ToList())
            {
                string name = file[nameof(TBW_FILE.FILE_NAME)].ToString();
                // Uses the row's LOCAL_PATH when it is set. Otherwise it uses the first path in
                // prmFileList whose file name matches.
                string path = file.Table.Columns.Contains(nameof(COLUMNS.LOCAL_PATH)) && !string.IsNullOrEmpty(file[nameof(COLUMNS.LOCAL_PATH)].ToString())
                    ? file[nameof(COLUMNS.LOCAL_PATH)].ToString() : (prmFileList ?? new string[0]).FirstOrDefault(f => Path.GetFileName(f) == name);
                // A file with no path adds no row.
                if (path == null) continue;
                // Sends one search request for each file.
                DataTable found = searchSaibanRecordByFileName(name, out bool result);
                // If the search fails, the file is skipped and no row is added.
                if (!result) continue;
                DataRow registered = found?.Rows.Cast<DataRow>().FirstOrDefault();
                // A match becomes a row in state 2 with that RECORD_ID, and no match becomes a new
                // row in state 0. For example, dropping a.pdf when the server returns a record X
                // gives a row with RECORD_ID X, FILE_NAME a.pdf, state 2.
                DataRow row = AddListRow(registered?[nameof(TBW_RECORD.RECORD_ID)].ToString() ?? "", path, registered == null ? "0" : "2");
                // The number is copied only when the result carries RECORD_NO.
                if (registered != null && registered.Table.Columns.Contains(nameof(COLUMNS.RECORD_NO))) row[nameof(COLUMNS.RECORD_NO)] = registered[nameof(COLUMNS.RECORD_NO)].ToString();
            }
            for (int r = 0; r < Spd_SaibanList.ActiveSheet.RowCount; r++) SetRowState(r);
        }

        /// <summary>ファイル名が同じ登録済みのレコードを探す。result は検索できたか。</summary>
        protected virtual DataTable searchSaibanRecordByFileName(string fileName, out bool result)
        {
            // Clone copies the columns only. The single row holds just the file name in the same
            // positional order as newSearchList.
            DataTable list = _searchList.Clone();
            list.Rows.Add("", fileName, "");
            using (DmsWebRequest req = NewRequest(ProcDefine.Search, "SEARCH_FILE"))
            {
                req.SetParams(REQ_PARAMS.List, list);
                result = req.DoPostAsync(true).Result && DmsMessage.IsCanContinu(req.ResMessageId);
                // On failure, returns an empty table with result false, which callers use to skip
                // the file.
                return result ? req.DeserializeObject<DataTable>(REQ_PARAMS.SearchResult) ?? new DataTable() : new DataTable();
            }
        }

        /// <summary>採番の結果（RegList：ROW_INDEX, SAIBAN_RESULT, RECORD_ID, RECORD_NO, MESSAGE_ID）を一覧に写す</summary>
        protected virtual void setSaibanResultData(DataTable regList)
        {
            DataTable table = (DataTable)Spd_SaibanList.DataSource;
            List<string> errors = new List<string>();
            // Adds any missing columns so that the indexers below do not throw on a sparse result.
            foreach (string c in new[] { "ROW_INDEX", "SAIBAN_RESULT", nameof(TBW_RECORD.RECORD_ID) }) if (!regList.Columns.Contains(c)) regList.Columns.Add(c);
            foreach (DataRow reg in regList.Rows)
            {
                // ROW_INDEX is the grid row index that Btn_Saiban_Click sent. A value that does
                // not parse or is out of range is ignored.
                if (!int.TryParse(reg["ROW_INDEX"].ToString(), out int i) || i < 0 || i >= table.Rows.Count) continue;
                // A result of "1" means success: the row gets its RECORD_ID and RECORD_NO and
                // moves to state 1.
                if (reg["SAIBAN_RESULT"].ToString() == "1")
                {
                    table.Rows[i][nameof(COLUMNS.RECORD_ID)] = reg[nameof(TBW_RECORD.RECORD_ID)].ToString();
                    table.Rows[i][nameof(COLUMNS.RECORD_NO)] = regList.Columns.Contains(nameof(COLUMNS.RECORD_NO)) ? reg[nameof(COLUMNS.RECORD_NO)].ToString() : "";
                    table.Rows[i][nameof(COLUMNS.IS_WARNING)] = "1";
                }
                else if (regList.Columns.Contains("MESSAGE_ID"))
                {
                    // Errors are listed with 1-based row numbers, so ROW_INDEX 2 shows as "3: …",
                    // and the STATUS cell is colored. A failed row with no MESSAGE_ID stays in
                    // state 0 with no message.
                    errors.Add((i + 1) + ": " + DMSMessageBox.GetMessage(reg["MESSAGE_ID"].ToString()));
                    setSpreadErrorColor(Spd_SaibanList.ActiveSheet, i, (int)COLUMNS.STATUS);
                }
            }
            for (int r = 0; r < table.Rows.Count; r++) SetRowState(r);
            // All errors are shown together in one message box.
            if (errors.Count > 0) DMSMessageBox.Show(this, string.Join(Environment.NewLine, errors));
        }

        /// <summary>入力の使用可否（未採番の行の属性だけ入力できる）</summary>
        public virtual void setEnabledControl()
        {
            bool writable = isAccessWritable();
            DataTable table = Spd_SaibanList.DataSource as DataTable;
            // True when at least one row has the given IS_WARNING value, and false when there is
            // no table.
            bool any(string state) => table != null && table.Rows.Cast<DataRow>().Any(r => r[nameof(COLUMNS.IS_WARNING)].ToString() == state);
            // The group can change only while no row is in state 1 or 3, because changing it
            // rebuilds the grid.
            Cmb_ZokuseiGroup.Enabled = writable && !any("1") && !any("3");
            Btn_AddRow.Enabled = Btn_DelRow.Enabled = writable;
            // Numbering needs at least one row in state 0.
            Btn_Saiban.Enabled = writable && any("0");
            // Check-in needs at least one row in state 1 or 2.
            Btn_CheckinAll.Enabled = writable && (any("1") || any("2"));
        }

        /// <summary>一覧のボタン：参照（ファイルを選ぶ）</summary>
        protected virtual async void Spd_SaibanList_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                // Only the FILE_SELECT column is handled here, so clicks on the CHECKIN button do
                // nothing.
                if (e.Column != (int)COLUMNS.FILE_SELECT) return;
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    if (dialog.ShowDialog(this) != DialogResult.OK) return;
                    // e.Row is used directly as an index into the bound DataTable.
                    DataRow row = ((DataTable)Spd_SaibanList.DataSource).Rows[e.Row];
                    // Sets the path and the file name, and leaves the row state unchanged.
                    row[nameof(COLUMNS.LOCAL_PATH)] = dialog.FileName;
                    row[nameof(COLUMNS.FILE_NAME)] = Path.GetFileName(dialog.FileName);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            await System.Threading.Tasks.Task.CompletedTask;
        }

        /// <summary>一括チェックイン：採番済みの行のファイルを送ってチェックインし、閉じる</summary>
        protected virtual void Btn_CheckinAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes the rows that are numbered (1) or registered (2).
                List<DataRow> rows = ((DataTable)Spd_SaibanList.DataSource).Rows.Cast<DataRow>()
                    .Where(r => r[nameof(COLUMNS.IS_WARNING)].ToString() == "1" || r[nameof(COLUMNS.IS_WARNING)].ToString() == "2").ToList();
                // When there are no such rows, it shows message E0090 and stops.
                if (rows.Count == 0) { DMSMessageBox.ShowMessage("E0090"); return; }
                // Rows with no local path are checked in without an upload, and every upload item
                // gets Drag_Drop_Flag "0".
                List<DmsFileUploadItem> items = rows.Where(r => !string.IsNullOrWhiteSpace(r[nameof(COLUMNS.LOCAL_PATH)].ToString()))
                    .Select(r => new DmsFileUploadItem(r) { Drag_Drop_Flag = "0" }).ToList();
                // All files are checked first. One missing or in-use file stops the whole
                // operation before any upload.
                if (items.Count > 0 && (!checkBeforeUpload(Btn_CheckinAll.Text, items) || !uploadFile(Btn_CheckinAll.Text, items, false))) return;
                // The RECORD_IDs are joined with commas here and split again in checkInRecord.
                if (!checkInRecord(string.Join(",", rows.Select(r => r[nameof(COLUMNS.RECORD_ID)].ToString())))) return;
                // Set before Close so that OnFormClosed refreshes the main form.
                isTodoRefresh = true;
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        #endregion

        #region 共通処理

        /// <summary>ファイル名で探す対象の表を空にする</summary>
        protected void newSearchList()
        {
            // The column order matters, because rows are added by position as (RECORD_ID,
            // FILE_NAME, LOCAL_PATH).
            _searchList = new DataTable();
            _searchList.Columns.Add(nameof(TBW_RECORD.RECORD_ID));
            _searchList.Columns.Add(nameof(TBW_FILE.FILE_NAME));
            _searchList.Columns.Add(nameof(COLUMNS.LOCAL_PATH));
        }

        /// <summary>送る前のファイルの確認（ファイルがあり、他で使われていない）</summary>
        protected bool checkBeforeUpload(string procName, List<DmsFileUploadItem> items)
        {
            DmsRecordFile checker = new DmsRecordFile();
            // A file fails when it is missing or in use, and each failure carries
            // ID_WARN_GET_FAILED.
            List<DmsRecordFile> errors = items.Where(i => !File.Exists(i.LocalPath) || checker.IsFileinUse(i.LocalPath))
                .Select(i => new DmsRecordFile { RECORD_ID = i.RECORD_ID, FILE_NAME = Path.GetFileName(i.LocalPath), MessageId = DmsMessage.ID_WARN_GET_FAILED }).ToList();
            if (errors.Count == 0) return true;
            // All failures are shown together under procName.
            DMSMessageBox.ShowProccessErrorBulk(procName, errors);
            return false;
        }

        /// <summary>ファイルを送ってレコードのファイルにする</summary>
        protected bool uploadFile(string procName, List<DmsFileUploadItem> items, bool isShowMessage)
        {
            using (DmsWebRequest req = NewRequest(ProcDefine.Upload, "UPLOAD"))
            {
                req.ProcName = procName;
                // Returns false, without a message, when the upload fails or its message does not
                // allow continuing.
                if (!req.FileuploadAsync(items).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return false;
                // The completion message appears only on request, and Btn_CheckinAll_Click passes
                // false.
                if (isShowMessage) DMSMessageBox.ShowMessage(MessageId.I0001, procName);
                return true;
            }
        }

        /// <summary>レコード（"," 区切り）をチェックインする。チェックインした行は済みにする。</summary>
        protected bool checkInRecord(string recordIds)
        {
            // The split IDs are passed through DmsCommand.DelDupOrBlank before the check-in.
            string[] ids = DmsCommand.DelDupOrBlank(recordIds.Split(','));
            // If the check-in fails, the grid is left unchanged.
            if (!DmsCommand.GetInstance().ProcCheckInOnly(this, ids)) return false;
            DataTable table = (DataTable)Spd_SaibanList.DataSource;
            for (int r = 0; r < table.Rows.Count; r++)
            {
                // Rows are matched by RECORD_ID, so every row sharing a checked-in ID moves to
                // state 3.
                if (!ids.Contains(table.Rows[r][nameof(COLUMNS.RECORD_ID)].ToString())) continue;
                table.Rows[r][nameof(COLUMNS.IS_WARNING)] = "3";
                SetRowState(r);
            }
            setEnabledControl();
            return true;
        }

        protected void setSpreadErrorColor(SheetView sheet, int row, int column)
        {
            sheet.Cells[row, column].BackColor = DmsConstColor.ERROR_BACK_COLOR;
            // Also moves the active cell to the colored cell.
            sheet.SetActiveCell(row, column);
        }

        protected void resetSpreadErrorColor(SheetView sheet)
        {
            // Clears the back color of every cell. Btn_Saiban_Click calls this before each
            // numbering.
            for (int r = 0; r < sheet.RowCount; r++)
                for (int c = 0; c < sheet.ColumnCount; c++) sheet.Cells[r, c].BackColor = Color.Empty;
        }

        #endregion

        private DmsWebRequest NewRequest(ProcDefine procId, string type)
        {
            // Every request goes to the same API and is told apart by ProcId and the Type
            // parameter.
            DmsWebRequest req = new DmsWebRequest(this) { WebAPI = CustomWebAPI.G0005_Saiban, ProcId = procId };
            req.SetParams(REQ_PARAMS.Type, type);
            return req;
        }

        /// <summary>一覧に行を加える（属性は初期値）</summary>
        private DataRow AddListRow(string recordId, string localPath, string state)
        {
            DataTable table = (DataTable)Spd_SaibanList.DataSource;
            DataRow row = table.NewRow();
            // Attribute cells start at the column's INIT value, or empty.
            foreach (ZokuseiKomoku k in _dispColumnList) row[k.BindColumnName()] = k.INIT ?? "";
            row[nameof(COLUMNS.IS_WARNING)] = state;
            row[nameof(COLUMNS.RECORD_ID)] = recordId ?? "";
            row[nameof(COLUMNS.LOCAL_PATH)] = localPath ?? "";
            // FILE_NAME is always derived from the path, and is empty when there is no path.
            row[nameof(COLUMNS.FILE_NAME)] = string.IsNullOrEmpty(localPath) ? "" : Path.GetFileName(localPath);
            table.Rows.Add(row);
            // The new row is always the last one, so its state is applied at Count − 1.
            SetRowState(table.Rows.Count - 1);
            return row;
        }

        /// <summary>行の状態の表示と、採番後の属性の入力不可</summary>
        private void SetRowState(int r)
        {
            SheetView sheet = Spd_SaibanList.ActiveSheet;
            DataRow row = sheet.GetDataRow(r);
            // Returns when the sheet row has no bound DataRow.
            if (row == null) return;
            string state = row[nameof(COLUMNS.IS_WARNING)].ToString();
            string[] texts = { "未採番", "採番済み", "登録済み", "チェックイン済み" };
            // For example, state "2" shows 登録済み. A state that does not parse or falls outside 0–3
            // shows empty text.
            sheet.Cells[r, (int)COLUMNS.STATUS].Text = int.TryParse(state, out int s) && s >= 0 && s < texts.Length ? DmsLanguage.GetText(texts[s]) : "";
            // Attributes are editable only while the row is unnumbered (state 0).
            foreach (ZokuseiKomoku k in _dispColumnList) sheet.Cells[r, colIdxList[k.BindColumnName()]].Locked = state != "0";
            // The CHECKIN button cell is unlocked only in states 1 and 2.
            sheet.Cells[r, (int)COLUMNS.CHECKIN].Locked = state != "1" && state != "2";
            // File selection is locked only after check-in.
            sheet.Cells[r, (int)COLUMNS.FILE_SELECT].Locked = state == "3";
        }

        private void Cmb_ZokuseiGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores changes made while the combo box is being filled and those raised before the
            // form's handle exists.
            if (initFlg || !IsHandleCreated) return;
            prmZokuseiGroupId = Cmb_ZokuseiGroup.SelectedValue?.ToString() ?? "";
            // On success, rebuilds the grid for the new group, which discards the current rows,
            // and adds one empty row.
            if (getDispData()) { setListData(); AddListRow(null, "", "0"); setEnabledControl(); }
        }

        private void Btn_DelRow_Click(object sender, EventArgs e)
        {
            SheetView sheet = Spd_SaibanList.ActiveSheet;
            DataRow row = sheet.GetDataRow(sheet.ActiveRowIndex);
            // Rows in state 1 are never deleted, and rows in other states can be.
            if (row == null || row[nameof(COLUMNS.IS_WARNING)].ToString() == "1") return;
            row.Table.Rows.Remove(row);
            setEnabledControl();
        }

        /// <summary>ファイルをドロップしたら行にする</summary>
        private void Spd_SaibanList_DragDrop(object sender, DragEventArgs e)
        {
            if (!(e.Data.GetData(DataFormats.FileDrop) is string[] files)) return;
            // Replaces prmFileList so that the path lookup in addDragDropFileListToSpread sees the
            // dropped files.
            prmFileList = files;
            // The search list is rebuilt with only the dropped files that exist, and their rows
            // are appended after the existing rows.
            newSearchList();
            foreach (string file in files.Where(File.Exists)) _searchList.Rows.Add("", Path.GetFileName(file), file);
            addDragDropFileListToSpread();
            setEnabledControl();
        }

        /// <summary>採番：未採番の行の属性を送って番号を採る</summary>
        private void Btn_Saiban_Click(object sender, EventArgs e)
        {
            try
            {
                // Commits any cell still being edited into the DataTable before it is read.
                Spd_SaibanList.StopCellEditing();
                resetSpreadErrorColor(Spd_SaibanList.ActiveSheet);
                DataTable table = (DataTable)Spd_SaibanList.DataSource;
                // The clone keeps the grid's column order. ROW_INDEX, FolderId and ZokuseiGroupId
                // are added at the end.
                DataTable list = table.Clone();
                list.Columns.Add("ROW_INDEX");
                list.Columns.Add(nameof(REQ_PARAMS.FolderId));
                list.Columns.Add(nameof(REQ_PARAMS.ZokuseiGroupId));
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // Only unnumbered rows are sent.
                    if (table.Rows[i][nameof(COLUMNS.IS_WARNING)].ToString() != "0") continue;
                    // The first empty required attribute in any row marks its cell, shows E0002
                    // with the attribute name, and stops, so nothing is sent.
                    foreach (ZokuseiKomoku k in _dispColumnList.Where(k => k.MUST_INPUT_FLG == "1"))
                    {
                        if (!string.IsNullOrWhiteSpace(table.Rows[i][k.BindColumnName()].ToString())) continue;
                        setSpreadErrorColor(Spd_SaibanList.ActiveSheet, i, colIdxList[k.BindColumnName()]);
                        DMSMessageBox.ShowMessage(this, "E0002", k.ZOKUSEI_KOMOKU_NAME);
                        return;
                    }
                    // ItemArray matches the cloned column order. For example, grid row 4 (index 3)
                    // is sent with ROW_INDEX "3", which setSaibanResultData uses to find the row
                    // again.
                    DataRow row = list.Rows.Add(table.Rows[i].ItemArray);
                    row["ROW_INDEX"] = i.ToString();
                    row[nameof(REQ_PARAMS.FolderId)] = prmFolderId ?? "";
                    row[nameof(REQ_PARAMS.ZokuseiGroupId)] = prmZokuseiGroupId ?? "";
                }
                // When no row is in state 0, it shows E0090 and sends nothing.
                if (list.Rows.Count == 0) { DMSMessageBox.ShowMessage("E0090"); return; }
                using (DmsWebRequest req = NewRequest(ProcDefine.SAIBAN, "SAIBAN"))
                {
                    req.ProcName = Btn_Saiban.Text;
                    req.SetParams(REQ_PARAMS.List, list);
                    // On failure the grid is left unchanged.
                    if (!req.DoPostAsync(true).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return;
                    setSaibanResultData(req.DeserializeObject<DataTable>(REQ_PARAMS.RegList) ?? new DataTable());
                }
                setEnabledControl();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
