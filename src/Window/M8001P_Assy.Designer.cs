namespace DrawingManagementParking.Window
{
    partial class M8001P_Assy
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            DrawingManagementCommon.FormControl.DmsLabel Lbl_UpdateUserId;
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Pnl_Display = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_Search = new System.Windows.Forms.TableLayoutPanel();
            this.Txt_ASSYName = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_Kishu = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_Kishu = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_MakeUserId = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_MakeUserId = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Lbl_ASSYName = new DrawingManagementCommon.FormControl.DmsLabel();
            this.Txt_UpdateUserId = new DrawingManagementCommon.FormControl.DmsTextBox();
            this.Btn_Search = new DrawingManagementCommon.FormControl.DmsButton();
            this.Pnl_AssyList = new System.Windows.Forms.TableLayoutPanel();
            this.Spr_AssyMaster = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_AssyMaster_Sheet1 = new FarPoint.Win.Spread.SheetView();
            this.Pnl_Btn = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_NewAdd = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Edit = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Close = new DrawingManagementCommon.FormControl.DmsButton();
            Lbl_UpdateUserId = new DrawingManagementCommon.FormControl.DmsLabel();
            FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Pnl_Display.SuspendLayout();
            this.Pnl_Search.SuspendLayout();
            this.Pnl_AssyList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_AssyMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_AssyMaster_Sheet1)).BeginInit();
            this.Pnl_Btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.AutoSize = true;
            this.panel.Controls.Add(this.Pnl_Display);
            this.panel.Size = new System.Drawing.Size(968, 555);
            // 
            // Lbl_UpdateUserId
            // 
            Lbl_UpdateUserId.Dock = System.Windows.Forms.DockStyle.Fill;
            Lbl_UpdateUserId.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_CHANGED_USER;
            Lbl_UpdateUserId.Location = new System.Drawing.Point(254, 49);
            Lbl_UpdateUserId.Name = "Lbl_UpdateUserId";
            Lbl_UpdateUserId.Size = new System.Drawing.Size(65, 29);
            Lbl_UpdateUserId.TabIndex = 6;
            Lbl_UpdateUserId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.AutoSize = true;
            this.Pnl_Display.ColumnCount = 1;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Display.Controls.Add(this.Pnl_Search, 0, 0);
            this.Pnl_Display.Controls.Add(this.Pnl_AssyList, 0, 1);
            this.Pnl_Display.Controls.Add(this.Pnl_Btn, 0, 2);
            this.Pnl_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 3;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.Pnl_Display.Size = new System.Drawing.Size(968, 555);
            this.Pnl_Display.TabIndex = 2;
            // 
            // Pnl_Search
            // 
            this.Pnl_Search.AutoSize = true;
            this.Pnl_Search.ColumnCount = 6;
            this.Pnl_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_Search.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 480F));
            this.Pnl_Search.Controls.Add(this.Txt_ASSYName, 2, 1);
            this.Pnl_Search.Controls.Add(this.Lbl_Kishu, 1, 2);
            this.Pnl_Search.Controls.Add(this.Txt_Kishu, 2, 2);
            this.Pnl_Search.Controls.Add(this.Lbl_MakeUserId, 3, 1);
            this.Pnl_Search.Controls.Add(this.Txt_MakeUserId, 4, 1);
            this.Pnl_Search.Controls.Add(Lbl_UpdateUserId, 3, 2);
            this.Pnl_Search.Controls.Add(this.Lbl_ASSYName, 1, 1);
            this.Pnl_Search.Controls.Add(this.Txt_UpdateUserId, 4, 2);
            this.Pnl_Search.Controls.Add(this.Btn_Search, 4, 3);
            this.Pnl_Search.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Search.Location = new System.Drawing.Point(3, 3);
            this.Pnl_Search.Name = "Pnl_Search";
            this.Pnl_Search.RowCount = 4;
            this.Pnl_Search.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Search.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Search.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_Search.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_Search.Size = new System.Drawing.Size(962, 114);
            this.Pnl_Search.TabIndex = 3;
            // 
            // Txt_ASSYName
            // 
            this.Txt_ASSYName.Location = new System.Drawing.Point(94, 23);
            this.Txt_ASSYName.Name = "Txt_ASSYName";
            this.Txt_ASSYName.Placeholder = "";
            this.Txt_ASSYName.Size = new System.Drawing.Size(154, 23);
            this.Txt_ASSYName.TabIndex = 1;
            this.Txt_ASSYName.WordWrap = false;
            // 
            // Lbl_Kishu
            // 
            this.Lbl_Kishu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_Kishu.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_TARGET_MODEL;
            this.Lbl_Kishu.Location = new System.Drawing.Point(23, 49);
            this.Lbl_Kishu.Name = "Lbl_Kishu";
            this.Lbl_Kishu.Size = new System.Drawing.Size(65, 29);
            this.Lbl_Kishu.TabIndex = 6;
            this.Lbl_Kishu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Txt_Kishu
            // 
            this.Txt_Kishu.Location = new System.Drawing.Point(94, 52);
            this.Txt_Kishu.Name = "Txt_Kishu";
            this.Txt_Kishu.Placeholder = "";
            this.Txt_Kishu.Size = new System.Drawing.Size(154, 23);
            this.Txt_Kishu.TabIndex = 3;
            this.Txt_Kishu.WordWrap = false;
            // 
            // Lbl_MakeUserId
            // 
            this.Lbl_MakeUserId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_MakeUserId.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_ADD_USER;
            this.Lbl_MakeUserId.Location = new System.Drawing.Point(254, 20);
            this.Lbl_MakeUserId.Name = "Lbl_MakeUserId";
            this.Lbl_MakeUserId.Size = new System.Drawing.Size(65, 29);
            this.Lbl_MakeUserId.TabIndex = 5;
            this.Lbl_MakeUserId.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Txt_MakeUserId
            // 
            this.Txt_MakeUserId.Location = new System.Drawing.Point(325, 23);
            this.Txt_MakeUserId.Name = "Txt_MakeUserId";
            this.Txt_MakeUserId.Placeholder = "";
            this.Txt_MakeUserId.Size = new System.Drawing.Size(154, 23);
            this.Txt_MakeUserId.TabIndex = 2;
            this.Txt_MakeUserId.WordWrap = false;
            // 
            // Lbl_ASSYName
            // 
            this.Lbl_ASSYName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lbl_ASSYName.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_ASSY;
            this.Lbl_ASSYName.Location = new System.Drawing.Point(23, 20);
            this.Lbl_ASSYName.Name = "Lbl_ASSYName";
            this.Lbl_ASSYName.Size = new System.Drawing.Size(65, 29);
            this.Lbl_ASSYName.TabIndex = 5;
            this.Lbl_ASSYName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Txt_UpdateUserId
            // 
            this.Txt_UpdateUserId.Location = new System.Drawing.Point(325, 52);
            this.Txt_UpdateUserId.Name = "Txt_UpdateUserId";
            this.Txt_UpdateUserId.Placeholder = "";
            this.Txt_UpdateUserId.Size = new System.Drawing.Size(154, 23);
            this.Txt_UpdateUserId.TabIndex = 4;
            this.Txt_UpdateUserId.WordWrap = false;
            // 
            // Btn_Search
            // 
            this.Btn_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Btn_Search.LabelTypeId = DrawingManagementCommon.Lang.LabelId.PROC_SELECT;
            this.Btn_Search.Location = new System.Drawing.Point(399, 81);
            this.Btn_Search.Name = "Btn_Search";
            this.Btn_Search.Size = new System.Drawing.Size(80, 28);
            this.Btn_Search.TabIndex = 0;
            this.Btn_Search.Click += new System.EventHandler(this.Btn_Search_Click);
            // 
            // Pnl_AssyList
            // 
            this.Pnl_AssyList.ColumnCount = 1;
            this.Pnl_AssyList.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_AssyList.Controls.Add(this.Spr_AssyMaster, 0, 0);
            this.Pnl_AssyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_AssyList.Location = new System.Drawing.Point(3, 123);
            this.Pnl_AssyList.Name = "Pnl_AssyList";
            this.Pnl_AssyList.RowCount = 1;
            this.Pnl_AssyList.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_AssyList.Size = new System.Drawing.Size(962, 363);
            this.Pnl_AssyList.TabIndex = 2;
            // 
            // Spr_AssyMaster
            // 
            this.Spr_AssyMaster.AccessibleDescription = "";
            this.Spr_AssyMaster.AllowUserZoom = false;
            this.Spr_AssyMaster.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_AssyMaster.DisplayControled = false;
            this.Spr_AssyMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_AssyMaster.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_AssyMaster.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_AssyMaster.HorizontalScrollBar.Name = "";
            this.Spr_AssyMaster.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_AssyMaster.Location = new System.Drawing.Point(3, 4);
            this.Spr_AssyMaster.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Spr_AssyMaster.Name = "Spr_AssyMaster";
            this.Spr_AssyMaster.NoSortColumnIndex = new int[0];
            this.Spr_AssyMaster.PerpetuationSerialId = null;
            this.Spr_AssyMaster.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_AssyMaster.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_AssyMaster_Sheet1});
            this.Spr_AssyMaster.Size = new System.Drawing.Size(956, 355);
            this.Spr_AssyMaster.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_AssyMaster.TabIndex = 0;
            this.Spr_AssyMaster.UseClipboardCopy = false;
            this.Spr_AssyMaster.UseFrozen = false;
            this.Spr_AssyMaster.UseOutputCsv = false;
            this.Spr_AssyMaster.UseOutputExcel = false;
            this.Spr_AssyMaster.UsePreviewKeyDown = false;
            this.Spr_AssyMaster.UseSort = false;
            this.Spr_AssyMaster.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_AssyMaster.VerticalScrollBar.Name = "";
            this.Spr_AssyMaster.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_AssyMaster.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_AssyMaster.SelectionChanged += new FarPoint.Win.Spread.SelectionChangedEventHandler(this.Spr_User_SelectionChanged);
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
            this.Spr_AssyMaster.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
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
            this.Spr_AssyMaster.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
            // 
            // Spr_AssyMaster_Sheet1
            // 
            this.Spr_AssyMaster_Sheet1.Reset();
            this.Spr_AssyMaster_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_AssyMaster_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_AssyMaster_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_AssyMaster_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_AssyMaster_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_AssyMaster_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_AssyMaster_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_AssyMaster_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_AssyMaster_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_AssyMaster_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_AssyMaster_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_AssyMaster_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_AssyMaster_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_AssyMaster_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_AssyMaster_Sheet1.DataAutoCellTypes = false;
            this.Spr_AssyMaster_Sheet1.DataAutoSizeColumns = false;
            this.Spr_AssyMaster_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_AssyMaster_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_AssyMaster_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_AssyMaster_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_AssyMaster_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_AssyMaster_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_AssyMaster_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_AssyMaster_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_AssyMaster_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_AssyMaster_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_AssyMaster_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_AssyMaster_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_AssyMaster_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_AssyMaster_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_AssyMaster_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_AssyMaster_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_AssyMaster_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_AssyMaster_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_AssyMaster_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_AssyMaster_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_AssyMaster_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // Pnl_Btn
            // 
            this.Pnl_Btn.Controls.Add(this.Btn_NewAdd);
            this.Pnl_Btn.Controls.Add(this.Btn_Edit);
            this.Pnl_Btn.Controls.Add(this.Btn_Close);
            this.Pnl_Btn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Btn.Location = new System.Drawing.Point(3, 492);
            this.Pnl_Btn.Name = "Pnl_Btn";
            this.Pnl_Btn.Size = new System.Drawing.Size(962, 60);
            this.Pnl_Btn.TabIndex = 1;
            // 
            // Btn_NewAdd
            // 
            this.Btn_NewAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.Btn_NewAdd.AutoSize = true;
            this.Btn_NewAdd.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_NEW_ADD;
            this.Btn_NewAdd.Location = new System.Drawing.Point(30, 4);
            this.Btn_NewAdd.Margin = new System.Windows.Forms.Padding(30, 4, 4, 4);
            this.Btn_NewAdd.Name = "Btn_NewAdd";
            this.Btn_NewAdd.Size = new System.Drawing.Size(103, 28);
            this.Btn_NewAdd.TabIndex = 0;
            this.Btn_NewAdd.Click += new System.EventHandler(this.Btn_NewAdd_Click);
            // 
            // Btn_Edit
            // 
            this.Btn_Edit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_Edit.AutoSize = true;
            this.Btn_Edit.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_EDIT;
            this.Btn_Edit.Location = new System.Drawing.Point(141, 4);
            this.Btn_Edit.Margin = new System.Windows.Forms.Padding(4);
            this.Btn_Edit.Name = "Btn_Edit";
            this.Btn_Edit.Size = new System.Drawing.Size(103, 28);
            this.Btn_Edit.TabIndex = 1;
            this.Btn_Edit.Click += new System.EventHandler(this.Btn_Edit_Click);
            // 
            // Btn_Close
            // 
            this.Btn_Close.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Btn_Close.AutoSize = true;
            this.Btn_Close.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_CLOSE;
            this.Btn_Close.Location = new System.Drawing.Point(826, 4);
            this.Btn_Close.Margin = new System.Windows.Forms.Padding(578, 4, 4, 4);
            this.Btn_Close.Name = "Btn_Close";
            this.Btn_Close.Size = new System.Drawing.Size(103, 28);
            this.Btn_Close.TabIndex = 2;
            this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
            // 
            // M8001P_Assy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 580);
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.ID_VMS000101;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "M8001P_Assy";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.M8001P_Assy_Load);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.Pnl_Display.ResumeLayout(false);
            this.Pnl_Display.PerformLayout();
            this.Pnl_Search.ResumeLayout(false);
            this.Pnl_AssyList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_AssyMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_AssyMaster_Sheet1)).EndInit();
            this.Pnl_Btn.ResumeLayout(false);
            this.Pnl_Btn.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel Pnl_Display;
        private System.Windows.Forms.FlowLayoutPanel Pnl_Btn;
        private DrawingManagementCommon.FormControl.DmsButton Btn_NewAdd;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Edit;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Close;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_UpdateUserId;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_Kishu;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_MakeUserId;
        private DrawingManagementCommon.FormControl.DmsTextBox Txt_ASSYName;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Search;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_Kishu;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_ASSYName;
        private DrawingManagementCommon.FormControl.DmsLabel Lbl_MakeUserId;
        private System.Windows.Forms.TableLayoutPanel Pnl_Search;
        private System.Windows.Forms.TableLayoutPanel Pnl_AssyList;
        private DrawingManagementCommon.FormControl.DmsSpread Spr_AssyMaster;
        private FarPoint.Win.Spread.SheetView Spr_AssyMaster_Sheet1;
    }
}
