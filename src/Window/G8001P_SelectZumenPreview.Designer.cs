namespace DrawingManagementParking.Window
{
    partial class G8001P_SelectZumenPreview
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.Lay_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Lst_Selector = new System.Windows.Forms.ListView();
            this.DispName = new System.Windows.Forms.ColumnHeader();
            this.GamenNo = new System.Windows.Forms.ColumnHeader();
            this.Lay_Buttons = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_OpenAsNew = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_OpenSelected = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.Lay_Display.SuspendLayout();
            this.Lay_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Display);
            this.panel.Size = new System.Drawing.Size(384, 256);
            // 
            // Lay_Display
            // 
            this.Lay_Display.AutoScroll = true;
            this.Lay_Display.ColumnCount = 1;
            this.Lay_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Display.Controls.Add(this.Lst_Selector, 0, 0);
            this.Lay_Display.Controls.Add(this.Lay_Buttons, 0, 1);
            this.Lay_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Display.Location = new System.Drawing.Point(0, 0);
            this.Lay_Display.Name = "Lay_Display";
            this.Lay_Display.RowCount = 2;
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.Size = new System.Drawing.Size(384, 256);
            this.Lay_Display.TabIndex = 0;
            // 
            // Lst_Selector
            // 
            this.Lst_Selector.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DispName,
            this.GamenNo});
            this.Lst_Selector.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lst_Selector.Font = new System.Drawing.Font("メイリオ", 12F);
            this.Lst_Selector.FullRowSelect = true;
            this.Lst_Selector.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.Lst_Selector.HideSelection = false;
            this.Lst_Selector.Location = new System.Drawing.Point(15, 15);
            this.Lst_Selector.Margin = new System.Windows.Forms.Padding(15, 15, 15, 5);
            this.Lst_Selector.MultiSelect = false;
            this.Lst_Selector.Name = "Lst_Selector";
            this.Lst_Selector.Size = new System.Drawing.Size(354, 202);
            this.Lst_Selector.TabIndex = 0;
            this.Lst_Selector.UseCompatibleStateImageBehavior = false;
            this.Lst_Selector.View = System.Windows.Forms.View.Details;
            this.Lst_Selector.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Lst_Selector_KeyDown);
            this.Lst_Selector.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Lst_Selector_MouseDoubleClick);
            // 
            // DispName
            // 
            this.DispName.Text = "画面名";
            this.DispName.Width = 350;
            // 
            // GamenNo
            // 
            this.GamenNo.Text = "画面番号";
            this.GamenNo.Width = 0;
            // 
            // Lay_Buttons
            // 
            this.Lay_Buttons.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lay_Buttons.AutoSize = true;
            this.Lay_Buttons.Controls.Add(this.Btn_OpenAsNew);
            this.Lay_Buttons.Controls.Add(this.Btn_OpenSelected);
            this.Lay_Buttons.Controls.Add(this.Btn_Cancel);
            this.Lay_Buttons.Location = new System.Drawing.Point(111, 222);
            this.Lay_Buttons.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.Lay_Buttons.Name = "Lay_Buttons";
            this.Lay_Buttons.Size = new System.Drawing.Size(258, 34);
            this.Lay_Buttons.TabIndex = 1;
            // 
            // Btn_OpenAsNew
            // 
            this.Btn_OpenAsNew.AutoSize = true;
            this.Btn_OpenAsNew.LabelTypeId = DrawingManagementCommon.Lang.LabelId.btn_OpenAsNew;
            this.Btn_OpenAsNew.Location = new System.Drawing.Point(3, 3);
            this.Btn_OpenAsNew.MaximumSize = new System.Drawing.Size(80, 28);
            this.Btn_OpenAsNew.Name = "Btn_OpenAsNew";
            this.Btn_OpenAsNew.Size = new System.Drawing.Size(80, 28);
            this.Btn_OpenAsNew.TabIndex = 0;
            this.Btn_OpenAsNew.Click += new System.EventHandler(this.Btn_OpenAsNew_Click);
            // 
            // Btn_OpenSelected
            // 
            this.Btn_OpenSelected.AutoSize = true;
            this.Btn_OpenSelected.LabelTypeId = DrawingManagementCommon.Lang.LabelId.btn_Open;
            this.Btn_OpenSelected.Location = new System.Drawing.Point(89, 3);
            this.Btn_OpenSelected.MaximumSize = new System.Drawing.Size(80, 28);
            this.Btn_OpenSelected.Name = "Btn_OpenSelected";
            this.Btn_OpenSelected.Size = new System.Drawing.Size(80, 28);
            this.Btn_OpenSelected.TabIndex = 0;
            this.Btn_OpenSelected.Click += new System.EventHandler(this.Btn_OpenSelected_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.AutoSize = true;
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.btn_Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(175, 3);
            this.Btn_Cancel.MaximumSize = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 0;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // G8001P_SelectZumenPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(384, 281);
            this.Name = "G8001P_SelectZumenPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.G8001P_SelectZumenPreview_Shown);
            this.panel.ResumeLayout(false);
            this.Lay_Display.ResumeLayout(false);
            this.Lay_Display.PerformLayout();
            this.Lay_Buttons.ResumeLayout(false);
            this.Lay_Buttons.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel Lay_Display;
        private System.Windows.Forms.ListView Lst_Selector;
        private System.Windows.Forms.FlowLayoutPanel Lay_Buttons;
        private DrawingManagementCommon.FormControl.DmsButton Btn_OpenAsNew;
        private DrawingManagementCommon.FormControl.DmsButton Btn_OpenSelected;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        private System.Windows.Forms.ColumnHeader DispName;
        private System.Windows.Forms.ColumnHeader GamenNo;
    }
}
