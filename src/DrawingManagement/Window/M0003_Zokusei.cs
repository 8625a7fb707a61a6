/*
 * Lets a user maintain attribute groups, and set which attribute items each group uses and which
 * of them are required. Every action goes through doRequest: it checks the group name, builds a
 * request through setCustomWebRequestParameters, posts it, and then sends the response to the
 * matching completion handler. The response tables are kept in datGroup, datKomoku, datSet and
 * datSelect. ShowGroups, ShowKomokuList and SelectKomoku rebuild the list, the grid and the detail
 * panel from those tables. Grid row r always stands for datKomoku row r, so the active row index
 * is also used as an index into datKomoku.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:M0003
    /// 画面名:属性管理。属性グループ（製品種別）を追加・改名し、グループ毎に使う属性項目と、その必須・更新不可を設定する。
    /// 要求は CustomWebAPI.M0003_ZokuseiMaster に ProcType（INIT / INSERT_GROUP / UPDATE_GROUP_NAME / UPDATE_SET）を付けて送る。
    /// 応答：ZokuseiGroupList（ZOKUSEI_GROUP_ID, ZOKUSEI_GROUP_NAME）、ZokuseiKomokuList（ZOKUSEI_KOMOKU_ID, ZOKUSEI_KOMOKU_NAME, LABEL_SPAN）、
    /// ZokuseiSetList（ZOKUSEI_GROUP_ID, ZOKUSEI_KOMOKU_ID, MUST_INPUT_FLG, UPDATE_DISABLED_FLG）、ZokuseiSelectList（ZOKUSEI_KOMOKU_ID, VALUE）。
    /// </summary>
    public class M0003_Zokusei : DmsBaseForm
    {
        /// <summary>
        /// Keys passed to SetParams when building requests.
        /// </summary>
        protected enum REQ_PARAMS { ProcType, ZOKUSEI_GROUP_ID, ZOKUSEI_GROUP_NAME, ZOKUSEI_KOMOKU_ID, USE_FLG, MUST_INPUT_FLG }
        /// <summary>
        /// Their ToString names are the keys used to read response tables in Table, ReadSets and
        /// ShowGroups.
        /// </summary>
        protected enum LOAD_RES_PARAMS { ZokuseiGroupList, ZokuseiKomokuList, ZokuseiSetList, ZokuseiSelectList }
        /// <summary>
        /// The order must match the grid columns created in InitializeComponent (0 use, 1 name, 2
        /// required), because the values are cast to column indices.
        /// </summary>
        protected enum KOMOKU_COLUMNS { USE_FLG, ZOKUSEI_KOMOKU_NAME, MUST_INPUT_FLG }

        protected ListView Lst_Group;
        protected DmsTextBox Txt_GroupName;
        protected DmsButton Btn_AddGroup;
        protected DmsButton Btn_UpdateGroup;
        /// <summary>グループの追加情報（列0:ラベル 列1:入力）</summary>
        protected TableLayoutPanel Lay_DataKbn;
        protected DmsSpread Spr_Komoku;
        /// <summary>選んだ項目の設定（列0:ラベル 列1以降:入力）</summary>
        protected TableLayoutPanel Pnl_InputDisabledFlg;
        protected DmsCheckbox Chk_MustInput;
        protected DmsLabel Lbl_SelectValues;
        protected DmsButton Btn_RegistSet;
        protected DmsButton Btn_Close;

        protected DataTable datGroup = new DataTable();
        protected DataTable datKomoku = new DataTable();
        /// <summary>
        /// Rows pair a group ID with an item ID; a matching row means the group uses that item.
        /// Replaced only by ReadSets.
        /// </summary>
        protected DataTable datSet = new DataTable();
        protected DataTable datSelect = new DataTable();
        /// <summary>選んだ項目がまだグループに設定されていない（登録すると加わる）</summary>
        protected bool isTemp;

        public M0003_Zokusei()
        {
            InitializeComponent();
            // The first data load happens on Load, after the controls are built.
            Load += (s, e) => doRequest("INIT");
        }

        /// <summary>
        /// Every grid column starts locked, and setEnabledControl unlocks only the use column for
        /// writable users. Cell clicks call SelectKomoku through BeginInvoke, so they run after the
        /// spread has finished handling the click.
        /// </summary>
        private void InitializeComponent()
        {
            Lst_Group = new ListView { Name = "Lst_Group", Dock = DockStyle.Fill, View = View.List, MultiSelect = false, HideSelection = false, FullRowSelect = true };
            Lst_Group.ItemSelectionChanged += (s, e) => Lst_Group_ItemSelectionChanged(s, e);
            Txt_GroupName = new DmsTextBox { Name = "Txt_GroupName", Width = 200 };
            Btn_AddGroup = ScreenLayout.Button("Btn_AddGroup", LabelId.LBL_NEW_ADD, (s, e) => doRequest("INSERT_GROUP", s));
            Btn_UpdateGroup = ScreenLayout.Button("Btn_UpdateGroup", "名前変更", (s, e) => doRequest("UPDATE_GROUP_NAME", s));
            Lay_DataKbn = new TableLayoutPanel { Name = "Lay_DataKbn", AutoSize = true, ColumnCount = 2, RowCount = 1, Dock = DockStyle.Top };
            Spr_Komoku = ScreenLayout.Spread("Spr_Komoku", out SheetView sheet);
            ScreenLayout.Columns(sheet, DmsLanguage.GetText("使用"), DmsLanguage.GetText("属性項目"), DmsLanguage.GetText("必須"));
            sheet.Columns[(int)KOMOKU_COLUMNS.USE_FLG].CellType = new CheckBoxCellType();
            sheet.Columns[(int)KOMOKU_COLUMNS.MUST_INPUT_FLG].CellType = new CheckBoxCellType();
            sheet.Columns[(int)KOMOKU_COLUMNS.ZOKUSEI_KOMOKU_NAME].Width = 220;
            for (int i = 0; i < 3; i++) sheet.Columns[i].Locked = true;
            sheet.OperationMode = OperationMode.SingleSelect;
            Spr_Komoku.CellClick += (s, e) => { if (!e.ColumnHeader && e.Row >= 0) BeginInvoke((Action)(() => SelectKomoku(e.Row))); };
            Chk_MustInput = new DmsCheckbox { Name = "Chk_MustInput", AutoSize = true, Text = DmsLanguage.GetText("必須入力") };
            Pnl_InputDisabledFlg = new TableLayoutPanel { Name = "Pnl_InputDisabledFlg", AutoSize = true, ColumnCount = 2, RowCount = 1, Dock = DockStyle.Top };
            Pnl_InputDisabledFlg.Controls.Add(Chk_MustInput, 0, 0);
            Lbl_SelectValues = new DmsLabel { Name = "Lbl_SelectValues", AutoSize = true, Dock = DockStyle.Top };
            Btn_RegistSet = ScreenLayout.Button("Btn_RegistSet", LabelId.TOUROKU, (s, e) => doRequest("UPDATE_SET", s));
            Btn_Close = ScreenLayout.Button("Btn_Close", LabelId.CLOSE, (s, e) => Close());

            Panel left = new Panel { Name = "Pnl_Group", Dock = DockStyle.Left, Width = 320 };
            ScreenLayout.Place(left, Lst_Group, new Control[] { ScreenLayout.Flow("Lay_Group", Txt_GroupName, Btn_AddGroup, Btn_UpdateGroup), Lay_DataKbn });
            Panel detail = new Panel { Name = "Pnl_Detail", Dock = DockStyle.Right, Width = 320 };
            ScreenLayout.Place(detail, null, new Control[] { Pnl_InputDisabledFlg, Lbl_SelectValues, ScreenLayout.Flow("Lay_Set", Btn_RegistSet) });
            ScreenLayout.Place(panel, Spr_Komoku, null, ScreenLayout.Buttons("Lay_Button", Btn_Close));
            panel.Controls.Add(left);
            panel.Controls.Add(detail);
            Spr_Komoku.BringToFront();
            Name = "M0003_Zokusei";
            ClientSize = new Size(1220, 730);
            SetCustomTitle(DmsLanguage.GetText("属性管理"));
        }

        #region 各画面で上書きする処理

        /// <summary>グループを選んだら、そのグループの項目の設定を表示する</summary>
        protected virtual void Lst_Group_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            // Clearing first keeps isTemp and the checkbox state of the previous item from leaking
            // into the newly selected group.
            clearZokuseiControl();
            Txt_GroupName.ResetErrorColor();
            // On a deselect event the text box keeps its old text.
            if (e.IsSelected) Txt_GroupName.Text = e.Item.Text;
            ShowKomokuList();
            setEnabledControl();
        }

        /// <summary>項目を選んだ後：設定（datKomokuType）と選択肢（datKomokuSelect）を表示する</summary>
        protected virtual void after_KomokuSelect(DataTable datKomokuType, DataTable datKomokuSelect)
        {
            // datKomokuType holds the single merged row from SelectKomoku. If the group has no
            // setting row, MUST_INPUT_FLG is empty there, so the box stays unchecked.
            Chk_MustInput.Checked = datKomokuType.Rows.Count > 0 && datKomokuType.Rows[0]["MUST_INPUT_FLG"].ToString() == "1";
            // For choice values A and B this shows "A, B"; with no choices it shows an empty
            // label.
            Lbl_SelectValues.Text = string.Join(", ", datKomokuSelect.Rows.Cast<DataRow>().Select(r => r[nameof(TBM_ZOKUSEI_SELECT.VALUE)].ToString()));
        }

        /// <summary>項目の設定の表示を空にする</summary>
        protected virtual void clearZokuseiControl()
        {
            Chk_MustInput.Checked = false;
            Lbl_SelectValues.Text = "";
            isTemp = false;
            selectedKomoku_Initialize(false);
        }

        /// <summary>項目の設定の入力の使用可否</summary>
        protected virtual void selectedKomoku_Initialize(bool isEnabled)
        {
            // Both inputs need an item to be selected and write access.
            Chk_MustInput.Enabled = isEnabled && isAccessWritable();
            Btn_RegistSet.Enabled = isEnabled && isAccessWritable();
        }

        /// <summary>ボタンの使用可否（更新の権限、グループの選択）</summary>
        protected virtual void setEnabledControl()
        {
            bool writable = isAccessWritable();
            Btn_AddGroup.Enabled = writable;
            Btn_UpdateGroup.Enabled = writable && Lst_Group.SelectedItems.Count > 0;
            Txt_GroupName.Enabled = writable;
            // Only the use column follows write access; the required column stays locked, so
            // required can only be changed through Chk_MustInput.
            Spr_Komoku.ActiveSheet.Columns[(int)KOMOKU_COLUMNS.USE_FLG].Locked = !writable;
        }

        /// <summary>処理毎の要求パラメータ（グループ名・選んだグループと項目・設定）を加える</summary>
        protected virtual void setCustomWebRequestParameters(DmsWebRequest req, string procType, object sender = null, Dictionary<string, object> customPropertyList = null)
        {
            // INIT adds nothing here beyond ProcType.
            switch (procType)
            {
                case "INSERT_GROUP":
                    req.SetParams(REQ_PARAMS.ZOKUSEI_GROUP_NAME, Txt_GroupName.Text.Trim());
                    break;
                case "UPDATE_GROUP_NAME":
                    req.SetParams(REQ_PARAMS.ZOKUSEI_GROUP_ID, getGroup_GroupId());
                    req.SetParams(REQ_PARAMS.ZOKUSEI_GROUP_NAME, Txt_GroupName.Text.Trim());
                    break;
                case "UPDATE_SET":
                    req.SetParams(REQ_PARAMS.ZOKUSEI_GROUP_ID, getGroup_GroupId());
                    // SelectedKomokuId gives "" when no grid row is active.
                    req.SetParams(REQ_PARAMS.ZOKUSEI_KOMOKU_ID, SelectedKomokuId());
                    // グループにない項目は加え、グループの項目は使用が付いている間だけ残す
                    int row = Spr_Komoku.ActiveSheet.ActiveRowIndex;
                    // && binds tighter than ||. An item not yet in the group (isTemp) is always
                    // sent as "1". An existing item is sent as "1" only while its use cell is
                    // checked, so unchecking it and registering sends "0".
                    req.SetParams(REQ_PARAMS.USE_FLG, isTemp || row >= 0 && Equals(Spr_Komoku.ActiveSheet.Cells[row, (int)KOMOKU_COLUMNS.USE_FLG].Value, true) ? "1" : "0");
                    req.SetParams(REQ_PARAMS.MUST_INPUT_FLG, Chk_MustInput.Checked ? "1" : "0");
                    break;
            }
            // Extra parameters are added after the procType-specific ones.
            if (customPropertyList != null) foreach (var kv in customPropertyList) req.SetParams(kv.Key, kv.Value);
        }

        /// <summary>初期表示の応答：グループ・項目・設定・選択肢を取り込んで表示する</summary>
        protected virtual void doRequestCompProcInit(DmsWebRequest req)
        {
            // Table adds any missing column, so the later column lookups work even when a list is
            // absent from the response.
            datKomoku = Table(req, LOAD_RES_PARAMS.ZokuseiKomokuList, nameof(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID), "ZOKUSEI_KOMOKU_NAME", nameof(TBM_ZOKUSEI_KOMOKU.LABEL_SPAN));
            datSelect = Table(req, LOAD_RES_PARAMS.ZokuseiSelectList, nameof(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID), nameof(TBM_ZOKUSEI_SELECT.VALUE));
            // Sets must be read before ShowGroups, which may redraw the grid from datSet.
            ReadSets(req);
            // A null key selects no group, so the grid is shown empty.
            ShowGroups(req, null);
        }

        /// <summary>グループ追加の応答：一覧を表示し直して追加したグループを選ぶ</summary>
        protected virtual void doRequestCompInsertZokuseiGroup(DmsWebRequest req) => ShowGroups(req, Txt_GroupName.Text.Trim());

        /// <summary>グループ名変更の応答：一覧を表示し直す</summary>
        protected virtual void doRequestCompProcUpdateZokuseiGroup(DmsWebRequest req) => ShowGroups(req, getGroup_GroupId());

        /// <summary>処理の失敗（errType -1:通信失敗 1:エラーのメッセージ）。メッセージは表示済み。</summary>
        protected virtual void doRequestFailProc(DmsWebRequest req, string procType, int errType)
        {
            // Only the name-related operations mark the text box; other failures only get the
            // message already shown.
            if (procType == "INSERT_GROUP" || procType == "UPDATE_GROUP_NAME") Txt_GroupName.SetErrorColor();
        }

        #endregion

        /// <summary>procType の要求を送り、結果に応じた処理を呼ぶ</summary>
        protected void doRequest(string procType, object sender = null, Dictionary<string, object> customPropertyList = null)
        {
            try
            {
                // A blank or whitespace-only name stops the request before anything is sent.
                if ((procType == "INSERT_GROUP" || procType == "UPDATE_GROUP_NAME") && Txt_GroupName.Text.Trim() == "")
                {
                    Txt_GroupName.SetErrorColor();
                    DMSMessageBox.ShowMessage(this, MessageId.E0001, DmsLanguage.GetText("属性グループ名"));
                    return;
                }
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    req.WebAPI = CustomWebAPI.M0003_ZokuseiMaster;
                    // INIT is a load; every other procType is an update.
                    req.ProcId = procType == "INIT" ? ProcDefine.LOAD : ProcDefine.UPDATE;
                    req.SetParams(REQ_PARAMS.ProcType, procType);
                    setCustomWebRequestParameters(req, procType, sender, customPropertyList);
                    // .Result blocks until the post finishes; a failed post is reported as errType
                    // -1.
                    if (!req.DoPostAsync(true).Result) { doRequestFailProc(req, procType, -1); return; }
                    if (!DmsMessage.IsCanContinu(req.ResMessageId)) { doRequestFailProc(req, procType, 1); return; }
                    switch (procType)
                    {
                        case "INIT": doRequestCompProcInit(req); break;
                        // ShowGroups selects the new group by its name, then ReselectGroup
                        // refreshes the grid and the detail panel for it.
                        case "INSERT_GROUP": doRequestCompInsertZokuseiGroup(req); ReselectGroup(); break;
                        case "UPDATE_GROUP_NAME": doRequestCompProcUpdateZokuseiGroup(req); ReselectGroup(); break;
                        case "UPDATE_SET":
                            ReadSets(req);
                            // The active row is captured before ShowKomokuList rewrites the sheet,
                            // so the same item can be selected again. SelectKomoku then recomputes
                            // isTemp; an item just added becomes false.
                            int row = Spr_Komoku.ActiveSheet.ActiveRowIndex;
                            ShowKomokuList();
                            if (row >= 0) SelectKomoku(row);
                            break;
                    }
                }
                // Skipped when the name check or the request fails, because those paths return
                // early.
                setEnabledControl();
            }
            catch (Exception ex)
            {
                // Also catches exceptions from the blocking .Result and from the completion
                // handlers.
                ShowException(ex);
            }
        }

        /// <summary>選んでいるグループのID（無ければ ""）</summary>
        protected string getGroup_GroupId() => Lst_Group.SelectedItems.Count > 0 ? Lst_Group.SelectedItems[0].Name : "";

        /// <summary>エラーになったグループ名（メッセージの埋め込み文字列、無ければ入力したグループ名）</summary>
        protected string getErrorGroupName(DmsWebRequest req) =>
            req.ResMessageArgs != null && req.ResMessageArgs.Length > 0 ? req.ResMessageArgs[0] : Txt_GroupName.Text.Trim();

        /// <summary>グループ名の入力がエラーのグループ名ならエラー色にする</summary>
        protected void setErrorColorToGroupName(string groupName)
        {
            // An empty groupName always marks the box; otherwise the box is marked only when the
            // typed name equals the failing name.
            if (Txt_GroupName.Text.Trim() == groupName || string.IsNullOrEmpty(groupName)) { Txt_GroupName.SetErrorColor(); Txt_GroupName.Focus(); }
        }

        /// <summary>コンボボックスに表の行を選択肢として設定する（isClear なら先に選択肢を消す）</summary>
        protected void setComboBoxData(ComboBox combo, DataTable table, string displayMember, string valueMember, bool isClear)
        {
            if (isClear) { combo.DataSource = null; combo.Items.Clear(); }
            if (table == null) return;
            // A DmsComboBox is filled by its own setDataTable and skips the generic binding below.
            if (combo is DmsComboBox dms) { dms.setDataTable(table, displayMember, valueMember); return; }
            combo.DisplayMember = displayMember;
            combo.ValueMember = valueMember;
            // Binding to a copy keeps later changes to the source table out of the combo.
            combo.DataSource = table.Copy();
        }

        private static DataTable Table(DmsWebRequest req, LOAD_RES_PARAMS key, params string[] columns)
        {
            // A missing or null payload becomes an empty table instead of null.
            DataTable table = req.DeserializeObject<DataTable>(key.ToString()) ?? new DataTable();
            // Added columns use DataColumnCollection.Add(string), which gives them the string
            // type.
            foreach (string c in columns) if (!table.Columns.Contains(c)) table.Columns.Add(c);
            return table;
        }

        private void ReadSets(DmsWebRequest req)
        {
            // Without this key in the response, the previous datSet stays in use.
            if (req.DataTableContainsKey(LOAD_RES_PARAMS.ZokuseiSetList.ToString()))
                datSet = Table(req, LOAD_RES_PARAMS.ZokuseiSetList, nameof(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID), nameof(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID), "MUST_INPUT_FLG", "UPDATE_DISABLED_FLG");
        }

        /// <summary>グループの一覧を表示し、selectKey（ID または名前）のグループを選ぶ</summary>
        private void ShowGroups(DmsWebRequest req, string selectKey)
        {
            // Without this key, the previous datGroup is shown again.
            if (req.DataTableContainsKey(LOAD_RES_PARAMS.ZokuseiGroupList.ToString()))
                datGroup = Table(req, LOAD_RES_PARAMS.ZokuseiGroupList, nameof(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID), nameof(TBM_ZOKUSEI_GROUP_NAME.ZOKUSEI_GROUP_NAME));
            Lst_Group.Items.Clear();
            foreach (DataRow r in datGroup.Rows)
            {
                // The item key becomes ListViewItem.Name, so Name holds the group ID that
                // getGroup_GroupId returns. -1 means no image.
                ListViewItem item = Lst_Group.Items.Add(r[nameof(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID)].ToString(), r[nameof(TBM_ZOKUSEI_GROUP_NAME.ZOKUSEI_GROUP_NAME)].ToString(), -1);
                // Matches by ID after a rename, or by name after an insert, because the new ID is
                // not known on the client.
                if (selectKey != null && (item.Name == selectKey || item.Text == selectKey)) item.Selected = true;
            }
            // With nothing selected the groupId is "", so ShowKomokuList empties the grid.
            if (Lst_Group.SelectedItems.Count == 0) ShowKomokuList();
        }

        /// <summary>選んでいるグループを選び直す（画面毎の応答の取り込みの後、その内容でグループを表示する）</summary>
        private void ReselectGroup()
        {
            // Replays the selection handler as if the user had just selected the item.
            if (Lst_Group.SelectedItems.Count > 0)
                Lst_Group_ItemSelectionChanged(Lst_Group, new ListViewItemSelectionChangedEventArgs(Lst_Group.SelectedItems[0], Lst_Group.SelectedItems[0].Index, true));
        }

        /// <summary>選んだグループでの各項目の使用・必須を表示する</summary>
        private void ShowKomokuList()
        {
            string groupId = getGroup_GroupId();
            SheetView sheet = Spr_Komoku.ActiveSheet;
            // With no group selected the grid has zero rows; otherwise it has one row per
            // datKomoku row, in the same order.
            sheet.RowCount = groupId == "" ? 0 : datKomoku.Rows.Count;
            for (int r = 0; r < sheet.RowCount; r++)
            {
                DataRow komoku = datKomoku.Rows[r];
                // The item counts as used when a set row exists; its flag fills the required
                // column.
                DataRow set = SetRows(groupId, komoku[nameof(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID)].ToString()).FirstOrDefault();
                sheet.Cells[r, (int)KOMOKU_COLUMNS.USE_FLG].Value = set != null;
                sheet.Cells[r, (int)KOMOKU_COLUMNS.ZOKUSEI_KOMOKU_NAME].Text = komoku["ZOKUSEI_KOMOKU_NAME"].ToString();
                sheet.Cells[r, (int)KOMOKU_COLUMNS.MUST_INPUT_FLG].Value = set != null && set["MUST_INPUT_FLG"].ToString() == "1";
            }
        }

        /// <summary>
        /// IDs are compared as strings on both sides.
        /// </summary>
        private IEnumerable<DataRow> SetRows(string groupId, string komokuId) => datSet.Rows.Cast<DataRow>().Where(s =>
            s[nameof(TBM_ZOKUSEI_GROUP.ZOKUSEI_GROUP_ID)].ToString() == groupId && s[nameof(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID)].ToString() == komokuId);

        private string SelectedKomokuId()
        {
            int row = Spr_Komoku.ActiveSheet.ActiveRowIndex;
            // An active row outside datKomoku yields "".
            return row >= 0 && row < datKomoku.Rows.Count ? datKomoku.Rows[row][nameof(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID)].ToString() : "";
        }

        /// <summary>項目を選ぶ：設定（項目の定義と、このグループでの設定を合わせた一行）と選択肢を渡す</summary>
        private void SelectKomoku(int row)
        {
            string groupId = getGroup_GroupId();
            // Does nothing without a group or with an out-of-range row.
            if (groupId == "" || row < 0 || row >= datKomoku.Rows.Count) return;
            string komokuId = datKomoku.Rows[row][nameof(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID)].ToString();
            // Clone copies only the set columns; the item columns not yet present are added next,
            // so one row can hold both.
            DataTable type = datSet.Clone();
            foreach (DataColumn c in datKomoku.Columns) if (!type.Columns.Contains(c.ColumnName)) type.Columns.Add(c.ColumnName);
            DataRow set = SetRows(groupId, komokuId).FirstOrDefault();
            DataRow typeRow = type.NewRow();
            foreach (DataColumn c in datKomoku.Columns) typeRow[c.ColumnName] = datKomoku.Rows[row][c];
            // Set values are written after the item values, so columns present in both tables,
            // such as the item ID, take the set's value.
            if (set != null) foreach (DataColumn c in datSet.Columns) typeRow[c.ColumnName] = set[c];
            type.Rows.Add(typeRow);
            DataTable select = datSelect.Clone();
            // Keeps only the choices of this item; the comparison is by string ID.
            foreach (DataRow s in datSelect.Rows) if (s[nameof(TBM_ZOKUSEI_KOMOKU.ZOKUSEI_KOMOKU_ID)].ToString() == komokuId) select.ImportRow(s);
            // true means registering will add the item to the group (see the USE_FLG rule in
            // setCustomWebRequestParameters).
            isTemp = set == null;
            selectedKomoku_Initialize(true);
            // Passes the merged row and this item's choices to after_KomokuSelect, which fills the
            // checkbox and the choice label.
            after_KomokuSelect(type, select);
        }
    }
}
