namespace DrawingManagementParking.Window {
    /// <summary>
    /// コピー依頼登録 画面 デザイナーソース
    /// </summary>
    public partial class G8002PR_CopyRequest_N : DrawingManagementCommon.FormControl.DmsBaseForm {
        private void InitializeComponentPart6() {
            Lbl_InfoSeihonShuruiTitle.Size = new System.Drawing.Size(0, 18);
            Lbl_InfoSeihonShuruiTitle.TabIndex = 0;
            // 
            // Lbl_InfoSeihonSizeTitle
            // 
            Lbl_InfoSeihonSizeTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            Lbl_InfoSeihonSizeTitle.AutoSize = true;
            Lbl_InfoSeihonSizeTitle.BackColor = System.Drawing.Color.Transparent;
            Lbl_InfoSeihonSizeTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f957;
            Lbl_InfoSeihonSizeTitle.Location = new System.Drawing.Point(138, 255);
            Lbl_InfoSeihonSizeTitle.Margin = new System.Windows.Forms.Padding(3);
            Lbl_InfoSeihonSizeTitle.Name = "Lbl_InfoSeihonSizeTitle";
            Lbl_InfoSeihonSizeTitle.Size = new System.Drawing.Size(0, 18);
            Lbl_InfoSeihonSizeTitle.TabIndex = 0;
            // 
            // Lbl_InfoSeihonShuruiValue
            // 
            Lbl_InfoSeihonShuruiValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            Lbl_InfoSeihonShuruiValue.AutoSize = true;
            Lbl_InfoSeihonShuruiValue.BackColor = System.Drawing.Color.Transparent;
            Lbl_InfoSeihonShuruiValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f443;
            Lbl_InfoSeihonShuruiValue.Location = new System.Drawing.Point(46, 276);
            Lbl_InfoSeihonShuruiValue.MinimumSize = new System.Drawing.Size(0, 18);
            Lbl_InfoSeihonShuruiValue.Name = "Lbl_InfoSeihonShuruiValue";
            Lbl_InfoSeihonShuruiValue.Size = new System.Drawing.Size(0, 18);
            Lbl_InfoSeihonShuruiValue.TabIndex = 0;
            Lbl_InfoSeihonShuruiValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoSeihonSizeValue
            // 
            Lbl_InfoSeihonSizeValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            Lbl_InfoSeihonSizeValue.AutoSize = true;
            Lbl_InfoSeihonSizeValue.BackColor = System.Drawing.Color.Transparent;
            Lbl_InfoSeihonSizeValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f443;
            Lbl_InfoSeihonSizeValue.Location = new System.Drawing.Point(138, 276);
            Lbl_InfoSeihonSizeValue.MinimumSize = new System.Drawing.Size(0, 18);
            Lbl_InfoSeihonSizeValue.Name = "Lbl_InfoSeihonSizeValue";
            Lbl_InfoSeihonSizeValue.Size = new System.Drawing.Size(0, 18);
            Lbl_InfoSeihonSizeValue.TabIndex = 0;
            Lbl_InfoSeihonSizeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoPaperSizeTitle
            // 
            Lbl_InfoPaperSizeTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            Lbl_InfoPaperSizeTitle.AutoSize = true;
            Lbl_InfoPaperSizeTitle.BackColor = System.Drawing.Color.Transparent;
            Pnl_SettingInfo.SetColumnSpan(Lbl_InfoPaperSizeTitle, 2);
            Lbl_InfoPaperSizeTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f402;
            Lbl_InfoPaperSizeTitle.Location = new System.Drawing.Point(92, 297);
            Lbl_InfoPaperSizeTitle.Margin = new System.Windows.Forms.Padding(3);
            Lbl_InfoPaperSizeTitle.Name = "Lbl_InfoPaperSizeTitle";
            Lbl_InfoPaperSizeTitle.Size = new System.Drawing.Size(0, 18);
            Lbl_InfoPaperSizeTitle.TabIndex = 0;
            // 
            // Lbl_InfoPaperSizeValue
            // 
            Lbl_InfoPaperSizeValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            Lbl_InfoPaperSizeValue.AutoSize = true;
            Lbl_InfoPaperSizeValue.BackColor = System.Drawing.Color.Transparent;
            Pnl_SettingInfo.SetColumnSpan(Lbl_InfoPaperSizeValue, 2);
            Lbl_InfoPaperSizeValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f443;
            Lbl_InfoPaperSizeValue.Location = new System.Drawing.Point(92, 318);
            Lbl_InfoPaperSizeValue.MinimumSize = new System.Drawing.Size(0, 18);
            Lbl_InfoPaperSizeValue.Name = "Lbl_InfoPaperSizeValue";
            Lbl_InfoPaperSizeValue.Size = new System.Drawing.Size(0, 18);
            Lbl_InfoPaperSizeValue.TabIndex = 0;
            Lbl_InfoPaperSizeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoStampTitle
            // 
            Lbl_InfoStampTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            Lbl_InfoStampTitle.AutoSize = true;
            Lbl_InfoStampTitle.BackColor = System.Drawing.Color.Transparent;
            Pnl_SettingInfo.SetColumnSpan(Lbl_InfoStampTitle, 2);
            Lbl_InfoStampTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f398;
            Lbl_InfoStampTitle.Location = new System.Drawing.Point(92, 339);
            Lbl_InfoStampTitle.Margin = new System.Windows.Forms.Padding(3);
            Lbl_InfoStampTitle.Name = "Lbl_InfoStampTitle";
            Lbl_InfoStampTitle.Size = new System.Drawing.Size(0, 18);
            Lbl_InfoStampTitle.TabIndex = 0;
            // 
            // Lbl_InfoStampValue
            // 
            Lbl_InfoStampValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            Lbl_InfoStampValue.AutoSize = true;
            Lbl_InfoStampValue.BackColor = System.Drawing.Color.Transparent;
            Pnl_SettingInfo.SetColumnSpan(Lbl_InfoStampValue, 2);
            Lbl_InfoStampValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f443;
            Lbl_InfoStampValue.Location = new System.Drawing.Point(92, 360);
            Lbl_InfoStampValue.MinimumSize = new System.Drawing.Size(0, 18);
            Lbl_InfoStampValue.Name = "Lbl_InfoStampValue";
            Lbl_InfoStampValue.Size = new System.Drawing.Size(0, 18);
            Lbl_InfoStampValue.TabIndex = 0;
            Lbl_InfoStampValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Pnl_RowControl
            // 
            Pnl_RowControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            Pnl_RowControl.AutoSize = true;
            Pnl_RowControl.Controls.Add(Lbl_RowAddDel);
            Pnl_RowControl.Controls.Add(Btn_AddRow);
            Pnl_RowControl.Controls.Add(Btn_DelLastRow);
            Pnl_RowControl.Location = new System.Drawing.Point(1438, 902);
            Pnl_RowControl.Margin = new System.Windows.Forms.Padding(0);
            Pnl_RowControl.Name = "Pnl_RowControl";
            Pnl_RowControl.Size = new System.Drawing.Size(88, 28);
            Pnl_RowControl.TabIndex = 0;
            Pnl_RowControl.WrapContents = false;
            // 
            // Lbl_RowAddDel
            // 
            Lbl_RowAddDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            Lbl_RowAddDel.AutoSize = true;
            Lbl_RowAddDel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f644;
            Lbl_RowAddDel.Location = new System.Drawing.Point(3, 5);
            Lbl_RowAddDel.MinimumSize = new System.Drawing.Size(10, 0);
            Lbl_RowAddDel.Name = "Lbl_RowAddDel";
            Lbl_RowAddDel.Size = new System.Drawing.Size(10, 18);
            Lbl_RowAddDel.TabIndex = 0;
            // 
            // Btn_AddRow
            // 
            Btn_AddRow.Location = new System.Drawing.Point(19, 0);
            Btn_AddRow.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            Btn_AddRow.Name = "Btn_AddRow";
            Btn_AddRow.Size = new System.Drawing.Size(30, 28);
            Btn_AddRow.TabIndex = 0;
            Btn_AddRow.Text = "+";
            Btn_AddRow.Click += new System.EventHandler(this.Btn_AddRow_Click);
            // 
            // Btn_DelLastRow
            // 
            Btn_DelLastRow.Location = new System.Drawing.Point(55, 0);
            Btn_DelLastRow.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            Btn_DelLastRow.Name = "Btn_DelLastRow";
            Btn_DelLastRow.Size = new System.Drawing.Size(30, 28);
            Btn_DelLastRow.TabIndex = 0;
            Btn_DelLastRow.Text = "－";
            Btn_DelLastRow.Click += new System.EventHandler(this.Btn_DelLastRow_Click);
            // 
            // Pnl_Btn
            // 
            Pnl_Btn.ColumnCount = 2;
            Pnl_Display.SetColumnSpan(Pnl_Btn, 2);
            Pnl_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            Pnl_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            Pnl_Btn.Controls.Add(Pnl_BtnBase, 0, 0);
            Pnl_Btn.Controls.Add(Pnl_BtnRegist, 1, 0);
            Pnl_Btn.Dock = System.Windows.Forms.DockStyle.Fill;
            Pnl_Btn.Location = new System.Drawing.Point(3, 1256);
            Pnl_Btn.Name = "Pnl_Btn";
            Pnl_Btn.RowCount = 1;
            Pnl_Btn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            Pnl_Btn.Size = new System.Drawing.Size(1520, 41);
            Pnl_Btn.TabIndex = 0;
            // 
            // Pnl_BtnRegist
            // 
            Pnl_BtnRegist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            Pnl_BtnRegist.AutoSize = true;
            Pnl_BtnRegist.Controls.Add(Btn_CompBookBinding);
            Pnl_BtnRegist.Controls.Add(Btn_NyukoRegist);
            Pnl_BtnRegist.Controls.Add(Btn_NyukoConfirm);
            Pnl_BtnRegist.Controls.Add(Btn_Ryuyou);
            Pnl_BtnRegist.Location = new System.Drawing.Point(1133, 3);
            Pnl_BtnRegist.Name = "Pnl_BtnRegist";
            Pnl_BtnRegist.Size = new System.Drawing.Size(384, 34);
            Pnl_BtnRegist.TabIndex = 0;
            Pnl_BtnRegist.WrapContents = false;
            // 
            // Btn_CompBookBinding
            // 
            Btn_CompBookBinding.Anchor = System.Windows.Forms.AnchorStyles.Right;
            Btn_CompBookBinding.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f717;
            Btn_CompBookBinding.Location = new System.Drawing.Point(3, 3);
            Btn_CompBookBinding.Name = "Btn_CompBookBinding";
            Btn_CompBookBinding.Size = new System.Drawing.Size(90, 28);
            Btn_CompBookBinding.TabIndex = 104;
            Btn_CompBookBinding.Visible = false;
            Btn_CompBookBinding.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Btn_NyukoRegist
            // 
            Btn_NyukoRegist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            Btn_NyukoRegist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f447;
            Btn_NyukoRegist.Location = new System.Drawing.Point(99, 3);
            Btn_NyukoRegist.Name = "Btn_NyukoRegist";
            Btn_NyukoRegist.Size = new System.Drawing.Size(90, 28);
            Btn_NyukoRegist.TabIndex = 105;
            Btn_NyukoRegist.Visible = false;
            Btn_NyukoRegist.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Btn_NyukoConfirm
            // 
            Btn_NyukoConfirm.Anchor = System.Windows.Forms.AnchorStyles.Right;
            Btn_NyukoConfirm.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f448;
            Btn_NyukoConfirm.Location = new System.Drawing.Point(195, 3);
            Btn_NyukoConfirm.Name = "Btn_NyukoConfirm";
            Btn_NyukoConfirm.Size = new System.Drawing.Size(90, 28);
            Btn_NyukoConfirm.TabIndex = 106;
            Btn_NyukoConfirm.Visible = false;
            Btn_NyukoConfirm.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Btn_Ryuyou
            // 
            Btn_Ryuyou.Anchor = System.Windows.Forms.AnchorStyles.Right;
            Btn_Ryuyou.LabelTypeId = DrawingManagementCommon.Lang.LabelId.f1003;
            Btn_Ryuyou.Location = new System.Drawing.Point(291, 3);
            Btn_Ryuyou.Name = "Btn_Ryuyou";
            Btn_Ryuyou.Size = new System.Drawing.Size(90, 28);
            Btn_Ryuyou.TabIndex = 207;
            Btn_Ryuyou.Click += new System.EventHandler(this.onButtonClick);
            // 
            // G8002PR_CopyRequest_N
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1543, 746);
            GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.f56;
            KeyPreview = true;
            Name = "G8002PR_CopyRequest_N";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.G8002PR_CopyRequest_N_FormClosing);
            Load += new System.EventHandler(this.G8002PR_CopyRequest_N_Load);
            Shown += new System.EventHandler(this.G8002PR_CopyRequest_N_Shown);
            KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            panel.ResumeLayout(false);
            Pnl_MeisaiTitle.ResumeLayout(false);
            Pnl_MeisaiTitle.PerformLayout();
            Pnl_BusuTitle.ResumeLayout(false);
            Pnl_BusuTitle.PerformLayout();
            Pnl_BusuInfo.ResumeLayout(false);
            Pnl_BusuInfo.PerformLayout();
            Pnl_ConfigExCol.ResumeLayout(false);
            Pnl_ConfigExCol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(Img_Config)).EndInit();
            Pnl_Settings.ResumeLayout(false);
            Pnl_Settings.PerformLayout();
            Pnl_PaperType.ResumeLayout(false);
            Pnl_PaperType.PerformLayout();
            Pnl_Ori.ResumeLayout(false);
            Pnl_Ori.PerformLayout();
            Pnl_Shiage.ResumeLayout(false);
            Pnl_Shiage.PerformLayout();
            Pnl_Daishi.ResumeLayout(false);
            Pnl_Daishi.PerformLayout();
            Pnl_OutputTarget.ResumeLayout(false);
            Pnl_OutputTarget.PerformLayout();
            Pnl_Hyojunzu.ResumeLayout(false);
            Pnl_Hyojunzu.PerformLayout();
            Pnl_PrintSame.ResumeLayout(false);
            Pnl_PrintSame.PerformLayout();
            Pnl_Nyushukko.ResumeLayout(false);
            Pnl_Nyushukko.PerformLayout();
            Pnl_Henkyaku.ResumeLayout(false);
            Pnl_Henkyaku.PerformLayout();
            Pnl_Seihon.ResumeLayout(false);
            Pnl_Seihon.PerformLayout();
            Pnl_SeihonSize.ResumeLayout(false);
            Pnl_SeihonSize.PerformLayout();
            Pnl_HyoushiSakusei.ResumeLayout(false);
            Pnl_HyoushiSakusei.PerformLayout();
            Pnl_Stamp.ResumeLayout(false);
            Pnl_Stamp.PerformLayout();
            Pnl_SizeColumn.ResumeLayout(false);
            Pnl_SizeColumn.PerformLayout();
            Pnl_SizeRow.ResumeLayout(false);
            Pnl_SizeRow.PerformLayout();
            Pnl_PrintPaperSize.ResumeLayout(false);
            Pnl_PrintPaperSize.PerformLayout();
            Pnl_BtnBase.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(Spr_Detail_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Spr_Detail)).EndInit();
            Pnl_BasicInfo.ResumeLayout(false);
            Pnl_BasicInfo.PerformLayout();
            Pnl_RequestKbn.ResumeLayout(false);
            Pnl_RequestKbn.PerformLayout();
            Pnl_Title.ResumeLayout(false);
            Pnl_Title.PerformLayout();
            Pnl_Display.ResumeLayout(false);
            Pnl_Display.PerformLayout();
            Pnl_BasicInfoTitle.ResumeLayout(false);
            Pnl_BasicInfoTitle.PerformLayout();
            Pnl_SimpleInfo.ResumeLayout(false);
            Pnl_SimpleInfo.PerformLayout();
            Pnl_PrintBusu.ResumeLayout(false);
            Pnl_PrintBusu.PerformLayout();
            Pnl_BrainTech.ResumeLayout(false);
            Pnl_SettingInfo.ResumeLayout(false);
            Pnl_SettingInfo.PerformLayout();
            Pnl_RowControl.ResumeLayout(false);
            Pnl_RowControl.PerformLayout();
            Pnl_Btn.ResumeLayout(false);
            Pnl_Btn.PerformLayout();
            Pnl_BtnRegist.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
