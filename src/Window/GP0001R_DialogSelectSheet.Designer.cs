namespace DrawingManagementParking.Window
{
    partial class GP0001R_DialogSelectSheet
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
            this.Pnl_TableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.Pnl_FlowLayout = new System.Windows.Forms.FlowLayoutPanel();
            this.Btn_Select = new DrawingManagementCommon.FormControl.DmsButton();
            this.Btn_Cancel = new DrawingManagementCommon.FormControl.DmsButton();
            this.Spr_DialogSelectSheet = new DrawingManagementCommon.FormControl.DmsSpread();
            this.Spr_DialogSelectSheet_Sheet1 = new FarPoint.Win.Spread.SheetView();
            FarPoint.Win.Spread.InputMap inputMapFocused = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap inputMapAncestor = new FarPoint.Win.Spread.InputMap();
            this.panel.SuspendLayout();
            this.Pnl_TableLayout.SuspendLayout();
            this.Pnl_FlowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_DialogSelectSheet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_DialogSelectSheet_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.Controls.Add(this.Pnl_TableLayout);
            this.panel.Size = new System.Drawing.Size(384, 299);
            // 
            // Pnl_TableLayout
            // 
            this.Pnl_TableLayout.ColumnCount = 1;
            this.Pnl_TableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_TableLayout.Controls.Add(this.Pnl_FlowLayout, 0, 1);
            this.Pnl_TableLayout.Controls.Add(this.Spr_DialogSelectSheet, 0, 0);
            this.Pnl_TableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_TableLayout.Location = new System.Drawing.Point(0, 0);
            this.Pnl_TableLayout.Name = "Pnl_TableLayout";
            this.Pnl_TableLayout.RowCount = 2;
            this.Pnl_TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 87.37541F));
            this.Pnl_TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.62459F));
            this.Pnl_TableLayout.Size = new System.Drawing.Size(384, 299);
            this.Pnl_TableLayout.TabIndex = 0;
            // 
            // Pnl_FlowLayout
            // 
            this.Pnl_FlowLayout.Controls.Add(this.Btn_Select);
            this.Pnl_FlowLayout.Controls.Add(this.Btn_Cancel);
            this.Pnl_FlowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_FlowLayout.Location = new System.Drawing.Point(3, 264);
            this.Pnl_FlowLayout.Name = "Pnl_FlowLayout";
            this.Pnl_FlowLayout.Size = new System.Drawing.Size(378, 32);
            this.Pnl_FlowLayout.TabIndex = 0;
            // 
            // Btn_Select
            // 
            this.Btn_Select.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_SELECT;
            this.Btn_Select.Location = new System.Drawing.Point(200, 1);
            this.Btn_Select.Margin = new System.Windows.Forms.Padding(200, 1, 3, 5);
            this.Btn_Select.Name = "Btn_Select";
            this.Btn_Select.Size = new System.Drawing.Size(80, 28);
            this.Btn_Select.TabIndex = 0;
            this.Btn_Select.Click += new System.EventHandler(this.Btn_Select_Click);
            // 
            // Btn_Cancel
            // 
            this.Btn_Cancel.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LBL_BTN_MODOSU;
            this.Btn_Cancel.Location = new System.Drawing.Point(286, 1);
            this.Btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 1, 5, 3);
            this.Btn_Cancel.Name = "Btn_Cancel";
            this.Btn_Cancel.Size = new System.Drawing.Size(80, 28);
            this.Btn_Cancel.TabIndex = 1;
            this.Btn_Cancel.Click += new System.EventHandler(this.Btn_Cancel_Click);
            // 
            // Spr_DialogSelectSheet
            // 
            this.Spr_DialogSelectSheet.AccessibleDescription = "";
            this.Spr_DialogSelectSheet.AllowRowMove = true;
            this.Spr_DialogSelectSheet.AllowUserZoom = false;
            this.Spr_DialogSelectSheet.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_DialogSelectSheet.DisplayControled = false;
            this.Spr_DialogSelectSheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_DialogSelectSheet.FocusRenderer = defaultFocusIndicatorRenderer1;
            this.Spr_DialogSelectSheet.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_DialogSelectSheet.HorizontalScrollBar.Name = "";
            this.Spr_DialogSelectSheet.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_DialogSelectSheet.Location = new System.Drawing.Point(10, 10);
            this.Spr_DialogSelectSheet.Margin = new System.Windows.Forms.Padding(10);
            this.Spr_DialogSelectSheet.Name = "Spr_DialogSelectSheet";
            this.Spr_DialogSelectSheet.NoSortColumnIndex = new int[0];
            this.Spr_DialogSelectSheet.PerpetuationSerialId = null;
            this.Spr_DialogSelectSheet.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_DialogSelectSheet.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_DialogSelectSheet_Sheet1});
            this.Spr_DialogSelectSheet.Size = new System.Drawing.Size(364, 241);
            this.Spr_DialogSelectSheet.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_DialogSelectSheet.TabIndex = 1;
            this.Spr_DialogSelectSheet.UseClipboardCopy = false;
            this.Spr_DialogSelectSheet.UseFrozen = false;
            this.Spr_DialogSelectSheet.UseOutputCsv = false;
            this.Spr_DialogSelectSheet.UseOutputExcel = false;
            this.Spr_DialogSelectSheet.UsePreviewKeyDown = false;
            this.Spr_DialogSelectSheet.UseSort = false;
            this.Spr_DialogSelectSheet.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_DialogSelectSheet.VerticalScrollBar.Name = "";
            this.Spr_DialogSelectSheet.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
            this.Spr_DialogSelectSheet.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_DialogSelectSheet.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.Spr_DialogSelectSheet_ButtonClicked);
            inputMapFocused.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMapFocused.Parent = new FarPoint.Win.Spread.InputMap();
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopy);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCut);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAll);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            inputMapFocused.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_DialogSelectSheet.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMapFocused);
            inputMapAncestor.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            inputMapAncestor.Parent = new FarPoint.Win.Spread.InputMap();
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control)))), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            inputMapAncestor.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_DialogSelectSheet.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMapAncestor);
            // 
            // Spr_DialogSelectSheet_Sheet1
            // 
            this.Spr_DialogSelectSheet_Sheet1.Reset();
            this.Spr_DialogSelectSheet_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_DialogSelectSheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_DialogSelectSheet_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_DialogSelectSheet_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_DialogSelectSheet_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_DialogSelectSheet_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_DialogSelectSheet_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_DialogSelectSheet_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_DialogSelectSheet_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.DataAutoCellTypes = false;
            this.Spr_DialogSelectSheet_Sheet1.DataAutoSizeColumns = false;
            this.Spr_DialogSelectSheet_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_DialogSelectSheet_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_DialogSelectSheet_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_DialogSelectSheet_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_DialogSelectSheet_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_DialogSelectSheet_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_DialogSelectSheet_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_DialogSelectSheet_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_DialogSelectSheet_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_DialogSelectSheet_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // GP0001R_DialogSelectSheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 324);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.GP0001R_DialogSelectSheet;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "GP0001R_DialogSelectSheet";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GP0001R_DialogSelectSheet_FormClosing);
            this.Load += new System.EventHandler(this.GP0001R_DialogSelectSheet_Load);
            this.panel.ResumeLayout(false);
            this.Pnl_TableLayout.ResumeLayout(false);
            this.Pnl_FlowLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_DialogSelectSheet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_DialogSelectSheet_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel Pnl_TableLayout;
        private System.Windows.Forms.FlowLayoutPanel Pnl_FlowLayout;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Select;
        private DrawingManagementCommon.FormControl.DmsButton Btn_Cancel;
        private DrawingManagementCommon.FormControl.DmsSpread Spr_DialogSelectSheet;
        private FarPoint.Win.Spread.SheetView Spr_DialogSelectSheet_Sheet1;
    }
}
