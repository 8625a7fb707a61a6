namespace DrawingManagementParking.Window
{
    partial class GP0008_SagyoLink
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            this.Spr_Result = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Result_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Btn_Update = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lay_Main = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_Sozai = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_PartName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Zuban = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Sagyo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Zuban = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Cmb_Sagyo = new DrawingManagementCommon.FormControl.DmsComboBox();
            this.Btn_Search = new DrawingManagementCommon.FormControl.DmsButton();
            this.Txt_SozaiSize = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_PartsName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Zaishitsu = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Zaishitsu = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Pnl_DataKbn = new DrawingManagementCommon.FormControl.DmsPanel();
            this.Lbl_DataRichu = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_DataAirport = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_DataAll = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Rdb_DataRichu = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Rdb_DataAirport = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Rdb_DataAll = new DrawingManagementCommon.FormControl.DmsRadioButton();
            this.Lbl_DataKbn = new DrawingManagementCommon.FormControl.DmsLabel();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Lay_Screen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).BeginInit();
            this.Lay_Main.SuspendLayout();
            this.Pnl_DataKbn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Size = new System.Drawing.Size(1154, 536);
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.ColumnCount = 1;
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.Controls.Add(this.Spr_Result, 0, 1);
            this.Lay_Screen.Controls.Add(this.Btn_Update, 0, 2);
            this.Lay_Screen.Controls.Add(this.Lay_Main, 0, 0);
            this.Lay_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Screen.Location = new System.Drawing.Point(0, 0);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.RowCount = 3;
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Lay_Screen.Size = new System.Drawing.Size(1154, 536);
            this.Lay_Screen.TabIndex = 5;
            // 
            // Spr_Result
            // 
            this.Spr_Result.AccessibleDescription = "";
            this.Spr_Result.AllowUserZoom = false;
            this.Spr_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spr_Result.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Result.DisplayControled = false;
            this.Spr_Result.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Result.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.HorizontalScrollBar.Name = "";
            this.Spr_Result.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_Result.Location = new System.Drawing.Point(3, 138);
            this.Spr_Result.Name = "Spr_Result";
            this.Spr_Result.NoSortColumnIndex = new int[0];
            this.Spr_Result.PerpetuationSerialId = null;
            this.Spr_Result.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Result.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Result_Sheet1});
            this.Spr_Result.Size = new System.Drawing.Size(1148, 345);
            this.Spr_Result.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Result.TabIndex = 3;
            this.Spr_Result.UseClipboardCopy = false;
            this.Spr_Result.UseFrozen = false;
            this.Spr_Result.UseOutputCsv = false;
            this.Spr_Result.UseOutputExcel = false;
            this.Spr_Result.UsePreviewKeyDown = false;
            this.Spr_Result.UseSort = false;
            this.Spr_Result.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.VerticalScrollBar.Name = "";
            this.Spr_Result.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_Result.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_Result.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.Spr_Result_Change);
            this.Spr_Result.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_Result_ButtonClicked);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_Result.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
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
            this.Spr_Result_Sheet1.DataAutoCellTypes = false;
            this.Spr_Result_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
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
            // Btn_Update
            // 
            this.Btn_Update.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Update.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Kousin_No315;
            this.Btn_Update.Location = new System.Drawing.Point(1044, 496);
            this.Btn_Update.Margin = new System.Windows.Forms.Padding(3, 10, 30, 3);
            this.Btn_Update.Name = "Btn_Update";
            this.Btn_Update.Size = new System.Drawing.Size(80, 28);
            this.Btn_Update.TabIndex = 2;
            this.Btn_Update.Click += new System.EventHandler(this.Btn_Update_Click);
            // 
            // Lay_Main
            // 
            this.Lay_Main.ColumnCount = 5;
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 158F));
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 281F));
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 137F));
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 294F));
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Lay_Main.Controls.Add(this.Lbl_Sozai, 0, 3);
            this.Lay_Main.Controls.Add(this.Lbl_PartName, 0, 2);
            this.Lay_Main.Controls.Add(this.Lbl_Zuban, 0, 1);
            this.Lay_Main.Controls.Add(this.Lbl_Sagyo, 2, 1);
            this.Lay_Main.Controls.Add(this.Txt_Zuban, 1, 1);
            this.Lay_Main.Controls.Add(this.Cmb_Sagyo, 3, 1);
            this.Lay_Main.Controls.Add(this.Btn_Search, 4, 3);
            this.Lay_Main.Controls.Add(this.Txt_SozaiSize, 1, 3);
            this.Lay_Main.Controls.Add(this.Txt_PartsName, 1, 2);
            this.Lay_Main.Controls.Add(this.Txt_Zaishitsu, 3, 2);
            this.Lay_Main.Controls.Add(this.Lbl_Zaishitsu, 2, 2);
            this.Lay_Main.Controls.Add(this.Pnl_DataKbn, 3, 3);
            this.Lay_Main.Controls.Add(this.Lbl_DataKbn, 2, 3);
            this.Lay_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Main.Location = new System.Drawing.Point(3, 3);
            this.Lay_Main.Name = "Lay_Main";
            this.Lay_Main.RowCount = 4;
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Main.Size = new System.Drawing.Size(1148, 129);
            this.Lay_Main.TabIndex = 0;
            // 
            // Lbl_Sozai
            // 
            this.Lbl_Sozai.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Sozai.AutoSize = true;
            this.Lbl_Sozai.LabelTypeId = DrawingManagementCommon.Lang.LabelId.SozaiSize_No565;
            this.Lbl_Sozai.Location = new System.Drawing.Point(3, 101);
            this.Lbl_Sozai.Name = "Lbl_Sozai";
            this.Lbl_Sozai.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Sozai.TabIndex = 8;
            // 
            // Lbl_PartName
            // 
            this.Lbl_PartName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_PartName.AutoSize = true;
            this.Lbl_PartName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Hinmei_No436;
            this.Lbl_PartName.Location = new System.Drawing.Point(3, 61);
            this.Lbl_PartName.Name = "Lbl_PartName";
            this.Lbl_PartName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_PartName.TabIndex = 4;
            // 
            // Lbl_Zuban
            // 
            this.Lbl_Zuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Zuban.AutoSize = true;
            this.Lbl_Zuban.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Zuban_No433;
            this.Lbl_Zuban.Location = new System.Drawing.Point(3, 21);
            this.Lbl_Zuban.Name = "Lbl_Zuban";
            this.Lbl_Zuban.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Zuban.TabIndex = 0;
            // 
            // Lbl_Sagyo
            // 
            this.Lbl_Sagyo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Sagyo.AutoSize = true;
            this.Lbl_Sagyo.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Sagyo_No434;
            this.Lbl_Sagyo.Location = new System.Drawing.Point(442, 21);
            this.Lbl_Sagyo.Name = "Lbl_Sagyo";
            this.Lbl_Sagyo.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Sagyo.TabIndex = 2;
            this.Lbl_Sagyo.Tag = "";
            // 
            // Txt_Zuban
            // 
            this.Txt_Zuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Zuban.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Zuban.Location = new System.Drawing.Point(161, 17);
            this.Txt_Zuban.Name = "Txt_Zuban";
            this.Txt_Zuban.Placeholder = "";
            this.Txt_Zuban.Size = new System.Drawing.Size(200, 25);
            this.Txt_Zuban.TabIndex = 1;
            this.Txt_Zuban.WordWrap = false;
            this.Txt_Zuban.Leave += new System.EventHandler(this.Txt_Zuban_Leave);
            // 
            // Cmb_Sagyo
            // 
            this.Cmb_Sagyo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Cmb_Sagyo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_Sagyo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_Sagyo.FormattingEnabled = true;
            this.Cmb_Sagyo.Location = new System.Drawing.Point(579, 17);
            this.Cmb_Sagyo.Name = "Cmb_Sagyo";
            this.Cmb_Sagyo.Size = new System.Drawing.Size(60, 26);
            this.Cmb_Sagyo.TabIndex = 3;
            // 
            // Btn_Search
            // 
            this.Btn_Search.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.Btn_Search.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Sagyo_kensaku_No297;
            this.Btn_Search.Location = new System.Drawing.Point(1038, 96);
            this.Btn_Search.Margin = new System.Windows.Forms.Padding(3, 3, 30, 3);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(80, 28);
            this.Btn_Search.TabIndex = 10;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Txt_SozaiSize
            // 
            this.Txt_SozaiSize.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_SozaiSize.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_SozaiSize.Location = new System.Drawing.Point(161, 97);
            this.Txt_SozaiSize.Name = "Txt_SozaiSize";
            this.Txt_SozaiSize.Placeholder = "";
            this.Txt_SozaiSize.Size = new System.Drawing.Size(250, 25);
            this.Txt_SozaiSize.TabIndex = 9;
            this.Txt_SozaiSize.WordWrap = false;
            // 
            // Txt_PartsName
            // 
            this.Txt_PartsName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_PartsName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_PartsName.Location = new System.Drawing.Point(161, 57);
            this.Txt_PartsName.Name = "Txt_PartsName";
            this.Txt_PartsName.Placeholder = "";
            this.Txt_PartsName.Size = new System.Drawing.Size(250, 25);
            this.Txt_PartsName.TabIndex = 5;
            this.Txt_PartsName.WordWrap = false;
            // 
            // Txt_Zaishitsu
            // 
            this.Txt_Zaishitsu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Zaishitsu.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Zaishitsu.Location = new System.Drawing.Point(579, 57);
            this.Txt_Zaishitsu.Name = "Txt_Zaishitsu";
            this.Txt_Zaishitsu.Placeholder = "";
            this.Txt_Zaishitsu.Size = new System.Drawing.Size(250, 25);
            this.Txt_Zaishitsu.TabIndex = 7;
            this.Txt_Zaishitsu.WordWrap = false;
            // 
            // Lbl_Zaishitsu
            // 
            this.Lbl_Zaishitsu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Zaishitsu.AutoSize = true;
            this.Lbl_Zaishitsu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Zaishitsu_No564;
            this.Lbl_Zaishitsu.Location = new System.Drawing.Point(442, 61);
            this.Lbl_Zaishitsu.Name = "Lbl_Zaishitsu";
            this.Lbl_Zaishitsu.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Zaishitsu.TabIndex = 6;
            // 
            // Pnl_DataKbn
            // 
            this.Pnl_DataKbn.Controls.Add(this.Lbl_DataRichu);
            this.Pnl_DataKbn.Controls.Add(this.Lbl_DataAirport);
            this.Pnl_DataKbn.Controls.Add(this.Lbl_DataAll);
            this.Pnl_DataKbn.Controls.Add(this.Rdb_DataRichu);
            this.Pnl_DataKbn.Controls.Add(this.Rdb_DataAirport);
            this.Pnl_DataKbn.Controls.Add(this.Rdb_DataAll);
            this.Pnl_DataKbn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_DataKbn.Location = new System.Drawing.Point(579, 93);
            this.Pnl_DataKbn.Name = "Pnl_DataKbn";
            this.Pnl_DataKbn.Size = new System.Drawing.Size(288, 34);
            this.Pnl_DataKbn.TabIndex = 11;
            // 
            // Lbl_DataRichu
            // 
            this.Lbl_DataRichu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DataRichu_No1032;
            this.Lbl_DataRichu.Location = new System.Drawing.Point(94, 4);
            this.Lbl_DataRichu.Name = "Lbl_DataRichu";
            this.Lbl_DataRichu.Size = new System.Drawing.Size(0, 18);
            this.Lbl_DataRichu.TabIndex = 5;
            this.Lbl_DataRichu.Visible = false;
            // 
            // Lbl_DataAirport
            // 
            this.Lbl_DataAirport.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DataAirport_No1031;
            this.Lbl_DataAirport.Location = new System.Drawing.Point(94, 5);
            this.Lbl_DataAirport.Name = "Lbl_DataAirport";
            this.Lbl_DataAirport.Size = new System.Drawing.Size(0, 18);
            this.Lbl_DataAirport.TabIndex = 4;
            this.Lbl_DataAirport.Visible = false;
            // 
            // Lbl_DataAll
            // 
            this.Lbl_DataAll.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DataAll_No1030;
            this.Lbl_DataAll.Location = new System.Drawing.Point(81, 7);
            this.Lbl_DataAll.Name = "Lbl_DataAll";
            this.Lbl_DataAll.Size = new System.Drawing.Size(0, 18);
            this.Lbl_DataAll.TabIndex = 3;
            this.Lbl_DataAll.Visible = false;
            // 
            // Rdb_DataRichu
            // 
            this.Rdb_DataRichu.AutoSize = true;
            this.Rdb_DataRichu.Location = new System.Drawing.Point(164, 6);
            this.Rdb_DataRichu.Name = "Rdb_DataRichu";
            this.Rdb_DataRichu.Size = new System.Drawing.Size(14, 13);
            this.Rdb_DataRichu.TabIndex = 2;
            this.Rdb_DataRichu.TabStop = true;
            this.Rdb_DataRichu.UseVisualStyleBackColor = true;
            this.Rdb_DataRichu.CheckedChanged += new System.EventHandler(this.Rdb_DataRichu_CheckedChanged);
            // 
            // Rdb_DataAirport
            // 
            this.Rdb_DataAirport.AutoSize = true;
            this.Rdb_DataAirport.Location = new System.Drawing.Point(87, 6);
            this.Rdb_DataAirport.Name = "Rdb_DataAirport";
            this.Rdb_DataAirport.Size = new System.Drawing.Size(14, 13);
            this.Rdb_DataAirport.TabIndex = 1;
            this.Rdb_DataAirport.TabStop = true;
            this.Rdb_DataAirport.UseVisualStyleBackColor = true;
            this.Rdb_DataAirport.CheckedChanged += new System.EventHandler(this.Rdb_DataAirport_CheckedChanged);
            // 
            // Rdb_DataAll
            // 
            this.Rdb_DataAll.AutoSize = true;
            this.Rdb_DataAll.Location = new System.Drawing.Point(3, 6);
            this.Rdb_DataAll.Name = "Rdb_DataAll";
            this.Rdb_DataAll.Size = new System.Drawing.Size(14, 13);
            this.Rdb_DataAll.TabIndex = 0;
            this.Rdb_DataAll.TabStop = true;
            this.Rdb_DataAll.UseVisualStyleBackColor = true;
            this.Rdb_DataAll.CheckedChanged += new System.EventHandler(this.Rdb_DataAll_CheckedChanged);
            // 
            // Lbl_DataKbn
            // 
            this.Lbl_DataKbn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_DataKbn.AutoSize = true;
            this.Lbl_DataKbn.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DataKbn_No856;
            this.Lbl_DataKbn.Location = new System.Drawing.Point(442, 101);
            this.Lbl_DataKbn.Name = "Lbl_DataKbn";
            this.Lbl_DataKbn.Size = new System.Drawing.Size(0, 18);
            this.Lbl_DataKbn.TabIndex = 12;
            // 
            // GP0008_SagyoLink
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(1154, 561);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.SAGYO_0020;
            this.KeyPreview = true;
            this.Name = "GP0008_SagyoLink";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.GP0008_SagyoLink_Load);
            this.Shown += new System.EventHandler(this.GP0008_SagyoLink_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            this.panel.ResumeLayout(false);
            this.Lay_Screen.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).EndInit();
            this.Lay_Main.ResumeLayout(false);
            this.Lay_Main.PerformLayout();
            this.Pnl_DataKbn.ResumeLayout(false);
            this.Pnl_DataKbn.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel Lay_Screen;
        private System.Windows.Forms.TableLayoutPanel Lay_Main;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_PartName;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Sagyo;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Zuban;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_SozaiSize;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Zuban;
        private DrawingManagementCommon.FormControl.DmsComboBox Cmb_Sagyo;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Update;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Search;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_PartsName;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Zaishitsu;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Sozai;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Zaishitsu;
        private DrawingManagementCommon.FormControl.DmsSpread Spr_Result;
        private FarPoint.Win.Spread.SheetView Spr_Result_Sheet1;
        private DrawingManagementCommon.FormControl.DmsPanel Pnl_DataKbn;
        private DrawingManagementCommon.FormControl.DmsRadioButton Rdb_DataRichu;
        private DrawingManagementCommon.FormControl.DmsRadioButton Rdb_DataAirport;
        private DrawingManagementCommon.FormControl.DmsRadioButton Rdb_DataAll;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_DataKbn;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_DataRichu;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_DataAirport;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_DataAll;
    }
}
