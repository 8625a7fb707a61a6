using DrawingManagementCommon.Lang;
using static DrawingManagementCommon.Const.DmsCommonConstValue;

namespace DrawingManagementParking.Window
{
    partial class GP0002_BukkenSearch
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

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Refer = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spr_Result = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_Result_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lay_Main = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Search = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Clear = new DrawingManagementCommon.FormControl.DmsButton();
            this.Lbl_Katashiki = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_bkName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Address = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_Kanribango = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_bkCode = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Kanribango = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Address = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_TantoEigyosho = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_TantoEigyosho = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_BkCode = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_BkName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_Katashiki = new DrawingManagementCommon.FormControl.DmsTextBox();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Lay_Screen.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).BeginInit();
            this.Lay_Main.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Size = new System.Drawing.Size(991, 511);
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.ColumnCount = 1;
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.Controls.Add(this.flowLayoutPanel2, 0, 2);
            this.Lay_Screen.Controls.Add(this.Spr_Result, 0, 1);
            this.Lay_Screen.Controls.Add(this.Lay_Main, 0, 0);
            this.Lay_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Screen.Location = new System.Drawing.Point(0, 0);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.RowCount = 3;
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Screen.Size = new System.Drawing.Size(991, 511);
            this.Lay_Screen.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel2.Controls.Add(this.Btn_Refer);
            this.flowLayoutPanel2.Controls.Add(this.Btn_Cancel);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(687, 464);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(301, 44);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // Btn_Refer
            // 
            this.Btn_Refer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Refer.LabelTypeId = LabelId.SANSHO;
            this.Btn_Refer.Location = new System.Drawing.Point(3, 10);
            this.Btn_Refer.Margin = new System.Windows.Forms.Padding(3, 10, 30, 3);
            this.Btn_Refer.Name = "Btn_Refer";
            this.Btn_Refer.Size = new System.Drawing.Size(111, 28);
            this.Btn_Refer.TabIndex = 0;
            this.Btn_Refer.Click += new System.EventHandler(this.Btn_Refer_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Cancel.LabelTypeId = LabelId.CHUSHI;
            this.Btn_Cancel.Location = new System.Drawing.Point(147, 10);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 10, 30, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(111, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Spr_Result
            // 
            this.Spr_Result.AccessibleDescription = "";
            this.Spr_Result.AllowUserZoom = false;
            this.Spr_Result.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Spr_Result.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_Result.DisplayControled = false;
            this.Spr_Result.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_Result.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Result.HorizontalScrollBar.Name = "";
            this.Spr_Result.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_Result.Location = new System.Drawing.Point(3, 138);
            this.Spr_Result.Name = "Spr_Result";
            this.Spr_Result.NoSortColumnIndex = new int[0];
            this.Spr_Result.PerpetuationSerialId = null;
            this.Spr_Result.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_Result.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Result_Sheet1});
            this.Spr_Result.Size = new System.Drawing.Size(985, 320);
            this.Spr_Result.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Result.TabIndex = 2;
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
            // Formulas and custom names must be loaded with R1C1 reference style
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
            // Lay_Main
            // 
            this.Lay_Main.ColumnCount = 6;
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 288F));
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 179F));
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 97F));
            this.Lay_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 195F));
            this.Lay_Main.Controls.Add(this.flowLayoutPanel1, 5, 3);
            this.Lay_Main.Controls.Add(this.Lbl_Katashiki, 4, 2);
            this.Lay_Main.Controls.Add(this.Lbl_bkName, 4, 1);
            this.Lay_Main.Controls.Add(this.Lbl_Address, 0, 2);
            this.Lay_Main.Controls.Add(this.Lbl_Kanribango, 0, 1);
            this.Lay_Main.Controls.Add(this.Lbl_bkCode, 2, 1);
            this.Lay_Main.Controls.Add(this.Txt_Kanribango, 1, 1);
            this.Lay_Main.Controls.Add(this.Txt_Address, 1, 2);
            this.Lay_Main.Controls.Add(this.Txt_TantoEigyosho, 3, 2);
            this.Lay_Main.Controls.Add(this.Lbl_TantoEigyosho, 2, 2);
            this.Lay_Main.Controls.Add(this.Txt_BkCode, 3, 1);
            this.Lay_Main.Controls.Add(this.Txt_BkName, 5, 1);
            this.Lay_Main.Controls.Add(this.Txt_Katashiki, 5, 2);
            this.Lay_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Main.Location = new System.Drawing.Point(3, 3);
            this.Lay_Main.Name = "Lay_Main";
            this.Lay_Main.RowCount = 4;
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.Lay_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Main.Size = new System.Drawing.Size(985, 129);
            this.Lay_Main.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.Controls.Add(this.Btn_Search);
            this.flowLayoutPanel1.Controls.Add(this.Btn_Clear);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(801, 93);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(181, 34);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // Btn_Search
            // 
            this.Btn_Search.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Search.LabelTypeId = LabelId.SYUTSURYOKU;
            this.Btn_Search.Location = new System.Drawing.Point(3, 3);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(80, 28);
            this.Btn_Search.TabIndex = 0;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Clear.LabelTypeId = LabelId.CLEAR;
            this.Btn_Clear.Location = new System.Drawing.Point(89, 3);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(80, 28);
            this.Btn_Clear.TabIndex = 1;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Lbl_Katashiki
            // 
            this.Lbl_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Katashiki.AutoSize = true;
            this.Lbl_Katashiki.LabelTypeId = LabelId.KATASHIKI3;
            this.Lbl_Katashiki.Location = new System.Drawing.Point(651, 61);
            this.Lbl_Katashiki.Name = "Lbl_Katashiki";
            this.Lbl_Katashiki.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Katashiki.TabIndex = 10;
            // 
            // Lbl_bkName
            // 
            this.Lbl_bkName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_bkName.AutoSize = true;
            this.Lbl_bkName.LabelTypeId = LabelId.BK_NAME;
            this.Lbl_bkName.Location = new System.Drawing.Point(651, 21);
            this.Lbl_bkName.Name = "Lbl_bkName";
            this.Lbl_bkName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_bkName.TabIndex = 4;
            // 
            // Lbl_Address
            // 
            this.Lbl_Address.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Address.AutoSize = true;
            this.Lbl_Address.LabelTypeId = LabelId.BK_ADDRESS;
            this.Lbl_Address.Location = new System.Drawing.Point(3, 61);
            this.Lbl_Address.Name = "Lbl_Address";
            this.Lbl_Address.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Address.TabIndex = 6;
            // 
            // Lbl_Kanribango
            // 
            this.Lbl_Kanribango.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Kanribango.AutoSize = true;
            this.Lbl_Kanribango.LabelTypeId = LabelId.KANRI_NO;
            this.Lbl_Kanribango.Location = new System.Drawing.Point(3, 21);
            this.Lbl_Kanribango.Name = "Lbl_Kanribango";
            this.Lbl_Kanribango.Size = new System.Drawing.Size(0, 18);
            this.Lbl_Kanribango.TabIndex = 0;
            // 
            // Lbl_bkCode
            // 
            this.Lbl_bkCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_bkCode.AutoSize = true;
            this.Lbl_bkCode.LabelTypeId = LabelId.BK_CODE;
            this.Lbl_bkCode.Location = new System.Drawing.Point(383, 21);
            this.Lbl_bkCode.Name = "Lbl_bkCode";
            this.Lbl_bkCode.Size = new System.Drawing.Size(0, 18);
            this.Lbl_bkCode.TabIndex = 2;
            this.Lbl_bkCode.Tag = "";
            // 
            // Txt_Kanribango
            // 
            this.Txt_Kanribango.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Kanribango.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Kanribango.Location = new System.Drawing.Point(95, 17);
            this.Txt_Kanribango.Name = "Txt_Kanribango";
            this.Txt_Kanribango.Placeholder = "";
            this.Txt_Kanribango.Size = new System.Drawing.Size(114, 25);
            this.Txt_Kanribango.TabIndex = 1;
            this.Txt_Kanribango.WordWrap = false;
            // 
            // Txt_Address
            // 
            this.Txt_Address.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Address.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Address.Location = new System.Drawing.Point(95, 57);
            this.Txt_Address.Name = "Txt_Address";
            this.Txt_Address.Placeholder = "";
            this.Txt_Address.Size = new System.Drawing.Size(250, 25);
            this.Txt_Address.TabIndex = 7;
            this.Txt_Address.WordWrap = false;
            // 
            // Txt_TantoEigyosho
            // 
            this.Txt_TantoEigyosho.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_TantoEigyosho.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_TantoEigyosho.Location = new System.Drawing.Point(472, 57);
            this.Txt_TantoEigyosho.Name = "Txt_TantoEigyosho";
            this.Txt_TantoEigyosho.Placeholder = "";
            this.Txt_TantoEigyosho.Size = new System.Drawing.Size(114, 25);
            this.Txt_TantoEigyosho.TabIndex = 9;
            this.Txt_TantoEigyosho.WordWrap = false;
            // 
            // Lbl_TantoEigyosho
            // 
            this.Lbl_TantoEigyosho.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_TantoEigyosho.AutoSize = true;
            this.Lbl_TantoEigyosho.LabelTypeId = LabelId.EIGYO_NAME;
            this.Lbl_TantoEigyosho.Location = new System.Drawing.Point(383, 61);
            this.Lbl_TantoEigyosho.Name = "Lbl_TantoEigyosho";
            this.Lbl_TantoEigyosho.Size = new System.Drawing.Size(0, 18);
            this.Lbl_TantoEigyosho.TabIndex = 8;
            // 
            // Txt_BkCode
            // 
            this.Txt_BkCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_BkCode.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_BkCode.Location = new System.Drawing.Point(472, 17);
            this.Txt_BkCode.Name = "Txt_BkCode";
            this.Txt_BkCode.Placeholder = "";
            this.Txt_BkCode.Size = new System.Drawing.Size(114, 25);
            this.Txt_BkCode.TabIndex = 3;
            this.Txt_BkCode.WordWrap = false;
            // 
            // Txt_BkName
            // 
            this.Txt_BkName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_BkName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_BkName.Location = new System.Drawing.Point(748, 17);
            this.Txt_BkName.Name = "Txt_BkName";
            this.Txt_BkName.Placeholder = "";
            this.Txt_BkName.Size = new System.Drawing.Size(200, 25);
            this.Txt_BkName.TabIndex = 5;
            this.Txt_BkName.WordWrap = false;
            // 
            // Txt_Katashiki
            // 
            this.Txt_Katashiki.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Katashiki.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_Katashiki.Location = new System.Drawing.Point(748, 57);
            this.Txt_Katashiki.Name = "Txt_Katashiki";
            this.Txt_Katashiki.Placeholder = "";
            this.Txt_Katashiki.Size = new System.Drawing.Size(114, 25);
            this.Txt_Katashiki.TabIndex = 11;
            this.Txt_Katashiki.WordWrap = false;
            // 
            // GP0002_BukkenSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(991, 536);
            this.GamenId = FormId.GP0002;
            this.Name = "GP0002_BukkenSearch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.GP0002_BukkenSearch_Load);
            this.panel.ResumeLayout(false);
            this.Lay_Screen.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).EndInit();
            this.Lay_Main.ResumeLayout(false);
            this.Lay_Main.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel Lay_Screen;
        private DrawingManagementCommon.FormControl.DmsSpread Spr_Result;
        private FarPoint.Win.Spread.SheetView Spr_Result_Sheet1;
        private System.Windows.Forms.TableLayoutPanel Lay_Main;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Address;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Kanribango;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_bkCode;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Kanribango;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Address;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_TantoEigyosho;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_TantoEigyosho;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_BkCode;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_BkName;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Katashiki;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_bkName;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Katashiki;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Search;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Clear;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Refer;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
    }
}
