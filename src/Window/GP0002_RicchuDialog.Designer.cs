namespace DrawingManagementParking.Window
{
    partial class GP0002_RicchuDialog
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Title;
        private DrawingManagementCommon.FormControl.DmsRadioGroup Grp_SearchConditions;
        private System.Windows.Forms.TableLayoutPanel Lay_Header;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_SakubanNengetsu;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_bkName;
        
        private DrawingManagementCommon.FormControl.DmsSpread Spr_SakubanList;
        private FarPoint.Win.Spread.SheetView Spr_SakubanList_Sheet1;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Search;
        
        private System.Windows.Forms.TableLayoutPanel Lay_Screen;
        
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_kojiName;
        
        private DrawingManagementCommon.FormControl.DmsLabel lbl_iraiTanto;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_iraiTanto;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Clear;
        private DrawingManagementCommon.FormControl.DmsLabel lbl_Eigyosho;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Eigyosho;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_IraiDayFrom;
        private DrawingManagementCommon.FormControl.DmsLabel lbl_FromTo;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_IraiDayTo;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_bkName;
        private DrawingManagementCommon.FormControl.DmsLabel lbl_iraiDay;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_kojiName;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Sakuban;

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Lbl_Title = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Grp_SearchConditions = new DrawingManagementCommon.FormControl.DmsRadioGroup();
            this.Lay_Header = new System.Windows.Forms.TableLayoutPanel();
            this.Lbl_kojiName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Lbl_SakubanNengetsu = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_bkName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_bkName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Eigyosho = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.lbl_Eigyosho = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_kojiName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Txt_iraiTanto = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.lbl_iraiTanto = new DrawingManagementCommon.FormControl.DmsLabel();
            this.lbl_iraiDay = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Btn_Search = new DrawingManagementCommon.FormControl.DmsButton();
            this.Txt_Sakuban = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.Txt_IraiDayFrom = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.lbl_FromTo = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_IraiDayTo = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_Clear = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spr_SakubanList = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_SakubanList_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Lay_Screen = new System.Windows.Forms.TableLayoutPanel();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Grp_SearchConditions.SuspendLayout();
            this.Lay_Header.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SakubanList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SakubanList_Sheet1)).BeginInit();
            this.Lay_Screen.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Lay_Screen);
            this.panel.Size = new System.Drawing.Size(845, 447);
            this.panel.TabIndex = 1;
            // 
            // Lbl_Title
            // 
            this.Lbl_Title.AutoSize = true;
            this.Lbl_Title.BackColor = System.Drawing.Color.Silver;
            this.Lbl_Title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_Title.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Title.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_HAITA_IRAIHYOTORIKOMI;
            this.Lbl_Title.Location = new System.Drawing.Point(3, 1);
            this.Lbl_Title.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Title.Name = "Lbl_Title";
            this.Lbl_Title.Size = new System.Drawing.Size(839, 31);
            this.Lbl_Title.TabIndex = 0;
            this.Lbl_Title.Text = "手配依頼表取込";
            this.Lbl_Title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Grp_SearchConditions
            // 
            this.Grp_SearchConditions.Controls.Add(this.Lay_Header);
            this.Grp_SearchConditions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Grp_SearchConditions.Location = new System.Drawing.Point(3, 36);
            this.Grp_SearchConditions.Name = "Grp_SearchConditions";
            this.Grp_SearchConditions.Size = new System.Drawing.Size(839, 100);
            this.Grp_SearchConditions.TabIndex = 30;
            this.Grp_SearchConditions.TabStop = false;
            // 
            // Lay_Header
            // 
            this.Lay_Header.ColumnCount = 8;
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 59F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 199F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.Lay_Header.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 159F));
            this.Lay_Header.Controls.Add(this.Lbl_kojiName, 2, 0);
            this.Lay_Header.Controls.Add(this.Lbl_SakubanNengetsu, 0, 0);
            this.Lay_Header.Controls.Add(this.Txt_bkName, 1, 1);
            this.Lay_Header.Controls.Add(this.Lbl_bkName, 0, 1);
            this.Lay_Header.Controls.Add(this.Txt_Eigyosho, 5, 1);
            this.Lay_Header.Controls.Add(this.lbl_Eigyosho, 4, 1);
            this.Lay_Header.Controls.Add(this.Txt_kojiName, 3, 0);
            this.Lay_Header.Controls.Add(this.Txt_iraiTanto, 5, 0);
            this.Lay_Header.Controls.Add(this.lbl_iraiTanto, 4, 0);
            this.Lay_Header.Controls.Add(this.lbl_iraiDay, 2, 1);
            this.Lay_Header.Controls.Add(this.Btn_Search, 6, 1);
            this.Lay_Header.Controls.Add(this.Txt_Sakuban, 1, 0);
            this.Lay_Header.Controls.Add(this.flowLayoutPanel1, 3, 1);
            this.Lay_Header.Controls.Add(this.Btn_Clear, 7, 1);
            this.Lay_Header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Header.Location = new System.Drawing.Point(3, 21);
            this.Lay_Header.Name = "Lay_Header";
            this.Lay_Header.RowCount = 2;
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Lay_Header.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Header.Size = new System.Drawing.Size(833, 76);
            this.Lay_Header.TabIndex = 40;
            // 
            // Lbl_kojiName
            // 
            this.Lbl_kojiName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_kojiName.AutoSize = true;
            this.Lbl_kojiName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_KOJI_NAME;
            this.Lbl_kojiName.Location = new System.Drawing.Point(186, 10);
            this.Lbl_kojiName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_kojiName.Name = "Lbl_kojiName";
            this.Lbl_kojiName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_kojiName.TabIndex = 61;
            // 
            // Lbl_SakubanNengetsu
            // 
            this.Lbl_SakubanNengetsu.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SakubanNengetsu.AutoSize = true;
            this.Lbl_SakubanNengetsu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_SAKUBAN;
            this.Lbl_SakubanNengetsu.Location = new System.Drawing.Point(3, 10);
            this.Lbl_SakubanNengetsu.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_SakubanNengetsu.Name = "Lbl_SakubanNengetsu";
            this.Lbl_SakubanNengetsu.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SakubanNengetsu.TabIndex = 0;
            // 
            // Txt_bkName
            // 
            this.Txt_bkName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_bkName.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Txt_bkName.Location = new System.Drawing.Point(62, 45);
            this.Txt_bkName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_bkName.Name = "Txt_bkName";
            this.Txt_bkName.Size = new System.Drawing.Size(110, 24);
            this.Txt_bkName.TabIndex = 4;
            this.Txt_bkName.WordWrap = false;
            // 
            // Lbl_bkName
            // 
            this.Lbl_bkName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_bkName.AutoSize = true;
            this.Lbl_bkName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_BKNAME;
            this.Lbl_bkName.Location = new System.Drawing.Point(3, 48);
            this.Lbl_bkName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_bkName.Name = "Lbl_bkName";
            this.Lbl_bkName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_bkName.TabIndex = 0;
            // 
            // Txt_Eigyosho
            // 
            this.Txt_Eigyosho.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Eigyosho.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_Eigyosho.Location = new System.Drawing.Point(524, 45);
            this.Txt_Eigyosho.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Eigyosho.Name = "Txt_Eigyosho";
            this.Txt_Eigyosho.Size = new System.Drawing.Size(129, 24);
            this.Txt_Eigyosho.TabIndex = 6;
            this.Txt_Eigyosho.WordWrap = false;
            // 
            // lbl_Eigyosho
            // 
            this.lbl_Eigyosho.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_Eigyosho.AutoSize = true;
            this.lbl_Eigyosho.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_EIGYOSHONAME;
            this.lbl_Eigyosho.Location = new System.Drawing.Point(460, 48);
            this.lbl_Eigyosho.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.lbl_Eigyosho.Name = "lbl_Eigyosho";
            this.lbl_Eigyosho.Size = new System.Drawing.Size(0, 18);
            this.lbl_Eigyosho.TabIndex = 59;
            // 
            // Txt_kojiName
            // 
            this.Txt_kojiName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_kojiName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_kojiName.Location = new System.Drawing.Point(261, 7);
            this.Txt_kojiName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_kojiName.Name = "Txt_kojiName";
            this.Txt_kojiName.Size = new System.Drawing.Size(192, 24);
            this.Txt_kojiName.TabIndex = 2;
            this.Txt_kojiName.WordWrap = false;
            // 
            // Txt_iraiTanto
            // 
            this.Txt_iraiTanto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_iraiTanto.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_iraiTanto.Location = new System.Drawing.Point(524, 7);
            this.Txt_iraiTanto.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_iraiTanto.Name = "Txt_iraiTanto";
            this.Txt_iraiTanto.Size = new System.Drawing.Size(129, 24);
            this.Txt_iraiTanto.TabIndex = 3;
            this.Txt_iraiTanto.WordWrap = false;
            // 
            // lbl_iraiTanto
            // 
            this.lbl_iraiTanto.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_iraiTanto.AutoSize = true;
            this.lbl_iraiTanto.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_TEHAIIRAITANTO;
            this.lbl_iraiTanto.Location = new System.Drawing.Point(460, 10);
            this.lbl_iraiTanto.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.lbl_iraiTanto.Name = "lbl_iraiTanto";
            this.lbl_iraiTanto.Size = new System.Drawing.Size(0, 18);
            this.lbl_iraiTanto.TabIndex = 57;
            // 
            // lbl_iraiDay
            // 
            this.lbl_iraiDay.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_iraiDay.AutoSize = true;
            this.lbl_iraiDay.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_TEHAIIRAIDAY;
            this.lbl_iraiDay.Location = new System.Drawing.Point(186, 48);
            this.lbl_iraiDay.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.lbl_iraiDay.Name = "lbl_iraiDay";
            this.lbl_iraiDay.Size = new System.Drawing.Size(0, 18);
            this.lbl_iraiDay.TabIndex = 55;
            // 
            // Btn_Search
            // 
            this.Btn_Search.AutoSize = true;
            this.Btn_Search.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_SEARCH;
            this.Btn_Search.Location = new System.Drawing.Point(659, 41);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(80, 29);
            this.Btn_Search.TabIndex = 7;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Txt_Sakuban
            // 
            this.Txt_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Sakuban.Location = new System.Drawing.Point(62, 6);
            this.Txt_Sakuban.Name = "Txt_Sakuban";
            this.Txt_Sakuban.Size = new System.Drawing.Size(110, 25);
            this.Txt_Sakuban.TabIndex = 1;
            this.Txt_Sakuban.WordWrap = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.Txt_IraiDayFrom);
            this.flowLayoutPanel1.Controls.Add(this.lbl_FromTo);
            this.flowLayoutPanel1.Controls.Add(this.Txt_IraiDayTo);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(258, 44);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(198, 26);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // Txt_IraiDayFrom
            // 
            this.Txt_IraiDayFrom.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_IraiDayFrom.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_IraiDayFrom.Location = new System.Drawing.Point(3, 1);
            this.Txt_IraiDayFrom.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_IraiDayFrom.Name = "Txt_IraiDayFrom";
            this.Txt_IraiDayFrom.Size = new System.Drawing.Size(80, 24);
            this.Txt_IraiDayFrom.TabIndex = 1;
            this.Txt_IraiDayFrom.WordWrap = false;
            // 
            // lbl_FromTo
            // 
            this.lbl_FromTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_FromTo.AutoSize = true;
            this.lbl_FromTo.Location = new System.Drawing.Point(89, 4);
            this.lbl_FromTo.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.lbl_FromTo.Name = "lbl_FromTo";
            this.lbl_FromTo.Size = new System.Drawing.Size(20, 18);
            this.lbl_FromTo.TabIndex = 61;
            this.lbl_FromTo.Text = "～";
            // 
            // Txt_IraiDayTo
            // 
            this.Txt_IraiDayTo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_IraiDayTo.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.Txt_IraiDayTo.Location = new System.Drawing.Point(115, 1);
            this.Txt_IraiDayTo.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_IraiDayTo.Name = "Txt_IraiDayTo";
            this.Txt_IraiDayTo.Size = new System.Drawing.Size(80, 24);
            this.Txt_IraiDayTo.TabIndex = 2;
            this.Txt_IraiDayTo.WordWrap = false;
            // 
            // Btn_Clear
            // 
            this.Btn_Clear.AutoSize = true;
            this.Btn_Clear.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_CLEAR;
            this.Btn_Clear.Location = new System.Drawing.Point(745, 41);
            this.Btn_Clear.Name = "Btn_Clear";
            this.Btn_Clear.Size = new System.Drawing.Size(85, 29);
            this.Btn_Clear.TabIndex = 8;
            this.Btn_Clear.Click += new System.EventHandler(this.Btn_Clear_Click);
            // 
            // Spr_SakubanList
            // 
            this.Spr_SakubanList.AccessibleDescription = "";
            this.Spr_SakubanList.AllowUserZoom = false;
            this.Spr_SakubanList.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_SakubanList.DisplayControled = false;
            this.Spr_SakubanList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_SakubanList.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_SakubanList.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_SakubanList.HorizontalScrollBar.Name = "";
            this.Spr_SakubanList.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_SakubanList.Location = new System.Drawing.Point(3, 142);
            this.Spr_SakubanList.Name = "Spr_SakubanList";
            this.Spr_SakubanList.NoSortColumnIndex = new int[0];
            this.Spr_SakubanList.PerpetuationSerialId = null;
            this.Spr_SakubanList.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_SakubanList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_SakubanList_Sheet1});
            this.Spr_SakubanList.Size = new System.Drawing.Size(839, 282);
            this.Spr_SakubanList.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_SakubanList.TabIndex = 70;
            this.Spr_SakubanList.UseClipboardCopy = false;
            this.Spr_SakubanList.UseFrozen = false;
            this.Spr_SakubanList.UseOutputCsv = false;
            this.Spr_SakubanList.UseOutputExcel = false;
            this.Spr_SakubanList.UsePreviewKeyDown = false;
            this.Spr_SakubanList.UseSort = false;
            this.Spr_SakubanList.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_SakubanList.VerticalScrollBar.Name = "";
            this.Spr_SakubanList.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_SakubanList.VisualStyles = FarPoint.Win.VisualStyles.On;
            this.Spr_SakubanList.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_SakubanList_ButtonClicked);
            inputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_SakubanList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
            inputMap2.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            this.Spr_SakubanList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_SakubanList_Sheet1
            // 
            this.Spr_SakubanList_Sheet1.Reset();
            this.Spr_SakubanList_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_SakubanList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_SakubanList_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_SakubanList_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spr_SakubanList_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_SakubanList_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spr_SakubanList_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_SakubanList_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spr_SakubanList_Sheet1.DataAutoCellTypes = false;
            this.Spr_SakubanList_Sheet1.DataAutoSizeColumns = false;
            this.Spr_SakubanList_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_SakubanList_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spr_SakubanList_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_SakubanList_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spr_SakubanList_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_SakubanList_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.Spr_SakubanList_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_SakubanList_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_SakubanList_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_SakubanList_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            // Data Formulas should be localized and persisted using the InvariantCulture
            this.Spr_SakubanList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Lay_Screen
            // 
            this.Lay_Screen.ColumnCount = 1;
            this.Lay_Screen.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.Controls.Add(this.Grp_SearchConditions, 0, 1);
            this.Lay_Screen.Controls.Add(this.Spr_SakubanList, 0, 2);
            this.Lay_Screen.Controls.Add(this.Lbl_Title, 0, 0);
            this.Lay_Screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lay_Screen.Location = new System.Drawing.Point(0, 0);
            this.Lay_Screen.Name = "Lay_Screen";
            this.Lay_Screen.RowCount = 4;
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Lay_Screen.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Lay_Screen.Size = new System.Drawing.Size(845, 447);
            this.Lay_Screen.TabIndex = 20;
            // 
            // GP0002_RicchuDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.ClientSize = new System.Drawing.Size(845, 472);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.GP0002_RicchuDialog;
            this.Name = "GP0002_RicchuDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusMessage = "";
            this.Load += new System.EventHandler(this.GP0002_RicchuDialog_Load);
            this.panel.ResumeLayout(false);
            this.Grp_SearchConditions.ResumeLayout(false);
            this.Lay_Header.ResumeLayout(false);
            this.Lay_Header.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SakubanList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_SakubanList_Sheet1)).EndInit();
            this.Lay_Screen.ResumeLayout(false);
            this.Lay_Screen.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
