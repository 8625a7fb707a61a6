using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagement.Form;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Node;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Zokusei;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagement.Window
{
    /// <summary>
    /// メイン画面の基底。フォルダツリー（システム・共通・一時・検索・ToDo）を MainTree で読み、
    /// 選んだフォルダのレコード一覧を MainSearch で読んで一覧（sprResult）に出す。
    /// メニュー・一覧の右クリックメニューの処理、ドラッグ＆ドロップ、ToDo の定期更新、言語切替を持つ。
    /// 開く画面（登録・申請・承認・属性…）は派生画面が決める。
    /// </summary>
    public partial class G0002_Main : DmsBaseForm
    {
        /// <summary>一覧の右クリックメニュー（cMenu の並び順。区切り線も一項目）</summary>
        protected enum SPR_CONTEXT_MENU
        {
            NEW, OPEN, SAVEAS, PRINT, PROPERTIES, QUICK_OPEN, DRAWING_VIEWER, COPY_PATH, SEND_MAIL, BAR0,
            TEMP_FOLDER_REFLECT, FOLDER_PASTE, FOLDER_DELETE, BAR1, SEITENKAI, GYAKUTENKAI, BAR2,
            CHECKOUT, CHECKIN, CHECKOUT_CANCEL, BAR3, SHINSEI, BAR4, CSV, DISPCUSTOM, FOLDER_REFRESH,
        }

        #region 変数
        /// <summary>右クリックメニューの項目 → cMenu.Items の位置（派生画面も追加した順に登録する）</summary>
        protected Dictionary<Enum, int> mainContextIdxList = new Dictionary<Enum, int>();
        /// <summary>一覧で選んだレコードID</summary>
        protected string[] selectedIds = new string[0];
        /// <summary>一覧で選んだ行（検索結果の行）</summary>
        protected DataRow[] selectedRows = new DataRow[0];
        /// <summary>一覧・ツリーを更新中</summary>
        protected bool isRefresh;
        /// <summary>一覧に出しているフォルダが一時（作業中）フォルダ</summary>
        protected bool isTempSelect;
        /// <summary>一覧に出しているフォルダがロック中（貼り付け・ドロップ不可）</summary>
        protected bool isLockedFolderFlg;
        /// <summary>一覧に出しているフォルダ</summary>
        protected DmsNodeItem currentSearchFolder;
        /// <summary>最後に選んだ（検索した）フォルダ</summary>
        protected DmsNodeItem lastSearchFolder;
        /// <summary>ドラッグ中に指しているノード</summary>
        protected DmsNodeItem dropNode;
        /// <summary>検索キーワード</summary>
        protected string keyword = string.Empty;

        protected List<DmsNode> systemTreeList, commonSearchTreeList, userSearchTreeList, tempFileTreeList, commonFileTreeList,
            todoUnregisterdList, todoCheckOutList, todoShiseiList, todoShoninList, todoOnRequestList, todoApprovedList, todoPublishShoninList;

        /// <summary>右クリックメニューの「開く」「名前を付けて保存」（サブメニューを持つ）</summary>
        protected ToolStripMenuItem cMenuOpen, cMenuSaveAs;

        private readonly Dictionary<object, string> labelIds = new Dictionary<object, string>();
        private Point? dragStart;
        private bool initialized;
        /// <summary>「コピー」したレコード（一時フォルダへ貼り付ける）</summary>
        private readonly List<string> copiedRecordIds = new List<string>();
        private DmsCommand cmd => DmsCommand.GetInstance();
        #endregion

        public G0002_Main()
        {
            InitializeComponent();
            GamenId = FormId.G0002;
            createContextMenu();
            sprResult.ContextMenuStrip = cMenu;
            Pnl_Thumbnail.ContextMenuStrip = cMenu;
            FormClosing += G0002_Main_FormClosing;
        }

        #region 表示・初期化
        protected override void OnLoad(EventArgs e)
        {
            setLanguage();
            // テスト環境はメニューの色で見分ける
            if ("1" == SystemVariable.TestEnvironmentFlg && !string.IsNullOrWhiteSpace(SystemVariable.TestEnvironmentColorCode))
            {
                try { menu.BackColor = ColorTranslator.FromHtml(SystemVariable.TestEnvironmentColorCode); } catch (Exception) { }
            }
            base.OnLoad(e);
        }

        /// <summary>表示後にツリーを読み、最初のフォルダを選ぶ。ToDo の定期更新を始める。</summary>
        protected override async void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (initialized || IsDisposed) return;
            initialized = true;
            statusTimer.Start();
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (!setInitData()) return;
                await SelectInitialTreeNode();
                if (SystemVariable.ApprovalRequestUpdateInterval > 0)
                {
                    refreshTimer.Interval = SystemVariable.ApprovalRequestUpdateInterval * 1000;
                    refreshTimer.Start();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>初期データ（全ツリー）を読み込んでツリーを作る</summary>
        protected virtual bool setInitData()
        {
            if (!getTreeData(null, true)) return false;
            foreach (UcCommonTree tree in new[] { Tree_System, Tree_Common, Tree_Temp, Tree_Search, Tree_Todo }) BuildTree(tree);
            return true;
        }

        /// <summary>起動時のフォルダを選ぶ（前回のフォルダが無ければシステムツリーの先頭を選ぶだけ）</summary>
        protected virtual async Task<bool> SelectInitialTreeNode()
        {
            string last = File.Exists(LastFolderFile) ? File.ReadAllText(LastFolderFile).Trim() : string.Empty;
            if (!string.IsNullOrWhiteSpace(last) && await SelectTreeNodeByPath(last, true)) return true;
            if (Tree_System.TreeNode.Count > 0) Tree_System.SelectedNode = Tree_System.TreeNode[0];
            clearResultList(null);
            return true;
        }

        /// <summary>パス（ツリーの FullPath）のノードを選ぶ。isSearch ならその一覧を検索する。無ければ false。</summary>
        protected virtual async Task<bool> SelectTreeNodeByPath(string path, bool isSearch)
        {
            await Task.Yield();
            foreach (UcCommonTree tree in AllTrees())
            {
                DmsNodeItem node = AllNodes(tree.TreeNode).FirstOrDefault(n => n.FullPath == path);
                if (node == null) continue;
                SelectTab(tree);
                tree.SelectedNode = node;
                node.EnsureVisible();
                lastSearchFolder = node;
                if (isSearch) search(node);
                else
                {
                    clearResultList(node);
                    currentSearchFolder = node;
                    SetNodeSelectStatus();
                }
                return true;
            }
            return false;
        }

        /// <summary>表示文言を現在の言語で設定し直す</summary>
        protected virtual void setLanguage()
        {
            SetFormTitle(FormId.G0002);
            foreach (var pair in labelIds)
            {
                string text = DmsLanguage.GetText(pair.Value);
                if (pair.Key is ToolStripItem item) item.Text = text;
                else if (pair.Key is Control c) c.Text = text;
            }
            tabSystem.Text = DmsLanguage.GetText("TabSystem");
            tabCommon.Text = DmsLanguage.GetText("TabCommon");
            tabTemp.Text = DmsLanguage.GetText("TabTemp");
            tabSearch.Text = DmsLanguage.GetText("TabSearch");
            tabTodo.Text = DmsLanguage.GetText("TabTodo");
            foreach (var pair in mainContextIdxList.Where(p => p.Key is SPR_CONTEXT_MENU))
            {
                if (contextLabels.TryGetValue((SPR_CONTEXT_MENU)pair.Key, out string id)) cMenu.Items[pair.Value].Text = DmsLanguage.GetText(id);
            }
        }

        /// <summary>言語メニューを作る（文言表の言語列）</summary>
        private void BuildLanguageMenu()
        {
            menuLanguage.DropDownItems.Clear();
            DataTable labels = SystemTables.Labels;
            if (labels == null) return;
            foreach (DataColumn col in labels.Columns)
            {
                if (col.ColumnName == "LABEL_ID" || col.ColumnName == "LABEL") continue;
                var item = new ToolStripMenuItem(col.ColumnName) { Checked = col.ColumnName == SystemVariable.ApplicationLanguage };
                string lang = col.ColumnName;
                item.Click += (s, e) => ChangeDispLanguage(lang);
                menuLanguage.DropDownItems.Add(item);
            }
        }

        /// <summary>表示言語を切り替えて保存し、開いている画面の文言を引き直す</summary>
        protected void ChangeDispLanguage(string language)
        {
            try
            {
                ChangeLanguage(language);
                DrawingManagement.Properties.Settings.Default.AppLanguage = language;
                DrawingManagement.Properties.Settings.Default.Save();
                setLanguage();
                setInitData();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region ツリー
        /// <summary>
        /// ツリーのデータを読む（MainTree）。folder が null なら全ツリー、あればその種別のツリー。
        /// 応答にある一覧だけを置き換える。isTimerTick（定期更新）はエラーを表示しない。
        /// </summary>
        protected virtual bool getTreeData(FOLDER_TYPE? folder = null, bool isInit = false, bool isTimerTick = false)
        {
            using (var req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.MainTree;
                req.ProcName = DmsLanguage.GetText(LabelId.Result);
                if (folder.HasValue) req.SetParams("FolderType", folder.Value.ToString());
                if (!req.DoPostAsync(!isTimerTick, "").Result || !string.IsNullOrWhiteSpace(req.ResMessageId)) return false;
                List<DmsNode> Get(string key, List<DmsNode> old) => req.DataTableContainsKey(key) ? req.DeserializeObject<List<DmsNode>>(key) : old;
                systemTreeList = Get("SystemTree", systemTreeList);
                commonFileTreeList = Get("CommonFileTree", commonFileTreeList);
                tempFileTreeList = Get("TempFileTree", tempFileTreeList);
                commonSearchTreeList = Get("CommonSearchTree", commonSearchTreeList);
                userSearchTreeList = Get("UserSearchTree", userSearchTreeList);
                todoUnregisterdList = Get(FOLDER_TYPE.TodoUnregisterd.ToString(), todoUnregisterdList);
                todoCheckOutList = Get(FOLDER_TYPE.TodoCheckOut.ToString(), todoCheckOutList);
                todoShiseiList = Get(FOLDER_TYPE.TodoShisei.ToString(), todoShiseiList);
                todoShoninList = Get(FOLDER_TYPE.TodoShonin.ToString(), todoShoninList);
                todoOnRequestList = Get(FOLDER_TYPE.TodoOnRequest.ToString(), todoOnRequestList);
                todoApprovedList = Get(FOLDER_TYPE.TodoApproved.ToString(), todoApprovedList);
                todoPublishShoninList = Get(FOLDER_TYPE.TodoPublishShonin.ToString(), todoPublishShoninList);
                return true;
            }
        }

        /// <summary>その種別のツリーを読み直して作り直す（展開状態と選択は保つ）</summary>
        protected virtual bool refreshTree(FOLDER_TYPE folder, bool isAsyncRefresh = false, bool isTimerTick = false)
        {
            if (!getTreeData(folder, false, isTimerTick)) return false;
            BuildTree(TreeOf(folder));
            return true;
        }

        /// <summary>フォルダ種別を表示するツリー</summary>
        protected UcCommonTree TreeOf(FOLDER_TYPE folder)
        {
            switch (folder)
            {
                case FOLDER_TYPE.SendToCommon: return Tree_Common;
                case FOLDER_TYPE.ToDoSendToWork: return Tree_Temp;
                case FOLDER_TYPE.MINE:
                case FOLDER_TYPE.Documents: return Tree_Search;
                case FOLDER_TYPE.TodoUnregisterd:
                case FOLDER_TYPE.TodoCheckOut:
                case FOLDER_TYPE.TodoShisei:
                case FOLDER_TYPE.TodoShonin:
                case FOLDER_TYPE.TodoOnRequest:
                case FOLDER_TYPE.TodoApproved:
                case FOLDER_TYPE.TodoPublishShonin: return Tree_Todo;
                default: return Tree_System;
            }
        }

        /// <summary>ツリーの根（ラベルID・種別・一覧）</summary>
        private IEnumerable<(string label, FOLDER_TYPE type, List<DmsNode> nodes)> RootsOf(UcCommonTree tree)
        {
            if (tree == Tree_System) yield return ("TreeSystemRoot", FOLDER_TYPE.ItemList, systemTreeList);
            else if (tree == Tree_Common) yield return ("TreeCommonRoot", FOLDER_TYPE.SendToCommon, commonFileTreeList);
            else if (tree == Tree_Temp) yield return ("TreeTempRoot", FOLDER_TYPE.ToDoSendToWork, tempFileTreeList);
            else if (tree == Tree_Search)
            {
                yield return ("TreeCommonSearchRoot", FOLDER_TYPE.Documents, commonSearchTreeList);
                yield return ("TreeUserSearchRoot", FOLDER_TYPE.MINE, userSearchTreeList);
            }
            else if (tree == Tree_Todo)
            {
                yield return (FOLDER_TYPE.TodoUnregisterd.ToString(), FOLDER_TYPE.TodoUnregisterd, todoUnregisterdList);
                yield return (FOLDER_TYPE.TodoCheckOut.ToString(), FOLDER_TYPE.TodoCheckOut, todoCheckOutList);
                yield return (FOLDER_TYPE.TodoShisei.ToString(), FOLDER_TYPE.TodoShisei, todoShiseiList);
                yield return (FOLDER_TYPE.TodoShonin.ToString(), FOLDER_TYPE.TodoShonin, todoShoninList);
                yield return (FOLDER_TYPE.TodoOnRequest.ToString(), FOLDER_TYPE.TodoOnRequest, todoOnRequestList);
                yield return (FOLDER_TYPE.TodoApproved.ToString(), FOLDER_TYPE.TodoApproved, todoApprovedList);
                if (todoPublishShoninList != null) yield return (FOLDER_TYPE.TodoPublishShonin.ToString(), FOLDER_TYPE.TodoPublishShonin, todoPublishShoninList);
            }
        }

        /// <summary>
        /// ツリーを一覧から作り直す。根（FOLDER_ID "0"）の下に、親フォルダIDの親の下へノードを置く。
        /// 一覧に出しているフォルダ・最後のフォルダは作り直したノード（無くなったノードはその根）に付け替える。
        /// </summary>
        protected void BuildTree(UcCommonTree tree)
        {
            tree.getExpandedList();
            tree.TreeControl.BeginUpdate();
            try
            {
                tree.TreeControl.Nodes.Clear();
                foreach (var (label, type, nodes) in RootsOf(tree))
                {
                    var root = new DmsNodeItem { Name = "ROOT_" + type, Text = DmsLanguage.GetText(label), FOLDER_ID = "0", FOLDER_NAME = DmsLanguage.GetText(label), FOLDER_TYPE = type };
                    tree.TreeControl.Nodes.Add(root);
                    var items = new Dictionary<string, DmsNodeItem>();
                    var created = new List<DmsNodeItem>();
                    foreach (DmsNode n in nodes ?? new List<DmsNode>())
                    {
                        var item = new DmsNodeItem(n);
                        created.Add(item);
                        if (!string.IsNullOrEmpty(n.FOLDER_ID) && !items.ContainsKey(n.FOLDER_ID)) items[n.FOLDER_ID] = item;
                    }
                    foreach (DmsNodeItem item in created)
                    {
                        string parentId = item.Node.PARENT_FOLDER_ID;
                        DmsNodeItem parent = !string.IsNullOrEmpty(parentId) && items.TryGetValue(parentId, out DmsNodeItem p) && p != item ? p : root;
                        parent.Nodes.Add(item);
                    }
                    foreach (DmsNodeItem item in AllNodes(root.Nodes).Prepend(root)) item.ContextMenuStrip = CreateNodeMenu(tree, item);
                    root.Expand();
                }
            }
            finally
            {
                tree.TreeControl.EndUpdate();
            }
            tree.setVisibleNode();
            RepointFolders(tree);
        }

        /// <summary>一覧に出しているフォルダ・最後のフォルダを作り直したツリーのノード（無くなったノードはその根）に付け替える</summary>
        protected void RepointFolders(UcCommonTree tree)
        {
            currentSearchFolder = FindSame(tree, currentSearchFolder) ?? currentSearchFolder;
            lastSearchFolder = FindSame(tree, lastSearchFolder) ?? lastSearchFolder;
        }

        private static DmsNodeItem FindSame(UcCommonTree tree, DmsNodeItem node) =>
            node == null ? null : AllNodes(tree.TreeNode).FirstOrDefault(n => n != node && n.Name == node.Name && n.FOLDER_TYPE == node.FOLDER_TYPE)
                ?? (node.TreeView == null && node.Parent != null ? FindSame(tree, RootOf(node) as DmsNodeItem) : null);

        /// <summary>ノードの右クリックメニュー（ツリー毎）。最後の項目は「最新の情報に更新」。</summary>
        private ContextMenuStrip CreateNodeMenu(UcCommonTree tree, DmsNodeItem node)
        {
            var menu = new ContextMenuStrip();
            if (tree == Tree_System)
            {
                menu.Items.Add(DmsLanguage.GetText(LabelId.MnuAdd), null, (s, e) => Tree_System_AddNewLy(node, e));
                menu.Items.Add(new ToolStripSeparator());
            }
            else if (tree == Tree_Temp || tree == Tree_Common)
            {
                menu.Items.Add(DmsLanguage.GetText("MnuPaste"), null, (s, e) => PasteRecords(node));
                menu.Items.Add(new ToolStripSeparator());
            }
            else if (tree == Tree_Todo)
            {
                menu.Items.Add(DmsLanguage.GetText(LabelId.MnuRequest), null, (s, e) => Tree_Todo_Shinsei(node, e));
                menu.Items.Add(DmsLanguage.GetText(LabelId.MnuShonin), null, (s, e) => menuShoninList_Click(node, e));
                menu.Items.Add(new ToolStripSeparator());
            }
            menu.Items.Add(DmsLanguage.GetText("MnuRefresh"), null, (s, e) => Tree_RefreshControl(tree, node));
            return menu;
        }

        /// <summary>ノードの「最新の情報に更新」：ツリーを読み直し、そのツリーのフォルダを出していれば一覧も読み直す</summary>
        private void Tree_RefreshControl(UcCommonTree tree, DmsNodeItem node)
        {
            try
            {
                StatusMessage = "";
                if (!refreshTree(node.FOLDER_TYPE)) return;
                if (currentSearchFolder != null && TreeOf(currentSearchFolder.FOLDER_TYPE) == tree) search(currentSearchFolder);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>ノードのクリック：そのフォルダの一覧を検索する（展開ボタン・チェックボックスのクリックは除く）</summary>
        protected virtual void Tree_System_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (e.Button != MouseButtons.Left || !(e.Node is DmsNodeItem node)) return;
                TreeViewHitTestLocations hit = e.Node.TreeView?.HitTest(e.Location).Location ?? TreeViewHitTestLocations.Label;
                if (hit == TreeViewHitTestLocations.PlusMinus || hit == TreeViewHitTestLocations.StateImage) return;
                StatusMessage = "";
                lastSearchFolder = node;
                search(node);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>チェックされたレコードノードのレコードID</summary>
        protected List<string> getCheckedRecordId(TreeNodeCollection nodes) =>
            AllNodes(nodes).Where(n => n.Checked && !string.IsNullOrWhiteSpace(n.RECORD_ID)).Select(n => n.RECORD_ID).Distinct().ToList();

        protected static IEnumerable<DmsNodeItem> AllNodes(TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                if (n is DmsNodeItem item) yield return item;
                foreach (DmsNodeItem d in AllNodes(n.Nodes)) yield return d;
            }
        }

        /// <summary>画面のフォルダツリー（派生画面が足したツリーも含む）</summary>
        protected IEnumerable<UcCommonTree> AllTrees() => AllControls(this).OfType<UcCommonTree>();

        private void SelectTab(UcCommonTree tree)
        {
            if (tree.Parent is TabPage page && page.Parent is TabControl tabs && tabs.TabPages.Contains(page)) tabs.SelectedTab = page;
        }

        /// <summary>ToDo の定期更新（更新中・検索中は見送る）</summary>
        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            if (isRefresh || !Visible) return;
            try
            {
                refreshTree(FOLDER_TYPE.TodoShonin, false, true);
            }
            catch (Exception ex)
            {
                refreshTimer.Stop();
                ShowException(ex);
            }
        }
        #endregion

        #region 検索・一覧
        /// <summary>
        /// フォルダのレコード一覧を検索する（MainSearch）。node が null なら最後のフォルダ。
        /// 一覧を持たないノード（ToDo 以外の根・ID の無いノード）と isSearchStop は一覧を空にするだけ。
        /// </summary>
        protected virtual void search(DmsNodeItem node, bool confirmYes = false, Dictionary<string, string> customSort = null, bool isSearchStop = false)
        {
            node = node ?? lastSearchFolder;
            if (node == null) return;
            lastSearchFolder = node;
            if (isSearchStop || !HasList(node))
            {
                clearResultList(node);
                return;
            }
            SearchCore(node, confirmYes, customSort, false);
        }

        /// <summary>ノードが一覧を持つか（ToDo の根・レコードはその状態のレコードを一覧にする）</summary>
        private bool HasList(DmsNodeItem node) => TreeOf(node.FOLDER_TYPE) == Tree_Todo || !string.IsNullOrWhiteSpace(node.FOLDER_ID) && node.FOLDER_ID != "0";

        private void SearchCore(DmsNodeItem node, bool confirmYes, Dictionary<string, string> customSort, bool isAsyncRefresh)
        {
            Cursor old = Cursor.Current;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                isLockedFolderFlg = false;
                using (var req = new DmsWebRequest(this))
                {
                    req.WebAPI = WebAPIDefine.MainSearch;
                    req.ProcName = DmsLanguage.GetText(LabelId.Result);
                    req.SetParams("RootFolderName", RootOf(node).Text);
                    req.SetParams("Folder_Id", node.FOLDER_ID);
                    req.SetParams("Folder_Type", node.FOLDER_TYPE.ToString());
                    if (!string.IsNullOrWhiteSpace(keyword)) req.SetParams("Keyword", keyword);
                    req.SetParams("ConfirmYes", confirmYes || isAsyncRefresh || customSort != null ? "1" : "0");
                    if (customSort != null) req.SetParams("CustomSort", customSort);
                    if (!req.DoPostAsync(!isAsyncRefresh, "").Result) return;
                    if (DmsMessage.IsCanContinu(req.ResMessageId)) refreshSpr(node, req, node.RECORD_ID, isAsyncRefresh);
                    else if (!isAsyncRefresh) DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                }
            }
            finally
            {
                Cursor.Current = old;
            }
        }

        private static TreeNode RootOf(TreeNode node)
        {
            while (node.Parent != null) node = node.Parent;
            return node;
        }

        /// <summary>
        /// 検索の応答（ColumnList・ResultList・FolderPath・IsLocked）を一覧に出す。
        /// Q0001（件数が多い）は確認して検索し直す。selectRecordId があればその行を、isAsyncRefresh なら選択中の行を選び直す。
        /// </summary>
        protected void refreshSpr(DmsNodeItem node, DmsWebRequest req, string selectRecordId, bool isAsyncRefresh)
        {
            if ("Q0001" == req.ResMessageId)
            {
                if (!isAsyncRefresh && DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs) == DialogResult.Yes) search(node, true);
                return;
            }
            string[] keep = !string.IsNullOrWhiteSpace(selectRecordId) ? new[] { selectRecordId } : isAsyncRefresh ? selectedIds : new string[0];
            List<ZokuseiKomoku> cols = req.DeserializeObject<List<ZokuseiKomoku>>("ColumnList") ?? new List<ZokuseiKomoku>();
            DataTable dt = req.DeserializeObject<DataTable>("ResultList") ?? new DataTable();
            isLockedFolderFlg = "1" == req.DeserializeObject<string>("IsLocked");

            sprResult.InitializeSpread();
            SheetView sheet = sprResult.ActiveSheet;
            sheet.ColumnCount = 0;
            sheet.OperationMode = OperationMode.ExtendedSelect;
            sheet.RowHeader.Visible = false;
            sprResult.addZokuseiColumn(cols);
            for (int i = 0; i < sheet.ColumnCount; i++) sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
            int index = sheet.ColumnCount;
            foreach (string hidden in new[] { "RECORD_ID", "RECORD_VER_ID", "KAITEI_NO", "FILE_ID" }) sprResult.addHiddenColumn(index++, hidden);
            sprResult.DataSource = dt;
            addStatusDispCol(sheet, dt);
            sprResult.SetHeaderHeightFit();

            currentSearchFolder = node;
            SetNodeSelectStatus();
            SetDispPath(req);
            for (int r = 0; r < sheet.RowCount; r++)
            {
                if (keep.Contains(sheet.GetDataRow(r)?["RECORD_ID"]?.ToString())) sheet.AddSelection(r, -1, 1, -1);
            }
            UpdateSelection();
            if (Pnl_Thumbnail.Visible) BuildThumbnails();
            if (!isAsyncRefresh) StatusMessage = DMSMessageBox.GetMessage("S0004", dt.Rows.Count);
            lastFolderPath = node.FullPath;
        }

        /// <summary>最後に一覧に出したフォルダのパス（終了時に保存し、次の起動で選び直す）</summary>
        private string lastFolderPath;
        private static string LastFolderFile => Path.Combine(SystemVariable.PrivateDataFileFolder ?? Path.GetTempPath(), "G0002_Main.LastFolder.txt");

        /// <summary>レコード状況の列（画像）を先頭に加える</summary>
        protected virtual void addStatusDispCol(SheetView sheet, DataTable source)
        {
            sheet.AddColumns(0, 1);
            sheet.Columns[0].CellType = new ImageCellType();
            sheet.Columns[0].Width = 30;
            sheet.ColumnHeader.Cells[0, 0].Value = " ";
            if (source == null) return;
            for (int i = 0; i < source.Rows.Count && i < sheet.RowCount; i++)
            {
                DataRow row = source.Rows[i];
                string pdfStatus = source.Columns.Contains("PDF_STATUS") ? row["PDF_STATUS"].ToString() : string.Empty;
                Bitmap img = pdfStatus == "0" || pdfStatus == "1" || pdfStatus == "9" ? DrawingManagement.Properties.Resources.pdf_processing
                    : source.Columns.Contains("STATUS_DISP") ? StatusImage(row["STATUS_DISP"].ToString()) : null;
                if (img == null) continue;
                sheet.Cells[i, 0].HorizontalAlignment = CellHorizontalAlignment.Center;
                sheet.Cells[i, 0].Value = img;
            }
        }

        private static Bitmap StatusImage(string status)
        {
            var prop = typeof(DrawingManagement.Properties.Resources).GetProperty("st_ptn_" + status,
                System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
            return prop?.GetValue(null) as Bitmap;
        }

        /// <summary>一覧を空にする（node を一覧のフォルダにする）</summary>
        protected virtual void clearResultList(DmsNodeItem node)
        {
            sprResult.InitializeSpread();
            sprResult.ActiveSheet.ColumnCount = 0;
            Pnl_Thumbnail.Controls.Clear();
            currentSearchFolder = node;
            isLockedFolderFlg = false;
            Lbl_DispFullPath.Text = string.Empty;
            SetNodeSelectStatus();
            UpdateSelection();
        }

        /// <summary>一覧のフォルダの状態（一時フォルダか）を設定する</summary>
        protected virtual void SetNodeSelectStatus()
        {
            isTempSelect = currentSearchFolder != null && currentSearchFolder.FOLDER_TYPE == FOLDER_TYPE.ToDoSendToWork;
            tabs2.Invalidate();
        }

        /// <summary>パス欄に一覧のフォルダのパス（応答の FolderPath、無ければツリーのパス）を出す</summary>
        protected virtual void SetDispPath(DmsWebRequest req)
        {
            string path = req?.DeserializeObject<string>("FolderPath");
            Lbl_DispFullPath.ForeColor = SystemColors.ControlText;
            Lbl_DispFullPath.Text = !string.IsNullOrWhiteSpace(path) ? path : currentSearchFolder?.FullPath ?? string.Empty;
        }

        /// <summary>一覧の選択（選択範囲、無ければアクティブ行）から selectedIds・selectedRows を作る</summary>
        protected void UpdateSelection()
        {
            SheetView sheet = sprResult.ActiveSheet;
            var rows = new SortedSet<int>();
            if (sheet != null && sheet.RowCount > 0)
            {
                foreach (CellRange sel in sheet.GetSelections())
                {
                    int first = sel.Row < 0 ? 0 : sel.Row, count = sel.Row < 0 ? sheet.RowCount : sel.RowCount;
                    for (int r = first; r < first + count && r < sheet.RowCount; r++) rows.Add(r);
                }
                if (rows.Count == 0 && sheet.ActiveRowIndex >= 0 && sheet.ActiveRowIndex < sheet.RowCount && sheet.SelectionCount > 0) rows.Add(sheet.ActiveRowIndex);
            }
            selectedRows = rows.Select(r => sheet.GetDataRow(r)).Where(r => r != null).ToArray();
            selectedIds = selectedRows.Select(r => r.Table.Columns.Contains("RECORD_ID") ? r["RECORD_ID"].ToString() : string.Empty).ToArray();
        }

        private void Btn_Search_Click(object sender, EventArgs e)
        {
            try
            {
                Txt_Keyword.ResetErrorColor();
                StatusMessage = "";
                DrawingManagementCommon.Validation.Validator.ValidateLength(DmsLanguage.GetText("LblKeyword"), Txt_Keyword, 256);
                DmsNodeItem node = lastSearchFolder ?? currentSearchFolder;
                if (node == null)
                {
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText("TabSystem"));
                    return;
                }
                search(node);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>検索条件欄を出す</summary>
        protected virtual void showSearchCon()
        {
            spcSearch.Panel1Collapsed = false;
            Pnl_DispSearch.Visible = false;
        }

        /// <summary>検索条件欄を隠す（再表示のボタンを出す）</summary>
        protected virtual void hideSearchCon()
        {
            spcSearch.Panel1Collapsed = true;
            Pnl_DispSearch.Visible = true;
        }

        /// <summary>一覧とサムネイル表示を切り替える</summary>
        protected void SetThumbnailMode(bool thumbnail)
        {
            Pnl_Thumbnail.Visible = thumbnail;
            sprResult.Visible = !thumbnail;
            if (thumbnail) BuildThumbnails();
        }

        /// <summary>サムネイル表示：行毎にレコード名のタイル（クリックで選択、ダブルクリックで開く）</summary>
        private void BuildThumbnails()
        {
            Pnl_Thumbnail.Controls.Clear();
            SheetView sheet = sprResult.ActiveSheet;
            for (int r = 0; r < sheet.RowCount && r < Math.Max(1, SystemVariable.ThumbnailDisplayLimitCount <= 0 ? 200 : SystemVariable.ThumbnailDisplayLimitCount); r++)
            {
                DataRow row = sheet.GetDataRow(r);
                if (row == null) continue;
                int rowIndex = r;
                string name = row.Table.Columns.Contains("RECORD_NAME") ? row["RECORD_NAME"].ToString() : row["RECORD_ID"].ToString();
                var tile = new Label { Text = name, Width = 120, Height = 120, BorderStyle = BorderStyle.FixedSingle, TextAlign = ContentAlignment.BottomCenter, Margin = new Padding(4) };
                tile.MouseDown += (s, e) => { sheet.ClearSelection(); sheet.SetActiveCell(rowIndex, 0); sheet.AddSelection(rowIndex, -1, 1, -1); UpdateSelection(); };
                tile.DoubleClick += (s, e) => menuOpen_Click(s, e);
                Pnl_Thumbnail.Controls.Add(tile);
            }
        }

        /// <summary>行のダブルクリック：参照ファイルを開く</summary>
        private void sprResult_CellDoubleClick(object sender, CellClickEventArgs e)
        {
            if (e.ColumnHeader || e.Row < 0) return;
            UpdateSelection();
            menuOpen_Click(sender, e);
        }

        /// <summary>一覧の選択行をドラッグする（レコードIDの一覧を渡す）</summary>
        private void sprResult_MouseMove(object sender, MouseEventArgs e)
        {
            if (dragStart == null || e.Button != MouseButtons.Left) return;
            if (Math.Abs(e.X - dragStart.Value.X) < SystemInformation.DragSize.Width && Math.Abs(e.Y - dragStart.Value.Y) < SystemInformation.DragSize.Height) return;
            dragStart = null;
            UpdateSelection();
            if (selectedIds.Length == 0) return;
            var data = new DataObject();
            data.SetData(typeof(List<string>), selectedIds.ToList());
            sprResult.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void sprResult_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) && !isLockedFolderFlg ? DragDropEffects.Copy : DragDropEffects.None;
        }

        /// <summary>一覧へのファイルのドロップ：一覧のフォルダに登録する（採番登録画面）</summary>
        protected virtual async void sprResult_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (!e.Data.GetDataPresent(DataFormats.FileDrop) || isLockedFolderFlg) return;
                string[] files = CheckedFiles((string[])e.Data.GetData(DataFormats.FileDrop, false));
                if (files.Length == 0) return;
                StatusMessage = "";
                await openG0005DropOpen(files);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private static string[] CheckedFiles(string[] paths) => (paths ?? new string[0]).Where(p => DmsFileCheck.CheckFile(p, out FileInfo _, false)).ToArray();

        /// <summary>ツリー上のドラッグ：指しているノードを選び、ドロップできるか示す</summary>
        private void Tree_DragOver(UcCommonTree tree, DragEventArgs e)
        {
            Point pos = tree.TreeControl.PointToClient(new Point(e.X, e.Y));
            dropNode = tree.TreeControl.GetNodeAt(pos) as DmsNodeItem;
            e.Effect = DragDropEffects.None;
            if (dropNode == null || dropNode.FOLDER_ID == "0" || string.IsNullOrEmpty(dropNode.FOLDER_ID)) return;
            tree.SelectedNode = dropNode;
            bool files = e.Data.GetDataPresent(DataFormats.FileDrop), records = e.Data.GetDataPresent(typeof(List<string>));
            if (tree == Tree_System && files) e.Effect = DragDropEffects.Copy;
            else if ((tree == Tree_Temp || tree == Tree_Common) && (files || records)) e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// ツリーへのドロップ：ファイルはそのフォルダに登録（採番登録画面）、
        /// 一覧から運んだレコードは一時・共通フォルダへ入れる。
        /// </summary>
        private async void Tree_DragDrop(UcCommonTree tree, DragEventArgs e)
        {
            try
            {
                DmsNodeItem node = dropNode;
                if (node == null || node.FOLDER_ID == "0") return;
                StatusMessage = "";
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    string[] files = CheckedFiles((string[])e.Data.GetData(DataFormats.FileDrop, false));
                    if (files.Length > 0) await openG0005DropOpen(files, node, true);
                }
                else if (e.Data.GetDataPresent(typeof(List<string>)) && tree != Tree_System)
                {
                    SendRecordsToFolder(DmsCommand.DelDupOrBlank((List<string>)e.Data.GetData(typeof(List<string>))).ToArray(), node);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region 更新
        /// <summary>一覧を読み直し、指定の種別のツリーを作り直す</summary>
        public void Refresh(List<FOLDER_TYPE> folderTypes) => asyncProcRefresh(folderTypes ?? new List<FOLDER_TYPE>());

        /// <summary>一覧を読み直し、その種別のツリーを作り直す</summary>
        public void Refresh(FOLDER_TYPE folderType) => Refresh(new List<FOLDER_TYPE> { folderType });

        /// <summary>isShowMessage ならメッセージを出してから一覧・ツリーを読み直す</summary>
        protected void refresh(bool isShowMessage, string messageId, string arg, List<FOLDER_TYPE> folderTypes)
        {
            if (isShowMessage && !string.IsNullOrWhiteSpace(messageId)) DMSMessageBox.ShowMessage(messageId, arg);
            Refresh(folderTypes);
        }

        /// <summary>一覧のフォルダを選択を保って読み直し、各種別のツリーを作り直す</summary>
        protected virtual void asyncProcRefresh(List<FOLDER_TYPE> folderTypes)
        {
            try
            {
                isRefresh = true;
                Application.UseWaitCursor = true;
                DmsNodeItem node = currentSearchFolder;
                if (node != null && HasList(node)) SearchCore(node, true, null, true);
                string PathOf(TreeNode n) => n?.TreeView != null ? n.FullPath : null;
                string shown = PathOf(currentSearchFolder);
                foreach (FOLDER_TYPE folderType in folderTypes.Distinct())
                {
                    if (!refreshTree(folderType, isAsyncRefresh: true)) break;
                }
                if (PathOf(currentSearchFolder) is string now && now != shown) SetDispPath(null);   // 無くなったノードから付け替えた先 (その根) をパス欄に出す
            }
            finally
            {
                isRefresh = false;
                Application.UseWaitCursor = false;
                Cursor.Current = Cursors.Default;
            }
        }

        private void menuRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                if (!getTreeData()) return;
                foreach (UcCommonTree tree in new[] { Tree_System, Tree_Common, Tree_Temp, Tree_Search, Tree_Todo }) BuildTree(tree);
                if (currentSearchFolder != null) search(currentSearchFolder);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        #endregion

        #region メニュー
        /// <summary>ファイルメニューを開く：選択と権限で項目の使用可否を決める</summary>
        protected virtual void menuFile_DropDownOpening(object sender, EventArgs e)
        {
            UpdateSelection();
            bool any = selectedIds.Length > 0 && !isRefresh;
            menuAdd.Enabled = cmd.HasSaibanAuth(this) && !isLockedFolderFlg;
            foreach (ToolStripItem item in new ToolStripItem[] { menuOpen, menuOpenReal, menuSaveAs, menuSaveAsReal, menuPrint, menuProperties, menuShinsei }) item.Enabled = any;
            bool canCheck = any && cmd.HasCheckInAuth(this);
            menuCheckOut.Enabled = menuCheckIn.Enabled = menuCheckOutCancel.Enabled = canCheck;
            menuDelFromWork.Enabled = any && isTempSelect;
            menuCsv.Enabled = currentSearchFolder != null && sprResult.ActiveSheet.RowCount > 0;
            menuEnd.Enabled = true;
        }

        /// <summary>表示メニューを開く</summary>
        protected virtual void menuDisp_DropDownOpening(object sender, EventArgs e)
        {
            menuSetDisp.Enabled = currentSearchFolder != null;
            menuSetDispCom.Enabled = currentSearchFolder != null && UserInfo.GetInstance().AdminFlg;
            menuShowSearch.Checked = !spcSearch.Panel1Collapsed;
            menuThumbnail.Checked = Pnl_Thumbnail.Visible;
        }

        /// <summary>システムメニューを開く：権限の無い項目は使用不可</summary>
        private void menuSystem_DropDownOpening(object sender, EventArgs e)
        {
            menuShoninList.Enabled = UserInfo.GetInstance().checkAccessLevelOver(FormId.MnuShonin, SECURITY.SHOW);
            menuUser.Enabled = UserInfo.GetInstance().checkAccessLevelOver(FormId.M0004P, SECURITY.SHOW);
            menuZokuseiMaster.Enabled = UserInfo.GetInstance().AdminFlg;
        }

        /// <summary>一覧の右クリックメニューを作る（項目を mainContextIdxList に順に登録する）</summary>
        private void createContextMenu()
        {
            cMenuOpen = new ToolStripMenuItem(DmsLanguage.GetText(LabelId.MnuOpen));
            cMenuOpen.DropDownItems.Add(DmsLanguage.GetText("MnuOpenRef"), null, menuOpen_Click);
            cMenuOpen.DropDownItems.Add(DmsLanguage.GetText("MnuOpenReal"), null, menuOpenReal_Click);
            cMenuSaveAs = new ToolStripMenuItem(DmsLanguage.GetText(LabelId.MnuSaveAs));
            cMenuSaveAs.DropDownItems.Add(DmsLanguage.GetText("MnuOpenRef"), null, menuSaveAs_Click);
            cMenuSaveAs.DropDownItems.Add(DmsLanguage.GetText("MnuOpenReal"), null, menuSaveAsReal_Click);
            var handlers = new Dictionary<SPR_CONTEXT_MENU, EventHandler>
            {
                { SPR_CONTEXT_MENU.NEW, (s, e) => menuAdd_Click(s, e) },
                { SPR_CONTEXT_MENU.PRINT, menuPrint_Click },
                { SPR_CONTEXT_MENU.PROPERTIES, (s, e) => menuProperties_Click(s, e) },
                { SPR_CONTEXT_MENU.QUICK_OPEN, menuOpenReal_Click },
                { SPR_CONTEXT_MENU.DRAWING_VIEWER, menuOpen_Click },
                { SPR_CONTEXT_MENU.COPY_PATH, menuCopyPath_Click },
                { SPR_CONTEXT_MENU.SEND_MAIL, menuSendMail_Click },
                { SPR_CONTEXT_MENU.TEMP_FOLDER_REFLECT, menuCopy_Click },
                { SPR_CONTEXT_MENU.FOLDER_PASTE, (s, e) => PasteRecords(currentSearchFolder) },
                { SPR_CONTEXT_MENU.FOLDER_DELETE, (s, e) => menuDelFromWork_Click(s, e) },
                { SPR_CONTEXT_MENU.SEITENKAI, (s, e) => { if (selectedIds.Length == 1) openG0009(selectedIds[0]); } },
                { SPR_CONTEXT_MENU.GYAKUTENKAI, (s, e) => { if (selectedIds.Length == 1) openG0010(selectedIds[0]); } },
                { SPR_CONTEXT_MENU.CHECKIN, menuCheckIn_Click },
                { SPR_CONTEXT_MENU.CHECKOUT, menuCheckOut_Click },
                { SPR_CONTEXT_MENU.CHECKOUT_CANCEL, menuCheckOutCancel_Click },
                { SPR_CONTEXT_MENU.SHINSEI, (s, e) => menuShinsei_Click(s, e) },
                { SPR_CONTEXT_MENU.CSV, menuCsv_Click },
                { SPR_CONTEXT_MENU.DISPCUSTOM, menuSetDisp_Click },
                { SPR_CONTEXT_MENU.FOLDER_REFRESH, (s, e) => { StatusMessage = ""; if (currentSearchFolder != null) search(currentSearchFolder); } },
            };
            foreach (SPR_CONTEXT_MENU key in Enum.GetValues(typeof(SPR_CONTEXT_MENU)))
            {
                ToolStripItem item = key == SPR_CONTEXT_MENU.OPEN ? cMenuOpen : key == SPR_CONTEXT_MENU.SAVEAS ? cMenuSaveAs
                    : key.ToString().StartsWith("BAR") ? (ToolStripItem)new ToolStripSeparator()
                    : new ToolStripMenuItem(DmsLanguage.GetText(contextLabels[key]), null, handlers[key]);
                cMenu.Items.Add(item);
                mainContextIdxList.Add(key, mainContextIdxList.Count);
            }
            cMenu.Opening += (s, e) => Menu_Opening(s, e);
        }

        /// <summary>右クリックメニューの項目のラベルID</summary>
        private static readonly Dictionary<SPR_CONTEXT_MENU, string> contextLabels = new Dictionary<SPR_CONTEXT_MENU, string>
        {
            { SPR_CONTEXT_MENU.NEW, LabelId.MnuAdd.ToString() }, { SPR_CONTEXT_MENU.OPEN, LabelId.MnuOpen.ToString() },
            { SPR_CONTEXT_MENU.SAVEAS, LabelId.MnuSaveAs.ToString() }, { SPR_CONTEXT_MENU.PRINT, LabelId.MnuPrint.ToString() },
            { SPR_CONTEXT_MENU.PROPERTIES, LabelId.MnuProperties.ToString() }, { SPR_CONTEXT_MENU.QUICK_OPEN, LabelId.QuickOpen.ToString() },
            { SPR_CONTEXT_MENU.DRAWING_VIEWER, LabelId.MnuDrawingViewer.ToString() }, { SPR_CONTEXT_MENU.COPY_PATH, "MnuCopyPath" },
            { SPR_CONTEXT_MENU.SEND_MAIL, "MnuSendMail" }, { SPR_CONTEXT_MENU.TEMP_FOLDER_REFLECT, "MnuCopy" },
            { SPR_CONTEXT_MENU.FOLDER_PASTE, "MnuPaste" }, { SPR_CONTEXT_MENU.FOLDER_DELETE, LabelId.MnuDelFromWork.ToString() },
            { SPR_CONTEXT_MENU.SEITENKAI, "MnuSeiTenkai" }, { SPR_CONTEXT_MENU.GYAKUTENKAI, "MnuGyakuTenkai" },
            { SPR_CONTEXT_MENU.CHECKIN, "MnuCheckIn" }, { SPR_CONTEXT_MENU.CHECKOUT, "MnuCheckOut" },
            { SPR_CONTEXT_MENU.CHECKOUT_CANCEL, "MnuCheckOutCancel" }, { SPR_CONTEXT_MENU.SHINSEI, LabelId.MnuRequest.ToString() },
            { SPR_CONTEXT_MENU.CSV, "MnuCsv" }, { SPR_CONTEXT_MENU.DISPCUSTOM, "MnuSetDisp" }, { SPR_CONTEXT_MENU.FOLDER_REFRESH, "MnuRefresh" },
        };

        /// <summary>右クリックメニューを開く：選択・フォルダ・権限で項目の使用可否を決める</summary>
        protected virtual void Menu_Opening(object sender, CancelEventArgs e)
        {
            var menu = (ContextMenuStrip)sender;
            UpdateSelection();
            int count = isRefresh ? 0 : selectedIds.Length;
            ToolStripItem Item(SPR_CONTEXT_MENU key) => menu.Items[mainContextIdxList[key]];
            foreach (SPR_CONTEXT_MENU key in Enum.GetValues(typeof(SPR_CONTEXT_MENU))) Item(key).Enabled = count > 0;
            Item(SPR_CONTEXT_MENU.NEW).Enabled = !isRefresh && cmd.HasSaibanAuth(this) && !isLockedFolderFlg;
            Item(SPR_CONTEXT_MENU.SEITENKAI).Enabled = Item(SPR_CONTEXT_MENU.GYAKUTENKAI).Enabled = count == 1;
            bool canCheck = count > 0 && cmd.HasCheckInAuth(this);
            Item(SPR_CONTEXT_MENU.CHECKIN).Enabled = Item(SPR_CONTEXT_MENU.CHECKOUT).Enabled = Item(SPR_CONTEXT_MENU.CHECKOUT_CANCEL).Enabled = canCheck;
            Item(SPR_CONTEXT_MENU.FOLDER_PASTE).Enabled = !isRefresh && isTempSelect && !isLockedFolderFlg && copiedRecordIds.Count > 0;
            Item(SPR_CONTEXT_MENU.FOLDER_DELETE).Enabled = count > 0 && isTempSelect && !isLockedFolderFlg;
            Item(SPR_CONTEXT_MENU.CSV).Enabled = !isRefresh && sprResult.ActiveSheet.RowCount > 0;
            // 表示設定は表示メニューの「表示設定」と同じ可否
            menuDisp_DropDownOpening(menu, e);
            Item(SPR_CONTEXT_MENU.DISPCUSTOM).Enabled = !isRefresh && menuSetDisp.Enabled;
            Item(SPR_CONTEXT_MENU.FOLDER_REFRESH).Enabled = !isRefresh && currentSearchFolder != null;
        }

        private void menuOpen_Click(object sender, EventArgs e) => RecordCommand(ids => cmd.OpenRefFile(this, ids));
        private void menuOpenReal_Click(object sender, EventArgs e) => RecordCommand(ids => cmd.OpenMainFile(this, ids));
        private void menuSaveAs_Click(object sender, EventArgs e) => RecordCommand(ids => cmd.SaveAsRefFile(this, ids));
        private void menuSaveAsReal_Click(object sender, EventArgs e) => RecordCommand(ids => cmd.SaveAsRealFile(this, ids));
        private void menuPrint_Click(object sender, EventArgs e) => RecordCommand(ids => cmd.PrintRefFile(this, ids));
        private void menuCheckOut_Click(object sender, EventArgs e) => RecordCommand(ids => { if (cmd.ProcCheckout(this, ids)) Refresh(FOLDER_TYPE.TodoCheckOut); });
        private void menuCheckIn_Click(object sender, EventArgs e) => RecordCommand(ids => { if (cmd.ProcCheckIn(this, ids)) Refresh(FOLDER_TYPE.TodoCheckOut); });
        private void menuCheckOutCancel_Click(object sender, EventArgs e) => RecordCommand(ids => { if (cmd.ProcCheckoutCancel(this, ids)) Refresh(FOLDER_TYPE.TodoCheckOut); });

        /// <summary>選択レコードへの操作（未選択はメッセージ）</summary>
        private void RecordCommand(Action<string[]> action)
        {
            try
            {
                StatusMessage = "";
                UpdateSelection();
                string[] ids = DmsCommand.DelDupOrBlank(selectedIds);
                if (ids.Length == 0)
                {
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.Record));
                    return;
                }
                action(ids);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>パスのコピー：フォルダのパスとレコード名を行毎にクリップボードへ</summary>
        private void menuCopyPath_Click(object sender, EventArgs e) => RecordCommand(ids =>
            Clipboard.SetText(string.Join(Environment.NewLine, selectedRows.Select(r => Lbl_DispFullPath.Text + "\\" + RecordName(r)))));

        /// <summary>メール送信：選んだレコードの名前とパスを本文にしたメールを既定のメーラーで作る</summary>
        private void menuSendMail_Click(object sender, EventArgs e) => RecordCommand(ids =>
        {
            string body = string.Join("%0D%0A", selectedRows.Select(r => Uri.EscapeDataString(Lbl_DispFullPath.Text + "\\" + RecordName(r))));
            Process.Start(new ProcessStartInfo("mailto:?subject=" + Uri.EscapeDataString(Text) + "&body=" + body) { UseShellExecute = true });
        });

        private static string RecordName(DataRow r) => r.Table.Columns.Contains("RECORD_NAME") ? r["RECORD_NAME"].ToString() : r["RECORD_ID"].ToString();

        /// <summary>コピー：選んだレコードを一時・共通フォルダへ貼り付けられるように覚える</summary>
        private void menuCopy_Click(object sender, EventArgs e) => RecordCommand(ids =>
        {
            copiedRecordIds.Clear();
            copiedRecordIds.AddRange(ids);
            StatusMessage = DMSMessageBox.GetMessage("I0001", DmsLanguage.GetText("MnuCopy"));
        });

        /// <summary>貼り付け：覚えたレコードをフォルダへ入れる</summary>
        private void PasteRecords(DmsNodeItem node)
        {
            try
            {
                StatusMessage = "";
                if (node == null || copiedRecordIds.Count == 0) return;
                SendRecordsToFolder(copiedRecordIds.ToArray(), node);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>レコードを一時・共通フォルダへ入れる（RecordEdit "SEND_TO_FOLDER"）。成功したら一覧とツリーを読み直す。</summary>
        protected bool SendRecordsToFolder(string[] recordIds, DmsNodeItem node)
        {
            if (recordIds.Length == 0 || node == null || node.FOLDER_ID == "0") return false;
            if (!RecordEditFolder("SEND_TO_FOLDER", recordIds, node)) return false;
            refresh(true, "I0001", DmsLanguage.GetText("MnuPaste"), new List<FOLDER_TYPE> { node.FOLDER_TYPE });
            return true;
        }

        /// <summary>フォルダへのレコード操作を送る（RecordEdit、ProcType・RecordIds・FolderId・FolderType）</summary>
        private bool RecordEditFolder(string procType, string[] recordIds, DmsNodeItem node)
        {
            using (var req = new DmsWebRequest(this))
            {
                req.WebAPI = WebAPIDefine.RecordEdit;
                req.ProcName = DmsLanguage.GetText(contextLabels[procType == "DEL_FROM_FOLDER" ? SPR_CONTEXT_MENU.FOLDER_DELETE : SPR_CONTEXT_MENU.FOLDER_PASTE]);
                req.SetParams("ProcType", procType);
                req.SetParams("RecordIds", recordIds);
                req.SetParams("FolderId", node.FOLDER_ID);
                req.SetParams("FolderType", node.FOLDER_TYPE.ToString());
                if (!req.DoPostAsync(true, "").Result) return false;
                if (!DmsMessage.IsCanContinu(req.ResMessageId)) return false;
                var errors = req.DeserializeObject<List<DmsRecordFile>>("ErrorRecords") ?? new List<DmsRecordFile>();
                if (errors.Count > 0) DMSMessageBox.ShowProccessErrorBulk(req.ProcName, errors);
                return errors.Count < recordIds.Length;
            }
        }

        /// <summary>一時フォルダから外す（一覧の一時フォルダから選んだレコードを除く）</summary>
        protected virtual void menuDelFromWork_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                selectedIds = DmsCommand.DelDupOrBlank(selectedIds);
                if (selectedIds.Length == 0 || !isTempSelect || currentSearchFolder == null)
                {
                    DMSMessageBox.ShowMessage("E0002", DmsLanguage.GetText(LabelId.Record));
                    return;
                }
                if (RecordEditFolder("DEL_FROM_FOLDER", selectedIds, currentSearchFolder))
                {
                    refresh(true, "I0001", DmsLanguage.GetText(LabelId.MnuDelFromWork), new List<FOLDER_TYPE> { currentSearchFolder.FOLDER_TYPE });
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>CSV出力：一覧のフォルダの結果を CSV に保存する</summary>
        private void menuCsv_Click(object sender, EventArgs e)
        {
            try
            {
                StatusMessage = "";
                if (currentSearchFolder == null) return;
                using (var dlg = new SaveFileDialog { Filter = "CSV|*.csv", FileName = currentSearchFolder.Text + ".csv" })
                {
                    if (dlg.ShowDialog(this) != DialogResult.OK) return;
                    using (var req = new DmsWebRequest(this))
                    {
                        req.WebAPI = CustomWebAPI.CsvOutput;
                        SetCSVOutputParamsMain(req, currentSearchFolder);
                        if (req.DoDownload(Path.GetDirectoryName(dlg.FileName), Path.GetFileName(dlg.FileName), true).Result)
                        {
                            StatusMessage = DMSMessageBox.GetMessage(DmsMessage.ID_SUCCESS_SAVE, Path.GetFileName(dlg.FileName));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>CSV出力の条件（一覧と同じフォルダ・キーワード）</summary>
        protected virtual void SetCSVOutputParamsMain(DmsWebRequest req, DmsNodeItem node)
        {
            req.SetParams("Folder_Id", node.FOLDER_ID);
            req.SetParams("Folder_Type", node.FOLDER_TYPE.ToString());
            req.SetParams("GamenType", "Main");
            if (!string.IsNullOrWhiteSpace(keyword)) req.SetParams("Keyword", keyword);
        }

        /// <summary>表示設定（個人）：列の幅を設定画面へ渡す。閉じたら一覧を読み直す。</summary>
        protected virtual void menuSetDisp_Click(object sender, EventArgs e) => OpenDispCustom("0");

        /// <summary>表示設定（共通）</summary>
        protected virtual void menuSetDispCom_Click(object sender, EventArgs e) => OpenDispCustom("1");

        /// <summary>表示設定画面を開く（登録したか共通設定に戻したら一覧を読み直す）</summary>
        private void OpenDispCustom(string adminFlg)
        {
            try
            {
                StatusMessage = "";
                if (currentSearchFolder == null) return;
                var frm = new G0013_DispCustom
                {
                    ConfigId = "MAIN_INIT",
                    AdminFlg = adminFlg,
                    KeyId = currentSearchFolder.ZOKUSEI_GROUP_ID ?? currentSearchFolder.FOLDER_ID,
                    ColWidthList = getColWidthList(),
                };
                if (frm.ShowDialogForm(this) != DialogResult.Cancel || frm.IsUpdated) search(currentSearchFolder);
                frm.Dispose();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>一覧の見えている連結列の幅</summary>
        protected Dictionary<string, int> getColWidthList()
        {
            var list = new Dictionary<string, int>();
            SheetView sheet = sprResult.ActiveSheet;
            for (int i = 0; i < sheet.ColumnCount; i++)
            {
                string field = sheet.Columns[i].DataField;
                if (!string.IsNullOrWhiteSpace(field) && sheet.Columns[i].Visible && !list.ContainsKey(field)) list.Add(field, (int)Math.Ceiling(sheet.Columns[i].Width));
            }
            return list;
        }

        /// <summary>マニュアル：マニュアルのレコードの参照ファイルを開く</summary>
        private void menuManual_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrWhiteSpace(SystemVariable.ManualRecordId)) cmd.OpenRefFile(this, new[] { SystemVariable.ManualRecordId });
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>バージョン情報</summary>
        private void menuVersion_Click(object sender, EventArgs e) =>
            DMSMessageBox.Show(this, string.Format("{0}{1}Client {2}{1}System {3}", Text, Environment.NewLine, SystemVariable.ClientVersion, SystemVariable.SystemVersion));
        #endregion

        #region 派生画面が開く画面
        /// <summary>発行（新規登録）。派生画面が採番登録画面を開く。</summary>
        protected virtual void menuAdd_Click(object sender, EventArgs e) { }
        /// <summary>フォルダの新規登録。派生画面が採番登録画面を開く。</summary>
        protected virtual void Tree_System_AddNewLy(object sender, EventArgs e) => menuAdd_Click(sender, e);
        /// <summary>一覧へのファイルのドロップで登録画面を開く（派生画面）</summary>
        protected virtual Task<bool> openG0005DropOpen(string[] files) => Task.FromResult(false);
        /// <summary>ツリーへのドロップで登録画面を開く（派生画面）</summary>
        protected virtual Task<bool> openG0005DropOpen(string[] files, DmsNodeItem node, bool isFileDrop) => Task.FromResult(false);
        /// <summary>プロパティ画面を開く（派生画面）</summary>
        protected virtual void menuProperties_Click(object sender, EventArgs e) { }
        /// <summary>申請画面を開く（派生画面）</summary>
        protected virtual void menuShinsei_Click(object sender, EventArgs e) { }
        /// <summary>ToDo の申請（派生画面）</summary>
        protected virtual void Tree_Todo_Shinsei(object sender, EventArgs e) { }
        /// <summary>承認一覧を開く（派生画面）</summary>
        protected virtual void menuShoninList_Click(object sender, EventArgs e) { }
        /// <summary>ユーザマスタを開く（派生画面）</summary>
        protected virtual void menuUser_Click(object sender, EventArgs e) { }
        /// <summary>属性マスタを開く（派生画面）</summary>
        protected virtual void menuZokuseiMaster_Click(object sender, EventArgs e) { }
        /// <summary>自分のアカウントの編集画面を開く（派生画面）</summary>
        protected virtual void menuAccount_Click(object sender, EventArgs e) { }
        /// <summary>正展開画面を開く（派生画面）</summary>
        protected virtual void openG0009(string recordId) { }
        /// <summary>逆展開画面を開く（派生画面）</summary>
        protected virtual void openG0010(string recordId) { }

        /// <summary>プロパティ画面を読み込んで表示する（読めなければエラーを表示して破棄する）</summary>
        public virtual void OpenG0004(G0004_Property frm)
        {
            if (frm.IsErrorAdobeReader)
            {
                DMSMessageBox.ShowMessage("E0108");
                frm.Dispose();
                return;
            }
            if (frm.PreCheckFile()) frm.RequestLoadData();
            if (frm.isShow)
            {
                frm.ShowForm(this, false);
                return;
            }
            if (frm.PreErrorList != null && frm.PreErrorList.Count > 0) DMSMessageBox.ShowProccessErrorBulk(DmsLanguage.GetText(LabelId.Result), frm.PreErrorList);
            frm.Dispose();
        }

        /// <summary>プロパティ画面が既に開いているレコードはその画面を前に出し、残りのレコードIDを返す</summary>
        public string[] CheckPropertiesDuplications(string[] recordIds)
        {
            var rest = new List<string>(recordIds);
            foreach (G0004_Property frm in ChildWindows.OfType<G0004_Property>().Where(f => !f.IsDisposed).ToList())
            {
                string[] shown = ShownRecordIds(frm);
                if (!shown.Any(rest.Contains)) continue;
                rest.RemoveAll(shown.Contains);
                frm.Activate();
            }
            return rest.ToArray();
        }

        /// <summary>プロパティ画面が表示しているレコードID（画面が持つ一覧）</summary>
        private static string[] ShownRecordIds(G0004_Property frm) =>
            typeof(G0004_Property).GetField("_recordIdList", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)?.GetValue(frm) as string[] ?? new string[0];
        #endregion

        #region タブ・終了
        /// <summary>下段タブの描画：一覧に出している一時フォルダのタブを強調する</summary>
        protected virtual void tabs2_DrawItem(object sender, DrawItemEventArgs e)
        {
            var tabs = (TabControl)sender;
            TabPage page = tabs.TabPages[e.Index];
            Rectangle rect = tabs.GetTabRect(e.Index);
            bool work = isTempSelect && page == tabTemp;
            Color back = work ? DmsConstColor.ACTIVE_COLOR : page == tabs.SelectedTab ? Color.White : SystemColors.Control;
            using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, e.Bounds);
            rect.Inflate(-2, -2);
            if (page.ImageIndex >= 0 && page.ImageIndex < imgs.Images.Count) e.Graphics.DrawImage(imgs.Images[page.ImageIndex], rect.Left + 2, rect.Top + 2);
            using (Font font = work ? new Font(page.Font, FontStyle.Bold) : null)
            {
                TextRenderer.DrawText(e.Graphics, "     " + page.Text, font ?? page.Font, rect, page.ForeColor, TextFormatFlags.Left);
            }
        }

        /// <summary>終了の確認：他の画面が開いていれば終了してよいか聞く。取り消すなら true。</summary>
        protected virtual bool IsApplicationExitCancel()
        {
            if (Application.OpenForms.Count <= 1) return false;
            return DMSMessageBox.ShowMessage("Q0016", DmsLanguage.GetText(LabelId.MnuParkingRenkeiSetting)) != DialogResult.Yes;
        }

        private void G0002_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (e.CloseReason == CloseReason.UserClosing && initialized && IsApplicationExitCancel())
                {
                    e.Cancel = true;
                    return;
                }
                refreshTimer.Stop();
                statusTimer.Stop();
                if (!string.IsNullOrWhiteSpace(lastFolderPath)) File.WriteAllText(LastFolderFile, lastFolderPath);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                refreshTimer?.Dispose();
                statusTimer?.Dispose();
                imgs?.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
