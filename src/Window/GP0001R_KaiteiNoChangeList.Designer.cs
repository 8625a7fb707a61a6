namespace DrawingManagementParking.Window
{
  partial class GP0001R_KaiteiNoChangeList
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

    #region Windows フォーム デザイナーで生成されたコード

    /// <summary>
    /// デザイナー サポートに必要なメソッドです。
    /// </summary>
    private void InitializeComponent()
    {
      FarPoint.Win.Spread.DefaultFocusIndicatorRenderer defaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
      FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
      FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer2 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
      this.Pnl_TableLayout = new System.Windows.Forms.TableLayoutPanel();
      this.Btn_Close = new DrawingManagementCommon.FormControl.DmsButton();
      this.Spr_KaiteiNoChangeList = new DrawingManagementCommon.FormControl.DmsSpread();
      this.Spr_KaiteiNoChangeList_Sheet1 = new FarPoint.Win.Spread.SheetView();
      this.Lbl_RecordName = new DrawingManagementCommon.FormControl.DmsLabel();
      FarPoint.Win.Spread.InputMap inputMap1 = new FarPoint.Win.Spread.InputMap();
      FarPoint.Win.Spread.InputMap inputMap2 = new FarPoint.Win.Spread.InputMap();
      this.panel.SuspendLayout();
      this.Pnl_TableLayout.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Spr_KaiteiNoChangeList)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Spr_KaiteiNoChangeList_Sheet1)).BeginInit();
      this.SuspendLayout();
      // 
      // panel
      // 
      this.panel.Controls.Add(this.Pnl_TableLayout);
      this.panel.Size = new System.Drawing.Size(308, 281);
      // 
      // Pnl_TableLayout
      // 
      this.Pnl_TableLayout.ColumnCount = 1;
      this.Pnl_TableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this.Pnl_TableLayout.Controls.Add(this.Btn_Close, 0, 2);
      this.Pnl_TableLayout.Controls.Add(this.Spr_KaiteiNoChangeList, 0, 1);
      this.Pnl_TableLayout.Controls.Add(this.Lbl_RecordName, 0, 0);
      this.Pnl_TableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
      this.Pnl_TableLayout.Location = new System.Drawing.Point(0, 0);
      this.Pnl_TableLayout.Name = "Pnl_TableLayout";
      this.Pnl_TableLayout.RowCount = 3;
      this.Pnl_TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 14.83051F));
      this.Pnl_TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 85.16949F));
      this.Pnl_TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
      this.Pnl_TableLayout.Size = new System.Drawing.Size(308, 281);
      this.Pnl_TableLayout.TabIndex = 0;
      // 
      // Btn_Close
      // 
      this.Btn_Close.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)81);
      this.Btn_Close.Location = new System.Drawing.Point(220, 251);
      this.Btn_Close.Margin = new System.Windows.Forms.Padding(220, 3, 3, 3);
      this.Btn_Close.Name = "Btn_Close";
      this.Btn_Close.Size = new System.Drawing.Size(80, 27);
      this.Btn_Close.TabIndex = 0;
      this.Btn_Close.Click += new System.EventHandler(this.Btn_Close_Click);
      // 
      // Spr_KaiteiNoChangeList
      // 
      this.Spr_KaiteiNoChangeList.AccessibleDescription = "";
      this.Spr_KaiteiNoChangeList.AllowUserZoom = false;
      this.Spr_KaiteiNoChangeList.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
      this.Spr_KaiteiNoChangeList.DisplayControled = false;
      this.Spr_KaiteiNoChangeList.FocusRenderer = defaultFocusIndicatorRenderer1;
      this.Spr_KaiteiNoChangeList.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
      this.Spr_KaiteiNoChangeList.HorizontalScrollBar.Name = "";
      this.Spr_KaiteiNoChangeList.HorizontalScrollBar.Renderer = defaultScrollBarRenderer1;
      this.Spr_KaiteiNoChangeList.Location = new System.Drawing.Point(10, 46);
      this.Spr_KaiteiNoChangeList.Margin = new System.Windows.Forms.Padding(10);
      this.Spr_KaiteiNoChangeList.Name = "Spr_KaiteiNoChangeList";
      this.Spr_KaiteiNoChangeList.NoSortColumnIndex = new int[0];
      this.Spr_KaiteiNoChangeList.PerpetuationSerialId = null;
      this.Spr_KaiteiNoChangeList.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Always;
      this.Spr_KaiteiNoChangeList.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_KaiteiNoChangeList_Sheet1});
      this.Spr_KaiteiNoChangeList.Size = new System.Drawing.Size(288, 192);
      this.Spr_KaiteiNoChangeList.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
      this.Spr_KaiteiNoChangeList.TabIndex = 1;
      this.Spr_KaiteiNoChangeList.UseClipboardCopy = false;
      this.Spr_KaiteiNoChangeList.UseFrozen = false;
      this.Spr_KaiteiNoChangeList.UseOutputCsv = false;
      this.Spr_KaiteiNoChangeList.UseOutputExcel = false;
      this.Spr_KaiteiNoChangeList.UsePreviewKeyDown = false;
      this.Spr_KaiteiNoChangeList.UseSort = false;
      this.Spr_KaiteiNoChangeList.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
      this.Spr_KaiteiNoChangeList.VerticalScrollBar.Name = "";
      this.Spr_KaiteiNoChangeList.VerticalScrollBar.Renderer = defaultScrollBarRenderer2;
      this.Spr_KaiteiNoChangeList.VisualStyles = FarPoint.Win.VisualStyles.Off;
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
      this.Spr_KaiteiNoChangeList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap1);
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
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
      inputMap2.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
      this.Spr_KaiteiNoChangeList.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, inputMap2);
      // 
      // Spr_KaiteiNoChangeList_Sheet1
      // 
      this.Spr_KaiteiNoChangeList_Sheet1.Reset();
      this.Spr_KaiteiNoChangeList_Sheet1.SheetName = "Sheet1";
      // Formulas and custom names must be loaded with R1C1 reference style
      this.Spr_KaiteiNoChangeList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
      this.Spr_KaiteiNoChangeList_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.DataAutoCellTypes = false;
      this.Spr_KaiteiNoChangeList_Sheet1.DataAutoSizeColumns = false;
      this.Spr_KaiteiNoChangeList_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
      this.Spr_KaiteiNoChangeList_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
      this.Spr_KaiteiNoChangeList_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
      this.Spr_KaiteiNoChangeList_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
      this.Spr_KaiteiNoChangeList_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
      this.Spr_KaiteiNoChangeList_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
      this.Spr_KaiteiNoChangeList_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
      this.Spr_KaiteiNoChangeList_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
      this.Spr_KaiteiNoChangeList_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
      this.Spr_KaiteiNoChangeList_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
      // 
      // Lbl_RecordName
      // 
      this.Lbl_RecordName.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.Lbl_RecordName.AutoSize = true;
      this.Lbl_RecordName.Font = new System.Drawing.Font("メイリオ", 11F, System.Drawing.FontStyle.Bold);
      this.Lbl_RecordName.Location = new System.Drawing.Point(10, 11);
      this.Lbl_RecordName.Margin = new System.Windows.Forms.Padding(10, 10, 3, 0);
      this.Lbl_RecordName.MinimumSize = new System.Drawing.Size(249, 0);
      this.Lbl_RecordName.Name = "Lbl_RecordName";
      this.Lbl_RecordName.Size = new System.Drawing.Size(249, 23);
      this.Lbl_RecordName.TabIndex = 0;
      this.Lbl_RecordName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // GP0001R_KaiteiNoChangeList
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(308, 306);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.GamenId = DrawingManagementCommon.Const.DmsCommonConstValue.FormId.URPL00508;
      this.Name = "GP0001R_KaiteiNoChangeList";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Load += new System.EventHandler(this.GP0001R_KaiteiNoChangeList_Load);
      this.panel.ResumeLayout(false);
      this.Pnl_TableLayout.ResumeLayout(false);
      this.Pnl_TableLayout.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.Spr_KaiteiNoChangeList)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Spr_KaiteiNoChangeList_Sheet1)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel Pnl_TableLayout;
    private DrawingManagementCommon.FormControl.DmsButton Btn_Close;
    private DrawingManagementCommon.FormControl.DmsSpread Spr_KaiteiNoChangeList;
    private FarPoint.Win.Spread.SheetView Spr_KaiteiNoChangeList_Sheet1;
    private DrawingManagementCommon.FormControl.DmsLabel Lbl_RecordName;
  }
}
