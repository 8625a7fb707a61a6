using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    partial class GP0002R_SelectImportItem
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.Pnl_Select = new System.Windows.Forms.TableLayoutPanel();
            this.Chk_Header = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Pnl_Header = new System.Windows.Forms.TableLayoutPanel();
            this.Chk_SeihinKbn = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Suetsuke = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_InstSheetType = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Assy = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_KanriCode = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Hosyu = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_BukkenName = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_FuryoCode = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_HakkoUser = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_HyomenShori = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Katashiki = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_HakkoRiyu = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Nonyusaki = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_KiboNoki = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_GenpinShori = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_KanrenShijishoNo = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Pnl_Order = new System.Windows.Forms.FlowLayoutPanel();
            this.Chk_SendOrderInstructMail = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_OrderInstructType = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Haifusaki = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Sagyo = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Daisu = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SendMailGroup = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Meisai = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SpecialNotes = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_SeisakuOrder = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Pnl_Button = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Execute = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            this.Pnl_Select.SuspendLayout();
            this.Pnl_Header.SuspendLayout();
            this.Pnl_Order.SuspendLayout();
            this.Pnl_Button.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Size = new System.Drawing.Size(464, 446);
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_Display.AutoSize = true;
            this.Pnl_Display.ColumnCount = 1;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.Controls.Add(this.Pnl_Select, 0, 0);
            this.Pnl_Display.Controls.Add(this.Pnl_Button, 0, 1);
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 2;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.Size = new System.Drawing.Size(464, 443);
            this.Pnl_Display.TabIndex = 0;
            // 
            // Pnl_Select
            // 
            this.Pnl_Select.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Pnl_Select.AutoSize = true;
            this.Pnl_Select.ColumnCount = 2;
            this.Pnl_Select.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Select.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Select.Controls.Add(this.Chk_Header, 0, 0);
            this.Pnl_Select.Controls.Add(this.Pnl_Header, 1, 1);
            this.Pnl_Select.Controls.Add(this.Chk_Sagyo, 0, 2);
            this.Pnl_Select.Controls.Add(this.Chk_Daisu, 0, 3);
            this.Pnl_Select.Controls.Add(this.Chk_SendMailGroup, 0, 4);
            this.Pnl_Select.Controls.Add(this.Chk_Meisai, 0, 5);
            this.Pnl_Select.Controls.Add(this.Chk_SpecialNotes, 0, 6);
            this.Pnl_Select.Controls.Add(this.Chk_SeisakuOrder, 0, 7);
            this.Pnl_Select.Location = new System.Drawing.Point(3, 3);
            this.Pnl_Select.Name = "Pnl_Select";
            this.Pnl_Select.RowCount = 8;
            this.Pnl_Select.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Select.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Select.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Select.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Select.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Select.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Select.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Select.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Select.Size = new System.Drawing.Size(458, 392);
            this.Pnl_Select.TabIndex = 0;
            // 
            // Chk_Header
            // 
            this.Chk_Header.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Header.AutoSize = true;
            this.Chk_Header.Checked = true;
            this.Chk_Header.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Pnl_Select.SetColumnSpan(this.Chk_Header, 2);
            this.Chk_Header.Location = new System.Drawing.Point(3, 3);
            this.Chk_Header.Name = "Chk_Header";
            this.Chk_Header.Size = new System.Drawing.Size(87, 22);
            this.Chk_Header.TabIndex = 0;
            this.Chk_Header.Text = "ヘッダ情報";
            this.Chk_Header.UseVisualStyleBackColor = true;
            // 
            // Pnl_Header
            // 
            this.Pnl_Header.AutoSize = true;
            this.Pnl_Header.ColumnCount = 4;
            this.Pnl_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Pnl_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Pnl_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Pnl_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Pnl_Header.Controls.Add(this.Chk_SeihinKbn, 0, 0);
            this.Pnl_Header.Controls.Add(this.Chk_Suetsuke, 0, 1);
            this.Pnl_Header.Controls.Add(this.Chk_InstSheetType, 1, 0);
            this.Pnl_Header.Controls.Add(this.Chk_Assy, 2, 0);
            this.Pnl_Header.Controls.Add(this.Chk_KanriCode, 3, 0);
            this.Pnl_Header.Controls.Add(this.Chk_Hosyu, 1, 1);
            this.Pnl_Header.Controls.Add(this.Chk_BukkenName, 2, 1);
            this.Pnl_Header.Controls.Add(this.Chk_FuryoCode, 3, 1);
            this.Pnl_Header.Controls.Add(this.Chk_HakkoUser, 0, 2);
            this.Pnl_Header.Controls.Add(this.Chk_HyomenShori, 1, 2);
            this.Pnl_Header.Controls.Add(this.Chk_Katashiki, 2, 2);
            this.Pnl_Header.Controls.Add(this.Chk_HakkoRiyu, 0, 3);
            this.Pnl_Header.Controls.Add(this.Chk_Nonyusaki, 1, 3);
            this.Pnl_Header.Controls.Add(this.Chk_KiboNoki, 0, 4);
            this.Pnl_Header.Controls.Add(this.Chk_GenpinShori, 1, 4);
            this.Pnl_Header.Controls.Add(this.Chk_KanrenShijishoNo, 2, 4);
            this.Pnl_Header.Controls.Add(this.Pnl_Order, 0, 5);
            this.Pnl_Header.Controls.Add(this.Chk_Haifusaki, 0, 6);
            this.Pnl_Header.Location = new System.Drawing.Point(20, 28);
            this.Pnl_Header.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_Header.Name = "Pnl_Header";
            this.Pnl_Header.RowCount = 7;
            this.Pnl_Header.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Header.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Header.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Header.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Header.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Header.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Header.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Header.Size = new System.Drawing.Size(436, 196);
            this.Pnl_Header.TabIndex = 1;
            // 
            // Chk_SeihinKbn
            // 
            this.Chk_SeihinKbn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_SeihinKbn.AutoSize = true;
            this.Chk_SeihinKbn.Location = new System.Drawing.Point(3, 3);
            this.Chk_SeihinKbn.Name = "Chk_SeihinKbn";
            this.Chk_SeihinKbn.Size = new System.Drawing.Size(75, 22);
            this.Chk_SeihinKbn.TabIndex = 0;
            this.Chk_SeihinKbn.Text = "製品区分";
            this.Chk_SeihinKbn.UseVisualStyleBackColor = true;
            // 
            // Chk_Suetsuke
            // 
            this.Chk_Suetsuke.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Suetsuke.AutoSize = true;
            this.Chk_Suetsuke.Checked = true;
            this.Chk_Suetsuke.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_Suetsuke.Location = new System.Drawing.Point(3, 31);
            this.Chk_Suetsuke.Name = "Chk_Suetsuke";
            this.Chk_Suetsuke.Size = new System.Drawing.Size(51, 22);
            this.Chk_Suetsuke.TabIndex = 4;
            this.Chk_Suetsuke.Text = "据付";
            this.Chk_Suetsuke.UseVisualStyleBackColor = true;
            // 
            // Chk_InstSheetType
            // 
            this.Chk_InstSheetType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_InstSheetType.AutoSize = true;
            this.Chk_InstSheetType.Location = new System.Drawing.Point(112, 3);
            this.Chk_InstSheetType.Name = "Chk_InstSheetType";
            this.Chk_InstSheetType.Size = new System.Drawing.Size(51, 22);
            this.Chk_InstSheetType.TabIndex = 1;
            this.Chk_InstSheetType.Text = "種類";
            this.Chk_InstSheetType.UseVisualStyleBackColor = true;
            // 
            // Chk_Assy
            // 
            this.Chk_Assy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Assy.AutoSize = true;
            this.Chk_Assy.Checked = true;
            this.Chk_Assy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_Assy.Location = new System.Drawing.Point(221, 3);
            this.Chk_Assy.Name = "Chk_Assy";
            this.Chk_Assy.Size = new System.Drawing.Size(83, 22);
            this.Chk_Assy.TabIndex = 2;
            this.Chk_Assy.Text = "手配ASSY";
            this.Chk_Assy.UseVisualStyleBackColor = true;
            // 
            // Chk_KanriCode
            // 
            this.Chk_KanriCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_KanriCode.AutoSize = true;
            this.Chk_KanriCode.Checked = true;
            this.Chk_KanriCode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_KanriCode.Location = new System.Drawing.Point(330, 3);
            this.Chk_KanriCode.Name = "Chk_KanriCode";
            this.Chk_KanriCode.Size = new System.Drawing.Size(87, 22);
            this.Chk_KanriCode.TabIndex = 3;
            this.Chk_KanriCode.Text = "管理コード";
            this.Chk_KanriCode.UseVisualStyleBackColor = true;
            // 
            // Chk_Hosyu
            // 
            this.Chk_Hosyu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Hosyu.AutoSize = true;
            this.Chk_Hosyu.Checked = true;
            this.Chk_Hosyu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_Hosyu.Location = new System.Drawing.Point(112, 31);
            this.Chk_Hosyu.Name = "Chk_Hosyu";
            this.Chk_Hosyu.Size = new System.Drawing.Size(51, 22);
            this.Chk_Hosyu.TabIndex = 5;
            this.Chk_Hosyu.Text = "保守";
            this.Chk_Hosyu.UseVisualStyleBackColor = true;
            // 
            // Chk_BukkenName
            // 
            this.Chk_BukkenName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_BukkenName.AutoSize = true;
            this.Chk_BukkenName.Location = new System.Drawing.Point(221, 31);
            this.Chk_BukkenName.Name = "Chk_BukkenName";
            this.Chk_BukkenName.Size = new System.Drawing.Size(63, 22);
            this.Chk_BukkenName.TabIndex = 6;
            this.Chk_BukkenName.Text = "物件名";
            this.Chk_BukkenName.UseVisualStyleBackColor = true;
            // 
            // Chk_FuryoCode
            // 
            this.Chk_FuryoCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_FuryoCode.AutoSize = true;
            this.Chk_FuryoCode.Location = new System.Drawing.Point(330, 31);
            this.Chk_FuryoCode.Name = "Chk_FuryoCode";
            this.Chk_FuryoCode.Size = new System.Drawing.Size(87, 22);
            this.Chk_FuryoCode.TabIndex = 7;
            this.Chk_FuryoCode.Text = "不良コード";
            this.Chk_FuryoCode.UseVisualStyleBackColor = true;
            // 
            // Chk_HakkoUser
            // 
            this.Chk_HakkoUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_HakkoUser.AutoSize = true;
            this.Chk_HakkoUser.Location = new System.Drawing.Point(3, 59);
            this.Chk_HakkoUser.Name = "Chk_HakkoUser";
            this.Chk_HakkoUser.Size = new System.Drawing.Size(63, 22);
            this.Chk_HakkoUser.TabIndex = 8;
            this.Chk_HakkoUser.Text = "発行者";
            this.Chk_HakkoUser.UseVisualStyleBackColor = true;
            // 
            // Chk_HyomenShori
            // 
            this.Chk_HyomenShori.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_HyomenShori.AutoSize = true;
            this.Chk_HyomenShori.Checked = true;
            this.Chk_HyomenShori.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_HyomenShori.Location = new System.Drawing.Point(112, 59);
            this.Chk_HyomenShori.Name = "Chk_HyomenShori";
            this.Chk_HyomenShori.Size = new System.Drawing.Size(75, 22);
            this.Chk_HyomenShori.TabIndex = 9;
            this.Chk_HyomenShori.Text = "表面処理";
            this.Chk_HyomenShori.UseVisualStyleBackColor = true;
            // 
            // Chk_Katashiki
            // 
            this.Chk_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Katashiki.AutoSize = true;
            this.Chk_Katashiki.Location = new System.Drawing.Point(221, 59);
            this.Chk_Katashiki.Name = "Chk_Katashiki";
            this.Chk_Katashiki.Size = new System.Drawing.Size(51, 22);
            this.Chk_Katashiki.TabIndex = 10;
            this.Chk_Katashiki.Text = "型式";
            this.Chk_Katashiki.UseVisualStyleBackColor = true;
            // 
            // Chk_HakkoRiyu
            // 
            this.Chk_HakkoRiyu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_HakkoRiyu.AutoSize = true;
            this.Chk_HakkoRiyu.Checked = true;
            this.Chk_HakkoRiyu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_HakkoRiyu.Location = new System.Drawing.Point(3, 87);
            this.Chk_HakkoRiyu.Name = "Chk_HakkoRiyu";
            this.Chk_HakkoRiyu.Size = new System.Drawing.Size(75, 22);
            this.Chk_HakkoRiyu.TabIndex = 11;
            this.Chk_HakkoRiyu.Text = "発行理由";
            this.Chk_HakkoRiyu.UseVisualStyleBackColor = true;
            // 
            // Chk_Nonyusaki
            // 
            this.Chk_Nonyusaki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Nonyusaki.AutoSize = true;
            this.Chk_Nonyusaki.Location = new System.Drawing.Point(112, 87);
            this.Chk_Nonyusaki.Name = "Chk_Nonyusaki";
            this.Chk_Nonyusaki.Size = new System.Drawing.Size(63, 22);
            this.Chk_Nonyusaki.TabIndex = 12;
            this.Chk_Nonyusaki.Text = "納入先";
            this.Chk_Nonyusaki.UseVisualStyleBackColor = true;
            // 
            // Chk_KiboNoki
            // 
            this.Chk_KiboNoki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_KiboNoki.AutoSize = true;
            this.Chk_KiboNoki.Location = new System.Drawing.Point(3, 115);
            this.Chk_KiboNoki.Name = "Chk_KiboNoki";
            this.Chk_KiboNoki.Size = new System.Drawing.Size(75, 22);
            this.Chk_KiboNoki.TabIndex = 13;
            this.Chk_KiboNoki.Text = "希望納期";
            this.Chk_KiboNoki.UseVisualStyleBackColor = true;
            // 
            // Chk_GenpinShori
            // 
            this.Chk_GenpinShori.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_GenpinShori.AutoSize = true;
            this.Chk_GenpinShori.Checked = true;
            this.Chk_GenpinShori.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_GenpinShori.Location = new System.Drawing.Point(112, 115);
            this.Chk_GenpinShori.Name = "Chk_GenpinShori";
            this.Chk_GenpinShori.Size = new System.Drawing.Size(75, 22);
            this.Chk_GenpinShori.TabIndex = 14;
            this.Chk_GenpinShori.Text = "現品処理";
            this.Chk_GenpinShori.UseVisualStyleBackColor = true;
            // 
            // Chk_KanrenShijishoNo
            // 
            this.Chk_KanrenShijishoNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_KanrenShijishoNo.AutoSize = true;
            this.Chk_KanrenShijishoNo.Location = new System.Drawing.Point(221, 115);
            this.Chk_KanrenShijishoNo.Name = "Chk_KanrenShijishoNo";
            this.Chk_KanrenShijishoNo.Size = new System.Drawing.Size(103, 22);
            this.Chk_KanrenShijishoNo.TabIndex = 15;
            this.Chk_KanrenShijishoNo.Text = "関連指示書No";
            this.Chk_KanrenShijishoNo.UseVisualStyleBackColor = true;
            // 
            // Pnl_Order
            // 
            this.Pnl_Order.AutoSize = true;
            this.Pnl_Header.SetColumnSpan(this.Pnl_Order, 4);
            this.Pnl_Order.Controls.Add(this.Chk_SendOrderInstructMail);
            this.Pnl_Order.Controls.Add(this.Chk_OrderInstructType);
            this.Pnl_Order.Location = new System.Drawing.Point(0, 140);
            this.Pnl_Order.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_Order.Name = "Pnl_Order";
            this.Pnl_Order.Size = new System.Drawing.Size(287, 28);
            this.Pnl_Order.TabIndex = 16;
            this.Pnl_Order.WrapContents = false;
            // 
            // Chk_SendOrderInstructMail
            // 
            this.Chk_SendOrderInstructMail.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_SendOrderInstructMail.AutoSize = true;
            this.Chk_SendOrderInstructMail.Checked = true;
            this.Chk_SendOrderInstructMail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_SendOrderInstructMail.Location = new System.Drawing.Point(3, 3);
            this.Chk_SendOrderInstructMail.Name = "Chk_SendOrderInstructMail";
            this.Chk_SendOrderInstructMail.Size = new System.Drawing.Size(135, 22);
            this.Chk_SendOrderInstructMail.TabIndex = 0;
            this.Chk_SendOrderInstructMail.Text = "手配指示メール配信";
            this.Chk_SendOrderInstructMail.UseVisualStyleBackColor = true;
            // 
            // Chk_OrderInstructType
            // 
            this.Chk_OrderInstructType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_OrderInstructType.AutoSize = true;
            this.Chk_OrderInstructType.Location = new System.Drawing.Point(161, 3);
            this.Chk_OrderInstructType.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.Chk_OrderInstructType.Name = "Chk_OrderInstructType";
            this.Chk_OrderInstructType.Size = new System.Drawing.Size(123, 22);
            this.Chk_OrderInstructType.TabIndex = 1;
            this.Chk_OrderInstructType.Text = "手配指示発行区分";
            this.Chk_OrderInstructType.UseVisualStyleBackColor = true;
            // 
            // Chk_Haifusaki
            // 
            this.Chk_Haifusaki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Haifusaki.AutoSize = true;
            this.Chk_Haifusaki.Checked = true;
            this.Chk_Haifusaki.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_Haifusaki.Location = new System.Drawing.Point(3, 171);
            this.Chk_Haifusaki.Name = "Chk_Haifusaki";
            this.Chk_Haifusaki.Size = new System.Drawing.Size(63, 22);
            this.Chk_Haifusaki.TabIndex = 17;
            this.Chk_Haifusaki.Text = "配布先";
            this.Chk_Haifusaki.UseVisualStyleBackColor = true;
            // 
            // Chk_Sagyo
            // 
            this.Chk_Sagyo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Sagyo.AutoSize = true;
            this.Pnl_Select.SetColumnSpan(this.Chk_Sagyo, 2);
            this.Chk_Sagyo.Location = new System.Drawing.Point(3, 227);
            this.Chk_Sagyo.Name = "Chk_Sagyo";
            this.Chk_Sagyo.Size = new System.Drawing.Size(75, 22);
            this.Chk_Sagyo.TabIndex = 2;
            this.Chk_Sagyo.Text = "作業詳細";
            this.Chk_Sagyo.UseVisualStyleBackColor = true;
            // 
            // Chk_Daisu
            // 
            this.Chk_Daisu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Daisu.AutoSize = true;
            this.Chk_Daisu.Checked = true;
            this.Chk_Daisu.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Pnl_Select.SetColumnSpan(this.Chk_Daisu, 2);
            this.Chk_Daisu.Location = new System.Drawing.Point(3, 255);
            this.Chk_Daisu.Name = "Chk_Daisu";
            this.Chk_Daisu.Size = new System.Drawing.Size(51, 22);
            this.Chk_Daisu.TabIndex = 3;
            this.Chk_Daisu.Text = "台数";
            this.Chk_Daisu.UseVisualStyleBackColor = true;
            // 
            // Chk_SendMailGroup
            // 
            this.Chk_SendMailGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_SendMailGroup.AutoSize = true;
            this.Chk_SendMailGroup.Checked = true;
            this.Chk_SendMailGroup.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Pnl_Select.SetColumnSpan(this.Chk_SendMailGroup, 2);
            this.Chk_SendMailGroup.Location = new System.Drawing.Point(3, 283);
            this.Chk_SendMailGroup.Name = "Chk_SendMailGroup";
            this.Chk_SendMailGroup.Size = new System.Drawing.Size(135, 22);
            this.Chk_SendMailGroup.TabIndex = 4;
            this.Chk_SendMailGroup.Text = "メール手配グループ";
            this.Chk_SendMailGroup.UseVisualStyleBackColor = true;
            // 
            // Chk_Meisai
            // 
            this.Chk_Meisai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_Meisai.AutoSize = true;
            this.Chk_Meisai.Checked = true;
            this.Chk_Meisai.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Pnl_Select.SetColumnSpan(this.Chk_Meisai, 2);
            this.Chk_Meisai.Location = new System.Drawing.Point(3, 311);
            this.Chk_Meisai.Name = "Chk_Meisai";
            this.Chk_Meisai.Size = new System.Drawing.Size(51, 22);
            this.Chk_Meisai.TabIndex = 5;
            this.Chk_Meisai.Text = "明細";
            this.Chk_Meisai.UseVisualStyleBackColor = true;
            // 
            // Chk_SpecialNotes
            // 
            this.Chk_SpecialNotes.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_SpecialNotes.AutoSize = true;
            this.Chk_SpecialNotes.Checked = true;
            this.Chk_SpecialNotes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Pnl_Select.SetColumnSpan(this.Chk_SpecialNotes, 2);
            this.Chk_SpecialNotes.Location = new System.Drawing.Point(3, 339);
            this.Chk_SpecialNotes.Name = "Chk_SpecialNotes";
            this.Chk_SpecialNotes.Size = new System.Drawing.Size(75, 22);
            this.Chk_SpecialNotes.TabIndex = 6;
            this.Chk_SpecialNotes.Text = "特記事項";
            this.Chk_SpecialNotes.UseVisualStyleBackColor = true;
            // 
            // Chk_SeisakuOrder
            // 
            this.Chk_SeisakuOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Chk_SeisakuOrder.AutoSize = true;
            this.Pnl_Select.SetColumnSpan(this.Chk_SeisakuOrder, 2);
            this.Chk_SeisakuOrder.Location = new System.Drawing.Point(3, 367);
            this.Chk_SeisakuOrder.Name = "Chk_SeisakuOrder";
            this.Chk_SeisakuOrder.Size = new System.Drawing.Size(75, 22);
            this.Chk_SeisakuOrder.TabIndex = 7;
            this.Chk_SeisakuOrder.Text = "製作指示";
            this.Chk_SeisakuOrder.UseVisualStyleBackColor = true;
            // 
            // Pnl_Button
            // 
            this.Pnl_Button.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Pnl_Button.AutoSize = true;
            this.Pnl_Button.Controls.Add(this.Btn_Execute);
            this.Pnl_Button.Controls.Add(this.Btn_Cancel);
            this.Pnl_Button.Location = new System.Drawing.Point(289, 406);
            this.Pnl_Button.Name = "Pnl_Button";
            this.Pnl_Button.Size = new System.Drawing.Size(172, 34);
            this.Pnl_Button.TabIndex = 1;
            // 
            // Btn_Execute
            // 
            this.Btn_Execute.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LineExecute;
            this.Btn_Execute.Location = new System.Drawing.Point(3, 3);
            this.Btn_Execute.Name = "Btn_Execute";
            this.Btn_Execute.Size = new System.Drawing.Size(80, 28);
            this.Btn_Execute.TabIndex = 0;
            this.Btn_Execute.Text = "取込実行";
            this.Btn_Execute.Click += new System.EventHandler(this.Btn_Execute_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LineCancel;
            this.Btn_Cancel.Location = new System.Drawing.Point(89, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Text = "キャンセル";
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // GP0002R_SelectImportItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(464, 471);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.GP0002R;
            this.MaximumSize = new System.Drawing.Size(480, 510);
            this.Name = "GP0002R_SelectImportItem";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.Pnl_Select.ResumeLayout(false);
            this.Pnl_Select.PerformLayout();
            this.Pnl_Header.ResumeLayout(false);
            this.Pnl_Header.PerformLayout();
            this.Pnl_Order.ResumeLayout(false);
            this.Pnl_Order.PerformLayout();
            this.Pnl_Button.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel Pnl_Display;
        private FlowLayoutPanel Pnl_Button;
        private DmsButton Btn_Execute;
        private DmsButton Btn_Cancel;
        private TableLayoutPanel Pnl_Select;
        private TableLayoutPanel Pnl_Header;
        private DmsCheckbox Chk_SeihinKbn;
        private DmsCheckbox Chk_Suetsuke;
        private DmsCheckbox Chk_InstSheetType;
        private DmsCheckbox Chk_Assy;
        private DmsCheckbox Chk_KanriCode;
        private DmsCheckbox Chk_Hosyu;
        private DmsCheckbox Chk_BukkenName;
        private DmsCheckbox Chk_FuryoCode;
        private DmsCheckbox Chk_HakkoUser;
        private DmsCheckbox Chk_HyomenShori;
        private DmsCheckbox Chk_Katashiki;
        private DmsCheckbox Chk_HakkoRiyu;
        private DmsCheckbox Chk_Nonyusaki;
        private DmsCheckbox Chk_KiboNoki;
        private DmsCheckbox Chk_GenpinShori;
        private DmsCheckbox Chk_KanrenShijishoNo;
        private FlowLayoutPanel Pnl_Order;
        private DmsCheckbox Chk_SendOrderInstructMail;
        private DmsCheckbox Chk_OrderInstructType;
        private DmsCheckbox Chk_Haifusaki;
        private DmsCheckbox Chk_Header;
        private DmsCheckbox Chk_Sagyo;
        private DmsCheckbox Chk_Daisu;
        private DmsCheckbox Chk_SendMailGroup;
        private DmsCheckbox Chk_Meisai;
        private DmsCheckbox Chk_SpecialNotes;
        private DmsCheckbox Chk_SeisakuOrder;
    }
}
