/*
 * Adds print control, Chk_Nidankai, Chk_AccountLock and Chk_PasswordReset handling, plus a
 * stricter password rule, to the inherited user edit dialog. On load it may fetch the current
 * user's record from the Common web API, fills the role and print control combo boxes, and inserts
 * the extra controls into the inherited Lay_Screen table. On register it validates input, may
 * check the typed password with the server, then either posts the whole user record or builds
 * returnUser for the caller. A forced-reset mode, set through ForceResetPassword before the dialog
 * loads, disables the mail field and asks for confirmation before an unsaved close.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Validation;
using DrawingManagement.Window;
using Stec.Common.Exception;

namespace DrawingManagementParking.Window {
    /// <summary>
    /// SP工番
    /// ユーザーマスタ編集
    /// 作成日：2023/05/14
    /// </summary>
    public partial class M0004P_Dialog : M0004_Dialog {

        #region Enum
        /// <summary>
        /// 表示用パラメータ
        /// </summary>
        private enum LOAD_RES_PARAMS_P {
            /// <summary> 印刷制御リスト </summary>
            PrintControlList
        };
        #endregion

        #region プロパティ
        /// <summary>
        /// Print control rows bound to Cmb_PrintControl in the load handler; the load handler
        /// replaces this with the server's list when receiveLoginUserEdit is true.
        /// </summary>
        private DataTable receivePrintControlList;

        /// <summary>
        /// 印刷制御
        /// 呼び出し元より、印刷制御の値を取得します。
        /// </summary>
        [Category("ElsaTro Drawing System"),
        Description("印刷制御を設定してください"),
        Browsable(true)]
        public DataTable PrintControlList {
            // Write-only: nothing in this class reads the list back out, so callers must set it
            // before the dialog loads.
            set {
                receivePrintControlList = value;
            }
        }

        /// <summary>
        /// ログイン処理による強制パスワード
        /// 呼び出し元より、ログイン処理による強制パスワード変更の値を取得
        /// </summary>
        [Category("ElsaTro Drawing System"),
        Description("ログイン処理による強制パスワード変更必要の場合"),
        Browsable(true)]
        public bool ForceResetPassword {
            // Must be set before Load, because setEnabledControl and the isWebReqOk step both read
            // isForceReset while the dialog loads.
            set {
                isForceReset = value;
            }
        }

        #endregion
        /// <summary>
        /// Holds the plain text last produced by generateRandomString; editPassword encrypts this
        /// value whenever Chk_PasswordReset is checked, and it is empty until a generated value
        /// exists.
        /// </summary>
        private string initPassword = "";
        /// <summary>
        /// Set only when the server-loaded user row has RESET_KBN "1"; the register handler then
        /// makes the password box required.
        /// </summary>
        private bool isNewPasswordLogin = false;
        private bool isForceReset = false;
        /// <summary>
        /// Arms the closing confirmation in M0004P_Dialog_FormClosing: it turns true at the end of
        /// a successful load in forced-reset mode and back to false when the password check says
        /// processing cannot continue, so that close goes through without a prompt.
        /// </summary>
        private bool isWebReqOk = false;

        #region 変数
        #endregion

        #region コンストラクタ
        public M0004P_Dialog() {
            // Builds the extra controls; they are only placed into Lay_Screen later, by
            // initControl during load.
            InitializeComponent();
            // Hooked here rather than in the designer so the forced-reset confirmation runs on
            // every close path, including the Close calls in the handlers below.
            FormClosing += M0004P_Dialog_FormClosing;
        }
        #endregion

        #region イベント

        /// <summary>
        /// Disposeメソッドをオーバーライドする。
        /// </summary>
        /// <param name="disposing">コントロールを破棄する場合はtrue、しない場合はfalse</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }

            // Lets the inherited dialog release its own resources after this class's container is
            // disposed.
            base.Dispose(disposing);
        }

        #region XXX_Load
        /// <summary>
        /// M0004_Dialog_Loadメソッド
        /// （画面ロード処理）
        /// </summary>
        protected override async void M0004_Dialog_Load(object sender, EventArgs e) {
            // Any exception, including validation exceptions thrown from the overridden helpers,
            // is reported through DmsSendException.doAsync in the catch below.
            try {

                //画面項目初期化
                initControl();
                //ログイン処理による
                if (receiveLoginUserEdit) {
                    // Only when opened from the login process is the user record fetched from the
                    // server; otherwise receiveUser, receiveRollList and receivePrintControlList
                    // are the values the caller supplied.
                    using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this)) {
                        dmsWebRequest.ProcId = ProcDefine.P01;
                        dmsWebRequest.WebAPI = WebAPIDefine.Common;
                        dmsWebRequest.SetParams(LOAD_REQ_PARAMS.API_NAME.ToString(), "LOAD_USER");
                        dmsWebRequest.SetParams(LOAD_REQ_PARAMS.USER_ID.ToString(), UserInfo.GetInstance().UserId);

                        //通信実施
                        if (dmsWebRequest.DoPostAsync().Result) {
                            // A server reply that does not allow continuing, or a failed post
                            // below, closes the dialog before any control is filled.
                            if (!DmsMessage.IsCanContinu(dmsWebRequest.ResMessageId)) {
                                this.Close();
                                return;
                            }
                            // Only the first returned row is used; with a null or empty table
                            // receiveUser keeps whatever value it already had.
                            DataTable table = dmsWebRequest.DeserializeObject<DataTable>(LOAD_RES_PARAMS.USER.ToString());
                            if (table != null && table.Rows.Count > 0) {
                                receiveUser = table.Rows[0];
                                // RESET_KBN is compared as the text "1", so a DBNull or "0" leaves
                                // isNewPasswordLogin false.
                                if ("1".Equals(receiveUser[TBM_USER_P.RESET_KBN.ToString()].ToString())) {
                                    isNewPasswordLogin = true;
                                }
                            }

                            // Both lists are replaced before the combo boxes are filled below, so
                            // the server data wins over anything the caller set.
                            receiveRollList = dmsWebRequest.DeserializeObject<DataTable>(LOAD_RES_PARAMS.RollList.ToString());
                            receivePrintControlList = dmsWebRequest.DeserializeObject<DataTable>(LOAD_RES_PARAMS_P.PrintControlList.ToString());
                        } else {
                            this.Close();
                            return;
                        }
                    }
                }

                // Items are cleared first so the bound rows are not added on top of entries left
                // from an earlier fill.
                this.Cmb_Roll.Items.Clear();
                this.Cmb_Roll.setDataTable(receiveRollList, TBM_ROLL.ROLL_NAME.ToString(), TBM_ROLL.ROLL_ID.ToString());

                this.Cmb_PrintControl.Items.Clear();
                // FirstBlank is turned off before setDataTable runs, because the setting is read
                // while the items are built.
                Cmb_PrintControl.FirstBlank = false;
                // Display text comes from the KOMOKU_NAME column and the selected value from
                // KUBUN_VALUE; setUserData later selects by that value.
                this.Cmb_PrintControl.setDataTable(receivePrintControlList, "KOMOKU_NAME", TBM_KUBUN.KUBUN_VALUE.ToString());

                //画面表示データ
                if (String.IsNullOrWhiteSpace(receiveUser[TBM_USER.USER_ID.ToString()].ToString())) {
                    // A blank or whitespace USER_ID in receiveUser marks a new user; SSO linking
                    // is then always off and no stored values are shown.
                    isNewUser = true;
                    this.isSSORelation = false;
                } else {
                    isNewUser = false;
                    // SSO_RELATION is compared as the text "1"; setUserData must run after both
                    // combo boxes are filled so its SelectedValue assignments can find a matching
                    // item.
                    this.isSSORelation = (receiveUser[TBM_USER.SSO_RELATION.ToString()].ToString().Equals("1"));
                    setUserData();
                }

                //ユーザー新規の場合は、パスワードのみ更新を使用不可に
                this.Lbl_PasswordRule.Visible = !isNewUser;

                //コントロールの初期設定
                setEnabledControl();

                // 初回ログインのため
                if (isForceReset) {
                    // Set last, so the closing confirmation is armed only when loading got this
                    // far; an exception earlier leaves it false.
                    this.isWebReqOk = true;
                }

            } catch (Exception ex) {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion

        #region Btn_Regist_Click
        /// <summary>
        /// Btn_Regist_Clickメソッド
        /// （登録ボタン クリック処理）
        /// </summary>
        protected async override void Btn_Regist_Click(object sender, EventArgs e) {
            // Validation helpers throw instead of returning false, so a failed check ends in the
            // catch below and nothing is saved.
            try {

                //ステータス、エラー色に値をリセット
                resetErrorColor();
                resetStatusTxt();

                // Inherited field checks run first; a false result stops here with no server call.
                if (!base.checkInput()) {
                    return;
                }

                // 新パスワードでログインした場合
                if (isNewPasswordLogin) {
                    // Called with the user-facing label text and the password box; it only runs
                    // for users loaded with RESET_KBN "1".
                    Validator.ValidateRequired(LabelId.Lb0185.GetText(), Txt_Password);
                }

                //パスワードリセット確認
                if (Chk_PasswordReset.Checked) {
                    // Asks for confirmation before a password reset; answering No cancels the
                    // whole save.
                    if (DrawingManagementCommon.DMSMessageBox.ShowMessage(MessageId.QP0006) == DialogResult.No) {
                        return;
                    }
                } 

                // The server password check runs only when a password is typed and no reset is
                // requested, because a reset replaces the password with a generated one.
                if (!Chk_PasswordReset.Checked && !string.IsNullOrWhiteSpace(Txt_Password.Text)) {
                    // パスワードの文字数のチェック
                    this.chechkInputPassword();

                    //パスワードチェック
                    using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this)) {
                        dmsWebRequest.ProcId = ProcDefine.P34;
                        dmsWebRequest.WebAPI = WebAPIDefine.Common;
                        dmsWebRequest.SetParams("USER_ID", this.Txt_UserId.Text);
                        // editPassword here returns the base password value, since this block is
                        // skipped when Chk_PasswordReset is checked.
                        dmsWebRequest.SetParams("PASSWORD", editPassword());

                        //通信実施
                        if (dmsWebRequest.DoPostAsync().Result) {
                            // In forced-reset mode isWebReqOk is cleared first so the closing
                            // handler does not ask for confirmation on this close.
                            if (!DmsMessage.IsCanContinu(dmsWebRequest.ResMessageId)) {
                                if (isForceReset) {
                                    // 初回ログインの場合、パスワードチェックでエラーなら、画面閉じて再ログインするように
                                    this.isWebReqOk = false;
                                }
                                this.Close();
                                return;
                            }
                            // For EP0025 the dialog stays open with the password box marked and
                            // focused, and nothing is saved.
                            if(dmsWebRequest.ResMessageId == "EP0025") {
                                // パスワードが一致しない場合。
                                this.Txt_Password.SetErrorColor();
                                this.Txt_Password.Focus();
                                return;
                            }
                        }
                    }
                }


                // From the login process the record is posted straight to the server; from the
                // master list it is only prepared in returnUser for the caller.
                if (receiveLoginUserEdit) {

                    //ログイン処理による通信
                    using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this)) {
                        dmsWebRequest.ProcId = ProcDefine.P03;
                        dmsWebRequest.WebAPI = WebAPIDefine.Common;
                        //処理名称
                        dmsWebRequest.ProcName = DmsLanguage.GetText(LabelId.Lb0199.ToString());

                        dmsWebRequest.SetParams(SAVE_REQ_PARAMS.API_NAME.ToString(), "SAVE_USER");
                        dmsWebRequest.SetParams(TBM_USER.USER_ID.ToString(), Txt_UserId.Text);
                        dmsWebRequest.SetParams(TBM_USER.NAME_DISP.ToString(), Txt_UserName.Text);
                        // generateRandomString must run before editPassword on the next line: it
                        // stores the new value in initPassword, which editPassword encrypts when
                        // Chk_PasswordReset is checked.
                        dmsWebRequest.SetParams("INIT_PASSWORD", generateRandomString());
                        dmsWebRequest.SetParams(TBM_USER.PASSWORD.ToString(), editPassword());
                        dmsWebRequest.SetParams(TBM_USER.AUTHORITY_KBN.ToString(), Chk_Admin.Checked ? "1" : "0");
                        // SelectedValue is sent as is, so an unselected combo sends null.
                        dmsWebRequest.SetParams(TBM_USER_PRINT.PRINT_CONTROL.ToString(), this.Cmb_PrintControl.SelectedValue);

                        dmsWebRequest.SetParams(TBM_USER.MAIL_ADDRESS.ToString(), Txt_MailAddress.Text);
                        dmsWebRequest.SetParams(TBM_USER.ROLL_ID.ToString(), this.Cmb_Roll.SelectedValue);

                        dmsWebRequest.SetParams(TBM_USER.SSO_RELATION.ToString(), (this.isSSORelation) ? "1" : "0");
                        dmsWebRequest.SetParams(TBM_USER.USER_KANA.ToString(), this.Txt_UserNameKana.Text);
                        dmsWebRequest.SetParams(COMMON.DEL_FLG.ToString(), this.Chk_DelFlg.Checked ? "1" : "0");
                        dmsWebRequest.SetParams(TBM_USER_P.NIDANKAI_KBN.ToString(), Chk_Nidankai.Checked ? "1" : "0");
                        dmsWebRequest.SetParams(TBM_USER_P.KOZA_LOCK_KBN.ToString(), Chk_AccountLock.Checked ? "1" : "0");
                        // Check boxes are sent as "1" or "0" strings, matching how setUserData
                        // reads them back.
                        dmsWebRequest.SetParams(TBM_USER_P.RESET_KBN.ToString(), Chk_PasswordReset.Checked ? "1" : "0");
                        //パスワードが変更されている場合
                        if (!Lbl_OriginalPassword.Text.Equals(editPassword())) {
                            dmsWebRequest.SetParams(TBM_USER_P.PASSWORD_CHANGE_DATE.ToString(), "");
                        }

                        //パスワードが変更されている or パスワードリセットがチェックされている場合
                        if (!Lbl_OriginalPassword.Text.Equals(editPassword())
                            || Chk_PasswordReset.Checked) {
                            // MAIL_CONFIRM_KBN is reset to "0" when the password differs from
                            // Lbl_OriginalPassword or a reset is requested; otherwise the
                            // parameter is not sent at all.
                            dmsWebRequest.SetParams(TBM_USER_P.MAIL_CONFIRM_KBN.ToString(), "0");
                        }
                        
                        //通信実施
                        if (dmsWebRequest.DoPostAsync().Result) {
                            // Only I0001 closes the dialog; any other message ID leaves it open
                            // for another try.
                            switch (dmsWebRequest.ResMessageId) {
                                case MessageId.I0001:
                                    if (isForceReset) {
                                        // DialogResult OK tells M0004P_Dialog_FormClosing that the
                                        // save succeeded, so no confirmation is shown in
                                        // forced-reset mode.
                                        this.DialogResult = DialogResult.OK;
                                    }
                                    this.Close();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                } else {
                    //担当者マスタの場合
                    //ユーザーID存在チェック
                    if (!checkUserIdExists(Txt_UserId.Text)) {
                        // The existence and deletable checks are inherited and stop the save when
                        // they return false.
                        return;
                    }

                    //削除チェック
                    if (Chk_DelFlg.Checked) {
                        if (!checkDeletableUser(Txt_UserId.Text)) {
                            return;
                        }
                    }

                    // The new row comes from receiveUser's table but is not added to it; copying
                    // ItemArray keeps every column this dialog does not edit.
                    returnUser = receiveUser.Table.NewRow();
                    returnUser.ItemArray = receiveUser.ItemArray;

                    returnUser[TBM_USER.USER_ID.ToString()] = Txt_UserId.Text;
                    returnUser[TBM_USER.NAME_DISP.ToString()] = Txt_UserName.Text;
                    // Same order rule as the server path: the random value is generated and stored
                    // before editPassword reads initPassword.
                    returnUser["INIT_PASSWORD"] = generateRandomString();
                    returnUser[TBM_USER.PASSWORD.ToString()] = editPassword();
                    returnUser[TBM_USER.AUTHORITY_KBN.ToString()] = Chk_Admin.Checked ? "1" : "0";
                    returnUser[TBM_USER_PRINT.PRINT_CONTROL.ToString()] = this.Cmb_PrintControl.SelectedValue;

                    returnUser[TBM_USER.MAIL_ADDRESS.ToString()] = Txt_MailAddress.Text;
                    returnUser[TBM_USER.ROLL_ID.ToString()] = this.Cmb_Roll.SelectedValue;
                    // The role name is copied from the combo text so the caller's list can show it
                    // without another lookup.
                    returnUser[TBM_ROLL.ROLL_NAME.ToString()] = Cmb_Roll.Text;

                    returnUser[TBM_USER.SSO_RELATION.ToString()] = (this.isSSORelation) ? "1" : "0";
                    returnUser[TBM_USER.USER_KANA.ToString()] = Txt_UserNameKana.Text;
                    // CHG_USER_PASS_FLG and ADD_USER are always set to "1" on this path, whatever
                    // was edited.
                    returnUser[M0004_User.COLUMNS_USER.CHG_USER_PASS_FLG.ToString()] = "1";
                    // ユーザ一覧の列（一覧の表示と登録で送る列）と登録対象の印
                    returnUser[TBM_USER.USER_NAME.ToString()] = Txt_UserName.Text;
                    returnUser[TBM_USER.USER_FURIGANA.ToString()] = Txt_UserNameKana.Text;
                    returnUser[TBM_USER.ADMIN_FLG.ToString()] = Chk_Admin.Checked ? "1" : "0";
                    returnUser[M0004_User.COLUMNS_USER.ADD_USER.ToString()] = "1";
                    returnUser[COMMON.DEL_FLG.ToString()] = this.Chk_DelFlg.Checked ? "1" : "0";

                    returnUser[TBM_USER_P.NIDANKAI_KBN.ToString()] = Chk_Nidankai.Checked ? "1" : "0";
                    returnUser[TBM_USER_P.KOZA_LOCK_KBN.ToString()] = Chk_AccountLock.Checked ? "1" : "0";
                    returnUser[TBM_USER_P.RESET_KBN.ToString()] = Chk_PasswordReset.Checked ? "1" : "0";
                    //パスワードが変更されている場合
                    if (!Lbl_OriginalPassword.Text.Equals(editPassword())) {
                        returnUser[TBM_USER_P.PASSWORD_CHANGE_DATE.ToString()] = "";
                    }

                    //パスワードが変更されている or パスワードリセットがチェックされている場合
                    if (!Lbl_OriginalPassword.Text.Equals(editPassword())
                        || Chk_PasswordReset.Checked) {
                        returnUser[TBM_USER_P.MAIL_CONFIRM_KBN.ToString()] = "0";
                    }

                    // Closing without setting DialogResult; the prepared row is left in
                    // returnUser.
                    this.Close();
                }
            } catch (Exception ex) {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        #endregion
        /// <summary>
        /// Both checks throw LogicException on failure, so the true result is only reached when the
        /// password passes.
        /// </summary>
        protected bool chechkInputPassword() {
            // Length is measured with StringUtility.GetByteCount and must lie from 10 to 15
            // inclusive.
            ValidateMinMaxLength(this.Txt_Password, 10, 15);
            ValidateCharNumberUpperLower(this.Txt_Password);
            return true;
        }

        /// <summary>
        /// Builds a 10-character value from the 62 letters and digits using a cryptographic random
        /// source, retrying until upper and lower case are both present.
        /// </summary>
        private String generateRandomString() {
            // Index layout: 0–25 upper case, 26–51 lower case, 52–61 digits.
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";
            char[] buffer = new char[10];
            using (System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider()) {
                byte[] data = new byte[4];
                for (int i = 0; i < buffer.Length; i++) {
                    // Four fresh random bytes are drawn for each character.
                    rng.GetBytes(data);
                    // The 32-bit value is reduced modulo 62 to pick a character; for example a
                    // value of 100 gives 100 % 62 = 38, which is the lower-case m.
                    buffer[i] = chars[(int)(BitConverter.ToUInt32(data, 0) % (uint)chars.Length)];
                }
            }
            String result = new string(buffer);

            // 英大文字小文字混在をチェック
            if (result == result.ToUpper() || result == result.ToLower()) {
                // An all-upper, all-lower or all-digit result equals its own ToUpper or ToLower,
                // so a new value is generated.
                return generateRandomString();
            }

            // Stored so that later editPassword calls in the same save encrypt this exact value.
            this.initPassword = result;
            return result;
        }

        /// <summary>
        /// Used by both save paths and the password check, so the reset choice decides what every
        /// one of them sends.
        /// </summary>
        protected override string editPassword() {
            string pwdStr = "";
            if (Chk_PasswordReset.Checked) {
                // With a reset requested, the typed password is ignored and the encrypted
                // generated value from initPassword is used instead.
                pwdStr = StringUtility.Encryption(this.initPassword);
            } else {
                pwdStr = base.editPassword();
            }
            return pwdStr;
        }

        /// <summary>
        /// 最小桁数と最大桁数による入力文字列の長さのチェック
        /// </summary>
        /// <param name="control"></param>
        /// <param name="minLength"></param>
        /// <param name="maxLength"></param>
        private static void ValidateMinMaxLength(object control, int minLength, int maxLength) {
            // Only a DmsTextBox is checked; null or any other control type passes silently.
            String fieldObjVal = String.Empty;

            if (control != null) {

                if (control is DmsTextBox) {
                    fieldObjVal = ((DmsTextBox)control).Text;
                    if (StringUtility.GetByteCount(fieldObjVal) < minLength || StringUtility.GetByteCount(fieldObjVal) > maxLength) {
                        ((DmsTextBox)control).SetErrorColor();
                        ((DmsTextBox)control).Focus();
                        // The box is marked and focused before throwing, so the user sees which
                        // field failed once the exception is handled.
                        throw new LogicException(MessageId.EP0026);
                    }
                }
            }
        }

        // 英文・数字・大文字小文字混在チェック
        private static void ValidateCharNumberUpperLower(object control) {
            // Collects both rule results so one error, EP0026, covers every failure.
            String fieldObjVal = String.Empty;
            bool isInvalid = false;

            if (control != null) {

                if (control is DmsTextBox) {
                    fieldObjVal = ((DmsTextBox)control).Text;

                    //　英文・数字混在チェック
                    if(!System.Text.RegularExpressions.Regex.IsMatch(fieldObjVal, "[a-zA-Z]") || !System.Text.RegularExpressions.Regex.IsMatch(fieldObjVal, "[0-9]")) {
                        // Needs at least one ASCII letter and one digit; for example "abcdefghij"
                        // fails here.
                        isInvalid = true;
                    }

                    // 大文字小文字混在チェック
                    if (fieldObjVal == fieldObjVal.ToUpper() || fieldObjVal == fieldObjVal.ToLower()) {
                        isInvalid = true;
                    }

                    if (isInvalid) {
                        ((DmsTextBox)control).SetErrorColor();
                        ((DmsTextBox)control).Focus();
                        // Same EP0026 message as the length check, thrown after marking and
                        // focusing the box.
                        throw new LogicException(MessageId.EP0026);
                    }
                }
            }
        }

        /// <summary>
        /// initControlメソッド
        /// （画面項目初期化メソッド）
        /// </summary>
        protected override void initControl() {
            // The base controls must exist before addCustomControls moves rows around them in
            // Lay_Screen.
            base.initControl();
            // 独自コントロール追加
            addCustomControls();

            //---------------コンボボックス---------------------//
            //印刷制御コンボボックス設定
            this.Cmb_PrintControl.SelectedIndex = -1;

            //二段階認証チェックボタン
            Chk_Nidankai.Text = (LabelId.Lb0895).GetText();
            // The three check boxes start cleared; setUserData sets them later only for an
            // existing user.
            Chk_Nidankai.Checked = false;

            //アカウントロックボタン
            Chk_AccountLock.Text = (LabelId.Lb0896).GetText();
            Chk_AccountLock.Checked = false;

            //パスワードリセットボタン
            Chk_PasswordReset.Text = (LabelId.Lb0897).GetText();
            Chk_PasswordReset.Checked = false;
        }

        //画面初期表示
        protected override void setUserData() {
            base.setUserData();

            // Selects the print control item whose KUBUN_VALUE matches the stored PRINT_CONTROL
            // text.
            this.Cmb_PrintControl.SelectedValue = receiveUser[TBM_USER_PRINT.PRINT_CONTROL.ToString()].ToString();

            // Flags are stored as "1" or "0" text; any other value, including DBNull, leaves the
            // box unchecked.
            Chk_Nidankai.Checked = receiveUser[TBM_USER_P.NIDANKAI_KBN.ToString()].ToString().Equals("1");
            Chk_AccountLock.Checked = receiveUser[TBM_USER_P.KOZA_LOCK_KBN.ToString()].ToString().Equals("1");

            //ユーザー画面から編集された場合
            if (receiveLoginUserEdit) {
                // When opened from login, the reset box always starts unchecked, whatever is
                // stored.
                Chk_PasswordReset.Checked = false;
            } else {
                // From the master list the stored RESET_KBN is shown.
                Chk_PasswordReset.Checked = receiveUser[TBM_USER_P.RESET_KBN.ToString()].ToString().Equals("1");
            }
        }

        #region setEnabledControl
        /// <summary>
        /// setEnableControlメソッド
        /// （活性制御メソッド）
        /// </summary>
        protected override void setEnabledControl() {
            // The conditions below only disable controls and never re-enable them, so any one of
            // them is enough to lock a control.
            base.setEnabledControl();

            //ログイン処理からユーザーマスタ編集を開く場合
            if (receiveLoginUserEdit) {
                //印刷制御コンボボックス設定
                Cmb_PrintControl.Enabled = false;
                // Print control, Chk_Nidankai, Chk_AccountLock and the reset box cannot be edited
                // when the dialog is opened from login.
                Chk_Nidankai.Enabled = false;
                Chk_AccountLock.Enabled = false;

                Chk_PasswordReset.Enabled = false;
            }

            //参照の場合
            if (isRead) {
                //印刷制御コンボボックス設定
                Cmb_PrintControl.Enabled = false;
                // Read-only viewing locks all four added controls.
                Chk_Nidankai.Enabled = false;
                Chk_AccountLock.Enabled = false;

                Chk_PasswordReset.Enabled = false;
            }

            //新規登録の場合
            if (isNewUser) {
                // A new user cannot set Chk_Nidankai, lock or reset, because these need an
                // existing account; print control stays editable.
                Chk_Nidankai.Enabled = false;
                Chk_AccountLock.Enabled = false;

                Chk_PasswordReset.Enabled = false;
            }

            //SSO紐づけプルダウン
            if (isSSORelation) {
                // SSO-linked users keep those three boxes locked as well.
                Chk_Nidankai.Enabled = false;
                Chk_AccountLock.Enabled = false;

                Chk_PasswordReset.Enabled = false;
            }




            if (isForceReset) {
                // Forced-reset mode disables the mail address and shows the Lb1088 text as the
                // password hint and, in red, as the rule label.
                Txt_MailAddress.Enabled = false;
                Txt_Password.Placeholder = LabelId.Lb1088.GetText();
                Lbl_PasswordRule.Text = string.Format("({0})", LabelId.Lb1088.GetText());
                Lbl_PasswordRule.ForeColor = Color.Red;
            }

        }
        #endregion
        #endregion

        #region メソッド

        /// <summary>
        /// 独自コントロールの追加処理
        /// </summary>
        private void addCustomControls() {
            //二段階認証・アカウントロックチェックの追加
            this.Lay_Chk.Controls.Add(this.Chk_Nidankai);
            // The flow break puts Chk_AccountLock on its own line under Chk_Nidankai, and the
            // panel height is set to 47 to fit both.
            this.Lay_Chk.SetFlowBreak(this.Chk_Nidankai, true);
            this.Lay_Chk.Controls.Add(this.Chk_AccountLock);

            this.Lay_Chk.Height = 45 + 2;

            // Adds a row style after Lay_Chk's row and moves only controls strictly below it,
            // leaving Lay_Chk in place with an empty auto-size row after it.
            var rowIndex = getInsertRowIndex(Lay_Chk);
            Lay_Screen.RowStyles.Insert(rowIndex, new RowStyle(SizeType.AutoSize));
            Lay_Screen.RowCount += 1;
            foreach (Control con in Lay_Screen.Controls) {
                if (Lay_Screen.GetRow(con) > rowIndex) {
                    Lay_Screen.SetRow(con, Lay_Screen.GetRow(con) + 1);
                }
            }

            // 削除フラグレイアウトにLabel
            rowIndex = getInsertRowIndex(Chk_DelFlg);
            Lay_Screen.RowStyles.Insert(rowIndex, new RowStyle(SizeType.AutoSize));
            Lay_Screen.RowCount += 1;
            foreach (Control con in Lay_Screen.Controls) {
                if (Lay_Screen.GetRow(con) >= rowIndex) {
                    Lay_Screen.SetRow(con, Lay_Screen.GetRow(con) + 1);
                }
            }
            Lay_Screen.Controls.Add(this.Lbl_PrintControl, 0, rowIndex);


            // DelFlg's row is looked up again after the shift, so the combo lands between the
            // label and DelFlg; in the example the combo takes row 9 and DelFlg moves to row 10.
            rowIndex = getInsertRowIndex(Chk_DelFlg);
            Lay_Screen.RowStyles.Insert(rowIndex, new RowStyle(SizeType.AutoSize));
            Lay_Screen.RowCount += 1;
            foreach (Control con in Lay_Screen.Controls) {
                if (Lay_Screen.GetRow(con) >= rowIndex) {
                    Lay_Screen.SetRow(con, Lay_Screen.GetRow(con) + 1);
                }
            }
            Lay_Screen.Controls.Add(this.Cmb_PrintControl, 0, rowIndex);

            //独自項目を旧パスワードの後に追加
            rowIndex = getInsertRowIndex(Lbl_OriginalPassword);
            Lay_Screen.RowStyles.Insert(rowIndex, new RowStyle(SizeType.AutoSize));
            Lay_Screen.RowCount += 1;
            foreach (Control con in Lay_Screen.Controls) {
                if (Lay_Screen.GetRow(con) >= rowIndex) {
                    Lay_Screen.SetRow(con, Lay_Screen.GetRow(con) + 1);
                }
            }
            Lay_Screen.Controls.Add(this.Chk_PasswordReset, 0, rowIndex);

            //レイアウト順でタブインデックス付与
            this.reorderTabIndex();
        }

        /// <summary>
        /// 独自コントロール追加用　追加箇所取得処理
        /// </summary>
        /// <returns></returns>
        private int getInsertRowIndex(Control ctr) {
            // Returns -1 when the control is not a direct child of Lay_Screen.
            int returnInt = -1;
            foreach (Control con in Lay_Screen.Controls) {
                if (con.Equals(ctr)) return Lay_Screen.GetRow(con);
            }
            return returnInt;
        }

        /// <summary>
        /// レイアウト順にタブインデックスを再度設定する
        /// </summary>
        private void reorderTabIndex() {
            // Numbers controls in row-major order from 0, skipping empty cells, so the tab order
            // follows the rows just inserted.
            int tabIndex = 0;

            //行・列の順に走査
            for (var row = 0; row < Lay_Screen.RowCount; row++) {
                for (var col = 0; col < Lay_Screen.ColumnCount; col++) {
                    Control ctrl = Lay_Screen.GetControlFromPosition(col, row);
                    // Example with two columns: a control at row 0 column 0 gets 0, an empty cell
                    // at column 1 is skipped, and row 1 column 0 gets 1.
                    if (ctrl != null) ctrl.TabIndex = tabIndex++;
                }
            }
        }

        private void M0004P_Dialog_FormClosing(Object sender, FormClosingEventArgs e) {
            try {
                // The prompt applies only in forced-reset mode after a successful load, and not
                // after the password check has cleared isWebReqOk.
                if (!isForceReset || !isWebReqOk) return;
                // A successful save sets DialogResult OK, so the dialog closes without asking.
                if (this.DialogResult == DialogResult.OK) {
                    // 何もしない。
                    return;
                }
                // 変更ボタンがクリックされていない場合
                if (DrawingManagementCommon.DMSMessageBox.ShowMessage(MessageId.QP0013) == DialogResult.Yes) {                    
                    // 続けるの場合
                    return;
                } else {
                    // 抜けるの場合
                    e.Cancel = true;
                    // Answering anything other than Yes cancels the close and keeps the dialog
                    // open for the password change.
                    return;
                }
            } catch (Exception ex) {
                // Errors while asking are shown to the user; since Cancel is unset at that point,
                // the close goes ahead.
                ShowException(ex);
            }
        }
        #endregion

    }
}
