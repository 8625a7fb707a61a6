using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;

namespace DrawingManagementParking.Window
{
    partial class M0004P_Policy
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Button = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Update = new DmsButton();
            this.Btn_Cancel = new DmsButton();
            this.Txt_MailText = new DmsTextBox();
            this.Lbl_NotifyMailText = new DmsLabel();
            this.Lbl_NotifyMailSubject = new DmsLabel();
            this.Lay_MailInterval = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_NotifyMailInterval = new DmsLabel();
            this.Txt_MailInterval = new DmsTextBox();
            this.Lbl_MailIntervalDays = new DmsLabel();
            this.Lay_Mail = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_NotifyMailSend = new DmsLabel();
            this.Txt_Mail = new DmsTextBox();
            this.Lbl_MailDays = new DmsLabel();
            this.Lay_Message = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_NotifyMessageDisp = new DmsLabel();
            this.Txt_Message = new DmsTextBox();
            this.Lbl_MessageDays = new DmsLabel();
            this.Lbl_NoticeYukoKigen = new DmsLabel();
            this.Lay_LoginMissKaisu = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_LoginMissKaisu = new DmsLabel();
            this.Cmb_LoginMissKaisu = new DmsComboBox();
            this.Lbl_AccountLockPolicy = new DmsLabel();
            this.Lay_NewPassKigen = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_NewPassKigen = new DmsLabel();
            this.Cmb_NewPassKigen = new DmsComboBox();
            this.Lay_PassKigen = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_PassKigen = new DmsLabel();
            this.Cmb_PassKigen = new DmsComboBox();
            this.Lbl_PWPolisy = new DmsLabel();
            this.Txt_MailSubject = new DmsTextBox();
            this.panel.SuspendLayout();
            this.Lay_Screen.SuspendLayout();
            this.Lay_Button.SuspendLayout();
            this.Lay_MailInterval.SuspendLayout();
            this.Lay_Mail.SuspendLayout();
            this.Lay_Message.SuspendLayout();
            this.Lay_LoginMissKaisu.SuspendLayout();
            this.Lay_NewPassKigen.SuspendLayout();
            this.Lay_PassKigen.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Size = new System.Drawing.Size(382, 605);
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.AutoSize = true;
            this.Lay_Screen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_Screen.ColumnCount = 1;
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.Controls.Add(this.Lay_Button, 0, 13);
            this.Lay_Screen.Controls.Add(this.Txt_MailText, 0, 12);
            this.Lay_Screen.Controls.Add(this.Lbl_NotifyMailText, 0, 11);
            this.Lay_Screen.Controls.Add(this.Lbl_NotifyMailSubject, 0, 9);
            this.Lay_Screen.Controls.Add(this.Lay_MailInterval, 0, 8);
            this.Lay_Screen.Controls.Add(this.Lay_Mail, 0, 7);
            this.Lay_Screen.Controls.Add(this.Lay_Message, 0, 6);
            this.Lay_Screen.Controls.Add(this.Lbl_NoticeYukoKigen, 0, 5);
            this.Lay_Screen.Controls.Add(this.Lay_LoginMissKaisu, 0, 4);
            this.Lay_Screen.Controls.Add(this.Lbl_AccountLockPolicy, 0, 3);
            this.Lay_Screen.Controls.Add(this.Lay_NewPassKigen, 0, 2);
            this.Lay_Screen.Controls.Add(this.Lay_PassKigen, 0, 1);
            this.Lay_Screen.Controls.Add(this.Lbl_PWPolisy, 0, 0);
            this.Lay_Screen.Controls.Add(this.Txt_MailSubject, 0, 10);
            this.Lay_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Screen.Location = new System.Drawing.Point(0, 0);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.Padding = new System.Windows.Forms.Padding(10);
            this.Lay_Screen.RowCount = 14;
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 151F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.Lay_Screen.Size = new System.Drawing.Size(382, 605);
            this.Lay_Screen.TabIndex = 0;
            // 
            // Lay_Button
            // 
            this.Lay_Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_Button.AutoSize = true;
            this.Lay_Button.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_Button.Controls.Add(this.Btn_Update);
            this.Lay_Button.Controls.Add(this.Btn_Cancel);
            this.Lay_Button.Location = new System.Drawing.Point(197, 533);
            this.Lay_Button.Name = "Lay_Button";
            this.Lay_Button.Size = new System.Drawing.Size(172, 34);
            this.Lay_Button.TabIndex = 13;
            // 
            // Btn_Update
            // 
            this.Btn_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Update.LabelTypeId = LabelId.BTN_UPDATE;
            this.Btn_Update.Location = new System.Drawing.Point(3, 3);
            this.Btn_Update.Name = "Btn_Update";
            this.Btn_Update.Size = new System.Drawing.Size(80, 28);
            this.Btn_Update.TabIndex = 0;
            this.Btn_Update.Click += new System.EventHandler(this.Btn_Update_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.LabelTypeId = LabelId.BTN_CANCEL;
            this.Btn_Cancel.Location = new System.Drawing.Point(89, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Txt_MailText
            // 
            this.Txt_MailText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Txt_MailText.Location = new System.Drawing.Point(37, 382);
            this.Txt_MailText.MaxLength = 1024;
            this.Txt_MailText.Multiline = true;
            this.Txt_MailText.Name = "Txt_MailText";
            this.Txt_MailText.Placeholder = "";
            this.Txt_MailText.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_MailText.Size = new System.Drawing.Size(307, 145);
            this.Txt_MailText.TabIndex = 12;
            this.Txt_MailText.WordWrap = false;
            // 
            // Lbl_NotifyMailText
            // 
            this.Lbl_NotifyMailText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_NotifyMailText.LabelTypeId = LabelId.INT_SR_034;
            this.Lbl_NotifyMailText.Location = new System.Drawing.Point(38, 354);
            this.Lbl_NotifyMailText.Name = "Lbl_NotifyMailText";
            this.Lbl_NotifyMailText.Size = new System.Drawing.Size(305, 22);
            this.Lbl_NotifyMailText.TabIndex = 11;
            // 
            // Lbl_NotifyMailSubject
            // 
            this.Lbl_NotifyMailSubject.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_NotifyMailSubject.LabelTypeId = LabelId.INT_SR_033;
            this.Lbl_NotifyMailSubject.Location = new System.Drawing.Point(38, 301);
            this.Lbl_NotifyMailSubject.Name = "Lbl_NotifyMailSubject";
            this.Lbl_NotifyMailSubject.Size = new System.Drawing.Size(305, 25);
            this.Lbl_NotifyMailSubject.TabIndex = 9;
            // 
            // Lay_MailInterval
            // 
            this.Lay_MailInterval.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lay_MailInterval.Controls.Add(this.Lbl_NotifyMailInterval);
            this.Lay_MailInterval.Controls.Add(this.Txt_MailInterval);
            this.Lay_MailInterval.Controls.Add(this.Lbl_MailIntervalDays);
            this.Lay_MailInterval.Location = new System.Drawing.Point(38, 268);
            this.Lay_MailInterval.Name = "Lay_MailInterval";
            this.Lay_MailInterval.Size = new System.Drawing.Size(305, 30);
            this.Lay_MailInterval.TabIndex = 8;
            // 
            // Lbl_NotifyMailInterval
            // 
            this.Lbl_NotifyMailInterval.LabelTypeId = LabelId.INT_SR_032;
            this.Lbl_NotifyMailInterval.Location = new System.Drawing.Point(3, 0);
            this.Lbl_NotifyMailInterval.Name = "Lbl_NotifyMailInterval";
            this.Lbl_NotifyMailInterval.Size = new System.Drawing.Size(167, 32);
            this.Lbl_NotifyMailInterval.TabIndex = 0;
            this.Lbl_NotifyMailInterval.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txt_MailInterval
            // 
            this.Txt_MailInterval.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Txt_MailInterval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_MailInterval.Location = new System.Drawing.Point(176, 3);
            this.Txt_MailInterval.Name = "Txt_MailInterval";
            this.Txt_MailInterval.Placeholder = "";
            this.Txt_MailInterval.Size = new System.Drawing.Size(64, 23);
            this.Txt_MailInterval.TabIndex = 1;
            this.Txt_MailInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_MailInterval.WordWrap = false;
            // 
            // Lbl_MailIntervalDays
            // 
            this.Lbl_MailIntervalDays.LabelTypeId = LabelId.INT_SR_039;
            this.Lbl_MailIntervalDays.Location = new System.Drawing.Point(246, 0);
            this.Lbl_MailIntervalDays.Name = "Lbl_MailIntervalDays";
            this.Lbl_MailIntervalDays.Size = new System.Drawing.Size(54, 32);
            this.Lbl_MailIntervalDays.TabIndex = 2;
            this.Lbl_MailIntervalDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lay_Mail
            // 
            this.Lay_Mail.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lay_Mail.Controls.Add(this.Lbl_NotifyMailSend);
            this.Lay_Mail.Controls.Add(this.Txt_Mail);
            this.Lay_Mail.Controls.Add(this.Lbl_MailDays);
            this.Lay_Mail.Location = new System.Drawing.Point(38, 232);
            this.Lay_Mail.Name = "Lay_Mail";
            this.Lay_Mail.Size = new System.Drawing.Size(305, 30);
            this.Lay_Mail.TabIndex = 7;
            // 
            // Lbl_NotifyMailSend
            // 
            this.Lbl_NotifyMailSend.LabelTypeId = LabelId.INT_SR_031;
            this.Lbl_NotifyMailSend.Location = new System.Drawing.Point(3, 0);
            this.Lbl_NotifyMailSend.Name = "Lbl_NotifyMailSend";
            this.Lbl_NotifyMailSend.Size = new System.Drawing.Size(167, 32);
            this.Lbl_NotifyMailSend.TabIndex = 0;
            this.Lbl_NotifyMailSend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txt_Mail
            // 
            this.Txt_Mail.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Txt_Mail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_Mail.Location = new System.Drawing.Point(176, 3);
            this.Txt_Mail.Name = "Txt_Mail";
            this.Txt_Mail.Placeholder = "";
            this.Txt_Mail.Size = new System.Drawing.Size(64, 23);
            this.Txt_Mail.TabIndex = 1;
            this.Txt_Mail.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_Mail.WordWrap = false;
            // 
            // Lbl_MailDays
            // 
            this.Lbl_MailDays.LabelTypeId = LabelId.INT_SR_038;
            this.Lbl_MailDays.Location = new System.Drawing.Point(246, 0);
            this.Lbl_MailDays.Name = "Lbl_MailDays";
            this.Lbl_MailDays.Size = new System.Drawing.Size(54, 32);
            this.Lbl_MailDays.TabIndex = 2;
            this.Lbl_MailDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lay_Message
            // 
            this.Lay_Message.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lay_Message.Controls.Add(this.Lbl_NotifyMessageDisp);
            this.Lay_Message.Controls.Add(this.Txt_Message);
            this.Lay_Message.Controls.Add(this.Lbl_MessageDays);
            this.Lay_Message.Location = new System.Drawing.Point(38, 195);
            this.Lay_Message.Name = "Lay_Message";
            this.Lay_Message.Size = new System.Drawing.Size(305, 31);
            this.Lay_Message.TabIndex = 6;
            // 
            // Lbl_NotifyMessageDisp
            // 
            this.Lbl_NotifyMessageDisp.LabelTypeId = LabelId.INT_SR_030;
            this.Lbl_NotifyMessageDisp.Location = new System.Drawing.Point(3, 0);
            this.Lbl_NotifyMessageDisp.Name = "Lbl_NotifyMessageDisp";
            this.Lbl_NotifyMessageDisp.Size = new System.Drawing.Size(167, 32);
            this.Lbl_NotifyMessageDisp.TabIndex = 0;
            this.Lbl_NotifyMessageDisp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txt_Message
            // 
            this.Txt_Message.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Txt_Message.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.Txt_Message.Location = new System.Drawing.Point(176, 3);
            this.Txt_Message.Name = "Txt_Message";
            this.Txt_Message.Placeholder = "";
            this.Txt_Message.Size = new System.Drawing.Size(64, 23);
            this.Txt_Message.TabIndex = 1;
            this.Txt_Message.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Txt_Message.WordWrap = false;
            // 
            // Lbl_MessageDays
            // 
            this.Lbl_MessageDays.LabelTypeId = LabelId.INT_SR_038;
            this.Lbl_MessageDays.Location = new System.Drawing.Point(246, 0);
            this.Lbl_MessageDays.Name = "Lbl_MessageDays";
            this.Lbl_MessageDays.Size = new System.Drawing.Size(54, 32);
            this.Lbl_MessageDays.TabIndex = 2;
            this.Lbl_MessageDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_NoticeYukoKigen
            // 
            this.Lbl_NoticeYukoKigen.LabelTypeId = LabelId.INT_SR_037;
            this.Lbl_NoticeYukoKigen.Location = new System.Drawing.Point(13, 170);
            this.Lbl_NoticeYukoKigen.Name = "Lbl_NoticeYukoKigen";
            this.Lbl_NoticeYukoKigen.Size = new System.Drawing.Size(214, 22);
            this.Lbl_NoticeYukoKigen.TabIndex = 5;
            // 
            // Lay_LoginMissKaisu
            // 
            this.Lay_LoginMissKaisu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lay_LoginMissKaisu.Controls.Add(this.Lbl_LoginMissKaisu);
            this.Lay_LoginMissKaisu.Controls.Add(this.Cmb_LoginMissKaisu);
            this.Lay_LoginMissKaisu.Location = new System.Drawing.Point(38, 134);
            this.Lay_LoginMissKaisu.Name = "Lay_LoginMissKaisu";
            this.Lay_LoginMissKaisu.Size = new System.Drawing.Size(305, 33);
            this.Lay_LoginMissKaisu.TabIndex = 4;
            // 
            // Lbl_LoginMissKaisu
            // 
            this.Lbl_LoginMissKaisu.LabelTypeId = LabelId.INT_SR_029;
            this.Lbl_LoginMissKaisu.Location = new System.Drawing.Point(3, 0);
            this.Lbl_LoginMissKaisu.Name = "Lbl_LoginMissKaisu";
            this.Lbl_LoginMissKaisu.Size = new System.Drawing.Size(167, 32);
            this.Lbl_LoginMissKaisu.TabIndex = 0;
            this.Lbl_LoginMissKaisu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cmb_LoginMissKaisu
            // 
            this.Cmb_LoginMissKaisu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Cmb_LoginMissKaisu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_LoginMissKaisu.FirstBlank = false;
            this.Cmb_LoginMissKaisu.FormattingEnabled = true;
            this.Cmb_LoginMissKaisu.Location = new System.Drawing.Point(176, 3);
            this.Cmb_LoginMissKaisu.Name = "Cmb_LoginMissKaisu";
            this.Cmb_LoginMissKaisu.Size = new System.Drawing.Size(64, 26);
            this.Cmb_LoginMissKaisu.TabIndex = 1;
            // 
            // Lbl_AccountLockPolicy
            // 
            this.Lbl_AccountLockPolicy.LabelTypeId = LabelId.INT_SR_036;
            this.Lbl_AccountLockPolicy.Location = new System.Drawing.Point(13, 109);
            this.Lbl_AccountLockPolicy.Name = "Lbl_AccountLockPolicy";
            this.Lbl_AccountLockPolicy.Size = new System.Drawing.Size(198, 15);
            this.Lbl_AccountLockPolicy.TabIndex = 3;
            // 
            // Lay_NewPassKigen
            // 
            this.Lay_NewPassKigen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lay_NewPassKigen.Controls.Add(this.Lbl_NewPassKigen);
            this.Lay_NewPassKigen.Controls.Add(this.Cmb_NewPassKigen);
            this.Lay_NewPassKigen.Location = new System.Drawing.Point(38, 72);
            this.Lay_NewPassKigen.Name = "Lay_NewPassKigen";
            this.Lay_NewPassKigen.Size = new System.Drawing.Size(305, 33);
            this.Lay_NewPassKigen.TabIndex = 2;
            // 
            // Lbl_NewPassKigen
            // 
            this.Lbl_NewPassKigen.LabelTypeId = LabelId.INT_SR_028;
            this.Lbl_NewPassKigen.Location = new System.Drawing.Point(3, 0);
            this.Lbl_NewPassKigen.Name = "Lbl_NewPassKigen";
            this.Lbl_NewPassKigen.Size = new System.Drawing.Size(167, 32);
            this.Lbl_NewPassKigen.TabIndex = 0;
            this.Lbl_NewPassKigen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cmb_NewPassKigen
            // 
            this.Cmb_NewPassKigen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Cmb_NewPassKigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_NewPassKigen.FirstBlank = false;
            this.Cmb_NewPassKigen.FormattingEnabled = true;
            this.Cmb_NewPassKigen.Location = new System.Drawing.Point(176, 3);
            this.Cmb_NewPassKigen.MaxLength = 99999;
            this.Cmb_NewPassKigen.Name = "Cmb_NewPassKigen";
            this.Cmb_NewPassKigen.Size = new System.Drawing.Size(64, 26);
            this.Cmb_NewPassKigen.TabIndex = 1;
            // 
            // Lay_PassKigen
            // 
            this.Lay_PassKigen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lay_PassKigen.Controls.Add(this.Lbl_PassKigen);
            this.Lay_PassKigen.Controls.Add(this.Cmb_PassKigen);
            this.Lay_PassKigen.Location = new System.Drawing.Point(38, 33);
            this.Lay_PassKigen.Name = "Lay_PassKigen";
            this.Lay_PassKigen.Size = new System.Drawing.Size(305, 33);
            this.Lay_PassKigen.TabIndex = 1;
            // 
            // Lbl_PassKigen
            // 
            this.Lbl_PassKigen.LabelTypeId = LabelId.INT_SR_027;
            this.Lbl_PassKigen.Location = new System.Drawing.Point(3, 0);
            this.Lbl_PassKigen.Name = "Lbl_PassKigen";
            this.Lbl_PassKigen.Size = new System.Drawing.Size(167, 32);
            this.Lbl_PassKigen.TabIndex = 0;
            this.Lbl_PassKigen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Cmb_PassKigen
            // 
            this.Cmb_PassKigen.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Cmb_PassKigen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_PassKigen.FirstBlank = false;
            this.Cmb_PassKigen.FormattingEnabled = true;
            this.Cmb_PassKigen.Location = new System.Drawing.Point(176, 3);
            this.Cmb_PassKigen.Name = "Cmb_PassKigen";
            this.Cmb_PassKigen.Size = new System.Drawing.Size(64, 26);
            this.Cmb_PassKigen.TabIndex = 1;
            // 
            // Lbl_PWPolisy
            // 
            this.Lbl_PWPolisy.LabelTypeId = LabelId.INT_SR_035;
            this.Lbl_PWPolisy.Location = new System.Drawing.Point(13, 10);
            this.Lbl_PWPolisy.Name = "Lbl_PWPolisy";
            this.Lbl_PWPolisy.Size = new System.Drawing.Size(198, 15);
            this.Lbl_PWPolisy.TabIndex = 0;
            // 
            // Txt_MailSubject
            // 
            this.Txt_MailSubject.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Txt_MailSubject.Location = new System.Drawing.Point(37, 329);
            this.Txt_MailSubject.MaxLength = 1024;
            this.Txt_MailSubject.Name = "Txt_MailSubject";
            this.Txt_MailSubject.Placeholder = "";
            this.Txt_MailSubject.Size = new System.Drawing.Size(307, 22);
            this.Txt_MailSubject.TabIndex = 10;
            this.Txt_MailSubject.WordWrap = false;
            // 
            // M0004P_Policy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(382, 630);
            this.GamenId = DmsCommonConstValue.FormId.M0004P;
            this.Name = "M0004P_Policy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.M0004P_Policy_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_Screen.ResumeLayout(false);
            this.Lay_Screen.PerformLayout();
            this.Lay_Button.ResumeLayout(false);
            this.Lay_MailInterval.ResumeLayout(false);
            this.Lay_Mail.ResumeLayout(false);
            this.Lay_Message.ResumeLayout(false);
            this.Lay_LoginMissKaisu.ResumeLayout(false);
            this.Lay_NewPassKigen.ResumeLayout(false);
            this.Lay_PassKigen.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        protected System.Windows.Forms.TableLayoutPanel Lay_Screen;
        private DmsLabel Lbl_PWPolisy;
        private System.Windows.Forms.FlowLayoutPanel Lay_NewPassKigen;
        private DmsLabel Lbl_NewPassKigen;
        private DmsComboBox Cmb_NewPassKigen;
        private System.Windows.Forms.FlowLayoutPanel Lay_PassKigen;
        private DmsLabel Lbl_PassKigen;
        private DmsComboBox Cmb_PassKigen;
        private System.Windows.Forms.FlowLayoutPanel Lay_LoginMissKaisu;
        private DmsLabel Lbl_LoginMissKaisu;
        private DmsComboBox Cmb_LoginMissKaisu;
        private DmsLabel Lbl_AccountLockPolicy;
        private System.Windows.Forms.FlowLayoutPanel Lay_MailInterval;
        private DmsLabel Lbl_NotifyMailInterval;
        private System.Windows.Forms.FlowLayoutPanel Lay_Mail;
        private DmsLabel Lbl_NotifyMailSend;
        private System.Windows.Forms.FlowLayoutPanel Lay_Message;
        private DmsLabel Lbl_NotifyMessageDisp;
        private DmsLabel Lbl_NoticeYukoKigen;
        private DmsTextBox Txt_MailText;
        private DmsLabel Lbl_NotifyMailText;
        private DmsLabel Lbl_NotifyMailSubject;
        private DmsTextBox Txt_MailSubject;
        private DmsTextBox Txt_MailInterval;
        private DmsTextBox Txt_Mail;
        private DmsTextBox Txt_Message;
        private DmsLabel Lbl_MessageDays;
        private DmsLabel Lbl_MailIntervalDays;
        private DmsLabel Lbl_MailDays;
        private System.Windows.Forms.FlowLayoutPanel Lay_Button;
        protected DmsButton Btn_Update;
        private DmsButton Btn_Cancel;
    }
}
