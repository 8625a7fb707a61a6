namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表編集画面
    /// </summary>
    public partial class GP0001_Buhinhyo : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        /// <summary>
        /// Builds the screen; the result grid ignores paste and cut keys, and its copy skips hidden
        /// cells.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer1 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            FarPoint.Win.Spread.InputMap inputMap1;
            FarPoint.Win.Spread.InputMap inputMap2;
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.EnhancedScrollBarRenderer enhancedScrollBarRenderer2 = new FarPoint.Win.Spread.EnhancedScrollBarRenderer();
            this.Lbl_Zuban = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_CheckIn = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_SaveTemp = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_PDFPreview = new DrawingManagementCommon.FormControl.DmsButton();
            this.imgImport = new System.Windows.Forms.PictureBox();
            this.Lbl_KaiteiNo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Status = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Seihin = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Cmb_Seihin = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Lbl_Hinmei = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Hinmei = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Katashiki = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Katashiki = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_Saiban = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_ImportHeader = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Import = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_ImportBase = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Import = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_ImportShijisho = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_ImportCSV = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_ImportExcel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_KaiteiHeader = new System.Windows.Forms.TableLayoutPanel();
            this.imgKaitei = new System.Windows.Forms.PictureBox();
            this.Lbl_Kaitei = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Kaitei = new System.Windows.Forms.TableLayoutPanel();
            this.Spr_Kaitei = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Kaitei_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lay_WorkHeader = new System.Windows.Forms.TableLayoutPanel();
            this.imgWork = new System.Windows.Forms.PictureBox();
            this.Lbl_Work = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_WorkBase = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Work = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_WorkA = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_WorkA = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_WorkB = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_WorkB = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_WorkC = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_WorkC = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_WorkD = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_WorkD = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lay_KijiHeader = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Kiji = new DrawingManagementCommon.FormControl.DmsLabel();
            this.imgKiji = new System.Windows.Forms.PictureBox();
            this.Lay_Kiji = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_Kiji = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lay_WorkCheck = new System.Windows.Forms.TableLayoutPanel();
            this.Btn_AddRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_DelLastRow = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_RowAddDel = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lay_Result = new System.Windows.Forms.TableLayoutPanel();
            this.Spr_Result = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Result_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Btn_OutputCSV = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Saiban = new System.Windows.Forms.FlowLayoutPanel();
            this.Lbl_DraftingName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_DraftingName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_DraftingDate = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_DraftingDate = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lay_Header = new System.Windows.Forms.TableLayoutPanel();
            this.Lay_Button = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Ryuyo = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_Main = new System.Windows.Forms.TableLayoutPanel();
            inputMap1 = new FarPoint.Win.Spread.InputMap();
            inputMap2 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap3 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap4 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgImport)).BeginInit();
            this.Lay_ImportHeader.SuspendLayout();
            this.Lay_ImportBase.SuspendLayout();
            this.Lay_Import.SuspendLayout();
            this.Lay_KaiteiHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgKaitei)).BeginInit();
            this.Lay_Kaitei.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Kaitei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Kaitei_Sheet1)).BeginInit();
            this.Lay_WorkHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWork)).BeginInit();
            this.Lay_WorkBase.SuspendLayout();
            this.Lay_Work.SuspendLayout();
            this.Lay_KijiHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgKiji)).BeginInit();
            this.Lay_Kiji.SuspendLayout();
            this.Lay_WorkCheck.SuspendLayout();
            this.Lay_Result.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).BeginInit();
            this.Lay_Screen.SuspendLayout();
            this.Lay_Saiban.SuspendLayout();
            this.Lay_Header.SuspendLayout();
            this.Lay_Button.SuspendLayout();
            this.Lay_Main.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BackColor = System.Drawing.SystemColors.Control;
            this.panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Size = new System.Drawing.Size(1148, 616);
            this.panel.TabIndex = 0;
            // 
            // Lbl_Zuban
            // 
            this.Lbl_Zuban.AutoSize = true;
            this.Lbl_Zuban.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Zuban.Location = new System.Drawing.Point(3, 0);
            this.Lbl_Zuban.Name = "Lbl_Zuban";
            this.Lbl_Zuban.Size = new System.Drawing.Size(0, 28);
            this.Lbl_Zuban.TabIndex = 0;
            // 
            // Btn_CheckIn
            // 
            this.Btn_CheckIn.AutoSize = true;
            this.Btn_CheckIn.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(74));
            this.Btn_CheckIn.Location = new System.Drawing.Point(109, 3);
            this.Btn_CheckIn.Name = "Btn_CheckIn";
            this.Btn_CheckIn.Size = new System.Drawing.Size(100, 30);
            this.Btn_CheckIn.TabIndex = 1;
            this.Btn_CheckIn.Click += new System.EventHandler(this.Btn_CheckIn_Click);
            // 
            // Btn_SaveTemp
            // 
            this.Btn_SaveTemp.AutoSize = true;
            this.Btn_SaveTemp.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(298));
            this.Btn_SaveTemp.Location = new System.Drawing.Point(3, 3);
            this.Btn_SaveTemp.Name = "Btn_SaveTemp";
            this.Btn_SaveTemp.Size = new System.Drawing.Size(100, 30);
            this.Btn_SaveTemp.TabIndex = 0;
            this.Btn_SaveTemp.Click += new System.EventHandler(this.Btn_SaveTemp_Click);
            // 
            // Btn_PDFPreview
            // 
            this.Btn_PDFPreview.AutoSize = true;
            this.Btn_PDFPreview.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(183));
            this.Btn_PDFPreview.Location = new System.Drawing.Point(215, 3);
            this.Btn_PDFPreview.Name = "Btn_PDFPreview";
            this.Btn_PDFPreview.Size = new System.Drawing.Size(100, 30);
            this.Btn_PDFPreview.TabIndex = 2;
            this.Btn_PDFPreview.Click += new System.EventHandler(this.Btn_PDFPreview_Click);
            // 
            // imgImport
            // 
            this.imgImport.Location = new System.Drawing.Point(3, 3);
            this.imgImport.Name = "imgImport";
            this.imgImport.Size = new System.Drawing.Size(19, 16);
            this.imgImport.TabIndex = 6;
            this.imgImport.TabStop = false;
            this.imgImport.Click += new System.EventHandler(this.imgImport_Click);
            // 
            // Lbl_KaiteiNo
            // 
            this.Lbl_KaiteiNo.AutoSize = true;
            this.Lbl_KaiteiNo.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_KaiteiNo.Location = new System.Drawing.Point(280, 0);
            this.Lbl_KaiteiNo.Name = "Lbl_KaiteiNo";
            this.Lbl_KaiteiNo.Size = new System.Drawing.Size(0, 28);
            this.Lbl_KaiteiNo.TabIndex = 0;
            // 
            // Lbl_Status
            // 
            this.Lbl_Status.AutoSize = true;
            this.Lbl_Status.Font = new System.Drawing.Font("メイリオ", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Status.Location = new System.Drawing.Point(391, 0);
            this.Lbl_Status.Name = "Lbl_Status";
            this.Lbl_Status.Size = new System.Drawing.Size(0, 28);
            this.Lbl_Status.TabIndex = 0;
            // 
            // Lbl_Seihin
            // 
            this.Lbl_Seihin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Seihin.AutoSize = true;
            this.Lbl_Seihin.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(376));
            this.Lbl_Seihin.Location = new System.Drawing.Point(3, 9);
            this.Lbl_Seihin.Name = "Lbl_Seihin";
            this.Lbl_Seihin.Size = new System.Drawing.Size(0, 17);
            this.Lbl_Seihin.TabIndex = 0;
            // 
            // Cmb_Seihin
            // 
            this.Cmb_Seihin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Seihin.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Seihin.FormattingEnabled = true;
            this.Cmb_Seihin.Location = new System.Drawing.Point(9, 3);
            this.Cmb_Seihin.Name = "Cmb_Seihin";
            this.Cmb_Seihin.Size = new System.Drawing.Size(121, 25);
            this.Cmb_Seihin.TabIndex = 0;
            // 
            // Lbl_Hinmei
            // 
            this.Lbl_Hinmei.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Hinmei.AutoSize = true;
            this.Lbl_Hinmei.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(431));
            this.Lbl_Hinmei.Location = new System.Drawing.Point(136, 9);
            this.Lbl_Hinmei.Name = "Lbl_Hinmei";
            this.Lbl_Hinmei.Size = new System.Drawing.Size(0, 17);
            this.Lbl_Hinmei.TabIndex = 2;
            // 
            // Txt_Hinmei
            // 
            this.Txt_Hinmei.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Hinmei.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Hinmei.Location = new System.Drawing.Point(142, 5);
            this.Txt_Hinmei.Name = "Txt_Hinmei";
            this.Txt_Hinmei.Size = new System.Drawing.Size(200, 25);
            this.Txt_Hinmei.TabIndex = 1;
            this.Txt_Hinmei.WordWrap = false;
            // 
            // Txt_Katashiki
            // 
            this.Txt_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Katashiki.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Katashiki.Location = new System.Drawing.Point(354, 5);
            this.Txt_Katashiki.Name = "Txt_Katashiki";
            this.Txt_Katashiki.Size = new System.Drawing.Size(200, 25);
            this.Txt_Katashiki.TabIndex = 2;
            this.Txt_Katashiki.WordWrap = false;
            // 
            // Lbl_Katashiki
            // 
            this.Lbl_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Katashiki.AutoSize = true;
            this.Lbl_Katashiki.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(447));
            this.Lbl_Katashiki.Location = new System.Drawing.Point(348, 9);
            this.Lbl_Katashiki.Name = "Lbl_Katashiki";
            this.Lbl_Katashiki.Size = new System.Drawing.Size(0, 17);
            this.Lbl_Katashiki.TabIndex = 4;
            // 
            // Btn_Saiban
            // 
            this.Btn_Saiban.AutoSize = true;
            this.Btn_Saiban.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(452));
            this.Btn_Saiban.Location = new System.Drawing.Point(560, 3);
            this.Btn_Saiban.Name = "Btn_Saiban";
            this.Btn_Saiban.Size = new System.Drawing.Size(100, 30);
            this.Btn_Saiban.TabIndex = 3;
            this.Btn_Saiban.Click += new System.EventHandler(this.Btn_Saiban_Click);
            // 
            // Lay_ImportHeader
            // 
            this.Lay_ImportHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_ImportHeader.ColumnCount = 2;
            this.Lay_ImportHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_ImportHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_ImportHeader.Controls.Add(this.imgImport, 0, 0);
            this.Lay_ImportHeader.Controls.Add(this.Lbl_Import, 1, 0);
            this.Lay_ImportHeader.Location = new System.Drawing.Point(0, 0);
            this.Lay_ImportHeader.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_ImportHeader.Name = "Lay_ImportHeader";
            this.Lay_ImportHeader.RowCount = 1;
            this.Lay_ImportHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_ImportHeader.Size = new System.Drawing.Size(1110, 22);
            this.Lay_ImportHeader.TabIndex = 0;
            // 
            // Lbl_Import
            // 
            this.Lbl_Import.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Import.AutoSize = true;
            this.Lbl_Import.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(535));
            this.Lbl_Import.Location = new System.Drawing.Point(33, 2);
            this.Lbl_Import.Name = "Lbl_Import";
            this.Lbl_Import.Size = new System.Drawing.Size(0, 17);
            this.Lbl_Import.TabIndex = 0;
            // 
            // Lay_ImportBase
            // 
            this.Lay_ImportBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_ImportBase.ColumnCount = 2;
            this.Lay_ImportBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_ImportBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_ImportBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_ImportBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_ImportBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_ImportBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_ImportBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_ImportBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_ImportBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_ImportBase.Controls.Add(this.Lay_Import, 1, 0);
            this.Lay_ImportBase.Location = new System.Drawing.Point(0, 22);
            this.Lay_ImportBase.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_ImportBase.Name = "Lay_ImportBase";
            this.Lay_ImportBase.RowCount = 1;
            this.Lay_ImportBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_ImportBase.Size = new System.Drawing.Size(1110, 40);
            this.Lay_ImportBase.TabIndex = 1;
            // 
            // Lay_Import
            // 
            this.Lay_Import.Controls.Add(this.Btn_ImportShijisho);
            this.Lay_Import.Controls.Add(this.Btn_ImportCSV);
            this.Lay_Import.Controls.Add(this.Btn_ImportExcel);
            this.Lay_Import.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Import.Location = new System.Drawing.Point(33, 3);
            this.Lay_Import.Name = "Lay_Import";
            this.Lay_Import.Size = new System.Drawing.Size(1074, 34);
            this.Lay_Import.TabIndex = 0;
            // 
            // Btn_ImportShijisho
            // 
            this.Btn_ImportShijisho.AutoSize = true;
            this.Btn_ImportShijisho.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(536));
            this.Btn_ImportShijisho.Location = new System.Drawing.Point(3, 3);
            this.Btn_ImportShijisho.Name = "Btn_ImportShijisho";
            this.Btn_ImportShijisho.Size = new System.Drawing.Size(100, 30);
            this.Btn_ImportShijisho.TabIndex = 0;
            this.Btn_ImportShijisho.Click += new System.EventHandler(this.Btn_ImportShijisho_Click);
            // 
            // Btn_ImportCSV
            // 
            this.Btn_ImportCSV.AutoSize = true;
            this.Btn_ImportCSV.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(537));
            this.Btn_ImportCSV.Location = new System.Drawing.Point(109, 3);
            this.Btn_ImportCSV.Name = "Btn_ImportCSV";
            this.Btn_ImportCSV.Size = new System.Drawing.Size(100, 30);
            this.Btn_ImportCSV.TabIndex = 1;
            this.Btn_ImportCSV.Click += new System.EventHandler(this.Btn_ImportCSV_Click);
            // 
            // Btn_ImportExcel
            // 
            this.Btn_ImportExcel.AutoSize = true;
            this.Btn_ImportExcel.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(538));
            this.Btn_ImportExcel.Location = new System.Drawing.Point(215, 3);
            this.Btn_ImportExcel.Name = "Btn_ImportExcel";
            this.Btn_ImportExcel.Size = new System.Drawing.Size(100, 30);
            this.Btn_ImportExcel.TabIndex = 2;
            this.Btn_ImportExcel.Click += new System.EventHandler(this.Btn_ImportExcel_Click);
            // 
            // Lay_KaiteiHeader
            // 
            this.Lay_KaiteiHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_KaiteiHeader.ColumnCount = 2;
            this.Lay_KaiteiHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_KaiteiHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_KaiteiHeader.Controls.Add(this.imgKaitei, 0, 0);
            this.Lay_KaiteiHeader.Controls.Add(this.Lbl_Kaitei, 1, 0);
            this.Lay_KaiteiHeader.Location = new System.Drawing.Point(0, 62);
            this.Lay_KaiteiHeader.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_KaiteiHeader.Name = "Lay_KaiteiHeader";
            this.Lay_KaiteiHeader.RowCount = 1;
            this.Lay_KaiteiHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_KaiteiHeader.Size = new System.Drawing.Size(1110, 22);
            this.Lay_KaiteiHeader.TabIndex = 2;
            // 
            // imgKaitei
            // 
            this.imgKaitei.Location = new System.Drawing.Point(3, 3);
            this.imgKaitei.Name = "imgKaitei";
            this.imgKaitei.Size = new System.Drawing.Size(19, 16);
            this.imgKaitei.TabIndex = 6;
            this.imgKaitei.TabStop = false;
            this.imgKaitei.Click += new System.EventHandler(this.imgKaitei_Click);
            // 
            // Lbl_Kaitei
            // 
            this.Lbl_Kaitei.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Kaitei.AutoSize = true;
            this.Lbl_Kaitei.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(539));
            this.Lbl_Kaitei.Location = new System.Drawing.Point(33, 2);
            this.Lbl_Kaitei.Name = "Lbl_Kaitei";
            this.Lbl_Kaitei.Size = new System.Drawing.Size(0, 17);
            this.Lbl_Kaitei.TabIndex = 0;
            // 
            // Lay_Kaitei
            // 
            this.Lay_Kaitei.ColumnCount = 2;
            this.Lay_Kaitei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Kaitei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Kaitei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kaitei.Controls.Add(this.Spr_Kaitei, 1, 0);
            this.Lay_Kaitei.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Kaitei.Location = new System.Drawing.Point(0, 84);
            this.Lay_Kaitei.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Kaitei.Name = "Lay_Kaitei";
            this.Lay_Kaitei.RowCount = 1;
            this.Lay_Kaitei.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Kaitei.Size = new System.Drawing.Size(1110, 86);
            this.Lay_Kaitei.TabIndex = 3;
            // 
            // Spr_Kaitei
            // 
            this.Spr_Kaitei.AccessibleDescription = "sprResult, Sheet1, Row 0, Column 0, ";
            this.Spr_Kaitei.AllowUserZoom = false;
            this.Spr_Kaitei.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Kaitei.DisplayControled = false;
            this.Spr_Kaitei.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_Kaitei.EditModeReplace = false;
            this.Spr_Kaitei.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Kaitei.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Kaitei.HorizontalScrollBar.Name = "";
            this.Spr_Kaitei.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_Kaitei.Location = new System.Drawing.Point(33, 3);
            this.Spr_Kaitei.Name = "Spr_Kaitei";
            this.Spr_Kaitei.NoSortColumnIndex = new int[0];
            this.Spr_Kaitei.PerpetuationSerialId = null;
            this.Spr_Kaitei.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Kaitei.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Kaitei_Sheet1});
            this.Spr_Kaitei.Size = new System.Drawing.Size(1074, 80);
            this.Spr_Kaitei.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Kaitei.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "ColumnHeaderEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("RowHeaders", "RowHeaderEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "CornerEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault")});
            this.Spr_Kaitei.TabIndex = 0;
            this.Spr_Kaitei.UseClipboardCopy = false;
            this.Spr_Kaitei.UseFrozen = false;
            this.Spr_Kaitei.UseOutputCsv = false;
            this.Spr_Kaitei.UseOutputExcel = false;
            this.Spr_Kaitei.UsePreviewKeyDown = false;
            this.Spr_Kaitei.UseSort = false;
            this.Spr_Kaitei.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Kaitei.VerticalScrollBar.Name = "";
            this.Spr_Kaitei.VerticalScrollBar.Renderer = enhancedScrollBarRenderer1;
            this.Spr_Kaitei.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_Kaitei.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.Spr_Kaitei_Change);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_Kaitei.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap2.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_Kaitei.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_Kaitei_Sheet1
            // 
            this.Spr_Kaitei_Sheet1.Reset();
            this.Spr_Kaitei_Sheet1.SheetName = "Sheet1";
            this.Spr_Kaitei_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Kaitei_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Kaitei_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Kaitei_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Kaitei_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Kaitei_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Kaitei_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Kaitei_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Kaitei_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Kaitei_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Kaitei_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Kaitei_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Kaitei_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Kaitei_Sheet1.Columns.Get(0).Width = 0F;
            this.Spr_Kaitei_Sheet1.Columns.Get(1).Width = 0F;
            this.Spr_Kaitei_Sheet1.Columns.Get(2).Width = 0F;
            this.Spr_Kaitei_Sheet1.Columns.Get(3).Width = 0F;
            this.Spr_Kaitei_Sheet1.Columns.Get(4).Width = 0F;
            this.Spr_Kaitei_Sheet1.DataAutoCellTypes = false;
            this.Spr_Kaitei_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Kaitei_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Kaitei_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Kaitei_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Kaitei_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Kaitei_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Kaitei_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Kaitei_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Kaitei_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Kaitei_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Kaitei_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Kaitei_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Kaitei_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Kaitei_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.Spr_Kaitei_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Kaitei_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Kaitei_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Kaitei_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Kaitei_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Kaitei_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Kaitei_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Kaitei_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Kaitei_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lay_WorkHeader
            // 
            this.Lay_WorkHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_WorkHeader.ColumnCount = 2;
            this.Lay_WorkHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_WorkHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_WorkHeader.Controls.Add(this.imgWork, 0, 0);
            this.Lay_WorkHeader.Controls.Add(this.Lbl_Work, 1, 0);
            this.Lay_WorkHeader.Location = new System.Drawing.Point(0, 170);
            this.Lay_WorkHeader.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_WorkHeader.Name = "Lay_WorkHeader";
            this.Lay_WorkHeader.RowCount = 1;
            this.Lay_WorkHeader.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_WorkHeader.Size = new System.Drawing.Size(1110, 22);
            this.Lay_WorkHeader.TabIndex = 4;
            // 
            // imgWork
            // 
            this.imgWork.Location = new System.Drawing.Point(3, 3);
            this.imgWork.Name = "imgWork";
            this.imgWork.Size = new System.Drawing.Size(19, 16);
            this.imgWork.TabIndex = 6;
            this.imgWork.TabStop = false;
            this.imgWork.Click += new System.EventHandler(this.imgWork_Click);
            // 
            // Lbl_Work
            // 
            this.Lbl_Work.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Work.AutoSize = true;
            this.Lbl_Work.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(429));
            this.Lbl_Work.Location = new System.Drawing.Point(33, 2);
            this.Lbl_Work.Name = CON_CONTROL_LABEL_WORK;
            this.Lbl_Work.Size = new System.Drawing.Size(0, 17);
            this.Lbl_Work.TabIndex = 0;
            // 
            // Lay_WorkBase
            // 
            this.Lay_WorkBase.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_WorkBase.AutoSize = true;
            this.Lay_WorkBase.ColumnCount = 2;
            this.Lay_WorkBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_WorkBase.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_WorkBase.Controls.Add(this.Lay_Work, 1, 0);
            this.Lay_WorkBase.Location = new System.Drawing.Point(0, 192);
            this.Lay_WorkBase.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_WorkBase.Name = "Lay_WorkBase";
            this.Lay_WorkBase.RowCount = 1;
            this.Lay_WorkBase.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_WorkBase.Size = new System.Drawing.Size(1110, 37);
            this.Lay_WorkBase.TabIndex = 5;
            this.Lay_WorkBase.SizeChanged += new System.EventHandler(this.Lay_WorkBase_SizeChanged);
            // 
            // Lay_Work
            // 
            this.Lay_Work.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_Work.AutoSize = true;
            this.Lay_Work.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Lay_Work.BackColor = System.Drawing.SystemColors.Control;
            this.Lay_Work.Controls.Add(this.Lbl_WorkA);
            this.Lay_Work.Controls.Add(this.Txt_WorkA);
            this.Lay_Work.Controls.Add(this.Lbl_WorkB);
            this.Lay_Work.Controls.Add(this.Txt_WorkB);
            this.Lay_Work.Controls.Add(this.Lbl_WorkC);
            this.Lay_Work.Controls.Add(this.Txt_WorkC);
            this.Lay_Work.Controls.Add(this.Lbl_WorkD);
            this.Lay_Work.Controls.Add(this.Txt_WorkD);
            this.Lay_Work.Location = new System.Drawing.Point(33, 3);
            this.Lay_Work.Name = "Lay_Work";
            this.Lay_Work.Size = new System.Drawing.Size(1074, 31);
            this.Lay_Work.TabIndex = 0;
            // 
            // Lbl_WorkA
            // 
            this.Lbl_WorkA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_WorkA.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(471));
            this.Lbl_WorkA.Location = new System.Drawing.Point(3, 7);
            this.Lbl_WorkA.Name = "Lbl_WorkA";
            this.Lbl_WorkA.Size = new System.Drawing.Size(18, 17);
            this.Lbl_WorkA.TabIndex = 3;
            this.Lbl_WorkA.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Txt_WorkA
            // 
            this.Txt_WorkA.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_WorkA.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_WorkA.Location = new System.Drawing.Point(27, 3);
            this.Txt_WorkA.Name = "Txt_WorkA";
            this.Txt_WorkA.Size = new System.Drawing.Size(160, 25);
            this.Txt_WorkA.TabIndex = 0;
            this.Txt_WorkA.WordWrap = false;
            // 
            // Lbl_WorkB
            // 
            this.Lbl_WorkB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_WorkB.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(472));
            this.Lbl_WorkB.Location = new System.Drawing.Point(193, 7);
            this.Lbl_WorkB.Name = "Lbl_WorkB";
            this.Lbl_WorkB.Size = new System.Drawing.Size(18, 17);
            this.Lbl_WorkB.TabIndex = 5;
            this.Lbl_WorkB.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Txt_WorkB
            // 
            this.Txt_WorkB.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_WorkB.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_WorkB.Location = new System.Drawing.Point(217, 3);
            this.Txt_WorkB.Name = "Txt_WorkB";
            this.Txt_WorkB.Size = new System.Drawing.Size(160, 25);
            this.Txt_WorkB.TabIndex = 1;
            this.Txt_WorkB.WordWrap = false;
            // 
            // Lbl_WorkC
            // 
            this.Lbl_WorkC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_WorkC.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(473));
            this.Lbl_WorkC.Location = new System.Drawing.Point(383, 7);
            this.Lbl_WorkC.Name = "Lbl_WorkC";
            this.Lbl_WorkC.Size = new System.Drawing.Size(18, 17);
            this.Lbl_WorkC.TabIndex = 7;
            this.Lbl_WorkC.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Txt_WorkC
            // 
            this.Txt_WorkC.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_WorkC.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_WorkC.Location = new System.Drawing.Point(407, 3);
            this.Txt_WorkC.Name = "Txt_WorkC";
            this.Txt_WorkC.Size = new System.Drawing.Size(160, 25);
            this.Txt_WorkC.TabIndex = 2;
            this.Txt_WorkC.WordWrap = false;
            // 
            // Lbl_WorkD
            // 
            this.Lbl_WorkD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_WorkD.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(474));
            this.Lbl_WorkD.Location = new System.Drawing.Point(573, 7);
            this.Lbl_WorkD.Name = "Lbl_WorkD";
            this.Lbl_WorkD.Size = new System.Drawing.Size(18, 17);
            this.Lbl_WorkD.TabIndex = 9;
            this.Lbl_WorkD.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // Txt_WorkD
            // 
            this.Txt_WorkD.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_WorkD.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_WorkD.Location = new System.Drawing.Point(597, 3);
            this.Txt_WorkD.Name = "Txt_WorkD";
            this.Txt_WorkD.Size = new System.Drawing.Size(160, 25);
            this.Txt_WorkD.TabIndex = 3;
            this.Txt_WorkD.WordWrap = false;
            // 
            // Lay_KijiHeader
            // 
            this.Lay_KijiHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.Lay_KijiHeader.ColumnCount = 2;
            this.Lay_KijiHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_KijiHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_KijiHeader.Controls.Add(this.Lbl_Kiji, 1, 0);
            this.Lay_KijiHeader.Controls.Add(this.imgKiji, 0, 0);
            this.Lay_KijiHeader.Location = new System.Drawing.Point(0, 229);
            this.Lay_KijiHeader.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_KijiHeader.Name = "Lay_KijiHeader";
            this.Lay_KijiHeader.RowCount = 1;
            this.Lay_KijiHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_KijiHeader.Size = new System.Drawing.Size(1110, 22);
            this.Lay_KijiHeader.TabIndex = 6;
            // 
            // Lbl_Kiji
            // 
            this.Lbl_Kiji.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Kiji.AutoSize = true;
            this.Lbl_Kiji.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(545));
            this.Lbl_Kiji.Location = new System.Drawing.Point(33, 2);
            this.Lbl_Kiji.Name = "Lbl_Kiji";
            this.Lbl_Kiji.Size = new System.Drawing.Size(0, 17);
            this.Lbl_Kiji.TabIndex = 15;
            // 
            // imgKiji
            // 
            this.imgKiji.Location = new System.Drawing.Point(3, 3);
            this.imgKiji.Name = "imgKiji";
            this.imgKiji.Size = new System.Drawing.Size(19, 16);
            this.imgKiji.TabIndex = 7;
            this.imgKiji.TabStop = false;
            this.imgKiji.Click += new System.EventHandler(this.imgKiji_Click);
            // 
            // Lay_Kiji
            // 
            this.Lay_Kiji.ColumnCount = 2;
            this.Lay_Kiji.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Kiji.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_Kiji.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Kiji.Controls.Add(this.Txt_Kiji, 1, 0);
            this.Lay_Kiji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Kiji.Location = new System.Drawing.Point(0, 251);
            this.Lay_Kiji.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_Kiji.Name = "Lay_Kiji";
            this.Lay_Kiji.RowCount = 1;
            this.Lay_Kiji.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Kiji.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.Lay_Kiji.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.Lay_Kiji.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 69F));
            this.Lay_Kiji.Size = new System.Drawing.Size(1110, 69);
            this.Lay_Kiji.TabIndex = 7;
            // 
            // Txt_Kiji
            // 
            this.Txt_Kiji.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt_Kiji.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Kiji.Location = new System.Drawing.Point(33, 3);
            this.Txt_Kiji.Multiline = true;
            this.Txt_Kiji.Name = "Txt_Kiji";
            this.Txt_Kiji.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Txt_Kiji.Size = new System.Drawing.Size(1074, 63);
            this.Txt_Kiji.TabIndex = 0;
            this.Txt_Kiji.WordWrap = false;
            // 
            // Lay_WorkCheck
            // 
            this.Lay_WorkCheck.ColumnCount = 4;
            this.Lay_WorkCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_WorkCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Lay_WorkCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_WorkCheck.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_WorkCheck.Controls.Add(this.Btn_AddRow, 2, 0);
            this.Lay_WorkCheck.Controls.Add(this.Btn_DelLastRow, 3, 0);
            this.Lay_WorkCheck.Controls.Add(this.Lbl_RowAddDel, 1, 0);
            this.Lay_WorkCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_WorkCheck.Location = new System.Drawing.Point(0, 320);
            this.Lay_WorkCheck.Margin = new System.Windows.Forms.Padding(0);
            this.Lay_WorkCheck.Name = "Lay_WorkCheck";
            this.Lay_WorkCheck.RowCount = 2;
            this.Lay_WorkCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_WorkCheck.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_WorkCheck.Size = new System.Drawing.Size(1110, 40);
            this.Lay_WorkCheck.TabIndex = 8;
            // 
            // Btn_AddRow
            // 
            this.Btn_AddRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_AddRow.Location = new System.Drawing.Point(1053, 6);
            this.Btn_AddRow.Name = "Btn_AddRow";
            this.Lay_WorkCheck.SetRowSpan(this.Btn_AddRow, 2);
            this.Btn_AddRow.Size = new System.Drawing.Size(24, 28);
            this.Btn_AddRow.TabIndex = 35;
            this.Btn_AddRow.Text = "+";
            this.Btn_AddRow.Click += new System.EventHandler(this.Btn_AddRow_Click);
            // 
            // Btn_DelLastRow
            // 
            this.Btn_DelLastRow.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_DelLastRow.Location = new System.Drawing.Point(1083, 6);
            this.Btn_DelLastRow.Name = "Btn_DelLastRow";
            this.Lay_WorkCheck.SetRowSpan(this.Btn_DelLastRow, 2);
            this.Btn_DelLastRow.Size = new System.Drawing.Size(24, 28);
            this.Btn_DelLastRow.TabIndex = 36;
            this.Btn_DelLastRow.Text = "－";
            this.Btn_DelLastRow.Click += new System.EventHandler(this.Btn_DelLastRow_Click);
            // 
            // Lbl_RowAddDel
            // 
            this.Lbl_RowAddDel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Lbl_RowAddDel.AutoSize = true;
            this.Lbl_RowAddDel.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(628));
            this.Lbl_RowAddDel.Location = new System.Drawing.Point(1017, 11);
            this.Lbl_RowAddDel.MinimumSize = new System.Drawing.Size(30, 0);
            this.Lbl_RowAddDel.Name = "Lbl_RowAddDel";
            this.Lay_WorkCheck.SetRowSpan(this.Lbl_RowAddDel, 2);
            this.Lbl_RowAddDel.Size = new System.Drawing.Size(30, 17);
            this.Lbl_RowAddDel.TabIndex = 37;
            this.Lbl_RowAddDel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Lay_Result
            // 
            this.Lay_Result.AutoSize = true;
            this.Lay_Result.BackColor = System.Drawing.SystemColors.Control;
            this.Lay_Result.ColumnCount = 1;
            this.Lay_Result.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Result.Controls.Add(this.Spr_Result, 0, 0);
            this.Lay_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Result.Location = new System.Drawing.Point(3, 363);
            this.Lay_Result.Name = "Lay_Result";
            this.Lay_Result.RowCount = 1;
            this.Lay_Result.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Result.Size = new System.Drawing.Size(1104, 128);
            this.Lay_Result.TabIndex = 9;
            // 
            // Spr_Result
            // 
            this.Spr_Result.AccessibleDescription = "sprResult, Sheet1, Row 0, Column 0, ";
            this.Spr_Result.AllowUserZoom = false;
            this.Spr_Result.BackColor = System.Drawing.SystemColors.Control;
            this.Spr_Result.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Result.DisplayControled = false;
            this.Spr_Result.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_Result.EditModeReplace = false;
            this.Spr_Result.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Result.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.HorizontalScrollBar.Name = "";
            this.Spr_Result.HorizontalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_Result.Location = new System.Drawing.Point(3, 3);
            this.Spr_Result.Name = "Spr_Result";
            this.Spr_Result.NoSortColumnIndex = new int[0];
            this.Spr_Result.PerpetuationSerialId = null;
            this.Spr_Result.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Result.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Result_Sheet1});
            this.Spr_Result.Size = new System.Drawing.Size(1098, 148);
            this.Spr_Result.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Result.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            new FarPoint.Win.Spread.NamedStyle("ColumnHeaders", "ColumnHeaderEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("RowHeaders", "RowHeaderEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("CornerHeaders", "CornerEnhanced"),
            new FarPoint.Win.Spread.NamedStyle("Default", "DataAreaDefault")});
            this.Spr_Result.TabIndex = 0;
            this.Spr_Result.UseClipboardCopy = false;
            this.Spr_Result.UseFrozen = false;
            this.Spr_Result.UseOutputCsv = false;
            this.Spr_Result.UseOutputExcel = false;
            this.Spr_Result.UsePreviewKeyDown = false;
            this.Spr_Result.UseSort = false;
            this.Spr_Result.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.VerticalScrollBar.Name = "";
            this.Spr_Result.VerticalScrollBar.Renderer = enhancedScrollBarRenderer2;
            this.Spr_Result.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_Result.Error += new FarPoint.Win.Spread.ErrorEventHandler(this.Spr_Result_Error);
            this.Spr_Result.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Spr_Result_KeyDown);
            inputMap3.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap3.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopyAsStringSkipHidden);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.None);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopyAsStringSkipHidden);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.None);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.None);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMap3.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap3);
            inputMap4.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMap4.Parent = new FarPoint.Win.Spread.InputMap();
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMap4.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap4);
            // 
            // Spr_Result_Sheet1
            // 
            this.Spr_Result_Sheet1.Reset();
            this.Spr_Result_Sheet1.SheetName = "Sheet1";
            this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.Columns.Get(0).Width = 0F;
            this.Spr_Result_Sheet1.Columns.Get(1).Width = 0F;
            this.Spr_Result_Sheet1.Columns.Get(2).Width = 0F;
            this.Spr_Result_Sheet1.Columns.Get(3).Width = 0F;
            this.Spr_Result_Sheet1.Columns.Get(4).Width = 0F;
            this.Spr_Result_Sheet1.DataAutoCellTypes = false;
            this.Spr_Result_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Result_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Result_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.RowHeader.Columns.Default.Resizable = false;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Btn_OutputCSV
            // 
            this.Btn_OutputCSV.AutoSize = true;
            this.Btn_OutputCSV.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(180));
            this.Btn_OutputCSV.Location = new System.Drawing.Point(321, 3);
            this.Btn_OutputCSV.Name = "Btn_OutputCSV";
            this.Btn_OutputCSV.Size = new System.Drawing.Size(100, 30);
            this.Btn_OutputCSV.TabIndex = 3;
            this.Btn_OutputCSV.Click += new System.EventHandler(this.Btn_OutputCSV_Click);
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.ColumnCount = 2;
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.Lay_Screen.Controls.Add(this.Lay_Saiban, 0, 1);
            this.Lay_Screen.Controls.Add(this.Lay_Header, 0, 0);
            this.Lay_Screen.Controls.Add(this.Lay_Button, 0, 3);
            this.Lay_Screen.Controls.Add(this.Lay_Main, 0, 2);
            this.Lay_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Screen.Location = new System.Drawing.Point(0, 0);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.RowCount = 4;
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Screen.Size = new System.Drawing.Size(1146, 614);
            this.Lay_Screen.TabIndex = 1;
            // 
            // Lay_Saiban
            // 
            this.Lay_Saiban.Controls.Add(this.Lbl_Seihin);
            this.Lay_Saiban.Controls.Add(this.Cmb_Seihin);
            this.Lay_Saiban.Controls.Add(this.Lbl_Hinmei);
            this.Lay_Saiban.Controls.Add(this.Txt_Hinmei);
            this.Lay_Saiban.Controls.Add(this.Lbl_Katashiki);
            this.Lay_Saiban.Controls.Add(this.Txt_Katashiki);
            this.Lay_Saiban.Controls.Add(this.Btn_Saiban);
            this.Lay_Saiban.Controls.Add(this.Lbl_DraftingName);
            this.Lay_Saiban.Controls.Add(this.Txt_DraftingName);
            this.Lay_Saiban.Controls.Add(this.Lbl_DraftingDate);
            this.Lay_Saiban.Controls.Add(this.Txt_DraftingDate);
            this.Lay_Saiban.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Saiban.Location = new System.Drawing.Point(3, 37);
            this.Lay_Saiban.Name = "Lay_Saiban";
            this.Lay_Saiban.Size = new System.Drawing.Size(1110, 34);
            this.Lay_Saiban.TabIndex = 1;
            // 
            // Lbl_DraftingName
            // 
            this.Lbl_DraftingName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DraftingName.AutoSize = true;
            this.Lbl_DraftingName.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(684));
            this.Lbl_DraftingName.Location = new System.Drawing.Point(693, 9);
            this.Lbl_DraftingName.Margin = new System.Windows.Forms.Padding(30, 0, 3, 0);
            this.Lbl_DraftingName.Name = "Lbl_DraftingName";
            this.Lbl_DraftingName.Size = new System.Drawing.Size(0, 17);
            this.Lbl_DraftingName.TabIndex = 5;
            // 
            // Txt_DraftingName
            // 
            this.Txt_DraftingName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_DraftingName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_DraftingName.Location = new System.Drawing.Point(699, 5);
            this.Txt_DraftingName.Name = "Txt_DraftingName";
            this.Txt_DraftingName.Size = new System.Drawing.Size(120, 25);
            this.Txt_DraftingName.TabIndex = 7;
            this.Txt_DraftingName.WordWrap = false;
            // 
            // Lbl_DraftingDate
            // 
            this.Lbl_DraftingDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DraftingDate.AutoSize = true;
            this.Lbl_DraftingDate.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(685));
            this.Lbl_DraftingDate.Location = new System.Drawing.Point(825, 9);
            this.Lbl_DraftingDate.Name = "Lbl_DraftingDate";
            this.Lbl_DraftingDate.Size = new System.Drawing.Size(0, 17);
            this.Lbl_DraftingDate.TabIndex = 6;
            // 
            // Txt_DraftingDate
            // 
            this.Txt_DraftingDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_DraftingDate.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_DraftingDate.Location = new System.Drawing.Point(831, 5);
            this.Txt_DraftingDate.Name = "Txt_DraftingDate";
            this.Txt_DraftingDate.Size = new System.Drawing.Size(80, 25);
            this.Txt_DraftingDate.TabIndex = 8;
            this.Txt_DraftingDate.WordWrap = false;
            this.Txt_DraftingDate.Leave += new System.EventHandler(this.Txt_DraftingDate_Leave);
            // 
            // Lay_Header
            // 
            this.Lay_Header.AutoSize = true;
            this.Lay_Header.ColumnCount = 3;
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.Lay_Header.Controls.Add(this.Lbl_KaiteiNo, 1, 0);
            this.Lay_Header.Controls.Add(this.Lbl_Zuban, 0, 0);
            this.Lay_Header.Controls.Add(this.Lbl_Status, 2, 0);
            this.Lay_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Header.Location = new System.Drawing.Point(3, 3);
            this.Lay_Header.Name = "Lay_Header";
            this.Lay_Header.RowCount = 1;
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.Lay_Header.Size = new System.Drawing.Size(1110, 28);
            this.Lay_Header.TabIndex = 0;
            // 
            // Lay_Button
            // 
            this.Lay_Button.Controls.Add(this.Btn_SaveTemp);
            this.Lay_Button.Controls.Add(this.Btn_CheckIn);
            this.Lay_Button.Controls.Add(this.Btn_PDFPreview);
            this.Lay_Button.Controls.Add(this.Btn_OutputCSV);
            this.Lay_Button.Controls.Add(this.Btn_Ryuyo);
            this.Lay_Button.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Button.Location = new System.Drawing.Point(3, 577);
            this.Lay_Button.Name = "Lay_Button";
            this.Lay_Button.Size = new System.Drawing.Size(1110, 34);
            this.Lay_Button.TabIndex = 3;
            // 
            // Btn_Ryuyo
            // 
            this.Btn_Ryuyo.AutoSize = true;
            this.Btn_Ryuyo.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)(695));
            this.Btn_Ryuyo.Location = new System.Drawing.Point(427, 3);
            this.Btn_Ryuyo.Name = "Btn_Ryuyo";
            this.Btn_Ryuyo.Size = new System.Drawing.Size(100, 30);
            this.Btn_Ryuyo.TabIndex = 3;
            this.Btn_Ryuyo.Click += new System.EventHandler(this.Btn_Ryuyo_Click);
            // 
            // Lay_Main
            // 
            this.Lay_Main.ColumnCount = 1;
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Main.Controls.Add(this.Lay_Result, 0, 9);
            this.Lay_Main.Controls.Add(this.Lay_WorkCheck, 0, 8);
            this.Lay_Main.Controls.Add(this.Lay_Kiji, 0, 7);
            this.Lay_Main.Controls.Add(this.Lay_KijiHeader, 0, 6);
            this.Lay_Main.Controls.Add(this.Lay_WorkBase, 0, 5);
            this.Lay_Main.Controls.Add(this.Lay_WorkHeader, 0, 4);
            this.Lay_Main.Controls.Add(this.Lay_Kaitei, 0, 3);
            this.Lay_Main.Controls.Add(this.Lay_KaiteiHeader, 0, 2);
            this.Lay_Main.Controls.Add(this.Lay_ImportBase, 0, 1);
            this.Lay_Main.Controls.Add(this.Lay_ImportHeader, 0, 0);
            this.Lay_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Main.Location = new System.Drawing.Point(3, 77);
            this.Lay_Main.Name = "Lay_Main";
            this.Lay_Main.RowCount = 10;
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Main.Size = new System.Drawing.Size(1110, 494);
            this.Lay_Main.TabIndex = 2;
            // 
            // GP0001_Buhinhyo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1148, 641);
            this.Font = new System.Drawing.Font("メイリオ", 8F);
            this.GamenId = ((DrawingManagementCommon.Const.DmsCommonConstValue.FormId)(35));
            this.Name = "GP0001_Buhinhyo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GP0001_Buhinhyo_FormClosing);
            this.Load += new System.EventHandler(this.GP0001_Buhinhyo_Load);
            this.Shown += new System.EventHandler(this.GP0001_Buhinhyo_Shown);
            this.SizeChanged += new System.EventHandler(this.GP0001_Buhinhyo_SizeChanged);
            this.panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imgImport)).EndInit();
            this.Lay_ImportHeader.ResumeLayout(false);
            this.Lay_ImportHeader.PerformLayout();
            this.Lay_ImportBase.ResumeLayout(false);
            this.Lay_Import.ResumeLayout(false);
            this.Lay_Import.PerformLayout();
            this.Lay_KaiteiHeader.ResumeLayout(false);
            this.Lay_KaiteiHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgKaitei)).EndInit();
            this.Lay_Kaitei.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Kaitei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Kaitei_Sheet1)).EndInit();
            this.Lay_WorkHeader.ResumeLayout(false);
            this.Lay_WorkHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgWork)).EndInit();
            this.Lay_WorkBase.ResumeLayout(false);
            this.Lay_WorkBase.PerformLayout();
            this.Lay_Work.ResumeLayout(false);
            this.Lay_KijiHeader.ResumeLayout(false);
            this.Lay_KijiHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgKiji)).EndInit();
            this.Lay_Kiji.ResumeLayout(false);
            this.Lay_WorkCheck.ResumeLayout(false);
            this.Lay_WorkCheck.PerformLayout();
            this.Lay_Result.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).EndInit();
            this.Lay_Screen.ResumeLayout(false);
            this.Lay_Screen.PerformLayout();
            this.Lay_Saiban.ResumeLayout(false);
            this.Lay_Saiban.PerformLayout();
            this.Lay_Header.ResumeLayout(false);
            this.Lay_Header.PerformLayout();
            this.Lay_Button.ResumeLayout(false);
            this.Lay_Button.PerformLayout();
            this.Lay_Main.ResumeLayout(false);
            this.Lay_Main.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
