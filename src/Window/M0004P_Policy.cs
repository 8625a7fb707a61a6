/*
 * Loads the password and account-lock policy from the M0004 web API into this form and saves it
 * back. On Load, three combo boxes are filled from code lists sent in the same response, then
 * either the stored policy row is shown or the list entries flagged as defaults are selected;
 * setEnabledControl then runs last, reading isRead to lock the inputs. On update, checkInput
 * validates the five text fields, then all eight values are posted, and the form closes only on
 * message I0001. receivePolicy holds the first received policy row, and exceptions in either
 * handler go to DmsSendException.doAsync.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using static DrawingManagementCommon.Const.DmsCommonConstValue;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using Newtonsoft.Json;

namespace DrawingManagementParking.Window
{
    public partial class M0004P_Policy : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        // プロシージャタイプ(読込)
        protected const string PROC_TYPE_LOAD = "LOAD_POLICY";
        // プロシージャタイプ(保存)
        protected const string PROC_TYPE_SAVE = "SAVE_POLICY";
        // 受信ポリシー情報
        protected DataRow receivePolicy = null;

        //リクエストパラメータ
        protected enum LOAD_REQ_PARAMS
        {
            /// <summary>
            /// The member name, turned into a string with ToString, is the request key under which
            /// PROC_TYPE_LOAD is sent.
            /// </summary>
            ProcType
        }

        //レスポンスパラメータ
        protected enum LOAD_RES_PARAMS
        {
            /// <summary>
            /// Each member name, turned into a string, is the response key passed to
            /// DeserializeObject to read one DataTable.
            /// </summary>
            PolicyInfo,
            PassYukoKigenList,
            NewPassYukoKigenList,
            LoginMissKaisuList
        }

        //リクエストパラメータ
        protected enum SAVE_REQ_PARAMS
        {
            /// <summary>
            /// ProcType, turned into a string, is the key that carries PROC_TYPE_SAVE in the update
            /// request.
            /// </summary>
            ProcType,
            ProcName
        }

        /// <summary>
        /// InitializeComponent also wires the Load event to M0004P_Policy_Load and the two button
        /// Click events.
        /// </summary>
        public M0004P_Policy()
        {
            InitializeComponent();
        }


        /// <summary>
        /// 参照のみ、入力可プロパティを制御します
        /// </summary>
        [Browsable(true), Category("ElsaTro Drawing System"), Description("参照のみ(true)か編集可(false)を設定してください")]
        public bool isReadOnly
        {
            // Write-only; it must be set before Load runs, because isRead is read only once, in
            // setEnabledControl at the end of the Load handler.
            set { isRead = value; }
        }

        /// <summary>
        /// 参照のみかどうかの判断用変数。デフォルトは入力可能(false)とする。
        /// </summary>
        protected bool isRead = false;

        /// <summary>
        /// FormのLoadイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual async void M0004P_Policy_Load(object sender, EventArgs e)
        {
            // Any exception in the load sequence lands in the catch below, which reports it and
            // leaves the form open.
            try
            {
                // Starts with focus on the first policy combo box, which is also the first input
                // row of the layout.
                this.ActiveControl = Cmb_PassKigen;

                //通信ユーティリティの作成
                using (DmsWebRequest req = new DmsWebRequest(this))
                {
                    // EXECUTE with the M0004 API and the LOAD_POLICY procedure type selects the
                    // read path.
                    req.ProcId = ProcDefine.EXECUTE;
                    req.WebAPI = WebAPIDefine.M0004;

                    // Requestで渡すデータを登録
                    req.SetParams(LOAD_REQ_PARAMS.ProcType.ToString(), PROC_TYPE_LOAD);

                    // アクセス権限が無い場合にはエラーメッセージを表示する。
                    if (req.DoPostAsync(true, "").Result)
                    {
                        // If the reply message id does not allow continuing, the form closes
                        // before any combo box is filled.
                        if (!DmsMessage.IsCanContinu(req.ResMessageId))
                        {
                            // クラスを終了する
                            this.Close();
                            // Returning here skips setEnabledControl, since the form is already
                            // closing.
                            return;
                        }

                        // レスポンスで受信したデータを取得する
                        DataTable polisyTable = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.PolicyInfo.ToString());
                        // Items are cleared before each bind, so the lists do not build up;
                        // KUBUN_ID is passed as both value and display column.
                        DataTable passKigenList = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.PassYukoKigenList.ToString());
                        this.Cmb_PassKigen.Items.Clear();
                        Cmb_PassKigen.setDataTable(passKigenList, TBM_KUBUN.KUBUN_ID.ToString(), TBM_KUBUN.KUBUN_ID.ToString()); // コード、コード

                        // Same clear-and-bind step for the second code list.
                        DataTable newPassKigenList = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.NewPassYukoKigenList.ToString());
                        this.Cmb_NewPassKigen.Items.Clear();
                        Cmb_NewPassKigen.setDataTable(newPassKigenList, TBM_KUBUN.KUBUN_ID.ToString(), TBM_KUBUN.KUBUN_ID.ToString()); // コード、コード

                        // Same clear-and-bind step for the login-miss count list.
                        DataTable loginMissKaisuList = req.DeserializeObject<DataTable>(LOAD_RES_PARAMS.LoginMissKaisuList.ToString());
                        this.Cmb_LoginMissKaisu.Items.Clear();
                        Cmb_LoginMissKaisu.setDataTable(loginMissKaisuList, TBM_KUBUN.KUBUN_ID.ToString(), TBM_KUBUN.KUBUN_ID.ToString()); // コード、コード

                        // A null table or one with zero rows means no stored policy, so default
                        // entries are selected instead of stored values.
                        if (polisyTable != null && polisyTable.Rows.Count > 0)
                        {
                            // Only the first row is used; any further rows are ignored.
                            receivePolicy = polisyTable.Rows[0];
                            setUserData();
                        }
                        else
                        {
                            // Each list is scanned separately for its own default entry.
                            setCmbDefaultValue(passKigenList, Cmb_PassKigen);
                            setCmbDefaultValue(newPassKigenList, Cmb_NewPassKigen);
                            setCmbDefaultValue(loginMissKaisuList, Cmb_LoginMissKaisu);
                        }

                        ///初期化を追加
                        polisyTable = null;
                        // These are local variables, so clearing them only drops the references
                        // before the block ends.
                        passKigenList = null;
                        newPassKigenList = null;
                        loginMissKaisuList = null;
                    }
                    else
                    {
                        // クラスを終了する
                        this.Close();
                        // When DoPostAsync reports failure, the form closes and setEnabledControl
                        // is never reached.
                        return;
                    }

                    // コントロール編集権限の設定
                    setEnabledControl();
                }

            }
            catch (Exception ex)
            {
                // Reports the exception with the current user id and form name.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// コントロール編集権限の設定を行います
        /// </summary>
        private void setEnabledControl()
        {
            // ボタンコントロールの編集権限設定
            // 第1引数：入力(更新系)ボタンの使用可設定
            // 第2引数：入力(更新系)以外のボタンの使用可設定
            SetEnabled(true, false);
            // 参照のみの場合、コンポーネントは入力不可とする
            if (isRead)
            {
                // In read-only mode every input and the update button are disabled, after
                // SetEnabled above has set the button defaults.
                Cmb_PassKigen.Enabled = false;
                Cmb_NewPassKigen.Enabled = false;
                Cmb_LoginMissKaisu.Enabled = false;
                Txt_Message.Enabled = false;
                Txt_Mail.Enabled = false;
                Txt_MailInterval.Enabled = false;
                Txt_MailSubject.Enabled = false;
                Txt_MailText.Enabled = false;
                Btn_Update.Enabled = false;
            }
        }

        /// <summary>
        /// 画面にポリシー情報を設定します
        /// </summary>
        private void setUserData()
        {
            // Each column is converted with ToString, so a DBNull column becomes an empty string;
            // the combo boxes get the code as a string.
            Cmb_PassKigen.SelectedValue = receivePolicy[TBM_PASSWORD_POLICY.PASS_YUKOKIGEN.ToString()].ToString();
            Cmb_NewPassKigen.SelectedValue = receivePolicy[TBM_PASSWORD_POLICY.NEW_PASS_YUKOKIGEN.ToString()].ToString();
            Cmb_LoginMissKaisu.SelectedValue = receivePolicy[TBM_PASSWORD_POLICY.MISS_LOGIN_COUNT.ToString()].ToString();
            // The text boxes get the raw column text, which checkInput later checks as whole
            // numbers.
            Txt_Message.Text = receivePolicy[TBM_PASSWORD_POLICY.TEXT_MESSAGE_DISP_DATE.ToString()].ToString();
            Txt_Mail.Text = receivePolicy[TBM_PASSWORD_POLICY.MAIL_SEND_DATE.ToString()].ToString();
            Txt_MailInterval.Text = receivePolicy[TBM_PASSWORD_POLICY.MAIL_SEND_INTERVAL.ToString()].ToString();
            Txt_MailSubject.Text = receivePolicy[TBM_PASSWORD_POLICY.MAIL_SUBJECT.ToString()].ToString();
            Txt_MailText.Text = receivePolicy[TBM_PASSWORD_POLICY.MAIL_TEXT.ToString()].ToString();
        }

        /// <summary>
        /// コンボボックスのデフォルト値を設定します。
        /// </summary>
        /// <param name="cmbDataList"></param>
        /// <param name="cmbBox"></param>
        private void setCmbDefaultValue(DataTable cmbDataList, DmsComboBox cmbBox)
        {
            // Every row is checked, so if more than one row has KUBUN_MEMO1 equal to "default",
            // the last one wins; if none does, the selection stays as it was.
            foreach (DataRow row in cmbDataList.Rows)
            {
                // The match is exact and case-sensitive.
                if (row[TBM_KUBUN.KUBUN_MEMO1.ToString()].ToString().Equals("default"))
                {
                    // int.Parse throws if KUBUN_ID is not an integer string; in the load path that
                    // exception goes to the Load catch.
                    int defaultCode = int.Parse(row[TBM_KUBUN.KUBUN_ID.ToString()].ToString());
                    // Unlike setUserData, this sets SelectedValue as an int, not a string.
                    cmbBox.SelectedValue = defaultCode;
                }
            }
        }

        /// <summary>
        /// パスワードポリシー登録処理
        /// </summary>
        private async void Btn_Update_Click(object sender, EventArgs e)
        {

            // A LogicException thrown by checkInput is caught below and reported like any other
            // exception.
            try
            {
                // checkInput either returns true or throws, so this block runs only when every
                // check passes.
                if (this.checkInput())
                {

                    //通信ユーティリティの作成
                    using (DmsWebRequest req = new DmsWebRequest(this))
                    {
                        // UPDATE with the SAVE_POLICY type selects the write path; ProcName gets
                        // the localized text for INT_SR_022.
                        req.ProcId = ProcDefine.UPDATE;
                        req.WebAPI = WebAPIDefine.M0004;
                        req.ProcName = DmsLanguage.GetText(LabelId.INT_SR_022.ToString());

                        req.SetParams(SAVE_REQ_PARAMS.ProcType.ToString(), PROC_TYPE_SAVE);
                        // Combo values are sent as their SelectedValue objects, and text boxes as
                        // their unparsed text.
                        req.SetParams(TBM_PASSWORD_POLICY.PASS_YUKOKIGEN.ToString(), Cmb_PassKigen.SelectedValue);
                        req.SetParams(TBM_PASSWORD_POLICY.NEW_PASS_YUKOKIGEN.ToString(), Cmb_NewPassKigen.SelectedValue);
                        req.SetParams(TBM_PASSWORD_POLICY.MISS_LOGIN_COUNT.ToString(), Cmb_LoginMissKaisu.SelectedValue);
                        req.SetParams(TBM_PASSWORD_POLICY.TEXT_MESSAGE_DISP_DATE.ToString(), Txt_Message.Text);
                        req.SetParams(TBM_PASSWORD_POLICY.MAIL_SEND_DATE.ToString(), Txt_Mail.Text);
                        req.SetParams(TBM_PASSWORD_POLICY.MAIL_SEND_INTERVAL.ToString(), Txt_MailInterval.Text);
                        req.SetParams(TBM_PASSWORD_POLICY.MAIL_SUBJECT.ToString(), Txt_MailSubject.Text);
                        req.SetParams(TBM_PASSWORD_POLICY.MAIL_TEXT.ToString(), Txt_MailText.Text);

                        // A false result leaves the form open with no further action.
                        if (req.DoPostAsync(true, "").Result)
                        {
                            switch (req.ResMessageId)
                            {
                                // Only I0001 closes the form; any other message id keeps it open
                                // so the user can correct the input.
                                case "I0001":
                                    // クラスを終了する
                                    this.Close();
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 入力チェック。エラーがあった場合はインスタンスを消去して、制御をコールバックする。
        /// </summary>
        /// <returns></returns>
        private Boolean checkInput()
        {

            // エラーカラーを一度リセットする。
            TextBox[] txtArr = { Txt_Message, Txt_Mail, Txt_MailInterval, Txt_MailSubject, Txt_MailText };
            // Clears error colors left from an earlier attempt before the fields are checked
            // again.
            foreach (TextBox txt in txtArr)
            {
                Validator.ResetErrorColor(txt);
            }

            // Each day field is checked in this order: required, at most 5 characters, integer,
            // and at least 1.
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.INT_SR_030), Txt_Message);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.INT_SR_030), Txt_Message, 5);

            Validator.ValidateInteger(DmsLanguage.GetText(LabelId.INT_SR_030), Txt_Message);
            // Runs after ValidateInteger, so the int.Parse inside it sees text that has already
            // passed the integer check.
            validateNaturalNumber(DmsLanguage.GetText(LabelId.INT_SR_030), Txt_Message);

            // Same four checks for the mail send day count.
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.INT_SR_031), Txt_Mail);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.INT_SR_031), Txt_Mail, 5);

            Validator.ValidateInteger(DmsLanguage.GetText(LabelId.INT_SR_031), Txt_Mail);
            validateNaturalNumber(DmsLanguage.GetText(LabelId.INT_SR_031), Txt_Mail);

            // Same four checks for the mail interval.
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.INT_SR_032), Txt_MailInterval);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.INT_SR_032), Txt_MailInterval, 5);

            Validator.ValidateInteger(DmsLanguage.GetText(LabelId.INT_SR_032), Txt_MailInterval);
            validateNaturalNumber(DmsLanguage.GetText(LabelId.INT_SR_032), Txt_MailInterval);

            // Both fields have passed the integer checks above. For example, an interval of 7 with
            // a send value of 14 passes, but 14 and 14 throw E0052.
            int mailInterval = int.Parse(Txt_MailInterval.Text);
            int mailSendDate = int.Parse(Txt_Mail.Text);
            if (mailInterval >= mailSendDate)
            {
                // The two field labels, the interval and the send value, are passed as the message
                // arguments.
                throw new Stec.Common.Exception.LogicException("E0052",
                    DmsLanguage.GetText(LabelId.INT_SR_032),
                    DmsLanguage.GetText(LabelId.INT_SR_031));
            }

            // The 1024 limit matches the MaxLength of 1024 set on both text boxes in the designer.
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.INT_SR_033), Txt_MailSubject);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.INT_SR_033), Txt_MailSubject, 1024);

            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.INT_SR_034), Txt_MailText);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.INT_SR_034), Txt_MailText, 1024);

            return true;
        }

        /// <summary>
        /// エラーメッセージを表示し、対象のオブジェクトにフォーカスを合わせて例外をスローする。
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="control"></param>
        private void validateNaturalNumber(string itemName, object control)
        {
            // Stays empty unless the control is a DmsTextBox.
            string value = string.Empty;

            if (control != null)
            {
                // A null control, or a control that is not a DmsTextBox, is skipped with no error.
                if (control is DmsTextBox)
                {
                    value = ((DmsTextBox)control).Text;
                    // With at most 5 characters, the parsed value stays well within int range.
                    int val = int.Parse(value);
                    // For example, "0" or "-3" fails here; "1" passes.
                    if (val < 1)
                    {
                        ((DmsTextBox)control).SetErrorColor();
                        ((DmsTextBox)control).Focus();
                        // The field is marked and focused first, then E0053 is thrown with the
                        // field name and the minimum of 1.
                        throw new Stec.Common.Exception.LogicException("E0053", itemName, "1");
                    }
                }
            }
        }

        /// <summary>
        /// キャンセルボタン処理
        /// </summary>
        private async void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // Closes the form without sending anything, so unsaved edits are discarded.
                this.Close();
            }
            catch (Exception ex)
            {
                // Reports any exception raised while closing.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
