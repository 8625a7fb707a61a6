namespace DrawingManagementParking.Window
{
    partial class G8004P_DirectSearch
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.Btn_PropertyDisplay = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_MsgInputKanriNo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_KanriNo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_DrawingDisplay = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Txt_KanriNo = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel.Size = new System.Drawing.Size(503, 165);
            // 
            // Btn_PropertyDisplay
            // 
            this.Btn_PropertyDisplay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_PropertyDisplay.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PROPERTY_DISPLAY;
            this.Btn_PropertyDisplay.Location = new System.Drawing.Point(175, 12);
            this.Btn_PropertyDisplay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Btn_PropertyDisplay.Name = "Btn_PropertyDisplay";
            this.Btn_PropertyDisplay.Size = new System.Drawing.Size(132, 36);
            this.Btn_PropertyDisplay.TabIndex = 13;
            this.Btn_PropertyDisplay.Click += new System.EventHandler(this.Btn_PropertyDisplay_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CANCEL;
            this.Btn_Cancel.Location = new System.Drawing.Point(334, 12);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(132, 36);
            this.Btn_Cancel.TabIndex = 14;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Lbl_MsgInputKanriNo
            // 
            this.Lbl_MsgInputKanriNo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MSG_INPUT_KANRI_NO;
            this.Lbl_MsgInputKanriNo.Location = new System.Drawing.Point(4, 0);
            this.Lbl_MsgInputKanriNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_MsgInputKanriNo.Name = "Lbl_MsgInputKanriNo";
            this.Lbl_MsgInputKanriNo.Size = new System.Drawing.Size(467, 24);
            this.Lbl_MsgInputKanriNo.TabIndex = 15;
            // 
            // Lbl_KanriNo
            // 
            this.Lbl_KanriNo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.KANRI_NO;
            this.Lbl_KanriNo.Location = new System.Drawing.Point(4, 342);
            this.Lbl_KanriNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_KanriNo.Name = "Lbl_KanriNo";
            this.Lbl_KanriNo.Size = new System.Drawing.Size(129, 10);
            this.Lbl_KanriNo.TabIndex = 16;
            this.Lbl_KanriNo.Visible = false;
            // 
            // Btn_DrawingDisplay
            // 
            this.Btn_DrawingDisplay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_DrawingDisplay.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DRAWING_DISPLAY;
            this.Btn_DrawingDisplay.Location = new System.Drawing.Point(10, 12);
            this.Btn_DrawingDisplay.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Btn_DrawingDisplay.Name = "Btn_DrawingDisplay";
            this.Btn_DrawingDisplay.Size = new System.Drawing.Size(132, 36);
            this.Btn_DrawingDisplay.TabIndex = 11;
            this.Btn_DrawingDisplay.Click += new System.EventHandler(this.Btn_DrawingDisplay_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.Btn_DrawingDisplay);
            this.panel1.Controls.Add(this.Btn_PropertyDisplay);
            this.panel1.Controls.Add(this.Btn_Cancel);
            this.panel1.Location = new System.Drawing.Point(4, 87);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(474, 52);
            this.panel1.TabIndex = 18;
            // 
            // Txt_KanriNo
            // 
            this.Txt_KanriNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_KanriNo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_KanriNo.Location = new System.Drawing.Point(4, 40);
            this.Txt_KanriNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Txt_KanriNo.Name = "Txt_KanriNo";
            this.Txt_KanriNo.Placeholder = "";
            this.Txt_KanriNo.Size = new System.Drawing.Size(466, 31);
            this.Txt_KanriNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.Txt_KanriNo.TabIndex = 12;
            this.Txt_KanriNo.WordWrap = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.Lbl_MsgInputKanriNo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_KanriNo, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Txt_KanriNo, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 4);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 259F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(482, 156);
            this.tableLayoutPanel1.TabIndex = 19;
            // 
            // G8004P_DirectSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.ClientSize = new System.Drawing.Size(503, 190);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G9001;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "G8004P_DirectSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G8004P_DirectSearch_Load);
            this.panel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DrawingManagementCommon.FormControl.DmsLabel Lbl_MsgInputKanriNo;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        private DrawingManagementCommon.FormControl.DmsButton Btn_PropertyDisplay;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_KanriNo;
        private DrawingManagementCommon.FormControl.DmsButton Btn_DrawingDisplay;
        private System.Windows.Forms.Panel panel1;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_KanriNo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    }
}
