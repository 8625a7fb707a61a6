/*
 * Edits one user's details in one of two modes. With LoginUserEdit set, load fetches the logged-in
 * user and the role list from the server, and register posts the edited values back. Otherwise the
 * caller sets UserRow and RollList before showing the dialog, and register returns an edited copy
 * of that row through EditedRow. Load clears the controls, fills them from the row, then derives
 * isNewUser and isSSORelation, which decide which controls are enabled and which inputs are
 * required. Value, First and Set touch only columns the row's table actually has, so tables with
 * different column sets all work.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;

namespace DrawingManagement.Window
{
    /// <summary>
    /// 画面ID:M0004（ユーザ設定）
    /// ユーザ管理画面からは一人のユーザの行（UserRow）を編集して EditedRow に返す。
    /// ログイン中のユーザ自身の編集（LoginUserEdit）では自分の情報を読み込み、サーバに保存する。
    /// 入力欄は Lay_Screen の一列に上から並ぶ（ラベルと入力欄が交互の行）。
    /// </summary>
    public class M0004_Dialog : DmsBaseForm
    {
        /// <summary>
        /// Enum member names become the parameter keys through ToString, so renaming a member
        /// changes what is sent to the server.
        /// </summary>
        protected enum LOAD_REQ_PARAMS { API_NAME, USER_ID }
        protected enum LOAD_RES_PARAMS { USER, RollList }
        protected enum SAVE_REQ_PARAMS { API_NAME }

        protected TableLayoutPanel Lay_Screen;
        protected FlowLayoutPanel Lay_Chk;
        protected DmsTextBox Txt_UserId;
        protected DmsTextBox Txt_UserName;
        protected DmsTextBox Txt_UserNameKana;
        protected DmsTextBox Txt_MailAddress;
        protected DmsTextBox Txt_Password;
        protected DmsLabel Lbl_PasswordRule;
        /// <summary>元のパスワード（暗号化済み。表示しない）</summary>
        protected DmsLabel Lbl_OriginalPassword;
        protected DmsComboBox Cmb_Roll;
        protected DmsCheckbox Chk_Admin;
        protected DmsCheckbox Chk_DelFlg;
        protected DmsButton Btn_Regist;
        protected DmsButton Btn_Cancel;

        /// <summary>編集するユーザ（新規は空の行）</summary>
        protected DataRow receiveUser;
        /// <summary>選べるロール（ROLL_ID, ROLL_NAME）</summary>
        protected DataTable receiveRollList = new DataTable();
        /// <summary>ログイン中のユーザ自身の編集か</summary>
        protected bool receiveLoginUserEdit;
        /// <summary>編集結果（登録で閉じたときだけ）</summary>
        protected DataRow returnUser;
        /// <summary>
        /// True when there is no row or its USER_ID reads as empty. It is set once in load and read
        /// by the enabling, required-input and duplicate-ID checks.
        /// </summary>
        protected bool isNewUser;
        /// <summary>
        /// Copied from isReadOnly in initControl, so changing isReadOnly after load has no effect.
        /// </summary>
        protected bool isRead;
        /// <summary>
        /// True only for an existing user whose SSO_RELATION is "1". It disables the password box
        /// and removes the password from the required inputs.
        /// </summary>
        protected bool isSSORelation;

        /// <summary>登録済みの全ユーザID（新規ユーザのID重複チェック用）</summary>
        public List<string> AllUserId { get; set; } = new List<string>();
        /// <summary>
        /// Must be set before showing in the caller-row mode. In self-edit mode, load may replace
        /// it with the server's row.
        /// </summary>
        public DataRow UserRow { set => receiveUser = value; }
        /// <summary>
        /// A null list is stored as an empty table, so load's column check never sees null.
        /// </summary>
        public DataTable RollList { set => receiveRollList = value ?? new DataTable(); }
        public bool LoginUserEdit { set => receiveLoginUserEdit = value; }
        /// <summary>参照のみ</summary>
        public bool isReadOnly { get; set; }
        /// <summary>編集後のユーザの行（キャンセルは null）</summary>
        public DataRow EditedRow => returnUser;

        public M0004_Dialog()
        {
            InitializeComponent();
            GamenId = DmsCommonConstValue.FormId.M0004P;
            // The lambda calls the virtual handler, so an override in a derived form runs instead.
            Load += (s, e) => M0004_Dialog_Load(s, e);
        }

        /// <summary>
        /// The order of the rows array fixes the top-to-bottom order. Each control gets its own
        /// auto-sized row in the single full-width column.
        /// </summary>
        private void InitializeComponent()
        {
            Txt_UserId = new DmsTextBox { Name = "Txt_UserId", Dock = DockStyle.Fill, MaxLength = 20 };
            Txt_UserName = new DmsTextBox { Name = "Txt_UserName", Dock = DockStyle.Fill };
            Txt_UserNameKana = new DmsTextBox { Name = "Txt_UserNameKana", Dock = DockStyle.Fill };
            Txt_MailAddress = new DmsTextBox { Name = "Txt_MailAddress", Dock = DockStyle.Fill };
            Txt_Password = new DmsTextBox { Name = "Txt_Password", Dock = DockStyle.Fill, UseSystemPasswordChar = true };
            Lbl_PasswordRule = new DmsLabel { Name = "Lbl_PasswordRule", AutoSize = true, Text = DmsLanguage.GetText("(変更する場合のみ入力)") };
            Lbl_OriginalPassword = new DmsLabel { Name = "Lbl_OriginalPassword", Visible = false };
            Cmb_Roll = new DmsComboBox { Name = "Cmb_Roll", Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
            Chk_Admin = new DmsCheckbox { Name = "Chk_Admin", AutoSize = true, Text = DmsLanguage.GetText("管理者") };
            Chk_DelFlg = new DmsCheckbox { Name = "Chk_DelFlg", AutoSize = true, Text = DmsLanguage.GetText(LabelId.LBL_DELETE) };
            Lay_Chk = new FlowLayoutPanel { Name = "Lay_Chk", AutoSize = true, Dock = DockStyle.Fill };
            Lay_Chk.Controls.Add(Chk_Admin);
            Btn_Regist = ScreenLayout.Button("Btn_Regist", LabelId.TOUROKU, (s, e) => Btn_Regist_Click(s, e));
            Btn_Cancel = ScreenLayout.Button("Btn_Cancel", LabelId.CANCEL, (s, e) => Close());

            Control[] rows =
            {
                Caption("ユーザID"), Txt_UserId, Caption("ユーザ名"), Txt_UserName, Caption("フリガナ"), Txt_UserNameKana,
                Caption("メールアドレス"), Txt_MailAddress, Caption("パスワード"), Txt_Password, Lbl_PasswordRule, Lbl_OriginalPassword,
                Caption("ロール"), Cmb_Roll, Lay_Chk, Chk_DelFlg,
            };
            Lay_Screen = new TableLayoutPanel { Name = "Lay_Screen", Dock = DockStyle.Fill, ColumnCount = 1, RowCount = rows.Length, Padding = new Padding(10) };
            Lay_Screen.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            for (int i = 0; i < rows.Length; i++)
            {
                Lay_Screen.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                Lay_Screen.Controls.Add(rows[i], 0, i);
            }
            ScreenLayout.Place(panel, Lay_Screen, null, ScreenLayout.Buttons("Lay_Button", Btn_Regist, Btn_Cancel));
            Name = "M0004_Dialog";
            ClientSize = new Size(390, 600);
            SetCustomTitle(DmsLanguage.GetText("ユーザ設定"), true, true);
        }

        private static DmsLabel Caption(string text) => new DmsLabel { AutoSize = true, Text = DmsLanguage.GetText(text) };

        #region 各画面で上書きする処理

        /// <summary>画面ロード：自分の編集なら自分の情報とロールを読み込み、表示する</summary>
        protected virtual async void M0004_Dialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Clears everything first, so the server data or the caller's row is written onto
                // empty controls.
                initControl();
                if (receiveLoginUserEdit)
                {
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        req.ProcId = ProcDefine.P01;
                        req.WebAPI = WebAPIDefine.Common;
                        req.SetParams(LOAD_REQ_PARAMS.API_NAME.ToString(), "LOAD_USER");
                        req.SetParams(LOAD_REQ_PARAMS.USER_ID.ToString(), UserInfo.GetInstance().UserId);
                        // If the post fails or its message does not allow continuing, the dialog
                        // closes before it is shown.
                        if (!await req.DoPostAsync() || !DmsMessage.IsCanContinu(req.ResMessageId)) { Close(); return; }
                        DataTable table = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.USER.ToString());
                        // Only the first returned row is used. With no rows, receiveUser keeps its
                        // previous value, which may be null and then makes the user count as new.
                        if (table != null && table.Rows.Count > 0) receiveUser = table.Rows[0];
                        // A null result becomes an empty table, so the combo is not bound at the
                        // next step.
                        receiveRollList = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RollList.ToString()) ?? new DataTable();
                    }
                }
                // The combo is bound only when the list has a ROLL_ID column; otherwise it is left
                // unbound.
                if (receiveRollList.Columns.Contains(nameof(TBM_ROLL.ROLL_ID)))
                    Cmb_Roll.setDataTable(receiveRollList, nameof(TBM_ROLL.ROLL_NAME), nameof(TBM_ROLL.ROLL_ID));
                // Value returns "" for a null row or a missing column, so a table without USER_ID
                // also counts as new.
                isNewUser = receiveUser == null || Value(nameof(TBM_USER.USER_ID)) == "";
                isSSORelation = !isNewUser && Value(nameof(TBM_USER.SSO_RELATION)) == "1";
                if (!isNewUser) setUserData();
                // The "only when changing" hint appears only for existing users, where an empty
                // password keeps the stored one.
                Lbl_PasswordRule.Visible = !isNewUser;
                setEnabledControl();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>登録：入力を確かめ、自分の編集ならサーバに保存し、そうでなければ編集結果の行を作って閉じる</summary>
        protected virtual async void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                resetErrorColor();
                resetStatusTxt();
                // checkInput shows its own message and focuses the first empty field.
                if (!checkInput()) return;
                // In self-edit mode the dialog closes only when the server answers I0001,
                // otherwise it stays open. The early return means EditedRow stays null in this
                // mode.
                if (receiveLoginUserEdit)
                {
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        req.ProcId = ProcDefine.P03;
                        req.WebAPI = WebAPIDefine.Common;
                        req.SetParams(SAVE_REQ_PARAMS.API_NAME.ToString(), "SAVE_USER");
                        req.SetParams(nameof(TBM_USER.USER_ID), Txt_UserId.Text);
                        req.SetParams(nameof(TBM_USER.NAME_DISP), Txt_UserName.Text);
                        req.SetParams(nameof(TBM_USER.USER_KANA), Txt_UserNameKana.Text);
                        req.SetParams(nameof(TBM_USER.MAIL_ADDRESS), Txt_MailAddress.Text);
                        req.SetParams(nameof(TBM_USER.PASSWORD), editPassword());
                        req.SetParams(nameof(TBM_USER.ROLL_ID), Cmb_Roll.SelectedValue);
                        if (await req.DoPostAsync() && req.ResMessageId == MessageId.I0001) { DialogResult = DialogResult.OK; Close(); }
                    }
                    return;
                }
                // The duplicate-ID and deletability checks run only in caller-row mode.
                if (!checkUserIdExists(Txt_UserId.Text)) return;
                if (Chk_DelFlg.Checked && !checkDeletableUser(Txt_UserId.Text)) return;
                // NewRow gives a detached row of the same table, and copying ItemArray keeps every
                // column this dialog does not edit.
                returnUser = receiveUser.Table.NewRow();
                returnUser.ItemArray = receiveUser.ItemArray;
                // Set skips columns the table lacks, so both the name and kana pairs are written,
                // and whichever column exists gets the value.
                Set(nameof(TBM_USER.USER_ID), Txt_UserId.Text);
                Set(nameof(TBM_USER.USER_NAME), Txt_UserName.Text);
                Set(nameof(TBM_USER.NAME_DISP), Txt_UserName.Text);
                Set(nameof(TBM_USER.USER_FURIGANA), Txt_UserNameKana.Text);
                Set(nameof(TBM_USER.USER_KANA), Txt_UserNameKana.Text);
                Set(nameof(TBM_USER.MAIL_ADDRESS), Txt_MailAddress.Text);
                Set(nameof(TBM_USER.PASSWORD), editPassword());
                // With nothing selected, the role ID is stored as "".
                Set(nameof(TBM_USER.ROLL_ID), Cmb_Roll.SelectedValue?.ToString() ?? "");
                Set(nameof(TBM_ROLL.ROLL_NAME), Cmb_Roll.Text);
                Set(nameof(TBM_USER.ADMIN_FLG), Chk_Admin.Checked ? "1" : "0");
                Set(nameof(COMMON.DEL_FLG), Chk_DelFlg.Checked ? "1" : "0");
                // ADD_USER is set to "1" on every row returned here, existing users included.
                Set(nameof(M0004_User.COLUMNS_USER.ADD_USER), "1");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>保存するパスワード：入力があれば暗号化したもの、無ければ元のパスワード</summary>
        protected virtual string editPassword() =>
            string.IsNullOrEmpty(Txt_Password.Text) ? Lbl_OriginalPassword.Text : StringUtility.Encryption(Txt_Password.Text);

        /// <summary>入力欄を空にする</summary>
        protected virtual void initControl()
        {
            isRead = isReadOnly;
            foreach (DmsTextBox t in new[] { Txt_UserId, Txt_UserName, Txt_UserNameKana, Txt_MailAddress, Txt_Password }) t.Text = "";
            Lbl_OriginalPassword.Text = "";
            Chk_Admin.Checked = Chk_DelFlg.Checked = false;
        }

        /// <summary>編集するユーザの内容を表示する</summary>
        protected virtual void setUserData()
        {
            Txt_UserId.Text = Value(nameof(TBM_USER.USER_ID));
            // First returns the first column that exists, not the first non-empty one: with
            // NAME_DISP "" and USER_NAME "A", the box shows "".
            Txt_UserName.Text = First(nameof(TBM_USER.NAME_DISP), nameof(TBM_USER.USER_NAME));
            Txt_UserNameKana.Text = First(nameof(TBM_USER.USER_KANA), nameof(TBM_USER.USER_FURIGANA));
            Txt_MailAddress.Text = Value(nameof(TBM_USER.MAIL_ADDRESS));
            Lbl_OriginalPassword.Text = Value(nameof(TBM_USER.PASSWORD));
            // A role is selected only when the combo has a data source.
            if (Cmb_Roll.DataSource != null) Cmb_Roll.SelectedValue = Value(nameof(TBM_USER.ROLL_ID));
            // ADMIN_FLG is read, or AUTHORITY_KBN when ADMIN_FLG is absent. The box is checked
            // only for "1".
            Chk_Admin.Checked = First(nameof(TBM_USER.ADMIN_FLG), nameof(TBM_USER.AUTHORITY_KBN)) == "1";
            Chk_DelFlg.Checked = Value(nameof(COMMON.DEL_FLG)) == "1";
        }

        /// <summary>使用可否：IDは新規だけ、参照のみは全て不可、自分の編集ではロール・管理者・削除は不可、SSO 連携はパスワード不可</summary>
        protected virtual void setEnabledControl()
        {
            // The later lines override the blanket enabling below, so self-edit always locks role,
            // admin and delete, even when not read-only.
            Txt_UserId.Enabled = isNewUser && !isRead;
            foreach (Control c in new Control[] { Txt_UserName, Txt_UserNameKana, Txt_MailAddress, Txt_Password, Cmb_Roll, Chk_Admin, Chk_DelFlg, Btn_Regist })
                c.Enabled = !isRead;
            if (receiveLoginUserEdit) Cmb_Roll.Enabled = Chk_Admin.Enabled = Chk_DelFlg.Enabled = false;
            if (isSSORelation) Txt_Password.Enabled = false;
            // A new user can never be marked deleted.
            if (isNewUser) Chk_DelFlg.Enabled = false;
        }

        #endregion

        #region 入力チェック

        /// <summary>必須入力（ユーザID、ユーザ名。新規はパスワードも）を確かめる</summary>
        protected bool checkInput()
        {
            List<DmsTextBox> required = new List<DmsTextBox> { Txt_UserId, Txt_UserName };
            // Existing users may leave the password empty to keep the old one, and SSO-linked
            // users never enter one.
            if (isNewUser && !isSSORelation) required.Add(Txt_Password);
            foreach (DmsTextBox t in required)
            {
                // A whitespace-only value counts as empty, and the check stops at the first empty
                // field in list order.
                if (!string.IsNullOrWhiteSpace(t.Text)) continue;
                t.SetErrorColor();
                t.Focus();
                // The message argument is the control name without its prefix, e.g. "UserId" for
                // Txt_UserId.
                DMSMessageBox.ShowMessage(this, MessageId.E0001, t.Name.Replace("Txt_", ""));
                return false;
            }
            return true;
        }

        /// <summary>新規ユーザのIDが登録済みでないか（登録済みならメッセージを出して false）</summary>
        protected bool checkUserIdExists(string userId)
        {
            // Passes for existing users, a null list, or an ID not in the list. List.Contains
            // compares strings exactly, so case differences are not duplicates.
            if (!isNewUser || AllUserId == null || !AllUserId.Contains(userId)) return true;
            Txt_UserId.SetErrorColor();
            DMSMessageBox.ShowMessage(this, "E0009", userId);
            return false;
        }

        /// <summary>ユーザを削除してよいかサーバに確かめる（M0004 P_AFT2 が I0001 なら可）</summary>
        protected bool checkDeletableUser(string userId)
        {
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.ProcId = ProcDefine.P_AFT2;
                req.WebAPI = WebAPIDefine.M0004;
                req.SetParams(nameof(TBM_USER.USER_ID), userId);
                // Waits for the post to finish before returning. A failed post refuses the
                // deletion without marking the checkbox.
                if (!req.DoPostAsync(false, "").Result) return false;
                // Only I0001 permits deletion; any other reply is shown with the server's
                // arguments.
                if (req.ResMessageId == MessageId.I0001) return true;
                DMSMessageBox.ShowMessage(this, req.ResMessageId, req.ResMessageArgs);
                Chk_DelFlg.SetErrorColor();
                return false;
            }
        }

        /// <summary>
        /// Resets the same controls that the checks mark in error.
        /// </summary>
        protected void resetErrorColor()
        {
            foreach (DmsTextBox t in new[] { Txt_UserId, Txt_UserName, Txt_UserNameKana, Txt_MailAddress, Txt_Password }) t.ResetErrorColor();
            Cmb_Roll.ResetErrorColor();
            Chk_DelFlg.ResetErrorColor();
        }

        protected void resetStatusTxt() => StatusMessage = "";

        #endregion

        /// <summary>
        /// DBNull.ToString gives "", so null database values read as empty too.
        /// </summary>
        private string Value(string column) => receiveUser != null && receiveUser.Table.Columns.Contains(column) ? receiveUser[column].ToString() : "";

        private string First(params string[] columns)
        {
            foreach (string c in columns) if (receiveUser != null && receiveUser.Table.Columns.Contains(c)) return receiveUser[c].ToString();
            return "";
        }

        /// <summary>
        /// Valid only after returnUser has been created. Missing columns are skipped silently, and
        /// a null value is stored as "".
        /// </summary>
        private void Set(string column, object value)
        {
            if (returnUser.Table.Columns.Contains(column)) returnUser[column] = value ?? "";
        }
    }
}
