namespace DrawingManagementParking.Window
{
    partial class G8002P_Hyoshi
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.Pnl_InputInfo = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Title = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_Title = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_Sakuban = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Sakuban = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Bk_Name = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Katashiki = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Katashiki = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Yoto = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_Yoto = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Txt_Bk_Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_comment = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_Btn = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.Pnl_InputInfo.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            this.Pnl_Btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Size = new System.Drawing.Size(495, 570);
            // 
            // Pnl_InputInfo
            // 
            this.Pnl_InputInfo.AutoSize = true;
            this.Pnl_InputInfo.ColumnCount = 2;
            this.Pnl_InputInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.55696F));
            this.Pnl_InputInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75.44304F));
            this.Pnl_InputInfo.Controls.Add(this.Lbl_Title, 0, 0);
            this.Pnl_InputInfo.Controls.Add(this.Cmb_Title, 1, 0);
            this.Pnl_InputInfo.Controls.Add(this.Lbl_Sakuban, 0, 2);
            this.Pnl_InputInfo.Controls.Add(this.Txt_Sakuban, 1, 2);
            this.Pnl_InputInfo.Controls.Add(this.Lbl_Bk_Name, 0, 3);
            this.Pnl_InputInfo.Controls.Add(this.Lbl_Katashiki, 0, 4);
            this.Pnl_InputInfo.Controls.Add(this.Txt_Katashiki, 1, 4);
            this.Pnl_InputInfo.Controls.Add(this.Lbl_Yoto, 0, 6);
            this.Pnl_InputInfo.Controls.Add(this.Cmb_Yoto, 1, 6);
            this.Pnl_InputInfo.Controls.Add(this.Txt_Bk_Name, 1, 3);
            this.Pnl_InputInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_InputInfo.Location = new System.Drawing.Point(4, 5);
            this.Pnl_InputInfo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Pnl_InputInfo.Name = "Pnl_InputInfo";
            this.Pnl_InputInfo.RowCount = 7;
            this.Pnl_InputInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_InputInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.Pnl_InputInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_InputInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_InputInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_InputInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_InputInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_InputInfo.Size = new System.Drawing.Size(487, 351);
            this.Pnl_InputInfo.TabIndex = 0;
            // 
            // Lbl_Title
            // 
            this.Lbl_Title.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Title.AutoSize = true;
            this.Lbl_Title.LabelTypeId = DrawingManagementCommon.Lang.LabelId.IDMS0616;
            this.Lbl_Title.Location = new System.Drawing.Point(4, 9);
            this.Lbl_Title.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Lbl_Title.Name = "Lbl_Title";
            this.Lbl_Title.Size = new System.Drawing.Size(0, 23);
            this.Lbl_Title.TabIndex = 5;
            // 
            // Cmb_Title
            // 
            this.Cmb_Title.FormattingEnabled = true;
            this.Cmb_Title.Location = new System.Drawing.Point(123, 5);
            this.Cmb_Title.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Cmb_Title.Name = "Cmb_Title";
            this.Cmb_Title.Size = new System.Drawing.Size(355, 31);
            this.Cmb_Title.TabIndex = 0;
            // 
            // Lbl_Sakuban
            // 
            this.Lbl_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Sakuban.AutoSize = true;
            this.Lbl_Sakuban.LabelTypeId = DrawingManagementCommon.Lang.LabelId.IDMS0456;
            this.Lbl_Sakuban.Location = new System.Drawing.Point(4, 92);
            this.Lbl_Sakuban.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Lbl_Sakuban.Name = "Lbl_Sakuban";
            this.Lbl_Sakuban.Size = new System.Drawing.Size(0, 23);
            this.Lbl_Sakuban.TabIndex = 6;
            // 
            // Txt_Sakuban
            // 
            this.Txt_Sakuban.Location = new System.Drawing.Point(123, 84);
            this.Txt_Sakuban.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txt_Sakuban.Name = "Txt_Sakuban";
            this.Txt_Sakuban.Placeholder = "";
            this.Txt_Sakuban.Size = new System.Drawing.Size(355, 40);
            this.Txt_Sakuban.TabIndex = 1;
            this.Txt_Sakuban.WordWrap = false;
            this.Txt_Sakuban.Leave += new System.EventHandler(this.Txt_Sakuban_Leave);
            // 
            // Lbl_Bk_Name
            // 
            this.Lbl_Bk_Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Bk_Name.AutoSize = true;
            this.Lbl_Bk_Name.LabelTypeId = DrawingManagementCommon.Lang.LabelId.IDMS0800;
            this.Lbl_Bk_Name.Location = new System.Drawing.Point(4, 162);
            this.Lbl_Bk_Name.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Lbl_Bk_Name.Name = "Lbl_Bk_Name";
            this.Lbl_Bk_Name.Size = new System.Drawing.Size(0, 23);
            this.Lbl_Bk_Name.TabIndex = 7;
            // 
            // Lbl_Katashiki
            // 
            this.Lbl_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Katashiki.AutoSize = true;
            this.Lbl_Katashiki.LabelTypeId = DrawingManagementCommon.Lang.LabelId.IDMS0452;
            this.Lbl_Katashiki.Location = new System.Drawing.Point(4, 222);
            this.Lbl_Katashiki.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Lbl_Katashiki.Name = "Lbl_Katashiki";
            this.Lbl_Katashiki.Size = new System.Drawing.Size(0, 23);
            this.Lbl_Katashiki.TabIndex = 8;
            // 
            // Txt_Katashiki
            // 
            this.Txt_Katashiki.Location = new System.Drawing.Point(123, 224);
            this.Txt_Katashiki.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txt_Katashiki.Multiline = true;
            this.Txt_Katashiki.Name = "Txt_Katashiki";
            this.Txt_Katashiki.Placeholder = "";
            this.Pnl_InputInfo.SetRowSpan(this.Txt_Katashiki, 2);
            this.Txt_Katashiki.Size = new System.Drawing.Size(355, 81);
            this.Txt_Katashiki.TabIndex = 3;
            this.Txt_Katashiki.WordWrap = false;
            // 
            // Lbl_Yoto
            // 
            this.Lbl_Yoto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Yoto.AutoSize = true;
            this.Lbl_Yoto.LabelTypeId = DrawingManagementCommon.Lang.LabelId.IDMS1004;
            this.Lbl_Yoto.Location = new System.Drawing.Point(4, 319);
            this.Lbl_Yoto.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Lbl_Yoto.Name = "Lbl_Yoto";
            this.Lbl_Yoto.Size = new System.Drawing.Size(0, 23);
            this.Lbl_Yoto.TabIndex = 9;
            // 
            // Cmb_Yoto
            // 
            this.Cmb_Yoto.BackColor = System.Drawing.SystemColors.Window;
            this.Cmb_Yoto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Yoto.FormattingEnabled = true;
            this.Cmb_Yoto.Location = new System.Drawing.Point(123, 315);
            this.Cmb_Yoto.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Cmb_Yoto.Name = "Cmb_Yoto";
            this.Cmb_Yoto.Size = new System.Drawing.Size(355, 31);
            this.Cmb_Yoto.TabIndex = 4;
            // 
            // Txt_Bk_Name
            // 
            this.Txt_Bk_Name.Location = new System.Drawing.Point(123, 134);
            this.Txt_Bk_Name.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Txt_Bk_Name.Multiline = true;
            this.Txt_Bk_Name.Name = "Txt_Bk_Name";
            this.Txt_Bk_Name.Placeholder = "";
            this.Txt_Bk_Name.Size = new System.Drawing.Size(355, 80);
            this.Txt_Bk_Name.TabIndex = 2;
            this.Txt_Bk_Name.WordWrap = false;
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.ColumnCount = 1;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.Controls.Add(this.Lbl_comment, 0, 2);
            this.Pnl_Display.Controls.Add(this.Pnl_Btn, 0, 2);
            this.Pnl_Display.Controls.Add(this.Pnl_InputInfo, 0, 0);
            this.Pnl_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 3;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.Size = new System.Drawing.Size(495, 570);
            this.Pnl_Display.TabIndex = 1;
            // 
            // Lbl_comment
            // 
            this.Lbl_comment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_comment.AutoSize = true;
            this.Lbl_comment.LabelTypeId = DrawingManagementCommon.Lang.LabelId.IDMS1080;
            this.Lbl_comment.Location = new System.Drawing.Point(4, 364);
            this.Lbl_comment.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Lbl_comment.Name = "Lbl_comment";
            this.Lbl_comment.Size = new System.Drawing.Size(0, 23);
            this.Lbl_comment.TabIndex = 6;
            // 
            // Pnl_Btn
            // 
            this.Pnl_Btn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_Btn.AutoSize = true;
            this.Pnl_Btn.Controls.Add(this.Btn_Regist);
            this.Pnl_Btn.Location = new System.Drawing.Point(349, 501);
            this.Pnl_Btn.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Pnl_Btn.Name = "Pnl_Btn";
            this.Pnl_Btn.Size = new System.Drawing.Size(142, 64);
            this.Pnl_Btn.TabIndex = 1;
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_Regist.AutoSize = true;
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.IDMS0199;
            this.Btn_Regist.Location = new System.Drawing.Point(4, 5);
            this.Btn_Regist.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(134, 54);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // G8002P_Hyoshi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(495, 595);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G8002P_Hyoshi;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "G8002P_Hyoshi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G8002P_Hyoshi_Load);
            this.panel.ResumeLayout(false);
            this.Pnl_InputInfo.ResumeLayout(false);
            this.Pnl_InputInfo.PerformLayout();
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.Pnl_Btn.ResumeLayout(false);
            this.Pnl_Btn.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel Pnl_InputInfo;
        private DrawingManagementCommon.FormControl.DmsComboBox Cmb_Title;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Sakuban;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Bk_Name;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Katashiki;
        private DrawingManagementCommon.FormControl.DmsComboBox Cmb_Yoto;
        private System.Windows.Forms.TableLayoutPanel Pnl_Display;
        private System.Windows.Forms.FlowLayoutPanel Pnl_Btn;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Regist;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Yoto;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Title;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Sakuban;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Bk_Name;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Katashiki;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_comment;
    }
}
