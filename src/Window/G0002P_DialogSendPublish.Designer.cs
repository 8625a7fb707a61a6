using System.Windows.Forms;
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window
{
    partial class G0002P_DialogSendPublish
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Btn = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_OK = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_SelectFolder = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Tree_Publish = new DrawingManagement.Form.UcCommonTree();
            this.panel.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            this.Lay_Btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panel.Size = new System.Drawing.Size(454, 402);
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.ColumnCount = 2;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Display.Controls.Add(this.Lay_Btn, 1, 1);
            this.Pnl_Display.Controls.Add(this.Lbl_SelectFolder, 0, 0);
            this.Pnl_Display.Controls.Add(this.Tree_Publish, 0, 1);
            this.Pnl_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 3;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.Pnl_Display.Size = new System.Drawing.Size(454, 402);
            this.Pnl_Display.TabIndex = 0;
            // 
            // Lay_Btn
            // 
            this.Lay_Btn.AutoSize = true;
            this.Lay_Btn.Controls.Add(this.Btn_OK);
            this.Lay_Btn.Controls.Add(this.Btn_Cancel);
            this.Lay_Btn.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.Lay_Btn.Location = new System.Drawing.Point(362, 30);
            this.Lay_Btn.Margin = new System.Windows.Forms.Padding(4);
            this.Lay_Btn.Name = "Lay_Btn";
            this.Lay_Btn.Size = new System.Drawing.Size(88, 72);
            this.Lay_Btn.TabIndex = 1;
            // 
            // Btn_OK
            // 
            this.Btn_OK.LabelTypeId = DrawingManagementCommon.Lang.LabelId.OK;
            this.Btn_OK.Location = new System.Drawing.Point(4, 4);
            this.Btn_OK.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Btn_OK.Name = "Btn_OK";
            this.Btn_OK.Size = new System.Drawing.Size(80, 28);
            this.Btn_OK.TabIndex = 0;
            this.Btn_OK.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Cancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(4, 40);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.OnButtonClick);
            // 
            // Lbl_SelectFolder
            // 
            this.Lbl_SelectFolder.AutoSize = true;
            this.Pnl_Display.SetColumnSpan(this.Lbl_SelectFolder, 2);
            this.Lbl_SelectFolder.LabelTypeId = DrawingManagementCommon.Lang.LabelId.publish_select;
            this.Lbl_SelectFolder.Location = new System.Drawing.Point(3, 3);
            this.Lbl_SelectFolder.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
            this.Lbl_SelectFolder.MinimumSize = new System.Drawing.Size(30, 20);
            this.Lbl_SelectFolder.Name = "Lbl_SelectFolder";
            this.Lbl_SelectFolder.Size = new System.Drawing.Size(30, 20);
            this.Lbl_SelectFolder.TabIndex = 2;
            // 
            // Tree_Publish
            // 
            this.Tree_Publish.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Tree_Publish.LabelEdit = false;
            this.Tree_Publish.LastClickedNodeId = null;
            this.Tree_Publish.Location = new System.Drawing.Point(4, 31);
            this.Tree_Publish.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Tree_Publish.Name = "Tree_Publish";
            this.Pnl_Display.SetRowSpan(this.Tree_Publish, 2);
            this.Tree_Publish.SelectedNode = null;
            this.Tree_Publish.Size = new System.Drawing.Size(350, 366);
            this.Tree_Publish.TabIndex = 3;
            this.Tree_Publish.RefreshControl += new DrawingManagement.Form.UcCommonTree.RefreshHandler(this.Tree_Publish_RefreshControl);
            // 
            // G0002P_DialogSendPublish
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(454, 427);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.G0002;
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "G0002P_DialogSendPublish";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.G0002_DialogSendPublish_FormClosed);
            this.Load += new System.EventHandler(this.G0002P_DialogSendPublish_Load);
            this.panel.ResumeLayout(false);
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.Lay_Btn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private TableLayoutPanel Pnl_Display;
        private FlowLayoutPanel Lay_Btn;
        private DmsButton Btn_OK;
        private DmsButton Btn_Cancel;
        private DmsLabel Lbl_SelectFolder;
        private DrawingManagement.Form.UcCommonTree Tree_Publish;
    }
}
