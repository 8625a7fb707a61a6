/*
 * Extends the base user-management form with a per-user print-control column, a policy button and
 * a "role configured only" filter checkbox, all editing users, user groups and role permissions
 * against one server API. Loading and the discard-and-reload path in FormClosing both post the
 * same LOAD_USERGROUP request and refill the shared receive tables, the user id list and the tree
 * and grid built from them. Dialogs and grid clicks never write to the server directly: they
 * change the grid's DataTable, its hidden marker columns and the editing role tables, and raise
 * isChange. Btn_Regist_Click compares that edited state with the received snapshot and posts a
 * single SAVE_USERGROUP batch; on success it clears isChange before closing so FormClosing does
 * not prompt.
 */
using System;
using System.Collections;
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
using DrawingManagementCommon.Lock;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Data;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Stec.Common.Exception;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// Every field this class reads but does not declare (receive and editing tables, userIdList,
    /// delGroupIdList, isChange, isReadOnly, the Spr_User grid, Tree_Group and the layout panels)
    /// comes from the base form, and these overrides replace its load, close, button, grid setup
    /// and visibility handlers.
    /// </summary>
    public class M0004P_User : DrawingManagement.Window.M0004_User
    {
        /// <summary>
        /// Key of the single response value read after a successful save; Btn_Register_Click stores
        /// it in SystemVariable.Userprint before closing.
        /// </summary>
        protected enum RES_PARAMS
        {
            UserPrint  //ユーザ印刷設定
        }

        /// <summary>
        /// Load-response key read alongside the base LOAD_RES_PARAMS keys; it names the
        /// print-control list that both load and the reload in FormClosing deserialize into
        /// receivePrintControlList.
        /// </summary>
        protected enum LOAD_RES_PARAMS_P
        {
            PrintControlList    //印刷制御リスト
        }

        /// <summary>
        /// Grid column layout, one row per column: label id or literal header text, bound DataTable
        /// column name, width in pixels, and "1" to show or "0" to hide. The row index is the grid
        /// column index: initSpread_User builds column i from row i, and Spr_User_ButtonClicked
        /// maps e.Column back through it, so inserting a row shifts every later column. Hidden rows
        /// such as ADD_USER, DEL_USER and the group id lists are still bound, so the edit markers
        /// travel with each data row.
        /// </summary>
        public string[,] listConfAry_User = {
                                              { "項番",                                  "KOBAN",                          "40",   "1"}
                                             ,{ LabelId.LaBe_0000000325.ToString(),      nameof(TBM_USER.USER_ID),         "100",   "1"}
                                             ,{ LabelId.LaBe_0000000326.ToString(),      nameof(TBM_USER.USER_NAME),       "120",   "1"}
                                             ,{ LabelId.LaBe_0000000154.ToString(),      nameof(TBM_USER.MAIL_ADDRESS),    "0",   "0"}
                                             ,{ LabelId.LaBe_0000000596.ToString(),      nameof(TBM_USER.USER_FURIGANA),   "120",   "1"}
                                             ,{ LabelId.LaBe_0000000049.ToString(),      nameof(TBM_USER.ROLL_UPDATE_FLG), "50",  "1"}
                                             ,{ LabelId.LaBe_0000000946.ToString(),      nameof(TBM_USER_PRINT.PRINT_CONTROL),   "80",  "1"}
                                             ,{ LabelId.LaBe_0000000208.ToString(),      nameof(TBM_ROLL.ROLL_NAME),       "120",   "1"}
                                             ,{ LabelId.LaBe_0000000286.ToString(),      nameof(TBM_USER_GROUP.GROUP_NAME),"120",   "1"}
                                             ,{ LabelId.LaBe_0000000094.ToString(),      nameof(COMMON.DEL_FLG),           "50",   "0"}
                                             ,{ LabelId.LaBe_0000000094.ToString(),      "DEL_FLG_DISP",           "50",   "1"}
                                             ,{ "ロールID",                              nameof(TBM_USER.ROLL_ID),         "10",    "0"}
                                             ,{ "パスワード",                            nameof(TBM_USER.PASSWORD),        "10",    "0"}
                                             ,{ "初期パスワード",                        "INIT_PASSWORD",                  "10",    "0"}
                                             ,{ LabelId.LaBe_0000000891.ToString(),      nameof(TBM_USER.ADMIN_FLG),       "110",   "1"}
                                             ,{ LabelId.LaBe_0000000892.ToString(),      nameof(TBM_USER_P.ACCESS_NO_FLG), "110",     "1"}
                                             ,{ LabelId.LaBe_0000000893.ToString(),      "LAST_LOGIN_DATE_DISP",           "120",     "1"}
                                             ,{ LabelId.LaBe_0000000897.ToString(),      nameof(TBM_USER_P.UNLOCK_FLG),    "50",    "0"}
                                             ,{ "所属ID",                                nameof(TBM_USER_MEMBER.GROUP_ID), "50",    "0"}
                                             ,{ "追加ID",                                nameof(COLUMNS_USER.ADD_GROUP_ID),"50",    "0"}
                                             ,{ "削除ID",                                nameof(COLUMNS_USER.DEL_GROUP_ID),"50",    "0"}
                                             ,{ "今のID",                                nameof(COLUMNS_USER.NOW_GROUP_ID),"50",    "0"}
                                             ,{ "ユーザ追加",                            nameof(COLUMNS_USER.ADD_USER),    "50",    "0"}
                                             ,{ "ユーザ削除",                            nameof(COLUMNS_USER.DEL_USER),    "50",    "0"}
                                         };

        /// <summary>
        /// Column of receivePrintControlList that supplies the text shown in the print-control
        /// combo; KUBUN_ID in the same row supplies the stored value.
        /// </summary>
        private const String KOMOKU_NAME = "KOMOKU_NAME"; // 画面表示制御区分名

        /// <summary>
        /// Starts as an empty table, so the combo-building loop in initSpread_User sees zero rows
        /// until load assigns the server list; the same table is also handed to the user dialogs.
        /// </summary>
        private DataTable receivePrintControlList = new DataTable();

        /// <summary>
        /// Set to true on the first click of Chk_roleConfiguredOnly and never cleared in this
        /// class; until then JugdeVisible skips the role filter entirely.
        /// </summary>
        bool isRollSort = false;

        /// <summary>
        /// Disposed in Dispose only when non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent and moved into the base button flow panel during load.
        /// </summary>
        private DmsButton Btn_Policy;
        /// <summary>
        /// Created in InitializeComponent and moved into the base output-options flow panel during
        /// load.
        /// </summary>
        private DmsCheckbox Chk_roleConfiguredOnly;

        /// コンストラクタ
        public M0004P_User()
            : base()
        {

            // Runs after the base constructor, because it wires events on Spr_User and calls
            // BeginInit on tables that the base form must already have created.
            InitializeComponent();
        }

        /// 画面ロード時
        protected override async void M0004_User_Load(object sender, EventArgs e)
        {
            try
            {
                // Starts editable; the access check and the exclusive lock below can each switch
                // the form to read-only.
                this.isReadOnly = false;

                //画面表示項目設定
                Spr_User.UseOutputCsv = true;                                             //CSV出力
                Spr_User.UseClipboardCopy = true;                                         //クリップボードコピー
                Spr_User.UseOutputExcel = true;                                              //Excel出力
                                                                                          //チェックBOXの設定
                Chk_outputAllMember.Text = DmsLanguage.GetText(LabelId.LaBe_0000000790.ToString());                 // 第１階層ノードの下にすべてのメンバーを表示
                Chk_outputWithDelUser.Text = DmsLanguage.GetText(LabelId.LaBe_0000000791.ToString());                 // 削除ユーザーを表示
                // A flow break after Btn_DelUser makes Btn_Policy, added on the next line, start a
                // new row in the button panel.
                Lay_UserButton.SetFlowBreak(Btn_DelUser, true);
                Lay_UserButton.Controls.Add(Btn_Policy);
                Btn_Policy.Text = DmsLanguage.GetText(LabelId.LaBe_0000000894.ToString());

                // Same pattern as the button panel: the break after the deleted-user checkbox puts
                // the new role checkbox on its own row.
                Lay_output.SetFlowBreak(Chk_outputWithDelUser, true);
                Lay_output.Controls.Add(Chk_roleConfiguredOnly);
                Chk_roleConfiguredOnly.Text = DmsLanguage.GetText(LabelId.LaBe_0000000890.ToString());

                //ユーザ拒否ロックのチェック
                if (isAccessReadOnly())
                {
                    this.isReadOnly = true;
                }
                else
                {
                    //拒否ロック
                    HaitaLock(HAITA.USER, new string[] { this.GamenId.ToString() }, true);

                    //拒否ロックのチェック(False:編集可能、True：読み取り専用)
                    if (!isHaitaEditable())
                    {
                        this.isReadOnly = true;
                    }
                }


                // Load request: proc P_BEF with proc name LOAD_USERGROUP; reading results.Result
                // waits for the post to finish before any tables are touched.
                using (DmsWebRequest request = new DmsWebRequest(this))
                {

                    //要求パラメータを設定
                    request.ProcId = ProcDefine.P_BEF;
                    request.WebAPI = WebAPIDefine.M0004;
                    request.SetParams(LOAD_REQ_PARAMS.ProcName.ToString(), "LOAD_USERGROUP");

                    //サーバアクセス
                    Task<bool> results = request.DoPostAsync(true, "");
                    // A failed post closes the form; a non-continuable message id closes it and
                    // returns before any receive table is replaced.
                    if (results.Result)
                    {
                        if (!DmsMessage.IsCanContinu(request.ResMessageId))
                        {
                            Close();
                            return;
                        }
                        // The group, user, access and role-page tables replace base fields; the
                        // display-control and program-id lists stay local because only
                        // MakeEditRollData uses them.
                        receiveGroupList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.GroupList.ToString());
                        receiveUserList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.UserList.ToString());
                        DataTable receiveDisplayControlList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.DisplayControlList.ToString());
                        // Kept in a field because initSpread_User builds the combo items from it
                        // and both user dialogs receive it.
                        receivePrintControlList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS_P.PrintControlList.ToString());
                        receiveAccessList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.AccessList.ToString());
                        DataTable receiveProgrameIDList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.ProgrameIDList.ToString());
                        receiveRollPgList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RollPgList.ToString());

                        // initForm receives a copy, so receiveGroupList stays the unedited server
                        // snapshot that Btn_Regist_Click compares tree nodes against.
                        initForm(receiveGroupList.Copy());
                        MakeEditRollData(receiveProgrameIDList, receiveDisplayControlList, receiveRollPgList, receiveAccessList);
                        foreach (DataRow receiveUserRow in receiveUserList.Rows)
                        {
                            // Every received user id is listed, deleted users included; dialogs
                            // receive this list as AllUserId and Btn_AddUser_Click appends to it.
                            userIdList.Add(receiveUserRow[nameof(TBM_USER.USER_ID)].ToString());
                        }
                        // Runs after the grid and tree exist so the first visibility pass and the
                        // serial numbering apply to loaded data.
                        JugdeVisible();
                    }
                    else
                    {
                        Close();
                    }

                }

                // Control states are set last so they reflect the read-only decision made before
                // the load.
                if (isReadOnly) setAllDisableControl();
                else setEnabledControl();

                setButtonControl();
            }
            catch (Exception eo)
            {
                // Every handler reports exceptions the same way, with the current user id and the
                // form name; because the handler is async void, the await only delays that
                // reporting.
                await DmsSendException.doAsync(eo, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// 画面終了時
        protected override async void M0004_User_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                //編集がある場合、画面を開き直す扱い。
                if (isChange)
                {
                    // Closing with pending edits is always cancelled: answering Yes to Q0008
                    // discards the edits and reloads from the server, and any other answer leaves
                    // both the edits and the form in place.
                    e.Cancel = true;
                    if (DialogResult.Yes != DMSMessageBox.ShowMessage("Q0008"))
                    {
                        return;
                    }
                    //編集フラグ
                    isChange = false;
                    // Clears the edit flag before the reload and refreshes the CSV-related
                    // controls to match it.
                    SetCSVControlEnable();

                    using (DmsWebRequest request = new DmsWebRequest(this))
                    {

                        //要求パラメータを設定
                        request.ProcId = ProcDefine.P_BEF;
                        request.WebAPI = WebAPIDefine.M0004;
                        request.SetParams(LOAD_REQ_PARAMS.ProcName.ToString(), "LOAD_USERGROUP");

                        //サーバアクセス
                        Task<bool> results = request.DoPostAsync(true, "");
                        if (results.Result)
                        {
                            //継続可能なエラーでない場合、画面終了
                            if (!DmsMessage.IsCanContinu(request.ResMessageId))
                            {
                                // The form stays open with isChange already false, so the next
                                // close attempt goes straight through without a prompt.
                                return;
                            }
                            // Only a blank message id rebuilds the screen; a continuable message
                            // keeps the current data and still falls through to the filter
                            // refresh.
                            if (string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                // Raised for the duration of the rebuild and lowered once it
                                // finishes.
                                formClosingFlg = true;

                                // リスト初期化
                                editingRollList = new DataTable();
                                editingRollPgList = new DataTable();
                                userIdList = new List<string>();
                                delGroupIdList = new List<string>();
                                Tree_Group.Nodes.Clear();

                                // Same deserialisation sequence as load, so both paths leave the
                                // shared tables in the same state.
                                receiveGroupList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.GroupList.ToString());
                                receiveUserList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.UserList.ToString());
                                DataTable receiveDisplayControlList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.DisplayControlList.ToString());
                                receivePrintControlList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS_P.PrintControlList.ToString());
                                receiveAccessList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.AccessList.ToString());
                                DataTable receiveProgrameIDList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.ProgrameIDList.ToString());
                                receiveRollPgList = request.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RollPgList.ToString());

                                initForm(receiveGroupList.Copy());
                                MakeEditRollData(receiveProgrameIDList, receiveDisplayControlList, receiveRollPgList, receiveAccessList);
                                foreach (DataRow receiveUserRow in receiveUserList.Rows)
                                {
                                    userIdList.Add(receiveUserRow[nameof(TBM_USER.USER_ID)].ToString());
                                }

                                formClosingFlg = false;

                                if (isReadOnly) setAllDisableControl();
                                else setEnabledControl();

                                setButtonControl();
                            }
                        }

                    }
                    // 右のスプレッドを更新する（リロード）
                    Btn_Filter.PerformClick();

                }
                // Reached on every path that does not return early, including after a reload where
                // the close stays cancelled.
                formClosingFlg = true;
            }
            catch (Exception ec)
            {
                await DmsSendException.doAsync(ec, UserInfo.GetInstance().UserId, Name);
            }
        }


        #region ボタンイベント

        /// 「ロール別表示設定」ボタン押下時
        protected override async void btn_RollConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // The role dialog receives the current editing page list, the live grid table and
                // the access list, so it works on the unsaved state rather than the server
                // snapshot.
                M0004P_Roll childForm = new M0004P_Roll(editingRollPgList, (DataTable)Spr_User.DataSource, receiveAccessList);
                childForm.isReadOnly = this.isReadOnly;

                childForm.ShowDialogForm(this);

                //ロールページリスト
                DataTable dtEditedRollPgList = childForm.EditedRollPgList;
                // A null result means the dialog produced no changes, and nothing below runs.
                if (dtEditedRollPgList != null)
                {
                    // 変更ありの場合
                    editingRollPgList = dtEditedRollPgList.Copy();

                    // ロールリスト部分更新
                    editingRollList.Clear();
                    // editingRollList is rebuilt from scratch with only id, name and the STORE,
                    // RETURN_KYOKA and RETURN flags; Btn_Regist_Click uses exactly these flags to
                    // choose which role tables to send.
                    foreach (DataRow row in editingRollPgList.Rows)
                    {
                        DataRow dr = editingRollList.NewRow();
                        dr[nameof(TBM_ROLL.ROLL_ID)] = row[nameof(TBM_ROLL.ROLL_ID)];
                        dr[nameof(TBM_ROLL.ROLL_NAME)] = row[nameof(TBM_ROLL.ROLL_NAME)];
                        dr[nameof(COLUMNS_ROLLPG.STORE)] = row[nameof(COLUMNS_ROLLPG.STORE)];
                        dr[nameof(COLUMNS_ROLLPG.RETURN_KYOKA)] = row[nameof(COLUMNS_ROLLPG.RETURN_KYOKA)];
                        dr[nameof(COLUMNS_ROLLPG.RETURN)] = row[nameof(COLUMNS_ROLLPG.RETURN)];
                        editingRollList.Rows.Add(dr);
                    }

                    // 右のロール情報を更新

                    DataRow[] drs = editingRollPgList.Select(nameof(COLUMNS_ROLLPG.RETURN_KYOKA) + " = '1'");
                    if (0 < drs.Length)
                    {
                        foreach (DataRow rowUpdateRoll in drs)
                        {
                            DataRow[] users = ((DataTable)Spr_User.DataSource).Select(nameof(TBM_ROLL.ROLL_ID) + " = '" + rowUpdateRoll[nameof(TBM_ROLL.ROLL_ID)] + "'");
                            foreach (DataRow userRow in users)
                            {
                                userRow[nameof(TBM_ROLL.ROLL_NAME)] = rowUpdateRoll[nameof(TBM_ROLL.ROLL_NAME)];
                            }
                        }
                    }

                    // Marks unsaved work so that closing prompts and registration has something to
                    // send.
                    isChange = true; // 変更あり
                    SetCSVControlEnable();
                }

                // Results are read from the dialog before it is disposed.
                childForm.Dispose();
            }
            catch (Exception eo)
            {
                await DmsSendException.doAsync(eo, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// 「ユーザー設定」ボタン押下時
        protected override async void Btn_EditUser_Click(object sender, EventArgs e)
        {
            try
            {

                // スプレッドの選択行
                CellRange range = Spr_User.ActiveSheet.GetSelection(0);

                // 行が選択されていない場合スキップ
                if (range == null) return;

                // The sheet row index is used directly as the DataTable row index, which holds
                // because the grid is bound to that table in the same row order and hidden rows
                // keep their positions.
                int pos = range.Row;

                // Dialogに渡す行
                DataRow row = ((DataTable)Spr_User.DataSource).Rows[pos];

                //子画面作成
                M0004P_Dialog childForm = new M0004P_Dialog();
                // Known ids and the row to edit are handed to the dialog, whose edited copy comes
                // back through EditedRow.
                childForm.AllUserId = userIdList;
                childForm.UserRow = row;

                //編集対象ロールのみを作る
                DataTable dtCopyRoll = editingRollList.Clone();
                foreach (DataRow dr in editingRollList.Rows)
                {
                    if ("1".Equals(dr[nameof(COLUMNS_ROLLPG.RETURN)]))
                    {
                        continue;
                    }
                    dtCopyRoll.ImportRow(dr);
                }
                childForm.RollList = dtCopyRoll;
                childForm.PrintControlList = receivePrintControlList;
                childForm.isReadOnly = this.isReadOnly;

                childForm.ShowDialogForm(this);

                // A null EditedRow means the dialog was cancelled and the grid is left untouched.
                DataRow dtEditedRow = childForm.EditedRow;

                if (dtEditedRow != null)
                {
                    // 変更ありの場合

                    row.BeginEdit();
                    // The whole ItemArray is replaced at once, which requires the dialog row to
                    // keep the grid table's column layout; it was built from this very row.
                    row.ItemArray = dtEditedRow.ItemArray;
                    // DEL_USER is derived from DEL_FLG: "1" becomes "1" and anything else becomes
                    // empty. A non-empty DEL_USER later places the user in initUserList at
                    // registration.
                    row[nameof(COLUMNS_USER.DEL_USER)] = row[nameof(COMMON.DEL_FLG)].ToString().Equals("1") ? "1" : string.Empty;


                    // 削除ユーザーにチェックしていた場合
                    if (row[nameof(COLUMNS_USER.DEL_USER)].Equals("1"))
                    {
                        // Re-runs the selection handler for the current tree node before and after
                        // the membership removals, so the node-dependent view is refreshed around
                        // the change.
                        Tree_Group_AfterSelect(Tree_Group, new TreeViewEventArgs(Tree_Group.SelectedNode));
                        // 所属グループにユーザの削除グループを設定する
                        string[] delGroupids = row[nameof(COLUMNS_USER.NOW_GROUP_ID)].ToString().Split(new[] { "-@$!-" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string delGroudId in delGroupids)
                        {
                            delGroupMember(row, delGroudId);
                        }
                        // 削除として設定したグループの再表示
                        refreshNowGroup(row);
                        Tree_Group_AfterSelect(Tree_Group, new TreeViewEventArgs(Tree_Group.SelectedNode));
                    }
                    else
                    {
                        // Dialogで押したユーザIDがユーザ一覧に存在しないなら、ユーザ一覧に追加
                        if (!userIdList.Contains(dtEditedRow[nameof(TBM_USER.USER_ID)].ToString()))
                        {
                            userIdList.Add(dtEditedRow[nameof(TBM_USER.USER_ID)].ToString());
                        }
                    }


                    row.EndEdit();

                    // The grid is rebound to a kana-sorted copy, so the table instance changes and
                    // any DataRow captured before this line no longer belongs to the grid.
                    Spr_User.DataSource = SortKana(((DataTable)Spr_User.DataSource).Copy());

                    JugdeVisible(); // 表示比較判定
                    setButtonControl(); // ボタン制御
                    isChange = true; // 変更あり
                    SetCSVControlEnable();
                }

                childForm.Dispose();

            }
            catch (Exception eo)
            {
                await DmsSendException.doAsync(eo, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// 「登録」ボタン押下時
        protected override async void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                // ***ユーザTreeView*********
                TreeNode rootTreeNode = Tree_Group.Nodes[0];
                // The root node's Tag is a string dictionary. Its VIEW_NO is reset to 100000000
                // and resetSortKey renumbers the subtree from it, so reordered or moved nodes show
                // up as VIEW_NO differences in the comparison below.
                IDictionary<String, String> itemValues = (IDictionary<String, String>)rootTreeNode.Tag;


                // ノードの配置番号を初期化
                itemValues[nameof(TBM_USER_GROUP.VIEW_NO)] =(100000000).ToString();
                resetSortKey(rootTreeNode);


                // ユーザー登録リスト(登録するのユーザグループ情報)
                DataTable registGroup = new DataTable();
                registGroup.Columns.Add(nameof(TBM_USER_GROUP.GROUP_ID));                 // グループID 
                registGroup.Columns.Add(nameof(TBM_USER_GROUP.PARENT_GROUP_ID));          // 親グループID
                registGroup.Columns.Add(nameof(TBM_USER_GROUP.VIEW_NO));                  // 順序
                registGroup.Columns.Add(nameof(TBM_USER_GROUP.GROUP_NAME));               // グループ名

                // ユーザー登録リスト（削除するのユーザグループ情報)
                DataTable deleteGroup = new DataTable();
                deleteGroup.Columns.Add(nameof(TBM_USER_GROUP.GROUP_ID));                 // グループID

                // 変更があるユーザグループ
                List<TreeNode> updateNodes = getAllNodes(Tree_Group.Nodes);
                foreach (TreeNode node in updateNodes)
                {
                    IDictionary<String, String> nodeValues = (IDictionary<String, String>)node.Tag;

                    // 新しいノードの場合
                    if (nodeValues[nameof(TBM_USER_GROUP.GROUP_ID)].ToString().StartsWith("NEW_"))
                    {
                        DataRow registRow = registGroup.NewRow();
                        registRow[nameof(TBM_USER_GROUP.GROUP_ID)] = nodeValues[nameof(TBM_USER_GROUP.GROUP_ID)];
                        registRow[nameof(TBM_USER_GROUP.PARENT_GROUP_ID)] = nodeValues[nameof(TBM_USER_GROUP.PARENT_GROUP_ID)];
                        registRow[nameof(TBM_USER_GROUP.VIEW_NO)] = nodeValues[nameof(TBM_USER_GROUP.VIEW_NO)];
                        registRow[nameof(TBM_USER_GROUP.GROUP_NAME)] = node.Text;
                        registGroup.Rows.Add(registRow);
                    }
                    else
                    {
                        //データベースの情報を取り出し
                        string filterGroupId = nameof(TBM_USER_GROUP.GROUP_ID) + " = '" + nodeValues[nameof(TBM_USER_GROUP.GROUP_ID)] + "'";
                        DataRow[] searchs = receiveGroupList.Select(filterGroupId); // データベースの情報
                        if (searchs.Length != 0)
                        {
                            //変更がない場合
                            if (nodeValues[nameof(TBM_USER_GROUP.PARENT_GROUP_ID)].ToString().Equals(searchs[0][nameof(TBM_USER_GROUP.PARENT_GROUP_ID)].ToString())
                            && nodeValues[nameof(TBM_USER_GROUP.VIEW_NO)].ToString().Equals(searchs[0][nameof(TBM_USER_GROUP.VIEW_NO)].ToString())
                            && node.Text.Equals(searchs[0][nameof(TBM_USER_GROUP.GROUP_NAME)]))
                            {
                                continue; // 次へ
                            }

                            // 登録リストへ
                            DataRow registRow = registGroup.NewRow();
                            registRow[nameof(TBM_USER_GROUP.GROUP_ID)] = nodeValues[nameof(TBM_USER_GROUP.GROUP_ID)];
                            registRow[nameof(TBM_USER_GROUP.PARENT_GROUP_ID)] = nodeValues[nameof(TBM_USER_GROUP.PARENT_GROUP_ID)];
                            registRow[nameof(TBM_USER_GROUP.VIEW_NO)] = nodeValues[nameof(TBM_USER_GROUP.VIEW_NO)];
                            registRow[nameof(TBM_USER_GROUP.GROUP_NAME)] = node.Text;
                            registGroup.Rows.Add(registRow);
                        }
                    }

                }
                // グループ削除あり
                foreach (string gId in delGroupIdList)
                {
                    DataRow deleteRow = deleteGroup.NewRow();
                    deleteRow[nameof(TBM_USER_GROUP.GROUP_ID)] = gId;
                    deleteGroup.Rows.Add(deleteRow);
                }
                // ***ユーザTreeViewー*********


                // ***ユーザグループメンバーリスト*********
                DataTable registGroupMember = new DataTable();
                registGroupMember.Columns.Add(nameof(TBM_USER_MEMBER.GROUP_ID));            // グループID
                registGroupMember.Columns.Add(nameof(TBM_USER_MEMBER.USER_ID));             // ユーザID

                DataTable deleteGroupMember = new DataTable();
                deleteGroupMember.Columns.Add(nameof(TBM_USER_MEMBER.GROUP_ID));            // グループID
                deleteGroupMember.Columns.Add(nameof(TBM_USER_MEMBER.USER_ID));             // ユーザID
                // ***ユーザグループメンバーリスト*********


                // ユーザー登録リスト(ユーザ情報の内）
                DataTable registUser = new DataTable();
                registUser.Columns.Add(nameof(TBM_USER.USER_ID));                             // ユーザID
                registUser.Columns.Add(nameof(TBM_USER.USER_NAME));                          // ユーザ名
                registUser.Columns.Add(nameof(TBM_USER.PASSWORD));                            // パスワード
                registUser.Columns.Add(nameof(TBM_USER.MAIL_ADDRESS));                         // メールアドレス
                registUser.Columns.Add(nameof(TBM_USER.ADMIN_FLG));                          // Admin権限
                registUser.Columns.Add(nameof(TBM_USER.ROLL_UPDATE_FLG));                    // 更新可能フラグ
                registUser.Columns.Add(nameof(TBM_USER_PRINT.PRINT_CONTROL_ID));  // ユーザ印刷設定
                registUser.Columns.Add(nameof(TBM_USER.ROLL_ID));                            // ロールID
                registUser.Columns.Add(nameof(TBM_USER.USER_FURIGANA));                       // フリガナ
                registUser.Columns.Add(nameof(COMMON.DEL_FLG));                               // 削除フラグ
                registUser.Columns.Add("INIT_PASSWORD");                              // 初期パスワード
                registUser.Columns.Add(nameof(TBM_USER_P.ACCESS_NO_FLG));                    // アクセス権
                registUser.Columns.Add(nameof(TBM_USER_P.LAST_PASSWORD_UPDATE_DATE));        // 最終パスワード更新日
                registUser.Columns.Add(nameof(TBM_USER_P.UNLOCK_FLG));                       // アカウントロック解除フラグ
                registUser.Columns.Add(nameof(TBM_USER_P.FALSE_COUNT));                      // 連続ログイン間違い回数
                registUser.Columns.Add(nameof(TBM_USER_P.FALSE_LOGIN_DATE));                 // ログイン間違い日時
                registUser.Columns.Add(nameof(TBM_USER_P.LAST_LOGIN_DATE));                  // 最終ログイン日時
                registUser.Columns.Add(nameof(TBM_USER_P.NIDANKAI_KBN));                     // 二段階認証
                registUser.Columns.Add(nameof(TBM_USER_P.KOZA_LOCK_KBN));                    // アカウントロック
                registUser.Columns.Add(nameof(TBM_USER_P.RESET_KBN));                        // パスワードリセット


                // ***ユーザー画面情報のリストを作る*********
                DataTable initUserList = new DataTable();
                initUserList.Columns.Add(nameof(TBM_USER.USER_ID));          // ユーザーID

                // Each grid row goes through four independent checks, so one user can land in
                // several of the tables.
                foreach (DataRow user in ((DataTable)Spr_User.DataSource).Rows)
                {
                    // ***グループ追加*** 所属グループが追加している場合
                    if (!string.IsNullOrWhiteSpace(user[nameof(COLUMNS_USER.ADD_GROUP_ID)].ToString()))
                    {
                        String[] addGroupArr = user[nameof(COLUMNS_USER.ADD_GROUP_ID)].ToString().Split(new[] { "-@$!-" }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (String groupId in addGroupArr)
                        {
                            DataRow memberRow = registGroupMember.NewRow();
                            memberRow[nameof(TBM_USER_MEMBER.GROUP_ID)] = groupId;
                            memberRow[nameof(TBM_USER_MEMBER.USER_ID)] = user[nameof(TBM_USER.USER_ID)];
                            registGroupMember.Rows.Add(memberRow);
                        }
                    }

                    // ***グループ脱退*** 所属グループが削除している場合
                    if (!string.IsNullOrWhiteSpace(user[nameof(COLUMNS_USER.DEL_GROUP_ID)].ToString()))
                    {
                        // DEL_GROUP_ID is split the same way into one leave row per group.
                        String[] delGroupArr = user[nameof(COLUMNS_USER.DEL_GROUP_ID)].ToString().Split(new[] { "-@$!-" }, StringSplitOptions.RemoveEmptyEntries);

                        foreach (String groupId in delGroupArr)
                        {
                            DataRow memberRow = deleteGroupMember.NewRow();
                            memberRow[nameof(TBM_USER_MEMBER.GROUP_ID)] = groupId;
                            memberRow[nameof(TBM_USER_MEMBER.USER_ID)] = user[nameof(TBM_USER.USER_ID)];
                            deleteGroupMember.Rows.Add(memberRow);
                        }
                    }


                    // ***変更した情報*** 
                    if (!string.IsNullOrWhiteSpace(user[nameof(COLUMNS_USER.ADD_USER)].ToString()))
                    {
                        DataRow registRow = registUser.NewRow();
                        registRow[nameof(TBM_USER.USER_ID)] = user[nameof(TBM_USER.USER_ID)];
                        registRow[nameof(TBM_USER.USER_NAME)] = user[nameof(TBM_USER.USER_NAME)];
                        registRow[nameof(TBM_USER.PASSWORD)] = user[nameof(TBM_USER.PASSWORD)];
                        registRow[nameof(TBM_USER.MAIL_ADDRESS)] = user[nameof(TBM_USER.MAIL_ADDRESS)];
                        registRow[nameof(TBM_USER.ADMIN_FLG)] = user[nameof(TBM_USER.ADMIN_FLG)];
                        registRow[nameof(TBM_USER.ROLL_UPDATE_FLG)] = user[nameof(TBM_USER.ROLL_UPDATE_FLG)];
                        // The combo stores KUBUN_ID as its item data, so the stored print-control
                        // id, not its display text, is what gets sent.
                        registRow[nameof(TBM_USER_PRINT.PRINT_CONTROL_ID)] = user[nameof(TBM_USER_PRINT.PRINT_CONTROL)]; // ユーザ印刷設定
                        registRow[nameof(TBM_USER.ROLL_ID)] = user[nameof(TBM_USER.ROLL_ID)];
                        registRow[nameof(TBM_USER.USER_FURIGANA)] = user[nameof(TBM_USER.USER_FURIGANA)];
                        registRow[nameof(COMMON.DEL_FLG)] = user[nameof(COMMON.DEL_FLG)];
                        registRow["INIT_PASSWORD"] = user["INIT_PASSWORD"];
                        registRow[nameof(TBM_USER_P.ACCESS_NO_FLG)] = user[nameof(TBM_USER_P.ACCESS_NO_FLG)];
                        registRow[nameof(TBM_USER_P.LAST_PASSWORD_UPDATE_DATE)] = user[nameof(TBM_USER_P.LAST_PASSWORD_UPDATE_DATE)];
                        registRow[nameof(TBM_USER_P.UNLOCK_FLG)] = user[nameof(TBM_USER_P.UNLOCK_FLG)];
                        registRow[nameof(TBM_USER_P.FALSE_COUNT)] = user[nameof(TBM_USER_P.FALSE_COUNT)];
                        registRow[nameof(TBM_USER_P.FALSE_LOGIN_DATE)] = user[nameof(TBM_USER_P.FALSE_LOGIN_DATE)];
                        registRow[nameof(TBM_USER_P.LAST_LOGIN_DATE)] = user[nameof(TBM_USER_P.LAST_LOGIN_DATE)];
                        registRow[nameof(TBM_USER_P.NIDANKAI_KBN)] = user[nameof(TBM_USER_P.NIDANKAI_KBN)];
                        registRow[nameof(TBM_USER_P.KOZA_LOCK_KBN)] = user[nameof(TBM_USER_P.KOZA_LOCK_KBN)];
                        registRow[nameof(TBM_USER_P.RESET_KBN)] = user[nameof(TBM_USER_P.RESET_KBN)];
                        registUser.Rows.Add(registRow);
                    }

                    // ***ユーザ削除チェック*** 
                    if (!string.IsNullOrWhiteSpace(user[nameof(COLUMNS_USER.DEL_USER)].ToString()))
                    {
                        DataRow initUserRow = initUserList.NewRow();
                        initUserRow[nameof(TBM_USER.USER_ID)] = user[nameof(TBM_USER.USER_ID)];
                        initUserList.Rows.Add(initUserRow);
                    }

                }
                //// ***ユーザ画面情報*********


                // ***ロールリスト*********
                DataTable registProgrameID = new DataTable();
                registProgrameID.Columns.Add(nameof(TBM_ROLL.ROLL_ID));               //ロールID
                registProgrameID.Columns.Add(nameof(TBM_ROLL.ROLL_NAME));             //ロール名

                DataTable registPrintControl = new DataTable();
                registPrintControl.Columns.Add(nameof(TBM_ROLL.ROLL_ID));               //ロールID
                registPrintControl.Columns.Add(nameof(TBM_ROLL.ROLL_NAME));             //ロール名

                DataTable registAccess = new DataTable();
                registAccess.Columns.Add(nameof(TBM_ROLL.ROLL_ID));               //ロールID

                foreach (DataRow rollRow in editingRollList.Rows)
                {
                    if (rollRow[nameof(COLUMNS_ROLLPG.STORE)].ToString().Equals("1"))
                    {
                        DataRow programeRow = registProgrameID.NewRow();
                        programeRow[nameof(TBM_ROLL.ROLL_ID)] = rollRow[nameof(TBM_ROLL.ROLL_ID)];
                        programeRow[nameof(TBM_ROLL.ROLL_NAME)] = rollRow[nameof(TBM_ROLL.ROLL_NAME)];
                        registProgrameID.Rows.Add(programeRow);
                    }
                    if (rollRow[nameof(COLUMNS_ROLLPG.RETURN_KYOKA)].ToString().Equals("1"))
                    {
                        DataRow printRow = registPrintControl.NewRow();
                        printRow[nameof(TBM_ROLL.ROLL_ID)] = rollRow[nameof(TBM_ROLL.ROLL_ID)];
                        printRow[nameof(TBM_ROLL.ROLL_NAME)] = rollRow[nameof(TBM_ROLL.ROLL_NAME)];
                        registPrintControl.Rows.Add(printRow);
                    }
                    if (rollRow[nameof(COLUMNS_ROLLPG.RETURN)].ToString().Equals("1"))
                    {
                        DataRow accessRow = registAccess.NewRow();
                        accessRow[nameof(TBM_ROLL.ROLL_ID)] = rollRow[nameof(TBM_ROLL.ROLL_ID)];
                        registAccess.Rows.Add(accessRow);
                    }
                }

                // ***ロールページ権限リスト*********
                DataTable registRollPg = new DataTable();                  // 登録するロールページリスト
                registRollPg.Columns.Add(nameof(TBM_ROLL_PG.ROLL_ID));        //ロールID
                registRollPg.Columns.Add(nameof(TBM_ROLL_PG.PG_ID));          //プログラムID
                registRollPg.Columns.Add(nameof(TBM_ROLL_PG.PG_AUTH_ID));     //プログラム機能権限

                DataTable updateRollPg = new DataTable();                  // 変更するロールページリスト
                updateRollPg.Columns.Add(nameof(TBM_ROLL_PG.ROLL_ID));        //ロールID
                updateRollPg.Columns.Add(nameof(TBM_ROLL_PG.PG_ID));          //プログラムID
                updateRollPg.Columns.Add(nameof(TBM_ROLL_PG.PG_AUTH_ID));     //プログラム機能権限

                DataTable deleteRollId = new DataTable();                  // 削除するロールページリスト
                deleteRollId.Columns.Add(nameof(TBM_ROLL_PG.ROLL_ID));        //ロールID

                foreach (DataRow editingRow in editingRollPgList.Rows)
                {
                    // STORE roles send every program column as a new row; otherwise RETURN roles
                    // send only their id for deletion; any other role is compared column by column
                    // with receiveRollPgList.
                    if (editingRow[nameof(COLUMNS_ROLLPG.STORE)].ToString().Equals("1"))
                    {
                        for (int i = listConfAry_RollPg.GetLength(0); i < editingRollPgList.Columns.Count; i++)
                        {
                            DataRow registRow = registRollPg.NewRow();
                            registRow[nameof(TBM_ROLL_PG.ROLL_ID)] = editingRow[nameof(TBM_ROLL_PG.ROLL_ID)];
                            registRow[nameof(TBM_ROLL_PG.PG_ID)] = editingRollPgList.Columns[i].ColumnName;
                            registRow[nameof(TBM_ROLL_PG.PG_AUTH_ID)] = editingRow[i];
                            registRollPg.Rows.Add(registRow);
                        }
                    }
                    else if (editingRow[nameof(COLUMNS_ROLLPG.RETURN)].ToString().Equals("1"))
                    {
                        DataRow deleteRow = deleteRollId.NewRow();
                        deleteRow[nameof(TBM_ROLL_PG.ROLL_ID)] = editingRow[nameof(TBM_ROLL_PG.ROLL_ID)];
                        deleteRollId.Rows.Add(deleteRow);
                    }
                    else
                    {
                        for (int i = listConfAry_RollPg.GetLength(0); i < editingRollPgList.Columns.Count; i++)
                        {
                            //受信データのロールID、機能を取り出し
                            string filterRollPg = nameof(TBM_ROLL_PG.ROLL_ID) + " = '" + editingRow[nameof(TBM_ROLL_PG.ROLL_ID)] + "' and " +
                                                        nameof(TBM_ROLL_PG.PG_ID) + " = '" + editingRollPgList.Columns[i].ColumnName + "'";
                            DataRow[] resultRollPg = receiveRollPgList.Select(filterRollPg); // データベースの情報
                            // A pair already on the server is updated only when the string form of
                            // the value differs; a pair missing from the server is registered; an
                            // identical pair sends nothing.
                            if (resultRollPg.Length != 0)
                            {
                                //変更がある場合
                                if (!editingRow[i].ToString().Equals(resultRollPg[0][nameof(TBM_ROLL_PG.PG_AUTH_ID)]))
                                {
                                    DataRow updateRow = updateRollPg.NewRow();
                                    updateRow[nameof(TBM_ROLL_PG.ROLL_ID)] = editingRow[nameof(TBM_ROLL_PG.ROLL_ID)];
                                    updateRow[nameof(TBM_ROLL_PG.PG_ID)] = editingRollPgList.Columns[i].ColumnName;
                                    updateRow[nameof(TBM_ROLL_PG.PG_AUTH_ID)] = editingRow[i];
                                    updateRollPg.Rows.Add(updateRow);
                                }
                            }
                            else
                            {
                                DataRow registRow = registRollPg.NewRow();
                                registRow[nameof(TBM_ROLL_PG.ROLL_ID)] = editingRow[nameof(TBM_ROLL_PG.ROLL_ID)];
                                registRow[nameof(TBM_ROLL_PG.PG_ID)] = editingRollPgList.Columns[i].ColumnName;
                                registRow[nameof(TBM_ROLL_PG.PG_AUTH_ID)] = editingRow[i];
                                registRollPg.Rows.Add(registRow);
                            }
                        }
                    }
                }
                // ***ロールページ権限リスト*********


                using (DmsWebRequest request = new DmsWebRequest(this))
                {

                    //要求パラメータを設定
                    request.ProcId = ProcDefine.P_AFT1;
                    request.WebAPI = WebAPIDefine.M0004;
                    request.ProcName = DmsLanguage.GetText(LabelId.LaBe_0000000199.ToString());
                    request.SetParams(SAVE_REQ_PARAMS.Mode.ToString(), "SAVE_USERGROUP");
                    request.SetParams(SAVE_REQ_PARAMS.RegistGroup.ToString(), registGroup);
                    request.SetParams(SAVE_REQ_PARAMS.DeleteGroup.ToString(), deleteGroup);
                    request.SetParams(SAVE_REQ_PARAMS.RegistGroupMember.ToString(), registGroupMember);
                    request.SetParams(SAVE_REQ_PARAMS.DeleteGroupMember.ToString(), deleteGroupMember);
                    request.SetParams(SAVE_REQ_PARAMS.RegistUser.ToString(), registUser);
                    request.SetParams(SAVE_REQ_PARAMS.InitUserList.ToString(), initUserList);
                    request.SetParams(SAVE_REQ_PARAMS.RegistProgrameId.ToString(), registProgrameID);
                    request.SetParams(SAVE_REQ_PARAMS.RegistPrintControl.ToString(), registPrintControl);
                    request.SetParams(SAVE_REQ_PARAMS.RegistAccess.ToString(), registAccess);
                    request.SetParams(SAVE_REQ_PARAMS.RegistRollPg.ToString(), registRollPg);
                    request.SetParams(SAVE_REQ_PARAMS.UpdateRollPg.ToString(), updateRollPg);
                    request.SetParams(SAVE_REQ_PARAMS.DeleteRollPg.ToString(), deleteRollId);

                    //サーバアクセス
                    Task<bool> results = request.DoPostAsync(true, "");
                    if (results.Result)
                    {
                        // Only I0001 counts as success: it stores the returned print setting,
                        // clears isChange so FormClosing does not prompt, and closes the form. Any
                        // other id leaves the form open with the edits intact.
                        switch (request.ResMessageId)
                        {
                            case "I0001":
                                DrawingManagementParking.Data.SystemVariable.Userprint = request.DeserializeObject<string>(RES_PARAMS.UserPrint.ToString());
                                //編集フラグ
                                isChange = false;
                                Close();
                                break;

                            default:
                                break;
                        }
                    }

                }

            }
            catch (Exception eo)
            {
                await DmsSendException.doAsync(eo, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// 「ユーザー追加」ボタン押下時
        protected override async void Btn_AddUser_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dtUser = (DataTable)Spr_User.DataSource; // スプレッドのDataSource

                //子画面作成
                M0004P_Dialog childForm = new M0004P_Dialog();
                childForm.AllUserId = userIdList;
                // NewRow gives a detached row with the grid's schema; nothing reaches the table
                // unless the dialog returns a row.
                childForm.UserRow = dtUser.NewRow();

                //編集対象ロールのみを作る
                DataTable dtCopyRoll = editingRollList.Clone();
                foreach (DataRow dr in editingRollList.Rows)
                {
                    if ("1".Equals(dr[nameof(COLUMNS_ROLLPG.RETURN)]))
                    {
                        continue;
                    }
                    dtCopyRoll.ImportRow(dr);
                }
                childForm.RollList = dtCopyRoll;
                childForm.PrintControlList = receivePrintControlList;
                childForm.isReadOnly = this.isReadOnly;

                childForm.ShowDialogForm(this);

                DataRow addRow = childForm.EditedRow;
                if (addRow != null)
                {
                    // The returned row is appended and the grid is rebound to a kana-sorted copy,
                    // matching what the edit path does.
                    dtUser.Rows.Add(addRow);
                    Spr_User.DataSource = SortKana(dtUser.Copy());

                    JugdeVisible(); // 表示比較判定

                    // ユーザ一覧に追加
                    userIdList.Add(addRow[nameof(TBM_USER.USER_ID)].ToString());
                    isChange = true; // 変更あり
                    SetCSVControlEnable();
                    setButtonControl(); // ボタン制御
                }
                childForm.Dispose();

            }
            catch (Exception eo)
            {
                await DmsSendException.doAsync(eo, UserInfo.GetInstance().UserId, Name);
            }

        }

        /// 「設定」ボタン押下時
        private async void Btn_Policy_Click(object sender, EventArgs e)
        {
            try
            {
                // The policy dialog only receives the read-only state, and nothing is read back
                // from it.
                M0004P_Policy childForm = new M0004P_Policy();
                childForm.isReadOnly = this.isReadOnly;
                childForm.ShowDialogForm(this);
            }
            catch (Exception eo)
            {
                await DmsSendException.doAsync(eo, UserInfo.GetInstance().UserId, Name);
            }
        }

        /// 「キャンセル」ボタン押下時
        protected override async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Close goes through FormClosing, which asks before discarding when isChange is
                // set.
                Close();
            }
            catch (Exception eo)
            {
                await DmsSendException.doAsync(eo, UserInfo.GetInstance().UserId, Name);
            }
        }

        #endregion



        #region メソッド

        /// スプレッドの初期化
        protected override void initSpread_User()
        {

            // 明示的にスプレッドの表側シート(一般的にはSheet1)を取得する。
            SheetView sheetview = Spr_User.ActiveSheet;
            // Clears the previous contents before the column layout is rebuilt from
            // listConfAry_User.
            sheetview.ClearRange(0, 0, sheetview.Rows.Count, sheetview.Columns.Count, false);
            sheetview.RowHeader.Visible = false;
            Spr_User.PaintSelectionHeader = false;
            // The column count equals the number of layout rows, 24 here, so every layout row owns
            // exactly one column.
            sheetview.ColumnCount = listConfAry_User.GetLength(0);
            // Read-only mode allows single-cell selection only; editable mode selects whole rows,
            // which Btn_EditUser_Click relies on when it reads the selected row.
            if (this.isReadOnly)
            {
                sheetview.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            }
            else
            {
                sheetview.OperationMode = FarPoint.Win.Spread.OperationMode.RowMode;
            }
            // Columns are not generated from the data source; only the bindings made in the loop
            // below are used.
            sheetview.AutoGenerateColumns = false;

            // データスキーマのみのデータテーブル
            DataTable dt = new DataTable();

            //ヘッダー部分にボタンが表示されないようにする
            Spr_User.PaintSelectionHeader = false;
            EnhancedColumnHeaderRenderer headerRenderer = new EnhancedColumnHeaderRenderer(SystemColors.Control, SystemColors.Control, SystemColors.ControlDark, SystemColors.Control, SystemColors.Control, SystemColors.Control, false);
            headerRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheetview.ColumnHeader.DefaultStyle.Renderer = headerRenderer;


            // データのマッピング
            for (int arrayCnt = 0; arrayCnt < listConfAry_User.GetLength(0); arrayCnt++)
            {

                // For a shown column, the header uses the translated label, falling back to the
                // raw entry when the translation is blank (so "項番" appears as is). Hidden columns
                // get no header or width but are still bound.
                if (listConfAry_User[arrayCnt, 3].Equals("1"))
                {
                    String langCode = DmsLanguage.GetText(listConfAry_User[arrayCnt, 0]);
                    sheetview.ColumnHeader.Cells[0, arrayCnt].Text = String.IsNullOrWhiteSpace(langCode) ? listConfAry_User[arrayCnt, 0] : langCode;
                    sheetview.ColumnHeader.Cells[0, arrayCnt].HorizontalAlignment = CellHorizontalAlignment.Left;
                    sheetview.SetColumnWidth(arrayCnt, int.Parse(listConfAry_User[arrayCnt, 2]));
                }
                else
                {
                    sheetview.Columns[arrayCnt].Visible = false;
                }

                //デフォルトは編集不能
                sheetview.Columns[arrayCnt].Locked = true;
                //デフォルトをデータソースとの結びつけ
                sheetview.BindDataColumn(arrayCnt, listConfAry_User[arrayCnt, 1]);
                dt.Columns.Add(new DataColumn(listConfAry_User[arrayCnt, 1]));

                //ユーザ名列の位置を保持
                if (listConfAry_User[arrayCnt, 0].Equals(LabelId.LaBe_0000000326.ToString()))
                {
                    // Records the user-name column index (2 with this layout) in the base field
                    // idxFilter.
                    this.idxFilter = arrayCnt;
                }

                //更新可能フラグ列の設定
                if (listConfAry_User[arrayCnt, 0].Equals(LabelId.LaBe_0000000049.ToString()))
                {
                    //読み取り専用の場合は許可しない
                    sheetview.Columns[arrayCnt].Locked = this.isReadOnly;
                    //チェックボックスを作り直す
                    CheckBoxCellType ROLL_UPDATE_FLG = new CheckBoxCellType();
                    sheetview.Columns[arrayCnt].CellType = ROLL_UPDATE_FLG;
                    sheetview.Columns[arrayCnt].HorizontalAlignment = CellHorizontalAlignment.Center;
                }

                //印刷設定
                if (listConfAry_User[arrayCnt, 0].Equals(LabelId.LaBe_0000000946.ToString()))
                {
                    //ドロップダウンを作り直す
                    ComboBoxCellType comboCol_type = new ComboBoxCellType();
                    List<string> itemData = new List<string>();
                    List<string> items = new List<string>();
                    foreach (DataRow row in receivePrintControlList.Rows)
                    {
                        itemData.Add(row[nameof(TBM_KUBUN.KUBUN_ID)].ToString());
                        items.Add(row[KOMOKU_NAME].ToString());
                    }
                    comboCol_type.Items = items.ToArray();
                    comboCol_type.ItemData = itemData.ToArray();
                    // With ItemData as the editor value, a cell displays the KOMOKU_NAME text and
                    // stores the matching KUBUN_ID; Btn_Regist_Click sends that stored id.
                    comboCol_type.EditorValue = EditorValue.ItemData;
                    sheetview.Columns[arrayCnt].CellType = comboCol_type;

                    //読み取り専用の場合は許可しない
                    sheetview.Columns[arrayCnt].Locked = this.isReadOnly;
                    sheetview.Columns[arrayCnt].HorizontalAlignment = CellHorizontalAlignment.Left;
                }

                //表に出してないが、データ取得の必要あり
                if (listConfAry_User[arrayCnt, 1].Equals(nameof(COLUMNS_USER.DEL_USER)))
                {
                    // Index of the hidden DEL_USER column, recorded for the base class.
                    idxDelUser = arrayCnt;
                }


                if (listConfAry_User[arrayCnt, 1].Equals(nameof(COMMON.DEL_FLG)))
                {
                    // Index of the hidden DEL_FLG column; the visible checkbox is the separate
                    // DEL_FLG_DISP column.
                    idxDelFlg = arrayCnt;
                }

                if (listConfAry_User[arrayCnt, 1].Equals("DEL_FLG_DISP"))
                {
                    //削除フラグはチェックボックスに
                    CheckBoxCellType CheckCell = new CheckBoxCellType();
                    sheetview.Columns[arrayCnt].CellType = CheckCell;

                    //読み取り専用の場合は許可しない
                    sheetview.Columns[arrayCnt].Locked = this.isReadOnly;
                    sheetview.Columns[arrayCnt].HorizontalAlignment = CellHorizontalAlignment.Center;
                    // Index of the visible delete checkbox column, recorded for the base class.
                    idxDelFlgDisp = arrayCnt;

                    //チェックボックスを作り直す
                    CheckBoxCellType cAddCol_type = new CheckBoxCellType();
                    sheetview.Columns[arrayCnt].CellType = cAddCol_type;
                    sheetview.Columns[arrayCnt].HorizontalAlignment = CellHorizontalAlignment.Center;
                    idxDelFlgDisp = arrayCnt;
                }

                //管理者
                if (listConfAry_User[arrayCnt, 0].Equals(LabelId.LaBe_0000000891.ToString()))
                {
                    //チェックボックスを作り直す
                    CheckBoxCellType ADMIN_FLG = new CheckBoxCellType();
                    sheetview.Columns[arrayCnt].CellType = ADMIN_FLG;
                    //読み取りのみ
                    sheetview.Columns[arrayCnt].Locked = true;
                    sheetview.Columns[arrayCnt].HorizontalAlignment = CellHorizontalAlignment.Center;
                }

                //アクセス権
                if (listConfAry_User[arrayCnt, 0].Equals(LabelId.LaBe_0000000892.ToString()))
                {
                    //チェックボックスを作り直す
                    CheckBoxCellType ACCESS_NO_FLG = new CheckBoxCellType();
                    sheetview.Columns[arrayCnt].CellType = ACCESS_NO_FLG;
                    //読み取り専用の場合は許可しない
                    sheetview.Columns[arrayCnt].Locked = this.isReadOnly;
                    sheetview.Columns[arrayCnt].HorizontalAlignment = CellHorizontalAlignment.Center;
                }


            }


            // ***ユーザ一覧*********
            // データ表示
            sheetview.DataSource = receiveUserList.Copy();

            // シリアル番号表示
            for (int cnt = 0; cnt < receiveUserList.Rows.Count; cnt++)
            {
                // Column 0 gets a 1-based serial for every row; JugdeVisible later renumbers only
                // the visible rows.
                sheetview.Cells[cnt, 0].Text = (cnt + 1).ToString();

                //管理者の場合、アクセス権は編集不可
                if (receiveUserList.Rows[cnt][nameof(TBM_USER.ADMIN_FLG)].ToString().Equals("1"))
                {
                    for (int i = 0; i < listConfAry_User.GetLength(0); i++)
                    {
                        if (listConfAry_User[i, 0].Equals(LabelId.LaBe_0000000892.ToString()))
                        {
                            sheetview.Cells[cnt, i].Locked = true;
                            break;
                        }
                    }
                }
            }
            // ***ユーザー一覧*********
        }

        /// データ表示の比較
        protected override void JugdeVisible()
        {
            // The base pass decides row visibility first, and this override can only hide more
            // rows and then renumber.
            base.JugdeVisible();

            // cnt walks sheet rows in the same order as the DataTable rows, relying on sheet row i
            // being data row i.
            int cnt = 0; // Spreadの全体行数をカウント
            int cntCurrentPg = 0; // Spreadの表示行数をカウント

            foreach (DataRow row in ((DataTable)Spr_User.DataSource).Rows)
            {
                // When filtering by role, rows with a blank ROLL_ID are hidden only while the box
                // is checked. Unchecked, each row keeps the visibility the base class decided.
                if (isRollSort)
                {
                    if (Chk_roleConfiguredOnly.Checked)
                    {
                        if(string.IsNullOrWhiteSpace(row[nameof(TBM_ROLL.ROLL_ID)].ToString()))
                        {
                            Spr_User.ActiveSheet.Rows[cnt].Visible = false;
                        }
                    }
                }

                // Serials count only visible rows; for example, with rows 0 to 3 and row 1 hidden,
                // rows 0, 2 and 3 show 1, 2 and 3.
                if (Spr_User.ActiveSheet.Rows[cnt].Visible)
                {
                    // 隠れている行を除いて改めて連番を振る
                    Spr_User.ActiveSheet.Cells[cnt, 0].Text = (cntCurrentPg + 1).ToString();
                    cntCurrentPg++;
                }
                cnt++;
            }
        }

        #endregion



        #region 初期化処理
        /// Dispose
        protected override void Dispose(bool disposing)
        {
            // Releases the components container when disposing from code, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// InitializeComponent
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();

            this.Btn_Policy = new DrawingManagementCommon.FormControl.DmsButton();
            this.Chk_roleConfiguredOnly = new DmsCheckbox();


            ((System.ComponentModel.ISupportInitialize)this.receiveGroupList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.receiveUserList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.receiveRollPgList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.receiveAccessList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.editingRollList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.editingRollPgList).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_User)).BeginInit();
            this.SuspendLayout();


            // 
            // Spr_User
            // 
            this.Spr_User.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_User.HorizontalScrollBar.Name = "";
            this.Spr_User.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_User.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_User.VerticalScrollBar.Name = "";
            this.Spr_User.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_User.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_User_ButtonClicked);
            this.Spr_User.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_User_ComboSelChange);

            InputMap editmap = new InputMap();
            editmap.Put(new Keystroke(Keys.Escape, Keys.None), SpreadActions.None);
            editmap.Parent = new InputMap();
            editmap.Parent.Put(new Keystroke(Keys.Back, Keys.None), SpreadActions.StartEditing);
            editmap.Parent.Put(new Keystroke(Keys.Return, Keys.None), SpreadActions.StartEditing);
            editmap.Parent.Put(new Keystroke('='), SpreadActions.StartEditingFormula);
            editmap.Parent.Put(new Keystroke(Keys.C, Keys.Control), SpreadActions.ClipboardCopy);
            editmap.Parent.Put(new Keystroke(Keys.V, Keys.Control), SpreadActions.ClipboardPasteAll);
            editmap.Parent.Put(new Keystroke(Keys.X, Keys.Control), SpreadActions.ClipboardCut);
            editmap.Parent.Put(new Keystroke(Keys.Insert, Keys.Control), SpreadActions.ClipboardCopy);
            editmap.Parent.Put(new Keystroke(Keys.Delete, Keys.Shift), SpreadActions.ClipboardCut);
            editmap.Parent.Put(new Keystroke(Keys.Insert, Keys.Shift), SpreadActions.ClipboardPasteAll);
            editmap.Parent.Put(new Keystroke(Keys.F4, Keys.None), SpreadActions.ShowSubEditor);
            editmap.Parent.Put(new Keystroke(Keys.Space, Keys.Shift), SpreadActions.SelectRow);
            editmap.Parent.Put(new Keystroke(Keys.Z, Keys.Control), SpreadActions.Undo);
            editmap.Parent.Put(new Keystroke(Keys.Y, Keys.Control), SpreadActions.Redo);
            this.Spr_User.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, editmap);

            InputMap map = new InputMap();
            map.Put(new Keystroke(Keys.Escape, Keys.None), SpreadActions.None);
            map.Parent = new InputMap();

            map.Parent.Put(new Keystroke(Keys.Up, Keys.None), SpreadActions.MoveToPreviousRow);
            map.Parent.Put(new Keystroke(Keys.Down, Keys.None), SpreadActions.MoveToNextRow);
            map.Parent.Put(new Keystroke(Keys.Left, Keys.None), SpreadActions.MoveToPreviousColumnVisual);
            map.Parent.Put(new Keystroke(Keys.Right, Keys.None), SpreadActions.MoveToNextColumnVisual);
            map.Parent.Put(new Keystroke(Keys.Up, Keys.Shift), SpreadActions.ExtendToPreviousRow);
            map.Parent.Put(new Keystroke(Keys.Down, Keys.Shift), SpreadActions.ExtendToNextRow);
            map.Parent.Put(new Keystroke(Keys.Left, Keys.Shift), SpreadActions.ExtendToPreviousColumnVisual);
            map.Parent.Put(new Keystroke(Keys.Right, Keys.Shift), SpreadActions.ExtendToNextColumnVisual);
            map.Parent.Put(new Keystroke(Keys.Up, Keys.Control), SpreadActions.MoveToPreviousRow);
            map.Parent.Put(new Keystroke(Keys.Down, Keys.Control), SpreadActions.MoveToNextRow);
            map.Parent.Put(new Keystroke(Keys.Left, Keys.Control), SpreadActions.MoveToPreviousColumnVisual);
            map.Parent.Put(new Keystroke(Keys.Right, Keys.Control), SpreadActions.MoveToNextColumnVisual);
            map.Parent.Put(new Keystroke(Keys.Up, Keys.Shift | Keys.Control), SpreadActions.ExtendToPreviousRow);
            map.Parent.Put(new Keystroke(Keys.Down, Keys.Shift | Keys.Control), SpreadActions.ExtendToNextRow);
            map.Parent.Put(new Keystroke(Keys.Left, Keys.Shift | Keys.Control), SpreadActions.ExtendToPreviousColumnVisual);
            map.Parent.Put(new Keystroke(Keys.Right, Keys.Shift | Keys.Control), SpreadActions.ExtendToNextColumnVisual);
            map.Parent.Put(new Keystroke(Keys.Prior, Keys.None), SpreadActions.MoveToPreviousPageOfRows);
            map.Parent.Put(new Keystroke(Keys.Next, Keys.None), SpreadActions.MoveToNextPageOfRows);
            map.Parent.Put(new Keystroke(Keys.Prior, Keys.Control), SpreadActions.MoveToPreviousPageOfColumns);
            map.Parent.Put(new Keystroke(Keys.Next, Keys.Control), SpreadActions.MoveToNextPageOfColumns);
            map.Parent.Put(new Keystroke(Keys.Prior, Keys.Shift), SpreadActions.ExtendToPreviousPageOfRows);
            map.Parent.Put(new Keystroke(Keys.Next, Keys.Shift), SpreadActions.ExtendToNextPageOfRows);
            map.Parent.Put(new Keystroke(Keys.Prior, Keys.Shift | Keys.Control), SpreadActions.ExtendToPreviousPageOfColumns);
            map.Parent.Put(new Keystroke(Keys.Next, Keys.Shift | Keys.Control), SpreadActions.ExtendToNextPageOfColumns);

            map.Parent.Put(new Keystroke(Keys.Home, Keys.None), SpreadActions.MoveToFirstColumn);
            map.Parent.Put(new Keystroke(Keys.End, Keys.None), SpreadActions.MoveToLastColumn);
            map.Parent.Put(new Keystroke(Keys.Home, Keys.Control), SpreadActions.MoveToFirstCell);
            map.Parent.Put(new Keystroke(Keys.End, Keys.Control), SpreadActions.MoveToLastCell);
            map.Parent.Put(new Keystroke(Keys.Home, Keys.Shift), SpreadActions.ExtendToFirstColumn);
            map.Parent.Put(new Keystroke(Keys.End, Keys.Shift), SpreadActions.ExtendToLastColumn);
            map.Parent.Put(new Keystroke(Keys.Home, Keys.Shift | Keys.Control), SpreadActions.ExtendToFirstCell);
            map.Parent.Put(new Keystroke(Keys.End, Keys.Shift | Keys.Control), SpreadActions.ExtendToLastCell);
            map.Parent.Put(new Keystroke(Keys.Space, Keys.Control), SpreadActions.SelectColumn);
            map.Parent.Put(new Keystroke(Keys.Space, Keys.Shift | Keys.Control), SpreadActions.SelectSheet);
            map.Parent.Put(new Keystroke(Keys.Escape, Keys.None), SpreadActions.CancelEditing);
            map.Parent.Put(new Keystroke(Keys.Return, Keys.None), SpreadActions.StopEditing);
            map.Parent.Put(new Keystroke(Keys.Tab, Keys.None), SpreadActions.MoveToNextColumnWrap);
            map.Parent.Put(new Keystroke(Keys.Tab, Keys.Shift), SpreadActions.MoveToPreviousColumnWrap);
            map.Parent.Put(new Keystroke(Keys.F2, Keys.None), SpreadActions.ClearCell);
            map.Parent.Put(new Keystroke(Keys.F3, Keys.None), SpreadActions.DateTimeNow);
            map.Parent.Put(new Keystroke(Keys.F4, Keys.None), SpreadActions.ShowSubEditor);
            map.Parent.Put(new Keystroke(Keys.Down, Keys.Alt), SpreadActions.ComboShowList);
            map.Parent.Put(new Keystroke(Keys.Up, Keys.Alt), SpreadActions.ComboShowList);

            this.Spr_User.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenParent, FarPoint.Win.Spread.OperationMode.Normal, map);

            // 
            // Btn_Policy
            // 
            this.Btn_Policy.LabelTypeId = LabelId.LaBe_0000000894;
            this.Btn_Policy.Location = new System.Drawing.Point(448, 4);
            this.Btn_Policy.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Policy.Name = "Btn_Policy";
            this.Btn_Policy.Size = new System.Drawing.Size(103, 28);
            this.Btn_Policy.TabIndex = 5;
            this.Btn_Policy.Click += new System.EventHandler(this.Btn_Policy_Click);

            // 
            // Chk_roleConfiguredOnly
            // 
            this.Chk_roleConfiguredOnly.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Chk_roleConfiguredOnly.Location = new System.Drawing.Point(79, 33);
            this.Chk_roleConfiguredOnly.Name = "Chk_roleConfiguredOnly";
            this.Chk_roleConfiguredOnly.Size = new System.Drawing.Size(192, 20);
            this.Chk_roleConfiguredOnly.TabIndex = 2;
            this.Chk_roleConfiguredOnly.UseVisualStyleBackColor = true;
            this.Chk_roleConfiguredOnly.Click += new System.EventHandler(this.Chk_roleConfiguredOnly_Click);


            // 
            // M0004P_User
            // 
            this.ClientSize = new System.Drawing.Size(1204, 679);
            this.Name = "M0004P_User";
            ((System.ComponentModel.ISupportInitialize)this.receiveGroupList).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.receiveUserList).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.receiveRollPgList).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.receiveAccessList).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.editingRollList).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.editingRollPgList).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_User)).EndInit();
            this.ResumeLayout(false);
        }

        //*「ロールで絞る」チェックボックスクリック
        private async void Chk_roleConfiguredOnly_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the selection before rows may be hidden, sets isRollSort so the role
                // filter takes part from now on, and reruns the visibility and numbering pass.
                Spr_User.ActiveSheet.ClearSelection();
                isRollSort = true;
                JugdeVisible();
            }
            catch (Exception eo)
            {
                await DmsSendException.doAsync(eo, UserInfo.GetInstance().UserId, Name);
            }
        }

        //コンボボックス変更時、ユーザー更新フラグを設定
        private async void Spr_User_ComboSelChange(object sender, EditorNotifyEventArgs e)
        {
            // The print-control column is the only combo column, so any selection change marks the
            // row through ADD_USER and the full user row is sent at registration.
            try
            {
                ((DataTable)Spr_User.DataSource).Rows[e.Row][nameof(COLUMNS_USER.ADD_USER)] = "1";
                isChange = true;
            }
            catch (Exception eo)
            {
                await DmsSendException.doAsync(eo, UserInfo.GetInstance().UserId, Name);
            }
        }

        // スプレッドのボタン（チェックボックス）クリック時
        private async void Spr_User_ButtonClicked(object sender, EditorNotifyEventArgs e)
        {
            try
            {
                // e.Row indexes the bound DataTable directly, the same row-order rule the edit
                // button relies on.
                DataRow clickedRow = ((DataTable)Spr_User.DataSource).Rows[e.Row];

                // The clicked column is identified through listConfAry_User. Only DEL_FLG_DISP
                // runs the delete logic; the other checkbox columns just mark the row through
                // ADD_USER.
                if(listConfAry_User[e.Column, 1].Equals("DEL_FLG_DISP"))
                {
                    string checkDel = clickedRow[nameof(COLUMNS_USER.DEL_USER)].ToString();
                    // A user not yet marked for deletion is checked with the server first (P_AFT2
                    // with USER_ID); a user already marked is restored locally with no request.
                    if(!"1".Equals(checkDel))
                    {

                        using (DmsWebRequest request = new DmsWebRequest(this))
                        {
                            //要求パラメータを設定
                            request.ProcId = ProcDefine.P_AFT2;
                            request.WebAPI = WebAPIDefine.M0004;
                            request.SetParams(nameof(TBM_USER.USER_ID), clickedRow[nameof(TBM_USER.USER_ID)].ToString());

                            //サーバアクセス
                            Task<bool> results = request.DoPostAsync(false, "");
                            if (results.Result)
                            {
                                switch (request.ResMessageId)
                                {
                                    // On I0001, DEL_USER and DEL_FLG become "1", the user is
                                    // removed from each current group through delGroupMember, the
                                    // group and tree displays are refreshed, and the usual change
                                    // flag, visibility and button updates follow.
                                    case "I0001":

                                        clickedRow.BeginEdit();
                                        clickedRow[nameof(COLUMNS_USER.DEL_USER)] = "1";
                                        clickedRow[nameof(COMMON.DEL_FLG)] = "1";
                                        clickedRow.EndEdit();

                                        // 所属グループにユーザの削除グループを設定する
                                        string[] delGroupids = clickedRow[nameof(COLUMNS_USER.NOW_GROUP_ID)].ToString().Split(new[] { "-@$!-" }, StringSplitOptions.RemoveEmptyEntries);
                                        foreach (string delGroudId in delGroupids)
                                        {
                                            delGroupMember(clickedRow, delGroudId);
                                        }
                                        // 削除として設定したグループの再表示
                                        refreshNowGroup(clickedRow);
                                        Tree_Group_AfterSelect(Tree_Group, new TreeViewEventArgs(Tree_Group.SelectedNode));
                                        isChange = true; // 変更あり
                                        SetCSVControlEnable();
                                        JugdeVisible(); // 表示比較判定
                                        setButtonControl();
                                        break;

                                    default:
                                        // On any other reply, a checked cell is unchecked again
                                        // and the message id and arguments are raised as a
                                        // LogicException, which the catch below reports.
                                        if((bool)Spr_User_Sheet1.ActiveCell.Value == true)
                                        {
                                            Spr_User_Sheet1.ActiveCell.Value = false;
                                            throw new LogicException(request.ResMessageId, request.ResMessageArgs);
                                        }
                                        break;
                                }
                            }

                        }
                    }
                    else
                    {
                        // Restoring clears DEL_USER and sets ADD_USER, so registration sends the
                        // user row with DEL_FLG "0" and leaves the user out of initUserList.
                        clickedRow.BeginEdit();
                        clickedRow[nameof(COLUMNS_USER.DEL_USER)] = string.Empty;
                        clickedRow[nameof(COLUMNS_USER.ADD_USER)] = "1";
                        clickedRow[nameof(COMMON.DEL_FLG)] = "0";
                        clickedRow.EndEdit();

                        isChange = true;
                        SetCSVControlEnable();
                        JugdeVisible(); // 表示比較判定
                        setButtonControl();
                    }

                }
                else
                {
                    // Any other checkbox click only marks the row for sending and raises isChange,
                    // without the visibility or button refresh that the delete path performs.
                    clickedRow[nameof(COLUMNS_USER.ADD_USER)] = "1";
                    isChange = true;
                }

            }
            catch (Exception eo)
            {
                await DmsSendException.doAsync(eo, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion
    }
}
