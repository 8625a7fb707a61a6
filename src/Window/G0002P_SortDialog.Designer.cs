namespace DrawingManagementParking.Window
{
    partial class G0002P_SortDialog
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.BtnExecute = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_Sort = new DrawingManagementCommon.FormControl.DmsLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Rad_Asc = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Rad_Desc = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.panel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.tableLayoutPanel1);
            this.panel.Size = new System.Drawing.Size(575, 162);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.Lbl_Sort, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.84211F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 63.15789F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(575, 162);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel2.Controls.Add(this.BtnExecute);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 104);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel2.Size = new System.Drawing.Size(569, 55);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.AutoSize = true;
            this.Btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Btn_Cancel.Font = new System.Drawing.Font("メイリオ", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.btn_Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(458, 8);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(98, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // BtnExecute
            // 
            this.BtnExecute.AutoSize = true;
            this.BtnExecute.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.BtnExecute.Font = new System.Drawing.Font("メイリオ", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.BtnExecute.LabelTypeId = DrawingManagementCommon.Lang.LabelId.btn_Execute;
            this.BtnExecute.Location = new System.Drawing.Point(354, 8);
            this.BtnExecute.Name = "BtnExecute";
            this.BtnExecute.Size = new System.Drawing.Size(98, 28);
            this.BtnExecute.TabIndex = 0;
            this.BtnExecute.Click += new System.EventHandler(this.BtnExecute_Click);
            // 
            // Lbl_Sort
            // 
            this.Lbl_Sort.AutoSize = true;
            this.Lbl_Sort.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Sort.LabelTypeId = DrawingManagementCommon.Lang.LabelId.lbl_SbdrSortOrder;
            this.Lbl_Sort.Location = new System.Drawing.Point(3, 0);
            this.Lbl_Sort.Name = "Lbl_Sort";
            this.Lbl_Sort.Size = new System.Drawing.Size(0, 30);
            this.Lbl_Sort.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.Rad_Asc);
            this.flowLayoutPanel1.Controls.Add(this.Rad_Desc);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 40);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(200, 15, 10, 10);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(569, 58);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // Rad_Asc
            // 
            this.Rad_Asc.AutoSize = true;
            this.Rad_Asc.Checked = true;
            this.Rad_Asc.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Rad_Asc.Location = new System.Drawing.Point(203, 18);
            this.Rad_Asc.Name = "Rad_Asc";
            this.Rad_Asc.Size = new System.Drawing.Size(74, 34);
            this.Rad_Asc.TabIndex = 0;
            this.Rad_Asc.TabStop = true;
            this.Rad_Asc.Text = "昇順";
            this.Rad_Asc.UseVisualStyleBackColor = true;
            // 
            // Rad_Desc
            // 
            this.Rad_Desc.AutoSize = true;
            this.Rad_Desc.Font = new System.Drawing.Font("メイリオ", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Rad_Desc.Location = new System.Drawing.Point(283, 18);
            this.Rad_Desc.Name = "Rad_Desc";
            this.Rad_Desc.Size = new System.Drawing.Size(74, 34);
            this.Rad_Desc.TabIndex = 1;
            this.Rad_Desc.Text = "降順";
            this.Rad_Desc.UseVisualStyleBackColor = true;
            // 
            // G0002P_SortDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(575, 187);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0002P_SortDialog;
            this.Name = "G0002P_SortDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.G0002P_SortDialog_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Sort;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DrawingManagementCommon.FormControl.DmsButton BtnExecute;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsRadioButton Rad_Asc;
        private DrawingManagementCommon.FormControl.DmsRadioButton Rad_Desc;
    }
}
