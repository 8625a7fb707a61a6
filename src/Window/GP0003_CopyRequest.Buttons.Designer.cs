using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Net.Http;
using System.Windows.Forms;
using DrawingManagement.Common;
using DrawingManagement.Window;
using Newtonsoft.Json;
using System.Security.Policy;
using DrawingManagement.Properties;
using System.Security.Cryptography;
using NPOI.SS.Util;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Common;

namespace DrawingManagementParking.Window
{
    public partial class GP0003_CopyRequest : DrawingManagementCommon.FormControl.DmsBaseForm  // 複写依頼　作図依頼登録
    {

        #region Init

        /// <summary>
        /// Finishes the form setup. Register, Check, duplicate removal and the three right-hand
        /// buttons share onButtonClick, while reuse has its own handler. Those three right-hand
        /// buttons start hidden. Layout resumes and the Spread grid's initialization ends only at
        /// the close.
        /// </summary>
        private void InitializeComponentPart5()
        {
            // 
            // Lbl_Config
            // 
            this.Lbl_Config.Location = new System.Drawing.Point(36, 2);
            this.Lbl_Config.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_Config.MinimumSize = new System.Drawing.Size(39, 0);
            this.Lbl_Config.Name = "Lbl_Config";
            this.Lbl_Config.Size = new System.Drawing.Size(39, 23);
            this.Lbl_Config.TabIndex = 8;
            // 
            // Pnl_RowControl
            // 
            this.Pnl_RowControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_RowControl.AutoSize = true;
            this.Pnl_RowControl.Controls.Add(this.Lbl_RowAddDel);
            this.Pnl_RowControl.Controls.Add(this.Btn_AddRow);
            this.Pnl_RowControl.Controls.Add(this.Btn_DelLastRow);
            this.Pnl_RowControl.Location = new System.Drawing.Point(1221, 669);
            this.Pnl_RowControl.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_RowControl.Name = "Pnl_RowControl";
            this.Pnl_RowControl.Size = new System.Drawing.Size(115, 36);
            this.Pnl_RowControl.TabIndex = 5;
            this.Pnl_RowControl.WrapContents = false;
            // 
            // Lbl_RowAddDel
            // 
            this.Lbl_RowAddDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowAddDel.AutoSize = true;
            this.Lbl_RowAddDel.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)644;
            this.Lbl_RowAddDel.Location = new System.Drawing.Point(4, 6);
            this.Lbl_RowAddDel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_RowAddDel.MinimumSize = new System.Drawing.Size(13, 0);
            this.Lbl_RowAddDel.Name = "Lbl_RowAddDel";
            this.Lbl_RowAddDel.Size = new System.Drawing.Size(13, 23);
            this.Lbl_RowAddDel.TabIndex = 2;
            // 
            // Btn_AddRow
            // 
            this.Btn_AddRow.Location = new System.Drawing.Point(25, 0);
            this.Btn_AddRow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_AddRow.Name = "Btn_AddRow";
            this.Btn_AddRow.Size = new System.Drawing.Size(39, 36);
            this.Btn_AddRow.TabIndex = 0;
            this.Btn_AddRow.Text = "+";
            this.Btn_AddRow.Click += new System.EventHandler(this.Btn_AddRow_Click);
            // 
            // Btn_DelLastRow
            // 
            this.Btn_DelLastRow.Location = new System.Drawing.Point(72, 0);
            this.Btn_DelLastRow.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Btn_DelLastRow.Name = "Btn_DelLastRow";
            this.Btn_DelLastRow.Size = new System.Drawing.Size(39, 36);
            this.Btn_DelLastRow.TabIndex = 1;
            this.Btn_DelLastRow.Text = "－";
            this.Btn_DelLastRow.Click += new System.EventHandler(this.Btn_DelLastRow_Click);
            // 
            // Pnl_Btn
            // 
            this.Pnl_Btn.AutoSize = true;
            this.Pnl_Btn.ColumnCount = 2;
            this.Pnl_Display.SetColumnSpan(this.Pnl_Btn, 2);
            this.Pnl_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Btn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Btn.Controls.Add(this.Pnl_BtnBase, 0, 0);
            this.Pnl_Btn.Controls.Add(this.Pnl_BtnRegist, 1, 0);
            this.Pnl_Btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Btn.Location = new System.Drawing.Point(4, 812);
            this.Pnl_Btn.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_Btn.Name = "Pnl_Btn";
            this.Pnl_Btn.RowCount = 1;
            this.Pnl_Btn.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Btn.Size = new System.Drawing.Size(1328, 52);
            this.Pnl_Btn.TabIndex = 9;
            // 
            // Pnl_BtnBase
            // 
            this.Pnl_BtnBase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_BtnBase.AutoSize = true;
            this.Pnl_BtnBase.Controls.Add(this.Btn_Regist);
            this.Pnl_BtnBase.Controls.Add(this.Btn_Check);
            this.Pnl_BtnBase.Controls.Add(this.Btn_DelSameSonae);
            this.Pnl_BtnBase.Location = new System.Drawing.Point(4, 4);
            this.Pnl_BtnBase.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_BtnBase.Name = "Pnl_BtnBase";
            this.Pnl_BtnBase.Size = new System.Drawing.Size(411, 44);
            this.Pnl_BtnBase.TabIndex = 7;
            this.Pnl_BtnBase.WrapContents = false;
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Regist.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)199;
            this.Btn_Regist.Location = new System.Drawing.Point(4, 4);
            this.Btn_Regist.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(129, 36);
            this.Btn_Regist.TabIndex = 0;
            this.Btn_Regist.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Btn_Check
            // 
            this.Btn_Check.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Check.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)445;
            this.Btn_Check.Location = new System.Drawing.Point(141, 4);
            this.Btn_Check.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Check.Name = "Btn_Check";
            this.Btn_Check.Size = new System.Drawing.Size(129, 36);
            this.Btn_Check.TabIndex = 1;
            this.Btn_Check.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Btn_DelSameSonae
            // 
            this.Btn_DelSameSonae.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_DelSameSonae.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)446;
            this.Btn_DelSameSonae.Location = new System.Drawing.Point(278, 4);
            this.Btn_DelSameSonae.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_DelSameSonae.Name = "Btn_DelSameSonae";
            this.Btn_DelSameSonae.Size = new System.Drawing.Size(129, 36);
            this.Btn_DelSameSonae.TabIndex = 2;
            this.Btn_DelSameSonae.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Pnl_BtnRegist
            // 
            this.Pnl_BtnRegist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Pnl_BtnRegist.AutoSize = true;
            this.Pnl_BtnRegist.Controls.Add(this.Btn_CompBookBinding);
            this.Pnl_BtnRegist.Controls.Add(this.Btn_NyukoRegist);
            this.Pnl_BtnRegist.Controls.Add(this.Btn_NyukoConfirm);
            this.Pnl_BtnRegist.Controls.Add(this.Btn_Ryuyou);
            this.Pnl_BtnRegist.Location = new System.Drawing.Point(828, 4);
            this.Pnl_BtnRegist.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_BtnRegist.Name = "Pnl_BtnRegist";
            this.Pnl_BtnRegist.Size = new System.Drawing.Size(496, 44);
            this.Pnl_BtnRegist.TabIndex = 8;
            this.Pnl_BtnRegist.WrapContents = false;
            // 
            // Btn_CompBookBinding
            // 
            this.Btn_CompBookBinding.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_CompBookBinding.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)717;
            this.Btn_CompBookBinding.Location = new System.Drawing.Point(4, 4);
            this.Btn_CompBookBinding.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_CompBookBinding.Name = "Btn_CompBookBinding";
            this.Btn_CompBookBinding.Size = new System.Drawing.Size(116, 36);
            this.Btn_CompBookBinding.TabIndex = 0;
            this.Btn_CompBookBinding.Visible = false;
            this.Btn_CompBookBinding.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Btn_NyukoRegist
            // 
            this.Btn_NyukoRegist.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_NyukoRegist.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)447;
            this.Btn_NyukoRegist.Location = new System.Drawing.Point(128, 4);
            this.Btn_NyukoRegist.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_NyukoRegist.Name = "Btn_NyukoRegist";
            this.Btn_NyukoRegist.Size = new System.Drawing.Size(116, 36);
            this.Btn_NyukoRegist.TabIndex = 1;
            this.Btn_NyukoRegist.Visible = false;
            this.Btn_NyukoRegist.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Btn_NyukoConfirm
            // 
            this.Btn_NyukoConfirm.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_NyukoConfirm.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)448;
            this.Btn_NyukoConfirm.Location = new System.Drawing.Point(252, 4);
            this.Btn_NyukoConfirm.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_NyukoConfirm.Name = "Btn_NyukoConfirm";
            this.Btn_NyukoConfirm.Size = new System.Drawing.Size(116, 36);
            this.Btn_NyukoConfirm.TabIndex = 1;
            this.Btn_NyukoConfirm.Visible = false;
            this.Btn_NyukoConfirm.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Btn_Ryuyou
            // 
            this.Btn_Ryuyou.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Ryuyou.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)1003;
            this.Btn_Ryuyou.Location = new System.Drawing.Point(376, 4);
            this.Btn_Ryuyou.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Ryuyou.Name = "Btn_Ryuyou";
            this.Btn_Ryuyou.Size = new System.Drawing.Size(116, 36);
            this.Btn_Ryuyou.TabIndex = 2;
            this.Btn_Ryuyou.Click += new System.EventHandler(this.Btn_Ryuyou_Click);
            // 
            // GP0003_CopyRequest
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 23F);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(1336, 893);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.GP0003;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "GP0003_CopyRequest";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GP0003_CopyRequest_FormClosing);
            this.Load += new System.EventHandler(this.GP0003_CopyRequest_Load);
            this.Shown += new System.EventHandler(this.GP0003_CopyRequest_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.Pnl_Title.ResumeLayout(false);
            this.Pnl_Title.PerformLayout();
            this.Pnl_InfoBasic.ResumeLayout(false);
            this.Pnl_InfoBasic.PerformLayout();
            this.Pnl_RequestKbn.ResumeLayout(false);
            this.Pnl_RequestKbn.PerformLayout();
            this.Pnl_SimpleInfo.ResumeLayout(false);
            this.Pnl_SimpleInfo.PerformLayout();
            this.Pnl_SettingInfo.ResumeLayout(false);
            this.Pnl_SettingInfo.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Detail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Detail_Sheet1)).EndInit();
            this.Pnl_Settings.ResumeLayout(false);
            this.Pnl_Settings.PerformLayout();
            this.Pnl_SendTo.ResumeLayout(false);
            this.Pnl_SendTo.PerformLayout();
            this.Pnl_AddKikai.ResumeLayout(false);
            this.Pnl_AddKikai.PerformLayout();
            this.Pnl_AddDenki.ResumeLayout(false);
            this.Pnl_AddDenki.PerformLayout();
            this.Pnl_CopyCount.ResumeLayout(false);
            this.Pnl_CopyCount.PerformLayout();
            this.Pnl_ConfigExCol.ResumeLayout(false);
            this.Pnl_ConfigExCol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Config)).EndInit();
            this.Pnl_RowControl.ResumeLayout(false);
            this.Pnl_RowControl.PerformLayout();
            this.Pnl_Btn.ResumeLayout(false);
            this.Pnl_Btn.PerformLayout();
            this.Pnl_BtnBase.ResumeLayout(false);
            this.Pnl_BtnRegist.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
