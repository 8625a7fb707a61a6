namespace DrawingManagement.Window
{
    partial class G8010P_ExcelAddin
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
            this.Txt_zuban = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel.Controls.Add(this.Txt_zuban);
            this.panel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel.Size = new System.Drawing.Size(356, 48);
            // 
            // Txt_zuban
            // 
            this.Txt_zuban.Location = new System.Drawing.Point(12, 12);
            this.Txt_zuban.Name = "Txt_zuban";
            this.Txt_zuban.Placeholder = "";
            this.Txt_zuban.Size = new System.Drawing.Size(332, 23);
            this.Txt_zuban.TabIndex = 0;
            this.Txt_zuban.WordWrap = false;
            this.Txt_zuban.TextChanged += new System.EventHandler(this.dmsTextBox1_TextChanged);
            // 
            // G8010P_ExcelAddin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(356, 73);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G8010P;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "G8010P_ExcelAddin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "G8007P";
            this.Load += new System.EventHandler(this.G8010P_ExcelAddin_Load);
            this.Shown += new System.EventHandler(this.G8010P_ExcelAddin_Shown);
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DrawingManagementCommon.FormControl.DmsTextBox Txt_zuban;
    }
}
