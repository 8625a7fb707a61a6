/*
 * Manages user groups and their members, with a group tree on the left and a user sheet on the
 * right. On load it posts one request, builds the tree from the group rows (ordered by VIEW_NO,
 * nested by PARENT_GROUP_ID), adds working columns to every user row, and builds the role tables
 * from the program, display-control and role-program lists. Membership is edited only in memory:
 * drag-and-drop, the remove button and group deletion all go through addGroupMember and
 * delGroupMember, which keep NOW_GROUP_ID, ADD_GROUP_ID and DEL_GROUP_ID in step. Every edit sets
 * isChange, which turns off CSV/Excel export and makes closing ask for confirmation, and then
 * JugdeVisible filters the rows again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:M0004
    /// 画面名:ユーザ管理。左にユーザグループのツリー、右にユーザ一覧。
    /// ユーザ一覧の行は所属グループを NOW_GROUP_ID（GROUP_SEPARATOR 区切り）に持ち、
    /// 加入したグループを ADD_GROUP_ID、脱退したグループを DEL_GROUP_ID に持つ。
    /// ツリーのノードの Tag は GROUP_ID / PARENT_GROUP_ID / VIEW_NO の辞書。新しいグループの ID は "NEW_" で始まる。
    /// </summary>
    public class M0004_User : DmsBaseForm
    {
        /// <summary>ユーザ一覧の作業用の列</summary>
        public enum COLUMNS_USER { ADD_GROUP_ID, DEL_GROUP_ID, NOW_GROUP_ID, ADD_USER, DEL_USER, CHG_USER_PASS_FLG }

        /// <summary>ロール表の作業用の列（STORE:追加 RETURN_KYOKA:名前変更 RETURN:削除）</summary>
        public enum COLUMNS_ROLLPG { STORE, RETURN_KYOKA, RETURN }

        /// <summary>
        /// Parameter keys are sent and read as the enum member names through ToString, so renaming
        /// a member changes the key used in the request.
        /// </summary>
        protected enum LOAD_REQ_PARAMS { ProcName }
        protected enum LOAD_RES_PARAMS { GroupList, UserList, DisplayControlList, AccessList, ProgrameIDList, RollPgList }
        protected enum SAVE_REQ_PARAMS
        {
            Mode, RegistGroup, DeleteGroup, RegistGroupMember, DeleteGroupMember, RegistUser, InitUserList, RegistProgrameId,
            RegistPrintControl, RegistAccess, RegistRollPg, UpdateRollPg, DeleteRollPg,
        }

        /// <summary>グループIDの区切り</summary>
        protected const string GROUP_SEPARATOR = "-@$!-";

        /// <summary>ロール表の先頭の列（見出し、列名、幅、表示）</summary>
        protected string[,] listConfAry_RollPg =
        {
            { "ロール名", nameof(TBM_ROLL.ROLL_NAME), "150", "1" },
            { "ロールID", nameof(TBM_ROLL.ROLL_ID), "0", "0" },
            { "追加", nameof(COLUMNS_ROLLPG.STORE), "0", "0" },
            { "名前変更", nameof(COLUMNS_ROLLPG.RETURN_KYOKA), "0", "0" },
            { "削除", nameof(COLUMNS_ROLLPG.RETURN), "0", "0" },
        };

        protected DmsTreeView Tree_Group;
        protected DmsSpread Spr_User;
        protected SheetView Spr_User_Sheet1;
        protected DmsTextBox Txt_Filter;
        protected DmsButton Btn_Filter;
        protected DmsButton Btn_AddUser;
        protected DmsButton Btn_EditUser;
        protected DmsButton Btn_DelUser;
        protected DmsButton btn_RollConfig;
        protected DmsButton Btn_Regist;
        protected DmsButton Btn_Cancel;
        protected DmsCheckbox Chk_outputAllMember;
        protected DmsCheckbox Chk_outputWithDelUser;
        protected FlowLayoutPanel Lay_UserButton;
        protected FlowLayoutPanel Lay_output;

        /// <summary>
        /// Lists as received at load; the sheet is bound to a copy of receiveUserList, so later
        /// edits change that copy and not this field.
        /// </summary>
        protected DataTable receiveGroupList = new DataTable();
        protected DataTable receiveUserList = new DataTable();
        protected DataTable receiveRollPgList = new DataTable();
        protected DataTable receiveAccessList = new DataTable();
        /// <summary>
        /// editingRollList has one row per role with only the fixed columns; editingRollPgList
        /// holds the same rows plus one column per program ID. MakeEditRollData builds both, and
        /// the role dialog replaces both.
        /// </summary>
        protected DataTable editingRollList = new DataTable();
        protected DataTable editingRollPgList = new DataTable();
        /// <summary>
        /// Every user ID known to the screen, passed to the user dialog as AllUserId; it grows when
        /// a user is added and nothing here removes entries.
        /// </summary>
        protected List<string> userIdList = new List<string>();
        /// <summary>
        /// IDs of stored groups deleted in this session; groups whose ID starts with "NEW_" are
        /// never added, since they only exist on screen.
        /// </summary>
        protected List<string> delGroupIdList = new List<string>();

        protected bool isReadOnly;
        /// <summary>
        /// Set by every edit and never cleared in this class; it disables export and triggers the
        /// confirmation on close.
        /// </summary>
        protected bool isChange;
        /// <summary>
        /// Set once closing is accepted, so AfterSelect events raised while the form shuts down
        /// skip filtering.
        /// </summary>
        protected bool formClosingFlg;
        /// <summary>
        /// Index of the USER_NAME column used for the text filter; -1 turns text filtering off.
        /// </summary>
        protected int idxFilter = -1;
        protected int idxDelUser = -1;
        protected int idxDelFlg = -1;
        protected int idxDelFlgDisp = -1;
        /// <summary>
        /// Counter for temporary group IDs: the first added group gets "NEW_1", the next "NEW_2",
        /// and so on for the life of the form.
        /// </summary>
        private int newGroupNo;

        public M0004_User()
        {
            InitializeComponent();
            GamenId = DmsCommonConstValue.FormId.M0004P;
            // The events call the virtual handlers through lambdas, so a derived screen's
            // overrides are the ones that run.
            Load += (s, e) => M0004_User_Load(s, e);
            FormClosing += (s, e) => M0004_User_FormClosing(s, e);
        }

        /// <summary>
        /// The search button and both checkboxes all run JugdeVisible again. The tree menu opens
        /// only when the screen is editable, and the root's label can never be edited. A blank new
        /// label is rejected, while a valid rename only marks a change. DragOver accepts a copy
        /// only for a DataRow[] payload over a non-root node. A cell click runs setButtonControl
        /// later through BeginInvoke, not inside the click event.
        /// </summary>
        private void InitializeComponent()
        {
            Tree_Group = new DmsTreeView { Name = "Tree_Group", Dock = DockStyle.Fill, HideSelection = false, AllowDrop = true };
            Spr_User = ScreenLayout.Spread("Spr_User", out Spr_User_Sheet1);
            Txt_Filter = new DmsTextBox { Name = "Txt_Filter", Width = 200 };
            Btn_Filter = ScreenLayout.Button("Btn_Filter", LabelId.LBL_SEARCH, (s, e) => JugdeVisible());
            Btn_AddUser = ScreenLayout.Button("Btn_AddUser", LabelId.LBL_ADD_USER, (s, e) => Btn_AddUser_Click(s, e));
            Btn_EditUser = ScreenLayout.Button("Btn_EditUser", LabelId.LBL_EDIT, (s, e) => Btn_EditUser_Click(s, e));
            Btn_DelUser = ScreenLayout.Button("Btn_DelUser", "グループから外す", Btn_DelUser_Click);
            btn_RollConfig = ScreenLayout.Button("btn_RollConfig", "ロール設定", (s, e) => btn_RollConfig_Click(s, e));
            Btn_Regist = ScreenLayout.Button("Btn_Regist", LabelId.TOUROKU, (s, e) => Btn_Regist_Click(s, e));
            Btn_Cancel = ScreenLayout.Button("Btn_Cancel", LabelId.CLOSE, (s, e) => Btn_Cancel_Click(s, e));
            Chk_outputAllMember = new DmsCheckbox { Name = "Chk_outputAllMember", AutoSize = true };
            Chk_outputWithDelUser = new DmsCheckbox { Name = "Chk_outputWithDelUser", AutoSize = true };
            Chk_outputAllMember.CheckedChanged += (s, e) => JugdeVisible();
            Chk_outputWithDelUser.CheckedChanged += (s, e) => JugdeVisible();
            Lay_output = ScreenLayout.Flow("Lay_output", Chk_outputAllMember, Chk_outputWithDelUser);
            Lay_UserButton = ScreenLayout.Flow("Lay_UserButton", Btn_AddUser, Btn_EditUser, Btn_DelUser);

            ContextMenuStrip treeMenu = new ContextMenuStrip();
            treeMenu.Items.Add(DmsLanguage.GetText("グループ追加"), null, (s, e) => AddGroup());
            treeMenu.Items.Add(DmsLanguage.GetText("名前変更"), null, (s, e) => Tree_Group.SelectedNode?.BeginEdit());
            treeMenu.Items.Add(DmsLanguage.GetText(LabelId.LBL_DELETE), null, (s, e) => DeleteGroup(Tree_Group.SelectedNode));
            treeMenu.Opening += (s, e) => e.Cancel = isReadOnly;
            Tree_Group.ContextMenuStrip = treeMenu;
            Tree_Group.AfterSelect += Tree_Group_AfterSelect;
            Tree_Group.BeforeLabelEdit += (s, e) => e.CancelEdit = isReadOnly || e.Node.Parent == null;
            Tree_Group.AfterLabelEdit += (s, e) => { if (e.Label != null && e.Label.Trim() != "") { isChange = true; SetCSVControlEnable(); } else e.CancelEdit = true; };
            Tree_Group.DragOver += (s, e) => e.Effect = e.Data.GetDataPresent(typeof(DataRow[])) && NodeAt(e.X, e.Y)?.Parent != null ? DragDropEffects.Copy : DragDropEffects.None;
            Tree_Group.DragDrop += Tree_Group_DragDrop;
            Spr_User.MouseMove += Spr_User_MouseMove;
            Spr_User.CellClick += (s, e) => BeginInvoke((Action)setButtonControl);

            Panel left = new Panel { Name = "Pnl_Group", Dock = DockStyle.Left, Width = 260 };
            left.Controls.Add(Tree_Group);
            left.Controls.Add(Lay_output);
            Panel right = new Panel { Name = "Pnl_User", Dock = DockStyle.Fill };
            ScreenLayout.Place(right, Spr_User, new Control[] { ScreenLayout.Flow("Lay_Filter", Txt_Filter, Btn_Filter) }, Lay_UserButton);
            ScreenLayout.Place(panel, right, new Control[0], ScreenLayout.Buttons("Lay_Button", btn_RollConfig, Btn_Regist, Btn_Cancel));
            panel.Controls.Add(left);
            right.BringToFront();
            Name = "M0004_User";
            ClientSize = new Size(1200, 680);
            SetCustomTitle(DmsLanguage.GetText("ユーザ管理"));
        }

        #region 各画面で上書きする処理

        /// <summary>画面ロード時：ユーザ・グループ・ロールを読み込む</summary>
        protected virtual async void M0004_User_Load(object sender, EventArgs e)
        {
            // The handler is async void, so this catch is what reports load failures through
            // ShowException.
            try
            {
                // Read first, because initForm, the dialogs and the button setup that follow all
                // depend on it.
                isReadOnly = isAccessReadOnly();
                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    request.ProcId = ProcDefine.P_BEF;
                    request.WebAPI = WebAPIDefine.M0004;
                    request.SetParams(LOAD_REQ_PARAMS.ProcName.ToString(), "LOAD_USERGROUP");
                    // If the request fails or its message says processing cannot continue, the
                    // form closes without loading anything.
                    if (!await request.DoPostAsync(true, "") || !DmsMessage.IsCanContinu(request.ResMessageId)) { Close(); return; }
                    // Each missing list becomes an empty table, so later column checks work on a
                    // table and not on null.
                    receiveGroupList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.GroupList.ToString()) ?? new DataTable();
                    receiveUserList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.UserList.ToString()) ?? new DataTable();
                    receiveAccessList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.AccessList.ToString()) ?? new DataTable();
                    receiveRollPgList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RollPgList.ToString()) ?? new DataTable();
                    // initForm gets a copy of the group rows, but it adds columns to
                    // receiveUserList and replaces it with a sorted table.
                    initForm(receiveGroupList.Copy());
                    // The program and display-control lists may come back null; MakeEditRollData
                    // treats null as empty or as "no restriction".
                    MakeEditRollData(request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.ProgrameIDList.ToString()),
                        request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.DisplayControlList.ToString()), receiveRollPgList, receiveAccessList);
                    // Built after initForm, from the sorted table that now holds the working
                    // columns.
                    userIdList = receiveUserList.Rows.Cast<DataRow>().Select(r => r[nameof(TBM_USER.USER_ID)].ToString()).ToList();
                    // initForm has selected the root, so this first pass shows every user, hiding
                    // deleted ones unless the checkbox is on.
                    JugdeVisible();
                }
                // Read-only disables the editing controls; otherwise they are enabled. Either way
                // the selection-dependent buttons are set next.
                if (isReadOnly) setAllDisableControl(); else setEnabledControl();
                setButtonControl();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>画面終了時：未登録の変更があれば確かめる</summary>
        protected virtual async void M0004_User_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any answer other than Yes to Q0008 cancels closing; with no changes, closing goes
            // ahead without asking.
            if (isChange && DialogResult.Yes != DMSMessageBox.ShowMessage("Q0008")) e.Cancel = true;
            else formClosingFlg = true;
            // Finishes synchronously; the await only gives the async handler something to await.
            await Task.CompletedTask;
        }

        /// <summary>「ユーザー追加」：ユーザ設定画面で新しいユーザを作り一覧に加える</summary>
        protected virtual async void Btn_AddUser_Click(object sender, EventArgs e)
        {
            // The dialog gets a new row from the bound table, so the edited row it returns has
            // that table's columns.
            DataTable users = (DataTable)Spr_User.DataSource;
            using (M0004_Dialog dialog = new M0004_Dialog { AllUserId = userIdList, UserRow = users.NewRow(), RollList = RollsForDialog(), isReadOnly = isReadOnly })
            {
                dialog.ShowDialogForm(this);
                // A null EditedRow means the dialog was cancelled, and nothing changes.
                if (dialog.EditedRow == null) return;
                users.Rows.Add(dialog.EditedRow);
                userIdList.Add(dialog.EditedRow[nameof(TBM_USER.USER_ID)].ToString());
            }
            // The sheet is bound again to a sorted copy, so the new user appears in furigana
            // order. All rows in the sheet are new DataRow objects afterwards.
            Spr_User.DataSource = SortKana(users.Copy());
            isChange = true;
            SetCSVControlEnable();
            JugdeVisible();
            await Task.CompletedTask;
        }

        /// <summary>「ユーザー設定」：選んだユーザをユーザ設定画面で編集する</summary>
        protected virtual async void Btn_EditUser_Click(object sender, EventArgs e)
        {
            // Only the first selected visible row is edited, even when several are selected.
            DataRow row = SelectedUserRows().FirstOrDefault();
            if (row == null) return;
            using (M0004_Dialog dialog = new M0004_Dialog { AllUserId = userIdList, UserRow = row, RollList = RollsForDialog(), isReadOnly = isReadOnly })
            {
                dialog.ShowDialogForm(this);
                if (dialog.EditedRow == null) return;
                // The values are copied into the existing row, so it keeps its place and its group
                // columns come from the dialog's row.
                row.ItemArray = dialog.EditedRow.ItemArray;
            }
            isChange = true;
            SetCSVControlEnable();
            JugdeVisible();
            await Task.CompletedTask;
        }

        /// <summary>「登録」（保存の内容は各システムの画面が組み立てる）</summary>
        protected virtual async void Btn_Regist_Click(object sender, EventArgs e)
        {
            // The base handler sends nothing and leaves isChange set.
            await Task.CompletedTask;
        }

        /// <summary>「キャンセル」：閉じる</summary>
        protected virtual async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which asks for confirmation when there are unsaved
            // changes.
            Close();
            await Task.CompletedTask;
        }

        /// <summary>「ロール設定」：ロール設定画面で編集したロール表を取り込む</summary>
        protected virtual async void btn_RollConfig_Click(object sender, EventArgs e)
        {
            // The role dialog gets the current role table, the bound user table and the access
            // list.
            using (M0004_Roll roll = new M0004_Roll(editingRollPgList, (DataTable)Spr_User.DataSource, receiveAccessList) { isReadOnly = isReadOnly })
            {
                roll.ShowDialogForm(this);
                // Null means cancelled. Otherwise the result is copied, and editingRollList is cut
                // back to the fixed columns so both tables hold the same roles.
                if (roll.EditedRollPgList == null) return;
                editingRollPgList = roll.EditedRollPgList.Copy();
                editingRollList = editingRollPgList.DefaultView.ToTable(false, M0004_Roll.FixedColumns);
            }
            isChange = true;
            SetCSVControlEnable();
            await Task.CompletedTask;
        }

        /// <summary>ユーザ一覧の列を作り、受信したユーザを表示する</summary>
        protected virtual void initSpread_User()
        {
            // AutoGenerateColumns creates one sheet column for each data column, including the
            // working columns added in initForm.
            SheetView sheet = Spr_User.ActiveSheet;
            sheet.AutoGenerateColumns = true;
            sheet.DataSource = receiveUserList.Copy();
            // This is a data-column index, but JugdeVisible uses it as a sheet column index, so it
            // relies on the generated columns matching the data column order.
            idxFilter = receiveUserList.Columns.IndexOf(nameof(TBM_USER.USER_NAME));
            // All cells are locked; users change rows only through the dialogs, drag-and-drop and
            // the buttons.
            for (int i = 0; i < sheet.ColumnCount; i++) sheet.Columns[i].Locked = true;
        }

        /// <summary>
        /// 一覧の行の表示を決める：削除ユーザ（削除ユーザーを表示が無ければ隠す）、絞り込みの文字（ユーザ名列）、
        /// 選んだグループ（ルートは全員、第１階層ノードの下にすべてのメンバーを表示なら下位グループも）。
        /// </summary>
        protected virtual void JugdeVisible()
        {
            // Nothing is bound yet (for example before load finishes), so there is nothing to
            // filter.
            DataTable users = Spr_User.DataSource as DataTable;
            if (users == null) return;
            TreeNode node = Tree_Group.SelectedNode;
            HashSet<string> groups = null;
            // With the root or no node selected, groups stays null and no group filter applies.
            // Example: selecting A, with child B and "all members" checked, gives {A, B}.
            if (node?.Parent != null)
            {
                groups = new HashSet<string> { GroupId(node) };
                if (Chk_outputAllMember.Checked) foreach (TreeNode n in getAllNodes(node.Nodes)) groups.Add(GroupId(n));
            }
            string filter = Txt_Filter.Text.Trim();
            SheetView sheet = Spr_User.ActiveSheet;
            for (int r = 0; r < sheet.RowCount; r++)
            {
                DataRow row = sheet.GetDataRow(r);
                if (row == null) continue;
                // A row whose DEL_FLG is "1" is hidden unless the "with deleted users" box is
                // checked.
                bool visible = Chk_outputWithDelUser.Checked || !"1".Equals(row[nameof(COMMON.DEL_FLG)].ToString());
                // Case-sensitive substring match on the cell's displayed text.
                if (visible && filter.Length > 0 && idxFilter >= 0) visible = sheet.Cells[r, idxFilter].Text.Contains(filter);
                // A row shows if any current group is in the set; "G1-@$!-G2" splits into G1 and
                // G2.
                if (visible && groups != null) visible = Split(row[nameof(COLUMNS_USER.NOW_GROUP_ID)]).Any(groups.Contains);
                sheet.Rows[r].Visible = visible;
            }
            // Hiding rows can change which selected rows are visible, so the buttons are set
            // again.
            setButtonControl();
        }

        #endregion

        #region 共通処理

        /// <summary>グループのツリーを作り、ユーザ一覧に作業用の列を加えて表示する</summary>
        protected void initForm(DataTable groupList)
        {
            // The root has an empty ID and is the only node without a parent; the code treats "no
            // parent" as the all-users node throughout.
            Tree_Group.Nodes.Clear();
            TreeNode root = new TreeNode(DmsLanguage.GetText("全ユーザ")) { Tag = GroupTag("", "", "0") };
            Tree_Group.Nodes.Add(root);
            Dictionary<string, TreeNode> nodes = new Dictionary<string, TreeNode>();
            IEnumerable<DataRow> rows = groupList.Rows.Cast<DataRow>();
            // Groups are ordered by numeric VIEW_NO when that column exists; values that are not
            // numbers sort last.
            if (groupList.Columns.Contains(nameof(TBM_USER_GROUP.VIEW_NO)))
                rows = rows.OrderBy(r => long.TryParse(r[nameof(TBM_USER_GROUP.VIEW_NO)].ToString(), out long v) ? v : long.MaxValue);
            foreach (DataRow r in rows)
            {
                string id = r[nameof(TBM_USER_GROUP.GROUP_ID)].ToString();
                // If two rows share a GROUP_ID, the later row replaces the earlier node.
                nodes[id] = new TreeNode(r[nameof(TBM_USER_GROUP.GROUP_NAME)].ToString())
                {
                    Tag = GroupTag(id, r[nameof(TBM_USER_GROUP.PARENT_GROUP_ID)].ToString(), r[nameof(TBM_USER_GROUP.VIEW_NO)].ToString()),
                };
            }
            // Parents are attached only after every node exists, so the row order doesn't matter;
            // an unknown parent or a group listed as its own parent goes under the root.
            foreach (TreeNode n in nodes.Values)
            {
                string parent = ((IDictionary<string, string>)n.Tag)[nameof(TBM_USER_GROUP.PARENT_GROUP_ID)];
                (nodes.TryGetValue(parent, out TreeNode p) && p != n ? p : root).Nodes.Add(n);
            }
            root.Expand();

            foreach (string col in Enum.GetNames(typeof(COLUMNS_USER)).Concat(new[] { nameof(TBM_USER_MEMBER.GROUP_ID), nameof(TBM_USER_GROUP.GROUP_NAME), nameof(COMMON.DEL_FLG), "DEL_FLG_DISP" }))
                if (!receiveUserList.Columns.Contains(col)) receiveUserList.Columns.Add(col, col == "DEL_FLG_DISP" ? typeof(bool) : typeof(string));   // the delete tick holds a bool
            foreach (DataRow u in receiveUserList.Rows)
            {
                // GROUP_ID as received becomes the starting membership and may already hold
                // several IDs joined by the separator.
                u[nameof(COLUMNS_USER.NOW_GROUP_ID)] = u[nameof(TBM_USER_MEMBER.GROUP_ID)].ToString();
                // Empty change columns mean the loaded state counts as unchanged.
                u[nameof(COLUMNS_USER.ADD_GROUP_ID)] = u[nameof(COLUMNS_USER.DEL_GROUP_ID)] = u[nameof(COLUMNS_USER.ADD_USER)] = u[nameof(COLUMNS_USER.DEL_USER)] = "";
                u["DEL_FLG_DISP"] = "1".Equals(u[nameof(COMMON.DEL_FLG)].ToString());
                // Needs the tree built above, since group names come from the node texts.
                refreshNowGroup(u);
            }
            // SortKana returns a new table, so receiveUserList now refers to the sorted copy.
            receiveUserList = SortKana(receiveUserList);
            initSpread_User();
            // Selecting the root raises AfterSelect, which runs JugdeVisible.
            Tree_Group.SelectedNode = root;
        }

        /// <summary>
        /// 画面（プログラム）一覧・ロール毎の権限からロール表を作る。
        /// editingRollList はロール毎の一行、editingRollPgList はその後ろにプログラムID毎の列（値は権限ID、見出しはプログラム名）。
        /// displayControlList に PG_ID 列があれば、その画面だけを列にする。
        /// </summary>
        protected void MakeEditRollData(DataTable programeIdList, DataTable displayControlList, DataTable rollPgList, DataTable accessList)
        {
            // The fixed columns are the second entries of listConfAry_RollPg: ROLL_NAME, ROLL_ID,
            // STORE, RETURN_KYOKA, RETURN.
            DataTable pg = new DataTable();
            for (int i = 0; i < listConfAry_RollPg.GetLength(0); i++) pg.Columns.Add(listConfAry_RollPg[i, 1]);
            programeIdList = programeIdList ?? new DataTable();
            // When no name column is found, the ID column also serves as the caption source.
            string pgIdCol = ScreenLayout.PickColumn(programeIdList, 0, nameof(TBM_ROLL_PG.PG_ID));
            string pgNameCol = ScreenLayout.PickColumn(programeIdList, 1, "PG_NAME", "KOMOKU_NAME", nameof(TBM_KUBUN.NAME)) ?? pgIdCol;
            // A null set means every program becomes a column.
            HashSet<string> shown = displayControlList != null && displayControlList.Columns.Contains(nameof(TBM_ROLL_PG.PG_ID))
                ? new HashSet<string>(displayControlList.Rows.Cast<DataRow>().Select(r => r[nameof(TBM_ROLL_PG.PG_ID)].ToString())) : null;
            foreach (DataRow p in programeIdList.Rows)
            {
                string id = p[pgIdCol].ToString();
                // Skips empty IDs, IDs already used as columns (including fixed column names) and
                // programs not in the display list.
                if (id == "" || pg.Columns.Contains(id) || (shown != null && !shown.Contains(id))) continue;
                pg.Columns.Add(id).Caption = DmsLanguage.GetText(p[pgNameCol].ToString());
            }
            // Each input row is one role-program pair, and rows for the same role merge. Example:
            // (R1,P1,A) and (R1,P2,B) give one R1 row with P1=A and P2=B.
            foreach (DataRow r in (rollPgList ?? new DataTable()).Rows)
            {
                string rollId = r[nameof(TBM_ROLL.ROLL_ID)].ToString();
                DataRow row = pg.Rows.Cast<DataRow>().FirstOrDefault(x => rollId == x[nameof(TBM_ROLL.ROLL_ID)].ToString());
                if (row == null)
                {
                    row = pg.NewRow();
                    row[nameof(TBM_ROLL.ROLL_ID)] = rollId;
                    // Without a ROLL_NAME column, the role ID is shown as the name.
                    row[nameof(TBM_ROLL.ROLL_NAME)] = rollPgList.Columns.Contains(nameof(TBM_ROLL.ROLL_NAME)) ? r[nameof(TBM_ROLL.ROLL_NAME)].ToString() : rollId;
                    // Empty flags mark the role as unchanged.
                    foreach (COLUMNS_ROLLPG c in Enum.GetValues(typeof(COLUMNS_ROLLPG))) row[c.ToString()] = "";
                    pg.Rows.Add(row);
                }
                string pgId = rollPgList.Columns.Contains(nameof(TBM_ROLL_PG.PG_ID)) ? r[nameof(TBM_ROLL_PG.PG_ID)].ToString() : "";
                // Permissions for programs that have no column are dropped.
                if (pgId != "" && pg.Columns.Contains(pgId)) row[pgId] = r[nameof(TBM_ROLL_PG.PG_AUTH_ID)].ToString();
            }
            editingRollPgList = pg;
            editingRollList = pg.DefaultView.ToTable(false, M0004_Roll.FixedColumns);
        }

        /// <summary>一覧の CSV・Excel 出力は未登録の変更が無いときだけ使える</summary>
        protected void SetCSVControlEnable()
        {
            // Export stays off from the first change on, because nothing in this class clears
            // isChange.
            Spr_User.UseOutputCsv = !isChange;
            Spr_User.UseOutputExcel = !isChange;
        }

        /// <summary>フリガナ（無ければユーザID）の順に並べた表</summary>
        protected DataTable SortKana(DataTable table)
        {
            // Null or empty input is returned as is; otherwise the result is a new table.
            if (table == null || table.Rows.Count == 0) return table;
            string key = table.Columns.Contains(nameof(TBM_USER.USER_FURIGANA)) ? nameof(TBM_USER.USER_FURIGANA) : nameof(TBM_USER.USER_ID);
            // Sorts by furigana, with user ID breaking ties; without a furigana column it sorts by
            // user ID alone.
            DataView view = new DataView(table) { Sort = key + (key == nameof(TBM_USER.USER_ID) ? "" : ", " + nameof(TBM_USER.USER_ID)) };
            return view.ToTable();
        }

        /// <summary>グループを選んだとき、そのメンバーを表示する</summary>
        protected void Tree_Group_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Skipped while the form is closing.
            if (formClosingFlg) return;
            JugdeVisible();
        }

        /// <summary>ユーザをグループから外す（加入したばかりなら加入を取り消す）</summary>
        protected void delGroupMember(DataRow row, string groupId)
        {
            SetGroups(row, COLUMNS_USER.NOW_GROUP_ID, Split(row[nameof(COLUMNS_USER.NOW_GROUP_ID)]).Where(g => g != groupId));
            List<string> added = Split(row[nameof(COLUMNS_USER.ADD_GROUP_ID)]);
            // If the join happened in this session, removing the user only undoes the join.
            // Otherwise a stored group is recorded in DEL_GROUP_ID, without duplicates. Example:
            // NOW "G1", ADD "" gives NOW "", DEL "G1".
            if (added.Remove(groupId)) SetGroups(row, COLUMNS_USER.ADD_GROUP_ID, added);
            else if (!groupId.StartsWith("NEW_")) SetGroups(row, COLUMNS_USER.DEL_GROUP_ID, Split(row[nameof(COLUMNS_USER.DEL_GROUP_ID)]).Where(g => g != groupId).Concat(new[] { groupId }));
        }

        /// <summary>ユーザをグループに加える（脱退したばかりなら脱退を取り消す）</summary>
        protected void addGroupMember(DataRow row, string groupId)
        {
            List<string> now = Split(row[nameof(COLUMNS_USER.NOW_GROUP_ID)]);
            // Already a member, so nothing changes; dropping the same rows twice records nothing
            // extra.
            if (now.Contains(groupId)) return;
            SetGroups(row, COLUMNS_USER.NOW_GROUP_ID, now.Concat(new[] { groupId }));
            List<string> deleted = Split(row[nameof(COLUMNS_USER.DEL_GROUP_ID)]);
            // Joining again a group left in this session cancels the leave instead of recording a
            // join, so NOW "", DEL "G1" gives NOW "G1", DEL "".
            if (deleted.Remove(groupId)) SetGroups(row, COLUMNS_USER.DEL_GROUP_ID, deleted);
            else SetGroups(row, COLUMNS_USER.ADD_GROUP_ID, Split(row[nameof(COLUMNS_USER.ADD_GROUP_ID)]).Concat(new[] { groupId }));
        }

        /// <summary>所属グループ名の表示を今の所属に合わせる</summary>
        protected void refreshNowGroup(DataRow row)
        {
            // Tables without a GROUP_NAME column have nothing to show.
            if (!row.Table.Columns.Contains(nameof(TBM_USER_GROUP.GROUP_NAME))) return;
            Dictionary<string, string> names = getAllNodes(Tree_Group.Nodes).ToDictionary(GroupId, n => n.Text);
            // IDs with no matching node are shown as the raw ID, and names are joined with ", ".
            row[nameof(TBM_USER_GROUP.GROUP_NAME)] = string.Join(", ", Split(row[nameof(COLUMNS_USER.NOW_GROUP_ID)]).Select(g => names.TryGetValue(g, out string n) ? n : g));
        }

        /// <summary>ノード以下の全ノード（前順）</summary>
        protected List<TreeNode> getAllNodes(TreeNodeCollection nodes)
        {
            List<TreeNode> list = new List<TreeNode>();
            // Preorder: each node comes before its descendants, recursively.
            foreach (TreeNode n in nodes) { list.Add(n); list.AddRange(getAllNodes(n.Nodes)); }
            return list;
        }

        /// <summary>ノードの子孫に、表示順に VIEW_NO（親の値から順に増える）と親グループIDを付け直す</summary>
        protected void resetSortKey(TreeNode node)
        {
            IDictionary<string, string> tag = (IDictionary<string, string>)node.Tag;
            // VIEW_NO must parse as a long. Example: a node at 10 with children A (child A1) and B
            // gives A=11, A1=12, B=13.
            long no = long.Parse(tag[nameof(TBM_USER_GROUP.VIEW_NO)]);
            foreach (TreeNode n in getAllNodes(node.Nodes))
            {
                IDictionary<string, string> t = (IDictionary<string, string>)n.Tag;
                t[nameof(TBM_USER_GROUP.VIEW_NO)] = (++no).ToString();
                // The parent ID is read again from the current tree position, so moved nodes get
                // their new parent.
                t[nameof(TBM_USER_GROUP.PARENT_GROUP_ID)] = GroupId(n.Parent);
            }
        }

        /// <summary>参照のみ：編集するボタンとツリーの編集を使えなくする</summary>
        protected void setAllDisableControl()
        {
            // Btn_DelUser also stays off through setButtonControl while read-only.
            foreach (Control c in new Control[] { Btn_AddUser, Btn_DelUser, Btn_Regist }) c.Enabled = false;
            Tree_Group.LabelEdit = false;
        }

        /// <summary>編集できる状態にする</summary>
        protected void setEnabledControl()
        {
            // Btn_DelUser is left out; only setButtonControl decides its state.
            foreach (Control c in new Control[] { Btn_AddUser, Btn_Regist, btn_RollConfig, Btn_EditUser }) c.Enabled = true;
            Tree_Group.LabelEdit = true;
        }

        /// <summary>選択に応じてユーザの編集・グループから外すボタンを切り替える</summary>
        protected void setButtonControl()
        {
            bool selected = SelectedUserRows().Any();
            Btn_EditUser.Enabled = selected;
            // Removing from a group needs an editable screen, a selected visible user and a
            // non-root group.
            Btn_DelUser.Enabled = !isReadOnly && selected && Tree_Group.SelectedNode?.Parent != null;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// Every node, the root included, carries this dictionary, so GroupId can always cast the
        /// Tag.
        /// </summary>
        private static IDictionary<string, string> GroupTag(string id, string parent, string viewNo) => new Dictionary<string, string>
        {
            [nameof(TBM_USER_GROUP.GROUP_ID)] = id, [nameof(TBM_USER_GROUP.PARENT_GROUP_ID)] = parent, [nameof(TBM_USER_GROUP.VIEW_NO)] = viewNo,
        };

        /// <summary>
        /// A null node gives "", the same as the root's ID, so first-level groups get an empty
        /// parent ID.
        /// </summary>
        private static string GroupId(TreeNode node) => node == null ? "" : ((IDictionary<string, string>)node.Tag)[nameof(TBM_USER_GROUP.GROUP_ID)];

        /// <summary>
        /// Null or empty gives an empty list, and empty pieces are dropped.
        /// </summary>
        private static List<string> Split(object value) => (value?.ToString() ?? "").Split(new[] { GROUP_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries).ToList();

        /// <summary>
        /// An empty sequence stores "".
        /// </summary>
        private static void SetGroups(DataRow row, COLUMNS_USER col, IEnumerable<string> groups) => row[col.ToString()] = string.Join(GROUP_SEPARATOR, groups);

        /// <summary>ユーザ設定画面に渡すロール（削除したロールを除く）</summary>
        private DataTable RollsForDialog()
        {
            // Clone copies only the columns; roles whose RETURN is "1" are left out.
            DataTable rolls = editingRollList.Clone();
            foreach (DataRow r in editingRollList.Rows) if (!"1".Equals(r[nameof(COLUMNS_ROLLPG.RETURN)].ToString())) rolls.ImportRow(r);
            return rolls;
        }

        /// <summary>一覧で選んでいる（表示中の）行</summary>
        private List<DataRow> SelectedUserRows()
        {
            SheetView sheet = Spr_User.ActiveSheet;
            List<DataRow> rows = new List<DataRow>();
            // A row index of -1 marks a whole-column selection, meaning every row. Ranges are
            // clamped to RowCount, and hidden rows and rows already collected are skipped.
            foreach (CellRange range in sheet.GetSelections())
                for (int r = Math.Max(range.Row, 0); r < (range.Row < 0 ? sheet.RowCount : range.Row + range.RowCount) && r < sheet.RowCount; r++)
                    if (sheet.Rows[r].Visible && sheet.GetDataRow(r) is DataRow row && !rows.Contains(row)) rows.Add(row);
            return rows;
        }

        /// <summary>
        /// Drag event coordinates are screen coordinates and are converted to tree-client
        /// coordinates.
        /// </summary>
        private TreeNode NodeAt(int screenX, int screenY) => Tree_Group.GetNodeAt(Tree_Group.PointToClient(new Point(screenX, screenY)));

        /// <summary>
        /// Last mouse position without the left button held, used as the drag origin.
        /// </summary>
        private Point dragStart;

        private void Spr_User_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || isReadOnly) { dragStart = e.Location; return; }
            // A drag starts only after the mouse moves past the system drag threshold.
            if (Math.Abs(e.X - dragStart.X) < SystemInformation.DragSize.Width && Math.Abs(e.Y - dragStart.Y) < SystemInformation.DragSize.Height) return;
            DataRow[] rows = SelectedUserRows().ToArray();
            // The payload is DataRow[], the type that DragOver and DragDrop check for.
            if (rows.Length > 0) Spr_User.DoDragDrop(rows, DragDropEffects.Copy);
        }

        /// <summary>一覧からドロップしたユーザをグループに加える</summary>
        private void Tree_Group_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode node = NodeAt(e.X, e.Y);
            // Drops on the root, outside any node or with another data type are ignored.
            if (node?.Parent == null || !(e.Data.GetData(typeof(DataRow[])) is DataRow[] rows)) return;
            foreach (DataRow row in rows) { addGroupMember(row, GroupId(node)); refreshNowGroup(row); }
            isChange = true;
            SetCSVControlEnable();
            JugdeVisible();
        }

        /// <summary>「グループから外す」：選んだユーザを選んだグループから外す</summary>
        private void Btn_DelUser_Click(object sender, EventArgs e)
        {
            TreeNode node = Tree_Group.SelectedNode;
            if (node?.Parent == null) return;
            foreach (DataRow row in SelectedUserRows()) { delGroupMember(row, GroupId(node)); refreshNowGroup(row); }
            isChange = true;
            SetCSVControlEnable();
            JugdeVisible();
        }

        /// <summary>選んだグループの下にグループを加え、名前を入力させる</summary>
        private void AddGroup()
        {
            // With nothing selected the root is the parent, so the new group's parent ID is "".
            TreeNode parent = Tree_Group.SelectedNode ?? Tree_Group.Nodes[0];
            TreeNode node = new TreeNode(DmsLanguage.GetText("新しいグループ")) { Tag = GroupTag("NEW_" + (++newGroupNo), GroupId(parent), "0") };
            parent.Nodes.Add(node);
            parent.Expand();
            Tree_Group.SelectedNode = node;
            isChange = true;
            SetCSVControlEnable();
            // The new node is selected first, then opened for naming; a blank name is rejected and
            // keeps the default text.
            node.BeginEdit();
        }

        /// <summary>グループ（と下位グループ）を削除し、メンバーをそのグループから外す</summary>
        private void DeleteGroup(TreeNode node)
        {
            // The root cannot be deleted.
            if (node?.Parent == null) return;
            foreach (TreeNode n in new[] { node }.Concat(getAllNodes(node.Nodes)))
            {
                string id = GroupId(n);
                // Only stored groups are recorded for deletion; members of every deleted group,
                // descendants included, are removed from it.
                if (!id.StartsWith("NEW_")) delGroupIdList.Add(id);
                foreach (DataRow row in ((DataTable)Spr_User.DataSource).Rows)
                    if (Split(row[nameof(COLUMNS_USER.NOW_GROUP_ID)]).Contains(id)) delGroupMember(row, id);
            }
            // Names are refreshed only after the subtree is removed, so every row's shown names
            // match the remaining groups.
            node.Remove();
            foreach (DataRow row in ((DataTable)Spr_User.DataSource).Rows) refreshNowGroup(row);
            isChange = true;
            SetCSVControlEnable();
            JugdeVisible();
        }

        #endregion
    }
}
