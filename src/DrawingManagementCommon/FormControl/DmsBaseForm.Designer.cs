using System.Drawing;
using System.Windows.Forms;

namespace DrawingManagementCommon.FormControl
{
    public partial class DmsBaseForm : Form
    {
        /// <summary>
        /// 共通部分の初期化。画面表示全体を格納するパネルを載せる（各画面のコントロールはこのパネルに載る）。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.panel.Name = "panel";
            this.panel.Location = new Point(0, 0);
            this.panel.TabIndex = 0;
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 600);
            this.Controls.Add(this.panel);
            this.Name = "DmsBaseForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            if (Data.SystemVariable.ClientIcon != null) this.Icon = Data.SystemVariable.ClientIcon;
            this.ResumeLayout(false);
        }
    }
}
