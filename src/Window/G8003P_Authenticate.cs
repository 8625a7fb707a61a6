/*
 * Runs a second-factor login step: it takes a user ID, a random key and an issue time, asks the
 * user for a code, and either completes the login or ends the application. The constructor checks
 * the three values and throws LogicException if any is missing or the time has the wrong format.
 * OK posts the entered code with those values to WS0059, and a response containing UserInfo fills
 * the shared UserInfoParking instance and closes the form with DialogResult.OK. Resend posts the
 * user ID to WS0058; on I_P_0001 it replaces the stored key and issue time, so the next OK sends
 * the new pair. Any close without DialogResult.OK calls Application.Exit, so Cancel and the exit
 * messages end the program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Validation;
using DrawingManagementParking.Data;
using Stec.Common.Exception;


// **********************************************
// Program     : G8003 ログイン追加認証画面
// **********************************************

namespace DrawingManagementParking.Window
{
    /// <summary>ログイン時の二段階認証画面</summary>
    public class G8003P_Authenticate : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region プロパティ

        /// <summary>画面を閉じるメッセージ</summary>
        private List<string> exitMsgIdList = new List<string>
        {
            DmsMessageId.E_P_0027,//※二段階認証のコードの有効期限が切れています。
            DmsMessageId.E_P_0029,//※既にログイン済みです。
        };

        #endregion


        #region フィールド

        /// <summary>
        /// The issue time must match this pattern exactly under the invariant culture, with a
        /// 24-hour hour and seconds; a value without the seconds part fails the check in
        /// CheckHasInitError.
        /// </summary>
        private const string DATE_FORMAT = "yyyy/MM/dd HH:mm:ss";

        #region コンストラクタから初期化するフィールド

        /// <summary>
        /// These three values are sent with every verify call; Resend2FACode overwrites _randomKey
        /// and _hakkoDateTime.
        /// </summary>
        private string _userId;
        private string _hakkoDateTime;
        private string _randomKey;

        #endregion

        #endregion


        #region 列挙型

        /// <summary>WebAPIパラメータの列挙型</summary>
        private enum Param
        {

            /// <summary>
            /// Members are passed as keys to SetParams and DeserializeObject; RandomKey2FA and
            /// HakkoDate2FA are used both to send values and to read the resent ones back.
            /// </summary>
            UserIdInput,
            HakkoDate2FA,
            RandomKey2FA,
            UserInputCode2FA,
            ExceptionUserFlg,
            ResetPasswordFlg,
        }

        #endregion


        #region コンストラクタ、メソッド


        #region コンストラクタ

        /// <summary>
        /// Builds the controls only and leaves the three fields null.
        /// </summary>
        public G8003P_Authenticate()
        {
            InitializeComponent();
        }

        public G8003P_Authenticate(string userId, string randomKey, string hakkoDateTime) : this()
        {
            this._userId = userId;
            this._randomKey = randomKey;
            this._hakkoDateTime = hakkoDateTime;
            // Skips validation when DesignMode is true.
            if (DesignMode) return;

            // A missing value or a badly formatted time makes construction fail, so the form
            // cannot open with incomplete login data.
            if (CheckHasInitError())
            {
                throw new LogicException("CS0001");
            }
        }

        #endregion


        #region イベントハンドラ

        /// <summary>ボタン押下時のイベントハンドラ</summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            try
            {
                DmsButton button = sender as DmsButton;

                // Substring(4) drops the four-character "Btn_" prefix, so "Btn_Resend" becomes
                // "resend"; renaming a button makes it reach the default branch.
                switch (button.Name.Substring(4).ToLower())
                {
                    case "ok":
                        Authenticate2FACode();
                        break;
                    case "resend":
                        Resend2FACode();
                        break;
                    case "cancel":
                        Close();
                        break;
                    default:
                        throw new NotImplementedException("実装していないボタンのイベント、またはボタン名を変えている。");
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any branch are shown here instead of leaving the event handler.
                ShowException(ex);
            }
        }

        #endregion


        #region プライベートメソッド

        /// <summary>初期化に必要な情報が欠陥しているか確認 </summary>
        private bool CheckHasInitError()
        {
            //ユーザーID
            if (string.IsNullOrWhiteSpace(_userId))
            {
                return true;
            }
            //発行年月日
            if (string.IsNullOrWhiteSpace(_hakkoDateTime))
            {
                return true;
            }
            //日付のフォーマットの整合性
            if (!DateTime.TryParseExact(_hakkoDateTime, DATE_FORMAT, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _))
            {
                // The parsed value is discarded, because only the format is being checked.
                return true;
            }
            //ランダム値
            if (string.IsNullOrWhiteSpace(_randomKey))
            {
                return true;
            }

            // Returns false only after all four checks pass.
            return false;
        }

        /// <summary>入力チェック</summary>
        private void CheckValidate()
        {
            // Clears any earlier highlight, so a corrected entry is not left marked as an error.
            Txt_2FACode.ResetErrorColor();
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.EnterCode), Txt_2FACode);
        }

        /// <summary>二段階の入力認証のAPIを呼ぶ</summary>
        private void Authenticate2FACode()
        {
            // Runs before the request is built, so the required-field check comes before any call
            // to WS0059.
            CheckValidate();

            using (DmsWebRequest dmsWebAPI = new DmsWebRequest(this))
            {
                dmsWebAPI.ProcId = ProcDefine.PROC_WSVIEWER;
                dmsWebAPI.WebAPI = WebAPIDefine.WS0059;
                dmsWebAPI.ProcName = DmsLanguage.GetText(LabelId.InputAuthenticateCode);

                //パラメータを設定
                dmsWebAPI.SetParams(Param.UserIdInput, _userId);
                dmsWebAPI.SetParams(Param.HakkoDate2FA, _hakkoDateTime);
                dmsWebAPI.SetParams(Param.RandomKey2FA, _randomKey);
                dmsWebAPI.SetParams(Param.UserInputCode2FA, Txt_2FACode.Text);

                // APIを呼ぶ
                var task = dmsWebAPI.DoPostAsync();
                // Reading task.Result makes the form wait synchronously for the post to finish.
                if (task.Result)
                {
                    // A UserInfo key in the response counts as success; other outcomes are told
                    // apart by ResMessageId.
                    if (dmsWebAPI.ResJson.ContainsKey("UserInfo"))
                    {
                        UserInfoParking userinfo = (UserInfoParking)UserInfo.GetInstance();
                        userinfo.SetLoginUserInfo(dmsWebAPI, _userId, true);
                        // A flag is set only when the string is exactly "1"; null or any other
                        // value gives false.
                        userinfo.IsRuleExceptionUser = "1".Equals(dmsWebAPI.DeserializeObject<string>(Param.ExceptionUserFlg));
                        userinfo.IsLoginAfterReset = "1".Equals(dmsWebAPI.DeserializeObject<string>(Param.ResetPasswordFlg));
                        // DialogResult is set before Close so that FormClosed does not exit the
                        // application.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else if (exitMsgIdList.Contains(dmsWebAPI.ResMessageId))
                    {
                        //WSのメッセージに出したので、ここで、出さない
                        Close();
                    }
                    else if (DmsMessageId.E_P_0003.Equals(dmsWebAPI.ResMessageId))
                    {
                        // A wrong code only highlights the box and keeps the form open for another
                        // try; other message IDs change nothing.
                        Txt_2FACode.SetErrorColor();
                    }
                }
            }
        }

        /// <summary>二段階の入力認証再発のAPIを呼ぶ</summary>
        private void Resend2FACode()
        {
            using (DmsWebRequest dmsWebAPI = new DmsWebRequest(this))
            {
                dmsWebAPI.ProcId = ProcDefine.PROC_WSVIEWER;
                dmsWebAPI.WebAPI = WebAPIDefine.WS0058;
                dmsWebAPI.ProcName = DmsLanguage.GetText(LabelId.Resend);

                //パラメータを設定
                dmsWebAPI.SetParams(Param.UserIdInput, _userId);

                // APIを呼ぶ
                var task = dmsWebAPI.DoPostAsync();
                if (task.Result)
                {
                    // Only I_P_0001 updates the stored pair; other messages that are not in
                    // exitMsgIdList leave the state unchanged.
                    if (DmsMessageId.I_P_0001.Equals(dmsWebAPI.ResMessageId))
                    {
                        // Both values are replaced together, so the next Authenticate2FACode sends
                        // the newly issued key and time.
                        _randomKey = dmsWebAPI.DeserializeObject<string>(Param.RandomKey2FA);
                        _hakkoDateTime = dmsWebAPI.DeserializeObject<string>(Param.HakkoDate2FA);
                    }
                    else if (exitMsgIdList.Contains(dmsWebAPI.ResMessageId))
                    {
                        //WSのメッセージに出したので、ここで、出さない
                        Close();
                    }
                }
            }
        }

        #endregion

        #endregion

        /// <summary>画面を閉じた時のイベントハンドラ</summary>
        private void G8003P_Authenticate_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DesignMode) return;
            try
            {
                // Cancel, the window's close button and the exit-message paths all arrive here
                // without OK and end the application.
                if (DialogResult.OK != DialogResult)
                {
                    //OKボタンが押下されなかった場合はアプリケーションを終了
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }


        #region Windows フォーム デザイナーで生成されたコード

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel Lay_Display;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_2FACode;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_MsgInputCode;
        private System.Windows.Forms.TableLayoutPanel Lay_Btn;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Resend;
        private System.Windows.Forms.FlowLayoutPanel Lay_BtnRightDown;
        private DrawingManagementCommon.FormControl.DmsButton Btn_OK;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        private System.Windows.Forms.FlowLayoutPanel Lay_BtnLeftDown;

        /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container's components before the base class disposes the
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the label, a 10-character code box with IME disabled and UpperLowerType.Upper,
        /// and three buttons; all button Click events go to OnButtonClick, and FormClosed is wired
        /// here.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lay_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_2FACode = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_MsgInputCode = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Btn = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_BtnRightDown = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_OK = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_BtnLeftDown = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Resend = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.Lay_Display.SuspendLayout();
            this.Lay_Btn.SuspendLayout();
            this.Lay_BtnRightDown.SuspendLayout();
            this.Lay_BtnLeftDown.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Display);
            this.panel.Size = new System.Drawing.Size(520, 146);
            // 
            // Lay_Display
            // 
            this.Lay_Display.ColumnCount = 1;
            this.Lay_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Display.Controls.Add(this.Txt_2FACode, 0, 2);
            this.Lay_Display.Controls.Add(this.Lbl_MsgInputCode, 0, 1);
            this.Lay_Display.Controls.Add(this.Lay_Btn, 0, 4);
            this.Lay_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Display.Location = new System.Drawing.Point(0, 0);
            this.Lay_Display.MinimumSize = new System.Drawing.Size(250, 140);
            this.Lay_Display.Name = "Lay_Display";
            this.Lay_Display.RowCount = 5;
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.Size = new System.Drawing.Size(520, 146);
            this.Lay_Display.TabIndex = 0;
            // 
            // Txt_2FACode
            // 
            this.Txt_2FACode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt_2FACode.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_2FACode.Location = new System.Drawing.Point(50, 60);
            this.Txt_2FACode.Margin = new System.Windows.Forms.Padding(50, 3, 50, 3);
            this.Txt_2FACode.MaxLength = 10;
            this.Txt_2FACode.MinimumSize = new System.Drawing.Size(150, 23);
            this.Txt_2FACode.Name = "Txt_2FACode";
            this.Txt_2FACode.Placeholder = "";
            this.Txt_2FACode.Size = new System.Drawing.Size(420, 23);
            this.Txt_2FACode.TabIndex = 0;
            this.Txt_2FACode.UpperLowerType = DrawingManagementCommon.Const.DmsCommonConstValue.UpperLowerType.Upper;
            this.Txt_2FACode.WordWrap = false;
            // 
            // Lbl_MsgInputCode
            // 
            this.Lbl_MsgInputCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this.Lbl_MsgInputCode.AutoSize = true;
            this.Lbl_MsgInputCode.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MsgInputCode;
            this.Lbl_MsgInputCode.Location = new System.Drawing.Point(250, 32);
            this.Lbl_MsgInputCode.Margin = new System.Windows.Forms.Padding(3, 10, 3, 5);
            this.Lbl_MsgInputCode.MinimumSize = new System.Drawing.Size(20, 20);
            this.Lbl_MsgInputCode.Name = "Lbl_MsgInputCode";
            this.Lbl_MsgInputCode.Size = new System.Drawing.Size(20, 20);
            this.Lbl_MsgInputCode.TabIndex = 1;
            // 
            // Lay_Btn
            // 
            this.Lay_Btn.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_Btn.AutoSize = true;
            this.Lay_Btn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_Btn.ColumnCount = 2;
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Btn.Controls.Add(this.Lay_BtnRightDown, 1, 0);
            this.Lay_Btn.Controls.Add(this.Lay_BtnLeftDown, 0, 0);
            this.Lay_Btn.Location = new System.Drawing.Point(0, 108);
            this.Lay_Btn.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Btn.MinimumSize = new System.Drawing.Size(0, 35);
            this.Lay_Btn.Name = "Lay_Btn";
            this.Lay_Btn.RowCount = 1;
            this.Lay_Btn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Btn.Size = new System.Drawing.Size(520, 37);
            this.Lay_Btn.TabIndex = 2;
            // 
            // Lay_BtnRightDown
            // 
            this.Lay_BtnRightDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_BtnRightDown.AutoSize = true;
            this.Lay_BtnRightDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_BtnRightDown.Controls.Add(this.Btn_Cancel);
            this.Lay_BtnRightDown.Controls.Add(this.Btn_OK);
            this.Lay_BtnRightDown.Location = new System.Drawing.Point(348, 0);
            this.Lay_BtnRightDown.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
            this.Lay_BtnRightDown.Name = "Lay_BtnRightDown";
            this.Lay_BtnRightDown.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Lay_BtnRightDown.Size = new System.Drawing.Size(172, 34);
            this.Lay_BtnRightDown.TabIndex = 4;
            this.Lay_BtnRightDown.WrapContents = false;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(89, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // Btn_OK
            // 
            this.Btn_OK.LabelTypeId = DrawingManagementCommon.Lang.LabelId.OK;
            this.Btn_OK.Location = new System.Drawing.Point(3, 3);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(80, 28);
            this.Btn_OK.TabIndex = 0;
            this.Btn_OK.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // Lay_BtnLeftDown
            // 
            this.Lay_BtnLeftDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lay_BtnLeftDown.AutoSize = true;
            this.Lay_BtnLeftDown.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_BtnLeftDown.Controls.Add(this.Btn_Resend);
            this.Lay_BtnLeftDown.Location = new System.Drawing.Point(0, 0);
            this.Lay_BtnLeftDown.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.Lay_BtnLeftDown.Name = "Lay_BtnLeftDown";
            this.Lay_BtnLeftDown.Size = new System.Drawing.Size(86, 34);
            this.Lay_BtnLeftDown.TabIndex = 5;
            this.Lay_BtnLeftDown.WrapContents = false;
            // 
            // Btn_Resend
            // 
            this.Btn_Resend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Btn_Resend.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Resend;
            this.Btn_Resend.Location = new System.Drawing.Point(3, 3);
            this.Btn_Resend.Name = "Btn_Resend";
            this.Btn_Resend.Size = new System.Drawing.Size(80, 28);
            this.Btn_Resend.TabIndex = 3;
            this.Btn_Resend.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // G8003P_Authenticate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(520, 171);
            this.MinimumSize = new System.Drawing.Size(280, 210);
            this.Name = "G8003P_Authenticate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G8003P_Authenticate_FormClosed);
            this.panel.ResumeLayout(false);
            this.Lay_Display.ResumeLayout(false);
            this.Lay_Display.PerformLayout();
            this.Lay_Btn.ResumeLayout(false);
            this.Lay_Btn.PerformLayout();
            this.Lay_BtnRightDown.ResumeLayout(false);
            this.Lay_BtnLeftDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
