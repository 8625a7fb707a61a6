namespace DrawingManagementParking.Window {
    partial class M0004P_Dialog {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            this.Lbl_PrintControl = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_PrintControl = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Chk_Nidankai = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_AccountLock = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_PasswordReset = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Size = new System.Drawing.Size(389, 579);
            // 
            // Lbl_PrintControl
            // 
            this.Lbl_PrintControl.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lb0946;
            this.Lbl_PrintControl.Location = new System.Drawing.Point(13, 288);
            this.Lbl_PrintControl.Name = "Lbl_PrintControl";
            this.Lbl_PrintControl.Size = new System.Drawing.Size(198, 15);
            this.Lbl_PrintControl.TabIndex = 19;
            // 
            // Cmb_PrintControl
            // 
            this.Cmb_PrintControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_PrintControl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_PrintControl.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_PrintControl.FormattingEnabled = true;
            this.Cmb_PrintControl.Location = new System.Drawing.Point(13, 314);
            this.Cmb_PrintControl.Name = "Cmb_PrintControl";
            this.Cmb_PrintControl.Size = new System.Drawing.Size(363, 20);
            this.Cmb_PrintControl.TabIndex = 7;
            // 
            // Chk_Nidankai
            // 
            this.Chk_Nidankai.Location = new System.Drawing.Point(3, 51);
            this.Chk_Nidankai.Name = "Chk_Nidankai";
            this.Chk_Nidankai.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Chk_Nidankai.Size = new System.Drawing.Size(128, 18);
            this.Chk_Nidankai.TabIndex = 1;
            this.Chk_Nidankai.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Chk_AccountLock
            // 
            this.Chk_AccountLock.Location = new System.Drawing.Point(0, 0);
            this.Chk_AccountLock.Name = "Chk_AccountLock";
            this.Chk_AccountLock.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Chk_AccountLock.Size = new System.Drawing.Size(128, 18);
            this.Chk_AccountLock.TabIndex = 3;
            this.Chk_AccountLock.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Chk_PasswordReset
            // 
            this.Chk_PasswordReset.Location = new System.Drawing.Point(204, 268);
            this.Chk_PasswordReset.Name = "Chk_PasswordReset";
            this.Chk_PasswordReset.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Chk_PasswordReset.Size = new System.Drawing.Size(138, 18);
            this.Chk_PasswordReset.TabIndex = 0;
            this.Chk_PasswordReset.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // M0004P_Dialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(389, 604);
            this.Name = "M0004P_Dialog";
            this.ResumeLayout(false);
        }

        #endregion

        private DrawingManagementCommon.FormControl.DmsLabel Lbl_PrintControl;
        private DrawingManagementCommon.FormControl.DmsComboBox Cmb_PrintControl;
        private DrawingManagementCommon.FormControl.DmsCheckbox Chk_Nidankai;
        private DrawingManagementCommon.FormControl.DmsCheckbox Chk_AccountLock;
        private DrawingManagementCommon.FormControl.DmsCheckbox Chk_PasswordReset;
    }
}
