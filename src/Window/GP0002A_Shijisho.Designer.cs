using System;

namespace DrawingManagementParking.Window {
    partial class GP0002A_Shijisho {

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.Lay_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Top = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_ShijishoNo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_View_Katashiki = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_View_Katashiki = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Img_ShijishoHeader = new System.Windows.Forms.PictureBox();
            this.Lbl_ShijishoHeader = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Grp_ShijishoHeader = new DrawingManagementCommon.FormControl.DmsRadioGroup();
            this.Lay_Header = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_SeihinKbnTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_SeihinKbn = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_BunshoTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_Bunsho = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_SakubanTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Sakuban = new System.Windows.Forms.FlowLayoutPanel();
            this.Txt_Sakuban = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Magoban = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Tehaiseqno = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_SakubanDaicho = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Saiban = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_ShijishoNoYobidashi = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_ShijishoNoYobidashi = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_ShijishoNoYobidashi = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_JisshiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Jisshi = new System.Windows.Forms.FlowLayoutPanel();
            this.Txt_Jisshi = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_FuryoCode = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_BadCode = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_BuhinhyoNo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_BuhinhyoNo = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HakkoNameTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HakkoName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HakkoRiyuTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HakkoRiyu = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_BikoTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Biko = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_GenzuTeiseiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_GenzuTeisei = new System.Windows.Forms.TableLayoutPanel();
            this.Chk_GenzuTeiseiSumi = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_GenzuTeiseiMi = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_GenzuTeiseiFuyo = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_GenzuTeiseiHikaeSumi = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lbl_KiboNokiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Date_KiboNoki = new DrawingManagementCommon.FormControl.DmsDate();
            this.Lbl_maileHaishin = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_Mail = new System.Windows.Forms.FlowLayoutPanel();
            this.Chk_MaileHaishin = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lbl_MaileHaishinMessage = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Header_TopRight = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_TourokuStatusTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_TourokuStatusName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninStatusName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoniDateTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_ShoninDate = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_KatashikiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Katashiki = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_NonyusakiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Nonyusaki = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_KanrenShijishoTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_KanrenShijishoNo1 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_KanrenShijishoNo2 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_KanrenShijishoNo3 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_HaifusakiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Haifusaki = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_HaifuHikae = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_HaifuHikae = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu2Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu2 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu3Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu3 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu4Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu4 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu5Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu5 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu6Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu6 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu7Name = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Haifu7 = new DrawingManagementCommon.FormControl.DmsTextBox();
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
            this.Lay_Center_Right = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_TehaiIraiImport = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_Hanrei = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_RowAddDel = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_AddRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DelLastRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spr_ShijishoMeisai = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_ShijishoMeisai_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Img_Tokki = new System.Windows.Forms.PictureBox();
            this.Lbl_Tokki = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Tokki = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Img_SeisakuOrder = new System.Windows.Forms.PictureBox();
            this.Lbl_SeisakuOrder = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Grp_SeisakuOrder = new DrawingManagementCommon.FormControl.DmsRadioGroup();
            this.Lay_SeisakuOrder = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_ExcelFileTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Con_AddedFiles = new DrawingManagement.Form.UcUploadAddedFiles();
            this.Lay_BtnBase = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_TempSave = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_PreviewPDF = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_CopyRequest = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_OutputCsv = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_ImportCSV = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_ImportShijishoExcel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_WaitMessage = new DrawingManagementCommon.FormControl.DmsPanel();
            this.Pgb_Conversion = new System.Windows.Forms.ProgressBar();
            this.Lbl_WaitingStatus = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_WaitMessage = new DrawingManagementCommon.FormControl.DmsLabel();
            this.panel.SuspendLayout();
            this.Lay_Display.SuspendLayout();
            this.Lay_Top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ShijishoHeader)).BeginInit();
            this.Grp_ShijishoHeader.SuspendLayout();
            this.Lay_Header.SuspendLayout();
            this.Lay_Sakuban.SuspendLayout();
            this.Lay_Jisshi.SuspendLayout();
            this.Lay_GenzuTeisei.SuspendLayout();
            this.Pnl_Mail.SuspendLayout();
            this.Lay_Header_TopRight.SuspendLayout();
            this.Lay_Haifusaki.SuspendLayout();
            this.Lay_Center.SuspendLayout();
            this.Lay_Center_Left.SuspendLayout();
            this.Lay_Daisu.SuspendLayout();
            this.Lay_Center_Right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Tokki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_SeisakuOrder)).BeginInit();
            this.Grp_SeisakuOrder.SuspendLayout();
            this.Lay_SeisakuOrder.SuspendLayout();
            this.Lay_BtnBase.SuspendLayout();
            this.Pnl_WaitMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.Controls.Add(this.Pnl_WaitMessage);
            this.panel.Controls.Add(this.Lay_Display);
            this.panel.Size = new System.Drawing.Size(1125, 905);
            // 
            // Lay_Display
            // 
            this.Lay_Display.AutoScroll = true;
            this.Lay_Display.AutoSize = true;
            this.Lay_Display.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_Display.ColumnCount = 2;
            this.Lay_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Display.Controls.Add(this.Lay_Top, 1, 0);
            this.Lay_Display.Controls.Add(this.Img_ShijishoHeader, 0, 1);
            this.Lay_Display.Controls.Add(this.Lbl_ShijishoHeader, 1, 1);
            this.Lay_Display.Controls.Add(this.Grp_ShijishoHeader, 1, 2);
            this.Lay_Display.Controls.Add(this.Lay_Center, 1, 3);
            this.Lay_Display.Controls.Add(this.Spr_ShijishoMeisai, 0, 4);
            this.Lay_Display.Controls.Add(this.Img_Tokki, 0, 5);
            this.Lay_Display.Controls.Add(this.Lbl_Tokki, 1, 5);
            this.Lay_Display.Controls.Add(this.Txt_Tokki, 1, 6);
            this.Lay_Display.Controls.Add(this.Img_SeisakuOrder, 0, 7);
            this.Lay_Display.Controls.Add(this.Lbl_SeisakuOrder, 1, 7);
            this.Lay_Display.Controls.Add(this.Grp_SeisakuOrder, 1, 8);
            this.Lay_Display.Controls.Add(this.Lay_BtnBase, 1, 9);
            this.Lay_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Display.Location = new System.Drawing.Point(0, 0);
            this.Lay_Display.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Lay_Display.Name = "Lay_Display";
            this.Lay_Display.RowCount = 10;
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Display.Size = new System.Drawing.Size(1125, 905);
            this.Lay_Display.TabIndex = 0;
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
            this.Lay_Top.Size = new System.Drawing.Size(1103, 33);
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
            this.Lbl_View_Katashiki.LabelTypeId = DrawingManagementCommon.Lang.LabelId.KataShiki;
            this.Lbl_View_Katashiki.Location = new System.Drawing.Point(836, 7);
            this.Lbl_View_Katashiki.Name = "Lbl_View_Katashiki";
            this.Lbl_View_Katashiki.Size = new System.Drawing.Size(0, 18);
            this.Lbl_View_Katashiki.TabIndex = 1;
            this.Lbl_View_Katashiki.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Txt_View_Katashiki
            // 
            this.Txt_View_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Txt_View_Katashiki.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_View_Katashiki.Location = new System.Drawing.Point(906, 4);
            this.Txt_View_Katashiki.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_View_Katashiki.Name = "Txt_View_Katashiki";
            this.Txt_View_Katashiki.Placeholder = "";
            this.Txt_View_Katashiki.Size = new System.Drawing.Size(194, 24);
            this.Txt_View_Katashiki.TabIndex = 2;
            this.Txt_View_Katashiki.WordWrap = false;
            this.Txt_View_Katashiki.TextChanged += new System.EventHandler(this.Txt_View_Katashiki_TextChanged);
            // 
            // Img_ShijishoHeader
            // 
            this.Img_ShijishoHeader.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Img_ShijishoHeader.Location = new System.Drawing.Point(3, 36);
            this.Img_ShijishoHeader.Name = "Img_ShijishoHeader";
            this.Img_ShijishoHeader.Size = new System.Drawing.Size(16, 16);
            this.Img_ShijishoHeader.TabIndex = 1;
            this.Img_ShijishoHeader.TabStop = false;
            this.Img_ShijishoHeader.Click += new System.EventHandler(this.Img_ShijishoHeader_Click);
            // 
            // Lbl_ShijishoHeader
            // 
            this.Lbl_ShijishoHeader.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShijishoHeader.AutoSize = true;
            this.Lbl_ShijishoHeader.LabelTypeId = DrawingManagementCommon.Lang.LabelId.NumberAndEigyo;
            this.Lbl_ShijishoHeader.Location = new System.Drawing.Point(25, 35);
            this.Lbl_ShijishoHeader.Name = "Lbl_ShijishoHeader";
            this.Lbl_ShijishoHeader.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShijishoHeader.TabIndex = 2;
            // 
            // Grp_ShijishoHeader
            // 
            this.Grp_ShijishoHeader.Controls.Add(this.Lay_Header);
            this.Grp_ShijishoHeader.Location = new System.Drawing.Point(25, 58);
            this.Grp_ShijishoHeader.Name = "Grp_ShijishoHeader";
            this.Grp_ShijishoHeader.Size = new System.Drawing.Size(1094, 310);
            this.Grp_ShijishoHeader.TabIndex = 3;
            this.Grp_ShijishoHeader.TabStop = false;
            // 
            // Lay_Header
            // 
            this.Lay_Header.ColumnCount = 5;
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38.90298F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 18.68851F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42.40852F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Header.Controls.Add(this.Lbl_SeihinKbnTitle, 0, 0);
            this.Lay_Header.Controls.Add(this.Cmb_SeihinKbn, 1, 0);
            this.Lay_Header.Controls.Add(this.Lbl_BunshoTitle, 2, 0);
            this.Lay_Header.Controls.Add(this.Cmb_Bunsho, 3, 0);
            this.Lay_Header.Controls.Add(this.Lbl_SakubanTitle, 0, 1);
            this.Lay_Header.Controls.Add(this.Lay_Sakuban, 1, 1);
            this.Lay_Header.Controls.Add(this.Lbl_JisshiTitle, 0, 2);
            this.Lay_Header.Controls.Add(this.Lay_Jisshi, 1, 2);
            this.Lay_Header.Controls.Add(this.Lbl_HakkoNameTitle, 0, 3);
            this.Lay_Header.Controls.Add(this.Txt_HakkoName, 1, 3);
            this.Lay_Header.Controls.Add(this.Lbl_HakkoRiyuTitle, 0, 4);
            this.Lay_Header.Controls.Add(this.Txt_HakkoRiyu, 1, 4);
            this.Lay_Header.Controls.Add(this.Lbl_BikoTitle, 0, 5);
            this.Lay_Header.Controls.Add(this.Txt_Biko, 1, 5);
            this.Lay_Header.Controls.Add(this.Lbl_GenzuTeiseiTitle, 2, 5);
            this.Lay_Header.Controls.Add(this.Lay_GenzuTeisei, 3, 5);
            this.Lay_Header.Controls.Add(this.Lbl_KiboNokiTitle, 2, 6);
            this.Lay_Header.Controls.Add(this.Date_KiboNoki, 3, 6);
            this.Lay_Header.Controls.Add(this.Lbl_maileHaishin, 2, 7);
            this.Lay_Header.Controls.Add(this.Pnl_Mail, 3, 7);
            this.Lay_Header.Controls.Add(this.Lay_Header_TopRight, 4, 0);
            this.Lay_Header.Controls.Add(this.Lbl_HaifusakiTitle, 0, 8);
            this.Lay_Header.Controls.Add(this.Lay_Haifusaki, 1, 8);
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
            this.Lay_Header.Size = new System.Drawing.Size(1088, 286);
            this.Lay_Header.TabIndex = 0;
            // 
            // Lbl_SeihinKbnTitle
            // 
            this.Lbl_SeihinKbnTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SeihinKbnTitle.AutoSize = true;
            this.Lbl_SeihinKbnTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SeihinKubun;
            this.Lbl_SeihinKbnTitle.Location = new System.Drawing.Point(3, 6);
            this.Lbl_SeihinKbnTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_SeihinKbnTitle.MinimumSize = new System.Drawing.Size(50, 0);
            this.Lbl_SeihinKbnTitle.Name = "Lbl_SeihinKbnTitle";
            this.Lbl_SeihinKbnTitle.Size = new System.Drawing.Size(50, 18);
            this.Lbl_SeihinKbnTitle.TabIndex = 0;
            // 
            // Cmb_SeihinKbn
            // 
            this.Cmb_SeihinKbn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Cmb_SeihinKbn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_SeihinKbn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_SeihinKbn.FormattingEnabled = true;
            this.Cmb_SeihinKbn.Location = new System.Drawing.Point(59, 1);
            this.Cmb_SeihinKbn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Cmb_SeihinKbn.Name = "Cmb_SeihinKbn";
            this.Cmb_SeihinKbn.Size = new System.Drawing.Size(280, 26);
            this.Cmb_SeihinKbn.TabIndex = 1;
            // 
            // Lbl_BunshoTitle
            // 
            this.Lbl_BunshoTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_BunshoTitle.AutoSize = true;
            this.Lbl_BunshoTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Bunsho;
            this.Lbl_BunshoTitle.Location = new System.Drawing.Point(345, 6);
            this.Lbl_BunshoTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_BunshoTitle.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_BunshoTitle.Name = "Lbl_BunshoTitle";
            this.Lbl_BunshoTitle.Size = new System.Drawing.Size(30, 18);
            this.Lbl_BunshoTitle.TabIndex = 2;
            // 
            // Cmb_Bunsho
            // 
            this.Cmb_Bunsho.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Bunsho.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Bunsho.FormattingEnabled = true;
            this.Cmb_Bunsho.Location = new System.Drawing.Point(482, 1);
            this.Cmb_Bunsho.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Cmb_Bunsho.Name = "Cmb_Bunsho";
            this.Cmb_Bunsho.Size = new System.Drawing.Size(240, 26);
            this.Cmb_Bunsho.TabIndex = 3;
            // 
            // Lbl_SakubanTitle
            // 
            this.Lbl_SakubanTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SakubanTitle.AutoSize = true;
            this.Lbl_SakubanTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Sakuban;
            this.Lbl_SakubanTitle.Location = new System.Drawing.Point(3, 41);
            this.Lbl_SakubanTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_SakubanTitle.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_SakubanTitle.Name = "Lbl_SakubanTitle";
            this.Lbl_SakubanTitle.Size = new System.Drawing.Size(30, 18);
            this.Lbl_SakubanTitle.TabIndex = 4;
            // 
            // Lay_Sakuban
            // 
            this.Lay_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lay_Sakuban.AutoSize = true;
            this.Lay_Header.SetColumnSpan(this.Lay_Sakuban, 3);
            this.Lay_Sakuban.Controls.Add(this.Txt_Sakuban);
            this.Lay_Sakuban.Controls.Add(this.Txt_Magoban);
            this.Lay_Sakuban.Controls.Add(this.Txt_Tehaiseqno);
            this.Lay_Sakuban.Controls.Add(this.Btn_SakubanDaicho);
            this.Lay_Sakuban.Controls.Add(this.Btn_Saiban);
            this.Lay_Sakuban.Controls.Add(this.Lbl_ShijishoNoYobidashi);
            this.Lay_Sakuban.Controls.Add(this.Txt_ShijishoNoYobidashi);
            this.Lay_Sakuban.Controls.Add(this.Btn_ShijishoNoYobidashi);
            this.Lay_Sakuban.Location = new System.Drawing.Point(56, 32);
            this.Lay_Sakuban.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Sakuban.Name = "Lay_Sakuban";
            this.Lay_Sakuban.Size = new System.Drawing.Size(453, 36);
            this.Lay_Sakuban.TabIndex = 5;
            this.Lay_Sakuban.WrapContents = false;
            // 
            // Txt_Sakuban
            // 
            this.Txt_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Sakuban.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Txt_Sakuban.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Sakuban.Location = new System.Drawing.Point(3, 6);
            this.Txt_Sakuban.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Sakuban.Name = "Txt_Sakuban";
            this.Txt_Sakuban.Placeholder = "";
            this.Txt_Sakuban.Size = new System.Drawing.Size(69, 24);
            this.Txt_Sakuban.TabIndex = 0;
            this.Txt_Sakuban.WordWrap = false;
            // 
            // Txt_Magoban
            // 
            this.Txt_Magoban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Magoban.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Magoban.Location = new System.Drawing.Point(78, 6);
            this.Txt_Magoban.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Magoban.Name = "Txt_Magoban";
            this.Txt_Magoban.Placeholder = "";
            this.Txt_Magoban.Size = new System.Drawing.Size(10, 24);
            this.Txt_Magoban.TabIndex = 1;
            this.Txt_Magoban.Visible = false;
            this.Txt_Magoban.WordWrap = false;
            // 
            // Txt_Tehaiseqno
            // 
            this.Txt_Tehaiseqno.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Tehaiseqno.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Tehaiseqno.Location = new System.Drawing.Point(94, 6);
            this.Txt_Tehaiseqno.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Tehaiseqno.Name = "Txt_Tehaiseqno";
            this.Txt_Tehaiseqno.Placeholder = "";
            this.Txt_Tehaiseqno.Size = new System.Drawing.Size(10, 24);
            this.Txt_Tehaiseqno.TabIndex = 2;
            this.Txt_Tehaiseqno.Visible = false;
            this.Txt_Tehaiseqno.WordWrap = false;
            // 
            // Btn_SakubanDaicho
            // 
            this.Btn_SakubanDaicho.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_SakubanDaicho.AutoSize = true;
            this.Btn_SakubanDaicho.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.Btn_SakubanDaicho.Image = global::DrawingManagementParking.Properties.Resources.search;
            this.Btn_SakubanDaicho.Location = new System.Drawing.Point(110, 6);
            this.Btn_SakubanDaicho.Name = "Btn_SakubanDaicho";
            this.Btn_SakubanDaicho.Size = new System.Drawing.Size(36, 24);
            this.Btn_SakubanDaicho.TabIndex = 3;
            this.Btn_SakubanDaicho.Click += new System.EventHandler(this.Btn_SakubanDaicho_Click);
            // 
            // Btn_Saiban
            // 
            this.Btn_Saiban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Saiban.AutoSize = true;
            this.Btn_Saiban.Font = new System.Drawing.Font("メイリオ", 11.25F);
            this.Btn_Saiban.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Saiban;
            this.Btn_Saiban.Location = new System.Drawing.Point(152, 3);
            this.Btn_Saiban.Name = "Btn_Saiban";
            this.Btn_Saiban.Size = new System.Drawing.Size(30, 30);
            this.Btn_Saiban.TabIndex = 4;
            this.Btn_Saiban.Visible = false;
            this.Btn_Saiban.Click += new System.EventHandler(this.Saiban_ClickAsync);
            // 
            // Lbl_ShijishoNoYobidashi
            // 
            this.Lbl_ShijishoNoYobidashi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShijishoNoYobidashi.AutoSize = true;
            this.Lbl_ShijishoNoYobidashi.LabelTypeId = DrawingManagementCommon.Lang.LabelId.YobidashiSeizouShijishoNo;
            this.Lbl_ShijishoNoYobidashi.Location = new System.Drawing.Point(188, 9);
            this.Lbl_ShijishoNoYobidashi.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ShijishoNoYobidashi.Name = "Lbl_ShijishoNoYobidashi";
            this.Lbl_ShijishoNoYobidashi.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ShijishoNoYobidashi.TabIndex = 5;
            // 
            // Txt_ShijishoNoYobidashi
            // 
            this.Txt_ShijishoNoYobidashi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_ShijishoNoYobidashi.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_ShijishoNoYobidashi.Location = new System.Drawing.Point(194, 6);
            this.Txt_ShijishoNoYobidashi.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_ShijishoNoYobidashi.Name = "Txt_ShijishoNoYobidashi";
            this.Txt_ShijishoNoYobidashi.Placeholder = "";
            this.Txt_ShijishoNoYobidashi.Size = new System.Drawing.Size(150, 24);
            this.Txt_ShijishoNoYobidashi.TabIndex = 6;
            this.Txt_ShijishoNoYobidashi.WordWrap = false;
            this.Txt_ShijishoNoYobidashi.Leave += new System.EventHandler(this.Txt_ShijishoNoYobidashi_Leave);
            this.Txt_ShijishoNoYobidashi.TextChanged += new System.EventHandler(this.Txt_ShijishoNoYobidashi_TextChanged);
            // 
            // Btn_ShijishoNoYobidashi
            // 
            this.Btn_ShijishoNoYobidashi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_ShijishoNoYobidashi.AutoSize = true;
            this.Btn_ShijishoNoYobidashi.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SaiHakko;
            this.Btn_ShijishoNoYobidashi.Location = new System.Drawing.Point(350, 3);
            this.Btn_ShijishoNoYobidashi.Name = "Btn_ShijishoNoYobidashi";
            this.Btn_ShijishoNoYobidashi.Size = new System.Drawing.Size(100, 30);
            this.Btn_ShijishoNoYobidashi.TabIndex = 7;
            this.Btn_ShijishoNoYobidashi.Click += new System.EventHandler(this.Yobidasi_ClickAsync);
            // 
            // Lbl_JisshiTitle
            // 
            this.Lbl_JisshiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_JisshiTitle.AutoSize = true;
            this.Lbl_JisshiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Jisshi;
            this.Lbl_JisshiTitle.Location = new System.Drawing.Point(3, 77);
            this.Lbl_JisshiTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_JisshiTitle.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_JisshiTitle.Name = "Lbl_JisshiTitle";
            this.Lbl_JisshiTitle.Size = new System.Drawing.Size(30, 18);
            this.Lbl_JisshiTitle.TabIndex = 6;
            // 
            // Lay_Jisshi
            // 
            this.Lay_Jisshi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lay_Jisshi.AutoSize = true;
            this.Lay_Header.SetColumnSpan(this.Lay_Jisshi, 3);
            this.Lay_Jisshi.Controls.Add(this.Txt_Jisshi);
            this.Lay_Jisshi.Controls.Add(this.Lbl_FuryoCode);
            this.Lay_Jisshi.Controls.Add(this.Cmb_BadCode);
            this.Lay_Jisshi.Controls.Add(this.Lbl_BuhinhyoNo);
            this.Lay_Jisshi.Controls.Add(this.Txt_BuhinhyoNo);
            this.Lay_Jisshi.Location = new System.Drawing.Point(56, 73);
            this.Lay_Jisshi.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Jisshi.Name = "Lay_Jisshi";
            this.Lay_Jisshi.Size = new System.Drawing.Size(424, 26);
            this.Lay_Jisshi.TabIndex = 7;
            this.Lay_Jisshi.WrapContents = false;
            // 
            // Txt_Jisshi
            // 
            this.Txt_Jisshi.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Jisshi.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Jisshi.Location = new System.Drawing.Point(3, 1);
            this.Txt_Jisshi.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Jisshi.MaxLength = 30;
            this.Txt_Jisshi.Name = "Txt_Jisshi";
            this.Txt_Jisshi.Placeholder = "";
            this.Txt_Jisshi.Size = new System.Drawing.Size(100, 24);
            this.Txt_Jisshi.TabIndex = 0;
            this.Txt_Jisshi.WordWrap = false;
            // 
            // Lbl_FuryoCode
            // 
            this.Lbl_FuryoCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_FuryoCode.AutoSize = true;
            this.Lbl_FuryoCode.LabelTypeId = DrawingManagementCommon.Lang.LabelId.FuryoCode;
            this.Lbl_FuryoCode.Location = new System.Drawing.Point(126, 4);
            this.Lbl_FuryoCode.Margin = new System.Windows.Forms.Padding(20, 1, 3, 1);
            this.Lbl_FuryoCode.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_FuryoCode.Name = "Lbl_FuryoCode";
            this.Lbl_FuryoCode.Size = new System.Drawing.Size(30, 18);
            this.Lbl_FuryoCode.TabIndex = 1;
            // 
            // Cmb_BadCode
            // 
            this.Cmb_BadCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_BadCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.Cmb_BadCode.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Cmb_BadCode.Location = new System.Drawing.Point(162, 3);
            this.Cmb_BadCode.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Cmb_BadCode.MaxLength = 6;
            this.Cmb_BadCode.Name = "Cmb_BadCode";
            this.Cmb_BadCode.Size = new System.Drawing.Size(100, 26);
            this.Cmb_BadCode.TabIndex = 2;
            this.Cmb_BadCode.Leave += new System.EventHandler(this.Cmb_BadCode_Leave);
            this.Cmb_BadCode.TextChanged += new System.EventHandler(this.Cmb_BadCode_TextChanged);
            // 
            // Lbl_BuhinhyoNo
            // 
            this.Lbl_BuhinhyoNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_BuhinhyoNo.AutoSize = true;
            this.Lbl_BuhinhyoNo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BuhinhyoNo;
            this.Lbl_BuhinhyoNo.Location = new System.Drawing.Point(285, 4);
            this.Lbl_BuhinhyoNo.Margin = new System.Windows.Forms.Padding(20, 1, 3, 1);
            this.Lbl_BuhinhyoNo.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_BuhinhyoNo.Name = "Lbl_BuhinhyoNo";
            this.Lbl_BuhinhyoNo.Size = new System.Drawing.Size(30, 18);
            this.Lbl_BuhinhyoNo.TabIndex = 3;
            // 
            // Txt_BuhinhyoNo
            // 
            this.Txt_BuhinhyoNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_BuhinhyoNo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_BuhinhyoNo.Location = new System.Drawing.Point(321, 1);
            this.Txt_BuhinhyoNo.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_BuhinhyoNo.MaxLength = 30;
            this.Txt_BuhinhyoNo.Name = "Txt_BuhinhyoNo";
            this.Txt_BuhinhyoNo.Placeholder = "";
            this.Txt_BuhinhyoNo.Size = new System.Drawing.Size(100, 24);
            this.Txt_BuhinhyoNo.TabIndex = 4;
            this.Txt_BuhinhyoNo.WordWrap = false;
            // 
            // Lbl_HakkoNameTitle
            // 
            this.Lbl_HakkoNameTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HakkoNameTitle.AutoSize = true;
            this.Lbl_HakkoNameTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HakkoName;
            this.Lbl_HakkoNameTitle.Location = new System.Drawing.Point(3, 109);
            this.Lbl_HakkoNameTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HakkoNameTitle.Name = "Lbl_HakkoNameTitle";
            this.Lbl_HakkoNameTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HakkoNameTitle.TabIndex = 8;
            // 
            // Txt_HakkoName
            // 
            this.Txt_HakkoName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HakkoName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_HakkoName.Location = new System.Drawing.Point(59, 106);
            this.Txt_HakkoName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HakkoName.MaxLength = 80;
            this.Txt_HakkoName.Name = "Txt_HakkoName";
            this.Txt_HakkoName.Placeholder = "";
            this.Txt_HakkoName.Size = new System.Drawing.Size(240, 24);
            this.Txt_HakkoName.TabIndex = 9;
            this.Txt_HakkoName.WordWrap = false;
            // 
            // Lbl_HakkoRiyuTitle
            // 
            this.Lbl_HakkoRiyuTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HakkoRiyuTitle.AutoSize = true;
            this.Lbl_HakkoRiyuTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HakkoRiyu;
            this.Lbl_HakkoRiyuTitle.Location = new System.Drawing.Point(3, 139);
            this.Lbl_HakkoRiyuTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HakkoRiyuTitle.Name = "Lbl_HakkoRiyuTitle";
            this.Lbl_HakkoRiyuTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HakkoRiyuTitle.TabIndex = 10;
            // 
            // Txt_HakkoRiyu
            // 
            this.Txt_HakkoRiyu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lay_Header.SetColumnSpan(this.Txt_HakkoRiyu, 3);
            this.Txt_HakkoRiyu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_HakkoRiyu.Location = new System.Drawing.Point(59, 136);
            this.Txt_HakkoRiyu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HakkoRiyu.MaxLength = 256;
            this.Txt_HakkoRiyu.Name = "Txt_HakkoRiyu";
            this.Txt_HakkoRiyu.Placeholder = "";
            this.Txt_HakkoRiyu.Size = new System.Drawing.Size(586, 24);
            this.Txt_HakkoRiyu.TabIndex = 11;
            this.Txt_HakkoRiyu.WordWrap = false;
            // 
            // Lbl_BikoTitle
            // 
            this.Lbl_BikoTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_BikoTitle.AutoSize = true;
            this.Lbl_BikoTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Biko;
            this.Lbl_BikoTitle.Location = new System.Drawing.Point(3, 184);
            this.Lbl_BikoTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_BikoTitle.Name = "Lbl_BikoTitle";
            this.Lay_Header.SetRowSpan(this.Lbl_BikoTitle, 2);
            this.Lbl_BikoTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_BikoTitle.TabIndex = 12;
            // 
            // Txt_Biko
            // 
            this.Txt_Biko.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_Biko.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Biko.Location = new System.Drawing.Point(59, 164);
            this.Txt_Biko.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Biko.Multiline = true;
            this.Txt_Biko.MaxLength = 256;
            this.Txt_Biko.Name = "Txt_Biko";
            this.Txt_Biko.Placeholder = "";
            this.Lay_Header.SetRowSpan(this.Txt_Biko, 3);
            this.Txt_Biko.Size = new System.Drawing.Size(280, 88);
            this.Txt_Biko.TabIndex = 13;
            this.Txt_Biko.WordWrap = false;
            // 
            // Lbl_GenzuTeiseiTitle
            // 
            this.Lbl_GenzuTeiseiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_GenzuTeiseiTitle.AutoSize = true;
            this.Lbl_GenzuTeiseiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.GenzuTeisei;
            this.Lbl_GenzuTeiseiTitle.Location = new System.Drawing.Point(345, 169);
            this.Lbl_GenzuTeiseiTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_GenzuTeiseiTitle.Name = "Lbl_GenzuTeiseiTitle";
            this.Lbl_GenzuTeiseiTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_GenzuTeiseiTitle.TabIndex = 14;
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
            this.Lay_GenzuTeisei.Controls.Add(this.Chk_GenzuTeiseiSumi, 0, 0);
            this.Lay_GenzuTeisei.Controls.Add(this.Chk_GenzuTeiseiMi, 1, 0);
            this.Lay_GenzuTeisei.Controls.Add(this.Chk_GenzuTeiseiFuyo, 2, 0);
            this.Lay_GenzuTeisei.Controls.Add(this.Chk_GenzuTeiseiHikaeSumi, 3, 0);
            this.Lay_GenzuTeisei.Location = new System.Drawing.Point(482, 166);
            this.Lay_GenzuTeisei.Name = "Lay_GenzuTeisei";
            this.Lay_GenzuTeisei.RowCount = 1;
            this.Lay_GenzuTeisei.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_GenzuTeisei.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.Lay_GenzuTeisei.Size = new System.Drawing.Size(251, 24);
            this.Lay_GenzuTeisei.TabIndex = 15;
            // 
            // Chk_GenzuTeiseiSumi
            // 
            this.Chk_GenzuTeiseiSumi.AutoSize = true;
            this.Chk_GenzuTeiseiSumi.Location = new System.Drawing.Point(3, 3);
            this.Chk_GenzuTeiseiSumi.Name = "Chk_GenzuTeiseiSumi";
            this.Chk_GenzuTeiseiSumi.Size = new System.Drawing.Size(15, 14);
            this.Chk_GenzuTeiseiSumi.TabIndex = 0;
            this.Chk_GenzuTeiseiSumi.UseVisualStyleBackColor = true;
            // 
            // Chk_GenzuTeiseiMi
            // 
            this.Chk_GenzuTeiseiMi.AutoSize = true;
            this.Chk_GenzuTeiseiMi.Location = new System.Drawing.Point(65, 3);
            this.Chk_GenzuTeiseiMi.Name = "Chk_GenzuTeiseiMi";
            this.Chk_GenzuTeiseiMi.Size = new System.Drawing.Size(15, 14);
            this.Chk_GenzuTeiseiMi.TabIndex = 1;
            this.Chk_GenzuTeiseiMi.UseVisualStyleBackColor = true;
            // 
            // Chk_GenzuTeiseiFuyo
            // 
            this.Chk_GenzuTeiseiFuyo.AutoSize = true;
            this.Chk_GenzuTeiseiFuyo.Location = new System.Drawing.Point(127, 3);
            this.Chk_GenzuTeiseiFuyo.Name = "Chk_GenzuTeiseiFuyo";
            this.Chk_GenzuTeiseiFuyo.Size = new System.Drawing.Size(15, 14);
            this.Chk_GenzuTeiseiFuyo.TabIndex = 2;
            this.Chk_GenzuTeiseiFuyo.UseVisualStyleBackColor = true;
            // 
            // Chk_GenzuTeiseiHikaeSumi
            // 
            this.Chk_GenzuTeiseiHikaeSumi.AutoSize = true;
            this.Chk_GenzuTeiseiHikaeSumi.Location = new System.Drawing.Point(189, 3);
            this.Chk_GenzuTeiseiHikaeSumi.Name = "Chk_GenzuTeiseiHikaeSumi";
            this.Chk_GenzuTeiseiHikaeSumi.Size = new System.Drawing.Size(15, 14);
            this.Chk_GenzuTeiseiHikaeSumi.TabIndex = 3;
            this.Chk_GenzuTeiseiHikaeSumi.UseVisualStyleBackColor = true;
            // 
            // Lbl_KiboNokiTitle
            // 
            this.Lbl_KiboNokiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_KiboNokiTitle.AutoSize = true;
            this.Lbl_KiboNokiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.KiboNoki;
            this.Lbl_KiboNokiTitle.Location = new System.Drawing.Point(345, 199);
            this.Lbl_KiboNokiTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_KiboNokiTitle.Name = "Lbl_KiboNokiTitle";
            this.Lbl_KiboNokiTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_KiboNokiTitle.TabIndex = 16;
            // 
            // Date_KiboNoki
            // 
            this.Date_KiboNoki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Date_KiboNoki.CustomFormat = "yyyy/MM/dd";
            this.Date_KiboNoki.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.Date_KiboNoki.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Date_KiboNoki.Location = new System.Drawing.Point(482, 196);
            this.Date_KiboNoki.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Date_KiboNoki.Name = "Date_KiboNoki";
            this.Date_KiboNoki.Placeholder = "";
            this.Date_KiboNoki.Size = new System.Drawing.Size(174, 24);
            this.Date_KiboNoki.TabIndex = 17;
            this.Date_KiboNoki.Value = null;
            this.Date_KiboNoki.WordWrap = false;
            // 
            // Lbl_maileHaishin
            // 
            this.Lbl_maileHaishin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_maileHaishin.AutoSize = true;
            this.Lbl_maileHaishin.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MaileHaishin;
            this.Lbl_maileHaishin.Location = new System.Drawing.Point(345, 229);
            this.Lbl_maileHaishin.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_maileHaishin.Name = "Lbl_maileHaishin";
            this.Lbl_maileHaishin.Size = new System.Drawing.Size(0, 18);
            this.Lbl_maileHaishin.TabIndex = 18;
            // 
            // Pnl_Mail
            // 
            this.Pnl_Mail.Controls.Add(this.Chk_MaileHaishin);
            this.Pnl_Mail.Controls.Add(this.Lbl_MaileHaishinMessage);
            this.Pnl_Mail.Location = new System.Drawing.Point(482, 226);
            this.Pnl_Mail.Name = "Pnl_Mail";
            this.Pnl_Mail.Size = new System.Drawing.Size(289, 24);
            this.Pnl_Mail.TabIndex = 19;
            // 
            // Chk_MaileHaishin
            // 
            this.Chk_MaileHaishin.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.Chk_MaileHaishin.AutoSize = true;
            this.Chk_MaileHaishin.Checked = true;
            this.Chk_MaileHaishin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Chk_MaileHaishin.Location = new System.Drawing.Point(3, 3);
            this.Chk_MaileHaishin.Name = "Chk_MaileHaishin";
            this.Chk_MaileHaishin.Size = new System.Drawing.Size(15, 14);
            this.Chk_MaileHaishin.TabIndex = 0;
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
            this.Lbl_MaileHaishinMessage.TabIndex = 1;
            this.Lbl_MaileHaishinMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Lay_Header_TopRight
            // 
            this.Lay_Header_TopRight.ColumnCount = 2;
            this.Lay_Header_TopRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Header_TopRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_TourokuStatusTitle, 0, 0);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_TourokuStatusName, 1, 0);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_ShoninStatusTitle, 0, 1);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_ShoninStatusName, 1, 1);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_ShoniDateTitle, 0, 2);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_ShoninDate, 1, 2);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_KatashikiTitle, 0, 3);
            this.Lay_Header_TopRight.Controls.Add(this.Txt_Katashiki, 1, 3);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_NonyusakiTitle, 0, 4);
            this.Lay_Header_TopRight.Controls.Add(this.Txt_Nonyusaki, 1, 4);
            this.Lay_Header_TopRight.Controls.Add(this.Lbl_KanrenShijishoTitle, 0, 5);
            this.Lay_Header_TopRight.Controls.Add(this.Txt_KanrenShijishoNo1, 1, 5);
            this.Lay_Header_TopRight.Controls.Add(this.Txt_KanrenShijishoNo2, 1, 6);
            this.Lay_Header_TopRight.Controls.Add(this.Txt_KanrenShijishoNo3, 1, 7);
            this.Lay_Header_TopRight.Location = new System.Drawing.Point(791, 0);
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
            this.Lay_Header_TopRight.Size = new System.Drawing.Size(296, 253);
            this.Lay_Header_TopRight.TabIndex = 20;
            // 
            // Lbl_TourokuStatusTitle
            // 
            this.Lbl_TourokuStatusTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_TourokuStatusTitle.AutoEllipsis = true;
            this.Lbl_TourokuStatusTitle.AutoSize = true;
            this.Lbl_TourokuStatusTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.TourokuStatus;
            this.Lbl_TourokuStatusTitle.Location = new System.Drawing.Point(3, 6);
            this.Lbl_TourokuStatusTitle.MaximumSize = new System.Drawing.Size(120, 0);
            this.Lbl_TourokuStatusTitle.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_TourokuStatusTitle.Name = "Lbl_TourokuStatusTitle";
            this.Lbl_TourokuStatusTitle.Size = new System.Drawing.Size(30, 18);
            this.Lbl_TourokuStatusTitle.TabIndex = 0;
            // 
            // Lbl_TourokuStatusName
            // 
            this.Lbl_TourokuStatusName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_TourokuStatusName.AutoEllipsis = true;
            this.Lbl_TourokuStatusName.AutoSize = true;
            this.Lbl_TourokuStatusName.Location = new System.Drawing.Point(79, 6);
            this.Lbl_TourokuStatusName.MaximumSize = new System.Drawing.Size(120, 0);
            this.Lbl_TourokuStatusName.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_TourokuStatusName.Name = "Lbl_TourokuStatusName";
            this.Lbl_TourokuStatusName.Size = new System.Drawing.Size(30, 18);
            this.Lbl_TourokuStatusName.TabIndex = 1;
            // 
            // Lbl_ShoninStatusTitle
            // 
            this.Lbl_ShoninStatusTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusTitle.AutoEllipsis = true;
            this.Lbl_ShoninStatusTitle.AutoSize = true;
            this.Lbl_ShoninStatusTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ShoninStatus;
            this.Lbl_ShoninStatusTitle.Location = new System.Drawing.Point(3, 36);
            this.Lbl_ShoninStatusTitle.MaximumSize = new System.Drawing.Size(120, 0);
            this.Lbl_ShoninStatusTitle.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninStatusTitle.Name = "Lbl_ShoninStatusTitle";
            this.Lbl_ShoninStatusTitle.Size = new System.Drawing.Size(30, 18);
            this.Lbl_ShoninStatusTitle.TabIndex = 2;
            // 
            // Lbl_ShoninStatusName
            // 
            this.Lbl_ShoninStatusName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninStatusName.AutoEllipsis = true;
            this.Lbl_ShoninStatusName.AutoSize = true;
            this.Lbl_ShoninStatusName.Location = new System.Drawing.Point(79, 36);
            this.Lbl_ShoninStatusName.MaximumSize = new System.Drawing.Size(120, 0);
            this.Lbl_ShoninStatusName.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninStatusName.Name = "Lbl_ShoninStatusName";
            this.Lbl_ShoninStatusName.Size = new System.Drawing.Size(30, 18);
            this.Lbl_ShoninStatusName.TabIndex = 3;
            // 
            // Lbl_ShoniDateTitle
            // 
            this.Lbl_ShoniDateTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoniDateTitle.AutoEllipsis = true;
            this.Lbl_ShoniDateTitle.AutoSize = true;
            this.Lbl_ShoniDateTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ShoninDate;
            this.Lbl_ShoniDateTitle.Location = new System.Drawing.Point(3, 66);
            this.Lbl_ShoniDateTitle.MaximumSize = new System.Drawing.Size(120, 0);
            this.Lbl_ShoniDateTitle.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoniDateTitle.Name = "Lbl_ShoniDateTitle";
            this.Lbl_ShoniDateTitle.Size = new System.Drawing.Size(30, 18);
            this.Lbl_ShoniDateTitle.TabIndex = 4;
            // 
            // Lbl_ShoninDate
            // 
            this.Lbl_ShoninDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ShoninDate.AutoEllipsis = true;
            this.Lbl_ShoninDate.AutoSize = true;
            this.Lbl_ShoninDate.Location = new System.Drawing.Point(79, 66);
            this.Lbl_ShoninDate.MaximumSize = new System.Drawing.Size(120, 0);
            this.Lbl_ShoninDate.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_ShoninDate.Name = "Lbl_ShoninDate";
            this.Lbl_ShoninDate.Size = new System.Drawing.Size(30, 18);
            this.Lbl_ShoninDate.TabIndex = 5;
            // 
            // Lbl_KatashikiTitle
            // 
            this.Lbl_KatashikiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_KatashikiTitle.AutoEllipsis = true;
            this.Lbl_KatashikiTitle.AutoSize = true;
            this.Lbl_KatashikiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.KataShiki;
            this.Lbl_KatashikiTitle.Location = new System.Drawing.Point(3, 96);
            this.Lbl_KatashikiTitle.MaximumSize = new System.Drawing.Size(120, 0);
            this.Lbl_KatashikiTitle.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_KatashikiTitle.Name = "Lbl_KatashikiTitle";
            this.Lbl_KatashikiTitle.Size = new System.Drawing.Size(30, 18);
            this.Lbl_KatashikiTitle.TabIndex = 6;
            // 
            // Txt_Katashiki
            // 
            this.Txt_Katashiki.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Katashiki.Location = new System.Drawing.Point(79, 91);
            this.Txt_Katashiki.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Katashiki.MaxLength = 100;
            this.Txt_Katashiki.Name = "Txt_Katashiki";
            this.Txt_Katashiki.Placeholder = "";
            this.Txt_Katashiki.Size = new System.Drawing.Size(214, 24);
            this.Txt_Katashiki.TabIndex = 7;
            this.Txt_Katashiki.WordWrap = false;
            this.Txt_Katashiki.TextChanged += new System.EventHandler(this.Txt_Katashiki_TextChanged);
            // 
            // Lbl_NonyusakiTitle
            // 
            this.Lbl_NonyusakiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_NonyusakiTitle.AutoEllipsis = true;
            this.Lbl_NonyusakiTitle.AutoSize = true;
            this.Lbl_NonyusakiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.NonyuSaki;
            this.Lbl_NonyusakiTitle.Location = new System.Drawing.Point(3, 126);
            this.Lbl_NonyusakiTitle.MaximumSize = new System.Drawing.Size(120, 0);
            this.Lbl_NonyusakiTitle.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_NonyusakiTitle.Name = "Lbl_NonyusakiTitle";
            this.Lbl_NonyusakiTitle.Size = new System.Drawing.Size(30, 18);
            this.Lbl_NonyusakiTitle.TabIndex = 8;
            // 
            // Txt_Nonyusaki
            // 
            this.Txt_Nonyusaki.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Nonyusaki.Location = new System.Drawing.Point(79, 121);
            this.Txt_Nonyusaki.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Nonyusaki.MaxLength = 200;
            this.Txt_Nonyusaki.Name = "Txt_Nonyusaki";
            this.Txt_Nonyusaki.Placeholder = "";
            this.Txt_Nonyusaki.Size = new System.Drawing.Size(214, 24);
            this.Txt_Nonyusaki.TabIndex = 9;
            this.Txt_Nonyusaki.WordWrap = false;
            // 
            // Lbl_KanrenShijishoTitle
            // 
            this.Lbl_KanrenShijishoTitle.AutoSize = true;
            this.Lbl_KanrenShijishoTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.KanrenShijishoNo;
            this.Lbl_KanrenShijishoTitle.Location = new System.Drawing.Point(3, 156);
            this.Lbl_KanrenShijishoTitle.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.Lbl_KanrenShijishoTitle.MaximumSize = new System.Drawing.Size(120, 0);
            this.Lbl_KanrenShijishoTitle.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_KanrenShijishoTitle.Name = "Lbl_KanrenShijishoTitle";
            this.Lay_Header_TopRight.SetRowSpan(this.Lbl_KanrenShijishoTitle, 3);
            this.Lbl_KanrenShijishoTitle.Size = new System.Drawing.Size(30, 18);
            this.Lbl_KanrenShijishoTitle.TabIndex = 10;
            // 
            // Txt_KanrenShijishoNo1
            // 
            this.Txt_KanrenShijishoNo1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_KanrenShijishoNo1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Txt_KanrenShijishoNo1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_KanrenShijishoNo1.Location = new System.Drawing.Point(79, 153);
            this.Txt_KanrenShijishoNo1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_KanrenShijishoNo1.Name = "Txt_KanrenShijishoNo1";
            this.Txt_KanrenShijishoNo1.Placeholder = "";
            this.Txt_KanrenShijishoNo1.Size = new System.Drawing.Size(180, 24);
            this.Txt_KanrenShijishoNo1.TabIndex = 11;
            this.Txt_KanrenShijishoNo1.WordWrap = false;
            // 
            // Txt_KanrenShijishoNo2
            // 
            this.Txt_KanrenShijishoNo2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_KanrenShijishoNo2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Txt_KanrenShijishoNo2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_KanrenShijishoNo2.Location = new System.Drawing.Point(79, 183);
            this.Txt_KanrenShijishoNo2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_KanrenShijishoNo2.Name = "Txt_KanrenShijishoNo2";
            this.Txt_KanrenShijishoNo2.Placeholder = "";
            this.Txt_KanrenShijishoNo2.Size = new System.Drawing.Size(180, 24);
            this.Txt_KanrenShijishoNo2.TabIndex = 12;
            this.Txt_KanrenShijishoNo2.WordWrap = false;
            // 
            // Txt_KanrenShijishoNo3
            // 
            this.Txt_KanrenShijishoNo3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_KanrenShijishoNo3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Txt_KanrenShijishoNo3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_KanrenShijishoNo3.Location = new System.Drawing.Point(79, 219);
            this.Txt_KanrenShijishoNo3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_KanrenShijishoNo3.Name = "Txt_KanrenShijishoNo3";
            this.Txt_KanrenShijishoNo3.Placeholder = "";
            this.Txt_KanrenShijishoNo3.Size = new System.Drawing.Size(180, 24);
            this.Txt_KanrenShijishoNo3.TabIndex = 13;
            this.Txt_KanrenShijishoNo3.WordWrap = false;
            // 
            // Lbl_HaifusakiTitle
            // 
            this.Lbl_HaifusakiTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HaifusakiTitle.AutoSize = true;
            this.Lbl_HaifusakiTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HaifuSaki;
            this.Lbl_HaifusakiTitle.Location = new System.Drawing.Point(3, 260);
            this.Lbl_HaifusakiTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_HaifusakiTitle.Name = "Lbl_HaifusakiTitle";
            this.Lbl_HaifusakiTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HaifusakiTitle.TabIndex = 21;
            // 
            // Lay_Haifusaki
            // 
            this.Lay_Haifusaki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lay_Haifusaki.AutoSize = true;
            this.Lay_Header.SetColumnSpan(this.Lay_Haifusaki, 4);
            this.Lay_Haifusaki.Controls.Add(this.Lbl_HaifuHikae);
            this.Lay_Haifusaki.Controls.Add(this.Txt_HaifuHikae);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu2Name);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu2);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu3Name);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu3);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu4Name);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu4);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu5Name);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu5);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu6Name);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu6);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu7Name);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu7);
            this.Lay_Haifusaki.Location = new System.Drawing.Point(56, 254);
            this.Lay_Haifusaki.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Haifusaki.Name = "Lay_Haifusaki";
            this.Lay_Haifusaki.Size = new System.Drawing.Size(650, 30);
            this.Lay_Haifusaki.TabIndex = 22;
            this.Lay_Haifusaki.WrapContents = false;
            // 
            // Lbl_HaifuHikae
            // 
            this.Lbl_HaifuHikae.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HaifuHikae.AutoSize = true;
            this.Lbl_HaifuHikae.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HihaiCnt;
            this.Lbl_HaifuHikae.Location = new System.Drawing.Point(3, 6);
            this.Lbl_HaifuHikae.MinimumSize = new System.Drawing.Size(20, 0);
            this.Lbl_HaifuHikae.Name = "Lbl_HaifuHikae";
            this.Lbl_HaifuHikae.Size = new System.Drawing.Size(20, 18);
            this.Lbl_HaifuHikae.TabIndex = 0;
            // 
            // Txt_HaifuHikae
            // 
            this.Txt_HaifuHikae.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HaifuHikae.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_HaifuHikae.Location = new System.Drawing.Point(29, 3);
            this.Txt_HaifuHikae.MaxLength = 2;
            this.Txt_HaifuHikae.Name = "Txt_HaifuHikae";
            this.Txt_HaifuHikae.Placeholder = "";
            this.Txt_HaifuHikae.Size = new System.Drawing.Size(30, 24);
            this.Txt_HaifuHikae.TabIndex = 1;
            this.Txt_HaifuHikae.WordWrap = false;
            // 
            // Txt_Haifu2Name
            // 
            this.Txt_Haifu2Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu2Name.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu2Name.Location = new System.Drawing.Point(65, 3);
            this.Txt_Haifu2Name.MaxLength = 12;
            this.Txt_Haifu2Name.Name = "Txt_Haifu2Name";
            this.Txt_Haifu2Name.Placeholder = "";
            this.Txt_Haifu2Name.Size = new System.Drawing.Size(52, 24);
            this.Txt_Haifu2Name.TabIndex = 2;
            this.Txt_Haifu2Name.WordWrap = false;
            // 
            // Txt_Haifu2
            // 
            this.Txt_Haifu2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu2.Location = new System.Drawing.Point(123, 3);
            this.Txt_Haifu2.MaxLength = 2;
            this.Txt_Haifu2.Name = "Txt_Haifu2";
            this.Txt_Haifu2.Placeholder = "";
            this.Txt_Haifu2.Size = new System.Drawing.Size(34, 24);
            this.Txt_Haifu2.TabIndex = 3;
            this.Txt_Haifu2.WordWrap = false;
            // 
            // Txt_Haifu3Name
            // 
            this.Txt_Haifu3Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu3Name.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu3Name.Location = new System.Drawing.Point(163, 3);
            this.Txt_Haifu3Name.MaxLength = 12;
            this.Txt_Haifu3Name.Name = "Txt_Haifu3Name";
            this.Txt_Haifu3Name.Placeholder = "";
            this.Txt_Haifu3Name.Size = new System.Drawing.Size(52, 24);
            this.Txt_Haifu3Name.TabIndex = 4;
            this.Txt_Haifu3Name.WordWrap = false;
            // 
            // Txt_Haifu3
            // 
            this.Txt_Haifu3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu3.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu3.Location = new System.Drawing.Point(221, 3);
            this.Txt_Haifu3.MaxLength = 2;
            this.Txt_Haifu3.Name = "Txt_Haifu3";
            this.Txt_Haifu3.Placeholder = "";
            this.Txt_Haifu3.Size = new System.Drawing.Size(34, 24);
            this.Txt_Haifu3.TabIndex = 5;
            this.Txt_Haifu3.WordWrap = false;
            // 
            // Txt_Haifu4Name
            // 
            this.Txt_Haifu4Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu4Name.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu4Name.Location = new System.Drawing.Point(261, 3);
            this.Txt_Haifu4Name.MaxLength = 12;
            this.Txt_Haifu4Name.Name = "Txt_Haifu4Name";
            this.Txt_Haifu4Name.Placeholder = "";
            this.Txt_Haifu4Name.Size = new System.Drawing.Size(52, 24);
            this.Txt_Haifu4Name.TabIndex = 6;
            this.Txt_Haifu4Name.WordWrap = false;
            // 
            // Txt_Haifu4
            // 
            this.Txt_Haifu4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu4.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu4.Location = new System.Drawing.Point(319, 3);
            this.Txt_Haifu4.MaxLength = 2;
            this.Txt_Haifu4.Name = "Txt_Haifu4";
            this.Txt_Haifu4.Placeholder = "";
            this.Txt_Haifu4.Size = new System.Drawing.Size(34, 24);
            this.Txt_Haifu4.TabIndex = 7;
            this.Txt_Haifu4.WordWrap = false;
            // 
            // Txt_Haifu5Name
            // 
            this.Txt_Haifu5Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu5Name.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu5Name.Location = new System.Drawing.Point(359, 3);
            this.Txt_Haifu5Name.MaxLength = 12;
            this.Txt_Haifu5Name.Name = "Txt_Haifu5Name";
            this.Txt_Haifu5Name.Placeholder = "";
            this.Txt_Haifu5Name.Size = new System.Drawing.Size(52, 24);
            this.Txt_Haifu5Name.TabIndex = 8;
            this.Txt_Haifu5Name.WordWrap = false;
            // 
            // Txt_Haifu5
            // 
            this.Txt_Haifu5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu5.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu5.Location = new System.Drawing.Point(417, 3);
            this.Txt_Haifu5.MaxLength = 2;
            this.Txt_Haifu5.Name = "Txt_Haifu5";
            this.Txt_Haifu5.Placeholder = "";
            this.Txt_Haifu5.Size = new System.Drawing.Size(34, 24);
            this.Txt_Haifu5.TabIndex = 9;
            this.Txt_Haifu5.WordWrap = false;
            // 
            // Txt_Haifu6Name
            // 
            this.Txt_Haifu6Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu6Name.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu6Name.Location = new System.Drawing.Point(457, 3);
            this.Txt_Haifu6Name.MaxLength = 12;
            this.Txt_Haifu6Name.Name = "Txt_Haifu6Name";
            this.Txt_Haifu6Name.Placeholder = "";
            this.Txt_Haifu6Name.Size = new System.Drawing.Size(52, 24);
            this.Txt_Haifu6Name.TabIndex = 10;
            this.Txt_Haifu6Name.WordWrap = false;
            // 
            // Txt_Haifu6
            // 
            this.Txt_Haifu6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu6.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu6.Location = new System.Drawing.Point(515, 3);
            this.Txt_Haifu6.MaxLength = 2;
            this.Txt_Haifu6.Name = "Txt_Haifu6";
            this.Txt_Haifu6.Placeholder = "";
            this.Txt_Haifu6.Size = new System.Drawing.Size(34, 24);
            this.Txt_Haifu6.TabIndex = 11;
            this.Txt_Haifu6.WordWrap = false;
            // 
            // Txt_Haifu7Name
            // 
            this.Txt_Haifu7Name.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu7Name.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu7Name.Location = new System.Drawing.Point(555, 3);
            this.Txt_Haifu7Name.MaxLength = 12;
            this.Txt_Haifu7Name.Name = "Txt_Haifu7Name";
            this.Txt_Haifu7Name.Placeholder = "";
            this.Txt_Haifu7Name.Size = new System.Drawing.Size(52, 24);
            this.Txt_Haifu7Name.TabIndex = 12;
            this.Txt_Haifu7Name.WordWrap = false;
            // 
            // Txt_Haifu7
            // 
            this.Txt_Haifu7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Haifu7.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Haifu7.Location = new System.Drawing.Point(613, 3);
            this.Txt_Haifu7.MaxLength = 2;
            this.Txt_Haifu7.Name = "Txt_Haifu7";
            this.Txt_Haifu7.Placeholder = "";
            this.Txt_Haifu7.Size = new System.Drawing.Size(34, 24);
            this.Txt_Haifu7.TabIndex = 13;
            this.Txt_Haifu7.WordWrap = false;
            // 
            // Lay_Center
            // 
            this.Lay_Center.ColumnCount = 3;
            this.Lay_Center.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Center.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Center.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Center.Controls.Add(this.Lay_Center_Left, 0, 0);
            this.Lay_Center.Controls.Add(this.Lay_Center_Right, 2, 0);
            this.Lay_Center.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Center.Location = new System.Drawing.Point(25, 374);
            this.Lay_Center.Name = "Lay_Center";
            this.Lay_Center.RowCount = 1;
            this.Lay_Center.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Center.Size = new System.Drawing.Size(1097, 34);
            this.Lay_Center.TabIndex = 4;
            // 
            // Lay_Center_Left
            // 
            this.Lay_Center_Left.AutoSize = true;
            this.Lay_Center_Left.Controls.Add(this.Lay_Daisu);
            this.Lay_Center_Left.Controls.Add(this.Lbl_mailTehaiGroup);
            this.Lay_Center_Left.Controls.Add(this.Cmb_MailHaishinGroup);
            this.Lay_Center_Left.Location = new System.Drawing.Point(0, 0);
            this.Lay_Center_Left.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Center_Left.Name = "Lay_Center_Left";
            this.Lay_Center_Left.Size = new System.Drawing.Size(561, 32);
            this.Lay_Center_Left.TabIndex = 0;
            this.Lay_Center_Left.WrapContents = false;
            // 
            // Lay_Daisu
            // 
            this.Lay_Daisu.Anchor = System.Windows.Forms.AnchorStyles.Left;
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
            this.Lay_Daisu.Location = new System.Drawing.Point(3, 1);
            this.Lay_Daisu.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Lay_Daisu.Name = "Lay_Daisu";
            this.Lay_Daisu.Size = new System.Drawing.Size(266, 30);
            this.Lay_Daisu.TabIndex = 0;
            this.Lay_Daisu.WrapContents = false;
            // 
            // Lbl_DaisuTitle
            // 
            this.Lbl_DaisuTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DaisuTitle.AutoSize = true;
            this.Lbl_DaisuTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Daisu;
            this.Lbl_DaisuTitle.Location = new System.Drawing.Point(3, 6);
            this.Lbl_DaisuTitle.MinimumSize = new System.Drawing.Size(20, 0);
            this.Lbl_DaisuTitle.Name = "Lbl_DaisuTitle";
            this.Lbl_DaisuTitle.Size = new System.Drawing.Size(20, 18);
            this.Lbl_DaisuTitle.TabIndex = 0;
            // 
            // Lbl_DaisuDTitle
            // 
            this.Lbl_DaisuDTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DaisuDTitle.AutoSize = true;
            this.Lbl_DaisuDTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DaisuD;
            this.Lbl_DaisuDTitle.Location = new System.Drawing.Point(29, 6);
            this.Lbl_DaisuDTitle.MinimumSize = new System.Drawing.Size(15, 0);
            this.Lbl_DaisuDTitle.Name = "Lbl_DaisuDTitle";
            this.Lbl_DaisuDTitle.Size = new System.Drawing.Size(15, 18);
            this.Lbl_DaisuDTitle.TabIndex = 1;
            // 
            // Txt_DaisuD
            // 
            this.Txt_DaisuD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_DaisuD.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_DaisuD.Location = new System.Drawing.Point(50, 3);
            this.Txt_DaisuD.MaxLength = 5;
            this.Txt_DaisuD.Name = "Txt_DaisuD";
            this.Txt_DaisuD.Placeholder = "";
            this.Txt_DaisuD.Size = new System.Drawing.Size(30, 24);
            this.Txt_DaisuD.TabIndex = 2;
            this.Txt_DaisuD.WordWrap = false;
            // 
            // Lbl_DaisuCTitle
            // 
            this.Lbl_DaisuCTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DaisuCTitle.AutoSize = true;
            this.Lbl_DaisuCTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DaisuC;
            this.Lbl_DaisuCTitle.Location = new System.Drawing.Point(86, 6);
            this.Lbl_DaisuCTitle.MinimumSize = new System.Drawing.Size(15, 0);
            this.Lbl_DaisuCTitle.Name = "Lbl_DaisuCTitle";
            this.Lbl_DaisuCTitle.Size = new System.Drawing.Size(15, 18);
            this.Lbl_DaisuCTitle.TabIndex = 3;
            // 
            // Txt_DaisuC
            // 
            this.Txt_DaisuC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_DaisuC.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_DaisuC.Location = new System.Drawing.Point(107, 3);
            this.Txt_DaisuC.MaxLength = 5;
            this.Txt_DaisuC.Name = "Txt_DaisuC";
            this.Txt_DaisuC.Placeholder = "";
            this.Txt_DaisuC.Size = new System.Drawing.Size(34, 24);
            this.Txt_DaisuC.TabIndex = 4;
            this.Txt_DaisuC.WordWrap = false;
            // 
            // Lbl_DaisuBTitle
            // 
            this.Lbl_DaisuBTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DaisuBTitle.AutoSize = true;
            this.Lbl_DaisuBTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DaisuT;
            this.Lbl_DaisuBTitle.Location = new System.Drawing.Point(147, 6);
            this.Lbl_DaisuBTitle.MinimumSize = new System.Drawing.Size(15, 0);
            this.Lbl_DaisuBTitle.Name = "Lbl_DaisuBTitle";
            this.Lbl_DaisuBTitle.Size = new System.Drawing.Size(15, 18);
            this.Lbl_DaisuBTitle.TabIndex = 5;
            // 
            // Txt_DaisuB
            // 
            this.Txt_DaisuB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_DaisuB.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_DaisuB.Location = new System.Drawing.Point(168, 3);
            this.Txt_DaisuB.MaxLength = 5;
            this.Txt_DaisuB.Name = "Txt_DaisuB";
            this.Txt_DaisuB.Placeholder = "";
            this.Txt_DaisuB.Size = new System.Drawing.Size(34, 24);
            this.Txt_DaisuB.TabIndex = 6;
            this.Txt_DaisuB.WordWrap = false;
            // 
            // Lbl_DaisuATitle
            // 
            this.Lbl_DaisuATitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DaisuATitle.AutoSize = true;
            this.Lbl_DaisuATitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DaisuS;
            this.Lbl_DaisuATitle.Location = new System.Drawing.Point(208, 6);
            this.Lbl_DaisuATitle.MinimumSize = new System.Drawing.Size(15, 0);
            this.Lbl_DaisuATitle.Name = "Lbl_DaisuATitle";
            this.Lbl_DaisuATitle.Size = new System.Drawing.Size(15, 18);
            this.Lbl_DaisuATitle.TabIndex = 7;
            // 
            // Txt_DaisuA
            // 
            this.Txt_DaisuA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_DaisuA.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_DaisuA.Location = new System.Drawing.Point(229, 3);
            this.Txt_DaisuA.MaxLength = 5;
            this.Txt_DaisuA.Name = "Txt_DaisuA";
            this.Txt_DaisuA.Placeholder = "";
            this.Txt_DaisuA.Size = new System.Drawing.Size(34, 24);
            this.Txt_DaisuA.TabIndex = 8;
            this.Txt_DaisuA.WordWrap = false;
            // 
            // Lbl_mailTehaiGroup
            // 
            this.Lbl_mailTehaiGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_mailTehaiGroup.AutoSize = true;
            this.Lbl_mailTehaiGroup.LabelTypeId = DrawingManagementCommon.Lang.LabelId.MaileTehaiGroup;
            this.Lbl_mailTehaiGroup.Location = new System.Drawing.Point(272, 7);
            this.Lbl_mailTehaiGroup.MinimumSize = new System.Drawing.Size(40, 0);
            this.Lbl_mailTehaiGroup.Name = "Lbl_mailTehaiGroup";
            this.Lbl_mailTehaiGroup.Size = new System.Drawing.Size(40, 18);
            this.Lbl_mailTehaiGroup.TabIndex = 103;
            // 
            // Cmb_MailHaishinGroup
            // 
            this.Cmb_MailHaishinGroup.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_MailHaishinGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_MailHaishinGroup.FirstBlank = false;
            this.Cmb_MailHaishinGroup.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_MailHaishinGroup.FormattingEnabled = true;
            this.Cmb_MailHaishinGroup.Location = new System.Drawing.Point(318, 3);
            this.Cmb_MailHaishinGroup.Name = "Cmb_MailHaishinGroup";
            this.Cmb_MailHaishinGroup.Size = new System.Drawing.Size(240, 26);
            this.Cmb_MailHaishinGroup.TabIndex = 102;
            // 
            // Lay_Center_Right
            // 
            this.Lay_Center_Right.AutoSize = true;
            this.Lay_Center_Right.ColumnCount = 5;
            this.Lay_Center_Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Center_Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Center_Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Center_Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Center_Right.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Center_Right.Controls.Add(this.Btn_TehaiIraiImport, 0, 0);
            this.Lay_Center_Right.Controls.Add(this.Lbl_Hanrei, 1, 0);
            this.Lay_Center_Right.Controls.Add(this.Lbl_RowAddDel, 2, 0);
            this.Lay_Center_Right.Controls.Add(this.Btn_AddRow, 3, 0);
            this.Lay_Center_Right.Controls.Add(this.Btn_DelLastRow, 4, 0);
            this.Lay_Center_Right.Location = new System.Drawing.Point(869, 0);
            this.Lay_Center_Right.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Center_Right.Name = "Lay_Center_Right";
            this.Lay_Center_Right.RowCount = 1;
            this.Lay_Center_Right.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Center_Right.Size = new System.Drawing.Size(228, 36);
            this.Lay_Center_Right.TabIndex = 1;
            // 
            // Btn_TehaiIraiImport
            // 
            this.Btn_TehaiIraiImport.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_TehaiIraiImport.AutoSize = true;
            this.Btn_TehaiIraiImport.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Import;
            this.Btn_TehaiIraiImport.Location = new System.Drawing.Point(3, 3);
            this.Btn_TehaiIraiImport.MinimumSize = new System.Drawing.Size(50, 0);
            this.Btn_TehaiIraiImport.Name = "Btn_TehaiIraiImport";
            this.Btn_TehaiIraiImport.Size = new System.Drawing.Size(50, 30);
            this.Btn_TehaiIraiImport.TabIndex = 0;
            this.Btn_TehaiIraiImport.Click += new System.EventHandler(this.Con_ShijishoKensaku_SearchClick);
            // 
            // Lbl_Hanrei
            // 
            this.Lbl_Hanrei.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Hanrei.AutoSize = true;
            this.Lbl_Hanrei.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Lbl_Hanrei.ForeColor = System.Drawing.Color.Blue;
            this.Lbl_Hanrei.LabelTypeId = DrawingManagementCommon.Lang.LabelId.UploadHanrei;
            this.Lbl_Hanrei.Location = new System.Drawing.Point(59, 9);
            this.Lbl_Hanrei.MinimumSize = new System.Drawing.Size(70, 0);
            this.Lbl_Hanrei.Name = "Lbl_Hanrei";
            this.Lbl_Hanrei.Size = new System.Drawing.Size(70, 18);
            this.Lbl_Hanrei.TabIndex = 1;
            this.Lbl_Hanrei.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Lbl_Hanrei.Click += new System.EventHandler(this.Lbl_Hanrei_Click);
            // 
            // Lbl_RowAddDel
            // 
            this.Lbl_RowAddDel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowAddDel.AutoSize = true;
            this.Lbl_RowAddDel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.RowCount;
            this.Lbl_RowAddDel.Location = new System.Drawing.Point(135, 9);
            this.Lbl_RowAddDel.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_RowAddDel.Name = "Lbl_RowAddDel";
            this.Lbl_RowAddDel.Size = new System.Drawing.Size(30, 18);
            this.Lbl_RowAddDel.TabIndex = 2;
            this.Lbl_RowAddDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Btn_AddRow
            // 
            this.Btn_AddRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_AddRow.Location = new System.Drawing.Point(171, 4);
            this.Btn_AddRow.Name = "Btn_AddRow";
            this.Btn_AddRow.Size = new System.Drawing.Size(24, 28);
            this.Btn_AddRow.TabIndex = 3;
            this.Btn_AddRow.Text = "+";
            this.Btn_AddRow.Click += new System.EventHandler(this.Btn_ShijishoMeisaiAddRow_Click);
            // 
            // Btn_DelLastRow
            // 
            this.Btn_DelLastRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_DelLastRow.Location = new System.Drawing.Point(201, 4);
            this.Btn_DelLastRow.Name = "Btn_DelLastRow";
            this.Btn_DelLastRow.Size = new System.Drawing.Size(24, 28);
            this.Btn_DelLastRow.TabIndex = 4;
            this.Btn_DelLastRow.Text = "－";
            this.Btn_DelLastRow.Click += new System.EventHandler(this.Btn_DelLastRow_Click);
            // 
            // Spr_ShijishoMeisai
            // 
            this.Spr_ShijishoMeisai.AccessibleDescription = "Spr_ShijishoMeisai, Sheet1, Row 0, Column 0, ";
            this.Spr_ShijishoMeisai.AllowUserZoom = false;
            this.Lay_Display.SetColumnSpan(this.Spr_ShijishoMeisai, 2);
            this.Spr_ShijishoMeisai.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_ShijishoMeisai.DisplayControled = false;
            this.Spr_ShijishoMeisai.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_ShijishoMeisai.FocusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            this.Spr_ShijishoMeisai.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Spr_ShijishoMeisai.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_ShijishoMeisai.HorizontalScrollBar.Name = "";
            this.Spr_ShijishoMeisai.HorizontalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spr_ShijishoMeisai.Location = new System.Drawing.Point(3, 414);
            this.Spr_ShijishoMeisai.MinimumSize = new System.Drawing.Size(800, 100);
            this.Spr_ShijishoMeisai.Name = "Spr_ShijishoMeisai";
            this.Spr_ShijishoMeisai.NoSortColumnIndex = new int[0];
            this.Spr_ShijishoMeisai.PerpetuationSerialId = null;
            this.Spr_ShijishoMeisai.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_ShijishoMeisai.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_ShijishoMeisai_Sheet1});
            this.Spr_ShijishoMeisai.Size = new System.Drawing.Size(1119, 100);
            this.Spr_ShijishoMeisai.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_ShijishoMeisai.TabIndex = 5;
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
            FarPoint.Win.Spread.InputMap spr_ShijishoMeisai_InputMap = new FarPoint.Win.Spread.InputMap();
            spr_ShijishoMeisai_InputMap.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            spr_ShijishoMeisai_InputMap.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearSelectedCells);
            spr_ShijishoMeisai_InputMap.Parent = new FarPoint.Win.Spread.InputMap();
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.None);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.None);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            spr_ShijishoMeisai_InputMap.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_ShijishoMeisai.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, spr_ShijishoMeisai_InputMap);
            FarPoint.Win.Spread.InputMap spr_ShijishoMeisai_InputMap_1 = new FarPoint.Win.Spread.InputMap();
            spr_ShijishoMeisai_InputMap_1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            spr_ShijishoMeisai_InputMap_1.Parent = new FarPoint.Win.Spread.InputMap();
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            spr_ShijishoMeisai_InputMap_1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_ShijishoMeisai.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, spr_ShijishoMeisai_InputMap_1);
            // 
            // Spr_ShijishoMeisai_Sheet1
            // 
            this.Spr_ShijishoMeisai_Sheet1.Reset();
            this.Spr_ShijishoMeisai_Sheet1.SheetName = "Sheet1";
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
            this.Spr_ShijishoMeisai_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Img_Tokki
            // 
            this.Img_Tokki.Location = new System.Drawing.Point(3, 520);
            this.Img_Tokki.Name = "Img_Tokki";
            this.Img_Tokki.Size = new System.Drawing.Size(16, 16);
            this.Img_Tokki.TabIndex = 6;
            this.Img_Tokki.TabStop = false;
            this.Img_Tokki.Click += new System.EventHandler(this.Img_ShijishoHeader_Click);
            // 
            // Lbl_Tokki
            // 
            this.Lbl_Tokki.AutoSize = true;
            this.Lbl_Tokki.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HikaeJiko;
            this.Lbl_Tokki.Location = new System.Drawing.Point(25, 517);
            this.Lbl_Tokki.Name = "Lbl_Tokki";
            this.Lbl_Tokki.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Tokki.TabIndex = 7;
            // 
            // Txt_Tokki
            // 
            this.Txt_Tokki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_Tokki.Location = new System.Drawing.Point(25, 542);
            this.Txt_Tokki.MaxLength = 3000;
            this.Txt_Tokki.MinimumSize = new System.Drawing.Size(4, 100);
            this.Txt_Tokki.Multiline = true;
            this.Txt_Tokki.Name = "Txt_Tokki";
            this.Txt_Tokki.Placeholder = "";
            this.Txt_Tokki.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_Tokki.Size = new System.Drawing.Size(1097, 120);
            this.Txt_Tokki.TabIndex = 8;
            this.Txt_Tokki.WordWrap = false;
            // 
            // Img_SeisakuOrder
            // 
            this.Img_SeisakuOrder.Location = new System.Drawing.Point(3, 668);
            this.Img_SeisakuOrder.Name = "Img_SeisakuOrder";
            this.Img_SeisakuOrder.Size = new System.Drawing.Size(16, 16);
            this.Img_SeisakuOrder.TabIndex = 9;
            this.Img_SeisakuOrder.TabStop = false;
            this.Img_SeisakuOrder.Click += new System.EventHandler(this.Img_ShijishoHeader_Click);
            // 
            // Lbl_SeisakuOrder
            // 
            this.Lbl_SeisakuOrder.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SeisakuOrder.AutoSize = true;
            this.Lbl_SeisakuOrder.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SeisakuOrder;
            this.Lbl_SeisakuOrder.Location = new System.Drawing.Point(25, 667);
            this.Lbl_SeisakuOrder.Name = "Lbl_SeisakuOrder";
            this.Lbl_SeisakuOrder.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SeisakuOrder.TabIndex = 10;
            // 
            // Grp_SeisakuOrder
            // 
            this.Grp_SeisakuOrder.Controls.Add(this.Lay_SeisakuOrder);
            this.Grp_SeisakuOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_SeisakuOrder.Location = new System.Drawing.Point(25, 690);
            this.Grp_SeisakuOrder.Name = "Grp_SeisakuOrder";
            this.Grp_SeisakuOrder.Size = new System.Drawing.Size(1097, 170);
            this.Grp_SeisakuOrder.TabIndex = 11;
            this.Grp_SeisakuOrder.TabStop = false;
            // 
            // Lay_SeisakuOrder
            // 
            this.Lay_SeisakuOrder.AutoSize = true;
            this.Lay_SeisakuOrder.ColumnCount = 2;
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_SeisakuOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_SeisakuOrder.Controls.Add(this.Lbl_ExcelFileTitle, 0, 0);
            this.Lay_SeisakuOrder.Controls.Add(this.Con_AddedFiles, 1, 0);
            this.Lay_SeisakuOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_SeisakuOrder.Location = new System.Drawing.Point(3, 21);
            this.Lay_SeisakuOrder.Name = "Lay_SeisakuOrder";
            this.Lay_SeisakuOrder.RowCount = 1;
            this.Lay_SeisakuOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_SeisakuOrder.Size = new System.Drawing.Size(1091, 146);
            this.Lay_SeisakuOrder.TabIndex = 0;
            // 
            // Lbl_ExcelFileTitle
            // 
            this.Lbl_ExcelFileTitle.AutoSize = true;
            this.Lbl_ExcelFileTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ExcelFile;
            this.Lbl_ExcelFileTitle.Location = new System.Drawing.Point(3, 1);
            this.Lbl_ExcelFileTitle.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ExcelFileTitle.Name = "Lbl_ExcelFileTitle";
            this.Lbl_ExcelFileTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ExcelFileTitle.TabIndex = 0;
            // 
            // Con_AddedFiles
            // 
            this.Con_AddedFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Con_AddedFiles.Location = new System.Drawing.Point(9, 3);
            this.Con_AddedFiles.MinimumSize = new System.Drawing.Size(0, 140);
            this.Con_AddedFiles.Name = "Con_AddedFiles";
            this.Con_AddedFiles.Size = new System.Drawing.Size(1079, 140);
            this.Con_AddedFiles.TabIndex = 1;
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
            this.Lay_BtnBase.Location = new System.Drawing.Point(25, 866);
            this.Lay_BtnBase.Name = "Lay_BtnBase";
            this.Lay_BtnBase.Size = new System.Drawing.Size(1097, 36);
            this.Lay_BtnBase.TabIndex = 12;
            this.Lay_BtnBase.WrapContents = false;
            // 
            // Btn_TempSave
            // 
            this.Btn_TempSave.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_TempSave.AutoSize = true;
            this.Btn_TempSave.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Syoki;
            this.Btn_TempSave.Location = new System.Drawing.Point(3, 3);
            this.Btn_TempSave.Name = "Btn_TempSave";
            this.Btn_TempSave.Size = new System.Drawing.Size(100, 30);
            this.Btn_TempSave.TabIndex = 0;
            this.Btn_TempSave.Click += new System.EventHandler(this.Save_ClickAsync);
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Regist.AutoSize = true;
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Kakunin;
            this.Btn_Regist.Location = new System.Drawing.Point(109, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(100, 30);
            this.Btn_Regist.TabIndex = 1;
            this.Btn_Regist.Click += new System.EventHandler(this.BaseForm_Shown);
            // 
            // Btn_PreviewPDF
            // 
            this.Btn_PreviewPDF.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_PreviewPDF.AutoSize = true;
            this.Btn_PreviewPDF.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PdfZensho;
            this.Btn_PreviewPDF.Location = new System.Drawing.Point(215, 3);
            this.Btn_PreviewPDF.Name = "Btn_PreviewPDF";
            this.Btn_PreviewPDF.Size = new System.Drawing.Size(100, 30);
            this.Btn_PreviewPDF.TabIndex = 2;
            this.Btn_PreviewPDF.Click += new System.EventHandler(this.Preview_ClickAsync);
            // 
            // Btn_CopyRequest
            // 
            this.Btn_CopyRequest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_CopyRequest.AutoSize = true;
            this.Btn_CopyRequest.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DataCopy;
            this.Btn_CopyRequest.Location = new System.Drawing.Point(321, 3);
            this.Btn_CopyRequest.Name = "Btn_CopyRequest";
            this.Btn_CopyRequest.Size = new System.Drawing.Size(100, 30);
            this.Btn_CopyRequest.TabIndex = 3;
            this.Btn_CopyRequest.Click += new System.EventHandler(this.Btn_CopyRequest_Click);
            // 
            // Btn_OutputCsv
            // 
            this.Btn_OutputCsv.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_OutputCsv.AutoSize = true;
            this.Btn_OutputCsv.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CsvOut;
            this.Btn_OutputCsv.Location = new System.Drawing.Point(427, 3);
            this.Btn_OutputCsv.Name = "Btn_OutputCsv";
            this.Btn_OutputCsv.Size = new System.Drawing.Size(100, 30);
            this.Btn_OutputCsv.TabIndex = 4;
            this.Btn_OutputCsv.Click += new System.EventHandler(this.Btn_ShijishoOutputCSV_Click);
            // 
            // Btn_ImportCSV
            // 
            this.Btn_ImportCSV.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_ImportCSV.AutoSize = true;
            this.Btn_ImportCSV.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CsvIn;
            this.Btn_ImportCSV.Location = new System.Drawing.Point(533, 3);
            this.Btn_ImportCSV.Name = "Btn_ImportCSV";
            this.Btn_ImportCSV.Size = new System.Drawing.Size(100, 30);
            this.Btn_ImportCSV.TabIndex = 5;
            this.Btn_ImportCSV.Click += new System.EventHandler(this.Btn_ShijishoInputCSV_Click);
            // 
            // Btn_ImportShijishoExcel
            // 
            this.Btn_ImportShijishoExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_ImportShijishoExcel.AutoSize = true;
            this.Btn_ImportShijishoExcel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ExcelIn;
            this.Btn_ImportShijishoExcel.Location = new System.Drawing.Point(639, 3);
            this.Btn_ImportShijishoExcel.Name = "Btn_ImportShijishoExcel";
            this.Btn_ImportShijishoExcel.Size = new System.Drawing.Size(100, 30);
            this.Btn_ImportShijishoExcel.TabIndex = 6;
            this.Btn_ImportShijishoExcel.Click += new System.EventHandler(this.Btn_ShijishoInputCSVZentai_Click);
            // 
            // Pnl_WaitMessage
            // 
            this.Pnl_WaitMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_WaitMessage.Controls.Add(this.Pgb_Conversion);
            this.Pnl_WaitMessage.Controls.Add(this.Lbl_WaitingStatus);
            this.Pnl_WaitMessage.Controls.Add(this.Lbl_WaitMessage);
            this.Pnl_WaitMessage.Location = new System.Drawing.Point(356, 339);
            this.Pnl_WaitMessage.Name = "Pnl_WaitMessage";
            this.Pnl_WaitMessage.Size = new System.Drawing.Size(403, 208);
            this.Pnl_WaitMessage.TabIndex = 1;
            this.Pnl_WaitMessage.Visible = false;
            // 
            // Pgb_Conversion
            // 
            this.Pgb_Conversion.Location = new System.Drawing.Point(9, 154);
            this.Pgb_Conversion.Name = "Pgb_Conversion";
            this.Pgb_Conversion.Size = new System.Drawing.Size(385, 29);
            this.Pgb_Conversion.TabIndex = 2;
            // 
            // Lbl_WaitingStatus
            // 
            this.Lbl_WaitingStatus.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.Lbl_WaitingStatus.Location = new System.Drawing.Point(11, 77);
            this.Lbl_WaitingStatus.Name = "Lbl_WaitingStatus";
            this.Lbl_WaitingStatus.Size = new System.Drawing.Size(378, 45);
            this.Lbl_WaitingStatus.TabIndex = 1;
            // 
            // Lbl_WaitMessage
            // 
            this.Lbl_WaitMessage.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.Lbl_WaitMessage.Location = new System.Drawing.Point(10, 26);
            this.Lbl_WaitMessage.Name = "Lbl_WaitMessage";
            this.Lbl_WaitMessage.Size = new System.Drawing.Size(379, 42);
            this.Lbl_WaitMessage.TabIndex = 0;
            // 
            // GP0002A_Shijisho
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(1125, 930);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.GP0002A;
            this.KeyPreview = true;
            this.Name = "GP0002A_Shijisho";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusMessage = "";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GP0002A_Shijisho_FormClosing);
            this.Load += new System.EventHandler(this.Common_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Lay_Display.ResumeLayout(false);
            this.Lay_Display.PerformLayout();
            this.Lay_Top.ResumeLayout(false);
            this.Lay_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ShijishoHeader)).EndInit();
            this.Grp_ShijishoHeader.ResumeLayout(false);
            this.Lay_Header.ResumeLayout(false);
            this.Lay_Header.PerformLayout();
            this.Lay_Sakuban.ResumeLayout(false);
            this.Lay_Sakuban.PerformLayout();
            this.Lay_Jisshi.ResumeLayout(false);
            this.Lay_Jisshi.PerformLayout();
            this.Lay_GenzuTeisei.ResumeLayout(false);
            this.Lay_GenzuTeisei.PerformLayout();
            this.Pnl_Mail.ResumeLayout(false);
            this.Pnl_Mail.PerformLayout();
            this.Lay_Header_TopRight.ResumeLayout(false);
            this.Lay_Header_TopRight.PerformLayout();
            this.Lay_Haifusaki.ResumeLayout(false);
            this.Lay_Haifusaki.PerformLayout();
            this.Lay_Center.ResumeLayout(false);
            this.Lay_Center.PerformLayout();
            this.Lay_Center_Left.ResumeLayout(false);
            this.Lay_Center_Left.PerformLayout();
            this.Lay_Daisu.ResumeLayout(false);
            this.Lay_Daisu.PerformLayout();
            this.Lay_Center_Right.ResumeLayout(false);
            this.Lay_Center_Right.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Tokki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_SeisakuOrder)).EndInit();
            this.Grp_SeisakuOrder.ResumeLayout(false);
            this.Grp_SeisakuOrder.PerformLayout();
            this.Lay_SeisakuOrder.ResumeLayout(false);
            this.Lay_SeisakuOrder.PerformLayout();
            this.Lay_BtnBase.ResumeLayout(false);
            this.Lay_BtnBase.PerformLayout();
            this.Pnl_WaitMessage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
