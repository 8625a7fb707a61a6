using System;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;
using Stec.Common.Exception;

namespace DrawingManagement.Window
{
    /// <summary>
    /// ログイン画面。ユーザID（前回のユーザID）とパスワードで認証する。
    /// 認証できたら前回のユーザIDを保存して OK で閉じる。できなければサーバのメッセージを出して開いたまま。
    /// キャンセルは Cancel で閉じる。
    /// </summary>
    public class G0001_Login : DmsBaseForm
    {
        protected DmsLabel Lbl_UserId, Lbl_Password;
        protected DmsTextBox Txt_UserId, Txt_Password;
        protected DmsButton Btn_Ok, Btn_Cancel;

        public G0001_Login()
        {
            InitializeComponent();
            GamenId = DmsCommonConstValue.FormId.G0001;
            Txt_UserId.Text = DrawingManagement.Properties.Settings.Default.LastUserId ?? string.Empty;
        }

        private void InitializeComponent()
        {
            Lbl_UserId = new DmsLabel { Name = "Lbl_UserId", Location = new Point(20, 24), AutoSize = true };
            Lbl_Password = new DmsLabel { Name = "Lbl_Password", Location = new Point(20, 60), AutoSize = true };
            Txt_UserId = new DmsTextBox { Name = "Txt_UserId", Location = new Point(130, 20), Size = new Size(200, 25), TabIndex = 0 };
            Txt_Password = new DmsTextBox { Name = "Txt_Password", Location = new Point(130, 56), Size = new Size(200, 25), TabIndex = 1, UseSystemPasswordChar = true };
            Btn_Ok = new DmsButton { Name = "Btn_Ok", Location = new Point(130, 96), Size = new Size(95, 28), TabIndex = 2 };
            Btn_Cancel = new DmsButton { Name = "Btn_Cancel", Location = new Point(235, 96), Size = new Size(95, 28), TabIndex = 3, DialogResult = DialogResult.Cancel };
            Btn_Ok.Click += Btn_Ok_Click;
            SuspendLayout();
            panel.Controls.AddRange(new Control[] { Lbl_UserId, Lbl_Password, Txt_UserId, Txt_Password, Btn_Ok, Btn_Cancel });
            AcceptButton = Btn_Ok;
            CancelButton = Btn_Cancel;
            ClientSize = new Size(360, 145);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            Name = "G0001_Login";
            ResumeLayout(false);
        }

        protected override void OnLoad(EventArgs e)
        {
            SetCustomTitle(DmsLanguage.GetText("G0001_Login"));
            Lbl_UserId.Text = DmsLanguage.GetText("LblUserId");
            Lbl_Password.Text = DmsLanguage.GetText("LblPassword");
            Btn_Ok.Text = DmsLanguage.GetText("BTN_OK");
            Btn_Cancel.Text = DmsLanguage.GetText(LabelId.BTN_CANCEL);
            base.OnLoad(e);
            if (!string.IsNullOrEmpty(Txt_UserId.Text)) ActiveControl = Txt_Password;
        }

        /// <summary>OK：必須入力を確かめて認証する。認証できたらユーザIDを保存して OK で閉じる。</summary>
        private void Btn_Ok_Click(object sender, EventArgs e)
        {
            try
            {
                Validator.ResetErrorColor(this);
                Validator.ValidateRequired(Lbl_UserId.Text, Txt_UserId);
                Validator.ValidateRequired(Lbl_Password.Text, Txt_Password);
                string userId = Txt_UserId.Text.Trim();
                Cursor = Cursors.WaitCursor;
                UserInfo user = UserInfo.GetInstance();
                if (!user.Authenticate(userId, Txt_Password.Text, SystemVariable.ApplicationLanguage, "G0001_Login"))
                {
                    if (!string.IsNullOrWhiteSpace(user.LoginMessageId)) DMSMessageBox.ShowMessage(user.LoginMessageId, (object[])user.LoginMessageArgs);
                    Txt_Password.Text = string.Empty;
                    Txt_Password.Focus();
                    return;
                }
                new DmsLoginTicket().writeTicketInfo();
                DrawingManagement.Properties.Settings.Default.LastUserId = userId;
                DrawingManagement.Properties.Settings.Default.Save();
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (LogicException ex)
            {
                DMSMessageBox.ShowMessage(ex.ErrorCode, (object[])ex.Args);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
