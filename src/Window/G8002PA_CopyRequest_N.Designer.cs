namespace DrawingManagementParking.Window {
	public partial class G8002PA_CopyRequest_N : DrawingManagementCommon.FormControl.DmsBaseForm {
		private void InitializeComponent() {
			this.Pnl_MeisaiTitle = new System.Windows.Forms.FlowLayoutPanel();
			this.Lbl_Meisai = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_BasicInfo = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_BusuTitle = new System.Windows.Forms.FlowLayoutPanel();
			this.Lbl_Busu = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_BusuInfo = new System.Windows.Forms.TableLayoutPanel();
			this.Lbl_MeisaiPrintBusu = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_MeisaiPrintBusu_A1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_MeisaiPrintBusu_A2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_MeisaiPrintBusu_A3 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_MeisaiPrintBusu_A4 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_CountA1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_CountA2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_CountA3 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_CountA4 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_BusuAll = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_MeisaiBusuMeisai = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_BusuAll_A1 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_BusuAll_A2 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_BusuAll_A3 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_BusuAll_A4 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_TotalPrintCount = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_CountA1 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_CountA2 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_CountA3 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_CountA4 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_ShijishoPrintBusu = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_ShijishoPrintBusu_A1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_ShijishoPrintBusu_A2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_ShijishoPrintBusu_A3 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_ShijishoPrintBusu_A4 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_BusuShijisho = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_ShijishoBusuMeisai = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_BusuShijisho_A1 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_BusuShijisho_A2 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_BusuShijisho_A3 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_BusuShijisho_A4 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_BuhinhyoShijishoPrintBusu = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_BuhinhyoShijishoPrintBusu_A1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_BuhinhyoShijishoPrintBusu_A2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_BuhinhyoShijishoPrintBusu_A3 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_BuhinhyoShijishoPrintBusu_A4 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_GenzukoKomoku = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_BusuBuhinhyoAndShijisho = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_BuhinhyoShijishoBusuMeisai = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_BusuBuhinhyoAndShijisho_A1 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_BusuBuhinhyoAndShijisho_A2 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_BusuBuhinhyoAndShijisho_A3 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_BusuBuhinhyoAndShijisho_A4 = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_CompletePrintBusu = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_CompletePrintBusu = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_RemainBusu = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_RemainBusu = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Pnl_ConfigExCol = new System.Windows.Forms.FlowLayoutPanel();
			this.Img_Config = new System.Windows.Forms.PictureBox();
			this.Lbl_Config = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_Settings = new System.Windows.Forms.TableLayoutPanel();
			this.Lbl_Paper = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Ori = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Shiage = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Daishi = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Douitsu = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Nyushukko = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Henkyaku = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_DeliveryDate = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Bikou = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InsatsuyoshiSize = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Stamp = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_FeeEtc = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_FeeEtc = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_DeliveryTime = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Txt_Bikou = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Pnl_PaperType = new System.Windows.Forms.FlowLayoutPanel();
			this.Lbl_PaperType = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_Ori = new System.Windows.Forms.FlowLayoutPanel();
			this.Chk_OriFuyo = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_OriSlash1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_OriFile = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_OriSlash2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_OriNormal = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Pnl_Shiage = new System.Windows.Forms.FlowLayoutPanel();
			this.Chk_ShiageFuyo = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Lbl_ShiageSlash1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_Hodome = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Lbl_ShiageSlash2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_AnaAke = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Pnl_Daishi = new System.Windows.Forms.FlowLayoutPanel();
			this.Chk_DaishiFuyo = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_DaishiSlash1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_Daishi = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_DaishiSlash2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_Vinyl = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_DaishiSlash3 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_DaishiFile = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_DaishiLeftKakko = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_DaishiColor = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_DaishiRightKakko = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_DaishiColor = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_PrintSame = new System.Windows.Forms.FlowLayoutPanel();
			this.Chk_NoPrintSame = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_SlashPrintSame = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_DoPrintSame = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Pnl_Nyushukko = new System.Windows.Forms.FlowLayoutPanel();
			this.Chk_NyushukkoFuyo = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_NyushukkoSlash = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_Nyuko = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_NyushukkoSlash2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_Syukko = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Pnl_Henkyaku = new System.Windows.Forms.FlowLayoutPanel();
			this.Chk_HenkyakuFuyo = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_HenkyakuSlash = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_HenkyakuYo = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_HenkyakuMessage = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_Stamp = new System.Windows.Forms.FlowLayoutPanel();
			this.Chk_StampDate = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Lbl_StampSlash1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_StampSonae = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Lbl_StampSlash2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_StampCorrection = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Lbl_StampSlash3 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_StampReference = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Lbl_StampSlash4 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Chk_StampEibun = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Pnl_SizeColumn = new System.Windows.Forms.TableLayoutPanel();
			this.Lbl_ColumnA1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_MoveRightA1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_ColumnA2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_MoveRightA2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_ColumnA3 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_MoveRightA3 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_ColumnA4 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_MoveRightA4 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_SizeRow = new System.Windows.Forms.TableLayoutPanel();
			this.Lbl_RowA1 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_RowA2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_RowA3 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_RowA4 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_PrintPaperSize = new System.Windows.Forms.TableLayoutPanel();
			this.Chk_PrintPaperSizeA1toA1 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA1toA2 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA1toA3 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA1toA4 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA2toA1 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA2toA2 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA2toA3 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA2toA4 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA3toA1 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA3toA2 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA3toA3 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA3toA4 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA4toA1 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA4toA2 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA4toA3 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Chk_PrintPaperSizeA4toA4 = new DrawingManagementCommon.FormControl.DmsCheckbox();
			this.Pnl_BtnBase = new System.Windows.Forms.FlowLayoutPanel();
			this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
			this.Btn_Check = new DrawingManagementCommon.FormControl.DmsButton();
			this.Btn_DelSameSonae = new DrawingManagementCommon.FormControl.DmsButton();
			this.Spr_Detail_Sheet1 = new FarPoint.Win.Spread.SheetView();
			this.Spr_Detail = new DrawingManagementCommon.FormControl.DmsSpread();
			this.Pnl_BasicInfo = new System.Windows.Forms.TableLayoutPanel();
			this.Lbl_RequestType = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_RequestKbn = new System.Windows.Forms.FlowLayoutPanel();
			this.Rad_IraiCopy = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Rad_IraiSagyo = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Rad_IraiRegist = new DrawingManagementCommon.FormControl.DmsRadioButton();
			this.Lbl_HakkoDate = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_HakkoDate = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_HakkoUserName = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_HakkoUserName = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_ProductKbn = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Cmb_ProductKbn = new DrawingManagementCommon.FormControl.DmsComboBox();
			this.Lbl_Sakuban = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_Sakuban = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_HutanCode = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_HutanCode = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Lbl_Tel = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_Tel = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.dmsLabel2 = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_Title = new System.Windows.Forms.FlowLayoutPanel();
			this.Lbl_RecordName = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_Status = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
			this.Pnl_BasicInfoTitle = new System.Windows.Forms.FlowLayoutPanel();
			this.Pnl_SimpleInfo = new System.Windows.Forms.TableLayoutPanel();
			this.Pnl_SettingInfo = new System.Windows.Forms.TableLayoutPanel();
			this.Lbl_InfoPaperTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoOriTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoPaperValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoOriValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoHodomeTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoAnaAkeTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoHodomeValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoAnaAkeValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoDaishiTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoColorTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoDaishiValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoColorValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoDouitsuTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoNyusyukoTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoDouitsuValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoNyusyukoValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoHenkyakuTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoHenkyakuValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoPaperSizeTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoPaperSizeValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoStampTitle = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Lbl_InfoStampValue = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_PrintBusu = new System.Windows.Forms.FlowLayoutPanel();
			this.Lbl_PrintBusu = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Txt_PrintBusu = new DrawingManagementCommon.FormControl.DmsTextBox();
			this.Btn_Print = new DrawingManagementCommon.FormControl.DmsButton();
			this.Pnl_TalraBex = new System.Windows.Forms.FlowLayoutPanel();
			this.Btn_Output1 = new DrawingManagementCommon.FormControl.DmsButton();
			this.Btn_Output2 = new DrawingManagementCommon.FormControl.DmsButton();
			this.Lbl_GenzukoMenu = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Pnl_RowControl = new System.Windows.Forms.FlowLayoutPanel();
			this.Lbl_RowAddDel = new DrawingManagementCommon.FormControl.DmsLabel();
			this.Btn_AddRow = new DrawingManagementCommon.FormControl.DmsButton();
			this.Btn_DelLastRow = new DrawingManagementCommon.FormControl.DmsButton();
			this.Pnl_Btn = new System.Windows.Forms.TableLayoutPanel();
			this.Pnl_BtnRegist = new System.Windows.Forms.FlowLayoutPanel();
			this.Btn_CompBookBinding = new DrawingManagementCommon.FormControl.DmsButton();
			this.Btn_NyukoRegist = new DrawingManagementCommon.FormControl.DmsButton();
			this.Btn_NyukoConfirm = new DrawingManagementCommon.FormControl.DmsButton();
			this.Btn_Ryuyou = new DrawingManagementCommon.FormControl.DmsButton();
			this.panel.SuspendLayout();
			this.Pnl_MeisaiTitle.SuspendLayout();
			this.Pnl_BusuTitle.SuspendLayout();
			this.Pnl_BusuInfo.SuspendLayout();
			this.Pnl_ConfigExCol.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Img_Config)).BeginInit();
			this.Pnl_Settings.SuspendLayout();
			this.Pnl_PaperType.SuspendLayout();
			this.Pnl_Ori.SuspendLayout();
			this.Pnl_Shiage.SuspendLayout();
			this.Pnl_Daishi.SuspendLayout();
			this.Pnl_PrintSame.SuspendLayout();
			this.Pnl_Nyushukko.SuspendLayout();
			this.Pnl_Henkyaku.SuspendLayout();
			this.Pnl_Stamp.SuspendLayout();
			this.Pnl_SizeColumn.SuspendLayout();
			this.Pnl_SizeRow.SuspendLayout();
			this.Pnl_PrintPaperSize.SuspendLayout();
			this.Pnl_BtnBase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.Spr_Detail_Sheet1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Spr_Detail)).BeginInit();
			this.Pnl_BasicInfo.SuspendLayout();
			this.Pnl_RequestKbn.SuspendLayout();
			this.Pnl_Title.SuspendLayout();
			this.Pnl_Display.SuspendLayout();
			this.Pnl_BasicInfoTitle.SuspendLayout();
			this.Pnl_SimpleInfo.SuspendLayout();
			this.Pnl_SettingInfo.SuspendLayout();
			this.Pnl_PrintBusu.SuspendLayout();
			this.Pnl_TalraBex.SuspendLayout();
			this.Pnl_RowControl.SuspendLayout();
			this.Pnl_Btn.SuspendLayout();
			this.Pnl_BtnRegist.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel
			// 
			this.panel.AutoScroll = true;
			this.panel.AutoScrollMinSize = new System.Drawing.Size(1436, 1300);
			this.panel.Controls.Add(this.Pnl_Display);
			this.panel.Size = new System.Drawing.Size(1464, 721);
			// 
			// Pnl_MeisaiTitle
			// 
			this.Pnl_MeisaiTitle.Controls.Add(this.Lbl_Meisai);
			this.Pnl_MeisaiTitle.Location = new System.Drawing.Point(3, 826);
			this.Pnl_MeisaiTitle.Name = "Pnl_MeisaiTitle";
			this.Pnl_MeisaiTitle.Size = new System.Drawing.Size(200, 21);
			this.Pnl_MeisaiTitle.TabIndex = 0;
			// 
			// Lbl_Meisai
			// 
			this.Lbl_Meisai.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_Meisai.AutoSize = true;
			this.Lbl_Meisai.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CopyTitleMeisai;
			this.Lbl_Meisai.Location = new System.Drawing.Point(3, 0);
			this.Lbl_Meisai.MinimumSize = new System.Drawing.Size(30, 0);
			this.Lbl_Meisai.Name = "Lbl_Meisai";
			this.Lbl_Meisai.Size = new System.Drawing.Size(30, 18);
			this.Lbl_Meisai.TabIndex = 0;
			// 
			// Lbl_BasicInfo
			// 
			this.Lbl_BasicInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_BasicInfo.AutoSize = true;
			this.Lbl_BasicInfo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.BasicKihon;
			this.Lbl_BasicInfo.Location = new System.Drawing.Point(3, 0);
			this.Lbl_BasicInfo.MinimumSize = new System.Drawing.Size(30, 0);
			this.Lbl_BasicInfo.Name = "Lbl_BasicInfo";
			this.Lbl_BasicInfo.Size = new System.Drawing.Size(30, 18);
			this.Lbl_BasicInfo.TabIndex = 0;
			// 
			// Pnl_BusuTitle
			// 
			this.Pnl_BusuTitle.Controls.Add(this.Lbl_Busu);
			this.Pnl_BusuTitle.Location = new System.Drawing.Point(3, 650);
			this.Pnl_BusuTitle.Name = "Pnl_BusuTitle";
			this.Pnl_BusuTitle.Size = new System.Drawing.Size(200, 14);
			this.Pnl_BusuTitle.TabIndex = 0;
			// 
			// Lbl_Busu
			// 
			this.Lbl_Busu.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_Busu.AutoSize = true;
			this.Lbl_Busu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CopyTitleBusuInfo;
			this.Lbl_Busu.Location = new System.Drawing.Point(3, 0);
			this.Lbl_Busu.MinimumSize = new System.Drawing.Size(30, 0);
			this.Lbl_Busu.Name = "Lbl_Busu";
			this.Lbl_Busu.Size = new System.Drawing.Size(30, 18);
			this.Lbl_Busu.TabIndex = 0;
			// 
			// Pnl_BusuInfo
			// 
			this.Pnl_BusuInfo.ColumnCount = 21;
			this.Pnl_Display.SetColumnSpan(this.Pnl_BusuInfo, 2);
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_MeisaiPrintBusu, 1, 0);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_MeisaiPrintBusu_A1, 4, 0);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_MeisaiPrintBusu_A2, 6, 0);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_MeisaiPrintBusu_A3, 8, 0);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_MeisaiPrintBusu_A4, 10, 0);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_CountA1, 13, 0);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_CountA2, 15, 0);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_CountA3, 17, 0);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_CountA4, 19, 0);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuAll, 1, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_MeisaiBusuMeisai, 3, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuAll_A1, 4, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuAll_A2, 6, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuAll_A3, 8, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuAll_A4, 10, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_TotalPrintCount, 12, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_CountA1, 13, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_CountA2, 15, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_CountA3, 17, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_CountA4, 19, 1);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_ShijishoPrintBusu, 1, 2);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_ShijishoPrintBusu_A1, 4, 2);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_ShijishoPrintBusu_A2, 6, 2);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_ShijishoPrintBusu_A3, 8, 2);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_ShijishoPrintBusu_A4, 10, 2);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuShijisho, 1, 3);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_ShijishoBusuMeisai, 3, 3);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuShijisho_A1, 4, 3);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuShijisho_A2, 6, 3);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuShijisho_A3, 8, 3);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuShijisho_A4, 10, 3);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_BuhinhyoShijishoPrintBusu, 1, 4);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_BuhinhyoShijishoPrintBusu_A1, 4, 4);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_BuhinhyoShijishoPrintBusu_A2, 6, 4);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_BuhinhyoShijishoPrintBusu_A3, 8, 4);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_BuhinhyoShijishoPrintBusu_A4, 10, 4);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_GenzukoKomoku, 12, 4);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuBuhinhyoAndShijisho, 1, 5);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_BuhinhyoShijishoBusuMeisai, 3, 5);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuBuhinhyoAndShijisho_A1, 4, 5);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuBuhinhyoAndShijisho_A2, 6, 5);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuBuhinhyoAndShijisho_A3, 8, 5);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_BusuBuhinhyoAndShijisho_A4, 10, 5);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_CompletePrintBusu, 12, 5);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_CompletePrintBusu, 13, 5);
			this.Pnl_BusuInfo.Controls.Add(this.Lbl_RemainBusu, 16, 5);
			this.Pnl_BusuInfo.Controls.Add(this.Txt_RemainBusu, 17, 5);
			this.Pnl_BusuInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.Pnl_BusuInfo.Location = new System.Drawing.Point(3, 670);
			this.Pnl_BusuInfo.Name = "Pnl_BusuInfo";
			this.Pnl_BusuInfo.RowCount = 7;
			this.Pnl_BusuInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.Pnl_BusuInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.Pnl_BusuInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.Pnl_BusuInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.Pnl_BusuInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.Pnl_BusuInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.Pnl_BusuInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.Pnl_BusuInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
			this.Pnl_BusuInfo.Size = new System.Drawing.Size(1441, 150);
			this.Pnl_BusuInfo.TabIndex = 0;
			// 
			// Lbl_MeisaiPrintBusu
			// 
			this.Lbl_MeisaiPrintBusu.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_MeisaiPrintBusu.AutoSize = true;
			this.Lbl_MeisaiPrintBusu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CopyLblBusuA12A3A4;
			this.Lbl_MeisaiPrintBusu.Location = new System.Drawing.Point(30, 1);
			this.Lbl_MeisaiPrintBusu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_MeisaiPrintBusu.Name = "Lbl_MeisaiPrintBusu";
			this.Lbl_MeisaiPrintBusu.Size = new System.Drawing.Size(0, 18);
			this.Lbl_MeisaiPrintBusu.TabIndex = 0;
			// 
			// Lbl_MeisaiPrintBusu_A1
			// 
			this.Lbl_MeisaiPrintBusu_A1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_MeisaiPrintBusu_A1.AutoSize = true;
			this.Lbl_MeisaiPrintBusu_A1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA1;
			this.Lbl_MeisaiPrintBusu_A1.Location = new System.Drawing.Point(242, 1);
			this.Lbl_MeisaiPrintBusu_A1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_MeisaiPrintBusu_A1.Name = "Lbl_MeisaiPrintBusu_A1";
			this.Lbl_MeisaiPrintBusu_A1.Size = new System.Drawing.Size(0, 18);
			this.Lbl_MeisaiPrintBusu_A1.TabIndex = 0;
			// 
			// Lbl_MeisaiPrintBusu_A2
			// 
			this.Lbl_MeisaiPrintBusu_A2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_MeisaiPrintBusu_A2.AutoSize = true;
			this.Lbl_MeisaiPrintBusu_A2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA2;
			this.Lbl_MeisaiPrintBusu_A2.Location = new System.Drawing.Point(368, 1);
			this.Lbl_MeisaiPrintBusu_A2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_MeisaiPrintBusu_A2.Name = "Lbl_MeisaiPrintBusu_A2";
			this.Lbl_MeisaiPrintBusu_A2.Size = new System.Drawing.Size(0, 18);
			this.Lbl_MeisaiPrintBusu_A2.TabIndex = 0;
			// 
			// Lbl_MeisaiPrintBusu_A3
			// 
			this.Lbl_MeisaiPrintBusu_A3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_MeisaiPrintBusu_A3.AutoSize = true;
			this.Lbl_MeisaiPrintBusu_A3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA3;
			this.Lbl_MeisaiPrintBusu_A3.Location = new System.Drawing.Point(494, 1);
			this.Lbl_MeisaiPrintBusu_A3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_MeisaiPrintBusu_A3.Name = "Lbl_MeisaiPrintBusu_A3";
			this.Lbl_MeisaiPrintBusu_A3.Size = new System.Drawing.Size(0, 18);
			this.Lbl_MeisaiPrintBusu_A3.TabIndex = 0;
			// 
			// Lbl_MeisaiPrintBusu_A4
			// 
			this.Lbl_MeisaiPrintBusu_A4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_MeisaiPrintBusu_A4.AutoSize = true;
			this.Lbl_MeisaiPrintBusu_A4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA4;
			this.Lbl_MeisaiPrintBusu_A4.Location = new System.Drawing.Point(620, 1);
			this.Lbl_MeisaiPrintBusu_A4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_MeisaiPrintBusu_A4.Name = "Lbl_MeisaiPrintBusu_A4";
			this.Lbl_MeisaiPrintBusu_A4.Size = new System.Drawing.Size(0, 18);
			this.Lbl_MeisaiPrintBusu_A4.TabIndex = 0;
			// 
			// Lbl_CountA1
			// 
			this.Lbl_CountA1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_CountA1.AutoSize = true;
			this.Lbl_CountA1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA1;
			this.Lbl_CountA1.Location = new System.Drawing.Point(782, 1);
			this.Lbl_CountA1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_CountA1.Name = "Lbl_CountA1";
			this.Lbl_CountA1.Size = new System.Drawing.Size(0, 18);
			this.Lbl_CountA1.TabIndex = 0;
			// 
			// Lbl_CountA2
			// 
			this.Lbl_CountA2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_CountA2.AutoSize = true;
			this.Lbl_CountA2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA2;
			this.Lbl_CountA2.Location = new System.Drawing.Point(908, 1);
			this.Lbl_CountA2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_CountA2.Name = "Lbl_CountA2";
			this.Lbl_CountA2.Size = new System.Drawing.Size(0, 18);
			this.Lbl_CountA2.TabIndex = 0;
			// 
			// Lbl_CountA3
			// 
			this.Lbl_CountA3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_CountA3.AutoSize = true;
			this.Lbl_CountA3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA3;
			this.Lbl_CountA3.Location = new System.Drawing.Point(1020, 1);
			this.Lbl_CountA3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_CountA3.Name = "Lbl_CountA3";
			this.Lbl_CountA3.Size = new System.Drawing.Size(0, 18);
			this.Lbl_CountA3.TabIndex = 0;
			// 
			// Lbl_CountA4
			// 
			this.Lbl_CountA4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_CountA4.AutoSize = true;
			this.Lbl_CountA4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA4;
			this.Lbl_CountA4.Location = new System.Drawing.Point(1146, 1);
			this.Lbl_CountA4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_CountA4.Name = "Lbl_CountA4";
			this.Lbl_CountA4.Size = new System.Drawing.Size(0, 18);
			this.Lbl_CountA4.TabIndex = 0;
			// 
			// Txt_BusuAll
			// 
			this.Txt_BusuAll.Location = new System.Drawing.Point(30, 23);
			this.Txt_BusuAll.Name = "Txt_BusuAll";
			this.Txt_BusuAll.Placeholder = "";
			this.Txt_BusuAll.Size = new System.Drawing.Size(100, 23);
			this.Txt_BusuAll.TabIndex = 56;
			this.Txt_BusuAll.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_BusuAll.WordWrap = false;
			this.Txt_BusuAll.Enter += new System.EventHandler(this.onFocusEnter);
			this.Txt_BusuAll.Leave += new System.EventHandler(this.onFocusLeave);
			// 
			// Lbl_MeisaiBusuMeisai
			// 
			this.Lbl_MeisaiBusuMeisai.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_MeisaiBusuMeisai.AutoSize = true;
			this.Lbl_MeisaiBusuMeisai.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CopyLblBuhinhyoBusu;
			this.Lbl_MeisaiBusuMeisai.Location = new System.Drawing.Point(186, 25);
			this.Lbl_MeisaiBusuMeisai.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_MeisaiBusuMeisai.Name = "Lbl_MeisaiBusuMeisai";
			this.Lbl_MeisaiBusuMeisai.Size = new System.Drawing.Size(0, 18);
			this.Lbl_MeisaiBusuMeisai.TabIndex = 0;
			// 
			// Txt_BusuAll_A1
			// 
			this.Txt_BusuAll_A1.Location = new System.Drawing.Point(192, 23);
			this.Txt_BusuAll_A1.Name = "Txt_BusuAll_A1";
			this.Txt_BusuAll_A1.Placeholder = "";
			this.Txt_BusuAll_A1.Size = new System.Drawing.Size(100, 23);
			this.Txt_BusuAll_A1.TabIndex = 57;
			this.Txt_BusuAll_A1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_BusuAll_A1.WordWrap = false;
			// 
			// Txt_BusuAll_A2
			// 
			this.Txt_BusuAll_A2.Location = new System.Drawing.Point(318, 23);
			this.Txt_BusuAll_A2.Name = "Txt_BusuAll_A2";
			this.Txt_BusuAll_A2.Placeholder = "";
			this.Txt_BusuAll_A2.Size = new System.Drawing.Size(100, 23);
			this.Txt_BusuAll_A2.TabIndex = 58;
			this.Txt_BusuAll_A2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_BusuAll_A2.WordWrap = false;
			// 
			// Txt_BusuAll_A3
			// 
			this.Txt_BusuAll_A3.Location = new System.Drawing.Point(444, 23);
			this.Txt_BusuAll_A3.Name = "Txt_BusuAll_A3";
			this.Txt_BusuAll_A3.Placeholder = "";
			this.Txt_BusuAll_A3.Size = new System.Drawing.Size(100, 23);
			this.Txt_BusuAll_A3.TabIndex = 59;
			this.Txt_BusuAll_A3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_BusuAll_A3.WordWrap = false;
			// 
			// Txt_BusuAll_A4
			// 
			this.Txt_BusuAll_A4.Location = new System.Drawing.Point(570, 23);
			this.Txt_BusuAll_A4.Name = "Txt_BusuAll_A4";
			this.Txt_BusuAll_A4.Placeholder = "";
			this.Txt_BusuAll_A4.Size = new System.Drawing.Size(100, 23);
			this.Txt_BusuAll_A4.TabIndex = 60;
			this.Txt_BusuAll_A4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_BusuAll_A4.WordWrap = false;
			// 
			// Lbl_TotalPrintCount
			// 
			this.Lbl_TotalPrintCount.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_TotalPrintCount.AutoSize = true;
			this.Lbl_TotalPrintCount.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CopyLblTotal;
			this.Lbl_TotalPrintCount.Location = new System.Drawing.Point(726, 25);
			this.Lbl_TotalPrintCount.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_TotalPrintCount.Name = "Lbl_TotalPrintCount";
			this.Lbl_TotalPrintCount.Size = new System.Drawing.Size(0, 18);
			this.Lbl_TotalPrintCount.TabIndex = 0;
			// 
			// Txt_CountA1
			// 
			this.Txt_CountA1.Location = new System.Drawing.Point(732, 23);
			this.Txt_CountA1.Name = "Txt_CountA1";
			this.Txt_CountA1.Placeholder = "";
			this.Txt_CountA1.Size = new System.Drawing.Size(100, 23);
			this.Txt_CountA1.TabIndex = 61;
			this.Txt_CountA1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_CountA1.WordWrap = false;
			// 
			// Txt_CountA2
			// 
			this.Txt_CountA2.Location = new System.Drawing.Point(858, 23);
			this.Txt_CountA2.Name = "Txt_CountA2";
			this.Txt_CountA2.Placeholder = "";
			this.Txt_CountA2.Size = new System.Drawing.Size(100, 23);
			this.Txt_CountA2.TabIndex = 62;
			this.Txt_CountA2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_CountA2.WordWrap = false;
			// 
			// Txt_CountA3
			// 
			this.Txt_CountA3.Location = new System.Drawing.Point(970, 23);
			this.Txt_CountA3.Name = "Txt_CountA3";
			this.Txt_CountA3.Placeholder = "";
			this.Txt_CountA3.Size = new System.Drawing.Size(100, 23);
			this.Txt_CountA3.TabIndex = 63;
			this.Txt_CountA3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_CountA3.WordWrap = false;
			// 
			// Txt_CountA4
			// 
			this.Txt_CountA4.Location = new System.Drawing.Point(1096, 23);
			this.Txt_CountA4.Name = "Txt_CountA4";
			this.Txt_CountA4.Placeholder = "";
			this.Txt_CountA4.Size = new System.Drawing.Size(100, 23);
			this.Txt_CountA4.TabIndex = 64;
			this.Txt_CountA4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_CountA4.WordWrap = false;
			// 
			// Lbl_ShijishoPrintBusu
			// 
			this.Lbl_ShijishoPrintBusu.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_ShijishoPrintBusu.AutoSize = true;
			this.Lbl_ShijishoPrintBusu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CopyLblBuhinhyoBusuShijishoZokusei;
			this.Lbl_ShijishoPrintBusu.Location = new System.Drawing.Point(30, 50);
			this.Lbl_ShijishoPrintBusu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_ShijishoPrintBusu.Name = "Lbl_ShijishoPrintBusu";
			this.Lbl_ShijishoPrintBusu.Size = new System.Drawing.Size(0, 18);
			this.Lbl_ShijishoPrintBusu.TabIndex = 0;
			// 
			// Lbl_ShijishoPrintBusu_A1
			// 
			this.Lbl_ShijishoPrintBusu_A1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_ShijishoPrintBusu_A1.AutoSize = true;
			this.Lbl_ShijishoPrintBusu_A1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA1;
			this.Lbl_ShijishoPrintBusu_A1.Location = new System.Drawing.Point(242, 50);
			this.Lbl_ShijishoPrintBusu_A1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_ShijishoPrintBusu_A1.Name = "Lbl_ShijishoPrintBusu_A1";
			this.Lbl_ShijishoPrintBusu_A1.Size = new System.Drawing.Size(0, 18);
			this.Lbl_ShijishoPrintBusu_A1.TabIndex = 0;
			// 
			// Lbl_ShijishoPrintBusu_A2
			// 
			this.Lbl_ShijishoPrintBusu_A2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_ShijishoPrintBusu_A2.AutoSize = true;
			this.Lbl_ShijishoPrintBusu_A2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA2;
			this.Lbl_ShijishoPrintBusu_A2.Location = new System.Drawing.Point(368, 50);
			this.Lbl_ShijishoPrintBusu_A2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_ShijishoPrintBusu_A2.Name = "Lbl_ShijishoPrintBusu_A2";
			this.Lbl_ShijishoPrintBusu_A2.Size = new System.Drawing.Size(0, 18);
			this.Lbl_ShijishoPrintBusu_A2.TabIndex = 0;
			// 
			// Lbl_ShijishoPrintBusu_A3
			// 
			this.Lbl_ShijishoPrintBusu_A3.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_ShijishoPrintBusu_A3.AutoSize = true;
			this.Lbl_ShijishoPrintBusu_A3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA3;
			this.Lbl_ShijishoPrintBusu_A3.Location = new System.Drawing.Point(494, 50);
			this.Lbl_ShijishoPrintBusu_A3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_ShijishoPrintBusu_A3.Name = "Lbl_ShijishoPrintBusu_A3";
			this.Lbl_ShijishoPrintBusu_A3.Size = new System.Drawing.Size(0, 18);
			this.Lbl_ShijishoPrintBusu_A3.TabIndex = 0;
			// 
			// Lbl_ShijishoPrintBusu_A4
			// 
			this.Lbl_ShijishoPrintBusu_A4.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_ShijishoPrintBusu_A4.AutoSize = true;
			this.Lbl_ShijishoPrintBusu_A4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA4;
			this.Lbl_ShijishoPrintBusu_A4.Location = new System.Drawing.Point(620, 50);
			this.Lbl_ShijishoPrintBusu_A4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_ShijishoPrintBusu_A4.Name = "Lbl_ShijishoPrintBusu_A4";
			this.Lbl_ShijishoPrintBusu_A4.Size = new System.Drawing.Size(0, 18);
			this.Lbl_ShijishoPrintBusu_A4.TabIndex = 0;
			// 
			// Txt_BusuShijisho
			// 
			this.Txt_BusuShijisho.Location = new System.Drawing.Point(30, 72);
			this.Txt_BusuShijisho.Name = "Txt_BusuShijisho";
			this.Txt_BusuShijisho.Placeholder = "";
			this.Txt_BusuShijisho.Size = new System.Drawing.Size(100, 23);
			this.Txt_BusuShijisho.TabIndex = 65;
			this.Txt_BusuShijisho.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_BusuShijisho.WordWrap = false;
			this.Txt_BusuShijisho.Enter += new System.EventHandler(this.onFocusEnter);
			this.Txt_BusuShijisho.Leave += new System.EventHandler(this.onFocusLeave);
			// 
			// Lbl_ShijishoBusuMeisai
			// 
			this.Lbl_ShijishoBusuMeisai.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_ShijishoBusuMeisai.AutoSize = true;
			this.Lbl_ShijishoBusuMeisai.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CopyLblBuhinhyoBusu;
			this.Lbl_ShijishoBusuMeisai.Location = new System.Drawing.Point(186, 74);
			this.Lbl_ShijishoBusuMeisai.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_ShijishoBusuMeisai.Name = "Lbl_ShijishoBusuMeisai";
			this.Lbl_ShijishoBusuMeisai.Size = new System.Drawing.Size(0, 18);
			this.Lbl_ShijishoBusuMeisai.TabIndex = 0;
			// 
			// Txt_BusuShijisho_A1
			// 
			this.Txt_BusuShijisho_A1.Location = new System.Drawing.Point(192, 72);
			this.Txt_BusuShijisho_A1.Name = "Txt_BusuShijisho_A1";
			this.Txt_BusuShijisho_A1.Placeholder = "";
			this.Txt_BusuShijisho_A1.Size = new System.Drawing.Size(100, 23);
			this.Txt_BusuShijisho_A1.TabIndex = 66;
			this.Txt_BusuShijisho_A1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_BusuShijisho_A1.WordWrap = false;
			// 
			// Txt_BusuShijisho_A2
			// 
			this.Txt_BusuShijisho_A2.Location = new System.Drawing.Point(318, 72);
			this.Txt_BusuShijisho_A2.Name = "Txt_BusuShijisho_A2";
			this.Txt_BusuShijisho_A2.Placeholder = "";
			this.Txt_BusuShijisho_A2.Size = new System.Drawing.Size(100, 23);
			this.Txt_BusuShijisho_A2.TabIndex = 67;
			this.Txt_BusuShijisho_A2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_BusuShijisho_A2.WordWrap = false;
			// 
			// Txt_BusuShijisho_A3
			// 
			this.Txt_BusuShijisho_A3.Location = new System.Drawing.Point(444, 72);
			this.Txt_BusuShijisho_A3.Name = "Txt_BusuShijisho_A3";
			this.Txt_BusuShijisho_A3.Placeholder = "";
			this.Txt_BusuShijisho_A3.Size = new System.Drawing.Size(100, 23);
			this.Txt_BusuShijisho_A3.TabIndex = 68;
			this.Txt_BusuShijisho_A3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_BusuShijisho_A3.WordWrap = false;
			// 
			// Txt_BusuShijisho_A4
			// 
			this.Txt_BusuShijisho_A4.Location = new System.Drawing.Point(570, 72);
			this.Txt_BusuShijisho_A4.Name = "Txt_BusuShijisho_A4";
			this.Txt_BusuShijisho_A4.Placeholder = "";
			this.Txt_BusuShijisho_A4.Size = new System.Drawing.Size(100, 23);
			this.Txt_BusuShijisho_A4.TabIndex = 69;
			this.Txt_BusuShijisho_A4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.Txt_BusuShijisho_A4.WordWrap = false;
			// 
			// Lbl_BuhinhyoShijishoPrintBusu
			// 
			this.Lbl_BuhinhyoShijishoPrintBusu.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.Lbl_BuhinhyoShijishoPrintBusu.AutoSize = true;
			this.Lbl_BuhinhyoShijishoPrintBusu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.CopyLblBuhinhyoShijisho;
			this.Lbl_BuhinhyoShijishoPrintBusu.Location = new System.Drawing.Point(30, 99);
			this.Lbl_BuhinhyoShijishoPrintBusu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
			this.Lbl_BuhinhyoShijishoPrintBusu.Name = "Lbl_BuhinhyoShijishoPrintBusu";
			this.Lbl_BuhinhyoShijishoPrintBusu.Size = new System.Drawing.Size(0, 18);
			this.Lbl_BuhinhyoShijishoPrintBusu.TabIndex = 0;
			// 
			// Lbl_BuhinhyoShijishoPrintBusu_A1
			// 
			this.Lbl_BuhinhyoShijishoPrintBusu_A1.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.Lbl_BuhinhyoShijishoPrintBusu_A1.AutoSize = true;
			this.Lbl_BuhinhyoShijishoPrintBusu_A1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Lbl_InsA1;
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}
