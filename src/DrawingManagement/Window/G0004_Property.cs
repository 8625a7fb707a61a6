/*
 * Edits attributes and files for one or more records, or for new records built from local files,
 * and saves or checks them in. RequestLoadData puts everything in propertiesListUpdate, one row
 * per record with its groups and files as nested tables. ShowRecord builds one spread per
 * attribute group from the chosen row, and savePropertyData and saveFileData copy edits back
 * before a record switch or a save. saveProperties validates every record, checks with the server
 * for records committed since Sysdate, then posts the whole table and reloads. RequestLoadData
 * must run before the form is shown, because the Shown handler closes the form when nothing
 * loaded.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxAcroPDFLib;
using DrawingManagement.Common;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using Newtonsoft.Json;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:G0004
    /// 画面名:プロパティ。レコード（複数可）の属性・ファイル・履歴を表示し、属性とファイルを編集して保存・チェックインする。
    /// 読み込み：CustomWebAPI.G0004_GetData（GetData：RecordIdList または RegisterModeFlg/FileList/ZokuseiGroupId/FolderId →
    /// PropertiesList, RecordRireki, Sysdate, HaitaList）。PropertiesList の行はレコード毎で、KOMOKU_LIST（属性グループ毎の行、
    /// 各行に ZOKUSEI_KOMOKU_LIST）と KANREN_FILE_LIST（ファイル）を表として持つ。
    /// 保存：CustomWebAPI.G0004_Property / G0004_PropertyFileUpload（Update：PropertiesList, CheckInFlg, Sysdate）。
    /// </summary>
    public class G0004_Property : DmsBaseForm
    {
        /// <summary>画面のモード（SHOUSAI:詳細 HENSHUU:編集）</summary>
        protected enum GAMEN { SHOUSAI, HENSHUU }

        /// <summary>
        /// Enum names are used as column names through nameof. loadRireki binds the first six, in
        /// order, as the history grid's columns, so reordering them changes that grid.
        /// </summary>
        protected enum COLUMNS
        {
            RIREKI_DATE, KAITEI_NO_DISP, TANTO_USER, PROC_NAIYO, USER_COMMENT, TEISEI_RIYU, KOMOKU_LIST, ZOKUSEI_KOMOKU_LIST, KANREN_FILE_LIST,
            UPD_STATUS, DEL_FLG, UPD_FLG, MOD_FLG, ZOKUSEI_GROUP_NAME, ZOKUSEI_KOMOKU_NAME, LOCAL_PATH, IS_READ_ONLY_MODE, ZOKUSEI_VALUE, IS_COMMON,
        }

        /// <summary>
        /// Keys for the parameters and result tables of the GetData, Check and Update requests.
        /// </summary>
        protected enum JSON { RecordIdList, FileList, RegisterModeFlg, SearchType, ZokuseiGroupId, FolderId, CheckInFlg, PropertiesList, RecordRireki, RefreshRecords, Sysdate, ErrorRecords, HaitaList }

        protected DmsTabControl Tab_Property;
        protected TabPage Page_Common;
        protected TabPage Page_File;
        protected TabPage Page_Rireki;
        protected DmsSpread Spd_Common;
        protected DmsSpread Spd_FileMain;
        protected SheetView Spd_FileMain_Sheet1;
        protected DmsSpread Spd_FileRelated;
        protected SheetView Spd_FileRelated_Sheet1;
        protected DmsSpread Spd_Rireki;
        protected SheetView Spd_Rireki_Sheet1;
        protected ImageList imageList1;
        protected DmsComboBox Cmb_Record;
        protected Panel Pnl_Thumbnail;
        protected PictureBox Pic_Thumbnail;
        protected AxAcroPDF Pdf_Thumbnail;
        protected DmsButton Btn_PrevPage, Btn_NextPage;
        protected DmsLabel Lbl_Page;
        protected ContextMenuStrip context_mainFile;
        protected ContextMenuStrip context_subFile;
        protected ContextMenuStrip context_rireki;
        protected DmsButton Btn_Save;
        protected DmsButton Btn_CheckIn;
        protected DmsButton Btn_Print;
        protected DmsButton Btn_Close;

        /// <summary>
        /// Starts as the requested ids. It is replaced by the loaded rows' RECORD_IDs after each
        /// load and remapped by changeTempRecordIds.
        /// </summary>
        protected string[] _recordIdList;
        protected bool isRegisterMode;
        /// <summary>
        /// isEditable is set only by setGamenMode. isUpdated becomes true after a successful save
        /// and causes the main screen refresh on close.
        /// </summary>
        protected bool isEditable;
        protected bool isUpdated;
        /// <summary>読み込めて表示できるか</summary>
        public bool isShow { get; protected set; }
        /// <summary>全レコードの編集中の内容（保存で送る）</summary>
        protected DataTable propertiesListUpdate = new DataTable();
        /// <summary>表示中のレコードの内容（一行）とファイル</summary>
        protected DataTable propertiesDisp = new DataTable();
        /// <summary>
        /// Once ShowRecord runs, fileListDisp is the same table object stored in the displayed
        /// row's KANREN_FILE_LIST, so file edits reach propertiesListUpdate directly.
        /// </summary>
        protected DataTable fileListDisp = new DataTable();
        protected string recordIdDisp;
        protected int revisionDisp;
        /// <summary>表示中のレコードの状態（1:自分がチェックアウト中）、最新の改訂か</summary>
        protected int updStatus;
        /// <summary>
        /// True when there is no LATEST_KAITEI_NO column or it equals the shown KAITEI_NO.
        /// </summary>
        protected bool isCurrent = true;
        /// <summary>
        /// Server time from the last load. It is sent with the Check and Update requests.
        /// </summary>
        protected string _sysdate;
        protected string pdfPath;
        protected int tiffCurPage;
        /// <summary>履歴から開いた属性の画面</summary>
        protected G0004_Dialog propSub;

        /// <summary>
        /// Starts in SHOUSAI. RequestLoadData chooses the mode after each load.
        /// </summary>
        private GAMEN gamenMode = GAMEN.SHOUSAI;
        private DataTable rireki = new DataTable();
        /// <summary>
        /// Assigned only by the register constructor. registerFiles stays null otherwise and is
        /// read only in register mode.
        /// </summary>
        private readonly string[] registerFiles;
        private readonly string registerGroupId, registerFolderId;
        private readonly bool isTempRegister;
        /// <summary>
        /// -1 until a record has been shown. The save helpers do nothing while it is -1. On reload
        /// the same position is shown again, clamped to the new row count.
        /// </summary>
        private int dispIndex = -1;
        private int pageCount;
        /// <summary>
        /// Entry 0 is always Spd_Common. A null table means the sheet has nothing to validate or
        /// save; each group with attributes adds its own spread and table.
        /// </summary>
        private readonly List<(DmsSpread spread, DataTable table)> zokuseiSheets = new List<(DmsSpread, DataTable)>();

        public G0004_Property() : this(new string[0]) { }

        public G0004_Property(string[] argRecordIdList)
        {
            // PreErrorList starts empty. PreCheckFile replaces it and RequestLoadData appends to
            // it.
            _recordIdList = DmsCommand.DelDupOrBlank(argRecordIdList);
            PreErrorList = new List<DmsRecordFile>();
            InitializeComponent();
        }

        /// <summary>新規登録：ファイル（argParams）から属性グループ・フォルダのレコードを作って編集する</summary>
        public G0004_Property(string[] argParams, string zokuseiGroupId, string folderId, bool isTempRegister) : this(new string[0])
        {
            // Runs after the chained constructor, so the layout already exists. Null file lists
            // become empty.
            isRegisterMode = true;
            registerFiles = argParams ?? new string[0];
            registerGroupId = zokuseiGroupId;
            registerFolderId = folderId;
            this.isTempRegister = isTempRegister;
        }

        /// <summary>
        /// Builds the layout in code. Drops on the related-file list are accepted only while
        /// editable. A double-click on a history data row opens that KAITEI_NO in G0004_Dialog.
        /// Choosing another record in the combo saves the current edits first. The Shown handler
        /// adds the thumbnail, because ShowRecord skips it while the form is not yet visible.
        /// </summary>
        private void InitializeComponent()
        {
            imageList1 = new ImageList();
            Spd_Common = ScreenLayout.Spread("Spd_Common", out _);
            Spd_FileMain = ScreenLayout.Spread("Spd_FileMain", out Spd_FileMain_Sheet1);
            Spd_FileRelated = ScreenLayout.Spread("Spd_FileRelated", out Spd_FileRelated_Sheet1);
            Spd_FileMain.Dock = DockStyle.Top;
            Spd_FileMain.Height = 80;
            Spd_FileRelated.AllowDrop = true;
            Spd_FileRelated.DragEnter += (s, e) => e.Effect = isEditable && e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy : DragDropEffects.None;
            Spd_FileRelated.DragDrop += (s, e) => AddRelatedFiles(e.Data.GetData(DataFormats.FileDrop) as string[]);
            Spd_Rireki = ScreenLayout.Spread("Spd_Rireki", out Spd_Rireki_Sheet1);
            Spd_Rireki.CellDoubleClick += (s, e) => { if (!e.ColumnHeader && e.Row >= 0) loadPropertyRireki(s, e); };
            Page_Common = new TabPage(DmsLanguage.GetText("共通")) { Name = "Page_Common" };
            Page_Common.Controls.Add(Spd_Common);
            zokuseiSheets.Add((Spd_Common, null));
            Page_File = new TabPage(DmsLanguage.GetText("ファイル")) { Name = "Page_File" };
            Page_File.Controls.Add(Spd_FileRelated);
            Page_File.Controls.Add(Spd_FileMain);
            Spd_FileRelated.BringToFront();
            Page_Rireki = new TabPage(DmsLanguage.GetText("履歴")) { Name = "Page_Rireki" };
            Page_Rireki.Controls.Add(Spd_Rireki);
            Tab_Property = new DmsTabControl { Name = "Tab_Property", Dock = DockStyle.Fill, ImageList = imageList1 };
            Tab_Property.TabPages.AddRange(new[] { Page_Common, Page_File, Page_Rireki });
            Cmb_Record = new DmsComboBox { Name = "Cmb_Record", Width = 320, DropDownStyle = ComboBoxStyle.DropDownList, FirstBlank = false };
            Cmb_Record.SelectionChangeCommitted += (s, e) => { if (isEditable) { savePropertyData(); saveFileData(); } ShowRecord(Cmb_Record.SelectedIndex); };
            PreviewControls.Create(out Pnl_Thumbnail, out Pic_Thumbnail, out Pdf_Thumbnail);
            Btn_PrevPage = ScreenLayout.Button("Btn_PrevPage", "◀", (s, e) => MovePage(-1));
            Btn_NextPage = ScreenLayout.Button("Btn_NextPage", "▶", (s, e) => MovePage(1));
            Lbl_Page = ScreenLayout.Label("Lbl_Page", "");
            Panel right = new Panel { Name = "Pnl_Preview", Dock = DockStyle.Right, Width = 480 };
            ScreenLayout.Place(right, Pnl_Thumbnail, null, ScreenLayout.Flow("Lay_Page", Btn_PrevPage, Lbl_Page, Btn_NextPage));
            Btn_Save = ScreenLayout.Button("Btn_Save", "保存", (s, e) => SaveClick(false));
            Btn_CheckIn = ScreenLayout.Button("Btn_CheckIn", LabelId.LABEL_0074, (s, e) => SaveClick(true));
            Btn_Print = ScreenLayout.Button("Btn_Print", LabelId.Print, (s, e) => DmsCommand.GetInstance().PrintRefFile(this, new[] { recordIdDisp }));
            Btn_Close = ScreenLayout.Button("Btn_Close", LabelId.CLOSE, (s, e) => Close());
            ScreenLayout.Place(panel, Tab_Property, new Control[] { ScreenLayout.Flow("Lay_Record", Cmb_Record) },
                ScreenLayout.Buttons("Lay_Button", Btn_Save, Btn_CheckIn, Btn_Print, Btn_Close));
            panel.Controls.Add(right);
            Tab_Property.BringToFront();
            Name = "G0004_Property";
            GamenId = DmsCommonConstValue.FormId.G0004;
            ClientSize = new Size(1050, 610);
            SetCustomTitle(DmsLanguage.GetText(LabelId.MenubarLabel_0001));
            Shown += (s, e) => { G0004_Property_Shown(s, e); if (isShow) getPDFThumbnail(); };
        }

        #region 読み込み

        /// <summary>開く前に、開けないレコードを PreErrorList に除く。開けるレコードが残れば true。</summary>
        public bool PreCheckFile()
        {
            // New records have nothing on the server to check.
            if (isRegisterMode) return true;
            // A null result means the request failed, and the form should not open.
            List<DmsRecordFile> open = DmsCommand.GetInstance().GetCurrentInfo(this, _recordIdList, false);
            if (open == null) return false;
            // Example: ids A, B, C with only A and C found gives a PreErrorList of B (E0010, named
            // by its id) and leaves A and C in the list.
            PreErrorList = _recordIdList.Where(id => open.All(f => f.RECORD_ID != id))
                .Select(id => new DmsRecordFile { RECORD_ID = id, RECORD_NAME = id, MessageId = "E0010" }).ToList();
            _recordIdList = _recordIdList.Where(id => open.Any(f => f.RECORD_ID == id)).ToArray();
            return _recordIdList.Length > 0;
        }

        /// <summary>レコードの内容を読み込み、最初のレコードを表示する</summary>
        public void RequestLoadData()
        {
            using (DmsWebRequest req = new DmsWebRequest(this) { WebAPI = CustomWebAPI.G0004_GetData, ProcId = ProcDefine.GetData })
            {
                req.SetParams(JSON.RecordIdList, _recordIdList);
                // "0" for existing records, "1" for register mode, and "2" for temporary register
                // mode.
                req.SetParams(JSON.RegisterModeFlg, isRegisterMode ? (isTempRegister ? "2" : "1") : "0");
                if (isRegisterMode)
                {
                    // Only the file names are sent. The full paths are kept to fill LOCAL_PATH
                    // after the load.
                    req.SetParams(JSON.FileList, registerFiles.Select(Path.GetFileName).ToArray());
                    req.SetParams(JSON.ZokuseiGroupId, registerGroupId ?? "");
                    req.SetParams(JSON.FolderId, registerFolderId ?? "");
                }
                // On failure the method returns early and keeps whatever was loaded before, so
                // isShow keeps its earlier value.
                if (!req.DoPostAsync(true).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return;
                propertiesListUpdate = req.DeserializeObject<DataTable>(JSON.PropertiesList) ?? new DataTable();
                rireki = req.DeserializeObject<DataTable>(JSON.RecordRireki) ?? new DataTable();
                _sysdate = req.DeserializeObject<string>(JSON.Sysdate);
                List<DmsHaitaItem> haita = req.DeserializeObject<List<DmsHaitaItem>>(JSON.HaitaList);
                if (haita != null) SetHaitaList(haita);
                List<DmsRecordFile> errors = req.DeserializeObject<List<DmsRecordFile>>(JSON.ErrorRecords);
                if (errors != null) PreErrorList.AddRange(errors);
            }
            // Makes sure every column read later exists, so the row indexers used by ShowRecord
            // and the save code do not throw.
            AddColumns(propertiesListUpdate, nameof(TBW_RECORD.RECORD_ID), nameof(TBW_RECORD.KAITEI_NO), nameof(TBW_RECORD.RECORD_NAME), nameof(COLUMNS.UPD_STATUS),
                "RECORD_NAME_MOD", "SAIBAN_DATE", "SAIBAN_USER_NAME", "CHECKIN_DATE", "CHECKIN_USER_NAME");
            foreach (string c in new[] { nameof(COLUMNS.KOMOKU_LIST), nameof(COLUMNS.KANREN_FILE_LIST) })
                if (!propertiesListUpdate.Columns.Contains(c)) propertiesListUpdate.Columns.Add(c, typeof(DataTable));
            for (int i = 0; i < propertiesListUpdate.Rows.Count; i++)
            {
                // getDataTable yields a copy whether the column held a table or JSON text. Storing
                // the copy back (below) means later Nested calls get this same DataTable object.
                DataTable files = getDataTable(propertiesListUpdate.Rows[i], nameof(COLUMNS.KANREN_FILE_LIST));
                AddColumns(files, nameof(TBW_FILE.FILE_ID), nameof(TBW_FILE.FILE_NAME), nameof(TBW_FILE.MAIN_FILE_FLG), nameof(TBW_FILE.DEL_FLG), nameof(TBW_FILE.FILE_COMMENT),
                    nameof(TBW_FILE.DOC_KIND_KBN), nameof(TBW_FILE.FILE_VERSION), nameof(TBW_FILE.SORT_KEY), nameof(TBW_FILE.CREATE_DATETIME), nameof(TBW_FILE.UPDATE_DATETIME),
                    "FILE_MAKE_USER_NAME", "FILE_UPD_USER_NAME", "PDF_CHANGE_KBN", nameof(COLUMNS.LOCAL_PATH));
                DataRow main = files.Rows.Cast<DataRow>().FirstOrDefault(r => r[nameof(TBW_FILE.MAIN_FILE_FLG)].ToString() == "1");
                // Pairs by position: the i-th record's main file gets the i-th local path, so it
                // is uploaded when saved.
                if (isRegisterMode && main != null && i < registerFiles.Length) main[nameof(COLUMNS.LOCAL_PATH)] = registerFiles[i];
                propertiesListUpdate.Rows[i][nameof(COLUMNS.KANREN_FILE_LIST)] = files;
            }
            // From here on, the list matches the loaded rows, including any order or ids the
            // server returned.
            _recordIdList = propertiesListUpdate.Rows.Cast<DataRow>().Select(r => r[nameof(TBW_RECORD.RECORD_ID)].ToString()).ToArray();
            isShow = propertiesListUpdate.Rows.Count > 0;
            if (!isShow) return;
            // Edit mode when registering or when any record has UPD_STATUS "1". Otherwise
            // read-only detail mode.
            setGamenMode(isRegisterMode || propertiesListUpdate.Rows.Cast<DataRow>().Any(r => r[nameof(COLUMNS.UPD_STATUS)].ToString() == "1") ? GAMEN.HENSHUU : GAMEN.SHOUSAI);
            // The combo shows RECORD_NAME with RECORD_ID as the value, and is hidden for a single
            // record.
            Cmb_Record.setDataTable(propertiesListUpdate.DefaultView.ToTable(false, nameof(TBW_RECORD.RECORD_ID), nameof(TBW_RECORD.RECORD_NAME)),
                nameof(TBW_RECORD.RECORD_NAME), nameof(TBW_RECORD.RECORD_ID));
            Cmb_Record.Visible = propertiesListUpdate.Rows.Count > 1;
            // Example: the first load has dispIndex -1 and shows 0; a reload with dispIndex 3 but
            // only 2 rows shows 1.
            ShowRecord(Math.Max(0, Math.Min(dispIndex, propertiesListUpdate.Rows.Count - 1)));
        }

        /// <summary>読み込み直して表示する（isReload なら内容を読み込み直す）</summary>
        protected void initControl(bool isReload)
        {
            // Without reloading, only the buttons and menus are refreshed.
            if (isReload) RequestLoadData();
            setControl();
            initContextMenu();
        }

        /// <summary>モード（詳細・編集）を決め、編集できるかを決める</summary>
        protected void setGamenMode(GAMEN mode)
        {
            gamenMode = mode;
            // Editing needs HENSHUU mode and both permission checks. Cells are locked by
            // ShowRecord from this value, so a mode change shows up only on the next ShowRecord.
            isEditable = mode == GAMEN.HENSHUU && isHaitaEditable() && isAccessWritable();
        }

        #endregion

        #region 表示

        /// <summary>i 番目のレコードを表示する</summary>
        private void ShowRecord(int i)
        {
            // Indexes outside the loaded rows are ignored.
            if (i < 0 || i >= propertiesListUpdate.Rows.Count) return;
            dispIndex = i;
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so this does
            // not trigger another save and show.
            if (Cmb_Record.SelectedIndex != i && Cmb_Record.Items.Count > i) Cmb_Record.SelectedIndex = i;
            DataRow row = propertiesListUpdate.Rows[i];
            // propertiesDisp is a one-row copy used only for reading, such as RECORD_NAME in
            // loadPdfFile.
            propertiesDisp = propertiesListUpdate.Clone();
            propertiesDisp.ImportRow(row);
            recordIdDisp = row[nameof(TBW_RECORD.RECORD_ID)].ToString();
            revisionDisp = int.TryParse(row[nameof(TBW_RECORD.KAITEI_NO)].ToString(), out int k) ? k : 0;
            updStatus = int.TryParse(row[nameof(COLUMNS.UPD_STATUS)].ToString(), out int u) ? u : 0;
            // Example: LATEST_KAITEI_NO "4" with KAITEI_NO "2" makes isCurrent false.
            isCurrent = !propertiesListUpdate.Columns.Contains(nameof(TBW_RECORD.LATEST_KAITEI_NO)) || row[nameof(TBW_RECORD.LATEST_KAITEI_NO)].ToString() == row[nameof(TBW_RECORD.KAITEI_NO)].ToString();
            // The copy is stored back in the row, so the row and fileListDisp share one table.
            fileListDisp = getDataTable(row, nameof(COLUMNS.KANREN_FILE_LIST));
            row[nameof(COLUMNS.KANREN_FILE_LIST)] = fileListDisp;

            // Removes the previous record's group tabs. The three fixed pages are kept.
            foreach (TabPage page in Tab_Property.TabPages.Cast<TabPage>().Where(p => p != Page_Common && p != Page_File && p != Page_Rireki).ToList())
                Tab_Property.TabPages.Remove(page);
            // Keeps only entry 0. It is reset to a null table until a common group fills it.
            zokuseiSheets.RemoveRange(1, zokuseiSheets.Count - 1);
            zokuseiSheets[0] = (Spd_Common, null);
            Spd_Common.ActiveSheet.RowCount = 0;
            DataTable groups = getDataTable(row, nameof(COLUMNS.KOMOKU_LIST));
            for (int g = 0; g < groups.Rows.Count; g++)
            {
                DataRow group = groups.Rows[g];
                string groupId = group.Table.Columns.Contains(nameof(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID)) ? group[nameof(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID)].ToString() : "";
                string groupName = group.Table.Columns.Contains(nameof(COLUMNS.ZOKUSEI_GROUP_NAME)) ? group[nameof(COLUMNS.ZOKUSEI_GROUP_NAME)].ToString() : groupId;
                // Without an IS_COMMON column, the first group is treated as common.
                bool isCommon = group.Table.Columns.Contains(nameof(COLUMNS.IS_COMMON)) ? group[nameof(COLUMNS.IS_COMMON)].ToString() == "1" : g == 0;
                // The attribute table is a copy of the group's ZOKUSEI_KOMOKU_LIST.
                // savePropertyData therefore updates both this copy and the stored list.
                DataTable table = createZokuseiKomokuTable(group, groupId, groupName, isCommon);
                TabPage page = Page_Common;
                DmsSpread spread = Spd_Common;
                // Only a common group in first place uses Spd_Common. Example: groups [common, A,
                // B] give the Common page plus tabs A and B inserted before Page_File. A common
                // group in second place still gets its own tab.
                if (!isCommon || g > 0)
                {
                    spread = ScreenLayout.Spread("Spd_" + groupId, out _);
                    page = new TabPage(groupName) { Name = "Page_" + groupId };
                    page.Controls.Add(spread);
                    Tab_Property.TabPages.Insert(Tab_Property.TabPages.IndexOf(Page_File), page);
                    zokuseiSheets.Add((spread, table));
                }
                else zokuseiSheets[0] = (spread, table);
                setTabSpread(table, spread.ActiveSheet, groupName, page);
            }
            ShowFilesAgain();
            loadRireki();
            setControl();
            initContextMenu();
            tiffCurPage = 0;
            // While RequestLoadData runs before the form is shown, the download is skipped and the
            // Shown handler does it.
            if (Visible) getPDFThumbnail();
        }

        /// <summary>表示中のレコードの履歴</summary>
        private void loadRireki()
        {
            // With a RECORD_ID column, only the displayed record's history is kept. Without one,
            // every row is shown.
            DataTable table = rireki.Clone();
            foreach (DataRow r in rireki.Rows)
                if (!rireki.Columns.Contains(nameof(TBW_RECORD.RECORD_ID)) || r[nameof(TBW_RECORD.RECORD_ID)].ToString() == recordIdDisp) table.ImportRow(r);
            // Adds any missing history columns and KAITEI_NO, so the binding and RirekiKaiteiNo
            // never hit a missing column.
            foreach (string c in Enum.GetNames(typeof(COLUMNS)).Take(6).Concat(new[] { nameof(TBW_RECORD.KAITEI_NO) })) if (!table.Columns.Contains(c)) table.Columns.Add(c);
            SheetView sheet = Spd_Rireki.ActiveSheet;
            // The data source is cleared before the columns are reconfigured, then set again at
            // the end.
            sheet.DataSource = null;
            sheet.AutoGenerateColumns = false;
            sheet.ColumnCount = 6;
            string[] headers = { "日時", "改訂", "担当者", "処理内容", "コメント", "訂正理由" };
            for (int i = 0; i < 6; i++)
            {
                // Column i is bound to the i-th COLUMNS name, from RIREKI_DATE through
                // TEISEI_RIYU.
                sheet.BindDataColumn(i, ((COLUMNS)i).ToString());
                sheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(headers[i]);
                sheet.Columns[i].Locked = true;
                // Column 0 is 150 wide, column 4 is 200, and the others are 100.
                sheet.Columns[i].Width = i == 4 ? 200 : i == 0 ? 150 : 100;
            }
            sheet.DataSource = table;
        }

        /// <summary>属性の表を一覧にする（列 0 項目名、列 1 値。読み取り専用の行は入力不可）</summary>
        protected virtual void setTabSpread(DataTable table, SheetView sheet, string name, TabPage page)
        {
            ScreenLayout.Columns(sheet, DmsLanguage.GetText("項目"), DmsLanguage.GetText("値"));
            sheet.Columns[0].Width = 180;
            sheet.Columns[1].Width = 300;
            // Names are never editable. Only column 1 can be unlocked.
            sheet.Columns[0].Locked = true;
            sheet.RowCount = table.Rows.Count;
            for (int r = 0; r < table.Rows.Count; r++)
            {
                DataRow row = table.Rows[r];
                ZokuseiKomoku komoku = ToKomoku(row);
                sheet.Cells[r, 0].Text = komoku.ColumnHeaderName();
                // A typed cell is used only when the table carries INPUT_TYPE. Otherwise the cell
                // keeps the default type.
                if (table.Columns.Contains("INPUT_TYPE")) sheet.Cells[r, 1].CellType = komoku.inputZokuseiCellType();
                sheet.Cells[r, 1].Value = Col(row, nameof(COLUMNS.ZOKUSEI_VALUE));
                // The value cell is locked when not editable, when the row is read-only, or when
                // ZOKUSEI_KOMOKU_ID is empty, as in rows added by createCommonInfoRow.
                sheet.Cells[r, 1].Locked = !isEditable || Col(row, nameof(COLUMNS.IS_READ_ONLY_MODE)) == "1" || Col(row, nameof(TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID)) == "";
            }
        }

        /// <summary>属性グループの行から、そのグループの属性の表（ZOKUSEI_KOMOKU_LIST）を作る</summary>
        protected virtual DataTable createZokuseiKomokuTable(DataRow row, string groupId, string groupName, bool isCommon)
        {
            // Works on a copy. The group id and name are stamped on every row so savePropertyData
            // can find the matching stored group.
            DataTable table = getDataTable(row, nameof(COLUMNS.ZOKUSEI_KOMOKU_LIST));
            foreach (string c in new[] { nameof(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID), nameof(COLUMNS.ZOKUSEI_GROUP_NAME), nameof(TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID), nameof(COLUMNS.ZOKUSEI_KOMOKU_NAME), nameof(COLUMNS.ZOKUSEI_VALUE), nameof(COLUMNS.IS_READ_ONLY_MODE) })
                if (!table.Columns.Contains(c)) table.Columns.Add(c);
            foreach (DataRow item in table.Rows)
            {
                item[nameof(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID)] = groupId;
                item[nameof(COLUMNS.ZOKUSEI_GROUP_NAME)] = groupName;
                // When not editable, every row is marked read-only, so ValueError and
                // savePropertyData skip it.
                if (!isEditable) item[nameof(COLUMNS.IS_READ_ONLY_MODE)] = "1";
            }
            return table;
        }

        /// <summary>属性の表に表示だけの行（名前と値）を加える</summary>
        protected void createCommonInfoRow(DataTable table, string name, string value, bool isReadOnly)
        {
            foreach (string c in new[] { nameof(COLUMNS.ZOKUSEI_KOMOKU_NAME), nameof(COLUMNS.ZOKUSEI_VALUE), nameof(COLUMNS.IS_READ_ONLY_MODE), nameof(TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID) })
                if (!table.Columns.Contains(c)) table.Columns.Add(c);
            DataRow row = table.NewRow();
            row[nameof(COLUMNS.ZOKUSEI_KOMOKU_NAME)] = name;
            row[nameof(COLUMNS.ZOKUSEI_VALUE)] = value;
            row[nameof(COLUMNS.IS_READ_ONLY_MODE)] = isReadOnly ? "1" : "0";
            // An empty ZOKUSEI_KOMOKU_ID makes the row display-only: it is locked, skipped by
            // validation and never saved.
            row[nameof(TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID)] = "";
            table.Rows.Add(row);
        }

        /// <summary>行の列に入った表（表、または JSON）の写し。無ければ空の表。</summary>
        protected DataTable getDataTable(DataRow row, string columnName) => Nested(row, columnName).Copy();

        /// <summary>行の列に入った表そのもの（JSON なら読んだ表）</summary>
        private static DataTable Nested(DataRow row, string columnName)
        {
            // A null row, a missing column or DBNull gives a new empty table. A stored DataTable
            // is returned as the same object, so writes to it change the row's data. JSON text is
            // parsed into a new table that is not stored back.
            if (row == null || !row.Table.Columns.Contains(columnName) || row.IsNull(columnName)) return new DataTable();
            object value = row[columnName];
            if (value is DataTable t) return t;
            string json = value.ToString();
            return string.IsNullOrWhiteSpace(json) ? new DataTable() : JsonConvert.DeserializeObject<DataTable>(json) ?? new DataTable();
        }

        /// <summary>ボタンの使用可否</summary>
        protected virtual void setControl()
        {
            // Example: edit mode with editing allowed, UPD_STATUS 0 and not registering enables
            // Save, while Check-in is visible but disabled. Printing is off while registering.
            Btn_Save.Enabled = isEditable;
            Btn_CheckIn.Visible = gamenMode == GAMEN.HENSHUU;
            Btn_CheckIn.Enabled = isEditable && (updStatus == 1 || isRegisterMode);
            Btn_Print.Enabled = !isRegisterMode;
        }

        /// <summary>ファイル・履歴の一覧の右クリックメニュー</summary>
        protected virtual void initContextMenu()
        {
            // Rebuilt on every record change, so each item's Enabled flag reflects the current
            // isEditable.
            context_mainFile = FileMenu(Spd_FileMain, true);
            context_subFile = FileMenu(Spd_FileRelated, false);
            context_rireki = new ContextMenuStrip();
            ToolStripMenuItem open = new ToolStripMenuItem(DmsLanguage.GetText(LabelId.MenubarLabel_0001));
            // Both history items act on the active history row's KAITEI_NO, which falls back to
            // the shown KAITEI_NO.
            open.DropDownItems.Add(DmsLanguage.GetText(LabelId.PDF), null, (s, e) => loadPdfFile(recordIdDisp, RirekiKaiteiNo()));
            open.DropDownItems.Add(DmsLanguage.GetText(LabelId.OpenWithApp), null, (s, e) => loadPropertyRireki(s, e));
            context_rireki.Items.Add(open);
            Spd_FileMain.ContextMenuStrip = context_mainFile;
            Spd_FileRelated.ContextMenuStrip = context_subFile;
            Spd_Rireki.ContextMenuStrip = context_rireki;
        }

        /// <summary>
        /// Only the main list gets the PDF item and only the related list gets Delete. Edit and
        /// Delete are enabled from isEditable at build time.
        /// </summary>
        private ContextMenuStrip FileMenu(DmsSpread spread, bool main)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem open = new ToolStripMenuItem(DmsLanguage.GetText(LabelId.MenubarLabel_0001));
            if (main) open.DropDownItems.Add(DmsLanguage.GetText(LabelId.PDF), null, (s, e) => loadPdfFile(recordIdDisp, revisionDisp));
            open.DropDownItems.Add(DmsLanguage.GetText(LabelId.OpenWithApp), null, (s, e) => OpenFile(spread));
            menu.Items.Add(open);
            menu.Items.Add(new ToolStripMenuItem(DmsLanguage.GetText(LabelId.TitleWindow_Edit), null, (s, e) => ReplaceFile(spread, main)) { Enabled = isEditable });
            if (!main) menu.Items.Add(new ToolStripMenuItem(DmsLanguage.GetText(LabelId.LBL_DELETE), null, (s, e) => DeleteFile(spread)) { Enabled = isEditable });
            return menu;
        }

        #endregion

        #region サムネイル

        /// <summary>参照ファイルを開く</summary>
        protected virtual void loadPdfFile(string recordId, int kaiteiNo)
        {
            // RECORD_NAME comes from the displayed one-row copy, and is "" when it has no row.
            DmsRecordFile file = new DmsRecordFile { RECORD_ID = recordId, KAITEI_NO = kaiteiNo, RECORD_NAME = Col(propertiesDisp.Rows.Cast<DataRow>().FirstOrDefault(), nameof(TBW_RECORD.RECORD_NAME)) };
            // The downloaded PDF is opened with the shell's file association.
            if (file.DownloadPdf(this)) System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(Path.Combine(file.Hidden_PdfPath, file.Hidden_PdfFileName)) { UseShellExecute = true });
        }

        /// <summary>表示中のレコードの参照ファイルの tiffCurPage ページをサムネイルにする（編集中の最新の改訂は取得しない）</summary>
        protected virtual void getPDFThumbnail()
        {
            Pic_Thumbnail.Click -= Pic_Thumbnail_ImageClick;
            pdfPath = null;
            // Nothing is downloaded while registering, or for the current KAITEI_NO of a record
            // with UPD_STATUS 1. Example: UPD_STATUS 1 while viewing an older KAITEI_NO still
            // downloads.
            if (!isRegisterMode && (updStatus != 1 || !isCurrent))
            {
                DmsRecordFile file = new DmsRecordFile { RECORD_ID = recordIdDisp, KAITEI_NO = revisionDisp };
                if (file.DownloadPdf(this, false)) pdfPath = Path.Combine(file.Hidden_PdfPath, file.Hidden_PdfFileName);
            }
            // With pdfPath null, Show clears the thumbnail and returns 0, which disables paging.
            setPreviewButtonControl(PreviewControls.Show(pdfPath, ref tiffCurPage, Pnl_Thumbnail, Pic_Thumbnail, Pdf_Thumbnail));
            Pic_Thumbnail.Click += Pic_Thumbnail_ImageClick;
        }

        protected void Pic_Thumbnail_ImageClick(object sender, EventArgs e)
        {
            // Errors are reported to the user instead of escaping the click handler.
            try { loadPdfFile(recordIdDisp, revisionDisp); }
            catch (Exception ex) { ShowException(ex); }
        }

        protected void setPreviewButtonControl(int pageCount)
        {
            this.pageCount = pageCount;
            PreviewControls.ShowPage(Btn_PrevPage, Btn_NextPage, Lbl_Page, tiffCurPage, pageCount);
        }

        private void MovePage(int step)
        {
            // Steps within range. A TIFF thumbnail is held as a one-frame copy, so it is
            // re-rendered through getPDFThumbnail instead of being switched in place.
            if (PreviewControls.Step(ref tiffCurPage, step, pageCount) && !PreviewControls.ShowFrame(Pic_Thumbnail, tiffCurPage)) getPDFThumbnail();
            setPreviewButtonControl(pageCount);
        }

        #endregion

        #region 履歴

        /// <summary>履歴の行の改訂の属性を表示する</summary>
        protected virtual async void loadPropertyRireki(object sender, EventArgs e)
        {
            // Only one history dialog is kept. The previous one is disposed before a new one is
            // created.
            propSub?.Dispose();
            propSub = new G0004_Dialog(recordIdDisp, RirekiKaiteiNo().ToString());
            // The dialog loads in its constructor and is shown only when that load succeeded.
            if (propSub.IsShow) propSub.ShowForm(this);
            await System.Threading.Tasks.Task.CompletedTask;
        }

        private int RirekiKaiteiNo()
        {
            // Reads the active history row through the binding. No row, or a KAITEI_NO that does
            // not parse, falls back to the shown KAITEI_NO.
            DataRow row = Spd_Rireki_Sheet1.GetDataRow(Spd_Rireki_Sheet1.ActiveRowIndex);
            return row != null && int.TryParse(row[nameof(TBW_RECORD.KAITEI_NO)].ToString(), out int k) ? k : revisionDisp;
        }

        #endregion

        #region 保存

        /// <summary>表示後：読み込めなかったら閉じる</summary>
        protected virtual void G0004_Property_Shown(object sender, EventArgs e)
        {
            // Closes at once when RequestLoadData loaded no rows or was never called.
            if (!isShow) Close();
        }

        /// <summary>閉じたとき、保存・チェックインしていればメイン画面の一覧とチェックアウト中の ToDo を読み直す</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // Runs only after a successful save, and refreshes the first open G0002_Main.
            if (isUpdated) Application.OpenForms.OfType<G0002_Main>().FirstOrDefault()?.Refresh(DmsCommonConstValue.FOLDER_TYPE.TodoCheckOut);
        }

        private void SaveClick(bool isCheckin)
        {
            // A LogicException from checkInput ends here and is shown to the user.
            try { saveProperties(isCheckin); }
            catch (Exception ex) { ShowException(ex); }
        }

        /// <summary>保存（isCheckin ならチェックインも）</summary>
        protected virtual void saveProperties(bool isCheckin)
        {
            // The order matters. checkInput throws on the first invalid displayed value before any
            // edit is copied. Then the edits are copied into propertiesListUpdate, because
            // checkAllData reads only the stored values.
            StatusMessage = "";
            if (isEditable)
            {
                checkInput();
                savePropertyData();
                saveFileData();
            }
            string procName = isCheckin ? Btn_CheckIn.Text : Btn_Save.Text;
            // On any record's error, that record is shown and its sheets are marked without
            // throwing, and nothing is sent.
            if (!checkAllData(out int result, out int rowNo, out string itemName, procName))
            {
                setPropertyDisp(result, rowNo, itemName);
                checkInput(false);
                return;
            }
            // A failed check request stops the save silently.
            if (!getRecordChanges(out List<string> committed)) return;
            // If records changed elsewhere, the message is shown and everything is reloaded, which
            // discards the unsaved edits.
            if (committed.Count > 0)
            {
                DMSMessageBox.ShowMessage("E0114");
                refreshCommitedRecordList(committed);
                return;
            }
            // Runs before the upload list is built, so the attached edit files are included in it.
            if (isCheckin && !uploadHiddenMainFile()) return;
            List<DmsFileUploadItem> files = getUploadFileList();
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                // The file-upload API is used only when at least one file has a LOCAL_PATH.
                req.WebAPI = files.Count > 0 ? CustomWebAPI.G0004_PropertyFileUpload : CustomWebAPI.G0004_Property;
                req.ProcId = ProcDefine.Update;
                req.ProcName = procName;
                req.SetParams(JSON.PropertiesList, propertiesListUpdate);
                req.SetParams(JSON.CheckInFlg, isCheckin ? "1" : "0");
                req.SetParams(JSON.Sysdate, _sysdate);
                // .Result blocks the UI thread until the request finishes.
                bool ok = files.Count > 0 ? req.FileuploadAsync(files).Result : req.DoPostAsync(true).Result;
                if (!ok) return;
                // Set as soon as the request succeeds, even if errors are reported below, so the
                // main screen refreshes on close.
                isUpdated = true;
                List<DmsRecordFile> uploaded = req.DeserializeObject<List<DmsRecordFile>>("UploadedFiles");
                // Edit files are removed only for records whose main file was actually uploaded.
                if (uploaded != null && uploaded.Count > 0) deleteUploadedMainFiles(uploaded);
                List<DmsRecordFile> errors = (req.DeserializeObject<List<DmsRecordFile>>("ErrorFiles") ?? new List<DmsRecordFile>())
                    .Concat(req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords") ?? new List<DmsRecordFile>()).ToList();
                // Any message id or any file/record error stops here without the success message
                // or a reload.
                if (!string.IsNullOrWhiteSpace(req.ResMessageId) || errors.Count > 0)
                {
                    if (errors.Count > 0) DMSMessageBox.ShowProccessErrorBulk(procName, errors);
                    return;
                }
                DMSMessageBox.ShowMessage(MessageId.I0001, procName);
                Dictionary<string, string> changed = req.DeserializeObject<Dictionary<string, string>>("RegisteredTempRecords");
                // Temporary ids are replaced before the reload, so RequestLoadData requests the
                // registered ids.
                if (changed != null && changed.Count > 0) changeTempRecordIds(changed);
                if (isRegisterMode)
                {
                    isRegisterMode = false;
                    setGamenMode(isCheckin ? GAMEN.SHOUSAI : GAMEN.HENSHUU);
                }
                // Reloads every record from the server, which also refreshes _sysdate.
                initControl(true);
            }
        }

        /// <summary>表示中の属性の入力を確かめる（必須・文字数）。isThrow ならエラーを LogicException にする。</summary>
        protected void checkInput(bool isThrow = true)
        {
            // Checks only the displayed record's sheets. Row r of each table lines up with row r
            // of its sheet.
            foreach (var (spread, table) in zokuseiSheets)
            {
                if (table == null) continue;
                SheetView sheet = spread.ActiveSheet;
                for (int r = 0; r < table.Rows.Count && r < sheet.RowCount; r++)
                {
                    // The colour is reset first, so cells fixed since the last check lose their
                    // error mark.
                    sheet.Cells[r, 1].BackColor = Color.Empty;
                    string error = ValueError(table.Rows[r], sheet.Cells[r, 1].Text);
                    if (error == null) continue;
                    sheet.Cells[r, 1].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    // With isThrow true, stops at the first error. With false, marks every invalid
                    // cell.
                    if (isThrow) throw new Stec.Common.Exception.LogicException(error, Col(table.Rows[r], nameof(COLUMNS.ZOKUSEI_KOMOKU_NAME)));
                }
            }
        }

        /// <summary>属性の値の誤り（必須の未入力 E0002、文字数超過 E0003）。誤りが無ければ null。</summary>
        private static string ValueError(DataRow row, string value)
        {
            // Read-only and display-only rows are never errors.
            if (Col(row, nameof(COLUMNS.IS_READ_ONLY_MODE)) == "1" || Col(row, nameof(TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID)) == "") return null;
            if (Col(row, "MUST_INPUT_FLG") == "1" && string.IsNullOrWhiteSpace(value)) return "E0002";
            // Example: MUST_INPUT_FLG "1" with "  " gives E0002. LENGTH "10" with 12 characters
            // gives E0003. LENGTH "0" or a non-numeric value means no limit.
            return int.TryParse(Col(row, "LENGTH"), out int len) && len > 0 && (value ?? "").Length > len ? "E0003" : null;
        }

        /// <summary>表示中の属性の値を編集中の内容（グループ毎の ZOKUSEI_KOMOKU_LIST）に写す（変わった行は MOD_FLG = "1"）</summary>
        protected void savePropertyData()
        {
            // Does nothing before the first record is shown.
            if (dispIndex < 0) return;
            // When KOMOKU_LIST holds a DataTable, Nested returns that stored object, so the writes
            // below change propertiesListUpdate itself.
            DataTable groups = Nested(propertiesListUpdate.Rows[dispIndex], nameof(COLUMNS.KOMOKU_LIST));
            foreach (var (spread, table) in zokuseiSheets)
            {
                if (table == null) continue;
                // Commits an in-progress cell edit, so its text is read below.
                spread.StopCellEditing();
                SheetView sheet = spread.ActiveSheet;
                for (int r = 0; r < table.Rows.Count && r < sheet.RowCount; r++)
                {
                    DataRow row = table.Rows[r];
                    string komokuId = Col(row, nameof(TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID));
                    string value = sheet.Cells[r, 1].Text;
                    // Skips display-only, locked and unchanged rows, so MOD_FLG marks only real
                    // changes.
                    if (komokuId == "" || sheet.Cells[r, 1].Locked || value == Col(row, nameof(COLUMNS.ZOKUSEI_VALUE))) continue;
                    // Updates the sheet's table copy too, so the next comparison sees the new
                    // value.
                    row[nameof(COLUMNS.ZOKUSEI_VALUE)] = value;
                    DataRow group = groups.Rows.Cast<DataRow>().FirstOrDefault(g => Col(g, nameof(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID)) == Col(row, nameof(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID)));
                    DataTable items = Nested(group, nameof(COLUMNS.ZOKUSEI_KOMOKU_LIST));
                    DataRow item = items.Rows.Cast<DataRow>().FirstOrDefault(i => Col(i, nameof(TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID)) == komokuId);
                    if (item == null) continue;
                    // MOD_FLG may not exist yet in the stored list.
                    AddColumns(items, nameof(COLUMNS.ZOKUSEI_VALUE), nameof(COLUMNS.MOD_FLG));
                    item[nameof(COLUMNS.ZOKUSEI_VALUE)] = value;
                    item[nameof(COLUMNS.MOD_FLG)] = "1";
                }
            }
        }

        /// <summary>表示中のファイルの一覧の内容（コメント）を編集中の内容に写す</summary>
        protected void saveFileData()
        {
            if (dispIndex < 0) return;
            // Re-stores the displayed file table in case the row's KANREN_FILE_LIST was replaced
            // since ShowRecord.
            propertiesListUpdate.Rows[dispIndex][nameof(COLUMNS.KANREN_FILE_LIST)] = fileListDisp;
        }

        /// <summary>全レコードの必須の属性を確かめる。誤りがあればレコードの位置・行・項目名を返して false。</summary>
        protected bool checkAllData(out int result, out int rowNo, out string itemName, string procMsg)
        {
            // result is the record index and rowNo is the position in that group's item list.
            // Example: a missing required value at item 3 of record 1 returns 1 and 3.
            for (result = 0; result < propertiesListUpdate.Rows.Count; result++)
            {
                foreach (DataRow group in Nested(propertiesListUpdate.Rows[result], nameof(COLUMNS.KOMOKU_LIST)).Rows)
                {
                    DataTable items = Nested(group, nameof(COLUMNS.ZOKUSEI_KOMOKU_LIST));
                    for (rowNo = 0; rowNo < items.Rows.Count; rowNo++)
                    {
                        string error = ValueError(items.Rows[rowNo], Col(items.Rows[rowNo], nameof(COLUMNS.ZOKUSEI_VALUE)));
                        if (error == null) continue;
                        itemName = Col(items.Rows[rowNo], nameof(COLUMNS.ZOKUSEI_KOMOKU_NAME));
                        DMSMessageBox.ShowMessage(error, itemName);
                        return false;
                    }
                }
            }
            // On success all outputs are reset to -1 and null.
            result = rowNo = -1;
            itemName = null;
            return true;
        }

        /// <summary>誤りのあるレコードを表示し、その項目の行を選ぶ</summary>
        protected void setPropertyDisp(int result, int rowNo, string itemName)
        {
            // Switching records rebuilds the sheets, so the search below runs on that record's
            // tables.
            if (result != dispIndex) ShowRecord(result);
            foreach (var (spread, table) in zokuseiSheets)
            {
                if (table == null || rowNo < 0 || rowNo >= table.Rows.Count || Col(table.Rows[rowNo], nameof(COLUMNS.ZOKUSEI_KOMOKU_NAME)) != itemName) continue;
                // Each group spread sits directly on its tab page, so Parent is the page to
                // select.
                Tab_Property.SelectedTab = (TabPage)spread.Parent;
                spread.ActiveSheet.SetActiveCell(rowNo, 1);
                return;
            }
        }

        /// <summary>読み込んだ後に他で更新されたレコード（committedRecords）をサーバに問い合わせる。失敗したら false。</summary>
        protected bool getRecordChanges(out List<string> committedRecords)
        {
            committedRecords = new List<string>();
            // Records being registered cannot have been changed elsewhere.
            if (isRegisterMode) return true;
            using (DmsWebRequest req = new DmsWebRequest(this) { WebAPI = CustomWebAPI.G0004_GetData, ProcId = ProcDefine.Check })
            {
                req.SetParams(JSON.RecordIdList, _recordIdList);
                req.SetParams(JSON.Sysdate, _sysdate);
                if (!req.DoPostAsync(true).Result || !DmsMessage.IsCanContinu(req.ResMessageId)) return false;
                // The ids the server returns as changed after _sysdate. An empty list lets the
                // save continue.
                committedRecords = req.DeserializeObject<List<string>>(JSON.RefreshRecords) ?? new List<string>();
                return true;
            }
        }

        /// <summary>他で更新されたレコードを読み込み直す</summary>
        protected void refreshCommitedRecordList(List<string> recordIds) => initControl(true);

        /// <summary>仮登録のレコードIDを登録後のIDに置き換える</summary>
        protected void changeTempRecordIds(Dictionary<string, string> changed)
        {
            // Ids not in the map are kept as they are.
            _recordIdList = _recordIdList.Select(id => changed.TryGetValue(id, out string n) ? n : id).ToArray();
            foreach (DataRow row in propertiesListUpdate.Rows)
                if (changed.TryGetValue(row[nameof(TBW_RECORD.RECORD_ID)].ToString(), out string n)) row[nameof(TBW_RECORD.RECORD_ID)] = n;
            if (recordIdDisp != null && changed.TryGetValue(recordIdDisp, out string d)) recordIdDisp = d;
        }

        /// <summary>チェックイン：自分がチェックアウト中のレコードの編集用ファイルをメインファイルとして送る。使用中なら false。</summary>
        protected bool uploadHiddenMainFile()
        {
            DmsRecordFile checker = new DmsRecordFile();
            // Only records with UPD_STATUS "1" have edit files to attach.
            foreach (DataRow record in propertiesListUpdate.Rows.Cast<DataRow>().Where(r => r[nameof(COLUMNS.UPD_STATUS)].ToString() == "1"))
            {
                string edit = DmsCheckInUpload.GetEditFiles(record[nameof(TBW_RECORD.RECORD_ID)].ToString()).FirstOrDefault();
                if (edit == null) continue;
                // One edit file in use stops the whole check-in before anything is sent.
                if (checker.IsFileinUse(edit))
                {
                    DMSMessageBox.ShowMessage(DmsMessage.ID_WARN_GET_FAILED, Path.GetFileName(edit));
                    return false;
                }
                DataTable files = getDataTable(record, nameof(COLUMNS.KANREN_FILE_LIST));
                DataRow main = files.Rows.Cast<DataRow>().FirstOrDefault(f => Col(f, nameof(TBW_FILE.MAIN_FILE_FLG)) == "1");
                if (main == null || !files.Columns.Contains(nameof(COLUMNS.LOCAL_PATH))) continue;
                // A local file already chosen for the main file wins over the edit file.
                if (string.IsNullOrEmpty(Col(main, nameof(COLUMNS.LOCAL_PATH)))) main[nameof(COLUMNS.LOCAL_PATH)] = edit;
                // The changed copy is stored back in the record.
                record[nameof(COLUMNS.KANREN_FILE_LIST)] = files;
            }
            return true;
        }

        /// <summary>送るファイル（ローカルのファイルを指定した、削除していない行）</summary>
        protected List<DmsFileUploadItem> getUploadFileList()
        {
            // getDataTable copies the file tables. This method only reads them.
            List<DmsFileUploadItem> items = new List<DmsFileUploadItem>();
            foreach (DataRow record in propertiesListUpdate.Rows)
                foreach (DataRow f in getDataTable(record, nameof(COLUMNS.KANREN_FILE_LIST)).Rows)
                    if (!string.IsNullOrEmpty(Col(f, nameof(COLUMNS.LOCAL_PATH))) && Col(f, nameof(TBW_FILE.DEL_FLG)) != "1")
                        items.Add(new DmsFileUploadItem(f) { RECORD_ID = record[nameof(TBW_RECORD.RECORD_ID)].ToString(), Drag_Drop_Flag = "0" });
            return items;
        }

        /// <summary>メインファイルを送り終えたレコードの編集用ファイルを消す（関連ファイルだけを送ったレコードのものは残す）</summary>
        protected void deleteUploadedMainFiles(List<DmsRecordFile> uploaded)
        {
            List<DmsFileUploadItem> mains = getUploadFileList().Where(i => i.MAIN_FILE_FLG == "1").ToList();
            // A record qualifies only when one of its uploaded files matches a main upload item by
            // RECORD_ID, FILE_NAME and DOC_KIND_KBN.
            foreach (string recordId in uploaded.Where(f => mains.Any(i => i.RECORD_ID == f.RECORD_ID && i.FILE_NAME == f.FILE_NAME && i.DOC_KIND_KBN == f.DOC_KIND_KBN)).Select(f => f.RECORD_ID).Distinct())
                foreach (string path in DmsCheckInUpload.GetEditFiles(recordId))
                {
                    // Delete failures are ignored, so one locked file does not stop the rest.
                    try { File.Delete(path); }
                    catch (IOException) { }
                    catch (UnauthorizedAccessException) { }
                }
        }

        #endregion

        #region ファイルの編集

        private void OpenFile(DmsSpread spread)
        {
            // Needs an active row whose Tag is a file row.
            if (!(spread.ActiveSheet.ActiveRow?.Tag is DataRow row)) return;
            string local = Col(row, nameof(COLUMNS.LOCAL_PATH));
            // A chosen local file is opened directly. Otherwise the stored file is downloaded at
            // the displayed KAITEI_NO.
            if (local != "") { System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(local) { UseShellExecute = true }); return; }
            DmsRecordFile file = new DmsRecordFile(row) { RECORD_ID = recordIdDisp, KAITEI_NO = revisionDisp };
            if (file.DowonloadSaveTo(this, true, false)) file.Open(true, true);
        }

        /// <summary>ファイルを選んだローカルのファイルに差し替える（メインファイル以外は追加にもなる）</summary>
        private void ReplaceFile(DmsSpread spread, bool main)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // Cancelling the dialog changes nothing.
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                DataRow row = spread.ActiveSheet.ActiveRow?.Tag as DataRow;
                // With no row selected, the main list does nothing and the related list adds the
                // chosen file as a new row.
                if (row == null && main) return;
                if (row == null) { AddRelatedFiles(new[] { dialog.FileName }); return; }
                row[nameof(COLUMNS.LOCAL_PATH)] = dialog.FileName;
                // Example: "drawing.dwg" gives FILE_NAME "drawing" and DOC_KIND_KBN ".dwg".
                row[nameof(TBW_FILE.FILE_NAME)] = Path.GetFileNameWithoutExtension(dialog.FileName);
                row[nameof(TBW_FILE.DOC_KIND_KBN)] = Path.GetExtension(dialog.FileName);
                // UPD_FLG is set only when the file table already has that column.
                if (fileListDisp.Columns.Contains(nameof(COLUMNS.UPD_FLG))) row[nameof(COLUMNS.UPD_FLG)] = "1";
                ShowFilesAgain();
            }
        }

        private void AddRelatedFiles(string[] paths)
        {
            // Drops are also ignored here when not editable. Paths that no longer exist are
            // skipped.
            if (!isEditable || paths == null) return;
            foreach (string path in paths.Where(File.Exists))
            {
                DataRow row = fileListDisp.NewRow();
                // An empty FILE_ID marks a row the server does not have yet, which DeleteFile
                // relies on.
                row[nameof(TBW_FILE.FILE_ID)] = "";
                row[nameof(TBW_FILE.FILE_NAME)] = Path.GetFileNameWithoutExtension(path);
                row[nameof(TBW_FILE.DOC_KIND_KBN)] = Path.GetExtension(path);
                row[nameof(TBW_FILE.MAIN_FILE_FLG)] = "0";
                row[nameof(TBW_FILE.DEL_FLG)] = "0";
                row[nameof(COLUMNS.LOCAL_PATH)] = path;
                fileListDisp.Rows.Add(row);
            }
            ShowFilesAgain();
        }

        private void DeleteFile(DmsSpread spread)
        {
            if (!(spread.ActiveSheet.ActiveRow?.Tag is DataRow row)) return;
            // A new row is simply removed. A stored file is kept and flagged, so it is sent with
            // DEL_FLG "1" and left out of the upload list.
            if (Col(row, nameof(TBW_FILE.FILE_ID)) == "") fileListDisp.Rows.Remove(row);
            else row[nameof(TBW_FILE.DEL_FLG)] = "1";
            ShowFilesAgain();
        }

        /// <summary>ファイルの一覧を表示し直す（削除した行は隠す）</summary>
        private void ShowFilesAgain()
        {
            // Rows flagged as deleted are hidden instead of removed, so every visible row keeps
            // its tagged DataRow.
            foreach (var (spread, main) in new[] { (Spd_FileMain, true), (Spd_FileRelated, false) })
            {
                PreviewControls.ShowFiles(spread, fileListDisp, main);
                SheetView sheet = spread.ActiveSheet;
                for (int r = 0; r < sheet.RowCount; r++)
                    if (sheet.Rows[r].Tag is DataRow d && Col(d, nameof(TBW_FILE.DEL_FLG)) == "1") sheet.Rows[r].Visible = false;
            }
        }

        #endregion

        private static void AddColumns(DataTable table, params string[] columns)
        {
            // Adds missing columns as string columns. Existing columns keep their type.
            foreach (string c in columns) if (!table.Columns.Contains(c)) table.Columns.Add(c);
        }

        /// <summary>
        /// Returns "" for a null row, a missing column or DBNull.
        /// </summary>
        private static string Col(DataRow row, string column) =>
            row != null && row.Table.Columns.Contains(column) && !row.IsNull(column) ? row[column].ToString() : "";

        /// <summary>
        /// A missing or non-numeric LENGTH becomes 0.
        /// </summary>
        private static ZokuseiKomoku ToKomoku(DataRow row) => new ZokuseiKomoku
        {
            ZOKUSEI_KOMOKU_ID = Col(row, nameof(TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID)),
            ZOKUSEI_KOMOKU_NAME = Col(row, nameof(COLUMNS.ZOKUSEI_KOMOKU_NAME)),
            INPUT_TYPE = Col(row, "INPUT_TYPE"),
            INPUT_FORM = Col(row, "INPUT_FORM"),
            MUST_INPUT_FLG = Col(row, "MUST_INPUT_FLG"),
            SELECT_ONLY_FLG = Col(row, "SELECT_ONLY_FLG"),
            LENGTH = int.TryParse(Col(row, "LENGTH"), out int len) ? len : 0,
        };
    }
}
