namespace DrawingManagementParking.Window
{
    partial class PP0002_Explanatory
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
        /// デザイナー サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.Grp_Hanrei = new System.Windows.Forms.GroupBox();
            this.Lbl_KaraHyoji = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_NoSetting = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ExpSagyoEmpty = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ExpSagyoBar = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Sagyo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.panel.SuspendLayout();
            this.Grp_Hanrei.SuspendLayout();
            this.SuspendLayout();
            //
            // panel
            //
            this.panel.Controls.Add(this.Grp_Hanrei);
            this.panel.Size = new System.Drawing.Size(552, 96);
            this.panel.TabIndex = 1;
            //
            // Grp_Hanrei
            //
            this.Grp_Hanrei.Controls.Add(this.Lbl_KaraHyoji);
            this.Grp_Hanrei.Controls.Add(this.Lbl_NoSetting);
            this.Grp_Hanrei.Controls.Add(this.Lbl_ExpSagyoEmpty);
            this.Grp_Hanrei.Controls.Add(this.Lbl_ExpSagyoBar);
            this.Grp_Hanrei.Controls.Add(this.Lbl_Sagyo);
            this.Grp_Hanrei.Location = new System.Drawing.Point(3, 3);
            this.Grp_Hanrei.Name = "Grp_Hanrei";
            this.Grp_Hanrei.Size = new System.Drawing.Size(545, 80);
            this.Grp_Hanrei.TabIndex = 0;
            this.Grp_Hanrei.TabStop = false;
            //
            // Lbl_KaraHyoji
            //
            this.Lbl_KaraHyoji.LabelTypeId = DrawingManagementCommon.Lang.LabelId.KaraHyoji;
            this.Lbl_KaraHyoji.Location = new System.Drawing.Point(73, 46);
            this.Lbl_KaraHyoji.Name = "Lbl_KaraHyoji";
            this.Lbl_KaraHyoji.Size = new System.Drawing.Size(22, 22);
            this.Lbl_KaraHyoji.TabIndex = 4;
            this.Lbl_KaraHyoji.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Lbl_NoSetting
            //
            this.Lbl_NoSetting.LabelTypeId = DrawingManagementCommon.Lang.LabelId.NoSetting;
            this.Lbl_NoSetting.Location = new System.Drawing.Point(73, 26);
            this.Lbl_NoSetting.Name = "Lbl_NoSetting";
            this.Lbl_NoSetting.Size = new System.Drawing.Size(22, 22);
            this.Lbl_NoSetting.TabIndex = 3;
            this.Lbl_NoSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Lbl_ExpSagyoEmpty
            //
            this.Lbl_ExpSagyoEmpty.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ExpSagyoEmpty;
            this.Lbl_ExpSagyoEmpty.Location = new System.Drawing.Point(97, 48);
            this.Lbl_ExpSagyoEmpty.Name = "Lbl_ExpSagyoEmpty";
            this.Lbl_ExpSagyoEmpty.Size = new System.Drawing.Size(441, 22);
            this.Lbl_ExpSagyoEmpty.TabIndex = 2;
            //
            // Lbl_ExpSagyoBar
            //
            this.Lbl_ExpSagyoBar.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ExpSagyoBar;
            this.Lbl_ExpSagyoBar.Location = new System.Drawing.Point(97, 28);
            this.Lbl_ExpSagyoBar.Name = "Lbl_ExpSagyoBar";
            this.Lbl_ExpSagyoBar.Size = new System.Drawing.Size(441, 22);
            this.Lbl_ExpSagyoBar.TabIndex = 1;
            //
            // Lbl_Sagyo
            //
            this.Lbl_Sagyo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Sagyo;
            this.Lbl_Sagyo.Location = new System.Drawing.Point(9, 29);
            this.Lbl_Sagyo.Name = "Lbl_Sagyo";
            this.Lbl_Sagyo.Size = new System.Drawing.Size(58, 22);
            this.Lbl_Sagyo.TabIndex = 0;
            //
            // PP0002_Explanatory
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(552, 121);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.PP0002_Explanatory;
            this.Name = "PP0002_Explanatory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.PP0002_Explanatory_Load);
            this.panel.ResumeLayout(false);
            this.Grp_Hanrei.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox Grp_Hanrei;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ExpSagyoEmpty;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ExpSagyoBar;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Sagyo;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_KaraHyoji;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_NoSetting;

    }
}
