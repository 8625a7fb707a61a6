/*
 * Builds a fixed, read-only dialog explaining the initial approval-stamp rules. All text, counts
 * and layout are set once in InitializeComponent, and nothing is bound to data or events.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Popup
{
    public class G0007P_ExpForRichu : DmsBaseForm
    {
        private TableLayoutPanel Lay_Display;
        private GroupBox Grp_Rule;
        private TableLayoutPanel Lay_Rule;
        private DmsLabel Lbl_Rule1;
        private DmsLabel Lbl_Rule1Exp;
        private DmsLabel Lbl_Rule2;
        /// <summary>
        /// Nested table of document types and their fixed stamp counts; its rows 4 and 6 are empty
        /// 20-pixel spacers.
        /// </summary>
        private TableLayoutPanel Lay_Rule2Exp;
        private DmsLabel Lbl_RuleZumen;
        private DmsLabel Lbl_Hyozyun;
        private DmsLabel Lbl_Ryakushiki;
        private DmsLabel Lbl_ShiyoIchiran;
        private DmsLabel Lbl_Hyozyun_Disp;
        private DmsLabel Lbl_Ryakushiki_Disp;
        private DmsLabel Lbl_ShiyoIchiran_Disp;
        private DmsLabel Lbl_Rule_Shiji;
        private DmsLabel Lbl_Rule_Shiji_Disp;
        private DmsLabel Lbl_Rule_ZumenMokuroku;
        private DmsLabel Lbl_Rule_ZumenMokuroku_Disp;
        private DmsLabel Lbl_Rule3;
        private DmsLabel Lbl_Rule3Exp;
        private DmsLabel Lbl_Rule4;
        private DmsLabel Lbl_Rule4Exp;
        private DmsLabel dmsLabel1;
        private IContainer components = null;

        public G0007P_ExpForRichu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes components only when disposing; InitializeComponent never assigns it, so it
        /// stays null here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Suspends layout on the inherited panel and on each table before setting their
        /// properties, then resumes, so the layout runs once. The panel comes from DmsBaseForm and
        /// must already exist when this runs.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lay_Display = new TableLayoutPanel();
            this.Grp_Rule = new GroupBox();
            this.Lay_Rule = new TableLayoutPanel();
            this.Lbl_Rule1 = new DmsLabel();
            this.Lbl_Rule1Exp = new DmsLabel();
            this.Lbl_Rule2 = new DmsLabel();
            this.Lbl_ShiyoIchiran_Disp = new DmsLabel();
            this.Lbl_Ryakushiki_Disp = new DmsLabel();
            this.Lbl_Hyozyun_Disp = new DmsLabel();
            this.Lbl_ShiyoIchiran = new DmsLabel();
            this.Lbl_Ryakushiki = new DmsLabel();
            this.Lbl_Hyozyun = new DmsLabel();
            this.Lbl_RuleZumen = new DmsLabel();
            this.Lay_Rule2Exp = new TableLayoutPanel();
            this.Lbl_Rule_Shiji = new DmsLabel();
            this.Lbl_Rule_Shiji_Disp = new DmsLabel();
            this.Lbl_Rule_ZumenMokuroku = new DmsLabel();
            this.Lbl_Rule_ZumenMokuroku_Disp = new DmsLabel();
            this.Lbl_Rule3 = new DmsLabel();
            this.Lbl_Rule3Exp = new DmsLabel();
            this.Lbl_Rule4 = new DmsLabel();
            this.Lbl_Rule4Exp = new DmsLabel();
            this.dmsLabel1 = new DmsLabel();
            this.panel.SuspendLayout();
            this.Lay_Display.SuspendLayout();
            this.Grp_Rule.SuspendLayout();
            this.Lay_Rule.SuspendLayout();
            this.Lay_Rule2Exp.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoScroll = true;
            this.panel.Controls.Add(this.Lay_Display);
            this.panel.Size = new Size(450, 346);
            // 
            // Lay_Display
            // 
            this.Lay_Display.ColumnCount = 1;
            this.Lay_Display.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Lay_Display.Controls.Add(this.Grp_Rule, 0, 0);
            this.Lay_Display.Dock = DockStyle.Fill;
            this.Lay_Display.Location = new Point(0, 0);
            this.Lay_Display.Name = "Lay_Display";
            this.Lay_Display.RowCount = 1;
            this.Lay_Display.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Lay_Display.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Display.Size = new Size(450, 346);
            this.Lay_Display.TabIndex = 0;
            // 
            // Grp_Rule
            // 
            this.Grp_Rule.Controls.Add(this.Lay_Rule);
            this.Grp_Rule.Dock = DockStyle.Fill;
            this.Grp_Rule.Location = new Point(3, 3);
            this.Grp_Rule.Name = "Grp_Rule";
            this.Grp_Rule.Size = new Size(444, 340);
            this.Grp_Rule.TabIndex = 0;
            this.Grp_Rule.TabStop = false;
            this.Grp_Rule.Text = "承認スタンプ押印ルール：初期押印";
            // 
            // Lay_Rule
            // 
            this.Lay_Rule.ColumnCount = 2;
            this.Lay_Rule.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.Lay_Rule.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Lay_Rule.Controls.Add(this.Lbl_Rule1, 0, 0);
            this.Lay_Rule.Controls.Add(this.Lbl_Rule2, 0, 1);
            this.Lay_Rule.Controls.Add(this.Lbl_Rule1Exp, 1, 0);
            this.Lay_Rule.Controls.Add(this.Lay_Rule2Exp, 1, 1);
            this.Lay_Rule.Controls.Add(this.Lbl_Rule3, 0, 2);
            this.Lay_Rule.Controls.Add(this.Lbl_Rule3Exp, 1, 2);
            this.Lay_Rule.Controls.Add(this.Lbl_Rule4, 0, 3);
            this.Lay_Rule.Controls.Add(this.Lbl_Rule4Exp, 1, 3);
            this.Lay_Rule.Controls.Add(this.dmsLabel1, 1, 4);
            this.Lay_Rule.Dock = DockStyle.Fill;
            this.Lay_Rule.Location = new Point(3, 21);
            this.Lay_Rule.Name = "Lay_Rule";
            this.Lay_Rule.RowCount = 5;
            this.Lay_Rule.RowStyles.Add(new RowStyle());
            this.Lay_Rule.RowStyles.Add(new RowStyle());
            this.Lay_Rule.RowStyles.Add(new RowStyle());
            this.Lay_Rule.RowStyles.Add(new RowStyle());
            this.Lay_Rule.RowStyles.Add(new RowStyle());
            this.Lay_Rule.Size = new Size(438, 316);
            this.Lay_Rule.TabIndex = 0;
            // 
            // Lbl_Rule1
            // 
            this.Lbl_Rule1.Anchor = AnchorStyles.Left;
            this.Lbl_Rule1.AutoSize = true;
            this.Lbl_Rule1.Location = new Point(3, 0);
            this.Lbl_Rule1.Name = "Lbl_Rule1";
            this.Lbl_Rule1.Size = new Size(15, 18);
            this.Lbl_Rule1.TabIndex = 0;
            this.Lbl_Rule1.Text = "1";
            // 
            // Lbl_Rule1Exp
            // 
            this.Lbl_Rule1Exp.Anchor = AnchorStyles.Left;
            this.Lbl_Rule1Exp.AutoSize = true;
            this.Lbl_Rule1Exp.Location = new Point(53, 0);
            this.Lbl_Rule1Exp.Name = "Lbl_Rule1Exp";
            this.Lbl_Rule1Exp.Size = new Size(366, 18);
            this.Lbl_Rule1Exp.TabIndex = 0;
            this.Lbl_Rule1Exp.Text = "図面情報/指示書/図面目録は下記の規定ユーザのみ押印されます。";
            // 
            // Lbl_Rule2
            // 
            this.Lbl_Rule2.Anchor = AnchorStyles.Left;
            this.Lbl_Rule2.AutoSize = true;
            this.Lbl_Rule2.Location = new Point(3, 86);
            this.Lbl_Rule2.Name = "Lbl_Rule2";
            this.Lbl_Rule2.Size = new Size(15, 18);
            this.Lbl_Rule2.TabIndex = 1;
            this.Lbl_Rule2.Text = "2";
            // 
            // Lbl_ShiyoIchiran_Disp
            // 
            this.Lbl_ShiyoIchiran_Disp.Anchor = AnchorStyles.Left;
            this.Lbl_ShiyoIchiran_Disp.AutoSize = true;
            this.Lbl_ShiyoIchiran_Disp.Location = new Point(78, 54);
            this.Lbl_ShiyoIchiran_Disp.Name = "Lbl_ShiyoIchiran_Disp";
            this.Lbl_ShiyoIchiran_Disp.Size = new Size(139, 18);
            this.Lbl_ShiyoIchiran_Disp.TabIndex = 1;
            this.Lbl_ShiyoIchiran_Disp.Text = "検図 1 / 審査 1 / 承認 1";
            // 
            // Lbl_Ryakushiki_Disp
            // 
            this.Lbl_Ryakushiki_Disp.Anchor = AnchorStyles.Left;
            this.Lbl_Ryakushiki_Disp.AutoSize = true;
            this.Lbl_Ryakushiki_Disp.Location = new Point(78, 36);
            this.Lbl_Ryakushiki_Disp.Name = "Lbl_Ryakushiki_Disp";
            this.Lbl_Ryakushiki_Disp.Size = new Size(139, 18);
            this.Lbl_Ryakushiki_Disp.TabIndex = 1;
            this.Lbl_Ryakushiki_Disp.Text = "検図 0 / 審査 1 / 承認 1";
            // 
            // Lbl_Hyozyun_Disp
            // 
            this.Lbl_Hyozyun_Disp.Anchor = AnchorStyles.Left;
            this.Lbl_Hyozyun_Disp.AutoSize = true;
            this.Lbl_Hyozyun_Disp.Location = new Point(78, 18);
            this.Lbl_Hyozyun_Disp.Name = "Lbl_Hyozyun_Disp";
            this.Lbl_Hyozyun_Disp.Size = new Size(139, 18);
            this.Lbl_Hyozyun_Disp.TabIndex = 1;
            this.Lbl_Hyozyun_Disp.Text = "検図 1 / 審査 2 / 承認 1";
            // 
            // Lbl_ShiyoIchiran
            // 
            this.Lbl_ShiyoIchiran.Anchor = AnchorStyles.Left;
            this.Lbl_ShiyoIchiran.AutoSize = true;
            this.Lbl_ShiyoIchiran.Location = new Point(3, 54);
            this.Lbl_ShiyoIchiran.Name = "Lbl_ShiyoIchiran";
            this.Lbl_ShiyoIchiran.Size = new Size(56, 18);
            this.Lbl_ShiyoIchiran.TabIndex = 1;
            this.Lbl_ShiyoIchiran.Text = "仕様一覧";
            // 
            // Lbl_Ryakushiki
            // 
            this.Lbl_Ryakushiki.Anchor = AnchorStyles.Left;
            this.Lbl_Ryakushiki.AutoSize = true;
            this.Lbl_Ryakushiki.Location = new Point(3, 36);
            this.Lbl_Ryakushiki.Name = "Lbl_Ryakushiki";
            this.Lbl_Ryakushiki.Size = new Size(32, 18);
            this.Lbl_Ryakushiki.TabIndex = 1;
            this.Lbl_Ryakushiki.Text = "略式";
            // 
            // Lbl_Hyozyun
            // 
            this.Lbl_Hyozyun.Anchor = AnchorStyles.Left;
            this.Lbl_Hyozyun.AutoSize = true;
            this.Lbl_Hyozyun.Location = new Point(3, 18);
            this.Lbl_Hyozyun.Name = "Lbl_Hyozyun";
            this.Lbl_Hyozyun.Size = new Size(32, 18);
            this.Lbl_Hyozyun.TabIndex = 1;
            this.Lbl_Hyozyun.Text = "標準";
            // 
            // Lbl_RuleZumen
            // 
            this.Lbl_RuleZumen.Anchor = AnchorStyles.Left;
            this.Lbl_RuleZumen.AutoSize = true;
            this.Lay_Rule2Exp.SetColumnSpan(this.Lbl_RuleZumen, 2);
            this.Lbl_RuleZumen.Location = new Point(3, 0);
            this.Lbl_RuleZumen.Name = "Lbl_RuleZumen";
            this.Lbl_RuleZumen.Size = new Size(213, 18);
            this.Lbl_RuleZumen.TabIndex = 1;
            this.Lbl_RuleZumen.Text = "図面情報 : 「図枠タイプ」を元に指定";
            // 
            // Lay_Rule2Exp
            // 
            this.Lay_Rule2Exp.AutoSize = true;
            this.Lay_Rule2Exp.ColumnCount = 2;
            this.Lay_Rule2Exp.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Rule2Exp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_RuleZumen, 0, 0);
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_Hyozyun, 0, 1);
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_Ryakushiki, 0, 2);
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_ShiyoIchiran, 0, 3);
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_Hyozyun_Disp, 1, 1);
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_Ryakushiki_Disp, 1, 2);
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_ShiyoIchiran_Disp, 1, 3);
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_Rule_Shiji, 0, 5);
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_Rule_Shiji_Disp, 1, 5);
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_Rule_ZumenMokuroku, 0, 7);
            this.Lay_Rule2Exp.Controls.Add(this.Lbl_Rule_ZumenMokuroku_Disp, 1, 7);
            this.Lay_Rule2Exp.Dock = DockStyle.Fill;
            this.Lay_Rule2Exp.Location = new Point(53, 21);
            this.Lay_Rule2Exp.Name = "Lay_Rule2Exp";
            this.Lay_Rule2Exp.RowCount = 8;
            this.Lay_Rule2Exp.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.Lay_Rule2Exp.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.Lay_Rule2Exp.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.Lay_Rule2Exp.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.Lay_Rule2Exp.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Rule2Exp.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.Lay_Rule2Exp.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Rule2Exp.RowStyles.Add(new RowStyle(SizeType.Percent, 16.66667F));
            this.Lay_Rule2Exp.Size = new Size(382, 148);
            this.Lay_Rule2Exp.TabIndex = 2;
            // 
            // Lbl_Rule_Shiji
            // 
            this.Lbl_Rule_Shiji.Anchor = AnchorStyles.Left;
            this.Lbl_Rule_Shiji.AutoSize = true;
            this.Lbl_Rule_Shiji.Location = new Point(3, 92);
            this.Lbl_Rule_Shiji.Name = "Lbl_Rule_Shiji";
            this.Lbl_Rule_Shiji.Size = new Size(57, 18);
            this.Lbl_Rule_Shiji.TabIndex = 1;
            this.Lbl_Rule_Shiji.Text = "指示書 : ";
            // 
            // Lbl_Rule_Shiji_Disp
            // 
            this.Lbl_Rule_Shiji_Disp.Anchor = AnchorStyles.Left;
            this.Lbl_Rule_Shiji_Disp.AutoSize = true;
            this.Lbl_Rule_Shiji_Disp.Location = new Point(78, 92);
            this.Lbl_Rule_Shiji_Disp.Name = "Lbl_Rule_Shiji_Disp";
            this.Lbl_Rule_Shiji_Disp.Size = new Size(139, 18);
            this.Lbl_Rule_Shiji_Disp.TabIndex = 1;
            this.Lbl_Rule_Shiji_Disp.Text = "検図 0 / 審査 1 / 承認 1";
            // 
            // Lbl_Rule_ZumenMokuroku
            // 
            this.Lbl_Rule_ZumenMokuroku.Anchor = AnchorStyles.Left;
            this.Lbl_Rule_ZumenMokuroku.AutoSize = true;
            this.Lbl_Rule_ZumenMokuroku.Location = new Point(3, 130);
            this.Lbl_Rule_ZumenMokuroku.Name = "Lbl_Rule_ZumenMokuroku";
            this.Lbl_Rule_ZumenMokuroku.Size = new Size(69, 18);
            this.Lbl_Rule_ZumenMokuroku.TabIndex = 1;
            this.Lbl_Rule_ZumenMokuroku.Text = "図面目録 : ";
            // 
            // Lbl_Rule_ZumenMokuroku_Disp
            // 
            this.Lbl_Rule_ZumenMokuroku_Disp.Anchor = AnchorStyles.Left;
            this.Lbl_Rule_ZumenMokuroku_Disp.AutoSize = true;
            this.Lbl_Rule_ZumenMokuroku_Disp.Location = new Point(78, 130);
            this.Lbl_Rule_ZumenMokuroku_Disp.Name = "Lbl_Rule_ZumenMokuroku_Disp";
            this.Lbl_Rule_ZumenMokuroku_Disp.Size = new Size(139, 18);
            this.Lbl_Rule_ZumenMokuroku_Disp.TabIndex = 1;
            this.Lbl_Rule_ZumenMokuroku_Disp.Text = "検図 1 / 審査 1 / 承認 1";
            // 
            // Lbl_Rule3
            // 
            this.Lbl_Rule3.Anchor = AnchorStyles.Left;
            this.Lbl_Rule3.AutoSize = true;
            this.Lbl_Rule3.Location = new Point(3, 172);
            this.Lbl_Rule3.Name = "Lbl_Rule3";
            this.Lbl_Rule3.Size = new Size(15, 18);
            this.Lbl_Rule3.TabIndex = 1;
            this.Lbl_Rule3.Text = "3";
            // 
            // Lbl_Rule3Exp
            // 
            this.Lbl_Rule3Exp.Anchor = AnchorStyles.Left;
            this.Lbl_Rule3Exp.AutoSize = true;
            this.Lbl_Rule3Exp.Location = new Point(53, 172);
            this.Lbl_Rule3Exp.Name = "Lbl_Rule3Exp";
            this.Lbl_Rule3Exp.Size = new Size(353, 18);
            this.Lbl_Rule3Exp.TabIndex = 1;
            this.Lbl_Rule3Exp.Text = "該当区分のユーザが存在しない場合は「  -  」で押印されます。";
            // 
            // Lbl_Rule4
            // 
            this.Lbl_Rule4.Anchor = AnchorStyles.Left;
            this.Lbl_Rule4.AutoSize = true;
            this.Lbl_Rule4.Location = new Point(3, 190);
            this.Lbl_Rule4.Name = "Lbl_Rule4";
            this.Lbl_Rule4.Size = new Size(15, 18);
            this.Lbl_Rule4.TabIndex = 1;
            this.Lbl_Rule4.Text = "4";
            // 
            // Lbl_Rule4Exp
            // 
            this.Lbl_Rule4Exp.Anchor = AnchorStyles.Left;
            this.Lbl_Rule4Exp.AutoSize = true;
            this.Lbl_Rule4Exp.Location = new Point(53, 190);
            this.Lbl_Rule4Exp.Name = "Lbl_Rule4Exp";
            this.Lbl_Rule4Exp.Size = new Size(358, 18);
            this.Lbl_Rule4Exp.TabIndex = 1;
            this.Lbl_Rule4Exp.Text = "区分のユーザが既定より多い場合はLVが高い方が優先されます。";
            // 
            // dmsLabel1
            // 
            this.dmsLabel1.Anchor = AnchorStyles.Left;
            this.dmsLabel1.AutoSize = true;
            this.dmsLabel1.Location = new Point(53, 217);
            this.dmsLabel1.Name = "dmsLabel1";
            this.dmsLabel1.Size = new Size(339, 90);
            this.dmsLabel1.TabIndex = 1;
            this.dmsLabel1.Text = "例)\r\n\r\n承認ルートのLV2/3/4に「審査」ユーザA/B/Cを入れた場合、\r\n標準図面にはLV3/4のユーザB/Cを押印します。\r\n略式/仕様一覧の場合はLV4のユーザCを押印します。";
            // 
            // G0007P_ExpForRichu
            // 
            this.AutoScaleDimensions = new SizeF(7F, 18F);
            this.ClientSize = new Size(450, 371);
            this.Name = "G0007P_ExpForRichu";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.panel.ResumeLayout(false);
            this.Lay_Display.ResumeLayout(false);
            this.Grp_Rule.ResumeLayout(false);
            this.Lay_Rule.ResumeLayout(false);
            this.Lay_Rule.PerformLayout();
            this.Lay_Rule2Exp.ResumeLayout(false);
            this.Lay_Rule2Exp.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
