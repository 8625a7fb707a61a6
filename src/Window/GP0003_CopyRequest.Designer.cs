namespace DrawingManagementParking.Window
{
    partial class GP0003_CopyRequest
    {
        private void InitializeComponent()
        {
            this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_Title = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_RecordName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Status = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_InfoBasic = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_RequestType = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_HakkoDate = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_HakkoUserName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_RequestKbn = new System.Windows.Forms.FlowLayoutPanel();
            this.Rad_IraiCopy = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Rad_IraiRegist = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Txt_HakkoDate = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_HakkoUserName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_ProductKbn = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_ProductKbn = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_Sakuban = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Sakuban = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Tel = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Tel = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Pnl_SimpleInfo = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_Print = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_SettingInfo = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_InfoPaperTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoOriTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoPaperValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoOri = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoHodomeTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoAnaAkeTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoHodomeValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoAnaAkeValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoCrossDaishi = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoCrossValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoDaishiValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoDouitsuTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoSonaeTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoDouitsuValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoSonaeValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoStampTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoStampValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoPaperSizeTitle = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InfoPaperSizeValue = new DrawingManagementCommon.FormControl.DmsLabel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Output1 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Output2 = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spr_Detail = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Detail_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Pnl_Settings = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Paper = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Ori = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Shiage = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_CrossDaishi = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Douitsu = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Sonae = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_PaperType = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Chk_Hodome = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_AnaAke = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Cross = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_Daishi = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_NoPrintSame = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_NoPrintSameM = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lbl_Stamp = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Size = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Chk_StampDate = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_NoPrintSonae = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lbl_DeliveryDate = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Chk_AllToA4 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lbl_Bikou = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Bikou = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_DeliveryTime = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_PaperCount = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_SendTo = new System.Windows.Forms.TableLayoutPanel();
            this.dmsLabel2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_AddTotal = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AddSV = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AddQA = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AddPD = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AddMT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AddEN = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AddDS = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_BoMTotal = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_BoMSV = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_BoMQA = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_BoMPD = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_BoMMT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_BoMEN = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_BoMDS = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AssemTotal = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AssemSV = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AssemQA = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AssemPD = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AssemMT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AssemEN = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AssemDS = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_InstTotal = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_InstSV = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_InstQA = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_InstPD = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_InstMT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_InstEN = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_InstDS = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_OriginTotal = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_OriginSV = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_OriginQA = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_OriginPD = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_OriginMT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_OriginEN = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_OriginDS = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AllTotal = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AllSV = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AllQA = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AllPD = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AllMT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AllEN = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Total = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Service = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Materials = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Engineer = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Design = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_QA = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Production = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_All = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_OriginOnly = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_InstOnly = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Additional = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_AssemblyOnly = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_BoMOnly = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_AllDS = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Seigi = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_AllPT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_OriginPT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_InstPT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AssemPT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_BoMPT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_AddPT = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Pnl_AddKikai = new System.Windows.Forms.FlowLayoutPanel();
            this.Chk_AddMachine = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lbl_PrintOnly2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_AddDenki = new System.Windows.Forms.FlowLayoutPanel();
            this.Chk_AddElec = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Lbl_PrintOnly = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_CopyCount = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_CountTotal = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_CountA4 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_CountA3 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_CountA2 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_CopyCount = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_A1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_A2 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_A3 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_A4 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_CopyTotal = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_CountA1 = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_SendTo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.dmsLabel1 = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Chk_OriNormal = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_OriFile = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_A3ToA4 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_UpperA2ToA3 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_A1ToA2 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_A2ToA3 = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Txt_FeeEtc = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_FeeEtc = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Chk_StampSonae = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_StampCorrection = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_StampReference = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Chk_StampApproval = new DrawingManagementCommon.FormControl.DmsCheckbox();
            this.Pnl_ConfigExCol = new System.Windows.Forms.FlowLayoutPanel();
            this.Img_Config = new System.Windows.Forms.PictureBox();
            this.Lbl_Config = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_RowControl = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_RowAddDel = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_AddRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DelLastRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_Btn = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_BtnBase = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Regist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Check = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DelSameSonae = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_BtnRegist = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_CompBookBinding = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_NyukoRegist = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_NyukoConfirm = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Ryuyou = new DrawingManagementCommon.FormControl.DmsButton();
            this.panel.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            this.Pnl_Title.SuspendLayout();
            this.Pnl_InfoBasic.SuspendLayout();
            this.Pnl_RequestKbn.SuspendLayout();
            this.Pnl_SimpleInfo.SuspendLayout();
            this.Pnl_SettingInfo.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Detail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Detail_Sheet1)).BeginInit();
            this.Pnl_Settings.SuspendLayout();
            this.Pnl_SendTo.SuspendLayout();
            this.Pnl_AddKikai.SuspendLayout();
            this.Pnl_AddDenki.SuspendLayout();
            this.Pnl_CopyCount.SuspendLayout();
            this.Pnl_ConfigExCol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Img_Config)).BeginInit();
            this.Pnl_RowControl.SuspendLayout();
            this.Pnl_Btn.SuspendLayout();
            this.Pnl_BtnBase.SuspendLayout();
            this.Pnl_BtnRegist.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Margin = new System.Windows.Forms.Padding(4);
            this.panel.Size = new System.Drawing.Size(1336, 868);
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.AutoSize = true;
            this.Pnl_Display.ColumnCount = 2;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.Pnl_Display.Controls.Add(this.Pnl_Title, 0, 0);
            this.Pnl_Display.Controls.Add(this.Pnl_InfoBasic, 0, 1);
            this.Pnl_Display.Controls.Add(this.Pnl_SimpleInfo, 1, 3);
            this.Pnl_Display.Controls.Add(this.Spr_Detail, 0, 5);
            this.Pnl_Display.Controls.Add(this.Pnl_Settings, 0, 3);
            this.Pnl_Display.Controls.Add(this.Pnl_ConfigExCol, 0, 2);
            this.Pnl_Display.Controls.Add(this.Pnl_RowControl, 1, 4);
            this.Pnl_Display.Controls.Add(this.Pnl_Btn, 0, 6);
            this.Pnl_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.Pnl_Display.MinimumSize = new System.Drawing.Size(0, 861);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 7;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Display.Size = new System.Drawing.Size(1336, 868);
            this.Pnl_Display.TabIndex = 0;
            // 
            // Pnl_Title
            // 
            this.Pnl_Title.AutoSize = true;
            this.Pnl_Title.BackColor = System.Drawing.Color.Silver;
            this.Pnl_Display.SetColumnSpan(this.Pnl_Title, 2);
            this.Pnl_Title.Controls.Add(this.Lbl_RecordName);
            this.Pnl_Title.Controls.Add(this.Lbl_Status);
            this.Pnl_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Title.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Title.Margin = new System.Windows.Forms.Padding(0);
            this.Pnl_Title.Name = "Pnl_Title";
            this.Pnl_Title.Size = new System.Drawing.Size(1336, 43);
            this.Pnl_Title.TabIndex = 0;
            this.Pnl_Title.WrapContents = false;
            // 
            // Lbl_RecordName
            // 
            this.Lbl_RecordName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RecordName.AutoSize = true;
            this.Lbl_RecordName.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_RecordName.Location = new System.Drawing.Point(4, 1);
            this.Lbl_RecordName.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_RecordName.Name = "Lbl_RecordName";
            this.Lbl_RecordName.Size = new System.Drawing.Size(153, 41);
            this.Lbl_RecordName.TabIndex = 0;
            this.Lbl_RecordName.Text = "レコード名";
            // 
            // Lbl_Status
            // 
            this.Lbl_Status.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Status.AutoSize = true;
            this.Lbl_Status.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Status.Location = new System.Drawing.Point(165, 1);
            this.Lbl_Status.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_Status.Name = "Lbl_Status";
            this.Lbl_Status.Size = new System.Drawing.Size(153, 41);
            this.Lbl_Status.TabIndex = 1;
            this.Lbl_Status.Text = "ステータス";
            // 
            // Pnl_InfoBasic
            // 
            this.Pnl_InfoBasic.AutoSize = true;
            this.Pnl_InfoBasic.ColumnCount = 12;
            this.Pnl_Display.SetColumnSpan(this.Pnl_InfoBasic, 2);
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_InfoBasic.Controls.Add(this.Lbl_RequestType, 0, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Lbl_HakkoDate, 2, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Lbl_HakkoUserName, 4, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Pnl_RequestKbn, 1, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Txt_HakkoDate, 3, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Txt_HakkoUserName, 5, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Lbl_ProductKbn, 6, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Cmb_ProductKbn, 7, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Lbl_Sakuban, 8, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Txt_Sakuban, 9, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Lbl_Tel, 10, 0);
            this.Pnl_InfoBasic.Controls.Add(this.Txt_Tel, 11, 0);
            this.Pnl_InfoBasic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_InfoBasic.Location = new System.Drawing.Point(4, 47);
            this.Pnl_InfoBasic.Margin = new System.Windows.Forms.Padding(4);
            this.Pnl_InfoBasic.Name = "Pnl_InfoBasic";
            this.Pnl_InfoBasic.RowCount = 1;
            this.Pnl_InfoBasic.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_InfoBasic.Size = new System.Drawing.Size(1328, 37);
            this.Pnl_InfoBasic.TabIndex = 1;
            // 
            // Lbl_RequestType
            // 
            this.Lbl_RequestType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RequestType.AutoSize = true;
            this.Lbl_RequestType.LabelTypeId = DrawingManagementCommon.Lang.LabelId.RequestType;
            this.Lbl_RequestType.Location = new System.Drawing.Point(4, 7);
            this.Lbl_RequestType.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_RequestType.Name = "Lbl_RequestType";
            this.Lbl_RequestType.Size = new System.Drawing.Size(0, 23);
            this.Lbl_RequestType.TabIndex = 0;
            // 
            // Lbl_HakkoDate
            // 
            this.Lbl_HakkoDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HakkoDate.AutoSize = true;
            this.Lbl_HakkoDate.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HakkoDate;
            this.Lbl_HakkoDate.Location = new System.Drawing.Point(229, 7);
            this.Lbl_HakkoDate.Margin = new System.Windows.Forms.Padding(30, 1, 4, 1);
            this.Lbl_HakkoDate.Name = "Lbl_HakkoDate";
            this.Lbl_HakkoDate.Size = new System.Drawing.Size(0, 23);
            this.Lbl_HakkoDate.TabIndex = 2;
            // 
            // Lbl_HakkoUserName
            // 
            this.Lbl_HakkoUserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HakkoUserName.AutoSize = true;
            this.Lbl_HakkoUserName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HakkoUsername;
            this.Lbl_HakkoUserName.Location = new System.Drawing.Point(398, 7);
            this.Lbl_HakkoUserName.Margin = new System.Windows.Forms.Padding(30, 1, 4, 1);
            this.Lbl_HakkoUserName.Name = "Lbl_HakkoUserName";
            this.Lbl_HakkoUserName.Size = new System.Drawing.Size(0, 23);
            this.Lbl_HakkoUserName.TabIndex = 4;
            // 
            // Pnl_RequestKbn
            // 
            this.Pnl_RequestKbn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_RequestKbn.AutoSize = true;
            this.Pnl_RequestKbn.Controls.Add(this.Rad_IraiCopy);
            this.Pnl_RequestKbn.Controls.Add(this.Rad_IraiRegist);
            this.Pnl_RequestKbn.Location = new System.Drawing.Point(12, 1);
            this.Pnl_RequestKbn.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Pnl_RequestKbn.Name = "Pnl_RequestKbn";
            this.Pnl_RequestKbn.Size = new System.Drawing.Size(183, 35);
            this.Pnl_RequestKbn.TabIndex = 1;
            this.Pnl_RequestKbn.WrapContents = false;
            // 
            // Rad_IraiCopy
            // 
            this.Rad_IraiCopy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Rad_IraiCopy.AutoSize = true;
            this.Rad_IraiCopy.Checked = true;
            this.Rad_IraiCopy.Location = new System.Drawing.Point(4, 4);
            this.Rad_IraiCopy.Margin = new System.Windows.Forms.Padding(4);
            this.Rad_IraiCopy.Name = "Rad_IraiCopy";
            this.Rad_IraiCopy.Size = new System.Drawing.Size(106, 27);
            this.Rad_IraiCopy.TabIndex = 0;
            this.Rad_IraiCopy.TabStop = true;
            this.Rad_IraiCopy.Text = "コピー依頼";
            this.Rad_IraiCopy.UseVisualStyleBackColor = true;
            this.Rad_IraiCopy.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Rad_IraiRegist
            // 
            this.Rad_IraiRegist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Rad_IraiRegist.AutoSize = true;
            this.Rad_IraiRegist.Location = new System.Drawing.Point(118, 4);
            this.Rad_IraiRegist.Margin = new System.Windows.Forms.Padding(4);
            this.Rad_IraiRegist.Name = "Rad_IraiRegist";
            this.Rad_IraiRegist.Size = new System.Drawing.Size(61, 27);
            this.Rad_IraiRegist.TabIndex = 1;
            this.Rad_IraiRegist.Text = "登録";
            this.Rad_IraiRegist.UseVisualStyleBackColor = true;
            this.Rad_IraiRegist.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Txt_HakkoDate
            // 
            this.Txt_HakkoDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HakkoDate.Location = new System.Drawing.Point(237, 4);
            this.Txt_HakkoDate.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_HakkoDate.Name = "Txt_HakkoDate";
            this.Txt_HakkoDate.Placeholder = "";
            this.Txt_HakkoDate.Size = new System.Drawing.Size(127, 28);
            this.Txt_HakkoDate.TabIndex = 3;
            this.Txt_HakkoDate.WordWrap = false;
            // 
            // Txt_HakkoUserName
            // 
            this.Txt_HakkoUserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HakkoUserName.Location = new System.Drawing.Point(406, 4);
            this.Txt_HakkoUserName.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_HakkoUserName.Name = "Txt_HakkoUserName";
            this.Txt_HakkoUserName.Placeholder = "";
            this.Txt_HakkoUserName.Size = new System.Drawing.Size(127, 28);
            this.Txt_HakkoUserName.TabIndex = 5;
            this.Txt_HakkoUserName.WordWrap = false;
            // 
            // Lbl_ProductKbn
            // 
            this.Lbl_ProductKbn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ProductKbn.AutoSize = true;
            this.Lbl_ProductKbn.LabelTypeId = DrawingManagementCommon.Lang.LabelId.ProductKbn;
            this.Lbl_ProductKbn.Location = new System.Drawing.Point(541, 7);
            this.Lbl_ProductKbn.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Lbl_ProductKbn.MinimumSize = new System.Drawing.Size(26, 0);
            this.Lbl_ProductKbn.Name = "Lbl_ProductKbn";
            this.Lbl_ProductKbn.Size = new System.Drawing.Size(26, 23);
            this.Lbl_ProductKbn.TabIndex = 6;
            // 
            // Cmb_ProductKbn
            // 
            this.Cmb_ProductKbn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ProductKbn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ProductKbn.FormattingEnabled = true;
            this.Cmb_ProductKbn.Location = new System.Drawing.Point(575, 1);
            this.Cmb_ProductKbn.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Cmb_ProductKbn.Name = "Cmb_ProductKbn";
            this.Cmb_ProductKbn.Size = new System.Drawing.Size(154, 31);
            this.Cmb_ProductKbn.TabIndex = 7;
            // 
            // Lbl_Sakuban
            // 
            this.Lbl_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Sakuban.AutoSize = true;
            this.Lbl_Sakuban.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Sakuban;
            this.Lbl_Sakuban.Location = new System.Drawing.Point(763, 7);
            this.Lbl_Sakuban.Margin = new System.Windows.Forms.Padding(30, 1, 4, 1);
            this.Lbl_Sakuban.MinimumSize = new System.Drawing.Size(26, 0);
            this.Lbl_Sakuban.Name = "Lbl_Sakuban";
            this.Lbl_Sakuban.Size = new System.Drawing.Size(26, 23);
            this.Lbl_Sakuban.TabIndex = 8;
            // 
            // Txt_Sakuban
            // 
            this.Txt_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Sakuban.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Txt_Sakuban.Location = new System.Drawing.Point(797, 4);
            this.Txt_Sakuban.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_Sakuban.MaxLength = 10;
            this.Txt_Sakuban.Name = "Txt_Sakuban";
            this.Txt_Sakuban.Placeholder = "";
            this.Txt_Sakuban.Size = new System.Drawing.Size(127, 28);
            this.Txt_Sakuban.TabIndex = 9;
            this.Txt_Sakuban.WordWrap = false;
            // 
            // Lbl_Tel
            // 
            this.Lbl_Tel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Tel.AutoSize = true;
            this.Lbl_Tel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Tel;
            this.Lbl_Tel.Location = new System.Drawing.Point(958, 7);
            this.Lbl_Tel.Margin = new System.Windows.Forms.Padding(30, 1, 4, 1);
            this.Lbl_Tel.MinimumSize = new System.Drawing.Size(26, 0);
            this.Lbl_Tel.Name = "Lbl_Tel";
            this.Lbl_Tel.Size = new System.Drawing.Size(26, 23);
            this.Lbl_Tel.TabIndex = 10;
            // 
            // Txt_Tel
            // 
            this.Txt_Tel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Tel.Location = new System.Drawing.Point(992, 4);
            this.Txt_Tel.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            this.Txt_Tel.Name = "Txt_Tel";
            this.Txt_Tel.Placeholder = "";
            this.Txt_Tel.Size = new System.Drawing.Size(127, 28);
            this.Txt_Tel.TabIndex = 11;
            this.Txt_Tel.WordWrap = false;
            // 
            // Pnl_SimpleInfo
            // 
            this.Pnl_SimpleInfo.AutoSize = true;
            this.Pnl_SimpleInfo.BackColor = System.Drawing.Color.Silver;
            this.Pnl_SimpleInfo.ColumnCount = 1;
            this.Pnl_SimpleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_SimpleInfo.Controls.Add(this.Btn_Print, 0, 1);
            this.Pnl_SimpleInfo.Controls.Add(this.Pnl_SettingInfo, 0, 0);
            this.Pnl_SimpleInfo.Controls.Add(this.flowLayoutPanel5, 0, 2);
            this.Pnl_SimpleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_SimpleInfo.Location = new System.Drawing.Point(938, 120);
            this.Pnl_SimpleInfo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 8);
            this.Pnl_SimpleInfo.Name = "Pnl_SimpleInfo";
            this.Pnl_SimpleInfo.RowCount = 4;
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.Pnl_SimpleInfo.Size = new System.Drawing.Size(394, 541);
            this.Pnl_SimpleInfo.TabIndex = 4;
            // 
            // Btn_Print
            // 
            this.Btn_Print.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_Print.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Print;
            this.Btn_Print.Location = new System.Drawing.Point(139, 457);
            this.Btn_Print.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Print.Name = "Btn_Print";
            this.Btn_Print.Size = new System.Drawing.Size(116, 36);
            this.Btn_Print.TabIndex = 0;
            this.Btn_Print.Visible = false;
            this.Btn_Print.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Pnl_SettingInfo
            // 
            this.Pnl_SettingInfo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Pnl_SettingInfo.AutoSize = true;
            this.Pnl_SettingInfo.BackColor = System.Drawing.SystemColors.Control;
            this.Pnl_SettingInfo.ColumnCount = 2;
            this.Pnl_SettingInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_SettingInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoPaperTitle, 0, 0);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoOriTitle, 1, 0);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoPaperValue, 0, 1);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoOri, 1, 1);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoHodomeTitle, 0, 2);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoAnaAkeTitle, 1, 2);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoHodomeValue, 0, 3);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoAnaAkeValue, 1, 3);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoCrossDaishi, 0, 4);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoCrossValue, 0, 5);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoDaishiValue, 1, 5);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoDouitsuTitle, 0, 6);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoSonaeTitle, 1, 6);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoDouitsuValue, 0, 7);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoSonaeValue, 1, 7);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoStampTitle, 0, 8);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoStampValue, 0, 9);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoPaperSizeTitle, 0, 10);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoPaperSizeValue, 0, 11);
            this.Pnl_SettingInfo.Location = new System.Drawing.Point(78, 26);
            this.Pnl_SettingInfo.Margin = new System.Windows.Forms.Padding(39, 26, 39, 13);
            this.Pnl_SettingInfo.MinimumSize = new System.Drawing.Size(237, 0);
            this.Pnl_SettingInfo.Name = "Pnl_SettingInfo";
            this.Pnl_SettingInfo.RowCount = 12;
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_SettingInfo.Size = new System.Drawing.Size(237, 414);
            this.Pnl_SettingInfo.TabIndex = 2;
            this.Pnl_SettingInfo.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.Pnl_SettingInfo_CellPaint);
            // 
            // Lbl_InfoPaperTitle
            // 
            this.Lbl_InfoPaperTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_InfoPaperTitle.AutoSize = true;
            this.Lbl_InfoPaperTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoPaperTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Paper;
            this.Lbl_InfoPaperTitle.Location = new System.Drawing.Point(59, 4);
            this.Lbl_InfoPaperTitle.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_InfoPaperTitle.Name = "Lbl_InfoPaperTitle";
            this.Lbl_InfoPaperTitle.Size = new System.Drawing.Size(0, 23);
            this.Lbl_InfoPaperTitle.TabIndex = 0;
            // 
            // Lbl_InfoOriTitle
            // 
            this.Lbl_InfoOriTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_InfoOriTitle.AutoSize = true;
            this.Lbl_InfoOriTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoOriTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.OriginEq;
            this.Lbl_InfoOriTitle.Location = new System.Drawing.Point(177, 4);
            this.Lbl_InfoOriTitle.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_InfoOriTitle.Name = "Lbl_InfoOriTitle";
            this.Lbl_InfoOriTitle.Size = new System.Drawing.Size(0, 23);
            this.Lbl_InfoOriTitle.TabIndex = 1;
            // 
            // Lbl_InfoPaperValue
            // 
            this.Lbl_InfoPaperValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoPaperValue.AutoSize = true;
            this.Lbl_InfoPaperValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoPaperValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Space;
            this.Lbl_InfoPaperValue.Location = new System.Drawing.Point(59, 31);
            this.Lbl_InfoPaperValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_InfoPaperValue.MinimumSize = new System.Drawing.Size(0, 38);
            this.Lbl_InfoPaperValue.Name = "Lbl_InfoPaperValue";
            this.Lbl_InfoPaperValue.Size = new System.Drawing.Size(0, 38);
            this.Lbl_InfoPaperValue.TabIndex = 2;
            this.Lbl_InfoPaperValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoOri
            // 
            this.Lbl_InfoOri.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoOri.AutoSize = true;
            this.Lbl_InfoOri.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoOri.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Space;
            this.Lbl_InfoOri.Location = new System.Drawing.Point(177, 31);
            this.Lbl_InfoOri.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_InfoOri.MinimumSize = new System.Drawing.Size(0, 38);
            this.Lbl_InfoOri.Name = "Lbl_InfoOri";
            this.Lbl_InfoOri.Size = new System.Drawing.Size(0, 38);
            this.Lbl_InfoOri.TabIndex = 3;
            this.Lbl_InfoOri.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoHodomeTitle
            // 
            this.Lbl_InfoHodomeTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_InfoHodomeTitle.AutoSize = true;
            this.Lbl_InfoHodomeTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoHodomeTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.HodomeShiage;
            this.Lbl_InfoHodomeTitle.Location = new System.Drawing.Point(59, 73);
            this.Lbl_InfoHodomeTitle.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_InfoHodomeTitle.Name = "Lbl_InfoHodomeTitle";
            this.Lbl_InfoHodomeTitle.Size = new System.Drawing.Size(0, 23);
            this.Lbl_InfoHodomeTitle.TabIndex = 4;
            // 
            // Lbl_InfoAnaAkeTitle
            // 
            this.Lbl_InfoAnaAkeTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_InfoAnaAkeTitle.AutoSize = true;
            this.Lbl_InfoAnaAkeTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoAnaAkeTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.AnaAke;
            this.Lbl_InfoAnaAkeTitle.Location = new System.Drawing.Point(177, 73);
            this.Lbl_InfoAnaAkeTitle.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_InfoAnaAkeTitle.Name = "Lbl_InfoAnaAkeTitle";
            this.Lbl_InfoAnaAkeTitle.Size = new System.Drawing.Size(0, 23);
            this.Lbl_InfoAnaAkeTitle.TabIndex = 5;
            // 
            // Lbl_InfoHodomeValue
            // 
            this.Lbl_InfoHodomeValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoHodomeValue.AutoSize = true;
            this.Lbl_InfoHodomeValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoHodomeValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Space;
            this.Lbl_InfoHodomeValue.Location = new System.Drawing.Point(59, 100);
            this.Lbl_InfoHodomeValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_InfoHodomeValue.MinimumSize = new System.Drawing.Size(0, 38);
            this.Lbl_InfoHodomeValue.Name = "Lbl_InfoHodomeValue";
            this.Lbl_InfoHodomeValue.Size = new System.Drawing.Size(0, 38);
            this.Lbl_InfoHodomeValue.TabIndex = 6;
            this.Lbl_InfoHodomeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoAnaAkeValue
            // 
            this.Lbl_InfoAnaAkeValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoAnaAkeValue.AutoSize = true;
            this.Lbl_InfoAnaAkeValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoAnaAkeValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Space;
            this.Lbl_InfoAnaAkeValue.Location = new System.Drawing.Point(177, 100);
            this.Lbl_InfoAnaAkeValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_InfoAnaAkeValue.MinimumSize = new System.Drawing.Size(0, 38);
            this.Lbl_InfoAnaAkeValue.Name = "Lbl_InfoAnaAkeValue";
            this.Lbl_InfoAnaAkeValue.Size = new System.Drawing.Size(0, 38);
            this.Lbl_InfoAnaAkeValue.TabIndex = 7;
            this.Lbl_InfoAnaAkeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoCrossDaishi
            // 
            this.Lbl_InfoCrossDaishi.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_InfoCrossDaishi.AutoSize = true;
            this.Lbl_InfoCrossDaishi.BackColor = System.Drawing.Color.Transparent;
            this.Pnl_SettingInfo.SetColumnSpan(this.Lbl_InfoCrossDaishi, 2);
            this.Lbl_InfoCrossDaishi.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DaishiAndCross;
            this.Lbl_InfoCrossDaishi.Location = new System.Drawing.Point(118, 142);
            this.Lbl_InfoCrossDaishi.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_InfoCrossDaishi.Name = "Lbl_InfoCrossDaishi";
            this.Lbl_InfoCrossDaishi.Size = new System.Drawing.Size(0, 23);
            this.Lbl_InfoCrossDaishi.TabIndex = 8;
            // 
            // Lbl_InfoCrossValue
            // 
            this.Lbl_InfoCrossValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoCrossValue.AutoSize = true;
            this.Lbl_InfoCrossValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoCrossValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Space;
            this.Lbl_InfoCrossValue.Location = new System.Drawing.Point(59, 169);
            this.Lbl_InfoCrossValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_InfoCrossValue.MinimumSize = new System.Drawing.Size(0, 38);
            this.Lbl_InfoCrossValue.Name = "Lbl_InfoCrossValue";
            this.Lbl_InfoCrossValue.Size = new System.Drawing.Size(0, 38);
            this.Lbl_InfoCrossValue.TabIndex = 10;
            this.Lbl_InfoCrossValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoDaishiValue
            // 
            this.Lbl_InfoDaishiValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoDaishiValue.AutoSize = true;
            this.Lbl_InfoDaishiValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoDaishiValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Space;
            this.Lbl_InfoDaishiValue.Location = new System.Drawing.Point(177, 169);
            this.Lbl_InfoDaishiValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_InfoDaishiValue.MinimumSize = new System.Drawing.Size(0, 38);
            this.Lbl_InfoDaishiValue.Name = "Lbl_InfoDaishiValue";
            this.Lbl_InfoDaishiValue.Size = new System.Drawing.Size(0, 38);
            this.Lbl_InfoDaishiValue.TabIndex = 11;
            this.Lbl_InfoDaishiValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoDouitsuTitle
            // 
            this.Lbl_InfoDouitsuTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_InfoDouitsuTitle.AutoSize = true;
            this.Lbl_InfoDouitsuTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoDouitsuTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Dojtsudomen;
            this.Lbl_InfoDouitsuTitle.Location = new System.Drawing.Point(59, 211);
            this.Lbl_InfoDouitsuTitle.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_InfoDouitsuTitle.Name = "Lbl_InfoDouitsuTitle";
            this.Lbl_InfoDouitsuTitle.Size = new System.Drawing.Size(0, 23);
            this.Lbl_InfoDouitsuTitle.TabIndex = 12;
            // 
            // Lbl_InfoSonaeTitle
            // 
            this.Lbl_InfoSonaeTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_InfoSonaeTitle.AutoSize = true;
            this.Lbl_InfoSonaeTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoSonaeTitle.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SonaeJtsudomen;
            this.Lbl_InfoSonaeTitle.Location = new System.Drawing.Point(177, 211);
            this.Lbl_InfoSonaeTitle.Margin = new System.Windows.Forms.Padding(4);
            this.Lbl_InfoSonaeTitle.Name = "Lbl_InfoSonaeTitle";
            this.Lbl_InfoSonaeTitle.Size = new System.Drawing.Size(0, 23);
            this.Lbl_InfoSonaeTitle.TabIndex = 13;
            // 
            // Lbl_InfoDouitsuValue
            // 
            this.Lbl_InfoDouitsuValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoDouitsuValue.AutoSize = true;
            this.Lbl_InfoDouitsuValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoDouitsuValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Space;
            this.Lbl_InfoDouitsuValue.Location = new System.Drawing.Point(59, 238);
            this.Lbl_InfoDouitsuValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_InfoDouitsuValue.MinimumSize = new System.Drawing.Size(0, 38);
            this.Lbl_InfoDouitsuValue.Name = "Lbl_InfoDouitsuValue";
            this.Lbl_InfoDouitsuValue.Size = new System.Drawing.Size(0, 38);
            this.Lbl_InfoDouitsuValue.TabIndex = 14;
            this.Lbl_InfoDouitsuValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoSonaeValue
            // 
            this.Lbl_InfoSonaeValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoSonaeValue.AutoSize = true;
            this.Lbl_InfoSonaeValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoSonaeValue.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Space;
            this.Lbl_InfoSonaeValue.Location = new System.Drawing.Point(177, 238);
            this.Lbl_InfoSonaeValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Lbl_InfoSonaeValue.MinimumSize = new System.Drawing.Size(0, 38);
            this.Lbl_InfoSonaeValue.Name = "Lbl_InfoSonaeValue";
            this.Lbl_InfoSonaeValue.Size = new System.Drawing.Size(0, 38);
            this.Lbl_InfoSonaeValue.TabIndex = 15;
            this.Lbl_InfoSonaeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoStampTitle
            // 
            this.Lbl_InfoStampTitle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Lbl_InfoStampTitle.AutoSize = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
