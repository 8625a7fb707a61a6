using System;

namespace DrawingManagementParking.Window {
    public partial class G8002PA_CopyRequest_N : DrawingManagementCommon.FormControl.DmsBaseForm {
        /// <summary>
        /// Resumes layout and ends init for every panel, so it must run last.
        /// </summary>
        private void InitializeComponentPart5() {
            this.Lbl_InfoColorValue.Name = "Lbl_InfoColorValue";
            this.Lbl_InfoColorValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoColorValue.TabIndex = 0;
            this.Lbl_InfoColorValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.Lbl_InfoDouitsuTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoDouitsuTitle.AutoSize = true;
            this.Lbl_InfoDouitsuTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoDouitsuTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId._394;
            this.Lbl_InfoDouitsuTitle.Location = new System.Drawing.Point(46, 129);
            this.Lbl_InfoDouitsuTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoDouitsuTitle.Name = "Lbl_InfoDouitsuTitle";
            this.Lbl_InfoDouitsuTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoDouitsuTitle.TabIndex = 0;

            this.Lbl_InfoNyusyukoTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoNyusyukoTitle.AutoSize = true;
            this.Lbl_InfoNyusyukoTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoNyusyukoTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId._955;
            this.Lbl_InfoNyusyukoTitle.Location = new System.Drawing.Point(138, 129);
            this.Lbl_InfoNyusyukoTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoNyusyukoTitle.Name = "Lbl_InfoNyusyukoTitle";
            this.Lbl_InfoNyusyukoTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoNyusyukoTitle.TabIndex = 0;

            this.Lbl_InfoDouitsuValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoDouitsuValue.AutoSize = true;
            this.Lbl_InfoDouitsuValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoDouitsuValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId._443;
            this.Lbl_InfoDouitsuValue.Location = new System.Drawing.Point(46, 150);
            this.Lbl_InfoDouitsuValue.MinimumSize = new System.Drawing.Size(0, 18);
            this.Lbl_InfoDouitsuValue.Name = "Lbl_InfoDouitsuValue";
            this.Lbl_InfoDouitsuValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoDouitsuValue.TabIndex = 0;
            this.Lbl_InfoDouitsuValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.Lbl_InfoNyusyukoValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoNyusyukoValue.AutoSize = true;
            this.Lbl_InfoNyusyukoValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoNyusyukoValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId._443;
            this.Lbl_InfoNyusyukoValue.Location = new System.Drawing.Point(138, 150);
            this.Lbl_InfoNyusyukoValue.MinimumSize = new System.Drawing.Size(0, 18);
            this.Lbl_InfoNyusyukoValue.Name = "Lbl_InfoNyusyukoValue";
            this.Lbl_InfoNyusyukoValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoNyusyukoValue.TabIndex = 0;
            this.Lbl_InfoNyusyukoValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.Lbl_InfoHenkyakuTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoHenkyakuTitle.AutoSize = true;
            this.Lbl_InfoHenkyakuTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoHenkyakuTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId._956;
            this.Lbl_InfoHenkyakuTitle.Location = new System.Drawing.Point(46, 171);
            this.Lbl_InfoHenkyakuTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoHenkyakuTitle.Name = "Lbl_InfoHenkyakuTitle";
            this.Lbl_InfoHenkyakuTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoHenkyakuTitle.TabIndex = 0;

            this.Lbl_InfoHenkyakuValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoHenkyakuValue.AutoSize = true;
            this.Lbl_InfoHenkyakuValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoHenkyakuValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId._443;
            this.Lbl_InfoHenkyakuValue.Location = new System.Drawing.Point(46, 192);
            this.Lbl_InfoHenkyakuValue.MinimumSize = new System.Drawing.Size(0, 18);
            this.Lbl_InfoHenkyakuValue.Name = "Lbl_InfoHenkyakuValue";
            this.Lbl_InfoHenkyakuValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoHenkyakuValue.TabIndex = 0;
            this.Lbl_InfoHenkyakuValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.Lbl_InfoPaperSizeTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoPaperSizeTitle.AutoSize = true;
            this.Lbl_InfoPaperSizeTitle.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_SettingInfo.SetColumnSpan(this.Lbl_InfoPaperSizeTitle, 2);
            this.Lbl_InfoPaperSizeTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId._402;
            this.Lbl_InfoPaperSizeTitle.Location = new System.Drawing.Point(92, 213);
            this.Lbl_InfoPaperSizeTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoPaperSizeTitle.Name = "Lbl_InfoPaperSizeTitle";
            this.Lbl_InfoPaperSizeTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoPaperSizeTitle.TabIndex = 0;

            this.Lbl_InfoPaperSizeValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoPaperSizeValue.AutoSize = true;
            this.Lbl_InfoPaperSizeValue.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_SettingInfo.SetColumnSpan(this.Lbl_InfoPaperSizeValue, 2);
            this.Lbl_InfoPaperSizeValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId._443;
            this.Lbl_InfoPaperSizeValue.Location = new System.Drawing.Point(92, 234);
            this.Lbl_InfoPaperSizeValue.MinimumSize = new System.Drawing.Size(0, 18);
            this.Lbl_InfoPaperSizeValue.Name = "Lbl_InfoPaperSizeValue";
            this.Lbl_InfoPaperSizeValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoPaperSizeValue.TabIndex = 0;
            this.Lbl_InfoPaperSizeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.Lbl_InfoStampTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoStampTitle.AutoSize = true;
            this.Lbl_InfoStampTitle.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_SettingInfo.SetColumnSpan(this.Lbl_InfoStampTitle, 2);
            this.Lbl_InfoStampTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId._398;
            this.Lbl_InfoStampTitle.Location = new System.Drawing.Point(92, 255);
            this.Lbl_InfoStampTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoStampTitle.Name = "Lbl_InfoStampTitle";
            this.Lbl_InfoStampTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoStampTitle.TabIndex = 0;

            this.Lbl_InfoStampValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoStampValue.AutoSize = true;
            this.Lbl_InfoStampValue.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_SettingInfo.SetColumnSpan(this.Lbl_InfoStampValue, 2);
            this.Lbl_InfoStampValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId._443;
            this.Lbl_InfoStampValue.Location = new System.Drawing.Point(92, 276);
            this.Lbl_InfoStampValue.MinimumSize = new System.Drawing.Size(0, 18);
            this.Lbl_InfoStampValue.Name = "Lbl_InfoStampValue";
            this.Lbl_InfoStampValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoStampValue.TabIndex = 0;
            this.Lbl_InfoStampValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // Pnl_PrintBusu
            this.Pnl_PrintBusu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Pnl_PrintBusu.AutoSize = true;
            this.Pnl_PrintBusu.Controls.Add(this.Lbl_PrintBusu);
            this.Pnl_PrintBusu.Controls.Add(this.Txt_PrintBusu);
            this.Pnl_PrintBusu.Location = new System.Drawing.Point(150, 324);
            this.Pnl_PrintBusu.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Pnl_PrintBusu.Name = "Pnl_PrintBusu";
            this.Pnl_PrintBusu.Size = new System.Drawing.Size(112, 29);
            this.Pnl_PrintBusu.TabIndex = 0;

            this.Lbl_PrintBusu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_PrintBusu.AutoSize = true;
            this.Lbl_PrintBusu.LabelTypeId = DrawingManagementCommon.Lang.LabelId._993;
            this.Lbl_PrintBusu.Location = new System.Drawing.Point(3, 5);
            this.Lbl_PrintBusu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_PrintBusu.Name = "Lbl_PrintBusu";
            this.Lbl_PrintBusu.Size = new System.Drawing.Size(0, 18);
            this.Lbl_PrintBusu.TabIndex = 0;
            this.Lbl_PrintBusu.Visible = false;

            this.Txt_PrintBusu.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_PrintBusu.Location = new System.Drawing.Point(9, 3);
            this.Txt_PrintBusu.Name = "Txt_PrintBusu";
            this.Txt_PrintBusu.Placeholder = "";
            this.Txt_PrintBusu.Size = new System.Drawing.Size(100, 23);
            this.Txt_PrintBusu.TabIndex = 52;
            this.Txt_PrintBusu.Visible = false;
            this.Txt_PrintBusu.WordWrap = false;

            this.Btn_Print.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_Print.LabelTypeId = DrawingManagementCommon.Lang.LabelId._187;
            this.Btn_Print.Location = new System.Drawing.Point(161, 356);
            this.Btn_Print.Name = "Btn_Print";
            this.Btn_Print.Size = new System.Drawing.Size(90, 28);
            this.Btn_Print.TabIndex = 53;
            this.Btn_Print.Visible = false;
            this.Btn_Print.Click += new System.EventHandler(onButtonClick);

            // Pnl_TalraBex
            this.Pnl_TalraBex.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Pnl_TalraBex.AutoSize = true;
            this.Pnl_TalraBex.Controls.Add(this.Btn_Output1);
            this.Pnl_TalraBex.Controls.Add(this.Btn_Output2);
            this.Pnl_TalraBex.Location = new System.Drawing.Point(110, 387);
            this.Pnl_TalraBex.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Pnl_TalraBex.Name = "Pnl_TalraBex";
            this.Pnl_TalraBex.Size = new System.Drawing.Size(192, 34);
            this.Pnl_TalraBex.TabIndex = 0;

            this.Btn_Output1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_Output1.LabelTypeId = DrawingManagementCommon.Lang.LabelId._440;
            this.Btn_Output1.Location = new System.Drawing.Point(3, 3);
            this.Btn_Output1.Name = "Btn_Output1";
            this.Btn_Output1.Size = new System.Drawing.Size(90, 28);
            this.Btn_Output1.TabIndex = 54;
            this.Btn_Output1.Visible = false;
            this.Btn_Output1.Click += new System.EventHandler(onButtonClick);

            this.Btn_Output2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_Output2.LabelTypeId = DrawingManagementCommon.Lang.LabelId._441;
            this.Btn_Output2.Location = new System.Drawing.Point(99, 3);
            this.Btn_Output2.Name = "Btn_Output2";
            this.Btn_Output2.Size = new System.Drawing.Size(90, 28);
            this.Btn_Output2.TabIndex = 55;
            this.Btn_Output2.Visible = false;
            this.Btn_Output2.Click += new System.EventHandler(onButtonClick);

            this.Lbl_GenzukoMenu.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_GenzukoMenu.AutoSize = true;
            this.Lbl_GenzukoMenu.Location = new System.Drawing.Point(206, 442);
            this.Lbl_GenzukoMenu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_GenzukoMenu.Name = "Lbl_GenzukoMenu";
            this.Lbl_GenzukoMenu.Size = new System.Drawing.Size(0, 18);
            this.Lbl_GenzukoMenu.TabIndex = 0;

            // Pnl_RowControl
            this.Pnl_RowControl.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.Pnl_RowControl.AutoSize = true;
            this.Pnl_RowControl.Controls.Add(this.Lbl_RowAddDel);
            this.Pnl_RowControl.Controls.Add(this.Btn_AddRow);
            this.Pnl_RowControl.Controls.Add(this.Btn_DelLastRow);
            this.Pnl_RowControl.Location = new System.Drawing.Point(1359, 850);
            this.Pnl_RowControl.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_RowControl.Name = "Pnl_RowControl";
            this.Pnl_RowControl.Size = new System.Drawing.Size(88, 28);
            this.Pnl_RowControl.TabIndex = 0;
            this.Pnl_RowControl.WrapContents = false;

            this.Lbl_RowAddDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowAddDel.AutoSize = true;
            this.Lbl_RowAddDel.LabelTypeId = DrawingManagementCommon.Lang.LabelId._644;
            this.Lbl_RowAddDel.Location = new System.Drawing.Point(3, 5);
            this.Lbl_RowAddDel.MinimumSize = new System.Drawing.Size(10, 0);
            this.Lbl_RowAddDel.Name = "Lbl_RowAddDel";
            this.Lbl_RowAddDel.Size = new System.Drawing.Size(10, 18);
            this.Lbl_RowAddDel.TabIndex = 0;

            this.Btn_AddRow.Location = new System.Drawing.Point(19, 0);
            this.Btn_AddRow.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Btn_AddRow.Name = "Btn_AddRow";
            this.Btn_AddRow.Size = new System.Drawing.Size(30, 28);
            this.Btn_AddRow.TabIndex = 77;
            this.Btn_AddRow.Text = "+";
            this.Btn_AddRow.Click += new System.EventHandler(this.Btn_AddRow_Click);

            this.Btn_DelLastRow.Location = new System.Drawing.Point(55, 0);
            this.Btn_DelLastRow.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.Btn_DelLastRow.Name = "Btn_DelLastRow";
            this.Btn_DelLastRow.Size = new System.Drawing.Size(30, 28);
            this.Btn_DelLastRow.TabIndex = 78;
            this.Btn_DelLastRow.Text = "－";
            this.Btn_DelLastRow.Click += new System.EventHandler(this.Btn_DelLastRow_Click);

            // Pnl_Btn
            this.Pnl_Btn.ColumnCount = 2;
            this.Pnl_Display.SetColumnSpan(this.Pnl_Btn, 2);
            this.Pnl_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Btn.Controls.Add(this.Pnl_BtnBase, 0, 0);
            this.Pnl_Btn.Controls.Add(this.Pnl_BtnRegist, 1, 0);
            this.Pnl_Btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Btn.Location = new System.Drawing.Point(3, 1256);
            this.Pnl_Btn.Name = "Pnl_Btn";
            this.Pnl_Btn.RowCount = 1;
            this.Pnl_Btn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Btn.Size = new System.Drawing.Size(1441, 41);
            this.Pnl_Btn.TabIndex = 0;

            this.Pnl_BtnRegist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Pnl_BtnRegist.AutoSize = true;
            this.Pnl_BtnRegist.Controls.Add(this.Btn_CompBookBinding);
            this.Pnl_BtnRegist.Controls.Add(this.Btn_NyukoRegist);
            this.Pnl_BtnRegist.Controls.Add(this.Btn_NyukoConfirm);
            this.Pnl_BtnRegist.Controls.Add(this.Btn_Ryuyou);
            this.Pnl_BtnRegist.Location = new System.Drawing.Point(1054, 3);
            this.Pnl_BtnRegist.Name = "Pnl_BtnRegist";
            this.Pnl_BtnRegist.Size = new System.Drawing.Size(384, 34);
            this.Pnl_BtnRegist.TabIndex = 0;
            this.Pnl_BtnRegist.WrapContents = false;

            this.Btn_CompBookBinding.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_CompBookBinding.LabelTypeId = DrawingManagementCommon.Lang.LabelId._717;
            this.Btn_CompBookBinding.Location = new System.Drawing.Point(3, 3);
            this.Btn_CompBookBinding.Name = "Btn_CompBookBinding";
            this.Btn_CompBookBinding.Size = new System.Drawing.Size(90, 28);
            this.Btn_CompBookBinding.TabIndex = 82;
            this.Btn_CompBookBinding.Visible = false;
            this.Btn_CompBookBinding.Click += new System.EventHandler(onButtonClick);

            this.Btn_NyukoRegist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_NyukoRegist.LabelTypeId = DrawingManagementCommon.Lang.LabelId._447;
            this.Btn_NyukoRegist.Location = new System.Drawing.Point(99, 3);
            this.Btn_NyukoRegist.Name = "Btn_NyukoRegist";
            this.Btn_NyukoRegist.Size = new System.Drawing.Size(90, 28);
            this.Btn_NyukoRegist.TabIndex = 83;
            this.Btn_NyukoRegist.Visible = false;
            this.Btn_NyukoRegist.Click += new System.EventHandler(onButtonClick);

            this.Btn_NyukoConfirm.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_NyukoConfirm.LabelTypeId = DrawingManagementCommon.Lang.LabelId._448;
            this.Btn_NyukoConfirm.Location = new System.Drawing.Point(195, 3);
            this.Btn_NyukoConfirm.Name = "Btn_NyukoConfirm";
            this.Btn_NyukoConfirm.Size = new System.Drawing.Size(90, 28);
            this.Btn_NyukoConfirm.TabIndex = 84;
            this.Btn_NyukoConfirm.Visible = false;
            this.Btn_NyukoConfirm.Click += new System.EventHandler(onButtonClick);

            this.Btn_Ryuyou.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Ryuyou.LabelTypeId = DrawingManagementCommon.Lang.LabelId._1003;
            this.Btn_Ryuyou.Location = new System.Drawing.Point(291, 3);
            this.Btn_Ryuyou.Name = "Btn_Ryuyou";
            this.Btn_Ryuyou.Size = new System.Drawing.Size(90, 28);
            this.Btn_Ryuyou.TabIndex = 85;
            this.Btn_Ryuyou.Click += new System.EventHandler(onButtonClick);

            // G8002PA_CopyRequest_N
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScrollMargin = new System.Drawing.Size(4, 4);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1464, 746);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId._55;
            this.KeyPreview = true;
            this.Name = "G8002PA_CopyRequest_N";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.G8002PA_CopyRequest_N_FormClosing);
            this.Load += new System.EventHandler(this.G8002PA_CopyRequest_N_Load);
            this.Shown += new System.EventHandler(this.G8002PA_CopyRequest_N_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);

            this.panel.ResumeLayout(false);
            this.Pnl_MeisaiTitle.ResumeLayout(false);
            this.Pnl_MeisaiTitle.PerformLayout();
            this.Pnl_BusuTitle.ResumeLayout(false);
            this.Pnl_BusuTitle.PerformLayout();
            this.Pnl_BusuInfo.ResumeLayout(false);
            this.Pnl_BusuInfo.PerformLayout();
            this.Pnl_ConfigExCol.ResumeLayout(false);
            this.Pnl_ConfigExCol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Config)).EndInit();
            this.Pnl_Settings.ResumeLayout(false);
            this.Pnl_Settings.PerformLayout();
            this.Pnl_PaperType.ResumeLayout(false);
            this.Pnl_PaperType.PerformLayout();
            this.Pnl_Ori.ResumeLayout(false);
            this.Pnl_Ori.PerformLayout();
            this.Pnl_Shiage.ResumeLayout(false);
            this.Pnl_Shiage.PerformLayout();
            this.Pnl_Daishi.ResumeLayout(false);
            this.Pnl_Daishi.PerformLayout();
            this.Pnl_PrintSame.ResumeLayout(false);
            this.Pnl_PrintSame.PerformLayout();
            this.Pnl_Nyushukko.ResumeLayout(false);
            this.Pnl_Nyushukko.PerformLayout();
            this.Pnl_Henkyaku.ResumeLayout(false);
            this.Pnl_Henkyaku.PerformLayout();
            this.Pnl_Stamp.ResumeLayout(false);
            this.Pnl_Stamp.PerformLayout();
            this.Pnl_SizeColumn.ResumeLayout(false);
            this.Pnl_SizeColumn.PerformLayout();
            this.Pnl_SizeRow.ResumeLayout(false);
            this.Pnl_SizeRow.PerformLayout();
            this.Pnl_PrintPaperSize.ResumeLayout(false);
            this.Pnl_PrintPaperSize.PerformLayout();
            this.Pnl_BtnBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Detail_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Detail)).EndInit();
            this.Pnl_BasicInfo.ResumeLayout(false);
            this.Pnl_BasicInfo.PerformLayout();
            this.Pnl_RequestKbn.ResumeLayout(false);
            this.Pnl_RequestKbn.PerformLayout();
            this.Pnl_Title.ResumeLayout(false);
            this.Pnl_Title.PerformLayout();
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.Pnl_BasicInfoTitle.ResumeLayout(false);
            this.Pnl_BasicInfoTitle.PerformLayout();
            this.Pnl_SimpleInfo.ResumeLayout(false);
            this.Pnl_SimpleInfo.PerformLayout();
            this.Pnl_SettingInfo.ResumeLayout(false);
            this.Pnl_SettingInfo.PerformLayout();
            this.Pnl_PrintBusu.ResumeLayout(false);
            this.Pnl_PrintBusu.PerformLayout();
            this.Pnl_TalraBex.ResumeLayout(false);
            this.Pnl_RowControl.ResumeLayout(false);
            this.Pnl_RowControl.PerformLayout();
            this.Pnl_Btn.ResumeLayout(false);
            this.Pnl_Btn.PerformLayout();
            this.Pnl_BtnRegist.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
