namespace DrawingManagement.Window
{
    partial class G8007P_Prohibit
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Lay_Prohibit_1 = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Prohibit_2 = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_btn = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_toBack = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_bikou = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_bikou = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_bikou = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_reason = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_reason = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_reason = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lay_zuban = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_zuban = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_zuban = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_HaizuInfo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.panel.SuspendLayout();
            this.Lay_Prohibit_1.SuspendLayout();
            this.Lay_Prohibit_2.SuspendLayout();
            this.Lay_btn.SuspendLayout();
            this.Lay_bikou.SuspendLayout();
            this.Lay_reason.SuspendLayout();
            this.Lay_zuban.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Controls.Add(this.Lay_Prohibit_1);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(625, 191);
            // 
            // Lay_Prohibit_1
            // 
            this.Lay_Prohibit_1.AutoSize = true;
            this.Lay_Prohibit_1.ColumnCount = 1;
            this.Lay_Prohibit_1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Prohibit_1.Controls.Add(this.Lay_Prohibit_2, 0, 1);
            this.Lay_Prohibit_1.Controls.Add(this.Lbl_HaizuInfo, 0, 0);
            this.Lay_Prohibit_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Prohibit_1.Location = new System.Drawing.Point(0, 0);
            this.Lay_Prohibit_1.Name = "Lay_Prohibit_1";
            this.Lay_Prohibit_1.RowCount = 2;
            this.Lay_Prohibit_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.Lay_Prohibit_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.Lay_Prohibit_1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Prohibit_1.Size = new System.Drawing.Size(625, 191);
            this.Lay_Prohibit_1.TabIndex = 2;
            // 
            // Lay_Prohibit_2
            // 
            this.Lay_Prohibit_2.ColumnCount = 1;
            this.Lay_Prohibit_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Prohibit_2.Controls.Add(this.Lay_btn, 0, 3);
            this.Lay_Prohibit_2.Controls.Add(this.Lay_bikou, 0, 2);
            this.Lay_Prohibit_2.Controls.Add(this.Lay_reason, 0, 1);
            this.Lay_Prohibit_2.Controls.Add(this.Lay_zuban, 0, 0);
            this.Lay_Prohibit_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Prohibit_2.Location = new System.Drawing.Point(3, 31);
            this.Lay_Prohibit_2.Name = "Lay_Prohibit_2";
            this.Lay_Prohibit_2.RowCount = 4;
            this.Lay_Prohibit_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.17583F));
            this.Lay_Prohibit_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.17583F));
            this.Lay_Prohibit_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 24.17583F));
            this.Lay_Prohibit_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 27.47253F));
            this.Lay_Prohibit_2.Size = new System.Drawing.Size(619, 157);
            this.Lay_Prohibit_2.TabIndex = 0;
            // 
            // Lay_btn
            // 
            this.Lay_btn.ColumnCount = 2;
            this.Lay_btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_btn.Controls.Add(this.Btn_toBack, 1, 0);
            this.Lay_btn.Controls.Add(this.Btn_regist, 0, 0);
            this.Lay_btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_btn.Location = new System.Drawing.Point(3, 114);
            this.Lay_btn.Name = "Lay_btn";
            this.Lay_btn.RowCount = 1;
            this.Lay_btn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_btn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 46F));
            this.Lay_btn.Size = new System.Drawing.Size(613, 40);
            this.Lay_btn.TabIndex = 3;
            // 
            // Btn_toBack
            // 
            this.Btn_toBack.Dock = System.Windows.Forms.DockStyle.Left;
            this.Btn_toBack.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Btn_toBack;
            this.Btn_toBack.Location = new System.Drawing.Point(309, 3);
            this.Btn_toBack.Name = "Btn_toBack";
            this.Btn_toBack.Size = new System.Drawing.Size(80, 34);
            this.Btn_toBack.TabIndex = 1;
            this.Btn_toBack.Tag = "";
            this.Btn_toBack.Click += new System.EventHandler(this.Btn_toBack_Click);
            // 
            // Btn_regist
            // 
            this.Btn_regist.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Btn_regist;
            this.Btn_regist.Location = new System.Drawing.Point(223, 3);
            this.Btn_regist.Name = "Btn_regist";
            this.Btn_regist.Size = new System.Drawing.Size(80, 34);
            this.Btn_regist.TabIndex = 0;
            this.Btn_regist.Tag = "";
            this.Btn_regist.Click += new System.EventHandler(this.Btn_regist_Click);
            // 
            // Lay_bikou
            // 
            this.Lay_bikou.ColumnCount = 2;
            this.Lay_bikou.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.Lay_bikou.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 89F));
            this.Lay_bikou.Controls.Add(this.Txt_bikou, 0, 0);
            this.Lay_bikou.Controls.Add(this.Lbl_bikou, 0, 0);
            this.Lay_bikou.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_bikou.Location = new System.Drawing.Point(3, 77);
            this.Lay_bikou.Name = "Lay_bikou";
            this.Lay_bikou.RowCount = 1;
            this.Lay_bikou.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_bikou.Size = new System.Drawing.Size(613, 31);
            this.Lay_bikou.TabIndex = 2;
            // 
            // Txt_bikou
            // 
            this.Txt_bikou.Dock = System.Windows.Forms.DockStyle.Left;
            this.Txt_bikou.Location = new System.Drawing.Point(70, 3);
            this.Txt_bikou.Name = "Txt_bikou";
            this.Txt_bikou.Placeholder = "";
            this.Txt_bikou.Size = new System.Drawing.Size(537, 25);
            this.Txt_bikou.TabIndex = 3;
            this.Txt_bikou.WordWrap = false;
            // 
            // Lbl_bikou
            // 
            this.Lbl_bikou.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_bikou.ForeColor = System.Drawing.Color.Blue;
            this.Lbl_bikou.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Lbl_bikou.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_bikou;
            this.Lbl_bikou.Location = new System.Drawing.Point(3, 0);
            this.Lbl_bikou.Name = "Lbl_bikou";
            this.Lbl_bikou.Size = new System.Drawing.Size(61, 31);
            this.Lbl_bikou.TabIndex = 1;
            this.Lbl_bikou.Tag = "";
            this.Lbl_bikou.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lay_reason
            // 
            this.Lay_reason.ColumnCount = 2;
            this.Lay_reason.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.Lay_reason.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 89F));
            this.Lay_reason.Controls.Add(this.Lbl_reason, 0, 0);
            this.Lay_reason.Controls.Add(this.Txt_reason, 1, 0);
            this.Lay_reason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_reason.Location = new System.Drawing.Point(3, 40);
            this.Lay_reason.Name = "Lay_reason";
            this.Lay_reason.RowCount = 1;
            this.Lay_reason.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_reason.Size = new System.Drawing.Size(613, 31);
            this.Lay_reason.TabIndex = 1;
            // 
            // Lbl_reason
            // 
            this.Lbl_reason.Dock = System.Windows.Forms.DockStyle.Left;
            this.Lbl_reason.ForeColor = System.Drawing.Color.Blue;
            this.Lbl_reason.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Lbl_reason.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_uploadHaizuRiyu;
            this.Lbl_reason.Location = new System.Drawing.Point(3, 0);
            this.Lbl_reason.Name = "Lbl_reason";
            this.Lbl_reason.Size = new System.Drawing.Size(61, 31);
            this.Lbl_reason.TabIndex = 1;
            this.Lbl_reason.Tag = "";
            this.Lbl_reason.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txt_reason
            // 
            this.Txt_reason.Dock = System.Windows.Forms.DockStyle.Left;
            this.Txt_reason.Location = new System.Drawing.Point(70, 3);
            this.Txt_reason.Name = "Txt_reason";
            this.Txt_reason.Placeholder = "";
            this.Txt_reason.Size = new System.Drawing.Size(537, 25);
            this.Txt_reason.TabIndex = 2;
            this.Txt_reason.WordWrap = false;
            // 
            // Lay_zuban
            // 
            this.Lay_zuban.ColumnCount = 2;
            this.Lay_zuban.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.Lay_zuban.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 89F));
            this.Lay_zuban.Controls.Add(this.Txt_zuban, 0, 0);
            this.Lay_zuban.Controls.Add(this.Lbl_zuban, 0, 0);
            this.Lay_zuban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_zuban.Location = new System.Drawing.Point(3, 3);
            this.Lay_zuban.Name = "Lay_zuban";
            this.Lay_zuban.RowCount = 1;
            this.Lay_zuban.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_zuban.Size = new System.Drawing.Size(613, 31);
            this.Lay_zuban.TabIndex = 0;
            // 
            // Txt_zuban
            // 
            this.Txt_zuban.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Txt_zuban.Dock = System.Windows.Forms.DockStyle.Left;
            this.Txt_zuban.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Txt_zuban.Location = new System.Drawing.Point(70, 0);
            this.Txt_zuban.Name = "Txt_zuban";
            this.Txt_zuban.Size = new System.Drawing.Size(130, 31);
            this.Txt_zuban.TabIndex = 1;
            this.Txt_zuban.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_zuban
            // 
            this.Lbl_zuban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_zuban.ForeColor = System.Drawing.Color.Blue;
            this.Lbl_zuban.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Lbl_zuban.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_zuban;
            this.Lbl_zuban.Location = new System.Drawing.Point(3, 0);
            this.Lbl_zuban.Name = "Lbl_zuban";
            this.Lbl_zuban.Size = new System.Drawing.Size(61, 31);
            this.Lbl_zuban.TabIndex = 0;
            this.Lbl_zuban.Tag = "";
            this.Lbl_zuban.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lbl_HaizuInfo
            // 
            this.Lbl_HaizuInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_HaizuInfo.Font = new System.Drawing.Font("メイリオ", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_HaizuInfo.ForeColor = System.Drawing.Color.Red;
            this.Lbl_HaizuInfo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_haizuWarning;
            this.Lbl_HaizuInfo.Location = new System.Drawing.Point(3, 0);
            this.Lbl_HaizuInfo.Name = "Lbl_HaizuInfo";
            this.Lbl_HaizuInfo.Size = new System.Drawing.Size(619, 28);
            this.Lbl_HaizuInfo.TabIndex = 1;
            this.Lbl_HaizuInfo.Tag = "";
            this.Lbl_HaizuInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // G8007P_Prohibit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(625, 216);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G8007P;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G8007P_Prohibit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "G8007P";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G8007P_Prohibit_FormClosed);
            this.Load += new System.EventHandler(this.G8007P_Prohibit_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_Prohibit_1.ResumeLayout(false);
            this.Lay_Prohibit_2.ResumeLayout(false);
            this.Lay_btn.ResumeLayout(false);
            this.Lay_bikou.ResumeLayout(false);
            this.Lay_reason.ResumeLayout(false);
            this.Lay_zuban.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel Lay_Prohibit_1;
        private System.Windows.Forms.TableLayoutPanel Lay_Prohibit_2;
        private System.Windows.Forms.TableLayoutPanel Lay_btn;
        private DrawingManagementCommon.FormControl.DmsButton Btn_toBack;
        private DrawingManagementCommon.FormControl.DmsButton Btn_regist;
        private System.Windows.Forms.TableLayoutPanel Lay_bikou;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_bikou;
        private System.Windows.Forms.TableLayoutPanel Lay_reason;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_reason;
        private System.Windows.Forms.TableLayoutPanel Lay_zuban;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_zuban;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_bikou;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_reason;
        private DrawingManagementCommon.FormControl.DmsLabel Txt_zuban;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_HaizuInfo;
    }
}
