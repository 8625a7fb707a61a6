/*
 * Edits a copy of the role/program permission table in a spread. On load, missing fixed columns
 * are added and each table column is bound to a sheet column: fixed columns except the role name
 * are hidden, and permission columns get combo editors. Logically deleted rows are filtered out,
 * and a ColumnChanging handler records edits. The add and delete buttons change rows and flags
 * directly, and OK checks the role names and exposes the table only when something changed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:M0004（ロール設定）
    /// ロール毎の画面（プログラム）の権限を一覧で編集する。
    /// 一覧の表（ロールページ表）は先頭に FixedColumns の列、その後にプログラムID 毎の列（値は権限ID、見出しは列の Caption）を持つ。
    /// 追加したロールは STORE、名前を変えたロールは RETURN_KYOKA、削除したロールは RETURN を "1" にする。
    /// </summary>
    public class M0004_Roll : DmsBaseForm
    {
        /// <summary>ロールページ表の先頭の列（この順）</summary>
        public static readonly string[] FixedColumns =
        {
            nameof(TBM_ROLL.ROLL_NAME), nameof(TBM_ROLL.ROLL_ID), nameof(M0004_User.COLUMNS_ROLLPG.STORE),
            nameof(M0004_User.COLUMNS_ROLLPG.RETURN_KYOKA), nameof(M0004_User.COLUMNS_ROLLPG.RETURN),
        };

        protected DmsSpread Spr_Roll;
        /// <summary>下のボタン列（0:追加 1:削除 2:派生画面用 3:OK 4:キャンセル）</summary>
        protected TableLayoutPanel Lay_Button;
        protected DmsButton Btn_AddRoll;
        protected DmsButton Btn_DelRoll;
        protected DmsButton Btn_Regist;
        protected DmsButton Btn_Cancel;

        /// <summary>編集中のロールページ表</summary>
        protected DataTable editRollPg;
        /// <summary>ユーザ一覧（ROLL_ID 列。使用中のロールは削除できない）</summary>
        protected DataTable userList;
        /// <summary>権限の選択肢（値と名称）</summary>
        protected DataTable accessList;

        /// <summary>参照のみ（編集不可）</summary>
        public bool isReadOnly { get; set; }

        /// <summary>OK で閉じたときの編集後のロールページ表（変更なし・キャンセルは null）</summary>
        public DataTable EditedRollPgList { get; protected set; }

        /// <summary>
        /// Set by column edits, add and delete, and read on OK to decide whether EditedRollPgList
        /// is null.
        /// </summary>
        private bool changed;

        public M0004_Roll() : this(new DataTable(), new DataTable(), new DataTable()) { }

        public M0004_Roll(DataTable RollPgList, DataTable UserList, DataTable AccessList)
        {
            // Copying leaves the caller's table untouched until it reads EditedRollPgList.
            // RollPgList must not be null, while null user and access lists fall back to empty
            // tables.
            editRollPg = RollPgList.Copy();
            userList = UserList ?? new DataTable();
            accessList = AccessList ?? new DataTable();
            InitializeComponent();
        }

        /// <summary>
        /// Button column 2 is left empty, as the field comment describes.
        /// </summary>
        private void InitializeComponent()
        {
            Spr_Roll = ScreenLayout.Spread("Spr_Roll", out SheetView sheet);
            Btn_AddRoll = ScreenLayout.Button("Btn_AddRoll", LabelId.LBL_NEW_ADD, Btn_AddRoll_Click);
            Btn_DelRoll = ScreenLayout.Button("Btn_DelRoll", LabelId.LBL_DELETE, Btn_DelRoll_Click);
            Btn_Regist = ScreenLayout.Button("Btn_Regist", LabelId.OK, Btn_Regist_Click);
            Btn_Cancel = ScreenLayout.Button("Btn_Cancel", LabelId.CANCEL, (s, e) => Close());
            Lay_Button = new TableLayoutPanel { Name = "Lay_Button", AutoSize = true, ColumnCount = 5, RowCount = 1 };
            Lay_Button.Controls.Add(Btn_AddRoll, 0, 0);
            Lay_Button.Controls.Add(Btn_DelRoll, 1, 0);
            Lay_Button.Controls.Add(Btn_Regist, 3, 0);
            Lay_Button.Controls.Add(Btn_Cancel, 4, 0);
            ScreenLayout.Place(panel, Spr_Roll, null, Lay_Button);
            Name = "M0004_Roll";
            ClientSize = new Size(900, 500);
            SetCustomTitle(DmsLanguage.GetText("ロール設定"), true, true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Missing fixed columns are appended after the existing ones, so later reads of STORE,
            // RETURN and RETURN_KYOKA always find a column.
            foreach (string col in FixedColumns.Where(c => !editRollPg.Columns.Contains(c))) editRollPg.Columns.Add(col);
            string value = ScreenLayout.PickColumn(accessList, 0, nameof(TBM_ROLL_PG.PG_AUTH_ID), nameof(TBM_KUBUN.KUBUN_ID), nameof(TBM_KUBUN.ID));
            // When no display-name column is picked, the combo shows the stored IDs.
            string text = ScreenLayout.PickColumn(accessList, 1, "KOMOKU_NAME", nameof(TBM_KUBUN.KUBUN_NAME), nameof(TBM_KUBUN.NAME)) ?? value;
            SheetView sheet = Spr_Roll.ActiveSheet;
            sheet.ColumnCount = editRollPg.Columns.Count;
            for (int i = 0; i < editRollPg.Columns.Count; i++)
            {
                DataColumn col = editRollPg.Columns[i];
                sheet.BindDataColumn(i, col.ColumnName);
                // Column 0's header is always the localized role name, whatever column sits there.
                // The others use Caption, which defaults to the column name.
                sheet.ColumnHeader.Cells[0, i].Text = i == 0 ? DmsLanguage.GetText("ロール名") : col.Caption;
                sheet.Columns[i].Visible = i == 0 || !FixedColumns.Contains(col.ColumnName);
                sheet.Columns[i].Width = i == 0 ? 150 : 90;
                sheet.Columns[i].Locked = isReadOnly || !sheet.Columns[i].Visible;   // 隠した列 (ロールIDと印) には貼り付けない
                // Fixed columns keep the default cell type, and so do all columns when the access
                // list has no value column.
                if (FixedColumns.Contains(col.ColumnName) || value == null) continue;
                // The combo shows names but writes the matching IDs into the table, so cells hold
                // permission IDs.
                sheet.Columns[i].CellType = new ComboBoxCellType
                {
                    Items = accessList.Rows.Cast<DataRow>().Select(r => r[text].ToString()).ToArray(),
                    ItemData = accessList.Rows.Cast<DataRow>().Select(r => r[value].ToString()).ToArray(),
                    EditorValue = EditorValue.ItemData,
                };
            }
            // Rows whose RETURN is "1" disappear from the default view. ISNULL makes a missing
            // RETURN compare as '', so new rows stay visible.
            editRollPg.DefaultView.RowFilter = "ISNULL(" + nameof(M0004_User.COLUMNS_ROLLPG.RETURN) + ", '') <> '1'";
            sheet.DataSource = editRollPg;
            // Attached after binding, so setting up the sheet never counts as a change.
            editRollPg.ColumnChanging += EditRollPg_ColumnChanging;
            Btn_AddRoll.Enabled = Btn_DelRoll.Enabled = Btn_Regist.Enabled = !isReadOnly;
        }

        /// <summary>ロール名・権限が変わった (入力でも貼り付けでも) ことを覚え、ロール名を変えた既存ロールに名前変更の印を付ける</summary>
        private void EditRollPg_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            string name = e.Column.ColumnName;
            // Ignores hidden fixed columns, detached rows (such as a NewRow being filled in add)
            // and values that are not actually changing. That early return also stops the
            // RETURN_KYOKA write below from re-entering.
            if ((name != nameof(TBM_ROLL.ROLL_NAME) && FixedColumns.Contains(name)) || e.Row.RowState == DataRowState.Detached || Equals(e.Row[e.Column], e.ProposedValue)) return;
            changed = true;
            // Only rows that already existed get the rename flag; new rows carry STORE "1"
            // instead.
            if (name == nameof(TBM_ROLL.ROLL_NAME) && e.Row[nameof(M0004_User.COLUMNS_ROLLPG.STORE)].ToString() != "1")
                e.Row[nameof(M0004_User.COLUMNS_ROLLPG.RETURN_KYOKA)] = "1";
        }

        /// <summary>ロールを追加する（新しいロールID、権限は選択肢の先頭）</summary>
        protected virtual void Btn_AddRoll_Click(object sender, EventArgs e)
        {
            // Non-numeric IDs count as 0, and logically deleted rows stay in the table, so their
            // IDs are not reused: IDs "1", "3", "x" give 4.
            int max = editRollPg.Rows.Cast<DataRow>().Select(r => int.TryParse(r[nameof(TBM_ROLL.ROLL_ID)].ToString(), out int n) ? n : 0)
                .DefaultIfEmpty(0).Max();
            DataRow row = editRollPg.NewRow();
            row[nameof(TBM_ROLL.ROLL_ID)] = (max + 1).ToString();
            row[nameof(TBM_ROLL.ROLL_NAME)] = "";
            row[nameof(M0004_User.COLUMNS_ROLLPG.STORE)] = "1";
            // With an empty access list, every permission column of the new role is "".
            string first = accessList.Rows.Count > 0 ? accessList.Rows[0][ScreenLayout.PickColumn(accessList, 0, nameof(TBM_ROLL_PG.PG_AUTH_ID), nameof(TBM_KUBUN.KUBUN_ID), nameof(TBM_KUBUN.ID))].ToString() : "";
            foreach (DataColumn col in editRollPg.Columns) if (!FixedColumns.Contains(col.ColumnName)) row[col] = first;
            editRollPg.Rows.Add(row);
            changed = true;
            SheetView sheet = Spr_Roll.ActiveSheet;
            // Activates column 0 of the last sheet row so a name can be typed.
            sheet.SetActiveCell(sheet.RowCount - 1, 0);
        }

        /// <summary>選んだロールを削除する（ユーザが使っているロールは削除できない）</summary>
        protected virtual void Btn_DelRoll_Click(object sender, EventArgs e)
        {
            DataRow row = Spr_Roll.ActiveSheet.GetDataRow(Spr_Roll.ActiveSheet.ActiveRowIndex);
            if (row == null) return;
            string rollId = row[nameof(TBM_ROLL.ROLL_ID)].ToString();
            // A role counts as used when a non-deleted user row has that ROLL_ID and its DEL_FLG
            // is not "1". A user list without ROLL_ID never blocks deletion.
            bool used = userList.Columns.Contains(nameof(TBM_USER.ROLL_ID)) && userList.Rows.Cast<DataRow>().Any(u =>
                u.RowState != DataRowState.Deleted && rollId == u[nameof(TBM_USER.ROLL_ID)].ToString()
                && !(userList.Columns.Contains(nameof(COMMON.DEL_FLG)) && u[nameof(COMMON.DEL_FLG)].ToString() == "1"));
            if (used)
            {
                DMSMessageBox.ShowMessage(this, "E0094", row[nameof(TBM_ROLL.ROLL_NAME)]);
                return;
            }
            // Rows added in this session are removed outright. Existing rows are flagged RETURN
            // "1", which the row filter then hides.
            if (row[nameof(M0004_User.COLUMNS_ROLLPG.STORE)].ToString() == "1") editRollPg.Rows.Remove(row);
            else row[nameof(M0004_User.COLUMNS_ROLLPG.RETURN)] = "1";
            changed = true;
        }

        /// <summary>ロール名を確かめ、編集結果を返して閉じる</summary>
        protected virtual void Btn_Regist_Click(object sender, EventArgs e)
        {
            // Commits any cell still being typed, so the name check sees it and ColumnChanging
            // records it.
            Spr_Roll.StopCellEditing();
            // Logically deleted rows are ignored, and a whitespace-only name counts as blank.
            DataRow blank = editRollPg.Rows.Cast<DataRow>().FirstOrDefault(r => r[nameof(M0004_User.COLUMNS_ROLLPG.RETURN)].ToString() != "1"
                && string.IsNullOrWhiteSpace(r[nameof(TBM_ROLL.ROLL_NAME)].ToString()));
            if (blank != null)
            {
                DMSMessageBox.ShowMessage(this, MessageId.E0001, DmsLanguage.GetText("ロール名"));
                return;
            }
            // When something changed, the working copy itself is returned, with its STORE,
            // RETURN_KYOKA and RETURN flags.
            EditedRollPgList = changed ? editRollPg : null;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
