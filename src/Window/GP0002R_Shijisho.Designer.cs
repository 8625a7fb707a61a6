using System.Drawing;
using System.Windows.Forms;
using DrawingManagement.Form;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;

namespace DrawingManagementParking.Window
{
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 設計から見えるForm初期化用メソッド
        /// </summary>
        private void InitializeComponent()
        {
            // FarPoin 標準設定
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Lay_Display = new TableLayoutPanel();
            this.Lay_Top = new TableLayoutPanel();
            this.Lbl_ShijishoNo = new DmsLabel();
            this.Lbl_View_Katashiki = new DmsLabel();
            this.Txt_View_Katashiki = new DmsTextBox();
            this.Img_ShijishoHeader = new PictureBox();
            this.Lbl_ShijishoHeader = new DmsLabel();
            this.Grp_ShijishoHeader = new DmsRadioGroup();
            this.Lay_Header = new TableLayoutPanel();
            this.Lbl_SeihinKbnTitle = new DmsLabel();
            this.Lay_SeihinKbn = new FlowLayoutPanel();
            this.Cmb_SeihinKbn = new DmsComboBox();
            this.Lbl_BunshoTitle = new DmsLabel();
            this.Cmb_Bunsho = new DmsComboBox();
            this.Lbl_Assy = new DmsLabel();
            this.Cmb_AssyCode = new DmsComboBox();
            this.Lbl_Kanri = new DmsLabel();
            this.Cmb_KanriCode = new DmsComboBox();
            this.Lbl_SakubanTitle = new DmsLabel();
            this.Lay_Sakuban = new FlowLayoutPanel();
            this.Txt_Sakuban = new DmsTextBox();
            this.Txt_Magoban = new DmsTextBox();
            this.Txt_Tehaiseqno = new DmsTextBox();
            this.Btn_SakubanDaicho = new DmsButton();
            this.Btn_Saiban = new DmsButton();
            this.Lbl_ShijishoNoYobidashi = new DmsLabel();
            this.Txt_ShijishoNoYobidashi = new DmsTextBox();
            this.Btn_ShijishoNoYobidashi = new DmsButton();
            this.Lbl_Suetsuke = new DmsLabel();
            this.Pnl_Suetsuke = new FlowLayoutPanel();
            this.Rdb_SuetsukeYo = new DmsRadioButton();
            this.Rdb_SuetsukeHi = new DmsRadioButton();
            this.Lbl_Hoshu = new DmsLabel();
            this.Pnl_Hoshu = new FlowLayoutPanel();
            this.Rdb_HoshuHi = new DmsRadioButton();
            this.Rdb_HoshuYo = new DmsRadioButton();
            this.Lbl_JisshiTitle = new DmsLabel();
            this.Lay_Jisshi = new FlowLayoutPanel();
            this.Txt_Jisshi = new DmsTextBox();
            this.Lbl_FuryoCode = new DmsLabel();
            this.Cmb_BadCode = new DmsComboBox();
            this.Lbl_HakkoNameTitle = new DmsLabel();
            this.Txt_HakkoName = new DmsTextBox();
            this.Lbl_HyomenShori = new DmsLabel();
            this.Txt_HyomenShori = new DmsTextBox();
            this.Lbl_HakkoRiyuTitle = new DmsLabel();
            this.Txt_HakkoRiyu = new DmsTextBox();
            this.Lbl_KiboNokiTitle = new DmsLabel();
            this.Date_KiboNoki = new DmsDate();
            this.Lbl_GenpinShori = new DmsLabel();
            this.Cmb_GenpinShori = new DmsComboBox();
            this.Lbl_maileHaishin = new DmsLabel();
            this.Pnl_Mail = new FlowLayoutPanel();
            this.Chk_MaileHaishin = new DmsCheckbox();
            this.Lbl_MaileHaishinMessage = new DmsLabel();
            this.Lbl_TehaiShizi = new DmsLabel();
            this.Pnl_TehaiShizi = new FlowLayoutPanel();
            this.Rdb_TehaiShiziKanryo = new DmsRadioButton();
            this.Rdb_TehaiShiziTotyu = new DmsRadioButton();
            this.Lbl_HaifusakiTitle = new DmsLabel();
            this.Lay_Haifusaki = new FlowLayoutPanel();
            this.Lay_Header_TopRight = new TableLayoutPanel();
            this.Lbl_TourokuStatusTitle = new DmsLabel();
            this.Lbl_TourokuStatusName = new DmsLabel();
            this.Lbl_ShoninStatusTitle = new DmsLabel();
            this.Lbl_ShoninStatusName = new DmsLabel();
            this.Lbl_ShoniDateTitle = new DmsLabel();
            this.Lbl_ShoninDate = new DmsLabel();
            this.Lbl_KatashikiTitle = new DmsLabel();
            this.Txt_Katashiki = new DmsTextBox();
            this.Lbl_NonyusakiTitle = new DmsLabel();
            this.Txt_Nonyusaki = new DmsTextBox();
            this.Lbl_KanrenShijishoTitle = new DmsLabel();
            this.Txt_KanrenShijishoNo1 = new DmsTextBox();
            this.Txt_KanrenShijishoNo2 = new DmsTextBox();
            this.Txt_KanrenShijishoNo3 = new DmsTextBox();
            this.Txt_HaifuHikae = new DmsTextBox();
            this.Txt_Haifu2Name = new DmsTextBox();
            this.Txt_Haifu2 = new DmsTextBox();
            this.Txt_Haifu3Name = new DmsTextBox();
            this.Txt_Haifu3 = new DmsTextBox();
            this.Txt_Haifu4Name = new DmsTextBox();
            this.Txt_Haifu4 = new DmsTextBox();
            this.Txt_Haifu5Name = new DmsTextBox();
            this.Txt_Haifu5 = new DmsTextBox();
            this.Txt_Haifu6Name = new DmsTextBox();
            this.Txt_Haifu6 = new DmsTextBox();
            this.Txt_Haifu7Name = new DmsTextBox();
            this.Txt_Haifu7 = new DmsTextBox();
            this.Txt_Haifu8Name = new DmsTextBox();
            this.Txt_Haifu8 = new DmsTextBox();
            this.Txt_Haifu9Name = new DmsTextBox();
            this.Txt_Haifu9 = new DmsTextBox();
            this.Lbl_HaifuHikae = new DmsLabel();
            this.Img_Sagyo = new PictureBox();
            this.Lbl_Sagyo = new DmsLabel();
            this.Grp_Sagyo = new DmsRadioGroup();
            this.Lay_Sagyo = new TableLayoutPanel();
            this.Lbl_SagyoA_Goki = new DmsLabel();
            this.Lbl_SagyoA_Kanri = new DmsLabel();
            this.Lbl_SagyoB_Goki = new DmsLabel();
            this.Lbl_SagyoB_Kanri = new DmsLabel();
            this.Lbl_SagyoA = new DmsLabel();
            this.Txt_SagyoA_Goki = new DmsTextBox();
            this.Txt_SagyoA_Kanri = new DmsTextBox();
            this.Lbl_SagyoB = new DmsLabel();
            this.Txt_SagyoB_Goki = new DmsTextBox();
            this.Txt_SagyoB_Kanri = new DmsTextBox();
            this.Lbl_SagyoC_Goki = new DmsLabel();
            this.Lbl_SagyoC_Kanri = new DmsLabel();
            this.Lbl_SagyoD_Goki = new DmsLabel();
            this.Lbl_SagyoD_Kanri = new DmsLabel();
            this.Lbl_SagyoC = new DmsLabel();
            this.Txt_SagyoC_Goki = new DmsTextBox();
            this.Txt_SagyoC_Kanri = new DmsTextBox();
            this.Lbl_SagyoD = new DmsLabel();
            this.Txt_SagyoD_Goki = new DmsTextBox();
            this.Txt_SagyoD_Kanri = new DmsTextBox();
            this.Btn_SakubanBKSearch = new DmsButton();
            this.Btn_BKSetsubiSearch = new DmsButton();
            this.Lay_Center = new TableLayoutPanel();
            this.Lay_Center_Left = new FlowLayoutPanel();
            this.Lay_Daisu = new FlowLayoutPanel();
            this.Lbl_DaisuTitle = new DmsLabel();
            this.Lbl_DaisuDTitle = new DmsLabel();
            this.Txt_DaisuD = new DmsTextBox();
            this.Lbl_DaisuCTitle = new DmsLabel();
            this.Txt_DaisuC = new DmsTextBox();
            this.Lbl_DaisuBTitle = new DmsLabel();
            this.Txt_DaisuB = new DmsTextBox();
            this.Lbl_DaisuATitle = new DmsLabel();
            this.Txt_DaisuA = new DmsTextBox();
            this.Lbl_mailTehaiGroup = new DmsLabel();
            this.Cmb_MailHaishinGroup = new DmsComboBox();
            this.Lay_Center_Right = new TableLayoutPanel();
            this.Btn_TehaiIraiImport = new DmsButton();
            this.Lbl_RowAddDel = new DmsLabel();
            this.Btn_AddRow = new DmsButton();
            this.Btn_DelLastRow = new DmsButton();
            this.Lbl_Hanrei = new DmsLabel();
            this.Spr_ShijishoMeisai = new DmsSpread();
            this.Spr_ShijishoMeisai_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Img_Tokki = new PictureBox();
            this.Lbl_Tokki = new DmsLabel();
            this.Txt_Tokki = new DmsTextBox();
            this.Img_SeisakuOrder = new PictureBox();
            this.Lbl_SeisakuOrder = new DmsLabel();
            this.Grp_SeisakuOrder = new DmsRadioGroup();
            this.Lay_SeisakuOrder = new TableLayoutPanel();
            this.Lbl_ExcelFileTitle = new DmsLabel();
            this.Con_AddedFiles = new UcUploadAddedFiles();
            this.Lay_BtnBase = new FlowLayoutPanel();
            this.Btn_TempSave = new DmsButton();
            this.Btn_Regist = new DmsButton();
            this.Btn_PreviewPDF = new DmsButton();
            this.Btn_CopyRequest = new DmsButton();
            this.Btn_OutputCsv = new DmsButton();
            this.Btn_ImportCSV = new DmsButton();
            this.Pnl_WaitMessage = new DmsPanel();
            this.Lbl_WaitMessage = new DmsLabel();
            this.Lbl_WaitingStatus = new DmsLabel();
            this.Pgb_Conversion = new ProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.Img_ShijishoHeader)).BeginInit();
            this.panel.SuspendLayout();
            this.Grp_ShijishoHeader.SuspendLayout();
            this.Grp_Sagyo.SuspendLayout();
            this.Pnl_WaitMessage.SuspendLayout();
            this.Pnl_Mail.SuspendLayout();
            this.Pnl_TehaiShizi.SuspendLayout();
            this.Lay_SeisakuOrder.SuspendLayout();
            this.Lay_Sagyo.SuspendLayout();
            this.Lay_Sakuban.SuspendLayout();
            this.Pnl_Suetsuke.SuspendLayout();
            this.Pnl_Hoshu.SuspendLayout();
            this.Lay_Center.SuspendLayout();
            this.Lay_Center_Left.SuspendLayout();
            this.Lay_Center_Right.SuspendLayout();
            this.Lay_Daisu.SuspendLayout();
            this.Lay_Header.SuspendLayout();
            this.Lay_Header_TopRight.SuspendLayout();
            this.Lay_SeihinKbn.SuspendLayout();
            this.Lay_Jisshi.SuspendLayout();
            this.Lay_Display.SuspendLayout();
            this.Lay_Top.SuspendLayout();
            this.Lay_Haifusaki.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Sagyo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai_Sheet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Tokki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_SeisakuOrder)).BeginInit();
            this.Grp_SeisakuOrder.SuspendLayout();
            this.Lay_BtnBase.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_WaitMessage);
            this.panel.Controls.Add(this.Lay_Display);
            this.panel.Size = new System.Drawing.Size(1182, 936);
            // 
            // Lay_Display
            // 
            this.Lay_Display.AutoScroll = true;
            this.Lay_Display.AutoSize = true;
            this.Lay_Display.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Lay_Display.ColumnCount = 2;
            this.Lay_Display.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            this.Lay_Display.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Display.Controls.Add(this.Lay_Top, 1, 0);
            this.Lay_Display.Controls.Add(this.Img_ShijishoHeader, 0, 1);
            this.Lay_Display.Controls.Add(this.Lbl_ShijishoHeader, 1, 1);
            this.Lay_Display.Controls.Add(this.Grp_ShijishoHeader, 1, 2);
            this.Lay_Display.Controls.Add(this.Img_Sagyo, 0, 3);
            this.Lay_Display.Controls.Add(this.Lbl_Sagyo, 1, 3);
            this.Lay_Display.Controls.Add(this.Grp_Sagyo, 1, 4);
            this.Lay_Display.Controls.Add(this.Lay_Center, 1, 5);
            this.Lay_Display.Controls.Add(this.Spr_ShijishoMeisai, 0, 6);
            this.Lay_Display.Controls.Add(this.Img_Tokki, 0, 7);
            this.Lay_Display.Controls.Add(this.Lbl_Tokki, 1, 7);
            this.Lay_Display.Controls.Add(this.Txt_Tokki, 1, 8);
            this.Lay_Display.Controls.Add(this.Img_SeisakuOrder, 0, 9);
            this.Lay_Display.Controls.Add(this.Lbl_SeisakuOrder, 1, 9);
            this.Lay_Display.Controls.Add(this.Grp_SeisakuOrder, 1, 10);
            this.Lay_Display.Controls.Add(this.Lay_BtnBase, 1, 11);
            this.Lay_Display.Location = new Point(0, 0);
            this.Lay_Display.Margin = new Padding(0, 3, 0, 3);
            this.Lay_Display.Name = "Lay_Display";
            this.Lay_Display.RowCount = 12;

            this.Lay_Display.RowStyles.Add(new RowStyle(SizeType.Absolute, 33F));
            this.Lay_Display.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.Lay_Display.RowStyles.Add(new RowStyle());
            this.Lay_Display.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.Lay_Display.RowStyles.Add(new RowStyle());
            this.Lay_Display.RowStyles.Add(new RowStyle());
            this.Lay_Display.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Lay_Display.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.Lay_Display.RowStyles.Add(new RowStyle());
            this.Lay_Display.RowStyles.Add(new RowStyle(SizeType.Absolute, 22F));
            this.Lay_Display.RowStyles.Add(new RowStyle());
            this.Lay_Display.RowStyles.Add(new RowStyle());
            this.Lay_Display.Size = new Size(1179, 1094);
            this.Lay_Display.TabIndex = 0;
            // 
            // Lay_Top
            // 
            this.Lay_Top.BackColor = Color.Silver;
            this.Lay_Top.ColumnCount = 4;
            this.Lay_Top.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Top.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Lay_Top.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.Lay_Top.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 200F));
            this.Lay_Top.Controls.Add(this.Lbl_ShijishoNo, 0, 0);
            this.Lay_Top.Controls.Add(this.Lbl_View_Katashiki, 2, 0);
            this.Lay_Top.Controls.Add(this.Txt_View_Katashiki, 3, 0);
            this.Lay_Top.Dock = DockStyle.Fill;
            this.Lay_Top.Location = new Point(22, 0);
            this.Lay_Top.Margin = new Padding(0);
            this.Lay_Top.Name = "Lay_Top";
            this.Lay_Top.RowCount = 1;
            this.Lay_Top.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.Lay_Top.Size = new Size(1157, 33);
            this.Lay_Top.TabIndex = 0;
            // 
            // Lbl_ShijishoNo
            // 
            this.Lbl_ShijishoNo.AutoSize = true;
            this.Lbl_ShijishoNo.Dock = DockStyle.Fill;
            this.Lbl_ShijishoNo.Font = new Font("メイリオ", 15.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_ShijishoNo.Location = new Point(3, 1);
            this.Lbl_ShijishoNo.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_ShijishoNo.Name = "Lbl_ShijishoNo";
            this.Lbl_ShijishoNo.Size = new Size(1, 33);
            this.Lbl_ShijishoNo.TabIndex = 0;
            // 
            // Lbl_View_Katashiki
            // 
            this.Lbl_View_Katashiki.Anchor = AnchorStyles.Left;
            this.Lbl_View_Katashiki.AutoSize = true;
            this.Lbl_View_Katashiki.LabelTypeId = LabelId.形式;
            this.Lbl_View_Katashiki.Location = new Point(890, 8);
            this.Lbl_View_Katashiki.Name = "Lbl_View_Katashiki";
            this.Lbl_View_Katashiki.Size = new Size(0, 18);
            this.Lbl_View_Katashiki.TabIndex = 1;
            this.Lbl_View_Katashiki.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Txt_View_Katashiki
            // 
            this.Txt_View_Katashiki.Anchor = AnchorStyles.None;
            this.Txt_View_Katashiki.ImeMode = ImeMode.Off;
            this.Txt_View_Katashiki.Location = new Point(960, 5);
            this.Txt_View_Katashiki.Margin = new Padding(3, 1, 3, 1);
            this.Txt_View_Katashiki.Name = "Txt_View_Katashiki";
            this.Txt_View_Katashiki.Placeholder = "";
            this.Txt_View_Katashiki.Size = new Size(194, 24);
            this.Txt_View_Katashiki.TabIndex = 2;
            this.Txt_View_Katashiki.WordWrap = false;
            this.Txt_View_Katashiki.TextChanged += new System.EventHandler(this.Txt_View_Katashiki_TextChanged);
            // 
            // Img_ShijishoHeader
            // 
            this.Img_ShijishoHeader.Anchor = AnchorStyles.None;
            this.Img_ShijishoHeader.Location = new Point(3, 36);
            this.Img_ShijishoHeader.Name = "Img_ShijishoHeader";
            this.Img_ShijishoHeader.Size = new Size(16, 16);
            this.Img_ShijishoHeader.TabIndex = 1;
            this.Img_ShijishoHeader.TabStop = false;
            this.Img_ShijishoHeader.Click += new System.EventHandler(this.Img_Click);
            // 
            // Lbl_ShijishoHeader
            // 
            this.Lbl_ShijishoHeader.Anchor = AnchorStyles.Left;
            this.Lbl_ShijishoHeader.AutoSize = true;
            this.Lbl_ShijishoHeader.LabelTypeId = LabelId.指図票ヘッダ部;
            this.Lbl_ShijishoHeader.Location = new Point(25, 35);
            this.Lbl_ShijishoHeader.Name = "Lbl_ShijishoHeader";
            this.Lbl_ShijishoHeader.Size = new Size(0, 18);
            this.Lbl_ShijishoHeader.TabIndex = 2;
            // 
            // Grp_ShijishoHeader
            // 
            this.Grp_ShijishoHeader.Controls.Add(this.Lay_Header);
            this.Grp_ShijishoHeader.Location = new Point(25, 58);
            this.Grp_ShijishoHeader.Name = "Grp_ShijishoHeader";
            this.Grp_ShijishoHeader.Size = new Size(1125, 310);
            this.Grp_ShijishoHeader.TabIndex = 3;
            this.Grp_ShijishoHeader.TabStop = false;
            // 
            // Lay_Header
            // 
            this.Lay_Header.ColumnCount = 5;
            this.Lay_Header.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Header.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38.90298F));
            this.Lay_Header.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 18.6885F));
            this.Lay_Header.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42.40852F));
            this.Lay_Header.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Header.Controls.Add(this.Lbl_SeihinKbnTitle, 0, 0);
            this.Lay_Header.Controls.Add(this.Lay_SeihinKbn, 1, 0);
            this.Lay_Header.Controls.Add(this.Lbl_SakubanTitle, 0, 1);
            this.Lay_Header.Controls.Add(this.Lay_Sakuban, 1, 1);
            this.Lay_Header.Controls.Add(this.Lbl_JisshiTitle, 0, 2);
            this.Lay_Header.Controls.Add(this.Lay_Jisshi, 1, 2);
            this.Lay_Header.Controls.Add(this.Lbl_FuryoCode, 2, 2);
            this.Lay_Header.Controls.Add(this.Cmb_BadCode, 3, 2);
            this.Lay_Header.Controls.Add(this.Lbl_HakkoNameTitle, 0, 3);
            this.Lay_Header.Controls.Add(this.Txt_HakkoName, 1, 3);
            this.Lay_Header.Controls.Add(this.Lbl_HyomenShori, 2, 3);
            this.Lay_Header.Controls.Add(this.Txt_HyomenShori, 3, 3);
            this.Lay_Header.Controls.Add(this.Lbl_HakkoRiyuTitle, 0, 4);
            this.Lay_Header.Controls.Add(this.Txt_HakkoRiyu, 1, 4);
            this.Lay_Header.Controls.Add(this.Lbl_KiboNokiTitle, 0, 5);
            this.Lay_Header.Controls.Add(this.Date_KiboNoki, 1, 5);
            this.Lay_Header.Controls.Add(this.Lbl_GenpinShori, 2, 5);
            this.Lay_Header.Controls.Add(this.Cmb_GenpinShori, 3, 5);
            this.Lay_Header.Controls.Add(this.Lbl_maileHaishin, 0, 6);
            this.Lay_Header.Controls.Add(this.Pnl_Mail, 1, 6);
            this.Lay_Header.Controls.Add(this.Lbl_TehaiShizi, 0, 7);
            this.Lay_Header.Controls.Add(this.Pnl_TehaiShizi, 1, 7);
            this.Lay_Header.Controls.Add(this.Lay_Header_TopRight, 4, 0);
            this.Lay_Header.Controls.Add(this.Lbl_HaifusakiTitle, 0, 8);
            this.Lay_Header.Controls.Add(this.Lay_Haifusaki, 1, 8);
            this.Lay_Header.Dock = DockStyle.Fill;
            this.Lay_Header.Location = new Point(3, 21);
            this.Lay_Header.Name = "Lay_Header";
            this.Lay_Header.RowCount = 9;
            this.Lay_Header.RowStyles.Add(new RowStyle());
            this.Lay_Header.RowStyles.Add(new RowStyle());
            this.Lay_Header.RowStyles.Add(new RowStyle());
            this.Lay_Header.RowStyles.Add(new RowStyle());
            this.Lay_Header.RowStyles.Add(new RowStyle());
            this.Lay_Header.RowStyles.Add(new RowStyle());
            this.Lay_Header.RowStyles.Add(new RowStyle());
            this.Lay_Header.RowStyles.Add(new RowStyle());
            this.Lay_Header.RowStyles.Add(new RowStyle());
            this.Lay_Header.Size = new Size(1119, 286);
            this.Lay_Header.TabIndex = 0;
            // 
            // Lbl_SeihinKbnTitle
            // 
            this.Lbl_SeihinKbnTitle.Anchor = AnchorStyles.Left;
            this.Lbl_SeihinKbnTitle.AutoSize = true;
            this.Lbl_SeihinKbnTitle.LabelTypeId = LabelId.製品区分;
            this.Lbl_SeihinKbnTitle.Location = new Point(3, 5);
            this.Lbl_SeihinKbnTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SeihinKbnTitle.MinimumSize = new Size(30, 0);
            this.Lbl_SeihinKbnTitle.Name = "Lbl_SeihinKbnTitle";
            this.Lbl_SeihinKbnTitle.Size = new Size(30, 18);
            this.Lbl_SeihinKbnTitle.TabIndex = 0;
            // 
            // Lay_SeihinKbn
            // 
            this.Lay_Header.SetColumnSpan(this.Lay_SeihinKbn, 3);
            this.Lay_SeihinKbn.Controls.Add(this.Cmb_SeihinKbn);
            this.Lay_SeihinKbn.Controls.Add(this.Lbl_BunshoTitle);
            this.Lay_SeihinKbn.Controls.Add(this.Cmb_Bunsho);
            this.Lay_SeihinKbn.Controls.Add(this.Lbl_Assy);
            this.Lay_SeihinKbn.Controls.Add(this.Cmb_AssyCode);
            this.Lay_SeihinKbn.Controls.Add(this.Lbl_Kanri);
            this.Lay_SeihinKbn.Controls.Add(this.Cmb_KanriCode);
            this.Lay_SeihinKbn.Dock = DockStyle.Fill;
            this.Lay_SeihinKbn.Location = new Point(36, 0);
            this.Lay_SeihinKbn.Margin = new Padding(0);
            this.Lay_SeihinKbn.Name = "Lay_SeihinKbn";
            this.Lay_SeihinKbn.Size = new Size(759, 29);
            this.Lay_SeihinKbn.TabIndex = 1;
            // 
            // Cmb_SeihinKbn
            // 
            this.Cmb_SeihinKbn.Location = new Point(3, 3);
            this.Cmb_SeihinKbn.Name = "Cmb_SeihinKbn";
            this.Cmb_SeihinKbn.Size = new Size(121, 26);
            this.Cmb_SeihinKbn.TabIndex = 0;
            // 
            // Lbl_BunshoTitle
            // 
            this.Lbl_BunshoTitle.Anchor = AnchorStyles.Left;
            this.Lbl_BunshoTitle.AutoSize = true;
            this.Lbl_BunshoTitle.LabelTypeId = LabelId.文書;
            this.Lbl_BunshoTitle.Location = new Point(130, 7);
            this.Lbl_BunshoTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_BunshoTitle.Name = "Lbl_BunshoTitle";
            this.Lbl_BunshoTitle.Size = new Size(0, 18);
            this.Lbl_BunshoTitle.TabIndex = 1;
            // 
            // Cmb_Bunsho
            // 
            this.Cmb_Bunsho.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_Bunsho.FlatStyle = FlatStyle.Flat;
            this.Cmb_Bunsho.FormattingEnabled = true;
            this.Cmb_Bunsho.Location = new Point(136, 1);
            this.Cmb_Bunsho.Margin = new Padding(3, 1, 3, 1);
            this.Cmb_Bunsho.Name = "Cmb_Bunsho";
            this.Cmb_Bunsho.Size = new Size(100, 26);
            this.Cmb_Bunsho.TabIndex = 2;
            // 
            // Lbl_Assy
            // 
            this.Lbl_Assy.Anchor = AnchorStyles.Left;
            this.Lbl_Assy.AutoSize = true;
            this.Lbl_Assy.LabelTypeId = LabelId.アッシー区分;
            this.Lbl_Assy.Location = new Point(242, 7);
            this.Lbl_Assy.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_Assy.Name = "Lbl_Assy";
            this.Lbl_Assy.Size = new Size(0, 18);
            this.Lbl_Assy.TabIndex = 3;
            // 
            // Cmb_AssyCode
            // 
            this.Cmb_AssyCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.Cmb_AssyCode.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.Cmb_AssyCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_AssyCode.FlatStyle = FlatStyle.Flat;
            this.Cmb_AssyCode.FormattingEnabled = true;
            this.Cmb_AssyCode.Location = new Point(248, 1);
            this.Cmb_AssyCode.Margin = new Padding(3, 1, 3, 1);
            this.Cmb_AssyCode.Name = "Cmb_AssyCode";
            this.Cmb_AssyCode.Size = new Size(100, 26);
            this.Cmb_AssyCode.TabIndex = 4;
            this.Cmb_AssyCode.SelectedValueChanged += new System.EventHandler(this.Cmb_AssyCode_SelectedValueChanged);
            // 
            // Lbl_Kanri
            // 
            this.Lbl_Kanri.Anchor = AnchorStyles.Left;
            this.Lbl_Kanri.AutoSize = true;
            this.Lbl_Kanri.LabelTypeId = LabelId.管理区分;
            this.Lbl_Kanri.Location = new Point(354, 7);
            this.Lbl_Kanri.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_Kanri.Name = "Lbl_Kanri";
            this.Lbl_Kanri.Size = new Size(0, 18);
            this.Lbl_Kanri.TabIndex = 0;
            // 
            // Cmb_KanriCode
            // 
            this.Cmb_KanriCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.Cmb_KanriCode.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.Cmb_KanriCode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_KanriCode.FlatStyle = FlatStyle.Flat;
            this.Cmb_KanriCode.FormattingEnabled = true;
            this.Cmb_KanriCode.Location = new Point(360, 1);
            this.Cmb_KanriCode.Margin = new Padding(3, 1, 3, 1);
            this.Cmb_KanriCode.Name = "Cmb_KanriCode";
            this.Cmb_KanriCode.Size = new Size(100, 26);
            this.Cmb_KanriCode.TabIndex = 6;
            // 
            // Lbl_SakubanTitle
            // 
            this.Lbl_SakubanTitle.Anchor = AnchorStyles.Left;
            this.Lbl_SakubanTitle.AutoSize = true;
            this.Lbl_SakubanTitle.LabelTypeId = LabelId.作番;
            this.Lbl_SakubanTitle.Location = new Point(3, 38);
            this.Lbl_SakubanTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SakubanTitle.MinimumSize = new Size(30, 0);
            this.Lbl_SakubanTitle.Name = "Lbl_SakubanTitle";
            this.Lbl_SakubanTitle.Size = new Size(30, 18);
            this.Lbl_SakubanTitle.TabIndex = 2;
            // 
            // Lay_Sakuban
            // 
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
            this.Lay_Sakuban.Controls.Add(this.Lbl_Suetsuke);
            this.Lay_Sakuban.Controls.Add(this.Pnl_Suetsuke);
            this.Lay_Sakuban.Controls.Add(this.Lbl_Hoshu);
            this.Lay_Sakuban.Controls.Add(this.Pnl_Hoshu);
            this.Lay_Sakuban.Dock = DockStyle.Fill;
            this.Lay_Sakuban.Location = new Point(36, 29);
            this.Lay_Sakuban.Margin = new Padding(0);
            this.Lay_Sakuban.Name = "Lay_Sakuban";
            this.Lay_Sakuban.Size = new Size(759, 36);
            this.Lay_Sakuban.TabIndex = 3;
            // 
            // Txt_Sakuban
            // 
            this.Txt_Sakuban.Anchor = AnchorStyles.Left;
            this.Txt_Sakuban.CharacterCasing = CharacterCasing.Upper;
            this.Txt_Sakuban.ImeMode = ImeMode.Off;
            this.Txt_Sakuban.Location = new Point(3, 6);
            this.Txt_Sakuban.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Sakuban.Name = "Txt_Sakuban";
            this.Txt_Sakuban.Placeholder = "";
            this.Txt_Sakuban.Size = new Size(65, 24);
            this.Txt_Sakuban.TabIndex = 0;
            this.Txt_Sakuban.WordWrap = false;
            // 
            // Txt_Magoban
            // 
            this.Txt_Magoban.Anchor = AnchorStyles.Left;
            this.Txt_Magoban.ImeMode = ImeMode.Off;
            this.Txt_Magoban.Location = new Point(74, 6);
            this.Txt_Magoban.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Magoban.Name = "Txt_Magoban";
            this.Txt_Magoban.Placeholder = "";
            this.Txt_Magoban.Size = new Size(10, 24);
            this.Txt_Magoban.TabIndex = 1;
            this.Txt_Magoban.Visible = false;
            this.Txt_Magoban.WordWrap = false;
            // 
            // Txt_Tehaiseqno
            // 
            this.Txt_Tehaiseqno.Anchor = AnchorStyles.Left;
            this.Txt_Tehaiseqno.ImeMode = ImeMode.Off;
            this.Txt_Tehaiseqno.Location = new Point(90, 6);
            this.Txt_Tehaiseqno.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Tehaiseqno.Name = "Txt_Tehaiseqno";
            this.Txt_Tehaiseqno.Placeholder = "";
            this.Txt_Tehaiseqno.Size = new Size(10, 24);
            this.Txt_Tehaiseqno.TabIndex = 2;
            this.Txt_Tehaiseqno.Visible = false;
            this.Txt_Tehaiseqno.WordWrap = false;
            // 
            // Btn_SakubanDaicho
            // 
            this.Btn_SakubanDaicho.Anchor = AnchorStyles.Left;
            this.Btn_SakubanDaicho.AutoSize = true;
            this.Btn_SakubanDaicho.Font = new Font("メイリオ", 11.25F);
            this.Btn_SakubanDaicho.Image = global::DrawingManagementParking.Properties.Resources.search;
            this.Btn_SakubanDaicho.Location = new Point(106, 6);
            this.Btn_SakubanDaicho.Name = "Btn_SakubanDaicho";
            this.Btn_SakubanDaicho.Size = new Size(36, 24);
            this.Btn_SakubanDaicho.TabIndex = 3;
            this.Btn_SakubanDaicho.Click += new System.EventHandler(this.Btn_SakubanDaicho_Click);
            // 
            // Btn_Saiban
            // 
            this.Btn_Saiban.Anchor = AnchorStyles.Left;
            this.Btn_Saiban.AutoSize = true;
            this.Btn_Saiban.Font = new Font("メイリオ", 11.25F);
            this.Btn_Saiban.LabelTypeId = LabelId.採番;
            this.Btn_Saiban.Location = new Point(148, 3);
            this.Btn_Saiban.Name = "Btn_Saiban";
            this.Btn_Saiban.Size = new Size(30, 30);
            this.Btn_Saiban.TabIndex = 4;
            this.Btn_Saiban.Visible = false;
            this.Btn_Saiban.Click += new System.EventHandler(this.Btn_Saiban_Click);
            // 
            // Lbl_ShijishoNoYobidashi
            // 
            this.Lbl_ShijishoNoYobidashi.Anchor = AnchorStyles.Left;
            this.Lbl_ShijishoNoYobidashi.AutoSize = true;
            this.Lbl_ShijishoNoYobidashi.LabelTypeId = LabelId.指図票No呼出;
            this.Lbl_ShijishoNoYobidashi.Location = new Point(184, 9);
            this.Lbl_ShijishoNoYobidashi.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_ShijishoNoYobidashi.Name = "Lbl_ShijishoNoYobidashi";
            this.Lbl_ShijishoNoYobidashi.Size = new Size(0, 18);
            this.Lbl_ShijishoNoYobidashi.TabIndex = 5;
            // 
            // Txt_ShijishoNoYobidashi
            // 
            this.Txt_ShijishoNoYobidashi.Anchor = AnchorStyles.Left;
            this.Txt_ShijishoNoYobidashi.ImeMode = ImeMode.Off;
            this.Txt_ShijishoNoYobidashi.Location = new Point(190, 6);
            this.Txt_ShijishoNoYobidashi.Margin = new Padding(3, 1, 3, 1);
            this.Txt_ShijishoNoYobidashi.Name = "Txt_ShijishoNoYobidashi";
            this.Txt_ShijishoNoYobidashi.Placeholder = "";
            this.Txt_ShijishoNoYobidashi.Size = new Size(113, 24);
            this.Txt_ShijishoNoYobidashi.TabIndex = 6;
            this.Txt_ShijishoNoYobidashi.WordWrap = false;
            this.Txt_ShijishoNoYobidashi.Leave += new System.EventHandler(this.Txt_ShijishoNo_TextChanged);
            // 
            // Btn_ShijishoNoYobidashi
            // 
            this.Btn_ShijishoNoYobidashi.Anchor = AnchorStyles.Left;
            this.Btn_ShijishoNoYobidashi.AutoSize = true;
            this.Btn_ShijishoNoYobidashi.LabelTypeId = LabelId.指図票呼出;
            this.Btn_ShijishoNoYobidashi.Location = new Point(309, 3);
            this.Btn_ShijishoNoYobidashi.Name = "Btn_ShijishoNoYobidashi";
            this.Btn_ShijishoNoYobidashi.Size = new Size(80, 30);
            this.Btn_ShijishoNoYobidashi.TabIndex = 7;
            this.Btn_ShijishoNoYobidashi.Click += new System.EventHandler(this.Btn_Yobidashi_Click);
            // 
            // Lbl_Suetsuke
            // 
            this.Lbl_Suetsuke.Anchor = AnchorStyles.Left;
            this.Lbl_Suetsuke.AutoSize = true;
            this.Lbl_Suetsuke.LabelTypeId = LabelId.据付;
            this.Lbl_Suetsuke.Location = new Point(395, 9);
            this.Lbl_Suetsuke.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_Suetsuke.Name = "Lbl_Suetsuke";
            this.Lbl_Suetsuke.Size = new Size(0, 18);
            this.Lbl_Suetsuke.TabIndex = 8;
            // 
            // Pnl_Suetsuke
            // 
            this.Pnl_Suetsuke.AutoSize = true;
            this.Pnl_Suetsuke.Controls.Add(this.Rdb_SuetsukeYo);
            this.Pnl_Suetsuke.Controls.Add(this.Rdb_SuetsukeHi);
            this.Pnl_Suetsuke.Location = new Point(401, 3);
            this.Pnl_Suetsuke.Name = "Pnl_Suetsuke";
            this.Pnl_Suetsuke.Size = new Size(100, 28);
            this.Pnl_Suetsuke.TabIndex = 9;
            // 
            // Rdb_SuetsukeYo
            // 
            this.Rdb_SuetsukeYo.AutoSize = true;
            this.Rdb_SuetsukeYo.Checked = true;
            this.Rdb_SuetsukeYo.Location = new Point(3, 3);
            this.Rdb_SuetsukeYo.Name = "Rdb_SuetsukeYo";
            this.Rdb_SuetsukeYo.Size = new Size(38, 22);
            this.Rdb_SuetsukeYo.TabIndex = 0;
            this.Rdb_SuetsukeYo.TabStop = true;
            this.Rdb_SuetsukeYo.Text = "要";
            this.Rdb_SuetsukeYo.UseVisualStyleBackColor = true;
            // 
            // Rdb_SuetsukeHi
            // 
            this.Rdb_SuetsukeHi.AutoSize = true;
            this.Rdb_SuetsukeHi.Location = new Point(47, 3);
            this.Rdb_SuetsukeHi.Name = "Rdb_SuetsukeHi";
            this.Rdb_SuetsukeHi.Size = new Size(50, 22);
            this.Rdb_SuetsukeHi.TabIndex = 1;
            this.Rdb_SuetsukeHi.Text = "不要";
            this.Rdb_SuetsukeHi.UseVisualStyleBackColor = true;
            // 
            // Lbl_Hoshu
            // 
            this.Lbl_Hoshu.Anchor = AnchorStyles.Left;
            this.Lbl_Hoshu.AutoSize = true;
            this.Lbl_Hoshu.LabelTypeId = LabelId.保守;
            this.Lbl_Hoshu.Location = new Point(507, 9);
            this.Lbl_Hoshu.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_Hoshu.Name = "Lbl_Hoshu";
            this.Lbl_Hoshu.Size = new Size(0, 18);
            this.Lbl_Hoshu.TabIndex = 10;
            // 
            // Pnl_Hoshu
            // 
            this.Pnl_Hoshu.AutoSize = true;
            this.Pnl_Hoshu.Controls.Add(this.Rdb_HoshuHi);
            this.Pnl_Hoshu.Controls.Add(this.Rdb_HoshuYo);
            this.Pnl_Hoshu.Location = new Point(513, 3);
            this.Pnl_Hoshu.Name = "Pnl_Hoshu";
            this.Pnl_Hoshu.Size = new Size(100, 28);
            this.Pnl_Hoshu.TabIndex = 11;
            // 
            // Rdb_HoshuHi
            // 
            this.Rdb_HoshuHi.AutoSize = true;
            this.Rdb_HoshuHi.Location = new Point(3, 3);
            this.Rdb_HoshuHi.Name = "Rdb_HoshuHi";
            this.Rdb_HoshuHi.Size = new Size(50, 22);
            this.Rdb_HoshuHi.TabIndex = 1;
            this.Rdb_HoshuHi.Text = "不要";
            this.Rdb_HoshuHi.UseVisualStyleBackColor = true;
            // 
            // Rdb_HoshuYo
            // 
            this.Rdb_HoshuYo.AutoSize = true;
            this.Rdb_HoshuYo.Checked = true;
            this.Rdb_HoshuYo.Location = new Point(59, 3);
            this.Rdb_HoshuYo.Name = "Rdb_HoshuYo";
            this.Rdb_HoshuYo.Size = new Size(38, 22);
            this.Rdb_HoshuYo.TabIndex = 0;
            this.Rdb_HoshuYo.TabStop = true;
            this.Rdb_HoshuYo.Text = "要";
            this.Rdb_HoshuYo.UseVisualStyleBackColor = true;
            // 
            // Lbl_JisshiTitle
            // 
            this.Lbl_JisshiTitle.Anchor = AnchorStyles.Left;
            this.Lbl_JisshiTitle.AutoSize = true;
            this.Lbl_JisshiTitle.LabelTypeId = LabelId.実施;
            this.Lbl_JisshiTitle.Location = new Point(3, 72);
            this.Lbl_JisshiTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_JisshiTitle.MinimumSize = new Size(30, 0);
            this.Lbl_JisshiTitle.Name = "Lbl_JisshiTitle";
            this.Lbl_JisshiTitle.Size = new Size(30, 18);
            this.Lbl_JisshiTitle.TabIndex = 4;
            // 
            // Lay_Jisshi
            // 
            this.Lay_Jisshi.Controls.Add(this.Txt_Jisshi);
            this.Lay_Jisshi.Dock = DockStyle.Fill;
            this.Lay_Jisshi.Location = new Point(36, 65);
            this.Lay_Jisshi.Margin = new Padding(0);
            this.Lay_Jisshi.Name = "Lay_Jisshi";
            this.Lay_Jisshi.Size = new Size(295, 33);
            this.Lay_Jisshi.TabIndex = 5;
            // 
            // Txt_Jisshi
            // 
            this.Txt_Jisshi.Anchor = AnchorStyles.Left;
            this.Txt_Jisshi.Location = new Point(3, 3);
            this.Txt_Jisshi.MaxLength = 30;
            this.Txt_Jisshi.Name = "Txt_Jisshi";
            this.Txt_Jisshi.Placeholder = "";
            this.Txt_Jisshi.Size = new Size(240, 24);
            this.Txt_Jisshi.TabIndex = 0;
            this.Txt_Jisshi.WordWrap = false;
            // 
            // Lbl_FuryoCode
            // 
            this.Lbl_FuryoCode.Anchor = AnchorStyles.Left;
            this.Lbl_FuryoCode.AutoSize = true;
            this.Lbl_FuryoCode.LabelTypeId = LabelId.不良コード;
            this.Lbl_FuryoCode.Location = new Point(334, 72);
            this.Lbl_FuryoCode.MinimumSize = new Size(30, 0);
            this.Lbl_FuryoCode.Name = "Lbl_FuryoCode";
            this.Lbl_FuryoCode.Size = new Size(30, 18);
            this.Lbl_FuryoCode.TabIndex = 6;
            // 
            // Cmb_BadCode
            // 
            this.Cmb_BadCode.Anchor = AnchorStyles.Left;
            this.Cmb_BadCode.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.Cmb_BadCode.ImeMode = ImeMode.Off;
            this.Cmb_BadCode.Location = new Point(476, 71);
            this.Cmb_BadCode.Margin = new Padding(3, 1, 3, 1);
            this.Cmb_BadCode.MaxLength = 6;
            this.Cmb_BadCode.Name = "Cmb_BadCode";
            this.Cmb_BadCode.Size = new Size(100, 26);
            this.Cmb_BadCode.TabIndex = 7;
            this.Cmb_BadCode.Leave += new System.EventHandler(this.Cmb_BadCode_Leave);
            this.Cmb_BadCode.TextChanged += new System.EventHandler(this.Cmb_BadCode_ValueChanged);
            // 
            // Lbl_HakkoNameTitle
            // 
            this.Lbl_HakkoNameTitle.Anchor = AnchorStyles.Left;
            this.Lbl_HakkoNameTitle.AutoSize = true;
            this.Lbl_HakkoNameTitle.LabelTypeId = LabelId.発行者;
            this.Lbl_HakkoNameTitle.Location = new Point(3, 103);
            this.Lbl_HakkoNameTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_HakkoNameTitle.MinimumSize = new Size(30, 0);
            this.Lbl_HakkoNameTitle.Name = "Lbl_HakkoNameTitle";
            this.Lbl_HakkoNameTitle.Size = new Size(30, 18);
            this.Lbl_HakkoNameTitle.TabIndex = 8;
            // 
            // Txt_HakkoName
            // 
            this.Txt_HakkoName.Anchor = AnchorStyles.Left;
            this.Txt_HakkoName.ImeMode = ImeMode.On;
            this.Txt_HakkoName.Location = new Point(39, 100);
            this.Txt_HakkoName.Margin = new Padding(3, 1, 3, 1);
            this.Txt_HakkoName.MaxLength = 80;
            this.Txt_HakkoName.Name = "Txt_HakkoName";
            this.Txt_HakkoName.Placeholder = "";
            this.Txt_HakkoName.Size = new Size(240, 24);
            this.Txt_HakkoName.TabIndex = 9;
            this.Txt_HakkoName.WordWrap = false;
            // 
            // Lbl_HyomenShori
            // 
            this.Lbl_HyomenShori.Anchor = AnchorStyles.Left;
            this.Lbl_HyomenShori.AutoSize = true;
            this.Lbl_HyomenShori.LabelTypeId = LabelId.表面処理2;
            this.Lbl_HyomenShori.Location = new Point(334, 103);
            this.Lbl_HyomenShori.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_HyomenShori.MinimumSize = new Size(30, 0);
            this.Lbl_HyomenShori.Name = "Lbl_HyomenShori";
            this.Lbl_HyomenShori.Size = new Size(30, 18);
            this.Lbl_HyomenShori.TabIndex = 10;
            // 
            // Txt_HyomenShori
            // 
            this.Txt_HyomenShori.Location = new Point(476, 101);
            this.Txt_HyomenShori.Name = "Txt_HyomenShori";
            this.Txt_HyomenShori.Placeholder = "";
            this.Txt_HyomenShori.Size = new Size(173, 23);
            this.Txt_HyomenShori.TabIndex = 11;
            this.Txt_HyomenShori.WordWrap = false;
            // 
            // Lbl_HakkoRiyuTitle
            // 
            this.Lbl_HakkoRiyuTitle.Anchor = AnchorStyles.Left;
            this.Lbl_HakkoRiyuTitle.AutoSize = true;
            this.Lbl_HakkoRiyuTitle.LabelTypeId = LabelId.発行理由;
            this.Lbl_HakkoRiyuTitle.Location = new Point(3, 131);
            this.Lbl_HakkoRiyuTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_HakkoRiyuTitle.Name = "Lbl_HakkoRiyuTitle";
            this.Lbl_HakkoRiyuTitle.Size = new Size(0, 18);
            this.Lbl_HakkoRiyuTitle.TabIndex = 12;
            // 
            // Txt_HakkoRiyu
            // 
            this.Txt_HakkoRiyu.Anchor = AnchorStyles.Left;
            this.Lay_Header.SetColumnSpan(this.Txt_HakkoRiyu, 3);
            this.Txt_HakkoRiyu.ImeMode = ImeMode.On;
            this.Txt_HakkoRiyu.Location = new Point(39, 128);
            this.Txt_HakkoRiyu.Margin = new Padding(3, 1, 3, 1);
            this.Txt_HakkoRiyu.MaxLength = 256;
            this.Txt_HakkoRiyu.Name = "Txt_HakkoRiyu";
            this.Txt_HakkoRiyu.Placeholder = "";
            this.Txt_HakkoRiyu.Size = new Size(586, 24);
            this.Txt_HakkoRiyu.TabIndex = 13;
            this.Txt_HakkoRiyu.WordWrap = false;
            // 
            // Lbl_KiboNokiTitle
            // 
            this.Lbl_KiboNokiTitle.Anchor = AnchorStyles.Left;
            this.Lbl_KiboNokiTitle.AutoSize = true;
            this.Lbl_KiboNokiTitle.LabelTypeId = LabelId.希望納期;
            this.Lbl_KiboNokiTitle.Location = new Point(3, 160);
            this.Lbl_KiboNokiTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_KiboNokiTitle.Name = "Lbl_KiboNokiTitle";
            this.Lbl_KiboNokiTitle.Size = new Size(0, 18);
            this.Lbl_KiboNokiTitle.TabIndex = 14;
            // 
            // Date_KiboNoki
            // 
            this.Date_KiboNoki.Anchor = AnchorStyles.Left;
            this.Date_KiboNoki.CustomFormat = "yyyy/MM/dd";
            this.Date_KiboNoki.Format = DateTimePickerFormat.Custom;
            this.Date_KiboNoki.ImeMode = ImeMode.Off;
            this.Date_KiboNoki.Location = new Point(39, 157);
            this.Date_KiboNoki.Margin = new Padding(3, 1, 3, 1);
            this.Date_KiboNoki.Name = "Date_KiboNoki";
            this.Date_KiboNoki.Placeholder = "";
            this.Date_KiboNoki.Size = new Size(145, 24);
            this.Date_KiboNoki.TabIndex = 15;
            this.Date_KiboNoki.Value = null;
            this.Date_KiboNoki.WordWrap = false;
            // 
            // Lbl_GenpinShori
            // 
            this.Lbl_GenpinShori.Anchor = AnchorStyles.Left;
            this.Lbl_GenpinShori.AutoSize = true;
            this.Lbl_GenpinShori.LabelTypeId = LabelId.原品処理;
            this.Lbl_GenpinShori.Location = new Point(334, 160);
            this.Lbl_GenpinShori.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_GenpinShori.Name = "Lbl_GenpinShori";
            this.Lbl_GenpinShori.Size = new Size(0, 18);
            this.Lbl_GenpinShori.TabIndex = 16;
            // 
            // Cmb_GenpinShori
            // 
            this.Cmb_GenpinShori.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.Cmb_GenpinShori.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.Cmb_GenpinShori.FormattingEnabled = true;
            this.Cmb_GenpinShori.Location = new Point(476, 156);
            this.Cmb_GenpinShori.Name = "Cmb_GenpinShori";
            this.Cmb_GenpinShori.Size = new Size(121, 26);
            this.Cmb_GenpinShori.TabIndex = 17;
            // 
            // Lbl_maileHaishin
            // 
            this.Lbl_maileHaishin.Anchor = AnchorStyles.Left;
            this.Lbl_maileHaishin.AutoSize = true;
            this.Lbl_maileHaishin.LabelTypeId = LabelId.メール配信;
            this.Lbl_maileHaishin.Location = new Point(3, 191);
            this.Lbl_maileHaishin.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_maileHaishin.Name = "Lbl_maileHaishin";
            this.Lbl_maileHaishin.Size = new Size(0, 18);
            this.Lbl_maileHaishin.TabIndex = 18;
            // 
            // Pnl_Mail
            // 
            this.Lay_Header.SetColumnSpan(this.Pnl_Mail, 3);
            this.Pnl_Mail.Controls.Add(this.Chk_MaileHaishin);
            this.Pnl_Mail.Controls.Add(this.Lbl_MaileHaishinMessage);
            this.Pnl_Mail.Location = new Point(39, 188);
            this.Pnl_Mail.Name = "Pnl_Mail";
            this.Pnl_Mail.Size = new Size(289, 24);
            this.Pnl_Mail.TabIndex = 19;
            this.Pnl_Mail.WrapContents = false;
            // 
            // Chk_MaileHaishin
            // 
            this.Chk_MaileHaishin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.Chk_MaileHaishin.AutoSize = true;
            this.Chk_MaileHaishin.Checked = true;
            this.Chk_MaileHaishin.CheckState = CheckState.Checked;
            this.Chk_MaileHaishin.Location = new Point(3, 3);
            this.Chk_MaileHaishin.Name = "Chk_MaileHaishin";
            this.Chk_MaileHaishin.Size = new Size(15, 14);
            this.Chk_MaileHaishin.TabIndex = 0;
            this.Chk_MaileHaishin.TextAlign = ContentAlignment.MiddleCenter;
            this.Chk_MaileHaishin.UseVisualStyleBackColor = true;
            this.Chk_MaileHaishin.Click += new System.EventHandler(this.Chk_MaileHaishin_ClickEvent);
            // 
            // Lbl_MaileHaishinMessage
            // 
            this.Lbl_MaileHaishinMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom;
            this.Lbl_MaileHaishinMessage.Font = new Font("メイリオ", 7F);
            this.Lbl_MaileHaishinMessage.ForeColor = Color.Red;
            this.Lbl_MaileHaishinMessage.ImageAlign = ContentAlignment.MiddleLeft;
            this.Lbl_MaileHaishinMessage.Location = new Point(24, 0);
            this.Lbl_MaileHaishinMessage.Name = "Lbl_MaileHaishinMessage";
            this.Lbl_MaileHaishinMessage.Size = new Size(256, 20);
            this.Lbl_MaileHaishinMessage.TabIndex = 1;
            this.Lbl_MaileHaishinMessage.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // Lbl_TehaiShizi
            // 
            this.Lbl_TehaiShizi.Anchor = AnchorStyles.Left;
            this.Lbl_TehaiShizi.AutoSize = true;
            this.Lbl_TehaiShizi.LabelTypeId = LabelId.手配指示;
            this.Lbl_TehaiShizi.Location = new Point(3, 223);
            this.Lbl_TehaiShizi.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_TehaiShizi.Name = "Lbl_TehaiShizi";
            this.Lbl_TehaiShizi.Size = new Size(0, 18);
            this.Lbl_TehaiShizi.TabIndex = 20;
            // 
            // Pnl_TehaiShizi
            // 
            this.Pnl_TehaiShizi.AutoSize = true;
            this.Pnl_TehaiShizi.Controls.Add(this.Rdb_TehaiShiziKanryo);
            this.Pnl_TehaiShizi.Controls.Add(this.Rdb_TehaiShiziTotyu);
            this.Pnl_TehaiShizi.Location = new Point(39, 218);
            this.Pnl_TehaiShizi.Name = "Pnl_TehaiShizi";
            this.Pnl_TehaiShizi.Size = new Size(112, 28);
            this.Pnl_TehaiShizi.TabIndex = 21;
            // 
            // Rdb_TehaiShiziKanryo
            // 
            this.Rdb_TehaiShiziKanryo.AutoSize = true;
            this.Rdb_TehaiShiziKanryo.Checked = true;
            this.Rdb_TehaiShiziKanryo.Location = new Point(3, 3);
            this.Rdb_TehaiShiziKanryo.Name = "Rdb_TehaiShiziKanryo";
            this.Rdb_TehaiShiziKanryo.Size = new Size(50, 22);
            this.Rdb_TehaiShiziKanryo.TabIndex = 0;
            this.Rdb_TehaiShiziKanryo.TabStop = true;
            this.Rdb_TehaiShiziKanryo.Text = "完了";
            this.Rdb_TehaiShiziKanryo.UseVisualStyleBackColor = true;
            // 
            // Rdb_TehaiShiziTotyu
            // 
            this.Rdb_TehaiShiziTotyu.AutoSize = true;
            this.Rdb_TehaiShiziTotyu.Location = new Point(59, 3);
            this.Rdb_TehaiShiziTotyu.Name = "Rdb_TehaiShiziTotyu";
            this.Rdb_TehaiShiziTotyu.Size = new Size(50, 22);
            this.Rdb_TehaiShiziTotyu.TabIndex = 1;
            this.Rdb_TehaiShiziTotyu.Text = "途中";
            this.Rdb_TehaiShiziTotyu.UseVisualStyleBackColor = true;
            // 
            // Lbl_HaifusakiTitle
            // 
            this.Lbl_HaifusakiTitle.Anchor = AnchorStyles.Left;
            this.Lbl_HaifusakiTitle.AutoSize = true;
            this.Lbl_HaifusakiTitle.LabelTypeId = LabelId.配布先;
            this.Lbl_HaifusakiTitle.Location = new Point(3, 258);
            this.Lbl_HaifusakiTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_HaifusakiTitle.Name = "Lbl_HaifusakiTitle";
            this.Lbl_HaifusakiTitle.Size = new Size(0, 18);
            this.Lbl_HaifusakiTitle.TabIndex = 23;
            // 
            // Lay_Haifusaki
            // 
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
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu8Name);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu8);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu9Name);
            this.Lay_Haifusaki.Controls.Add(this.Txt_Haifu9);
            this.Lay_Haifusaki.Dock = DockStyle.Fill;
            this.Lay_Haifusaki.Location = new Point(36, 249);
            this.Lay_Haifusaki.Margin = new Padding(0);
            this.Lay_Haifusaki.Name = "Lay_Haifusaki";
            this.Lay_Haifusaki.Size = new Size(1083, 37);
            this.Lay_Haifusaki.TabIndex = 24;
            // 
            // Lay_Header_TopRight
            // 
            this.Lay_Header_TopRight.ColumnCount = 2;
            this.Lay_Header_TopRight.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Lay_Header_TopRight.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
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
            this.Lay_Header_TopRight.Location = new Point(795, 0);
            this.Lay_Header_TopRight.Margin = new Padding(0);
            this.Lay_Header_TopRight.Name = "Lay_Header_TopRight";
            this.Lay_Header_TopRight.RowCount = 8;
            this.Lay_Header.SetRowSpan(this.Lay_Header_TopRight, 8);
            this.Lay_Header_TopRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.Lay_Header_TopRight.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.Lay_Header_TopRight.Size = new Size(323, 241);
            this.Lay_Header_TopRight.TabIndex = 22;
            // 
            // Lbl_TourokuStatusTitle
            // 
            this.Lbl_TourokuStatusTitle.Anchor = AnchorStyles.Left;
            this.Lbl_TourokuStatusTitle.AutoEllipsis = true;
            this.Lbl_TourokuStatusTitle.AutoSize = true;
            this.Lbl_TourokuStatusTitle.LabelTypeId = LabelId.登録ステータス;
            this.Lbl_TourokuStatusTitle.Location = new Point(3, 6);
            this.Lbl_TourokuStatusTitle.MaximumSize = new Size(100, 0);
            this.Lbl_TourokuStatusTitle.MinimumSize = new Size(30, 0);
            this.Lbl_TourokuStatusTitle.Name = "Lbl_TourokuStatusTitle";
            this.Lbl_TourokuStatusTitle.Size = new Size(30, 18);
            this.Lbl_TourokuStatusTitle.TabIndex = 0;
            // 
            // Lbl_TourokuStatusName
            // 
            this.Lbl_TourokuStatusName.Anchor = AnchorStyles.Left;
            this.Lbl_TourokuStatusName.AutoSize = true;
            this.Lbl_TourokuStatusName.Location = new Point(106, 6);
            this.Lbl_TourokuStatusName.MaximumSize = new Size(200, 0);
            this.Lbl_TourokuStatusName.MinimumSize = new Size(30, 0);
            this.Lbl_TourokuStatusName.Name = "Lbl_TourokuStatusName";
            this.Lbl_TourokuStatusName.Size = new Size(30, 18);
            this.Lbl_TourokuStatusName.TabIndex = 1;
            // 
            // Lbl_ShoninStatusTitle
            // 
            this.Lbl_ShoninStatusTitle.Anchor = AnchorStyles.Left;
            this.Lbl_ShoninStatusTitle.AutoEllipsis = true;
            this.Lbl_ShoninStatusTitle.AutoSize = true;
            this.Lbl_ShoninStatusTitle.LabelTypeId = LabelId.承認ステータス;
            this.Lbl_ShoninStatusTitle.Location = new Point(3, 36);
            this.Lbl_ShoninStatusTitle.MaximumSize = new Size(100, 0);
            this.Lbl_ShoninStatusTitle.MinimumSize = new Size(30, 0);
            this.Lbl_ShoninStatusTitle.Name = "Lbl_ShoninStatusTitle";
            this.Lbl_ShoninStatusTitle.Size = new Size(30, 18);
            this.Lbl_ShoninStatusTitle.TabIndex = 2;
            // 
            // Lbl_ShoninStatusName
            // 
            this.Lbl_ShoninStatusName.Anchor = AnchorStyles.Left;
            this.Lbl_ShoninStatusName.AutoSize = true;
            this.Lbl_ShoninStatusName.Location = new Point(106, 36);
            this.Lbl_ShoninStatusName.MaximumSize = new Size(200, 0);
            this.Lbl_ShoninStatusName.MinimumSize = new Size(30, 0);
            this.Lbl_ShoninStatusName.Name = "Lbl_ShoninStatusName";
            this.Lbl_ShoninStatusName.Size = new Size(30, 18);
            this.Lbl_ShoninStatusName.TabIndex = 3;
            // 
            // Lbl_ShoniDateTitle
            // 
            this.Lbl_ShoniDateTitle.Anchor = AnchorStyles.Left;
            this.Lbl_ShoniDateTitle.AutoEllipsis = true;
            this.Lbl_ShoniDateTitle.AutoSize = true;
            this.Lbl_ShoniDateTitle.LabelTypeId = LabelId.承認日;
            this.Lbl_ShoniDateTitle.Location = new Point(3, 66);
            this.Lbl_ShoniDateTitle.MaximumSize = new Size(100, 0);
            this.Lbl_ShoniDateTitle.MinimumSize = new Size(30, 0);
            this.Lbl_ShoniDateTitle.Name = "Lbl_ShoniDateTitle";
            this.Lbl_ShoniDateTitle.Size = new Size(30, 18);
            this.Lbl_ShoniDateTitle.TabIndex = 4;
            // 
            // Lbl_ShoninDate
            // 
            this.Lbl_ShoninDate.Anchor = AnchorStyles.Left;
            this.Lbl_ShoninDate.AutoSize = true;
            this.Lbl_ShoninDate.Location = new Point(106, 66);
            this.Lbl_ShoninDate.MaximumSize = new Size(200, 0);
            this.Lbl_ShoninDate.MinimumSize = new Size(30, 0);
            this.Lbl_ShoninDate.Name = "Lbl_ShoninDate";
            this.Lbl_ShoninDate.Size = new Size(30, 18);
            this.Lbl_ShoninDate.TabIndex = 5;
            // 
            // Lbl_KatashikiTitle
            // 
            this.Lbl_KatashikiTitle.Anchor = AnchorStyles.Left;
            this.Lbl_KatashikiTitle.AutoEllipsis = true;
            this.Lbl_KatashikiTitle.AutoSize = true;
            this.Lbl_KatashikiTitle.LabelTypeId = LabelId.形式;
            this.Lbl_KatashikiTitle.Location = new Point(3, 96);
            this.Lbl_KatashikiTitle.MaximumSize = new Size(100, 0);
            this.Lbl_KatashikiTitle.MinimumSize = new Size(30, 0);
            this.Lbl_KatashikiTitle.Name = "Lbl_KatashikiTitle";
            this.Lbl_KatashikiTitle.Size = new Size(30, 18);
            this.Lbl_KatashikiTitle.TabIndex = 6;
            // 
            // Txt_Katashiki
            // 
            this.Txt_Katashiki.Anchor = AnchorStyles.Left;
            this.Txt_Katashiki.ImeMode = ImeMode.Off;
            this.Txt_Katashiki.Location = new Point(106, 93);
            this.Txt_Katashiki.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Katashiki.MaxLength = 100;
            this.Txt_Katashiki.Name = "Txt_Katashiki";
            this.Txt_Katashiki.Placeholder = "";
            this.Txt_Katashiki.Size = new Size(214, 24);
            this.Txt_Katashiki.TabIndex = 7;
            this.Txt_Katashiki.WordWrap = false;
            this.Txt_Katashiki.TextChanged += new System.EventHandler(this.Txt_Katashiki_TextChanged);
            // 
            // Lbl_NonyusakiTitle
            // 
            this.Lbl_NonyusakiTitle.Anchor = AnchorStyles.Left;
            this.Lbl_NonyusakiTitle.AutoEllipsis = true;
            this.Lbl_NonyusakiTitle.AutoSize = true;
            this.Lbl_NonyusakiTitle.LabelTypeId = LabelId.納入先;
            this.Lbl_NonyusakiTitle.Location = new Point(3, 126);
            this.Lbl_NonyusakiTitle.MaximumSize = new Size(100, 0);
            this.Lbl_NonyusakiTitle.MinimumSize = new Size(30, 0);
            this.Lbl_NonyusakiTitle.Name = "Lbl_NonyusakiTitle";
            this.Lbl_NonyusakiTitle.Size = new Size(30, 18);
            this.Lbl_NonyusakiTitle.TabIndex = 8;
            // 
            // Txt_Nonyusaki
            // 
            this.Txt_Nonyusaki.Anchor = AnchorStyles.Left;
            this.Txt_Nonyusaki.ImeMode = ImeMode.Off;
            this.Txt_Nonyusaki.Location = new Point(106, 123);
            this.Txt_Nonyusaki.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Nonyusaki.MaxLength = 200;
            this.Txt_Nonyusaki.Name = "Txt_Nonyusaki";
            this.Txt_Nonyusaki.Placeholder = "";
            this.Txt_Nonyusaki.Size = new Size(214, 24);
            this.Txt_Nonyusaki.TabIndex = 9;
            this.Txt_Nonyusaki.WordWrap = false;
            // 
            // Lbl_KanrenShijishoTitle
            // 
            this.Lbl_KanrenShijishoTitle.AutoSize = true;
            this.Lbl_KanrenShijishoTitle.LabelTypeId = LabelId.関連指図票;
            this.Lbl_KanrenShijishoTitle.Location = new Point(3, 156);
            this.Lbl_KanrenShijishoTitle.Margin = new Padding(3, 6, 3, 0);
            this.Lbl_KanrenShijishoTitle.MinimumSize = new Size(30, 0);
            this.Lbl_KanrenShijishoTitle.Name = "Lbl_KanrenShijishoTitle";
            this.Lay_Header_TopRight.SetRowSpan(this.Lbl_KanrenShijishoTitle, 3);
            this.Lbl_KanrenShijishoTitle.Size = new Size(30, 18);
            this.Lbl_KanrenShijishoTitle.TabIndex = 10;
            // 
            // Txt_KanrenShijishoNo1
            // 
            this.Txt_KanrenShijishoNo1.Anchor = AnchorStyles.Left;
            this.Txt_KanrenShijishoNo1.CharacterCasing = CharacterCasing.Upper;
            this.Txt_KanrenShijishoNo1.ImeMode = ImeMode.Off;
            this.Txt_KanrenShijishoNo1.Location = new Point(106, 153);
            this.Txt_KanrenShijishoNo1.Margin = new Padding(3, 1, 3, 1);
            this.Txt_KanrenShijishoNo1.Name = "Txt_KanrenShijishoNo1";
            this.Txt_KanrenShijishoNo1.Placeholder = "";
            this.Txt_KanrenShijishoNo1.Size = new Size(180, 24);
            this.Txt_KanrenShijishoNo1.TabIndex = 11;
            this.Txt_KanrenShijishoNo1.WordWrap = false;
            // 
            // Txt_KanrenShijishoNo2
            // 
            this.Txt_KanrenShijishoNo2.Anchor = AnchorStyles.Left;
            this.Txt_KanrenShijishoNo2.CharacterCasing = CharacterCasing.Upper;
            this.Txt_KanrenShijishoNo2.ImeMode = ImeMode.Off;
            this.Txt_KanrenShijishoNo2.Location = new Point(106, 183);
            this.Txt_KanrenShijishoNo2.Margin = new Padding(3, 1, 3, 1);
            this.Txt_KanrenShijishoNo2.Name = "Txt_KanrenShijishoNo2";
            this.Txt_KanrenShijishoNo2.Placeholder = "";
            this.Txt_KanrenShijishoNo2.Size = new Size(180, 24);
            this.Txt_KanrenShijishoNo2.TabIndex = 12;
            this.Txt_KanrenShijishoNo2.WordWrap = false;
            // 
            // Txt_KanrenShijishoNo3
            // 
            this.Txt_KanrenShijishoNo3.Anchor = AnchorStyles.Left;
            this.Txt_KanrenShijishoNo3.ImeMode = ImeMode.Off;
            this.Txt_KanrenShijishoNo3.Location = new Point(106, 213);
            this.Txt_KanrenShijishoNo3.Margin = new Padding(3, 1, 3, 1);
            this.Txt_KanrenShijishoNo3.Name = "Txt_KanrenShijishoNo3";
            this.Txt_KanrenShijishoNo3.Placeholder = "";
            this.Txt_KanrenShijishoNo3.Size = new Size(180, 24);
            this.Txt_KanrenShijishoNo3.TabIndex = 13;
            this.Txt_KanrenShijishoNo3.WordWrap = false;
            // 
            // Txt_HaifuHikae
            // 
            this.Txt_HaifuHikae.Anchor = AnchorStyles.Left;
            this.Txt_HaifuHikae.ImeMode = ImeMode.Off;
            this.Txt_HaifuHikae.Location = new Point(9, 1);
            this.Txt_HaifuHikae.Margin = new Padding(3, 1, 3, 1);
            this.Txt_HaifuHikae.MaxLength = 2;
            this.Txt_HaifuHikae.Name = "Txt_HaifuHikae";
            this.Txt_HaifuHikae.Placeholder = "";
            this.Txt_HaifuHikae.Size = new Size(30, 24);
            this.Txt_HaifuHikae.TabIndex = 1;
            this.Txt_HaifuHikae.WordWrap = false;
            // 
            // Txt_Haifu2Name
            // 
            this.Txt_Haifu2Name.Anchor = AnchorStyles.Left;
            this.Txt_Haifu2Name.ImeMode = ImeMode.Off;
            this.Txt_Haifu2Name.Location = new Point(45, 1);
            this.Txt_Haifu2Name.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu2Name.MaxLength = 12;
            this.Txt_Haifu2Name.Name = "Txt_Haifu2Name";
            this.Txt_Haifu2Name.Placeholder = "";
            this.Txt_Haifu2Name.Size = new Size(52, 24);
            this.Txt_Haifu2Name.TabIndex = 2;
            this.Txt_Haifu2Name.WordWrap = false;
            // 
            // Txt_Haifu2
            // 
            this.Txt_Haifu2.Anchor = AnchorStyles.Left;
            this.Txt_Haifu2.ImeMode = ImeMode.Off;
            this.Txt_Haifu2.Location = new Point(103, 1);
            this.Txt_Haifu2.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu2.MaxLength = 2;
            this.Txt_Haifu2.Name = "Txt_Haifu2";
            this.Txt_Haifu2.Placeholder = "";
            this.Txt_Haifu2.Size = new Size(34, 24);
            this.Txt_Haifu2.TabIndex = 3;
            this.Txt_Haifu2.WordWrap = false;
            // 
            // Txt_Haifu3Name
            // 
            this.Txt_Haifu3Name.Anchor = AnchorStyles.Left;
            this.Txt_Haifu3Name.ImeMode = ImeMode.Off;
            this.Txt_Haifu3Name.Location = new Point(143, 1);
            this.Txt_Haifu3Name.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu3Name.MaxLength = 12;
            this.Txt_Haifu3Name.Name = "Txt_Haifu3Name";
            this.Txt_Haifu3Name.Placeholder = "";
            this.Txt_Haifu3Name.Size = new Size(52, 24);
            this.Txt_Haifu3Name.TabIndex = 4;
            this.Txt_Haifu3Name.WordWrap = false;
            // 
            // Txt_Haifu3
            // 
            this.Txt_Haifu3.Anchor = AnchorStyles.Left;
            this.Txt_Haifu3.ImeMode = ImeMode.Off;
            this.Txt_Haifu3.Location = new Point(201, 1);
            this.Txt_Haifu3.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu3.MaxLength = 2;
            this.Txt_Haifu3.Name = "Txt_Haifu3";
            this.Txt_Haifu3.Placeholder = "";
            this.Txt_Haifu3.Size = new Size(34, 24);
            this.Txt_Haifu3.TabIndex = 5;
            this.Txt_Haifu3.WordWrap = false;
            // 
            // Txt_Haifu4Name
            // 
            this.Txt_Haifu4Name.Anchor = AnchorStyles.Left;
            this.Txt_Haifu4Name.ImeMode = ImeMode.Off;
            this.Txt_Haifu4Name.Location = new Point(241, 1);
            this.Txt_Haifu4Name.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu4Name.MaxLength = 12;
            this.Txt_Haifu4Name.Name = "Txt_Haifu4Name";
            this.Txt_Haifu4Name.Placeholder = "";
            this.Txt_Haifu4Name.Size = new Size(52, 24);
            this.Txt_Haifu4Name.TabIndex = 6;
            this.Txt_Haifu4Name.WordWrap = false;
            // 
            // Txt_Haifu4
            // 
            this.Txt_Haifu4.Anchor = AnchorStyles.Left;
            this.Txt_Haifu4.ImeMode = ImeMode.Off;
            this.Txt_Haifu4.Location = new Point(299, 1);
            this.Txt_Haifu4.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu4.MaxLength = 2;
            this.Txt_Haifu4.Name = "Txt_Haifu4";
            this.Txt_Haifu4.Placeholder = "";
            this.Txt_Haifu4.Size = new Size(34, 24);
            this.Txt_Haifu4.TabIndex = 7;
            this.Txt_Haifu4.WordWrap = false;
            // 
            // Txt_Haifu5Name
            // 
            this.Txt_Haifu5Name.Anchor = AnchorStyles.Left;
            this.Txt_Haifu5Name.ImeMode = ImeMode.Off;
            this.Txt_Haifu5Name.Location = new Point(339, 1);
            this.Txt_Haifu5Name.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu5Name.MaxLength = 12;
            this.Txt_Haifu5Name.Name = "Txt_Haifu5Name";
            this.Txt_Haifu5Name.Placeholder = "";
            this.Txt_Haifu5Name.Size = new Size(52, 24);
            this.Txt_Haifu5Name.TabIndex = 8;
            this.Txt_Haifu5Name.WordWrap = false;
            // 
            // Txt_Haifu5
            // 
            this.Txt_Haifu5.Anchor = AnchorStyles.Left;
            this.Txt_Haifu5.ImeMode = ImeMode.Off;
            this.Txt_Haifu5.Location = new Point(397, 1);
            this.Txt_Haifu5.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu5.MaxLength = 2;
            this.Txt_Haifu5.Name = "Txt_Haifu5";
            this.Txt_Haifu5.Placeholder = "";
            this.Txt_Haifu5.Size = new Size(34, 24);
            this.Txt_Haifu5.TabIndex = 9;
            this.Txt_Haifu5.WordWrap = false;
            // 
            // Txt_Haifu6Name
            // 
            this.Txt_Haifu6Name.Anchor = AnchorStyles.Left;
            this.Txt_Haifu6Name.ImeMode = ImeMode.Off;
            this.Txt_Haifu6Name.Location = new Point(437, 1);
            this.Txt_Haifu6Name.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu6Name.MaxLength = 12;
            this.Txt_Haifu6Name.Name = "Txt_Haifu6Name";
            this.Txt_Haifu6Name.Placeholder = "";
            this.Txt_Haifu6Name.Size = new Size(52, 24);
            this.Txt_Haifu6Name.TabIndex = 10;
            this.Txt_Haifu6Name.WordWrap = false;
            // 
            // Txt_Haifu6
            // 
            this.Txt_Haifu6.Anchor = AnchorStyles.Left;
            this.Txt_Haifu6.ImeMode = ImeMode.Off;
            this.Txt_Haifu6.Location = new Point(495, 1);
            this.Txt_Haifu6.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu6.MaxLength = 2;
            this.Txt_Haifu6.Name = "Txt_Haifu6";
            this.Txt_Haifu6.Placeholder = "";
            this.Txt_Haifu6.Size = new Size(34, 24);
            this.Txt_Haifu6.TabIndex = 11;
            this.Txt_Haifu6.WordWrap = false;
            // 
            // Txt_Haifu7Name
            // 
            this.Txt_Haifu7Name.Anchor = AnchorStyles.Left;
            this.Txt_Haifu7Name.ImeMode = ImeMode.Off;
            this.Txt_Haifu7Name.Location = new Point(535, 1);
            this.Txt_Haifu7Name.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu7Name.MaxLength = 12;
            this.Txt_Haifu7Name.Name = "Txt_Haifu7Name";
            this.Txt_Haifu7Name.Placeholder = "";
            this.Txt_Haifu7Name.Size = new Size(52, 24);
            this.Txt_Haifu7Name.TabIndex = 12;
            this.Txt_Haifu7Name.WordWrap = false;
            // 
            // Txt_Haifu7
            // 
            this.Txt_Haifu7.Anchor = AnchorStyles.Left;
            this.Txt_Haifu7.ImeMode = ImeMode.Off;
            this.Txt_Haifu7.Location = new Point(593, 1);
            this.Txt_Haifu7.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu7.MaxLength = 2;
            this.Txt_Haifu7.Name = "Txt_Haifu7";
            this.Txt_Haifu7.Placeholder = "";
            this.Txt_Haifu7.Size = new Size(34, 24);
            this.Txt_Haifu7.TabIndex = 13;
            this.Txt_Haifu7.WordWrap = false;
            // 
            // Txt_Haifu8Name
            // 
            this.Txt_Haifu8Name.Anchor = AnchorStyles.Left;
            this.Txt_Haifu8Name.ImeMode = ImeMode.Off;
            this.Txt_Haifu8Name.Location = new Point(633, 1);
            this.Txt_Haifu8Name.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu8Name.MaxLength = 12;
            this.Txt_Haifu8Name.Name = "Txt_Haifu8Name";
            this.Txt_Haifu8Name.Placeholder = "";
            this.Txt_Haifu8Name.Size = new Size(52, 24);
            this.Txt_Haifu8Name.TabIndex = 14;
            this.Txt_Haifu8Name.WordWrap = false;
            // 
            // Txt_Haifu8
            // 
            this.Txt_Haifu8.Anchor = AnchorStyles.Left;
            this.Txt_Haifu8.ImeMode = ImeMode.Off;
            this.Txt_Haifu8.Location = new Point(691, 1);
            this.Txt_Haifu8.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu8.MaxLength = 2;
            this.Txt_Haifu8.Name = "Txt_Haifu8";
            this.Txt_Haifu8.Placeholder = "";
            this.Txt_Haifu8.Size = new Size(34, 24);
            this.Txt_Haifu8.TabIndex = 15;
            this.Txt_Haifu8.WordWrap = false;
            // 
            // Txt_Haifu9Name
            // 
            this.Txt_Haifu9Name.Anchor = AnchorStyles.Left;
            this.Txt_Haifu9Name.ImeMode = ImeMode.Off;
            this.Txt_Haifu9Name.Location = new Point(731, 1);
            this.Txt_Haifu9Name.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu9Name.MaxLength = 12;
            this.Txt_Haifu9Name.Name = "Txt_Haifu9Name";
            this.Txt_Haifu9Name.Placeholder = "";
            this.Txt_Haifu9Name.Size = new Size(52, 24);
            this.Txt_Haifu9Name.TabIndex = 16;
            this.Txt_Haifu9Name.WordWrap = false;
            // 
            // Txt_Haifu9
            // 
            this.Txt_Haifu9.Anchor = AnchorStyles.Left;
            this.Txt_Haifu9.ImeMode = ImeMode.Off;
            this.Txt_Haifu9.Location = new Point(789, 1);
            this.Txt_Haifu9.Margin = new Padding(3, 1, 3, 1);
            this.Txt_Haifu9.MaxLength = 2;
            this.Txt_Haifu9.Name = "Txt_Haifu9";
            this.Txt_Haifu9.Placeholder = "";
            this.Txt_Haifu9.Size = new Size(34, 24);
            this.Txt_Haifu9.TabIndex = 17;
            this.Txt_Haifu9.WordWrap = false;
            // 
            // Lbl_HaifuHikae
            // 
            this.Lbl_HaifuHikae.Anchor = AnchorStyles.Left;
            this.Lbl_HaifuHikae.AutoSize = true;
            this.Lbl_HaifuHikae.LabelTypeId = LabelId.配布先控;
            this.Lbl_HaifuHikae.Location = new Point(3, 4);
            this.Lbl_HaifuHikae.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_HaifuHikae.Name = "Lbl_HaifuHikae";
            this.Lbl_HaifuHikae.Size = new Size(0, 18);
            this.Lbl_HaifuHikae.TabIndex = 0;
            // 
            // Img_Sagyo
            // 
            this.Img_Sagyo.Anchor = AnchorStyles.None;
            this.Img_Sagyo.Location = new Point(3, 374);
            this.Img_Sagyo.Name = "Img_Sagyo";
            this.Img_Sagyo.Size = new Size(16, 16);
            this.Img_Sagyo.TabIndex = 4;
            this.Img_Sagyo.TabStop = false;
            this.Img_Sagyo.Click += new System.EventHandler(this.Img_Click);
            // 
            // Lbl_Sagyo
            // 
            this.Lbl_Sagyo.Anchor = AnchorStyles.Left;
            this.Lbl_Sagyo.AutoSize = true;
            this.Lbl_Sagyo.LabelTypeId = LabelId.作業;
            this.Lbl_Sagyo.Location = new Point(25, 373);
            this.Lbl_Sagyo.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_Sagyo.Name = "Lbl_Sagyo";
            this.Lbl_Sagyo.Size = new Size(0, 18);
            this.Lbl_Sagyo.TabIndex = 5;
            // 
            // Grp_Sagyo
            // 
            this.Grp_Sagyo.AutoSize = true;
            this.Grp_Sagyo.Controls.Add(this.Lay_Sagyo);
            this.Grp_Sagyo.Location = new Point(25, 396);
            this.Grp_Sagyo.Name = "Grp_Sagyo";
            this.Grp_Sagyo.Size = new Size(1100, 153);
            this.Grp_Sagyo.TabIndex = 6;
            this.Grp_Sagyo.TabStop = false;
            // 
            // Lay_Sagyo
            // 
            this.Lay_Sagyo.AutoSize = true;
            this.Lay_Sagyo.ColumnCount = 8;
            this.Lay_Sagyo.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.Lay_Sagyo.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.Lay_Sagyo.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.Lay_Sagyo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            this.Lay_Sagyo.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Sagyo.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Sagyo.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Sagyo.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoA_Goki, 1, 0);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoA_Kanri, 2, 0);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoB_Goki, 5, 0);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoB_Kanri, 6, 0);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoA, 0, 1);
            this.Lay_Sagyo.Controls.Add(this.Txt_SagyoA_Goki, 1, 1);
            this.Lay_Sagyo.Controls.Add(this.Txt_SagyoA_Kanri, 2, 1);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoB, 4, 1);
            this.Lay_Sagyo.Controls.Add(this.Txt_SagyoB_Goki, 5, 1);
            this.Lay_Sagyo.Controls.Add(this.Txt_SagyoB_Kanri, 6, 1);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoC_Goki, 1, 2);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoC_Kanri, 2, 2);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoD_Goki, 5, 2);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoD_Kanri, 6, 2);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoC, 0, 3);
            this.Lay_Sagyo.Controls.Add(this.Txt_SagyoC_Goki, 1, 3);
            this.Lay_Sagyo.Controls.Add(this.Txt_SagyoC_Kanri, 2, 3);
            this.Lay_Sagyo.Controls.Add(this.Lbl_SagyoD, 4, 3);
            this.Lay_Sagyo.Controls.Add(this.Txt_SagyoD_Goki, 5, 3);
            this.Lay_Sagyo.Controls.Add(this.Txt_SagyoD_Kanri, 6, 3);
            this.Lay_Sagyo.Controls.Add(this.Btn_SakubanBKSearch, 7, 1);
            this.Lay_Sagyo.Controls.Add(this.Btn_BKSetsubiSearch, 7, 3);
            this.Lay_Sagyo.Location = new Point(3, 21);
            this.Lay_Sagyo.Name = "Lay_Sagyo";
            this.Lay_Sagyo.RowCount = 4;
            this.Lay_Sagyo.RowStyles.Add(new RowStyle());
            this.Lay_Sagyo.RowStyles.Add(new RowStyle());
            this.Lay_Sagyo.RowStyles.Add(new RowStyle());
            this.Lay_Sagyo.RowStyles.Add(new RowStyle());
            this.Lay_Sagyo.Size = new Size(1091, 108);
            this.Lay_Sagyo.TabIndex = 0;
            // 
            // Lbl_SagyoA_Goki
            // 
            this.Lbl_SagyoA_Goki.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoA_Goki.AutoSize = true;
            this.Lbl_SagyoA_Goki.LabelTypeId = LabelId.号機;
            this.Lbl_SagyoA_Goki.Location = new Point(9, 1);
            this.Lbl_SagyoA_Goki.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoA_Goki.Name = "Lbl_SagyoA_Goki";
            this.Lbl_SagyoA_Goki.Size = new Size(0, 18);
            this.Lbl_SagyoA_Goki.TabIndex = 0;
            // 
            // Lbl_SagyoA_Kanri
            // 
            this.Lbl_SagyoA_Kanri.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoA_Kanri.AutoSize = true;
            this.Lbl_SagyoA_Kanri.LabelTypeId = LabelId.管理No;
            this.Lbl_SagyoA_Kanri.Location = new Point(165, 1);
            this.Lbl_SagyoA_Kanri.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoA_Kanri.Name = "Lbl_SagyoA_Kanri";
            this.Lbl_SagyoA_Kanri.Size = new Size(0, 18);
            this.Lbl_SagyoA_Kanri.TabIndex = 1;
            // 
            // Lbl_SagyoB_Goki
            // 
            this.Lbl_SagyoB_Goki.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoB_Goki.AutoSize = true;
            this.Lbl_SagyoB_Goki.LabelTypeId = LabelId.号機;
            this.Lbl_SagyoB_Goki.Location = new Point(317, 1);
            this.Lbl_SagyoB_Goki.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoB_Goki.Name = "Lbl_SagyoB_Goki";
            this.Lbl_SagyoB_Goki.Size = new Size(0, 18);
            this.Lbl_SagyoB_Goki.TabIndex = 3;
            // 
            // Lbl_SagyoB_Kanri
            // 
            this.Lbl_SagyoB_Kanri.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoB_Kanri.AutoSize = true;
            this.Lbl_SagyoB_Kanri.LabelTypeId = LabelId.管理No;
            this.Lbl_SagyoB_Kanri.Location = new Point(473, 1);
            this.Lbl_SagyoB_Kanri.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoB_Kanri.Name = "Lbl_SagyoB_Kanri";
            this.Lbl_SagyoB_Kanri.Size = new Size(0, 18);
            this.Lbl_SagyoB_Kanri.TabIndex = 4;
            // 
            // Lbl_SagyoA
            // 
            this.Lbl_SagyoA.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoA.AutoSize = true;
            this.Lbl_SagyoA.LabelTypeId = LabelId.作業A;
            this.Lbl_SagyoA.Location = new Point(3, 28);
            this.Lbl_SagyoA.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoA.Name = "Lbl_SagyoA";
            this.Lbl_SagyoA.Size = new Size(0, 18);
            this.Lbl_SagyoA.TabIndex = 6;
            // 
            // Txt_SagyoA_Goki
            // 
            this.Txt_SagyoA_Goki.Anchor = AnchorStyles.Left;
            this.Txt_SagyoA_Goki.Location = new Point(9, 25);
            this.Txt_SagyoA_Goki.Name = "Txt_SagyoA_Goki";
            this.Txt_SagyoA_Goki.Placeholder = "";
            this.Txt_SagyoA_Goki.Size = new Size(150, 24);
            this.Txt_SagyoA_Goki.TabIndex = 7;
            this.Txt_SagyoA_Goki.WordWrap = false;
            // 
            // Txt_SagyoA_Kanri
            // 
            this.Txt_SagyoA_Kanri.Anchor = AnchorStyles.Left;
            this.Txt_SagyoA_Kanri.Location = new Point(165, 25);
            this.Txt_SagyoA_Kanri.Name = "Txt_SagyoA_Kanri";
            this.Txt_SagyoA_Kanri.Placeholder = "";
            this.Txt_SagyoA_Kanri.Size = new Size(120, 24);
            this.Txt_SagyoA_Kanri.TabIndex = 8;
            this.Txt_SagyoA_Kanri.WordWrap = false;
            // 
            // Lbl_SagyoB
            // 
            this.Lbl_SagyoB.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoB.AutoSize = true;
            this.Lbl_SagyoB.LabelTypeId = LabelId.作業B;
            this.Lbl_SagyoB.Location = new Point(311, 28);
            this.Lbl_SagyoB.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoB.Name = "Lbl_SagyoB";
            this.Lbl_SagyoB.Size = new Size(0, 18);
            this.Lbl_SagyoB.TabIndex = 10;
            // 
            // Txt_SagyoB_Goki
            // 
            this.Txt_SagyoB_Goki.Anchor = AnchorStyles.Left;
            this.Txt_SagyoB_Goki.Location = new Point(317, 25);
            this.Txt_SagyoB_Goki.Name = "Txt_SagyoB_Goki";
            this.Txt_SagyoB_Goki.Placeholder = "";
            this.Txt_SagyoB_Goki.Size = new Size(150, 24);
            this.Txt_SagyoB_Goki.TabIndex = 11;
            this.Txt_SagyoB_Goki.WordWrap = false;
            // 
            // Txt_SagyoB_Kanri
            // 
            this.Txt_SagyoB_Kanri.Anchor = AnchorStyles.Left;
            this.Txt_SagyoB_Kanri.Location = new Point(473, 25);
            this.Txt_SagyoB_Kanri.Name = "Txt_SagyoB_Kanri";
            this.Txt_SagyoB_Kanri.Placeholder = "";
            this.Txt_SagyoB_Kanri.Size = new Size(120, 24);
            this.Txt_SagyoB_Kanri.TabIndex = 12;
            this.Txt_SagyoB_Kanri.WordWrap = false;
            // 
            // Lbl_SagyoC_Goki
            // 
            this.Lbl_SagyoC_Goki.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoC_Goki.AutoSize = true;
            this.Lbl_SagyoC_Goki.LabelTypeId = LabelId.号機;
            this.Lbl_SagyoC_Goki.Location = new Point(9, 55);
            this.Lbl_SagyoC_Goki.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoC_Goki.Name = "Lbl_SagyoC_Goki";
            this.Lbl_SagyoC_Goki.Size = new Size(0, 18);
            this.Lbl_SagyoC_Goki.TabIndex = 14;
            // 
            // Lbl_SagyoC_Kanri
            // 
            this.Lbl_SagyoC_Kanri.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoC_Kanri.AutoSize = true;
            this.Lbl_SagyoC_Kanri.LabelTypeId = LabelId.管理No;
            this.Lbl_SagyoC_Kanri.Location = new Point(165, 55);
            this.Lbl_SagyoC_Kanri.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoC_Kanri.Name = "Lbl_SagyoC_Kanri";
            this.Lbl_SagyoC_Kanri.Size = new Size(0, 18);
            this.Lbl_SagyoC_Kanri.TabIndex = 15;
            // 
            // Lbl_SagyoD_Goki
            // 
            this.Lbl_SagyoD_Goki.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoD_Goki.AutoSize = true;
            this.Lbl_SagyoD_Goki.LabelTypeId = LabelId.号機;
            this.Lbl_SagyoD_Goki.Location = new Point(317, 55);
            this.Lbl_SagyoD_Goki.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoD_Goki.Name = "Lbl_SagyoD_Goki";
            this.Lbl_SagyoD_Goki.Size = new Size(0, 18);
            this.Lbl_SagyoD_Goki.TabIndex = 17;
            // 
            // Lbl_SagyoD_Kanri
            // 
            this.Lbl_SagyoD_Kanri.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoD_Kanri.AutoSize = true;
            this.Lbl_SagyoD_Kanri.LabelTypeId = LabelId.管理No;
            this.Lbl_SagyoD_Kanri.Location = new Point(473, 55);
            this.Lbl_SagyoD_Kanri.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoD_Kanri.Name = "Lbl_SagyoD_Kanri";
            this.Lbl_SagyoD_Kanri.Size = new Size(0, 18);
            this.Lbl_SagyoD_Kanri.TabIndex = 18;
            // 
            // Lbl_SagyoC
            // 
            this.Lbl_SagyoC.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoC.AutoSize = true;
            this.Lbl_SagyoC.LabelTypeId = LabelId.作業C;
            this.Lbl_SagyoC.Location = new Point(3, 82);
            this.Lbl_SagyoC.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoC.Name = "Lbl_SagyoC";
            this.Lbl_SagyoC.Size = new Size(0, 18);
            this.Lbl_SagyoC.TabIndex = 20;
            // 
            // Txt_SagyoC_Goki
            // 
            this.Txt_SagyoC_Goki.Anchor = AnchorStyles.Left;
            this.Txt_SagyoC_Goki.Location = new Point(9, 79);
            this.Txt_SagyoC_Goki.Name = "Txt_SagyoC_Goki";
            this.Txt_SagyoC_Goki.Placeholder = "";
            this.Txt_SagyoC_Goki.Size = new Size(150, 24);
            this.Txt_SagyoC_Goki.TabIndex = 21;
            this.Txt_SagyoC_Goki.WordWrap = false;
            // 
            // Txt_SagyoC_Kanri
            // 
            this.Txt_SagyoC_Kanri.Anchor = AnchorStyles.Left;
            this.Txt_SagyoC_Kanri.Location = new Point(165, 79);
            this.Txt_SagyoC_Kanri.Name = "Txt_SagyoC_Kanri";
            this.Txt_SagyoC_Kanri.Placeholder = "";
            this.Txt_SagyoC_Kanri.Size = new Size(120, 24);
            this.Txt_SagyoC_Kanri.TabIndex = 22;
            this.Txt_SagyoC_Kanri.WordWrap = false;
            // 
            // Lbl_SagyoD
            // 
            this.Lbl_SagyoD.Anchor = AnchorStyles.Left;
            this.Lbl_SagyoD.AutoSize = true;
            this.Lbl_SagyoD.LabelTypeId = LabelId.作業D;
            this.Lbl_SagyoD.Location = new Point(311, 82);
            this.Lbl_SagyoD.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_SagyoD.Name = "Lbl_SagyoD";
            this.Lbl_SagyoD.Size = new Size(0, 18);
            this.Lbl_SagyoD.TabIndex = 24;
            // 
            // Txt_SagyoD_Goki
            // 
            this.Txt_SagyoD_Goki.Anchor = AnchorStyles.Left;
            this.Txt_SagyoD_Goki.Location = new Point(317, 79);
            this.Txt_SagyoD_Goki.Name = "Txt_SagyoD_Goki";
            this.Txt_SagyoD_Goki.Placeholder = "";
            this.Txt_SagyoD_Goki.Size = new Size(150, 24);
            this.Txt_SagyoD_Goki.TabIndex = 25;
            this.Txt_SagyoD_Goki.WordWrap = false;
            // 
            // Txt_SagyoD_Kanri
            // 
            this.Txt_SagyoD_Kanri.Anchor = AnchorStyles.Left;
            this.Txt_SagyoD_Kanri.Location = new Point(473, 79);
            this.Txt_SagyoD_Kanri.Name = "Txt_SagyoD_Kanri";
            this.Txt_SagyoD_Kanri.Placeholder = "";
            this.Txt_SagyoD_Kanri.Size = new Size(120, 24);
            this.Txt_SagyoD_Kanri.TabIndex = 26;
            this.Txt_SagyoD_Kanri.WordWrap = false;
            // 
            // Btn_SakubanBKSearch
            // 
            this.Btn_SakubanBKSearch.Anchor = AnchorStyles.Left;
            this.Btn_SakubanBKSearch.AutoSize = true;
            this.Btn_SakubanBKSearch.LabelTypeId = LabelId.作番ＢＫ検索;
            this.Btn_SakubanBKSearch.Location = new Point(599, 23);
            this.Btn_SakubanBKSearch.Name = "Btn_SakubanBKSearch";
            this.Btn_SakubanBKSearch.Size = new Size(120, 28);
            this.Btn_SakubanBKSearch.TabIndex = 28;
            this.Btn_SakubanBKSearch.Click += new System.EventHandler(this.Btn_SakubanBKSearch_Click);
            // 
            // Btn_BKSetsubiSearch
            // 
            this.Btn_BKSetsubiSearch.Anchor = AnchorStyles.Left;
            this.Btn_BKSetsubiSearch.AutoSize = true;
            this.Btn_BKSetsubiSearch.LabelTypeId = LabelId.BK設備検索;
            this.Btn_BKSetsubiSearch.Location = new Point(599, 77);
            this.Btn_BKSetsubiSearch.Name = "Btn_BKSetsubiSearch";
            this.Btn_BKSetsubiSearch.Size = new Size(120, 28);
            this.Btn_BKSetsubiSearch.TabIndex = 29;
            this.Btn_BKSetsubiSearch.Click += new System.EventHandler(this.Btn_BKSetsubiSearch_Click);
            // 
            // Lay_Center
            // 
            this.Lay_Center.ColumnCount = 3;
            this.Lay_Center.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Center.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.Lay_Center.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Center.Controls.Add(this.Lay_Center_Left, 0, 0);
            this.Lay_Center.Controls.Add(this.Lay_Center_Right, 2, 0);
            this.Lay_Center.Dock = DockStyle.Fill;
            this.Lay_Center.Location = new Point(25, 555);
            this.Lay_Center.Name = "Lay_Center";
            this.Lay_Center.RowCount = 1;
            this.Lay_Center.RowStyles.Add(new RowStyle(SizeType.Absolute, 42F));
            this.Lay_Center.Size = new Size(1151, 42);
            this.Lay_Center.TabIndex = 7;
            // 
            // Lay_Center_Left
            // 
            this.Lay_Center_Left.Anchor = AnchorStyles.Left;
            this.Lay_Center_Left.AutoSize = true;
            this.Lay_Center_Left.Controls.Add(this.Lay_Daisu);
            this.Lay_Center_Left.Controls.Add(this.Lbl_mailTehaiGroup);
            this.Lay_Center_Left.Controls.Add(this.Cmb_MailHaishinGroup);
            this.Lay_Center_Left.Location = new Point(0, 5);
            this.Lay_Center_Left.Margin = new Padding(0);
            this.Lay_Center_Left.Name = "Lay_Center_Left";
            this.Lay_Center_Left.Size = new Size(441, 32);
            this.Lay_Center_Left.TabIndex = 0;
            this.Lay_Center_Left.WrapContents = false;
            // 
            // Lay_Daisu
            // 
            this.Lay_Daisu.Anchor = AnchorStyles.Left;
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
            this.Lay_Daisu.Location = new Point(3, 3);
            this.Lay_Daisu.Margin = new Padding(3, 0, 0, 0);
            this.Lay_Daisu.Name = "Lay_Daisu";
            this.Lay_Daisu.Size = new Size(186, 26);
            this.Lay_Daisu.TabIndex = 0;
            this.Lay_Daisu.WrapContents = false;
            // 
            // Lbl_DaisuTitle
            // 
            this.Lbl_DaisuTitle.Anchor = AnchorStyles.Left;
            this.Lbl_DaisuTitle.AutoSize = true;
            this.Lbl_DaisuTitle.LabelTypeId = LabelId.台数;
            this.Lbl_DaisuTitle.Location = new Point(3, 4);
            this.Lbl_DaisuTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_DaisuTitle.Name = "Lbl_DaisuTitle";
            this.Lbl_DaisuTitle.Size = new Size(0, 18);
            this.Lbl_DaisuTitle.TabIndex = 0;
            // 
            // Lbl_DaisuDTitle
            // 
            this.Lbl_DaisuDTitle.Anchor = AnchorStyles.Left;
            this.Lbl_DaisuDTitle.AutoSize = true;
            this.Lbl_DaisuDTitle.LabelTypeId = LabelId.作業D;
            this.Lbl_DaisuDTitle.Location = new Point(9, 4);
            this.Lbl_DaisuDTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_DaisuDTitle.Name = "Lbl_DaisuDTitle";
            this.Lbl_DaisuDTitle.Size = new Size(0, 18);
            this.Lbl_DaisuDTitle.TabIndex = 1;
            // 
            // Txt_DaisuD
            // 
            this.Txt_DaisuD.Anchor = AnchorStyles.Left;
            this.Txt_DaisuD.ImeMode = ImeMode.Off;
            this.Txt_DaisuD.Location = new Point(15, 1);
            this.Txt_DaisuD.Margin = new Padding(3, 1, 3, 1);
            this.Txt_DaisuD.MaxLength = 5;
            this.Txt_DaisuD.Name = "Txt_DaisuD";
            this.Txt_DaisuD.Placeholder = "";
            this.Txt_DaisuD.Size = new Size(30, 24);
            this.Txt_DaisuD.TabIndex = 2;
            this.Txt_DaisuD.WordWrap = false;
            // 
            // Lbl_DaisuCTitle
            // 
            this.Lbl_DaisuCTitle.Anchor = AnchorStyles.Left;
            this.Lbl_DaisuCTitle.AutoSize = true;
            this.Lbl_DaisuCTitle.LabelTypeId = LabelId.作業C;
            this.Lbl_DaisuCTitle.Location = new Point(51, 4);
            this.Lbl_DaisuCTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_DaisuCTitle.Name = "Lbl_DaisuCTitle";
            this.Lbl_DaisuCTitle.Size = new Size(0, 18);
            this.Lbl_DaisuCTitle.TabIndex = 3;
            // 
            // Txt_DaisuC
            // 
            this.Txt_DaisuC.Anchor = AnchorStyles.Left;
            this.Txt_DaisuC.ImeMode = ImeMode.Off;
            this.Txt_DaisuC.Location = new Point(57, 1);
            this.Txt_DaisuC.Margin = new Padding(3, 1, 3, 1);
            this.Txt_DaisuC.MaxLength = 5;
            this.Txt_DaisuC.Name = "Txt_DaisuC";
            this.Txt_DaisuC.Placeholder = "";
            this.Txt_DaisuC.Size = new Size(34, 24);
            this.Txt_DaisuC.TabIndex = 4;
            this.Txt_DaisuC.WordWrap = false;
            // 
            // Lbl_DaisuBTitle
            // 
            this.Lbl_DaisuBTitle.Anchor = AnchorStyles.Left;
            this.Lbl_DaisuBTitle.AutoSize = true;
            this.Lbl_DaisuBTitle.LabelTypeId = LabelId.作業B;
            this.Lbl_DaisuBTitle.Location = new Point(97, 4);
            this.Lbl_DaisuBTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_DaisuBTitle.Name = "Lbl_DaisuBTitle";
            this.Lbl_DaisuBTitle.Size = new Size(0, 18);
            this.Lbl_DaisuBTitle.TabIndex = 5;
            // 
            // Txt_DaisuB
            // 
            this.Txt_DaisuB.Anchor = AnchorStyles.Left;
            this.Txt_DaisuB.ImeMode = ImeMode.Off;
            this.Txt_DaisuB.Location = new Point(103, 1);
            this.Txt_DaisuB.Margin = new Padding(3, 1, 3, 1);
            this.Txt_DaisuB.MaxLength = 5;
            this.Txt_DaisuB.Name = "Txt_DaisuB";
            this.Txt_DaisuB.Placeholder = "";
            this.Txt_DaisuB.Size = new Size(34, 24);
            this.Txt_DaisuB.TabIndex = 6;
            this.Txt_DaisuB.WordWrap = false;
            // 
            // Lbl_DaisuATitle
            // 
            this.Lbl_DaisuATitle.Anchor = AnchorStyles.Left;
            this.Lbl_DaisuATitle.AutoSize = true;
            this.Lbl_DaisuATitle.LabelTypeId = LabelId.作業A;
            this.Lbl_DaisuATitle.Location = new Point(143, 4);
            this.Lbl_DaisuATitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_DaisuATitle.Name = "Lbl_DaisuATitle";
            this.Lbl_DaisuATitle.Size = new Size(0, 18);
            this.Lbl_DaisuATitle.TabIndex = 7;
            // 
            // Txt_DaisuA
            // 
            this.Txt_DaisuA.Anchor = AnchorStyles.Left;
            this.Txt_DaisuA.ImeMode = ImeMode.Off;
            this.Txt_DaisuA.Location = new Point(149, 1);
            this.Txt_DaisuA.Margin = new Padding(3, 1, 3, 1);
            this.Txt_DaisuA.MaxLength = 5;
            this.Txt_DaisuA.Name = "Txt_DaisuA";
            this.Txt_DaisuA.Placeholder = "";
            this.Txt_DaisuA.Size = new Size(34, 24);
            this.Txt_DaisuA.TabIndex = 8;
            this.Txt_DaisuA.WordWrap = false;
            // 
            // Lbl_mailTehaiGroup
            // 
            this.Lbl_mailTehaiGroup.Anchor = AnchorStyles.Left;
            this.Lbl_mailTehaiGroup.AutoSize = true;
            this.Lbl_mailTehaiGroup.LabelTypeId = LabelId.メールGROUP;
            this.Lbl_mailTehaiGroup.Location = new Point(192, 7);
            this.Lbl_mailTehaiGroup.Name = "Lbl_mailTehaiGroup";
            this.Lbl_mailTehaiGroup.Size = new Size(0, 18);
            this.Lbl_mailTehaiGroup.TabIndex = 1;
            // 
            // Cmb_MailHaishinGroup
            // 
            this.Cmb_MailHaishinGroup.Anchor = AnchorStyles.Left;
            this.Cmb_MailHaishinGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Cmb_MailHaishinGroup.FirstBlank = false;
            this.Cmb_MailHaishinGroup.FlatStyle = FlatStyle.Flat;
            this.Cmb_MailHaishinGroup.FormattingEnabled = true;
            this.Cmb_MailHaishinGroup.Location = new Point(198, 3);
            this.Cmb_MailHaishinGroup.Name = "Cmb_MailHaishinGroup";
            this.Cmb_MailHaishinGroup.Size = new Size(240, 26);
            this.Cmb_MailHaishinGroup.TabIndex = 2;
            // 
            // Lay_Center_Right
            // 
            this.Lay_Center_Right.Anchor = AnchorStyles.Right;
            this.Lay_Center_Right.AutoSize = true;
            this.Lay_Center_Right.ColumnCount = 6;
            this.Lay_Center_Right.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Center_Right.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Center_Right.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Center_Right.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Center_Right.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Center_Right.ColumnStyles.Add(new ColumnStyle());
            this.Lay_Center_Right.Controls.Add(this.Btn_TehaiIraiImport, 0, 0);
            this.Lay_Center_Right.Controls.Add(this.Btn_DelLastRow, 4, 0);
            this.Lay_Center_Right.Controls.Add(this.Btn_AddRow, 3, 0);
            this.Lay_Center_Right.Controls.Add(this.Lbl_RowAddDel, 2, 0);
            this.Lay_Center_Right.Controls.Add(this.Lbl_Hanrei, 1, 0);
            this.Lay_Center_Right.Location = new Point(966, 4);
            this.Lay_Center_Right.Name = "Lay_Center_Right";
            this.Lay_Center_Right.RowCount = 1;
            this.Lay_Center_Right.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.Lay_Center_Right.Size = new Size(182, 34);
            this.Lay_Center_Right.TabIndex = 6;
            // 
            // Btn_TehaiIraiImport
            // 
            this.Btn_TehaiIraiImport.Anchor = AnchorStyles.Left;
            this.Btn_TehaiIraiImport.AutoSize = true;
            this.Btn_TehaiIraiImport.LabelTypeId = LabelId.手配依頼取込;
            this.Btn_TehaiIraiImport.Location = new Point(3, 3);
            this.Btn_TehaiIraiImport.Name = "Btn_TehaiIraiImport";
            this.Btn_TehaiIraiImport.Size = new Size(54, 28);
            this.Btn_TehaiIraiImport.TabIndex = 1;
            this.Btn_TehaiIraiImport.Click += new System.EventHandler(this.Btn_Siyo_Click);
            // 
            // Lbl_RowAddDel
            // 
            this.Lbl_RowAddDel.Anchor = AnchorStyles.Left;
            this.Lbl_RowAddDel.AutoSize = true;
            this.Lbl_RowAddDel.LabelTypeId = LabelId.行追加削除;
            this.Lbl_RowAddDel.Location = new Point(99, 8);
            this.Lbl_RowAddDel.MinimumSize = new Size(30, 0);
            this.Lbl_RowAddDel.Name = "Lbl_RowAddDel";
            this.Lbl_RowAddDel.Size = new Size(30, 18);
            this.Lbl_RowAddDel.TabIndex = 3;
            // 
            // Btn_AddRow
            // 
            this.Btn_AddRow.Anchor = AnchorStyles.Left;
            this.Btn_AddRow.Location = new Point(135, 3);
            this.Btn_AddRow.Name = "Btn_AddRow";
            this.Btn_AddRow.Size = new Size(19, 28);
            this.Btn_AddRow.TabIndex = 4;
            this.Btn_AddRow.Text = "+";
            this.Btn_AddRow.Click += new System.EventHandler(this.Btn_AddEmptyRow_Click);
            // 
            // Btn_DelLastRow
            // 
            this.Btn_DelLastRow.Anchor = AnchorStyles.Left;
            this.Btn_DelLastRow.Location = new Point(160, 3);
            this.Btn_DelLastRow.Name = "Btn_DelLastRow";
            this.Btn_DelLastRow.Size = new Size(19, 28);
            this.Btn_DelLastRow.TabIndex = 5;
            this.Btn_DelLastRow.Text = "－";
            this.Btn_DelLastRow.Click += new System.EventHandler(this.Btn_DelLastRow_Click);
            // 
            // Lbl_Hanrei
            // 
            this.Lbl_Hanrei.Anchor = AnchorStyles.Left;
            this.Lbl_Hanrei.AutoSize = true;
            this.Lbl_Hanrei.Cursor = Cursors.Hand;
            this.Lbl_Hanrei.ForeColor = Color.Blue;
            this.Lbl_Hanrei.LabelTypeId = LabelId.凡例;
            this.Lbl_Hanrei.Location = new Point(63, 8);
            this.Lbl_Hanrei.MinimumSize = new Size(30, 0);
            this.Lbl_Hanrei.Name = "Lbl_Hanrei";
            this.Lbl_Hanrei.Size = new Size(30, 18);
            this.Lbl_Hanrei.TabIndex = 2;
            this.Lbl_Hanrei.Click += new System.EventHandler(this.Lbl_Hanrei_Click);
            // 
            // Spr_ShijishoMeisai
            // 
            this.Spr_ShijishoMeisai.AccessibleDescription = "Spr_ShijishoMeisai, Sheet1, Row 0, Column 0, ";
            this.Spr_ShijishoMeisai.AllowUserZoom = false;
            this.Lay_Display.SetColumnSpan(this.Spr_ShijishoMeisai, 2);
            this.Spr_ShijishoMeisai.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Single;
            this.Spr_ShijishoMeisai.DisplayControled = false;
            this.Spr_ShijishoMeisai.Dock = DockStyle.Fill;
            this.Spr_ShijishoMeisai.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_ShijishoMeisai.Font = new Font("メイリオ", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Spr_ShijishoMeisai.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_ShijishoMeisai.HorizontalScrollBar.Name = "";
            this.Spr_ShijishoMeisai.HorizontalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_ShijishoMeisai.Location = new System.Drawing.Point(3, 603);
            this.Spr_ShijishoMeisai.MinimumSize = new System.Drawing.Size(800, 50);
            this.Spr_ShijishoMeisai.Name = "Spr_ShijishoMeisai";
            this.Spr_ShijishoMeisai.NoSortColumnIndex = new int[0];
            this.Spr_ShijishoMeisai.PerpetuationSerialId = null;
            this.Spr_ShijishoMeisai.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Single;
            this.Spr_ShijishoMeisai.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_ShijishoMeisai_Sheet1});
            this.Spr_ShijishoMeisai.Size = new System.Drawing.Size(1173, 120);
            this.Spr_ShijishoMeisai.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_ShijishoMeisai.TabIndex = 8;
            this.Spr_ShijishoMeisai.UseClipboardCopy = false;
            this.Spr_ShijishoMeisai.UseFrozen = false;
            this.Spr_ShijishoMeisai.UseOutputCsv = false;
            this.Spr_ShijishoMeisai.UseOutputExcel = false;
            this.Spr_ShijishoMeisai.UsePreviewKeyDown = false;
            this.Spr_ShijishoMeisai.UseSort = false;
            this.Spr_ShijishoMeisai.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_ShijishoMeisai.VerticalScrollBar.Name = "";
            this.Spr_ShijishoMeisai.VerticalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_ShijishoMeisai.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_ShijishoMeisai.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spr_ShijishoMeisai_CellDoubleClick);
            this.Spr_ShijishoMeisai.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_ShijishoMeisai_ButtonClicked);
            this.Spr_ShijishoMeisai.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_ShijishoMeisai_ComboSelChange);
            this.Spr_ShijishoMeisai.Error += new FarPoint.Win.Spread.ErrorEventHandler(this.Spr_ShijishoMeisai_Error);
            this.Spr_ShijishoMeisai.KeyDown += new KeyEventHandler(this.Spr_ShijishoMeisai_KeyDown);
            //
            // FarPoint インプットマップ設定
            //
            //========================================
            // For the Spr_ShijishoMeisai_InputMapWhenFocusedNormal...
            //========================================
            FarPoint.Win.Spread.InputMap namedInputMap1;
            namedInputMap1 = new FarPoint.Win.Spread.InputMap();
            namedInputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            namedInputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearSelectedCells);
            FarPoint.Win.Spread.InputMap InputMap1;
            InputMap1 = new FarPoint.Win.Spread.InputMap();
            namedInputMap1.Parent = InputMap1;
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.None);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.None);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            InputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_ShijishoMeisai.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, namedInputMap1);

            //========================================
            // For the Spr_ShijishoMeisai_InputMapWhenAncestorOfFocusedNormal...
            //========================================
            FarPoint.Win.Spread.InputMap namedInputMap2;
            namedInputMap2 = new FarPoint.Win.Spread.InputMap();
            namedInputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            FarPoint.Win.Spread.InputMap InputMap2;
            InputMap2 = new FarPoint.Win.Spread.InputMap();
            namedInputMap2.Parent = InputMap2;
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            InputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_ShijishoMeisai.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, namedInputMap2);

            //========================================
            // For the Spr_ShijishoMeisai_Sheet1...
            //========================================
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
            // Img_Tokki
            //
            this.Img_Tokki.Location = new System.Drawing.Point(3, 729);
            this.Img_Tokki.Name = "Img_Tokki";
            this.Img_Tokki.Size = new System.Drawing.Size(16, 16);
            this.Img_Tokki.TabIndex = 9;
            this.Img_Tokki.TabStop = false;
            this.Img_Tokki.Click += new System.EventHandler(this.Img_Click);
            //
            // Lbl_Tokki
            //
            this.Lbl_Tokki.AutoSize = true;
            this.Lbl_Tokki.LabelTypeId = LabelId.特記欄;
            this.Lbl_Tokki.Location = new System.Drawing.Point(25, 726);
            this.Lbl_Tokki.Name = "Lbl_Tokki";
            this.Lbl_Tokki.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Tokki.TabIndex = 10;
            //
            // Txt_Tokki
            //
            this.Txt_Tokki.Dock = DockStyle.Fill;
            this.Txt_Tokki.Location = new System.Drawing.Point(25, 751);
            this.Txt_Tokki.MaxLength = 3000;
            this.Txt_Tokki.MinimumSize = new System.Drawing.Size(4, 100);
            this.Txt_Tokki.Multiline = true;
            this.Txt_Tokki.Name = "Txt_Tokki";
            this.Txt_Tokki.Placeholder = "";
            this.Txt_Tokki.ScrollBars = ScrollBars.Vertical;
            this.Txt_Tokki.Size = new System.Drawing.Size(1151, 100);
            this.Txt_Tokki.TabIndex = 11;
            this.Txt_Tokki.WordWrap = false;
            //
            // Img_SeisakuOrder
            //
            this.Img_SeisakuOrder.Location = new System.Drawing.Point(3, 857);
            this.Img_SeisakuOrder.Name = "Img_SeisakuOrder";
            this.Img_SeisakuOrder.Size = new System.Drawing.Size(16, 16);
            this.Img_SeisakuOrder.TabIndex = 12;
            this.Img_SeisakuOrder.TabStop = false;
            this.Img_SeisakuOrder.Click += new System.EventHandler(this.Img_Click);
            //
            // Lbl_SeisakuOrder
            //
            this.Lbl_SeisakuOrder.Anchor = AnchorStyles.Left;
            this.Lbl_SeisakuOrder.AutoSize = true;
            this.Lbl_SeisakuOrder.LabelTypeId = LabelId.製作依頼フォルダ;
            this.Lbl_SeisakuOrder.Location = new System.Drawing.Point(25, 856);
            this.Lbl_SeisakuOrder.Name = "Lbl_SeisakuOrder";
            this.Lbl_SeisakuOrder.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SeisakuOrder.TabIndex = 13;
            //
            // Grp_SeisakuOrder
            //
            this.Grp_SeisakuOrder.Controls.Add(this.Lay_SeisakuOrder);
            this.Grp_SeisakuOrder.Dock = DockStyle.Fill;
            this.Grp_SeisakuOrder.Location = new System.Drawing.Point(25, 879);
            this.Grp_SeisakuOrder.Name = "Grp_SeisakuOrder";
            this.Grp_SeisakuOrder.Size = new System.Drawing.Size(1151, 170);
            this.Grp_SeisakuOrder.TabIndex = 14;
            this.Grp_SeisakuOrder.TabStop = false;
            //
            // Lay_SeisakuOrder
            //
            this.Lay_SeisakuOrder.ColumnCount = 2;
            this.Lay_SeisakuOrder.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.Lay_SeisakuOrder.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.Lay_SeisakuOrder.Controls.Add(this.Lbl_ExcelFileTitle, 0, 0);
            this.Lay_SeisakuOrder.Controls.Add(this.Con_AddedFiles, 1, 0);
            this.Lay_SeisakuOrder.Dock = DockStyle.Fill;
            this.Lay_SeisakuOrder.Location = new Point(3, 21);
            this.Lay_SeisakuOrder.Name = "Lay_SeisakuOrder";
            this.Lay_SeisakuOrder.RowCount = 1;
            this.Lay_SeisakuOrder.RowStyles.Add(new RowStyle());
            this.Lay_SeisakuOrder.Size = new Size(1145, 146);
            this.Lay_SeisakuOrder.TabIndex = 0;
            //
            // Lbl_ExcelFileTitle
            //
            this.Lbl_ExcelFileTitle.AutoSize = true;
            this.Lbl_ExcelFileTitle.LabelTypeId = LabelId.ＥｘｃｅｌＦｉｌｅ名;
            this.Lbl_ExcelFileTitle.Location = new Point(3, 1);
            this.Lbl_ExcelFileTitle.Margin = new Padding(3, 1, 3, 1);
            this.Lbl_ExcelFileTitle.Name = "Lbl_ExcelFileTitle";
            this.Lbl_ExcelFileTitle.Size = new Size(0, 18);
            this.Lbl_ExcelFileTitle.TabIndex = 0;
            //
            // Con_AddedFiles
            //
            this.Con_AddedFiles.Dock = DockStyle.Fill;
            this.Con_AddedFiles.Location = new Point(9, 3);
            this.Con_AddedFiles.MinimumSize = new Size(0, 140);
            this.Con_AddedFiles.Name = "Con_AddedFiles";
            this.Con_AddedFiles.Size = new Size(1133, 140);
            this.Con_AddedFiles.TabIndex = 1;
            //
            // Lay_BtnBase
            //
            this.Lay_BtnBase.AutoSize = true;
            this.Lay_BtnBase.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Lay_BtnBase.Controls.Add(this.Btn_TempSave);
            this.Lay_BtnBase.Controls.Add(this.Btn_Regist);
            this.Lay_BtnBase.Controls.Add(this.Btn_PreviewPDF);
            this.Lay_BtnBase.Controls.Add(this.Btn_CopyRequest);
            this.Lay_BtnBase.Controls.Add(this.Btn_OutputCsv);
            this.Lay_BtnBase.Controls.Add(this.Btn_ImportCSV);
            this.Lay_BtnBase.Dock = DockStyle.Fill;
            this.Lay_BtnBase.Location = new Point(25, 1055);
            this.Lay_BtnBase.Name = "Lay_BtnBase";
            this.Lay_BtnBase.Size = new Size(1151, 36);
            this.Lay_BtnBase.TabIndex = 15;
            this.Lay_BtnBase.WrapContents = false;
            //
            // Btn_TempSave
            //
            this.Btn_TempSave.Anchor = AnchorStyles.Left;
            this.Btn_TempSave.AutoSize = true;
            this.Btn_TempSave.LabelTypeId = LabelId.一時保存;
            this.Btn_TempSave.Location = new Point(3, 3);
            this.Btn_TempSave.Name = "Btn_TempSave";
            this.Btn_TempSave.Size = new Size(100, 30);
            this.Btn_TempSave.TabIndex = 0;
            this.Btn_TempSave.Click += new System.EventHandler(this.Btn_TempSave_Click);
            //
            // Btn_Regist
            //
            this.Btn_Regist.Anchor = AnchorStyles.Left;
            this.Btn_Regist.AutoSize = true;
            this.Btn_Regist.LabelTypeId = LabelId.登録;
            this.Btn_Regist.Location = new Point(109, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new Size(100, 30);
            this.Btn_Regist.TabIndex = 1;
            this.Btn_Regist.Click += new System.EventHandler(this.Btn_SaveClose_Click);
            //
            // Btn_PreviewPDF
            //
            this.Btn_PreviewPDF.Anchor = AnchorStyles.Left;
            this.Btn_PreviewPDF.AutoSize = true;
            this.Btn_PreviewPDF.LabelTypeId = LabelId.ＰＤＦプレビュー;
            this.Btn_PreviewPDF.Location = new Point(215, 3);
            this.Btn_PreviewPDF.Name = "Btn_PreviewPDF";
            this.Btn_PreviewPDF.Size = new Size(100, 30);
            this.Btn_PreviewPDF.TabIndex = 2;
            this.Btn_PreviewPDF.Click += new System.EventHandler(this.Btn_Preview_Click);
            //
            // Btn_CopyRequest
            //
            this.Btn_CopyRequest.Anchor = AnchorStyles.Left;
            this.Btn_CopyRequest.AutoSize = true;
            this.Btn_CopyRequest.LabelTypeId = LabelId.依頼複写;
            this.Btn_CopyRequest.Location = new Point(321, 3);
            this.Btn_CopyRequest.Name = "Btn_CopyRequest";
            this.Btn_CopyRequest.Size = new Size(100, 30);
            this.Btn_CopyRequest.TabIndex = 3;
            this.Btn_CopyRequest.Click += new System.EventHandler(this.Btn_CopyRequest_Click);
            //
            // Btn_OutputCsv
            //
            this.Btn_OutputCsv.Anchor = AnchorStyles.Left;
            this.Btn_OutputCsv.AutoSize = true;
            this.Btn_OutputCsv.LabelTypeId = LabelId.CSV出力;
            this.Btn_OutputCsv.Location = new Point(427, 3);
            this.Btn_OutputCsv.Name = "Btn_OutputCsv";
            this.Btn_OutputCsv.Size = new Size(100, 30);
            this.Btn_OutputCsv.TabIndex = 4;
            this.Btn_OutputCsv.Click += new System.EventHandler(this.Btn_Csv_Click);
            //
            // Btn_ImportCSV
            //
            this.Btn_ImportCSV.Anchor = AnchorStyles.Left;
            this.Btn_ImportCSV.AutoSize = true;
            this.Btn_ImportCSV.LabelTypeId = LabelId.CSV取込;
            this.Btn_ImportCSV.Location = new Point(533, 3);
            this.Btn_ImportCSV.Name = "Btn_ImportCSV";
            this.Btn_ImportCSV.Size = new Size(100, 30);
            this.Btn_ImportCSV.TabIndex = 5;
            this.Btn_ImportCSV.Click += new System.EventHandler(this.Btn_Import_Click);
            //
            // Pnl_WaitMessage
            //
            this.Pnl_WaitMessage.BorderStyle = BorderStyle.FixedSingle;
            this.Pnl_WaitMessage.Controls.Add(this.Lbl_WaitMessage);
            this.Pnl_WaitMessage.Controls.Add(this.Lbl_WaitingStatus);
            this.Pnl_WaitMessage.Controls.Add(this.Pgb_Conversion);
            this.Pnl_WaitMessage.Location = new Point(356, 339);
            this.Pnl_WaitMessage.Name = "Pnl_WaitMessage";
            this.Pnl_WaitMessage.Size = new Size(403, 208);
            this.Pnl_WaitMessage.TabIndex = 1;
            this.Pnl_WaitMessage.Visible = false;
            //
            // Lbl_WaitMessage
            //
            this.Lbl_WaitMessage.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Lbl_WaitMessage.Location = new Point(10, 26);
            this.Lbl_WaitMessage.Name = "Lbl_WaitMessage";
            this.Lbl_WaitMessage.Size = new Size(379, 42);
            this.Lbl_WaitMessage.TabIndex = 0;
            //
            // Lbl_WaitingStatus
            //
            this.Lbl_WaitingStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Lbl_WaitingStatus.Location = new Point(11, 77);
            this.Lbl_WaitingStatus.Name = "Lbl_WaitingStatus";
            this.Lbl_WaitingStatus.Size = new Size(378, 45);
            this.Lbl_WaitingStatus.TabIndex = 1;
            //
            // Pgb_Conversion
            //
            this.Pgb_Conversion.Location = new Point(9, 154);
            this.Pgb_Conversion.Name = "Pgb_Conversion";
            this.Pgb_Conversion.Size = new Size(385, 29);
            this.Pgb_Conversion.TabIndex = 2;
            //
            // GP0002R_Shijisho
            //
            this.AutoScaleDimensions = new SizeF(7F, 18F);
            this.AutoScroll = true;
            this.ClientSize = new Size(1182, 961);
            this.GamenId = DmsCommonConstValue.FormId.Shijisho;
            this.KeyPreview = true;
            this.Name = "GP0002R_Shijisho";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.StatusMessage = "";
            this.FormClosing += new FormClosingEventHandler(this.GP0002_Shijisho_FormClosing);
            this.Load += new System.EventHandler(this.GP0002R_Shijisho_Load);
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
            this.Lay_SeihinKbn.ResumeLayout(false);
            this.Lay_SeihinKbn.PerformLayout();
            this.Lay_Sakuban.ResumeLayout(false);
            this.Lay_Sakuban.PerformLayout();
            this.Pnl_Suetsuke.ResumeLayout(false);
            this.Pnl_Suetsuke.PerformLayout();
            this.Pnl_Hoshu.ResumeLayout(false);
            this.Pnl_Hoshu.PerformLayout();
            this.Lay_Daisu.ResumeLayout(false);
            this.Lay_Daisu.PerformLayout();
            this.Lay_Center.ResumeLayout(false);
            this.Lay_Center.PerformLayout();
            this.Lay_Center_Left.ResumeLayout(false);
            this.Lay_Center_Left.PerformLayout();
            this.Lay_Center_Right.ResumeLayout(false);
            this.Lay_Center_Right.PerformLayout();
            this.Lay_Jisshi.ResumeLayout(false);
            this.Pnl_Mail.ResumeLayout(false);
            this.Pnl_Mail.PerformLayout();
            this.Pnl_TehaiShizi.ResumeLayout(false);
            this.Pnl_TehaiShizi.PerformLayout();
            this.Lay_Header_TopRight.ResumeLayout(false);
            this.Lay_Header_TopRight.PerformLayout();
            this.Lay_Haifusaki.ResumeLayout(false);
            this.Lay_Haifusaki.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Sagyo)).EndInit();
            this.Grp_Sagyo.ResumeLayout(false);
            this.Grp_Sagyo.PerformLayout();
            this.Lay_Sagyo.ResumeLayout(false);
            this.Lay_Sagyo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_ShijishoMeisai_Sheet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Tokki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Img_SeisakuOrder)).EndInit();
            this.Grp_SeisakuOrder.ResumeLayout(false);
            this.Lay_SeisakuOrder.ResumeLayout(false);
            this.Lay_SeisakuOrder.PerformLayout();
            this.Lay_BtnBase.ResumeLayout(false);
            this.Lay_BtnBase.PerformLayout();
            this.Pnl_WaitMessage.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
