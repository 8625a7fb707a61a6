using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window
{
    partial class GP0002_Shijisho
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Lay_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_Tokki = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.dmsLabel1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShijishoHeader = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SeisakuOrder = new DrawingManagementCommon.FormControl.DmsLabel();
            this.ImgSeisakuOrder = new System.Windows.Forms.PictureBox();
            this.ImgShijishoHeader = new System.Windows.Forms.PictureBox();
            this.Lay_Center = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Center_Left = new System.Windows.Forms.FlowLayoutPanel();
            this.Lay_Daisu = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_DaisuTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_DaisuDTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_DaisuD = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_DaisuCTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_DaisuC = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_DaisuBTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_DaisuB = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_DaisuATitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_DaisuA = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_mailTehaiGroup = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_MailHaishinGroup = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Btn_AddRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DelLastRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_TehaiIraiImport = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_RowAddDel = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Grp_SeisakuOrder = new DrawingManagementCommon.FormControl.DmsRadioGroup();
            this.Lay_SeisakuOrder = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_ExcelFileTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_ExcelReference = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileDownload1 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileBelow1 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileDownload2 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileDownload3 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileDownload4 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileDownload5 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_RegistedFileTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_RegistedFileAbove2 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileAbove3 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileAbove4 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileAbove5 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileBelow2 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileBelow3 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileBelow4 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileDelete1 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileDelete2 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileDelete3 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileDelete4 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_RegistedFileDelete5 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_FileName1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_FileName2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_FileName3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_FileName4 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_FileName5 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ExcelFileName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_BtnBase = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_TempSave = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_PreviewPDF = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_CopyRequest = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_OutputCsv = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_ImportCSV = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_ImportShijishoExcel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_Top = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_ShijishoNo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_View_Katashiki = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_View_Katashiki = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Spr_ShijishoMeisai = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_ShijishoMeisai_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Grp_ShijishoHeader = new DrawingManagementCommon.FormControl.DmsRadioGroup();
            this.Lay_Header = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_JisshiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Biko = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_HakkoRiyu = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HakkoRiyuTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SakubanTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_BunshoTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SeihinKbnTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Sakuban = new System.Windows.Forms.FlowLayoutPanel();
            this.Txt_Sakuban = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Line2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Magoban = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Tehaiseqno = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_SakubanDaicho = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Saiban = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_ShijishoNoYobidashi = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_ShijishoNoYobidashi = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_ShijishoNoYobidashi = new DrawingManagementCommon.FormControl.DmsButton();
            this.Cmb_SeihinKbn = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Cmb_Bunsho = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_HaifusakiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_GenzuTeisei = new System.Windows.Forms.TableLayoutPanel();
            this.Chk_GenzuTeiseiHikaeSumi = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_GenzuTeiseiFuyo = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_GenzuTeiseiMi = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_GenzuTeiseiSumi = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lay_Haifusaki = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_HaifuHikae = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HaifuHikae = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HaifuKomu = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HaifuKomu = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HaifuSeisaku = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HaifuSeisaku = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HaifuHinshou = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HaifuHinshou = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HaifuShizai = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HaifuShizai = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HaifuService = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HaifuService = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HaifuSap = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HaifuSap = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lay_Header_TopRight = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_TourokuStatusTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_TourokuStatusName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Katashiki = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_KatashikiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoniDateTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninDate = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Nonyusaki = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_NonyusakiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_KanrenShijishoNo1 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_KanrenShijishoTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_KanrenShijishoNo2 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_KanrenShijishoNo3 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HakkoNameTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HakkoName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_BikoTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_GenzuTeiseiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Jisshi = new System.Windows.Forms.FlowLayoutPanel();
            this.Txt_Jisshi = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_FuryoCode = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_BadCode = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.LblBuhinhyoNo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_BuhinhyoNo = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Date_KiboNoki = new DrawingManagementCommon.FormControl.DmsDate();
            this.Lbl_KiboNokiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_maileHaishin = new DrawingManagementCommon.FormControl.DmsLabel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Chk_MaileHaishin = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lbl_MaileHaishinMessage = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Img_Tokki = new System.Windows.Forms.PictureBox();
            FarPoint.Win.Spread.InputMap spreadInputMapFocused = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap spreadInputMapAncestor = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Lay_Display.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgSeisakuOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgShijishoHeader)).BeginInit();
            this.Lay_Center.SuspendLayout();
            this.Lay_Center_Left.SuspendLayout();
            this.Lay_Daisu.SuspendLayout();
            this.Grp_SeisakuOrder.SuspendLayout();
            this.Lay_SeisakuOrder.SuspendLayout();
            this.Lay_BtnBase.SuspendLayout();
            this.Lay_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai_Sheet1)).BeginInit();
            this.Grp_ShijishoHeader.SuspendLayout();
            this.Lay_Header.SuspendLayout();
            this.Lay_Sakuban.SuspendLayout();
            this.Lay_GenzuTeisei.SuspendLayout();
            this.Lay_Haifusaki.SuspendLayout();
            this.Lay_Header_TopRight.SuspendLayout();
            this.Lay_Jisshi.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Tokki)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.Controls.Add(this.Lay_Display);
            this.panel.Size = new System.Drawing.Size(1120, 856);
            // 
            // Lay_Display
            // 
            this.Lay_Display.AutoScroll = true;
            this.Lay_Display.AutoSize = true;
            this.Lay_Display.ColumnCount = 2;
            this.Lay_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Display.Controls.Add(this.Txt_Tokki, 1, 6);
            this.Lay_Display.Controls.Add(this.dmsLabel1, 1, 5);
            this.Lay_Display.Controls.Add(this.Lbl_ShijishoHeader, 1, 1);
            this.Lay_Display.Controls.Add(this.Lbl_SeisakuOrder, 1, 7);
            this.Lay_Display.Controls.Add(this.ImgSeisakuOrder, 0, 7);
            this.Lay_Display.Controls.Add(this.ImgShijishoHeader, 0, 1);
            this.Lay_Display.Controls.Add(this.Lay_Center, 1, 3);
            this.Lay_Display.Controls.Add(this.Grp_SeisakuOrder, 1, 8);
            this.Lay_Display.Controls.Add(this.Lay_BtnBase, 1, 9);
            this.Lay_Display.Controls.Add(this.Lay_Top, 1, 0);
            this.Lay_Display.Controls.Add(this.Spr_ShijishoMeisai, 0, 4);
            this.Lay_Display.Controls.Add(this.Grp_ShijishoHeader, 1, 2);
            this.Lay_Display.Controls.Add(this.Img_Tokki, 0, 5);
            this.Lay_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Display.Location = new System.Drawing.Point(0, 0);
            this.Lay_Display.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Lay_Display.Name = "Lay_Display";
            this.Lay_Display.RowCount = 10;
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.Size = new System.Drawing.Size(1120, 856);
            this.Lay_Display.TabIndex = 2;
            // 
            // Txt_Tokki
            // 
            this.Txt_Tokki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_Tokki.Location = new System.Drawing.Point(25, 493);
            this.Txt_Tokki.MinimumSize = new System.Drawing.Size(4, 100);
            this.Txt_Tokki.Multiline = true;
            this.Txt_Tokki.Name = "Txt_Tokki";
            this.Txt_Tokki.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_Tokki.Size = new System.Drawing.Size(1094, 150);
            this.Txt_Tokki.TabIndex = 407;
            this.Txt_Tokki.WordWrap = false;
            // 
            // dmsLabel1
            // 
            this.dmsLabel1.AutoSize = true;
            this.dmsLabel1.Location = new System.Drawing.Point(25, 468);
            this.dmsLabel1.Name = "dmsLabel1";
            this.dmsLabel1.Size = new System.Drawing.Size(56, 18);
            this.dmsLabel1.TabIndex = 0;
            this.dmsLabel1.Text = "特記事項";
            // 
            // Lbl_ShijishoHeader
            // 
            this.Lbl_ShijishoHeader.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShijishoHeader.AutoSize = true;
            this.Lbl_ShijishoHeader.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_449;
            this.Lbl_ShijishoHeader.Location = new System.Drawing.Point(25, 35);
            this.Lbl_ShijishoHeader.Name = "Lbl_ShijishoHeader";
            this.Lbl_ShijishoHeader.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShijishoHeader.TabIndex = 403;
            // 
            // Lbl_SeisakuOrder
            // 
            this.Lbl_SeisakuOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SeisakuOrder.AutoSize = true;
            this.Lbl_SeisakuOrder.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_523;
            this.Lbl_SeisakuOrder.Location = new System.Drawing.Point(25, 648);
            this.Lbl_SeisakuOrder.Name = "Lbl_SeisakuOrder";
            this.Lbl_SeisakuOrder.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SeisakuOrder.TabIndex = 404;
            // 
            // ImgSeisakuOrder
            // 
            this.ImgSeisakuOrder.Location = new System.Drawing.Point(3, 649);
            this.ImgSeisakuOrder.Name = "ImgSeisakuOrder";
            this.ImgSeisakuOrder.Size = new System.Drawing.Size(16, 16);
            this.ImgSeisakuOrder.TabIndex = 402;
            this.ImgSeisakuOrder.TabStop = false;
            this.ImgSeisakuOrder.Click += new System.EventHandler(this.ImgSeisakuOrder_Click);
            // 
            // ImgShijishoHeader
            // 
            this.ImgShijishoHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ImgShijishoHeader.Location = new System.Drawing.Point(3, 36);
            this.ImgShijishoHeader.Name = "ImgShijishoHeader";
            this.ImgShijishoHeader.Size = new System.Drawing.Size(16, 16);
            this.ImgShijishoHeader.TabIndex = 401;
            this.ImgShijishoHeader.TabStop = false;
            this.ImgShijishoHeader.Click += new System.EventHandler(this.ImgShijishoHeader_Click);
            // 
            // Lay_Center
            // 
            this.Lay_Center.ColumnCount = 5;
            this.Lay_Center.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.Lay_Center.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.Lay_Center.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.Lay_Center.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Center.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.Lay_Center.Controls.Add(this.Lay_Center_Left, 0, 0);
            this.Lay_Center.Controls.Add(this.Btn_AddRow, 3, 0);
            this.Lay_Center.Controls.Add(this.Btn_DelLastRow, 4, 0);
            this.Lay_Center.Controls.Add(this.Btn_TehaiIraiImport, 1, 0);
            this.Lay_Center.Controls.Add(this.Lbl_RowAddDel, 2, 0);
            this.Lay_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Center.Location = new System.Drawing.Point(25, 374);
            this.Lay_Center.Name = "Lay_Center";
            this.Lay_Center.RowCount = 1;
            this.Lay_Center.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.Lay_Center.Size = new System.Drawing.Size(1094, 34);
            this.Lay_Center.TabIndex = 110;
            // 
            // Lay_Center_Left
            // 
            this.Lay_Center_Left.AutoSize = true;
            this.Lay_Center_Left.Controls.Add(this.Lay_Daisu);
            this.Lay_Center_Left.Controls.Add(this.Lbl_mailTehaiGroup);
            this.Lay_Center_Left.Controls.Add(this.Cmb_MailHaishinGroup);
            this.Lay_Center_Left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Center_Left.Location = new System.Drawing.Point(0, 0);
            this.Lay_Center_Left.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Center_Left.Name = "Lay_Center_Left";
            this.Lay_Center_Left.Size = new System.Drawing.Size(744, 42);
            this.Lay_Center_Left.TabIndex = 101;
            // 
            // Lay_Daisu
            // 
            this.Lay_Daisu.AutoSize = true;
            this.Lay_Daisu.Controls.Add(this.Lbl_DaisuTitle);
            this.Lay_Daisu.Controls.Add(this.Lbl_DaisuDTitle);
            this.Lay_Daisu.Controls.Add(this.Txt_DaisuD);
            this.Lay_Daisu.Controls.Add(this.Lbl_DaisuCTitle);
            this.Lay_Daisu.Controls.Add(this.Txt_DaisuC);
            this.Lay_Daisu.Controls.Add(this.Lbl_DaisuBTitle);
            this.Lay_Daisu.Controls.Add(this.Txt_DaisuB);
            this.Lay_Daisu.Controls.Add(this.Lbl_DaisuATitle);
            this.Lay_Daisu.Controls.Add(this.Txt_DaisuA);
            this.Lay_Daisu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Daisu.Location = new System.Drawing.Point(3, 6);
            this.Lay_Daisu.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.Lay_Daisu.Name = "Lay_Daisu";
            this.Lay_Daisu.Size = new System.Drawing.Size(186, 26);
            this.Lay_Daisu.TabIndex = 37;
            // 
            // Lbl_DaisuTitle
            // 
            this.Lbl_DaisuTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DaisuTitle.AutoSize = true;
            this.Lbl_DaisuTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_470;
            this.Lbl_DaisuTitle.Location = new System.Drawing.Point(3, 4);
            this.Lbl_DaisuTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_DaisuTitle.Name = "Lbl_DaisuTitle";
            this.Lbl_DaisuTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_DaisuTitle.TabIndex = 48;
            // 
            // Lbl_DaisuDTitle
            // 
            this.Lbl_DaisuDTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DaisuDTitle.AutoSize = true;
            this.Lbl_DaisuDTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_474;
            this.Lbl_DaisuDTitle.Location = new System.Drawing.Point(9, 4);
            this.Lbl_DaisuDTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_DaisuDTitle.Name = "Lbl_DaisuDTitle";
            this.Lbl_DaisuDTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_DaisuDTitle.TabIndex = 0;
            // 
            // Txt_DaisuD
            // 
            this.Txt_DaisuD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_DaisuD.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_DaisuD.Location = new System.Drawing.Point(15, 1);
            this.Txt_DaisuD.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_DaisuD.Name = "Txt_DaisuD";
            this.Txt_DaisuD.Size = new System.Drawing.Size(30, 24);
            this.Txt_DaisuD.TabIndex = 54;
            this.Txt_DaisuD.WordWrap = false;
            // 
            // Lbl_DaisuCTitle
            // 
            this.Lbl_DaisuCTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DaisuCTitle.AutoSize = true;
            this.Lbl_DaisuCTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_473;
            this.Lbl_DaisuCTitle.Location = new System.Drawing.Point(51, 4);
            this.Lbl_DaisuCTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_DaisuCTitle.Name = "Lbl_DaisuCTitle";
            this.Lbl_DaisuCTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_DaisuCTitle.TabIndex = 0;
            // 
            // Txt_DaisuC
            // 
            this.Txt_DaisuC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_DaisuC.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_DaisuC.Location = new System.Drawing.Point(57, 1);
            this.Txt_DaisuC.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_DaisuC.Name = "Txt_DaisuC";
            this.Txt_DaisuC.Size = new System.Drawing.Size(34, 24);
            this.Txt_DaisuC.TabIndex = 55;
            this.Txt_DaisuC.WordWrap = false;
            // 
            // Lbl_DaisuBTitle
            // 
            this.Lbl_DaisuBTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DaisuBTitle.AutoSize = true;
            this.Lbl_DaisuBTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_472;
            this.Lbl_DaisuBTitle.Location = new System.Drawing.Point(97, 4);
            this.Lbl_DaisuBTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_DaisuBTitle.Name = "Lbl_DaisuBTitle";
            this.Lbl_DaisuBTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_DaisuBTitle.TabIndex = 0;
            // 
            // Txt_DaisuB
            // 
            this.Txt_DaisuB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_DaisuB.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_DaisuB.Location = new System.Drawing.Point(103, 1);
            this.Txt_DaisuB.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_DaisuB.Name = "Txt_DaisuB";
            this.Txt_DaisuB.Size = new System.Drawing.Size(34, 24);
            this.Txt_DaisuB.TabIndex = 56;
            this.Txt_DaisuB.WordWrap = false;
            // 
            // Lbl_DaisuATitle
            // 
            this.Lbl_DaisuATitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DaisuATitle.AutoSize = true;
            this.Lbl_DaisuATitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_471;
            this.Lbl_DaisuATitle.Location = new System.Drawing.Point(143, 4);
            this.Lbl_DaisuATitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_DaisuATitle.Name = "Lbl_DaisuATitle";
            this.Lbl_DaisuATitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_DaisuATitle.TabIndex = 0;
            // 
            // Txt_DaisuA
            // 
            this.Txt_DaisuA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_DaisuA.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_DaisuA.Location = new System.Drawing.Point(149, 1);
            this.Txt_DaisuA.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_DaisuA.Name = "Txt_DaisuA";
            this.Txt_DaisuA.Size = new System.Drawing.Size(34, 24);
            this.Txt_DaisuA.TabIndex = 57;
            this.Txt_DaisuA.WordWrap = false;
            // 
            // Lbl_mailTehaiGroup
            // 
            this.Lbl_mailTehaiGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_mailTehaiGroup.AutoSize = true;
            this.Lbl_mailTehaiGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_723;
            this.Lbl_mailTehaiGroup.Location = new System.Drawing.Point(195, 8);
            this.Lbl_mailTehaiGroup.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_mailTehaiGroup.Name = "Lbl_mailTehaiGroup";
            this.Lbl_mailTehaiGroup.Size = new System.Drawing.Size(0, 18);
            this.Lbl_mailTehaiGroup.TabIndex = 103;
            // 
            // Cmb_MailHaishinGroup
            // 
            this.Cmb_MailHaishinGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_MailHaishinGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_MailHaishinGroup.FirstBlank = false;
            this.Cmb_MailHaishinGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_MailHaishinGroup.FormattingEnabled = true;
            this.Cmb_MailHaishinGroup.Location = new System.Drawing.Point(201, 10);
            this.Cmb_MailHaishinGroup.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.Cmb_MailHaishinGroup.Name = "Cmb_MailHaishinGroup";
            this.Cmb_MailHaishinGroup.Size = new System.Drawing.Size(240, 26);
            this.Cmb_MailHaishinGroup.TabIndex = 102;
            // 
            // Btn_AddRow
            // 
            this.Btn_AddRow.Location = new System.Drawing.Point(1033, 3);
            this.Btn_AddRow.Name = "Btn_AddRow";
            this.Btn_AddRow.Size = new System.Drawing.Size(24, 28);
            this.Btn_AddRow.TabIndex = 113;
            this.Btn_AddRow.Text = "+";
            this.Btn_AddRow.Click += new System.EventHandler(this.Btn_AddRow_Click);
            // 
            // Btn_DelLastRow
            // 
            this.Btn_DelLastRow.Location = new System.Drawing.Point(1063, 3);
            this.Btn_DelLastRow.Name = "Btn_DelLastRow";
            this.Btn_DelLastRow.Size = new System.Drawing.Size(24, 28);
            this.Btn_DelLastRow.TabIndex = 112;
            this.Btn_DelLastRow.Text = "－";
            this.Btn_DelLastRow.Click += new System.EventHandler(this.Btn_DelLastRow_Click);
            // 
            // Btn_TehaiIraiImport
            // 
            this.Btn_TehaiIraiImport.AutoSize = true;
            this.Btn_TehaiIraiImport.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_724;
            this.Btn_TehaiIraiImport.Location = new System.Drawing.Point(747, 3);
            this.Btn_TehaiIraiImport.Name = "Btn_TehaiIraiImport";
            this.Btn_TehaiIraiImport.Size = new System.Drawing.Size(6, 30);
            this.Btn_TehaiIraiImport.TabIndex = 111;
            this.Btn_TehaiIraiImport.Click += new System.EventHandler(this.Btn_TehaiIraiImport_Click);
            // 
            // Lbl_RowAddDel
            // 
            this.Lbl_RowAddDel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Lbl_RowAddDel.AutoSize = true;
            this.Lbl_RowAddDel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_628;
            this.Lbl_RowAddDel.Location = new System.Drawing.Point(933, 12);
            this.Lbl_RowAddDel.MinimumSize = new System.Drawing.Size(10, 0);
            this.Lbl_RowAddDel.Name = "Lbl_RowAddDel";
            this.Lbl_RowAddDel.Size = new System.Drawing.Size(94, 18);
            this.Lbl_RowAddDel.TabIndex = 114;
            this.Lbl_RowAddDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Grp_SeisakuOrder
            // 
            this.Grp_SeisakuOrder.AutoSize = true;
            this.Grp_SeisakuOrder.Controls.Add(this.Lay_SeisakuOrder);
            this.Grp_SeisakuOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_SeisakuOrder.Location = new System.Drawing.Point(25, 671);
            this.Grp_SeisakuOrder.MaximumSize = new System.Drawing.Size(0, 140);
            this.Grp_SeisakuOrder.Name = "Grp_SeisakuOrder";
            this.Grp_SeisakuOrder.Size = new System.Drawing.Size(1094, 140);
            this.Grp_SeisakuOrder.TabIndex = 300;
            this.Grp_SeisakuOrder.TabStop = false;
            // 
            // Lay_SeisakuOrder
            // 
            this.Lay_SeisakuOrder.AutoSize = true;
            this.Lay_SeisakuOrder.ColumnCount = 6;
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_SeisakuOrder.Controls.Add(this.Lbl_ExcelFileTitle, 0, 3);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_ExcelReference, 1, 3);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileDownload1, 3, 4);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileBelow1, 2, 4);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileDownload2, 3, 5);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileDownload3, 3, 6);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileDownload4, 3, 7);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileDownload5, 3, 8);
            this.Lay_SeisakuOrder.Controls.Add(this.Lbl_RegistedFileTitle, 0, 4);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileAbove2, 1, 5);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileAbove3, 1, 6);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileAbove4, 1, 7);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileAbove5, 1, 8);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileBelow2, 2, 5);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileBelow3, 2, 6);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileBelow4, 2, 7);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileDelete1, 4, 4);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileDelete2, 4, 5);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileDelete3, 4, 6);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileDelete4, 4, 7);
            this.Lay_SeisakuOrder.Controls.Add(this.Btn_RegistedFileDelete5, 4, 8);
            this.Lay_SeisakuOrder.Controls.Add(this.Lbl_FileName1, 5, 4);
            this.Lay_SeisakuOrder.Controls.Add(this.Lbl_FileName2, 5, 5);
            this.Lay_SeisakuOrder.Controls.Add(this.Lbl_FileName3, 5, 6);
            this.Lay_SeisakuOrder.Controls.Add(this.Lbl_FileName4, 5, 7);
            this.Lay_SeisakuOrder.Controls.Add(this.Lbl_FileName5, 5, 8);
            this.Lay_SeisakuOrder.Controls.Add(this.Lbl_ExcelFileName, 2, 3);
            this.Lay_SeisakuOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_SeisakuOrder.Location = new System.Drawing.Point(3, 21);
            this.Lay_SeisakuOrder.Name = "Lay_SeisakuOrder";
            this.Lay_SeisakuOrder.RowCount = 10;
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.Lay_SeisakuOrder.Size = new System.Drawing.Size(1088, 116);
            this.Lay_SeisakuOrder.TabIndex = 301;
            // 
            // Lbl_ExcelFileTitle
            // 
            this.Lbl_ExcelFileTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ExcelFileTitle.AutoSize = true;
            this.Lbl_ExcelFileTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_524;
            this.Lbl_ExcelFileTitle.Location = new System.Drawing.Point(3, 9);
            this.Lbl_ExcelFileTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ExcelFileTitle.Name = "Lbl_ExcelFileTitle";
            this.Lbl_ExcelFileTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ExcelFileTitle.TabIndex = 0;
            // 
            // Btn_ExcelReference
            // 
            this.Btn_ExcelReference.AutoSize = true;
            this.Btn_ExcelReference.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_ExcelReference.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_192;
            this.Btn_ExcelReference.Location = new System.Drawing.Point(123, 3);
            this.Btn_ExcelReference.Name = "Btn_ExcelReference";
            this.Btn_ExcelReference.Size = new System.Drawing.Size(60, 30);
            this.Btn_ExcelReference.TabIndex = 321;
            this.Btn_ExcelReference.Click += new System.EventHandler(this.Btn_ExcelReference_Click);
            // 
            // Btn_RegistedFileDownload1
            // 
            this.Btn_RegistedFileDownload1.AutoSize = true;
            this.Btn_RegistedFileDownload1.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileDownload1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_521;
            this.Btn_RegistedFileDownload1.Location = new System.Drawing.Point(289, 39);
            this.Btn_RegistedFileDownload1.Name = "Btn_RegistedFileDownload1";
            this.Btn_RegistedFileDownload1.Size = new System.Drawing.Size(100, 33);
            this.Btn_RegistedFileDownload1.TabIndex = 332;
            this.Btn_RegistedFileDownload1.Click += new System.EventHandler(this.Btn_RegistedFileDownload1_Click);
            // 
            // Btn_RegistedFileBelow1
            // 
            this.Btn_RegistedFileBelow1.AutoSize = true;
            this.Btn_RegistedFileBelow1.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileBelow1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_054;
            this.Btn_RegistedFileBelow1.Location = new System.Drawing.Point(209, 39);
            this.Btn_RegistedFileBelow1.Name = "Btn_RegistedFileBelow1";
            this.Btn_RegistedFileBelow1.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileBelow1.TabIndex = 331;
            this.Btn_RegistedFileBelow1.Click += new System.EventHandler(this.Btn_RegistedFileBelow1_Click);
            // 
            // Btn_RegistedFileDownload2
            // 
            this.Btn_RegistedFileDownload2.AutoSize = true;
            this.Btn_RegistedFileDownload2.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileDownload2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_521;
            this.Btn_RegistedFileDownload2.Location = new System.Drawing.Point(289, 78);
            this.Btn_RegistedFileDownload2.Name = "Btn_RegistedFileDownload2";
            this.Btn_RegistedFileDownload2.Size = new System.Drawing.Size(100, 33);
            this.Btn_RegistedFileDownload2.TabIndex = 343;
            this.Btn_RegistedFileDownload2.Click += new System.EventHandler(this.Btn_RegistedFileDownload2_Click);
            // 
            // Btn_RegistedFileDownload3
            // 
            this.Btn_RegistedFileDownload3.AutoSize = true;
            this.Btn_RegistedFileDownload3.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileDownload3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_521;
            this.Btn_RegistedFileDownload3.Location = new System.Drawing.Point(289, 117);
            this.Btn_RegistedFileDownload3.Name = "Btn_RegistedFileDownload3";
            this.Btn_RegistedFileDownload3.Size = new System.Drawing.Size(100, 33);
            this.Btn_RegistedFileDownload3.TabIndex = 353;
            this.Btn_RegistedFileDownload3.Click += new System.EventHandler(this.Btn_RegistedFileDownload3_Click);
            // 
            // Btn_RegistedFileDownload4
            // 
            this.Btn_RegistedFileDownload4.AutoSize = true;
            this.Btn_RegistedFileDownload4.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileDownload4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_521;
            this.Btn_RegistedFileDownload4.Location = new System.Drawing.Point(289, 156);
            this.Btn_RegistedFileDownload4.Name = "Btn_RegistedFileDownload4";
            this.Btn_RegistedFileDownload4.Size = new System.Drawing.Size(100, 33);
            this.Btn_RegistedFileDownload4.TabIndex = 363;
            this.Btn_RegistedFileDownload4.Click += new System.EventHandler(this.Btn_RegistedFileDownload4_Click);
            // 
            // Btn_RegistedFileDownload5
            // 
            this.Btn_RegistedFileDownload5.AutoSize = true;
            this.Btn_RegistedFileDownload5.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileDownload5.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_521;
            this.Btn_RegistedFileDownload5.Location = new System.Drawing.Point(289, 195);
            this.Btn_RegistedFileDownload5.Name = "Btn_RegistedFileDownload5";
            this.Btn_RegistedFileDownload5.Size = new System.Drawing.Size(100, 33);
            this.Btn_RegistedFileDownload5.TabIndex = 372;
            this.Btn_RegistedFileDownload5.Click += new System.EventHandler(this.Btn_RegistedFileDownload5_Click);
            // 
            // Lbl_RegistedFileTitle
            // 
            this.Lbl_RegistedFileTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RegistedFileTitle.AutoSize = true;
            this.Lbl_RegistedFileTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_525;
            this.Lbl_RegistedFileTitle.Location = new System.Drawing.Point(3, 46);
            this.Lbl_RegistedFileTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RegistedFileTitle.Name = "Lbl_RegistedFileTitle";
            this.Lbl_RegistedFileTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RegistedFileTitle.TabIndex = 0;
            // 
            // Btn_RegistedFileAbove2
            // 
            this.Btn_RegistedFileAbove2.AutoSize = true;
            this.Btn_RegistedFileAbove2.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileAbove2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_042;
            this.Btn_RegistedFileAbove2.Location = new System.Drawing.Point(123, 78);
            this.Btn_RegistedFileAbove2.Name = "Btn_RegistedFileAbove2";
            this.Btn_RegistedFileAbove2.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileAbove2.TabIndex = 341;
            this.Btn_RegistedFileAbove2.Click += new System.EventHandler(this.Btn_RegistedFileAbove2_Click);
            // 
            // Btn_RegistedFileAbove3
            // 
            this.Btn_RegistedFileAbove3.AutoSize = true;
            this.Btn_RegistedFileAbove3.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileAbove3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_042;
            this.Btn_RegistedFileAbove3.Location = new System.Drawing.Point(123, 117);
            this.Btn_RegistedFileAbove3.Name = "Btn_RegistedFileAbove3";
            this.Btn_RegistedFileAbove3.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileAbove3.TabIndex = 351;
            this.Btn_RegistedFileAbove3.Click += new System.EventHandler(this.Btn_RegistedFileAbove3_Click);
            // 
            // Btn_RegistedFileAbove4
            // 
            this.Btn_RegistedFileAbove4.AutoSize = true;
            this.Btn_RegistedFileAbove4.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileAbove4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_042;
            this.Btn_RegistedFileAbove4.Location = new System.Drawing.Point(123, 156);
            this.Btn_RegistedFileAbove4.Name = "Btn_RegistedFileAbove4";
            this.Btn_RegistedFileAbove4.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileAbove4.TabIndex = 361;
            this.Btn_RegistedFileAbove4.Click += new System.EventHandler(this.Btn_RegistedFileAbove4_Click);
            // 
            // Btn_RegistedFileAbove5
            // 
            this.Btn_RegistedFileAbove5.AutoSize = true;
            this.Btn_RegistedFileAbove5.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileAbove5.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_042;
            this.Btn_RegistedFileAbove5.Location = new System.Drawing.Point(123, 195);
            this.Btn_RegistedFileAbove5.Name = "Btn_RegistedFileAbove5";
            this.Btn_RegistedFileAbove5.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileAbove5.TabIndex = 371;
            this.Btn_RegistedFileAbove5.Click += new System.EventHandler(this.Btn_RegistedFileAbove5_Click);
            // 
            // Btn_RegistedFileBelow2
            // 
            this.Btn_RegistedFileBelow2.AutoSize = true;
            this.Btn_RegistedFileBelow2.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileBelow2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_054;
            this.Btn_RegistedFileBelow2.Location = new System.Drawing.Point(209, 78);
            this.Btn_RegistedFileBelow2.Name = "Btn_RegistedFileBelow2";
            this.Btn_RegistedFileBelow2.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileBelow2.TabIndex = 342;
            this.Btn_RegistedFileBelow2.Click += new System.EventHandler(this.Btn_RegistedFileBelow2_Click);
            // 
            // Btn_RegistedFileBelow3
            // 
            this.Btn_RegistedFileBelow3.AutoSize = true;
            this.Btn_RegistedFileBelow3.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileBelow3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_054;
            this.Btn_RegistedFileBelow3.Location = new System.Drawing.Point(209, 117);
            this.Btn_RegistedFileBelow3.Name = "Btn_RegistedFileBelow3";
            this.Btn_RegistedFileBelow3.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileBelow3.TabIndex = 352;
            this.Btn_RegistedFileBelow3.Click += new System.EventHandler(this.Btn_RegistedFileBelow3_Click);
            // 
            // Btn_RegistedFileBelow4
            // 
            this.Btn_RegistedFileBelow4.AutoSize = true;
            this.Btn_RegistedFileBelow4.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileBelow4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_054;
            this.Btn_RegistedFileBelow4.Location = new System.Drawing.Point(209, 156);
            this.Btn_RegistedFileBelow4.Name = "Btn_RegistedFileBelow4";
            this.Btn_RegistedFileBelow4.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileBelow4.TabIndex = 362;
            this.Btn_RegistedFileBelow4.Click += new System.EventHandler(this.Btn_RegistedFileBelow4_Click);
            // 
            // Btn_RegistedFileDelete1
            // 
            this.Btn_RegistedFileDelete1.AutoSize = true;
            this.Btn_RegistedFileDelete1.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileDelete1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_093;
            this.Btn_RegistedFileDelete1.Location = new System.Drawing.Point(415, 39);
            this.Btn_RegistedFileDelete1.Name = "Btn_RegistedFileDelete1";
            this.Btn_RegistedFileDelete1.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileDelete1.TabIndex = 334;
            this.Btn_RegistedFileDelete1.Click += new System.EventHandler(this.Btn_RegistedFileDelete1_Click);
            // 
            // Btn_RegistedFileDelete2
            // 
            this.Btn_RegistedFileDelete2.AutoSize = true;
            this.Btn_RegistedFileDelete2.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileDelete2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_093;
            this.Btn_RegistedFileDelete2.Location = new System.Drawing.Point(415, 78);
            this.Btn_RegistedFileDelete2.Name = "Btn_RegistedFileDelete2";
            this.Btn_RegistedFileDelete2.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileDelete2.TabIndex = 345;
            this.Btn_RegistedFileDelete2.Click += new System.EventHandler(this.Btn_RegistedFileDelete2_Click);
            // 
            // Btn_RegistedFileDelete3
            // 
            this.Btn_RegistedFileDelete3.AutoSize = true;
            this.Btn_RegistedFileDelete3.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileDelete3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_093;
            this.Btn_RegistedFileDelete3.Location = new System.Drawing.Point(415, 117);
            this.Btn_RegistedFileDelete3.Name = "Btn_RegistedFileDelete3";
            this.Btn_RegistedFileDelete3.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileDelete3.TabIndex = 355;
            this.Btn_RegistedFileDelete3.Click += new System.EventHandler(this.Btn_RegistedFileDelete3_Click);
            // 
            // Btn_RegistedFileDelete4
            // 
            this.Btn_RegistedFileDelete4.AutoSize = true;
            this.Btn_RegistedFileDelete4.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileDelete4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_093;
            this.Btn_RegistedFileDelete4.Location = new System.Drawing.Point(415, 156);
            this.Btn_RegistedFileDelete4.Name = "Btn_RegistedFileDelete4";
            this.Btn_RegistedFileDelete4.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileDelete4.TabIndex = 365;
            this.Btn_RegistedFileDelete4.Click += new System.EventHandler(this.Btn_RegistedFileDelete4_Click);
            // 
            // Btn_RegistedFileDelete5
            // 
            this.Btn_RegistedFileDelete5.AutoSize = true;
            this.Btn_RegistedFileDelete5.Dock = System.Windows.Forms.DockStyle.Right;
            this.Btn_RegistedFileDelete5.Enabled = false;
            this.Btn_RegistedFileDelete5.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_093;
            this.Btn_RegistedFileDelete5.Location = new System.Drawing.Point(415, 195);
            this.Btn_RegistedFileDelete5.Name = "Btn_RegistedFileDelete5";
            this.Btn_RegistedFileDelete5.Size = new System.Drawing.Size(60, 33);
            this.Btn_RegistedFileDelete5.TabIndex = 374;
            this.Btn_RegistedFileDelete5.Click += new System.EventHandler(this.Btn_RegistedFileDelete5_Click);
            // 
            // Lbl_FileName1
            // 
            this.Lbl_FileName1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_FileName1.AutoSize = true;
            this.Lbl_FileName1.Location = new System.Drawing.Point(481, 46);
            this.Lbl_FileName1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_FileName1.Name = "Lbl_FileName1";
            this.Lbl_FileName1.Size = new System.Drawing.Size(0, 18);
            this.Lbl_FileName1.TabIndex = 0;
            // 
            // Lbl_FileName2
            // 
            this.Lbl_FileName2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_FileName2.AutoSize = true;
            this.Lbl_FileName2.Location = new System.Drawing.Point(481, 85);
            this.Lbl_FileName2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_FileName2.Name = "Lbl_FileName2";
            this.Lbl_FileName2.Size = new System.Drawing.Size(0, 18);
            this.Lbl_FileName2.TabIndex = 0;
            // 
            // Lbl_FileName3
            // 
            this.Lbl_FileName3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_FileName3.AutoSize = true;
            this.Lbl_FileName3.Location = new System.Drawing.Point(481, 124);
            this.Lbl_FileName3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_FileName3.Name = "Lbl_FileName3";
            this.Lbl_FileName3.Size = new System.Drawing.Size(0, 18);
            this.Lbl_FileName3.TabIndex =  0;
            // 
            // Lbl_FileName4
            // 
            this.Lbl_FileName4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_FileName4.AutoSize = true;
            this.Lbl_FileName4.Location = new System.Drawing.Point(481, 163);
            this.Lbl_FileName4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_FileName4.Name = "Lbl_FileName4";
            this.Lbl_FileName4.Size = new System.Drawing.Size(0, 18);
            this.Lbl_FileName4.TabIndex = 0;
            // 
            // Lbl_FileName5
            // 
            this.Lbl_FileName5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_FileName5.AutoSize = true;
            this.Lbl_FileName5.Location = new System.Drawing.Point(481, 202);
            this.Lbl_FileName5.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_FileName5.Name = "Lbl_FileName5";
            this.Lbl_FileName5.Size = new System.Drawing.Size(0, 18);
            this.Lbl_FileName5.TabIndex = 0;
            // 
            // Lbl_ExcelFileName
            // 
            this.Lbl_ExcelFileName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ExcelFileName.AutoSize = true;
            this.Lay_SeisakuOrder.SetColumnSpan(this.Lbl_ExcelFileName, 4);
            this.Lbl_ExcelFileName.Location = new System.Drawing.Point(189, 9);
            this.Lbl_ExcelFileName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ExcelFileName.Name = "Lbl_ExcelFileName";
            this.Lbl_ExcelFileName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ExcelFileName.TabIndex = 0;
            // 
            // Lay_BtnBase
            // 
            this.Lay_BtnBase.AutoSize = true;
            this.Lay_BtnBase.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_BtnBase.Controls.Add(this.Btn_TempSave);
            this.Lay_BtnBase.Controls.Add(this.Btn_Regist);
            this.Lay_BtnBase.Controls.Add(this.Btn_PreviewPDF);
            this.Lay_BtnBase.Controls.Add(this.Btn_CopyRequest);
            this.Lay_BtnBase.Controls.Add(this.Btn_OutputCsv);
            this.Lay_BtnBase.Controls.Add(this.Btn_ImportCSV);
            this.Lay_BtnBase.Controls.Add(this.Btn_ImportShijishoExcel);
            this.Lay_BtnBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_BtnBase.Location = new System.Drawing.Point(25, 817);
            this.Lay_BtnBase.Name = "Lay_BtnBase";
            this.Lay_BtnBase.Size = new System.Drawing.Size(1094, 36);
            this.Lay_BtnBase.TabIndex = 400;
            this.Lay_BtnBase.WrapContents = false;
            // 
            // Btn_TempSave
            // 
            this.Btn_TempSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_TempSave.AutoSize = true;
            this.Btn_TempSave.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_298;
            this.Btn_TempSave.Location = new System.Drawing.Point(3, 3);
            this.Btn_TempSave.Name = "Btn_TempSave";
            this.Btn_TempSave.Size = new System.Drawing.Size(100, 30);
            this.Btn_TempSave.TabIndex = 401;
            this.Btn_TempSave.Click += new System.EventHandler(this.Btn_TempSave_Click);
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Regist.AutoSize = true;
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_074;
            this.Btn_Regist.Location = new System.Drawing.Point(109, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(100, 30);
            this.Btn_Regist.TabIndex = 402;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_Regist_Click);
            // 
            // Btn_PreviewPDF
            // 
            this.Btn_PreviewPDF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_PreviewPDF.AutoSize = true;
            this.Btn_PreviewPDF.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_183;
            this.Btn_PreviewPDF.Location = new System.Drawing.Point(215, 3);
            this.Btn_PreviewPDF.Name = "Btn_PreviewPDF";
            this.Btn_PreviewPDF.Size = new System.Drawing.Size(100, 30);
            this.Btn_PreviewPDF.TabIndex = 403;
            this.Btn_PreviewPDF.Click += new System.EventHandler(this.Btn_PreviewPDF_Click);
            // 
            // Btn_CopyRequest
            // 
            this.Btn_CopyRequest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_CopyRequest.AutoSize = true;
            this.Btn_CopyRequest.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_527;
            this.Btn_CopyRequest.Location = new System.Drawing.Point(321, 3);
            this.Btn_CopyRequest.Name = "Btn_CopyRequest";
            this.Btn_CopyRequest.Size = new System.Drawing.Size(100, 30);
            this.Btn_CopyRequest.TabIndex = 404;
            this.Btn_CopyRequest.Click += new System.EventHandler(this.Btn_CopyRequest_Click);
            // 
            // Btn_OutputCsv
            // 
            this.Btn_OutputCsv.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_OutputCsv.AutoSize = true;
            this.Btn_OutputCsv.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_180;
            this.Btn_OutputCsv.Location = new System.Drawing.Point(427, 3);
            this.Btn_OutputCsv.Name = "Btn_OutputCsv";
            this.Btn_OutputCsv.Size = new System.Drawing.Size(100, 30);
            this.Btn_OutputCsv.TabIndex = 405;
            this.Btn_OutputCsv.Click += new System.EventHandler(this.Btn_OutputCsv_Click);
            // 
            // Btn_ImportCSV
            // 
            this.Btn_ImportCSV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_ImportCSV.AutoSize = true;
            this.Btn_ImportCSV.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_528;
            this.Btn_ImportCSV.Location = new System.Drawing.Point(533, 3);
            this.Btn_ImportCSV.Name = "Btn_ImportCSV";
            this.Btn_ImportCSV.Size = new System.Drawing.Size(100, 30);
            this.Btn_ImportCSV.TabIndex = 406;
            this.Btn_ImportCSV.Click += new System.EventHandler(this.Btn_ImportCSV_Click);
            // 
            // Btn_ImportShijishoExcel
            // 
            this.Btn_ImportShijishoExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_ImportShijishoExcel.AutoSize = true;
            this.Btn_ImportShijishoExcel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_529;
            this.Btn_ImportShijishoExcel.Location = new System.Drawing.Point(639, 3);
            this.Btn_ImportShijishoExcel.Name = "Btn_ImportShijishoExcel";
            this.Btn_ImportShijishoExcel.Size = new System.Drawing.Size(100, 30);
            this.Btn_ImportShijishoExcel.TabIndex = 407;
            this.Btn_ImportShijishoExcel.Click += new System.EventHandler(this.Btn_ImportShijishoExcel_Click);
            // 
            // Lay_Top
            // 
            this.Lay_Top.AutoScroll = true;
            this.Lay_Top.AutoSize = true;
            this.Lay_Top.BackColor = System.Drawing.Color.Silver;
            this.Lay_Top.ColumnCount = 4;
            this.Lay_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.Lay_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.Lay_Top.Controls.Add(this.Lbl_ShijishoNo, 0, 0);
            this.Lay_Top.Controls.Add(this.Lbl_View_Katashiki, 2, 0);
            this.Lay_Top.Controls.Add(this.Txt_View_Katashiki, 3, 0);
            this.Lay_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Top.Location = new System.Drawing.Point(22, 0);
            this.Lay_Top.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Top.Name = "Lay_Top";
            this.Lay_Top.RowCount = 1;
            this.Lay_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.Lay_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.Lay_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.Lay_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.Lay_Top.Size = new System.Drawing.Size(1100, 33);
            this.Lay_Top.TabIndex = 0;
            // 
            // Lbl_ShijishoNo
            // 
            this.Lbl_ShijishoNo.AutoSize = true;
            this.Lbl_ShijishoNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ShijishoNo.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_ShijishoNo.Location = new System.Drawing.Point(3, 1);
            this.Lbl_ShijishoNo.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ShijishoNo.Name = "Lbl_ShijishoNo";
            this.Lbl_ShijishoNo.Size = new System.Drawing.Size(1, 31);
            this.Lbl_ShijishoNo.TabIndex = 0;
            // 
            // Lbl_View_Katashiki
            // 
            this.Lbl_View_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_View_Katashiki.AutoSize = true;
            this.Lbl_View_Katashiki.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_447;
            this.Lbl_View_Katashiki.Location = new System.Drawing.Point(833, 7);
            this.Lbl_View_Katashiki.Name = "Lbl_View_Katashiki";
            this.Lbl_View_Katashiki.Size = new System.Drawing.Size(0, 18);
            this.Lbl_View_Katashiki.TabIndex = 406;
            this.Lbl_View_Katashiki.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txt_View_Katashiki
            // 
            this.Txt_View_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_View_Katashiki.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_View_Katashiki.Location = new System.Drawing.Point(903, 4);
            this.Txt_View_Katashiki.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_View_Katashiki.Name = "Txt_View_Katashiki";
            this.Txt_View_Katashiki.Size = new System.Drawing.Size(194, 24);
            this.Txt_View_Katashiki.TabIndex = 405;
            this.Txt_View_Katashiki.WordWrap = false;
            this.Txt_View_Katashiki.TextChanged += new System.EventHandler(this.Txt_View_Katashiki_TextChanged);
            // 
            // Spr_ShijishoMeisai
            // 
            this.Spr_ShijishoMeisai.AccessibleDescription = "Spr_ShijishoMeisai, Sheet1, Row 0, Column 0, ";
            this.Spr_ShijishoMeisai.AllowUserZoom = false;
            this.Lay_Display.SetColumnSpan(this.Spr_ShijishoMeisai, 2);
            this.Spr_ShijishoMeisai.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_ShijishoMeisai.DisplayControled = false;
            this.Spr_ShijishoMeisai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_ShijishoMeisai.FocusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            this.Spr_ShijishoMeisai.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Spr_ShijishoMeisai.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_ShijishoMeisai.HorizontalScrollBar.Name = "";
            this.Spr_ShijishoMeisai.HorizontalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spr_ShijishoMeisai.Location = new System.Drawing.Point(3, 414);
            this.Spr_ShijishoMeisai.MinimumSize = new System.Drawing.Size(4, 150);
            this.Spr_ShijishoMeisai.Name = "Spr_ShijishoMeisai";
            this.Spr_ShijishoMeisai.NoSortColumnIndex = new int[0];
            this.Spr_ShijishoMeisai.PerpetuationSerialId = null;
            this.Spr_ShijishoMeisai.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_ShijishoMeisai.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_ShijishoMeisai_Sheet1});
            this.Spr_ShijishoMeisai.Size = new System.Drawing.Size(1116, 150);
            this.Spr_ShijishoMeisai.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_ShijishoMeisai.TabIndex = 200;
            this.Spr_ShijishoMeisai.UseClipboardCopy = false;
            this.Spr_ShijishoMeisai.UseFrozen = false;
            this.Spr_ShijishoMeisai.UseOutputCsv = false;
            this.Spr_ShijishoMeisai.UseOutputExcel = false;
            this.Spr_ShijishoMeisai.UsePreviewKeyDown = false;
            this.Spr_ShijishoMeisai.UseSort = false;
            this.Spr_ShijishoMeisai.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_ShijishoMeisai.VerticalScrollBar.Name = "";
            this.Spr_ShijishoMeisai.VerticalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spr_ShijishoMeisai.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_ShijishoMeisai.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_ShijishoMeisai_CellDoubleClick);
            this.Spr_ShijishoMeisai.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_ShijishoMeisai_ButtonClicked);
            this.Spr_ShijishoMeisai.Error += new FarPoint.Win.Spread.ErrorEventHandler(this.Spr_ShijishoMeisai_Error);
            this.Spr_ShijishoMeisai.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Spr_ShijishoMeisai_KeyDown);
            spreadInputMapFocused.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            spreadInputMapFocused.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearSelectedCells);
            spreadInputMapFocused.Parent = new FarPoint.Win.Spread.InputMap();
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopyAsStringSkipHidden);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopyAsStringSkipHidden);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.None);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.None);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            spreadInputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_ShijishoMeisai.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, spreadInputMapFocused);
            spreadInputMapAncestor.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            spreadInputMapAncestor.Parent = new FarPoint.Win.Spread.InputMap();
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            spreadInputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_ShijishoMeisai.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, spreadInputMapAncestor);
            // 
            // Spr_ShijishoMeisai_Sheet1
            // 
            this.Spr_ShijishoMeisai_Sheet1.Reset();
            this.Spr_ShijishoMeisai_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_ShijishoMeisai_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_ShijishoMeisai_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_ShijishoMeisai_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_ShijishoMeisai_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_ShijishoMeisai_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_ShijishoMeisai_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_ShijishoMeisai_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_ShijishoMeisai_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.DataAutoCellTypes = false;
            this.Spr_ShijishoMeisai_Sheet1.DataAutoSizeColumns = false;
            this.Spr_ShijishoMeisai_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_ShijishoMeisai_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_ShijishoMeisai_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_ShijishoMeisai_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_ShijishoMeisai_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_ShijishoMeisai_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_ShijishoMeisai_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_ShijishoMeisai_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_ShijishoMeisai_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.Rows.Default.Height = 25F;
            this.Spr_ShijishoMeisai_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_ShijishoMeisai_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_ShijishoMeisai_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_ShijishoMeisai_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_ShijishoMeisai_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Grp_ShijishoHeader
            // 
            this.Grp_ShijishoHeader.Controls.Add(this.Lay_Header);
            this.Grp_ShijishoHeader.Location = new System.Drawing.Point(25, 58);
            this.Grp_ShijishoHeader.Name = "Grp_ShijishoHeader";
            this.Grp_ShijishoHeader.Size = new System.Drawing.Size(1094, 310);
            this.Grp_ShijishoHeader.TabIndex = 10;
            this.Grp_ShijishoHeader.TabStop = false;
            // 
            // Lay_Header
            // 
            this.Lay_Header.ColumnCount = 5;
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.960118F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.88922F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.95647F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.13198F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.06221F));
            this.Lay_Header.Controls.Add(this.Lbl_JisshiTitle, 0, 2);
            this.Lay_Header.Controls.Add(this.Txt_Biko, 1, 5);
            this.Lay_Header.Controls.Add(this.Txt_HakkoRiyu, 1, 4);
            this.Lay_Header.Controls.Add(this.Lbl_HakkoRiyuTitle, 0, 4);
            this.Lay_Header.Controls.Add(this.Lbl_SakubanTitle, 0, 1);
            this.Lay_Header.Controls.Add(this.Lbl_BunshoTitle, 2, 0);
            this.Lay_Header.Controls.Add(this.Lbl_SeihinKbnTitle, 0, 0);
            this.Lay_Header.Controls.Add(this.Lay_Sakuban, 1, 1);
            this.Lay_Header.Controls.Add(this.Cmb_SeihinKbn, 1, 0);
            this.Lay_Header.Controls.Add(this.Cmb_Bunsho, 3, 0);
            this.Lay_Header.Controls.Add(this.Lbl_HaifusakiTitle, 0, 8);
            this.Lay_Header.Controls.Add(this.Lay_GenzuTeisei, 3, 5);
            this.Lay_Header.Controls.Add(this.Lay_Haifusaki, 1, 8);
            this.Lay_Header.Controls.Add(this.Lay_Header_TopRight, 4, 0);
            this.Lay_Header.Controls.Add(this.Lbl_HakkoNameTitle, 0, 3);
            this.Lay_Header.Controls.Add(this.Txt_HakkoName, 1, 3);
            this.Lay_Header.Controls.Add(this.Lbl_BikoTitle, 0, 5);
            this.Lay_Header.Controls.Add(this.Lbl_GenzuTeiseiTitle, 2, 5);
            this.Lay_Header.Controls.Add(this.Lay_Jisshi, 1, 2);
            this.Lay_Header.Controls.Add(this.Date_KiboNoki, 3, 6);
            this.Lay_Header.Controls.Add(this.Lbl_KiboNokiTitle, 2, 6);
            this.Lay_Header.Controls.Add(this.Lbl_maileHaishin, 2, 7);
            this.Lay_Header.Controls.Add(this.flowLayoutPanel1, 3, 7);
            this.Lay_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Header.Location = new System.Drawing.Point(3, 21);
            this.Lay_Header.Name = "Lay_Header";
            this.Lay_Header.RowCount = 9;
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Header.Size = new System.Drawing.Size(1088, 286);
            this.Lay_Header.TabIndex = 10;
            // 
            // Lbl_JisshiTitle
            // 
            this.Lbl_JisshiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_JisshiTitle.AutoSize = true;
            this.Lbl_JisshiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_741;
            this.Lbl_JisshiTitle.Location = new System.Drawing.Point(3, 77);
            this.Lbl_JisshiTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_JisshiTitle.Name = "Lbl_JisshiTitle";
            this.Lbl_JisshiTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_JisshiTitle.TabIndex = 3;
            // 
            // Txt_Biko
            // 
            this.Txt_Biko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_Biko.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Biko.Location = new System.Drawing.Point(100, 164);
            this.Txt_Biko.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Biko.Multiline = true;
            this.Txt_Biko.Name = "Txt_Biko";
            this.Lay_Header.SetRowSpan(this.Txt_Biko, 3);
            this.Txt_Biko.Size = new System.Drawing.Size(264, 88);
            this.Txt_Biko.TabIndex = 25;
            this.Txt_Biko.WordWrap = false;
            // 
            // Txt_HakkoRiyu
            // 
            this.Txt_HakkoRiyu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lay_Header.SetColumnSpan(this.Txt_HakkoRiyu, 3);
            this.Txt_HakkoRiyu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_HakkoRiyu.Location = new System.Drawing.Point(100, 136);
            this.Txt_HakkoRiyu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HakkoRiyu.Name = "Txt_HakkoRiyu";
            this.Txt_HakkoRiyu.Size = new System.Drawing.Size(586, 24);
            this.Txt_HakkoRiyu.TabIndex = 24;
            this.Txt_HakkoRiyu.WordWrap = false;
            // 
            // Lbl_HakkoRiyuTitle
            // 
            this.Lbl_HakkoRiyuTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HakkoRiyuTitle.AutoSize = true;
            this.Lbl_HakkoRiyuTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_458;
            this.Lbl_HakkoRiyuTitle.Location = new System.Drawing.Point(3, 139);
            this.Lbl_HakkoRiyuTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HakkoRiyuTitle.Name = "Lbl_HakkoRiyuTitle";
            this.Lbl_HakkoRiyuTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HakkoRiyuTitle.TabIndex = 0;
            // 
            // Lbl_SakubanTitle
            // 
            this.Lbl_SakubanTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SakubanTitle.AutoSize = true;
            this.Lbl_SakubanTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_451;
            this.Lbl_SakubanTitle.Location = new System.Drawing.Point(3, 41);
            this.Lbl_SakubanTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_SakubanTitle.Name = "Lbl_SakubanTitle";
            this.Lbl_SakubanTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SakubanTitle.TabIndex = 0;
            // 
            // Lbl_BunshoTitle
            // 
            this.Lbl_BunshoTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_BunshoTitle.AutoSize = true;
            this.Lbl_BunshoTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_136;
            this.Lbl_BunshoTitle.Location = new System.Drawing.Point(370, 6);
            this.Lbl_BunshoTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_BunshoTitle.Name = "Lbl_BunshoTitle";
            this.Lbl_BunshoTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_BunshoTitle.TabIndex = 20;
            // 
            // Lbl_SeihinKbnTitle
            // 
            this.Lbl_SeihinKbnTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SeihinKbnTitle.AutoSize = true;
            this.Lbl_SeihinKbnTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_450;
            this.Lbl_SeihinKbnTitle.Location = new System.Drawing.Point(3, 6);
            this.Lbl_SeihinKbnTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_SeihinKbnTitle.Name = "Lbl_SeihinKbnTitle";
            this.Lbl_SeihinKbnTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SeihinKbnTitle.TabIndex = 5;
            // 
            // Lay_Sakuban
            // 
            this.Lay_Sakuban.AutoSize = true;
            this.Lay_Header.SetColumnSpan(this.Lay_Sakuban, 3);
            this.Lay_Sakuban.Controls.Add(this.Txt_Sakuban);
            this.Lay_Sakuban.Controls.Add(this.Lbl_Line2);
            this.Lay_Sakuban.Controls.Add(this.Txt_Magoban);
            this.Lay_Sakuban.Controls.Add(this.Txt_Tehaiseqno);
            this.Lay_Sakuban.Controls.Add(this.Btn_SakubanDaicho);
            this.Lay_Sakuban.Controls.Add(this.Btn_Saiban);
            this.Lay_Sakuban.Controls.Add(this.Lbl_ShijishoNoYobidashi);
            this.Lay_Sakuban.Controls.Add(this.Txt_ShijishoNoYobidashi);
            this.Lay_Sakuban.Controls.Add(this.Btn_ShijishoNoYobidashi);
            this.Lay_Sakuban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Sakuban.Location = new System.Drawing.Point(97, 30);
            this.Lay_Sakuban.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Sakuban.Name = "Lay_Sakuban";
            this.Lay_Sakuban.Size = new System.Drawing.Size(695, 40);
            this.Lay_Sakuban.TabIndex = 13;
            // 
            // Txt_Sakuban
            // 
            this.Txt_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Sakuban.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Sakuban.Location = new System.Drawing.Point(3, 6);
            this.Txt_Sakuban.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Sakuban.Name = "Txt_Sakuban";
            this.Txt_Sakuban.Size = new System.Drawing.Size(69, 24);
            this.Txt_Sakuban.TabIndex = 13;
            this.Txt_Sakuban.WordWrap = false;
            this.Txt_Sakuban.Leave += new System.EventHandler(this.Txt_Sakuban_Leave);
            // 
            // Lbl_Line2
            // 
            this.Lbl_Line2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Line2.AutoSize = true;
            this.Lbl_Line2.Location = new System.Drawing.Point(78, 9);
            this.Lbl_Line2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Line2.Name = "Lbl_Line2";
            this.Lbl_Line2.Size = new System.Drawing.Size(20, 18);
            this.Lbl_Line2.TabIndex = 0;
            this.Lbl_Line2.Text = "ー";
            this.Lbl_Line2.Visible = false;
            // 
            // Txt_Magoban
            // 
            this.Txt_Magoban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Magoban.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Magoban.Location = new System.Drawing.Point(104, 6);
            this.Txt_Magoban.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Magoban.Name = "Txt_Magoban";
            this.Txt_Magoban.Size = new System.Drawing.Size(51, 24);
            this.Txt_Magoban.TabIndex = 15;
            this.Txt_Magoban.Visible = false;
            this.Txt_Magoban.WordWrap = false;
            this.Txt_Magoban.Leave += new System.EventHandler(this.Txt_Magoban_Leave);
            // 
            // Txt_Tehaiseqno
            // 
            this.Txt_Tehaiseqno.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Tehaiseqno.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Tehaiseqno.Location = new System.Drawing.Point(161, 6);
            this.Txt_Tehaiseqno.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Tehaiseqno.Name = "Txt_Tehaiseqno";
            this.Txt_Tehaiseqno.Size = new System.Drawing.Size(51, 24);
            this.Txt_Tehaiseqno.TabIndex = 83;
            this.Txt_Tehaiseqno.Visible = false;
            this.Txt_Tehaiseqno.WordWrap = false;
            // 
            // Btn_SakubanDaicho
            // 
            this.Btn_SakubanDaicho.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_SakubanDaicho.AutoSize = true;
            this.Btn_SakubanDaicho.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.Btn_SakubanDaicho.Image = global::DrawingManagementParking.Properties.Resources.search;
            this.Btn_SakubanDaicho.Location = new System.Drawing.Point(218, 6);
            this.Btn_SakubanDaicho.Name = "Btn_SakubanDaicho";
            this.Btn_SakubanDaicho.Size = new System.Drawing.Size(36, 24);
            this.Btn_SakubanDaicho.TabIndex = 16;
            this.Btn_SakubanDaicho.Click += new System.EventHandler(this.Btn_SakubanDaicho_Click);
            // 
            // Btn_Saiban
            // 
            this.Btn_Saiban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Saiban.AutoSize = true;
            this.Btn_Saiban.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.Btn_Saiban.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_452;
            this.Btn_Saiban.Location = new System.Drawing.Point(260, 3);
            this.Btn_Saiban.Name = "Btn_Saiban";
            this.Btn_Saiban.Size = new System.Drawing.Size(30, 30);
            this.Btn_Saiban.TabIndex = 17;
            this.Btn_Saiban.Visible = false;
            this.Btn_Saiban.Click += new System.EventHandler(this.Btn_Saiban_Click);
            // 
            // Lbl_ShijishoNoYobidashi
            // 
            this.Lbl_ShijishoNoYobidashi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShijishoNoYobidashi.AutoSize = true;
            this.Lbl_ShijishoNoYobidashi.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_540;
            this.Lbl_ShijishoNoYobidashi.Location = new System.Drawing.Point(296, 9);
            this.Lbl_ShijishoNoYobidashi.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ShijishoNoYobidashi.Name = "Lbl_ShijishoNoYobidashi";
            this.Lbl_ShijishoNoYobidashi.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShijishoNoYobidashi.TabIndex = 47;
            // 
            // Txt_ShijishoNoYobidashi
            // 
            this.Txt_ShijishoNoYobidashi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_ShijishoNoYobidashi.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_ShijishoNoYobidashi.Location = new System.Drawing.Point(302, 6);
            this.Txt_ShijishoNoYobidashi.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_ShijishoNoYobidashi.Name = "Txt_ShijishoNoYobidashi";
            this.Txt_ShijishoNoYobidashi.Size = new System.Drawing.Size(150, 24);
            this.Txt_ShijishoNoYobidashi.TabIndex = 18;
            this.Txt_ShijishoNoYobidashi.WordWrap = false;
            this.Txt_ShijishoNoYobidashi.Leave += new System.EventHandler(this.Txt_ShijishoNoYobidashi_Leave);
            // 
            // Btn_ShijishoNoYobidashi
            // 
            this.Btn_ShijishoNoYobidashi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_ShijishoNoYobidashi.AutoSize = true;
            this.Btn_ShijishoNoYobidashi.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_592;
            this.Btn_ShijishoNoYobidashi.Location = new System.Drawing.Point(458, 3);
            this.Btn_ShijishoNoYobidashi.Name = "Btn_ShijishoNoYobidashi";
            this.Btn_ShijishoNoYobidashi.Size = new System.Drawing.Size(100, 30);
            this.Btn_ShijishoNoYobidashi.TabIndex = 19;
            this.Btn_ShijishoNoYobidashi.Click += new System.EventHandler(this.Btn_ShijishoNoYobidashi_Click);
            // 
            // Cmb_SeihinKbn
            // 
            this.Cmb_SeihinKbn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_SeihinKbn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SeihinKbn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SeihinKbn.FormattingEnabled = true;
            this.Cmb_SeihinKbn.Location = new System.Drawing.Point(100, 1);
            this.Cmb_SeihinKbn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Cmb_SeihinKbn.Name = "Cmb_SeihinKbn";
            this.Cmb_SeihinKbn.Size = new System.Drawing.Size(264, 26);
            this.Cmb_SeihinKbn.TabIndex = 11;
            // 
            // Cmb_Bunsho
            // 
            this.Cmb_Bunsho.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Bunsho.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Bunsho.FormattingEnabled = true;
            this.Cmb_Bunsho.Location = new System.Drawing.Point(500, 1);
            this.Cmb_Bunsho.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Cmb_Bunsho.Name = "Cmb_Bunsho";
            this.Cmb_Bunsho.Size = new System.Drawing.Size(240, 26);
            this.Cmb_Bunsho.TabIndex = 12;
            // 
            // Lbl_HaifusakiTitle
            // 
            this.Lbl_HaifusakiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HaifusakiTitle.AutoSize = true;
            this.Lbl_HaifusakiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_406;
            this.Lbl_HaifusakiTitle.Location = new System.Drawing.Point(3, 260);
            this.Lbl_HaifusakiTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HaifusakiTitle.Name = "Lbl_HaifusakiTitle";
            this.Lbl_HaifusakiTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HaifusakiTitle.TabIndex = 0;
            // 
            // Lay_GenzuTeisei
            // 
            this.Lay_GenzuTeisei.ColumnCount = 4;
            this.Lay_GenzuTeisei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Lay_GenzuTeisei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Lay_GenzuTeisei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Lay_GenzuTeisei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Lay_GenzuTeisei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_GenzuTeisei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_GenzuTeisei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_GenzuTeisei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_GenzuTeisei.Controls.Add(this.Chk_GenzuTeiseiHikaeSumi, 3, 0);
            this.Lay_GenzuTeisei.Controls.Add(this.Chk_GenzuTeiseiFuyo, 2, 0);
            this.Lay_GenzuTeisei.Controls.Add(this.Chk_GenzuTeiseiMi, 1, 0);
            this.Lay_GenzuTeisei.Controls.Add(this.Chk_GenzuTeiseiSumi, 0, 0);
            this.Lay_GenzuTeisei.Location = new System.Drawing.Point(500, 166);
            this.Lay_GenzuTeisei.Name = "Lay_GenzuTeisei";
            this.Lay_GenzuTeisei.RowCount = 1;
            this.Lay_GenzuTeisei.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_GenzuTeisei.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Lay_GenzuTeisei.Size = new System.Drawing.Size(251, 24);
            this.Lay_GenzuTeisei.TabIndex = 26;
            // 
            // Chk_GenzuTeiseiHikaeSumi
            // 
            this.Chk_GenzuTeiseiHikaeSumi.AutoSize = true;
            this.Chk_GenzuTeiseiHikaeSumi.Location = new System.Drawing.Point(189, 3);
            this.Chk_GenzuTeiseiHikaeSumi.Name = "Chk_GenzuTeiseiHikaeSumi";
            this.Chk_GenzuTeiseiHikaeSumi.Size = new System.Drawing.Size(15, 14);
            this.Chk_GenzuTeiseiHikaeSumi.TabIndex = 29;
            this.Chk_GenzuTeiseiHikaeSumi.UseVisualStyleBackColor = true;
            // 
            // Chk_GenzuTeiseiFuyo
            // 
            this.Chk_GenzuTeiseiFuyo.AutoSize = true;
            this.Chk_GenzuTeiseiFuyo.Location = new System.Drawing.Point(127, 3);
            this.Chk_GenzuTeiseiFuyo.Name = "Chk_GenzuTeiseiFuyo";
            this.Chk_GenzuTeiseiFuyo.Size = new System.Drawing.Size(15, 14);
            this.Chk_GenzuTeiseiFuyo.TabIndex = 28;
            this.Chk_GenzuTeiseiFuyo.UseVisualStyleBackColor = true;
            // 
            // Chk_GenzuTeiseiMi
            // 
            this.Chk_GenzuTeiseiMi.AutoSize = true;
            this.Chk_GenzuTeiseiMi.Location = new System.Drawing.Point(65, 3);
            this.Chk_GenzuTeiseiMi.Name = "Chk_GenzuTeiseiMi";
            this.Chk_GenzuTeiseiMi.Size = new System.Drawing.Size(15, 14);
            this.Chk_GenzuTeiseiMi.TabIndex = 27;
            this.Chk_GenzuTeiseiMi.UseVisualStyleBackColor = true;
            // 
            // Chk_GenzuTeiseiSumi
            // 
            this.Chk_GenzuTeiseiSumi.AutoSize = true;
            this.Chk_GenzuTeiseiSumi.Location = new System.Drawing.Point(3, 3);
            this.Chk_GenzuTeiseiSumi.Name = "Chk_GenzuTeiseiSumi";
            this.Chk_GenzuTeiseiSumi.Size = new System.Drawing.Size(15, 14);
            this.Chk_GenzuTeiseiSumi.TabIndex = 26;
            this.Chk_GenzuTeiseiSumi.UseVisualStyleBackColor = true;
            // 
            // Lay_Haifusaki
            // 
            this.Lay_Header.SetColumnSpan(this.Lay_Haifusaki, 4);
            this.Lay_Haifusaki.Controls.Add(this.Lbl_HaifuHikae);
            this.Lay_Haifusaki.Controls.Add(this.Txt_HaifuHikae);
            this.Lay_Haifusaki.Controls.Add(this.Lbl_HaifuKomu);
            this.Lay_Haifusaki.Controls.Add(this.Txt_HaifuKomu);
            this.Lay_Haifusaki.Controls.Add(this.Lbl_HaifuSeisaku);
            this.Lay_Haifusaki.Controls.Add(this.Txt_HaifuSeisaku);
            this.Lay_Haifusaki.Controls.Add(this.Lbl_HaifuHinshou);
            this.Lay_Haifusaki.Controls.Add(this.Txt_HaifuHinshou);
            this.Lay_Haifusaki.Controls.Add(this.Lbl_HaifuShizai);
            this.Lay_Haifusaki.Controls.Add(this.Txt_HaifuShizai);
            this.Lay_Haifusaki.Controls.Add(this.Lbl_HaifuService);
            this.Lay_Haifusaki.Controls.Add(this.Txt_HaifuService);
            this.Lay_Haifusaki.Controls.Add(this.Lbl_HaifuSap);
            this.Lay_Haifusaki.Controls.Add(this.Txt_HaifuSap);
            this.Lay_Haifusaki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Haifusaki.Location = new System.Drawing.Point(97, 253);
            this.Lay_Haifusaki.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Haifusaki.Name = "Lay_Haifusaki";
            this.Lay_Haifusaki.Size = new System.Drawing.Size(991, 33);
            this.Lay_Haifusaki.TabIndex = 35;
            // 
            // Lbl_HaifuHikae
            // 
            this.Lbl_HaifuHikae.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HaifuHikae.AutoSize = true;
            this.Lbl_HaifuHikae.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_491;
            this.Lbl_HaifuHikae.Location = new System.Drawing.Point(3, 4);
            this.Lbl_HaifuHikae.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HaifuHikae.Name = "Lbl_HaifuHikae";
            this.Lbl_HaifuHikae.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HaifuHikae.TabIndex = 0;
            // 
            // Txt_HaifuHikae
            // 
            this.Txt_HaifuHikae.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HaifuHikae.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_HaifuHikae.Location = new System.Drawing.Point(9, 1);
            this.Txt_HaifuHikae.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HaifuHikae.Name = "Txt_HaifuHikae";
            this.Txt_HaifuHikae.Size = new System.Drawing.Size(30, 24);
            this.Txt_HaifuHikae.TabIndex = 35;
            this.Txt_HaifuHikae.WordWrap = false;
            // 
            // Lbl_HaifuKomu
            // 
            this.Lbl_HaifuKomu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HaifuKomu.AutoSize = true;
            this.Lbl_HaifuKomu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_408;
            this.Lbl_HaifuKomu.Location = new System.Drawing.Point(45, 4);
            this.Lbl_HaifuKomu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HaifuKomu.Name = "Lbl_HaifuKomu";
            this.Lbl_HaifuKomu.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HaifuKomu.TabIndex = 0;
            // 
            // Txt_HaifuKomu
            // 
            this.Txt_HaifuKomu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HaifuKomu.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_HaifuKomu.Location = new System.Drawing.Point(51, 1);
            this.Txt_HaifuKomu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HaifuKomu.Name = "Txt_HaifuKomu";
            this.Txt_HaifuKomu.Size = new System.Drawing.Size(34, 24);
            this.Txt_HaifuKomu.TabIndex = 36;
            this.Txt_HaifuKomu.WordWrap = false;
            // 
            // Lbl_HaifuSeisaku
            // 
            this.Lbl_HaifuSeisaku.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HaifuSeisaku.AutoSize = true;
            this.Lbl_HaifuSeisaku.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_410;
            this.Lbl_HaifuSeisaku.Location = new System.Drawing.Point(91, 4);
            this.Lbl_HaifuSeisaku.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HaifuSeisaku.Name = "Lbl_HaifuSeisaku";
            this.Lbl_HaifuSeisaku.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HaifuSeisaku.TabIndex = 0;
            // 
            // Txt_HaifuSeisaku
            // 
            this.Txt_HaifuSeisaku.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HaifuSeisaku.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_HaifuSeisaku.Location = new System.Drawing.Point(97, 1);
            this.Txt_HaifuSeisaku.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HaifuSeisaku.Name = "Txt_HaifuSeisaku";
            this.Txt_HaifuSeisaku.Size = new System.Drawing.Size(34, 24);
            this.Txt_HaifuSeisaku.TabIndex = 37;
            this.Txt_HaifuSeisaku.WordWrap = false;
            // 
            // Lbl_HaifuHinshou
            // 
            this.Lbl_HaifuHinshou.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HaifuHinshou.AutoSize = true;
            this.Lbl_HaifuHinshou.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_411;
            this.Lbl_HaifuHinshou.Location = new System.Drawing.Point(137, 4);
            this.Lbl_HaifuHinshou.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HaifuHinshou.Name = "Lbl_HaifuHinshou";
            this.Lbl_HaifuHinshou.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HaifuHinshou.TabIndex = 0;
            // 
            // Txt_HaifuHinshou
            // 
            this.Txt_HaifuHinshou.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HaifuHinshou.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_HaifuHinshou.Location = new System.Drawing.Point(143, 1);
            this.Txt_HaifuHinshou.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HaifuHinshou.Name = "Txt_HaifuHinshou";
            this.Txt_HaifuHinshou.Size = new System.Drawing.Size(34, 24);
            this.Txt_HaifuHinshou.TabIndex = 38;
            this.Txt_HaifuHinshou.WordWrap = false;
            // 
            // Lbl_HaifuShizai
            // 
            this.Lbl_HaifuShizai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HaifuShizai.AutoSize = true;
            this.Lbl_HaifuShizai.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_409;
            this.Lbl_HaifuShizai.Location = new System.Drawing.Point(183, 4);
            this.Lbl_HaifuShizai.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HaifuShizai.Name = "Lbl_HaifuShizai";
            this.Lbl_HaifuShizai.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HaifuShizai.TabIndex = 0;
            // 
            // Txt_HaifuShizai
            // 
            this.Txt_HaifuShizai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HaifuShizai.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_HaifuShizai.Location = new System.Drawing.Point(189, 1);
            this.Txt_HaifuShizai.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HaifuShizai.Name = "Txt_HaifuShizai";
            this.Txt_HaifuShizai.Size = new System.Drawing.Size(34, 24);
            this.Txt_HaifuShizai.TabIndex = 39;
            this.Txt_HaifuShizai.WordWrap = false;
            // 
            // Lbl_HaifuService
            // 
            this.Lbl_HaifuService.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HaifuService.AutoSize = true;
            this.Lbl_HaifuService.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_412;
            this.Lbl_HaifuService.Location = new System.Drawing.Point(229, 4);
            this.Lbl_HaifuService.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HaifuService.Name = "Lbl_HaifuService";
            this.Lbl_HaifuService.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HaifuService.TabIndex = 0;
            // 
            // Txt_HaifuService
            // 
            this.Txt_HaifuService.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HaifuService.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_HaifuService.Location = new System.Drawing.Point(235, 1);
            this.Txt_HaifuService.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HaifuService.Name = "Txt_HaifuService";
            this.Txt_HaifuService.Size = new System.Drawing.Size(34, 24);
            this.Txt_HaifuService.TabIndex = 40;
            this.Txt_HaifuService.WordWrap = false;
            // 
            // Lbl_HaifuSap
            // 
            this.Lbl_HaifuSap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HaifuSap.AutoSize = true;
            this.Lbl_HaifuSap.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_726;
            this.Lbl_HaifuSap.Location = new System.Drawing.Point(275, 4);
            this.Lbl_HaifuSap.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HaifuSap.Name = "Lbl_HaifuSap";
            this.Lbl_HaifuSap.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HaifuSap.TabIndex = 58;
            // 
            // Txt_HaifuSap
            // 
            this.Txt_HaifuSap.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HaifuSap.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_HaifuSap.Location = new System.Drawing.Point(281, 1);
            this.Txt_HaifuSap.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HaifuSap.Name = "Txt_HaifuSap";
            this.Txt_HaifuSap.Size = new System.Drawing.Size(34, 24);
            this.Txt_HaifuSap.TabIndex = 41;
            this.Txt_HaifuSap.WordWrap = false;
            // 
            // Lay_Header_TopRight
            // 
            this.Lay_Header_TopRight.ColumnCount = 2;
            this.Lay_Header_TopRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Lay_Header_TopRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_TourokuStatusTitle, 0, 0);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_TourokuStatusName, 1, 0);
            this.Lay_Header_TopRight.Controls.Add(this.Txt_Katashiki, 1, 3);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_KatashikiTitle, 0, 3);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_ShoninStatusName, 1, 1);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_ShoninStatusTitle, 0, 1);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_ShoniDateTitle, 0, 2);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_ShoninDate, 1, 2);
            this.Lay_Header_TopRight.Controls.Add(this.Txt_Nonyusaki, 1, 4);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_NonyusakiTitle, 0, 4);
            this.Lay_Header_TopRight.Controls.Add(this.Txt_KanrenShijishoNo1, 1, 5);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_KanrenShijishoTitle, 0, 5);
            this.Lay_Header_TopRight.Controls.Add(this.Txt_KanrenShijishoNo2, 1, 6);
            this.Lay_Header_TopRight.Controls.Add(this.Txt_KanrenShijishoNo3, 1, 7);
            this.Lay_Header_TopRight.Location = new System.Drawing.Point(792, 0);
            this.Lay_Header_TopRight.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Header_TopRight.Name = "Lay_Header_TopRight";
            this.Lay_Header_TopRight.RowCount = 8;
            this.Lay_Header.SetRowSpan(this.Lay_Header_TopRight, 8);
            this.Lay_Header_TopRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Header_TopRight.Size = new System.Drawing.Size(296, 253);
            this.Lay_Header_TopRight.TabIndex = 80;
            // 
            // Lbl_TourokuStatusTitle
            // 
            this.Lbl_TourokuStatusTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_TourokuStatusTitle.AutoSize = true;
            this.Lbl_TourokuStatusTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_453;
            this.Lbl_TourokuStatusTitle.Location = new System.Drawing.Point(3, 6);
            this.Lbl_TourokuStatusTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_TourokuStatusTitle.Name = "Lbl_TourokuStatusTitle";
            this.Lbl_TourokuStatusTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_TourokuStatusTitle.TabIndex = 0;
            // 
            // Lbl_TourokuStatusName
            // 
            this.Lbl_TourokuStatusName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_TourokuStatusName.AutoSize = true;
            this.Lbl_TourokuStatusName.Location = new System.Drawing.Point(77, 6);
            this.Lbl_TourokuStatusName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_TourokuStatusName.Name = "Lbl_TourokuStatusName";
            this.Lbl_TourokuStatusName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_TourokuStatusName.TabIndex = 0;
            // 
            // Txt_Katashiki
            // 
            this.Txt_Katashiki.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Katashiki.Location = new System.Drawing.Point(77, 91);
            this.Txt_Katashiki.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Katashiki.Name = "Txt_Katashiki";
            this.Txt_Katashiki.Size = new System.Drawing.Size(216, 24);
            this.Txt_Katashiki.TabIndex = 2;
            this.Txt_Katashiki.WordWrap = false;
            this.Txt_Katashiki.TextChanged += new System.EventHandler(this.Txt_Katashiki_TextChanged);
            // 
            // Lbl_KatashikiTitle
            // 
            this.Lbl_KatashikiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_KatashikiTitle.AutoSize = true;
            this.Lbl_KatashikiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_447;
            this.Lbl_KatashikiTitle.Location = new System.Drawing.Point(3, 96);
            this.Lbl_KatashikiTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_KatashikiTitle.Name = "Lbl_KatashikiTitle";
            this.Lbl_KatashikiTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_KatashikiTitle.TabIndex = 0;
            // 
            // Lbl_ShoninStatusName
            // 
            this.Lbl_ShoninStatusName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusName.AutoSize = true;
            this.Lbl_ShoninStatusName.Location = new System.Drawing.Point(77, 36);
            this.Lbl_ShoninStatusName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ShoninStatusName.Name = "Lbl_ShoninStatusName";
            this.Lbl_ShoninStatusName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninStatusName.TabIndex = 0;
            // 
            // Lbl_ShoninStatusTitle
            // 
            this.Lbl_ShoninStatusTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusTitle.AutoSize = true;
            this.Lbl_ShoninStatusTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_454;
            this.Lbl_ShoninStatusTitle.Location = new System.Drawing.Point(3, 36);
            this.Lbl_ShoninStatusTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ShoninStatusTitle.Name = "Lbl_ShoninStatusTitle";
            this.Lbl_ShoninStatusTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninStatusTitle.TabIndex = 0;
            // 
            // Lbl_ShoniDateTitle
            // 
            this.Lbl_ShoniDateTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoniDateTitle.AutoSize = true;
            this.Lbl_ShoniDateTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_245;
            this.Lbl_ShoniDateTitle.Location = new System.Drawing.Point(3, 66);
            this.Lbl_ShoniDateTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ShoniDateTitle.Name = "Lbl_ShoniDateTitle";
            this.Lbl_ShoniDateTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoniDateTitle.TabIndex = 1;
            // 
            // Lbl_ShoninDate
            // 
            this.Lbl_ShoninDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninDate.AutoSize = true;
            this.Lbl_ShoninDate.Location = new System.Drawing.Point(77, 66);
            this.Lbl_ShoninDate.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ShoninDate.Name = "Lbl_ShoninDate";
            this.Lbl_ShoninDate.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShoninDate.TabIndex = 2;
            // 
            // Txt_Nonyusaki
            // 
            this.Txt_Nonyusaki.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Nonyusaki.Location = new System.Drawing.Point(77, 121);
            this.Txt_Nonyusaki.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Nonyusaki.Name = "Txt_Nonyusaki";
            this.Txt_Nonyusaki.Size = new System.Drawing.Size(216, 24);
            this.Txt_Nonyusaki.TabIndex = 4;
            this.Txt_Nonyusaki.WordWrap = false;
            this.Txt_Nonyusaki.TextChanged += new System.EventHandler(this.Txt_Nonyusaki_TextChanged);
            // 
            // Lbl_NonyusakiTitle
            // 
            this.Lbl_NonyusakiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_NonyusakiTitle.AutoSize = true;
            this.Lbl_NonyusakiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_456;
            this.Lbl_NonyusakiTitle.Location = new System.Drawing.Point(3, 126);
            this.Lbl_NonyusakiTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_NonyusakiTitle.Name = "Lbl_NonyusakiTitle";
            this.Lbl_NonyusakiTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_NonyusakiTitle.TabIndex = 0;
            // 
            // Txt_KanrenShijishoNo1
            // 
            this.Txt_KanrenShijishoNo1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_KanrenShijishoNo1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_KanrenShijishoNo1.Location = new System.Drawing.Point(77, 153);
            this.Txt_KanrenShijishoNo1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_KanrenShijishoNo1.Name = "Txt_KanrenShijishoNo1";
            this.Txt_KanrenShijishoNo1.Size = new System.Drawing.Size(180, 24);
            this.Txt_KanrenShijishoNo1.TabIndex = 5;
            this.Txt_KanrenShijishoNo1.WordWrap = false;
            this.Txt_KanrenShijishoNo1.Leave += new System.EventHandler(this.Txt_KanrenShijishoNo1_Leave);
            // 
            // Lbl_KanrenShijishoTitle
            // 
            this.Lbl_KanrenShijishoTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_KanrenShijishoTitle.AutoSize = true;
            this.Lbl_KanrenShijishoTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_459;
            this.Lbl_KanrenShijishoTitle.Location = new System.Drawing.Point(3, 156);
            this.Lbl_KanrenShijishoTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_KanrenShijishoTitle.Name = "Lbl_KanrenShijishoTitle";
            this.Lbl_KanrenShijishoTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_KanrenShijishoTitle.TabIndex = 0;
            // 
            // Txt_KanrenShijishoNo2
            // 
            this.Txt_KanrenShijishoNo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_KanrenShijishoNo2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_KanrenShijishoNo2.Location = new System.Drawing.Point(77, 183);
            this.Txt_KanrenShijishoNo2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_KanrenShijishoNo2.Name = "Txt_KanrenShijishoNo2";
            this.Txt_KanrenShijishoNo2.Size = new System.Drawing.Size(180, 24);
            this.Txt_KanrenShijishoNo2.TabIndex = 6;
            this.Txt_KanrenShijishoNo2.WordWrap = false;
            this.Txt_KanrenShijishoNo2.Leave += new System.EventHandler(this.Txt_KanrenShijishoNo2_Leave);
            // 
            // Txt_KanrenShijishoNo3
            // 
            this.Txt_KanrenShijishoNo3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_KanrenShijishoNo3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_KanrenShijishoNo3.Location = new System.Drawing.Point(77, 219);
            this.Txt_KanrenShijishoNo3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_KanrenShijishoNo3.Name = "Txt_KanrenShijishoNo3";
            this.Txt_KanrenShijishoNo3.Size = new System.Drawing.Size(180, 24);
            this.Txt_KanrenShijishoNo3.TabIndex = 7;
            this.Txt_KanrenShijishoNo3.WordWrap = false;
            this.Txt_KanrenShijishoNo3.Leave += new System.EventHandler(this.Txt_KanrenShijishoNo3_Leave);
            // 
            // Lbl_HakkoNameTitle
            // 
            this.Lbl_HakkoNameTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HakkoNameTitle.AutoSize = true;
            this.Lbl_HakkoNameTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_457;
            this.Lbl_HakkoNameTitle.Location = new System.Drawing.Point(3, 109);
            this.Lbl_HakkoNameTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HakkoNameTitle.Name = "Lbl_HakkoNameTitle";
            this.Lbl_HakkoNameTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HakkoNameTitle.TabIndex = 20;
            // 
            // Txt_HakkoName
            // 
            this.Txt_HakkoName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HakkoName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_HakkoName.Location = new System.Drawing.Point(100, 106);
            this.Txt_HakkoName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HakkoName.Name = "Txt_HakkoName";
            this.Txt_HakkoName.Size = new System.Drawing.Size(240, 24);
            this.Txt_HakkoName.TabIndex = 23;
            this.Txt_HakkoName.WordWrap = false;
            // 
            // Lbl_BikoTitle
            // 
            this.Lbl_BikoTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_BikoTitle.AutoSize = true;
            this.Lbl_BikoTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_404;
            this.Lbl_BikoTitle.Location = new System.Drawing.Point(3, 184);
            this.Lbl_BikoTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_BikoTitle.Name = "Lbl_BikoTitle";
            this.Lay_Header.SetRowSpan(this.Lbl_BikoTitle, 2);
            this.Lbl_BikoTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_BikoTitle.TabIndex = 0;
            // 
            // Lbl_GenzuTeiseiTitle
            // 
            this.Lbl_GenzuTeiseiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_GenzuTeiseiTitle.AutoSize = true;
            this.Lbl_GenzuTeiseiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_460;
            this.Lbl_GenzuTeiseiTitle.Location = new System.Drawing.Point(370, 169);
            this.Lbl_GenzuTeiseiTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_GenzuTeiseiTitle.Name = "Lbl_GenzuTeiseiTitle";
            this.Lbl_GenzuTeiseiTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_GenzuTeiseiTitle.TabIndex = 0;
            // 
            // Lay_Jisshi
            // 
            this.Lay_Header.SetColumnSpan(this.Lay_Jisshi, 3);
            this.Lay_Jisshi.Controls.Add(this.Txt_Jisshi);
            this.Lay_Jisshi.Controls.Add(this.Lbl_FuryoCode);
            this.Lay_Jisshi.Controls.Add(this.Cmb_BadCode);
            this.Lay_Jisshi.Controls.Add(this.LblBuhinhyoNo);
            this.Lay_Jisshi.Controls.Add(this.Txt_BuhinhyoNo);
            this.Lay_Jisshi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Jisshi.Location = new System.Drawing.Point(97, 70);
            this.Lay_Jisshi.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Jisshi.Name = "Lay_Jisshi";
            this.Lay_Jisshi.Size = new System.Drawing.Size(695, 33);
            this.Lay_Jisshi.TabIndex = 14;
            // 
            // Txt_Jisshi
            // 
            this.Txt_Jisshi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Jisshi.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Jisshi.Location = new System.Drawing.Point(3, 1);
            this.Txt_Jisshi.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Jisshi.Name = "Txt_Jisshi";
            this.Txt_Jisshi.Size = new System.Drawing.Size(100, 24);
            this.Txt_Jisshi.TabIndex = 20;
            this.Txt_Jisshi.WordWrap = false;
            // 
            // Lbl_FuryoCode
            // 
            this.Lbl_FuryoCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_FuryoCode.AutoSize = true;
            this.Lbl_FuryoCode.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_691;
            this.Lbl_FuryoCode.Location = new System.Drawing.Point(126, 4);
            this.Lbl_FuryoCode.Margin = new System.Windows.Forms.Padding(20, 1, 3, 1);
            this.Lbl_FuryoCode.Name = "Lbl_FuryoCode";
            this.Lbl_FuryoCode.Size = new System.Drawing.Size(0, 18);
            this.Lbl_FuryoCode.TabIndex = 83;
            // 
            // Cmb_BadCode
            // 
            this.Cmb_BadCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_BadCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_BadCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Cmb_BadCode.Location = new System.Drawing.Point(132, 3);
            this.Cmb_BadCode.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Cmb_BadCode.MaxLength = 6;
            this.Cmb_BadCode.Name = "Cmb_BadCode";
            this.Cmb_BadCode.Size = new System.Drawing.Size(100, 26);
            this.Cmb_BadCode.TabIndex = 21;
            this.Cmb_BadCode.Leave += new System.EventHandler(this.Cmb_BadCode_Leave);
            // 
            // LblBuhinhyoNo
            // 
            this.LblBuhinhyoNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LblBuhinhyoNo.AutoSize = true;
            this.LblBuhinhyoNo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_692;
            this.LblBuhinhyoNo.Location = new System.Drawing.Point(255, 4);
            this.LblBuhinhyoNo.Margin = new System.Windows.Forms.Padding(20, 1, 3, 1);
            this.LblBuhinhyoNo.Name = "LblBuhinhyoNo";
            this.LblBuhinhyoNo.Size = new System.Drawing.Size(0, 18);
            this.LblBuhinhyoNo.TabIndex = 84;
            // 
            // Txt_BuhinhyoNo
            // 
            this.Txt_BuhinhyoNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_BuhinhyoNo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_BuhinhyoNo.Location = new System.Drawing.Point(261, 1);
            this.Txt_BuhinhyoNo.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_BuhinhyoNo.Name = "Txt_BuhinhyoNo";
            this.Txt_BuhinhyoNo.Size = new System.Drawing.Size(100, 24);
            this.Txt_BuhinhyoNo.TabIndex = 22;
            this.Txt_BuhinhyoNo.WordWrap = false;
            // 
            // Date_KiboNoki
            // 
            this.Date_KiboNoki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Date_KiboNoki.CustomFormat = DrawingManagementCommon.Const.DmsCommonConstValue.Common.DATE_FORMAT;
            this.Date_KiboNoki.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Date_KiboNoki.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Date_KiboNoki.Location = new System.Drawing.Point(500, 196);
            this.Date_KiboNoki.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Date_KiboNoki.Name = "Date_KiboNoki";
            this.Date_KiboNoki.Size = new System.Drawing.Size(174, 24);
            this.Date_KiboNoki.TabIndex = 34;
            this.Date_KiboNoki.Value = null;
            this.Date_KiboNoki.WordWrap = false;
            // 
            // Lbl_KiboNokiTitle
            // 
            this.Lbl_KiboNokiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_KiboNokiTitle.AutoSize = true;
            this.Lbl_KiboNokiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_403;
            this.Lbl_KiboNokiTitle.Location = new System.Drawing.Point(370, 199);
            this.Lbl_KiboNokiTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_KiboNokiTitle.Name = "Lbl_KiboNokiTitle";
            this.Lbl_KiboNokiTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_KiboNokiTitle.TabIndex = 0;
            // 
            // Lbl_maileHaishin
            // 
            this.Lbl_maileHaishin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_maileHaishin.AutoSize = true;
            this.Lbl_maileHaishin.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Id_743;
            this.Lbl_maileHaishin.Location = new System.Drawing.Point(370, 229);
            this.Lbl_maileHaishin.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_maileHaishin.Name = "Lbl_maileHaishin";
            this.Lbl_maileHaishin.Size = new System.Drawing.Size(0, 18);
            this.Lbl_maileHaishin.TabIndex = 82;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.Chk_MaileHaishin);
            this.flowLayoutPanel1.Controls.Add(this.Lbl_MaileHaishinMessage);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(500, 226);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(289, 24);
            this.flowLayoutPanel1.TabIndex = 83;
            // 
            // Chk_MaileHaishin
            // 
            this.Chk_MaileHaishin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Chk_MaileHaishin.AutoSize = true;
            this.Chk_MaileHaishin.Checked = true;
            this.Chk_MaileHaishin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_MaileHaishin.Location = new System.Drawing.Point(3, 3);
            this.Chk_MaileHaishin.Name = "Chk_MaileHaishin";
            this.Chk_MaileHaishin.Size = new System.Drawing.Size(15, 14);
            this.Chk_MaileHaishin.TabIndex = 81;
            this.Chk_MaileHaishin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Chk_MaileHaishin.UseVisualStyleBackColor = true;
            this.Chk_MaileHaishin.Click += new System.EventHandler(this.Chk_MaileHaishin_ClickEvent);
            // 
            // Lbl_MaileHaishinMessage
            // 
            this.Lbl_MaileHaishinMessage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
            this.Lbl_MaileHaishinMessage.Font = new System.Drawing.Font("メイリオ", 7F);
            this.Lbl_MaileHaishinMessage.ForeColor = System.Drawing.Color.Red;
            this.Lbl_MaileHaishinMessage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Lbl_MaileHaishinMessage.Location = new System.Drawing.Point(24, 0);
            this.Lbl_MaileHaishinMessage.Name = "Lbl_MaileHaishinMessage";
            this.Lbl_MaileHaishinMessage.Size = new System.Drawing.Size(256, 20);
            this.Lbl_MaileHaishinMessage.TabIndex = 82;
            this.Lbl_MaileHaishinMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Img_Tokki
            // 
            this.Img_Tokki.Location = new System.Drawing.Point(3, 471);
            this.Img_Tokki.Name = "Img_Tokki";
            this.Img_Tokki.Size = new System.Drawing.Size(16, 16);
            this.Img_Tokki.TabIndex = 405;
            this.Img_Tokki.TabStop = false;
            this.Img_Tokki.Click += new System.EventHandler(this.Img_Tokki_Click);
            // 
            // GP0002_Shijisho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1120, 881);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.Id_36;
            this.Name = "GP0002_Shijisho";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusMessage = "";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.GP0002_Shijisho_FormClosed);
            this.Load += new System.EventHandler(this.GP0002_Shijisho_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_Display.ResumeLayout(false);
            this.Lay_Display.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgSeisakuOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgShijishoHeader)).EndInit();
            this.Lay_Center.ResumeLayout(false);
            this.Lay_Center.PerformLayout();
            this.Lay_Center_Left.ResumeLayout(false);
            this.Lay_Center_Left.PerformLayout();
            this.Lay_Daisu.ResumeLayout(false);
            this.Lay_Daisu.PerformLayout();
            this.Grp_SeisakuOrder.ResumeLayout(false);
            this.Grp_SeisakuOrder.PerformLayout();
            this.Lay_SeisakuOrder.ResumeLayout(false);
            this.Lay_SeisakuOrder.PerformLayout();
            this.Lay_BtnBase.ResumeLayout(false);
            this.Lay_BtnBase.PerformLayout();
            this.Lay_Top.ResumeLayout(false);
            this.Lay_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai_Sheet1)).EndInit();
            this.Grp_ShijishoHeader.ResumeLayout(false);
            this.Lay_Header.ResumeLayout(false);
            this.Lay_Header.PerformLayout();
            this.Lay_Sakuban.ResumeLayout(false);
            this.Lay_Sakuban.PerformLayout();
            this.Lay_GenzuTeisei.ResumeLayout(false);
            this.Lay_GenzuTeisei.PerformLayout();
            this.Lay_Haifusaki.ResumeLayout(false);
            this.Lay_Haifusaki.PerformLayout();
            this.Lay_Header_TopRight.ResumeLayout(false);
            this.Lay_Header_TopRight.PerformLayout();
            this.Lay_Jisshi.ResumeLayout(false);
            this.Lay_Jisshi.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Tokki)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
