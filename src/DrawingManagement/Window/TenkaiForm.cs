/*
 * Shows a record's relation tree in one grid; subclasses supply the load and expand APIs, the
 * relation prefix and the menu labels. LoadRoot fetches the columns and the root row, initSpread
 * adds hidden bookkeeping columns and stores their indices, and setListData writes one row. A
 * click on the tree column flips its checkbox, and Toggle then either removes the rows below or
 * runs expandAll, which fetches all descendants in one request and lets addRelatedRecords insert
 * them depth first at the shared cursor intAddRow. cancelToken is shared with the Cancel button,
 * and the menu, built once after the root loads, acts on the selected IDs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 構成展開の画面（正展開 G0009、逆展開 G0010）の共通部分。
    /// 起点のレコード（pRecordId）を根に、関連するレコードをツリーのように一覧に並べる。
    /// 一覧の列は読み込んだ ColumnsInfo の順（列 1 は展開の列：チェックボックスで値 0 閉じている・1 開いている、字下げで階層を表す）で、
    /// その後ろに ID・階層・関連件数・取得済み・機密区分の隠し列を持つ。
    /// 読み込み：LoadApi（RecordId → ColumnsInfo, RootData）、展開：ExpandApi（pRecordId, pLevel → AllData）。
    /// AllData の行は RECORD_ID（親の行）・{Rel}RECORD_ID（子の行）・LV（子の階層）と子の列を持つ（Rel は正展開 "C"、逆展開 "P"）。
    /// </summary>
    public abstract class TenkaiForm : DmsBaseForm
    {
        /// <summary>右クリックメニューの項目（値がメニューの位置）</summary>
        protected enum SPR_CONTEXT_MENU
        {
            /// <summary>
            /// Items are added in declaration order, one item each, so inserting a value here
            /// shifts the position of every value after it; mainContextIdxList records the actual
            /// positions.
            /// </summary>
            OPEN = 0, SAVE_AS, SEPARATOR_1, PRINT, PROPERTIES, SEPARATOR_2, SEI_TENKAI, GYAKU_TENKAI, SEPARATOR_3,
            SPR_HENKOUNAIYO_1, SPR_GENSEKI_1, SPR_SHORYO_SHINCHOKU_1, ZUMEN_IMPORT, SEPARATOR_4, CHECK_OUT,
            BEFORE_DISCLOSURE_REFRESH, FULL_REFRESH,
        }

        /// <summary>
        /// Left padding in pixels added per tree level; e.g. a child of a row padded 16 gets 32.
        /// </summary>
        private const int INDENT = 16;
        /// <summary>
        /// Index of the checkbox column that holds each row's open or closed state; the level
        /// indent is applied to this column too.
        /// </summary>
        private const int TREE_COLUMN = 1;

        protected DmsSpread Spr_Result;
        protected SheetView Spr_Result_Sheet1;
        protected ContextMenuStrip context;
        /// <summary>展開中に表示する中止の枠</summary>
        protected Panel Pnl_Cancel;
        protected DmsButton Btn_Cancel;
        protected DmsLabel dmsLabel1;
        protected DmsLabel Lbl_Filter;
        protected DmsLabel Lbl_setUseFilter;

        /// <summary>起点のレコード</summary>
        public string pRecordId { get; set; }
        /// <summary>一覧の列</summary>
        protected List<ZokuseiKomoku> ColumnsInfo = new List<ZokuseiKomoku>();
        /// <summary>表示できる内容を読み込めたか</summary>
        protected bool isShow;
        /// <summary>メニューの項目 → 位置</summary>
        protected Dictionary<SPR_CONTEXT_MENU, int> mainContextIdxList = new Dictionary<SPR_CONTEXT_MENU, int>();
        /// <summary>
        /// intIdColumn through intSecurityColumn are set by initSpread right after the ColumnsInfo
        /// columns, and setListData, GetRecordId and the selection code depend on that having
        /// happened first.
        /// </summary>
        protected int intIdColumn, intLevelColumn, intPRecColumn, intAcquiredColumn, intSecurityColumn, intStatusNameColumn;
        /// <summary>展開で次に行を加える位置</summary>
        protected int intAddRow;
        /// <summary>
        /// Replaced by each expandAll that goes on to the server; the Cancel button and
        /// addRelatedRecords read the same instance.
        /// </summary>
        protected CancellationTokenSource cancelToken;

        private readonly WebAPIDefine loadApi, expandApi;
        /// <summary>
        /// Prefix for the related columns: the child ID column is rel + RECORD_ID and the count
        /// column is rel + RECORD_COUNT.
        /// </summary>
        private readonly string rel;
        private readonly LabelId openLabel, saveAsLabel;

        protected TenkaiForm(WebAPIDefine loadApi, WebAPIDefine expandApi, string rel, LabelId openLabel, LabelId saveAsLabel, string title)
        {
            this.loadApi = loadApi;
            this.expandApi = expandApi;
            this.rel = rel;
            this.openLabel = openLabel;
            this.saveAsLabel = saveAsLabel;
            InitializeComponent(title);
        }

        /// <summary>
        /// Builds the grid, menu, heading labels and the hidden cancel bar, then docks them. Clicks
        /// on the tree column are ignored for headers, buttons other than the left one and locked
        /// cells (rows with no relations). Otherwise the checkbox value is flipped here, and Toggle
        /// is posted with BeginInvoke so it runs after the click event has finished and reads the
        /// new value. A double click outside the tree column opens the row's PDF.
        /// </summary>
        private void InitializeComponent(string title)
        {
            Spr_Result = ScreenLayout.Spread("Spr_Result", out Spr_Result_Sheet1);
            Spr_Result_Sheet1.OperationMode = OperationMode.ExtendedSelect;
            // 一覧は選択のモードなのでチェックボックスは押しても変わらない：展開の列のクリックで値を切り替える
            Spr_Result.CellClick += (s, e) =>
            {
                if (e.Column != TREE_COLUMN || e.Row < 0 || e.ColumnHeader || e.Button != MouseButtons.Left || Spr_Result.ActiveSheet.Cells[e.Row, TREE_COLUMN].Locked) return;
                Spr_Result.ActiveSheet.Cells[e.Row, TREE_COLUMN].Value = Convert.ToInt32(Spr_Result.ActiveSheet.Cells[e.Row, TREE_COLUMN].Value) == 1 ? 0 : 1;
                BeginInvoke((Action)(() => Toggle(e.Row)));
            };
            Spr_Result.CellDoubleClick += (s, e) => { if (!e.ColumnHeader && e.Row >= 0 && e.Column != TREE_COLUMN) showPdf(e.Row); };
            context = new ContextMenuStrip { Name = "context" };
            context.Opening += (s, e) => Menu_Opening(s, e);
            Spr_Result.ContextMenuStrip = context;
            dmsLabel1 = new DmsLabel { Name = "dmsLabel1", AutoSize = true };
            Lbl_Filter = new DmsLabel { Name = "Lbl_Filter", AutoSize = true };
            Lbl_setUseFilter = new DmsLabel { Name = "Lbl_setUseFilter", AutoSize = true };
            Btn_Cancel = ScreenLayout.Button("Btn_Cancel", LabelId.CANCEL, (s, e) => cancelToken?.Cancel());
            Pnl_Cancel = new Panel { Name = "Pnl_Cancel", Height = 36, Visible = false };
            Pnl_Cancel.Controls.Add(ScreenLayout.Flow("Lay_Cancel", ScreenLayout.Label("Lbl_Expanding", "展開中..."), Btn_Cancel));
            ScreenLayout.Place(panel, Spr_Result, new Control[] { ScreenLayout.Flow("Lay_Label", dmsLabel1, Lbl_setUseFilter, Lbl_Filter) }, Pnl_Cancel);
            ClientSize = new Size(900, 500);
            SetCustomTitle(DmsLanguage.GetText(title));
        }

        #region 読み込み・表示

        /// <summary>起点のレコードを読み込んで一覧の根にする</summary>
        protected void LoadRoot()
        {
            // The heading is reset before the request, so a failed load still shows the title.
            initLabel();
            using (DmsWebRequest req = new DmsWebRequest(this) { WebAPI = loadApi, ProcId = ProcDefine.LOAD })
            {
                // A null pRecordId is sent as an empty string.
                req.SetParams("RecordId", pRecordId ?? "");
                // Waits synchronously for the response; a failed post or any message ID from the
                // server returns without touching isShow or the grid.
                if (!req.DoPostAsync(true).Result || !string.IsNullOrWhiteSpace(req.ResMessageId)) return;
                // Set as soon as the server has answered without a message, even if it sends no
                // columns.
                isShow = true;
                ColumnsInfo = req.DeserializeObject<List<ZokuseiKomoku>>("ColumnsInfo") ?? new List<ZokuseiKomoku>();
                // With no columns the grid is not built, and the menu stays empty, so Menu_Opening
                // cancels it.
                if (ColumnsInfo.Count == 0) return;
                initSpread(ColumnsInfo);
                DataTable root = req.DeserializeObject<DataTable>("RootData");
                if (root == null || root.Rows.Count == 0) return;
                // The root goes to row 0 at level 0 with no indent, and its ID comes from
                // RECORD_ID.
                setListData(root.Rows[0], ColumnsInfo, 0, 0, 0);
                // Built only after a root row exists; later calls return at once because of the
                // guard in initContextMenu.
                initContextMenu();
            }
        }

        /// <summary>一覧を読み込み直す</summary>
        protected virtual void Reload() => LoadRoot();

        /// <summary>見出しの文言（起点のレコード）</summary>
        protected void initLabel()
        {
            // The heading shows the form's text passed through the label table, and both filter
            // labels are cleared.
            dmsLabel1.Text = DmsLanguage.GetText(Text);
            Lbl_setUseFilter.Text = "";
            Lbl_Filter.Text = "";
        }

        /// <summary>一覧の列：ColumnsInfo の列と隠し列（ID、階層、関連件数、取得済み、機密区分）</summary>
        protected virtual void initSpread(List<ZokuseiKomoku> ColumnsInfo)
        {
            Spr_Result.InitializeSpread();
            SheetView sheet = Spr_Result.ActiveSheet;
            // Old columns are cleared so a reload does not keep the previous layout.
            sheet.ColumnCount = 0;
            Spr_Result.addZokuseiColumn(ColumnsInfo);
            int n = ColumnsInfo.Count;
            // Hidden columns follow the n visible ones: with 5 ColumnsInfo entries, ID is column
            // 5, level 6, relation count 7, acquired flag 8 and security 9.
            intIdColumn = n; intLevelColumn = n + 1; intPRecColumn = n + 2; intAcquiredColumn = n + 3; intSecurityColumn = n + 4;
            string[] hidden = { nameof(TBW_RECORD.RECORD_ID), "LV", rel + "RECORD_COUNT", "ACQUIRED", "SECURITY" };
            for (int i = 0; i < hidden.Length; i++) Spr_Result.addHiddenColumn(n + i, hidden[i]);
            // DataField is cleared on every column so nothing is bound; setListData writes each
            // cell itself.
            for (int i = 0; i < sheet.ColumnCount; i++) sheet.Columns[i].DataField = null;
            // The tree column becomes a checkbox only if it exists, that is, with at least two
            // columns.
            if (sheet.ColumnCount > TREE_COLUMN) sheet.Columns[TREE_COLUMN].CellType = new FarPoint.Win.Spread.CellType.CheckBoxCellType();
            sheet.RowCount = 0;
        }

        /// <summary>行 WriteRow にレコードを書く（字下げは親の字下げ pPaddLeft に一段足す）</summary>
        protected virtual void setListData(DataRow RootData, List<ZokuseiKomoku> ColumnsInfo, int WriteRow, int pPaddLeft, int level)
        {
            SheetView sheet = Spr_Result.ActiveSheet;
            // This grows the sheet for the root; during an expansion addRelatedRecords has already
            // inserted the row, so it changes nothing.
            if (sheet.RowCount <= WriteRow) sheet.RowCount = WriteRow + 1;
            for (int i = 0; i < ColumnsInfo.Count; i++)
            {
                string col = ColumnsInfo[i].BindColumnName();
                // The tree column is skipped because it holds the open state, and a source column
                // missing from the row leaves its cell unchanged.
                if (i != TREE_COLUMN && col != null && RootData.Table.Columns.Contains(col)) sheet.Cells[WriteRow, i].Value = RootData[col];
            }
            // A missing column reads as an empty string, so rows from either API can be written.
            string Col(string name) => RootData.Table.Columns.Contains(name) ? RootData[name].ToString() : "";
            string id = Col(rel + nameof(TBW_RECORD.RECORD_ID));
            // The root uses its own RECORD_ID; a child uses the related ID (rel + RECORD_ID) and
            // falls back to RECORD_ID when that is empty.
            sheet.Cells[WriteRow, intIdColumn].Value = level == 0 || id == "" ? Col(nameof(TBW_RECORD.RECORD_ID)) : id;
            sheet.Cells[WriteRow, intLevelColumn].Value = level;
            // A missing or non-numeric relation count becomes 0; count also decides the lock
            // below.
            sheet.Cells[WriteRow, intPRecColumn].Value = int.TryParse(Col(rel + "RECORD_COUNT"), out int count) ? count : 0;
            // Each new row starts with the acquired flag "0", and SetExpanded changes it once its
            // children are loaded.
            sheet.Cells[WriteRow, intAcquiredColumn].Value = "0";
            sheet.Cells[WriteRow, intSecurityColumn].Value = Col("SECURITY");
            for (int i = 0; i < sheet.ColumnCount; i++) sheet.Cells[WriteRow, i].Locked = true;
            if (sheet.ColumnCount > TREE_COLUMN)
            {
                sheet.Cells[WriteRow, TREE_COLUMN].Value = 0;
                // A row with no relations keeps its tree cell locked, which makes the click
                // handler ignore it.
                sheet.Cells[WriteRow, TREE_COLUMN].Locked = count == 0;
                // The indent is the parent's padding plus INDENT, e.g. a parent at 16 gives 32;
                // the root gets none.
                sheet.Cells[WriteRow, TREE_COLUMN].CellPadding = new FarPoint.Win.Inset(level == 0 ? 0 : pPaddLeft + INDENT, 0, 0, 0);
            }
        }

        /// <summary>行の関連をすべて読み込んで下に展開する（中止できる）</summary>
        protected virtual async Task expandAll(int clickRow)
        {
            SheetView sheet = Spr_Result.ActiveSheet;
            string recordId = GetRecordId(clickRow);
            int level = Convert.ToInt32(sheet.Cells[clickRow, intLevelColumn].Value);
            // A row with no relations returns before any token or cancel bar is created.
            if (Convert.ToInt32(sheet.Cells[clickRow, intPRecColumn].Value) == 0) return;
            // Each expansion gets a fresh token, so an earlier cancel does not stop this one.
            cancelToken = new CancellationTokenSource();
            Pnl_Cancel.Visible = true;
            try
            {
                DataTable all;
                using (DmsWebRequest req = new DmsWebRequest(this) { WebAPI = expandApi, ProcId = ProcDefine.SEARCH })
                {
                    req.SetParams("pRecordId", recordId);
                    // The row's own level is sent, and addRelatedRecords then looks for rows at
                    // level + 1.
                    req.SetParams("pLevel", level.ToString());
                    // On failure or a server message nothing changes, so the row is not marked
                    // acquired and Toggle closes it again.
                    if (!await req.DoPostAsync(true) || !string.IsNullOrWhiteSpace(req.ResMessageId)) return;
                    all = req.DeserializeObject<DataTable>("AllData") ?? new DataTable();
                }
                // Missing key columns are added empty, so the Select filter in addRelatedRecords
                // finds no match instead of throwing on an unknown column.
                foreach (string c in new[] { nameof(TBW_RECORD.RECORD_ID), rel + nameof(TBW_RECORD.RECORD_ID), "LV" }) if (!all.Columns.Contains(c)) all.Columns.Add(c);
                // Existing descendants are removed first, so expanding again does not duplicate
                // rows.
                RemoveChildren(clickRow);
                // intAddRow is the insertion cursor shared with the recursion, and it starts right
                // under the clicked row.
                intAddRow = clickRow + 1;
                // The clicked row's ID seeds the path, so a relation pointing back to it is shown
                // but not followed.
                addRelatedRecords(recordId, all, sheet.Cells[clickRow, TREE_COLUMN].CellPadding.Left, level, new HashSet<string> { recordId });
                // After a cancel, the rows added so far are removed and the row is closed.
                if (cancelToken.IsCancellationRequested) { cancelAfterProc(clickRow); return; }
                SetExpanded(clickRow, true);
            }
            finally
            {
                // The cancel bar is hidden on every exit, errors included.
                Pnl_Cancel.Visible = false;
            }
        }

        /// <summary>recordId の子（level + 1）を行にし、その子も続けて加える（同じ経路で出たレコードは繰り返さない）</summary>
        protected void addRelatedRecords(string recordId, DataTable all, int paddLeft, int level, HashSet<string> path)
        {
            // Picks rows whose parent is recordId and whose LV is one level deeper; quotes in the
            // ID are doubled to keep the filter expression valid.
            foreach (DataRow row in all.Select("RECORD_ID = '" + recordId.Replace("'", "''") + "' AND LV = '" + (level + 1) + "'"))
            {
                // Messages are processed for each row so the Cancel button can be clicked during a
                // long expansion.
                Application.DoEvents();
                if (cancelToken != null && cancelToken.IsCancellationRequested) return;
                string child = row[rel + nameof(TBW_RECORD.RECORD_ID)].ToString();
                // Inserting at the moving cursor keeps the result depth first: each child is
                // followed at once by its own descendants.
                Spr_Result.ActiveSheet.AddRows(intAddRow, 1);
                setListData(row, ColumnsInfo, intAddRow, paddLeft, level + 1);
                int childPadd = Spr_Result.ActiveSheet.Cells[intAddRow, TREE_COLUMN].CellPadding.Left;
                int childRow = intAddRow++;
                // A child already on the current path, as in A → B → A, gets its row but no
                // descent, which ends the recursion.
                if (path.Contains(child)) continue;
                int before = intAddRow;
                // Each branch gets its own copy of the path, so the same record may still appear
                // under different parents.
                addRelatedRecords(child, all, childPadd, level + 1, new HashSet<string>(path) { child });
                // A child is marked open only if its descent added rows; otherwise it stays
                // closed.
                if (intAddRow > before) SetExpanded(childRow, true);
            }
        }

        /// <summary>展開を中止したら、途中まで加えた行を消して閉じる</summary>
        protected void cancelAfterProc(int clickRow)
        {
            // MenuClick also calls this before expanding a row again.
            RemoveChildren(clickRow);
            SetExpanded(clickRow, false);
        }

        #endregion

        #region 右クリックメニュー

        /// <summary>右クリックメニューを作る</summary>
        protected void initContextMenu()
        {
            // Built only once, so Reload does not add duplicate items.
            if (mainContextIdxList.Count > 0) return;
            foreach (SPR_CONTEXT_MENU item in Enum.GetValues(typeof(SPR_CONTEXT_MENU)))
            {
                // The position is the item count before adding, which matches the enum value as
                // long as each case adds exactly one item.
                mainContextIdxList[item] = context.Items.Count;
                switch (item)
                {
                    case SPR_CONTEXT_MENU.OPEN:
                        // Open and Save As each get a submenu with a PDF entry and an
                        // original-file entry, both acting on the selected IDs without top-secret
                        // rows.
                        context.Items.Add(SubMenu(openLabel, ("PDF", (s, e) => DmsCommand.GetInstance().OpenRefFile(this, getSelectedRecordIds(true))),
                            ("元ファイル", (s, e) => DmsCommand.GetInstance().OpenMainFile(this, getSelectedRecordIds(true)))));
                        break;
                    case SPR_CONTEXT_MENU.SAVE_AS:
                        context.Items.Add(SubMenu(saveAsLabel, ("PDF", (s, e) => DmsCommand.GetInstance().SaveAsRefFile(this, getSelectedRecordIds(true))),
                            ("元ファイル", (s, e) => DmsCommand.GetInstance().SaveAsRealFile(this, getSelectedRecordIds(true)))));
                        break;
                    case SPR_CONTEXT_MENU.SEPARATOR_1: case SPR_CONTEXT_MENU.SEPARATOR_2: case SPR_CONTEXT_MENU.SEPARATOR_3: case SPR_CONTEXT_MENU.SEPARATOR_4:
                        context.Items.Add(new ToolStripSeparator());
                        break;
                    default:
                        // Other items take their text from MenuText and pass clicks to MenuClick
                        // with that iteration's item captured.
                        context.Items.Add(new ToolStripMenuItem(DmsLanguage.GetText(MenuText(item)), null, (s, e) => MenuClick(item)));
                        break;
                }
            }
        }

        private static ToolStripMenuItem SubMenu(LabelId label, params (string text, EventHandler click)[] items)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(DmsLanguage.GetText(label));
            foreach (var i in items) menu.DropDownItems.Add(DmsLanguage.GetText(i.text), null, i.click);
            return menu;
        }

        private static string MenuText(SPR_CONTEXT_MENU item)
        {
            // OPEN, SAVE_AS and the separators never reach this switch, so only FULL_REFRESH uses
            // the default text.
            switch (item)
            {
                case SPR_CONTEXT_MENU.PRINT: return "印刷";
                case SPR_CONTEXT_MENU.PROPERTIES: return "プロパティ";
                case SPR_CONTEXT_MENU.SEI_TENKAI: return "正展開";
                case SPR_CONTEXT_MENU.GYAKU_TENKAI: return "逆展開";
                case SPR_CONTEXT_MENU.SPR_HENKOUNAIYO_1: return "変更内容";
                case SPR_CONTEXT_MENU.SPR_GENSEKI_1: return "原図を開く";
                case SPR_CONTEXT_MENU.SPR_SHORYO_SHINCHOKU_1: return "承認状況";
                case SPR_CONTEXT_MENU.ZUMEN_IMPORT: return "行の更新";
                case SPR_CONTEXT_MENU.CHECK_OUT: return "チェックアウト";
                case SPR_CONTEXT_MENU.BEFORE_DISCLOSURE_REFRESH: return "展開し直す";
                default: return "最新の情報に更新";
            }
        }

        private async void MenuClick(SPR_CONTEXT_MENU item)
        {
            // As an async void method, its exceptions are caught and shown here because no caller
            // can observe them.
            try
            {
                // The IDs leave out top-secret rows; the refresh items use the active row instead.
                string[] ids = getSelectedRecordIds(true);
                int row = Spr_Result.ActiveSheet.ActiveRowIndex;
                switch (item)
                {
                    case SPR_CONTEXT_MENU.PRINT: DmsCommand.GetInstance().PrintRefFile(this, ids); break;
                    case SPR_CONTEXT_MENU.PROPERTIES: menuProperties_Click(this, EventArgs.Empty); break;
                    case SPR_CONTEXT_MENU.SEI_TENKAI: await OpenSeiTenkai(ids.ToList()); break;
                    case SPR_CONTEXT_MENU.GYAKU_TENKAI: await OpenGyakuTenkai(ids.ToList()); break;
                    case SPR_CONTEXT_MENU.SPR_HENKOUNAIYO_1: OpenNewProperty(ids); break;
                    case SPR_CONTEXT_MENU.SPR_GENSEKI_1: DmsCommand.GetInstance().OpenMainFile(this, ids); break;
                    case SPR_CONTEXT_MENU.SPR_SHORYO_SHINCHOKU_1: new G0006_Shonin().ShowForm(this); break;
                    case SPR_CONTEXT_MENU.CHECK_OUT: menuCheckOut_Click(this, EventArgs.Empty); break;
                    case SPR_CONTEXT_MENU.ZUMEN_IMPORT:
                    case SPR_CONTEXT_MENU.BEFORE_DISCLOSURE_REFRESH:
                        // The active row is closed and then expanded again from the server; a row
                        // with no relations stays closed.
                        if (row >= 0) { cancelAfterProc(row); await expandAll(row); }
                        break;
                    case SPR_CONTEXT_MENU.FULL_REFRESH: Reload(); break;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>メニューを開くとき：選んだレコードが無ければ、レコードに対する項目を使えなくする</summary>
        protected virtual void Menu_Opening(object sender, CancelEventArgs e)
        {
            // No items means the root has not loaded, so the menu is not shown at all.
            if (context.Items.Count == 0) { e.Cancel = true; return; }
            bool any = getSelectedRecordIds(true).Length > 0;
            // Without a usable selection, every item is disabled, separators included.
            foreach (ToolStripItem item in context.Items) item.Enabled = any;
            // Full refresh stays enabled because it needs no selection.
            if (mainContextIdxList.TryGetValue(SPR_CONTEXT_MENU.FULL_REFRESH, out int refresh)) context.Items[refresh].Enabled = true;
        }

        /// <summary>プロパティ：選んだレコードの属性の画面を開く</summary>
        protected virtual async void menuProperties_Click(object sender, EventArgs e)
        {
            string[] ids = getSelectedRecordIds(true);
            if (ids.Length > 0) OpenNewProperty(ids);
            await Task.CompletedTask;
        }

        /// <summary>レコードの属性を表示する</summary>
        protected virtual void OpenNewProperty(string[] recordIds)
        {
            // The dialog gets record IDs and KAITEI_NO values in matching order, with a null
            // KAITEI_NO passed as an empty string; a null or empty answer opens nothing.
            List<DmsRecordFile> files = getRecordInfo(recordIds);
            if (files == null || files.Count == 0) return;
            G0004_Dialog dialog = new G0004_Dialog(files.Select(f => f.RECORD_ID).ToList(), files.Select(f => f.KAITEI_NO?.ToString() ?? "").ToList(), 0);
            // A dialog that cannot be shown is disposed at once.
            if (dialog.IsShow) dialog.ShowForm(this, true);
            else dialog.Dispose();
        }

        /// <summary>チェックアウト（機密区分が最高のものは除く）</summary>
        protected virtual void menuCheckOut_Click(object sender, EventArgs e)
        {
            List<DmsRecordFile> records = getRecordInfo(getSelectedRecordIds(true));
            // Checks out the IDs returned by getRecordInfo rather than the raw selection.
            if (records != null) DmsCommand.GetInstance().ProcCheckout(this, records.Select(r => r.RECORD_ID).ToArray());
        }

        /// <summary>レコードの現在の情報</summary>
        protected virtual List<DmsRecordFile> getRecordInfo(string[] recordIds) => DmsCommand.GetInstance().GetCurrentInfo(this, recordIds);

        /// <summary>行のレコードの参照ファイル（PDF）を開く</summary>
        protected virtual async void showPdf(int rowIdx)
        {
            // GetRecordId gives an empty string for a row out of range.
            DmsCommand.GetInstance().OpenRefFile(this, new[] { GetRecordId(rowIdx) });
            await Task.CompletedTask;
        }

        /// <summary>正展開・逆展開の画面を開く（各画面が決める）</summary>
        protected abstract Task OpenSeiTenkai(List<string> recordIds);
        protected abstract Task OpenGyakuTenkai(List<string> recordIds);

        #endregion

        #region 選択

        /// <summary>行のレコードID</summary>
        public string GetRecordId(int row) => row >= 0 && row < Spr_Result.ActiveSheet.RowCount ? Spr_Result.ActiveSheet.Cells[row, intIdColumn].Text : "";

        /// <summary>選んだ行のレコードID（excludeSecret なら機密区分が最高のものを除く）</summary>
        protected string[] getSelectedRecordIds(bool excludeSecret)
        {
            SheetView sheet = Spr_Result.ActiveSheet;
            HashSet<string> ids = new HashSet<string>();
            // A selection with Row < 0 covers whole columns and is expanded to every row; any
            // other selection gives Row up to Row + RowCount - 1, e.g. Row 2 with RowCount 3 gives
            // rows 2, 3 and 4.
            IEnumerable<int> rows = sheet.GetSelections().SelectMany(r => Enumerable.Range(Math.Max(r.Row, 0), r.Row < 0 ? sheet.RowCount : r.RowCount));
            // With no selection, the active row is used.
            if (!rows.Any() && sheet.ActiveRowIndex >= 0) rows = new[] { sheet.ActiveRowIndex };
            foreach (int r in rows.Where(r => r < sheet.RowCount))
            {
                // With excludeSecret, rows whose security text equals the description of the
                // top-secret value are left out.
                if (excludeSecret && sheet.Cells[r, intSecurityColumn].Text == DrawingManagementCommon.Common.EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.トップシークレット)) continue;
                string id = GetRecordId(r);
                // The set skips empty IDs and drops repeats, since the same record can appear on
                // several rows.
                if (id != "") ids.Add(id);
            }
            return ids.ToArray();
        }

        /// <summary>メイン画面</summary>
        protected DmsBaseForm getMainForm(DmsBaseForm frm) => DmsCommand.GetInstance().GetMainForm(frm);

        #endregion

        /// <summary>展開の列（チェックボックス）：チェックを付けたら展開し、外したら閉じる</summary>
        private async void Toggle(int row)
        {
            try
            {
                SheetView sheet = Spr_Result.ActiveSheet;
                // The click handler has already flipped the value, so anything but 1 here means
                // the user closed the row, and its descendants are removed.
                if (Convert.ToInt32(sheet.Cells[row, TREE_COLUMN].Value) != 1) { RemoveChildren(row); SetExpanded(row, false); return; }
                await expandAll(row);
                // If the expansion ended without marking the row acquired (no relations, a failure
                // or a cancel), the checkbox is reset to closed.
                if (sheet.Cells[row, intAcquiredColumn].Text != "1") SetExpanded(row, false);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void SetExpanded(int row, bool expanded)
        {
            SheetView sheet = Spr_Result.ActiveSheet;
            // The checkbox and the acquired flag are set together so they stay in step.
            sheet.Cells[row, TREE_COLUMN].Value = expanded ? 1 : 0;
            sheet.Cells[row, intAcquiredColumn].Value = expanded ? "1" : "0";
        }

        /// <summary>行の下の、より深い階層の行を消す</summary>
        private void RemoveChildren(int row)
        {
            SheetView sheet = Spr_Result.ActiveSheet;
            // Descendants are the contiguous rows below with a greater level, and the first row at
            // the same or a shallower level ends the run: levels 0, 1, 2, 2, 1 with row 1 removes
            // rows 2 and 3.
            int level = Convert.ToInt32(sheet.Cells[row, intLevelColumn].Value), n = 0;
            while (row + 1 + n < sheet.RowCount && Convert.ToInt32(sheet.Cells[row + 1 + n, intLevelColumn].Value) > level) n++;
            if (n > 0) sheet.RemoveRows(row + 1, n);
        }
    }
}
