namespace DrawingManagementParking.Window
{
    partial class G8002PA_CopyRequest_N
    {
        #region Windows フォーム デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponentPart4()
        {
            FarPoint.Win.Spread.DefaultScrollBarRenderer defaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            FarPoint.Win.Spread.InputMap spreadNoneInputMap1 = new FarPoint.Win.Spread.InputMap();
            FarPoint.Win.Spread.InputMap normalInputMap1 = new FarPoint.Win.Spread.InputMap();
            this.Spr_Detail.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;
            // 
            // Spr_Detail.Sheets
            // 
            this.Spr_Detail.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Detail_Sheet1});
            this.Spr_Detail.Size = new System.Drawing.Size(1441, 369);
            this.Spr_Detail.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Detail.TabIndex = 6;
            this.Spr_Detail.UseClipboardCopy = false;
            this.Spr_Detail.UseFrozen = false;
            this.Spr_Detail.UseOutputCsv = false;
            this.Spr_Detail.UseOutputExcel = false;
            this.Spr_Detail.UsePreviewKeyDown = false;
            this.Spr_Detail.UseSort = false;
            // 
            // Spr_Detail.VerticalScrollBar
            // 
            this.Spr_Detail.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Detail.VerticalScrollBar.Name = "";
            this.Spr_Detail.VerticalScrollBar.Renderer = defaultScrollBarRenderer1;
            this.Spr_Detail.VisualStyles = FarPoint.Win.VisualStyles.Off;
            this.Spr_Detail.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(this.Spr_Detail_EditModeStarting);
            this.Spr_Detail.EditModeOn += new System.EventHandler(this.Spd_Detail_EditModeOn);
            this.Spr_Detail.EditModeOff += new System.EventHandler(this.Spd_Detail_EditModeOff);
            this.Spr_Detail.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.Spd_Detail_CellClick);
            this.Spr_Detail.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.EditStarting);
            this.Spr_Detail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Spr_Detail_KeyDown);
            // 
            // spreadNoneInputMap1
            // 
            spreadNoneInputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            spreadNoneInputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopyAsStringSkipHidden);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAsStringSkipHidden);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCutAsStringSkipHidden);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopyAsStringSkipHidden);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCutAsStringSkipHidden);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAsStringSkipHidden);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            spreadNoneInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_Detail.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, spreadNoneInputMap1);
            // 
            // normalInputMap1
            // 
            normalInputMap1.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);
            normalInputMap1.Parent = new FarPoint.Win.Spread.InputMap();
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            normalInputMap1.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_Detail.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, normalInputMap1);
            // 
            // Pnl_BasicInfo
            // 
            this.Pnl_BasicInfo.AutoSize = true;
            this.Pnl_BasicInfo.ColumnCount = 14;
            this.Pnl_Display.SetColumnSpan(this.Pnl_BasicInfo, 2);
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.Controls.Add(this.Lbl_RequestType, 0, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Pnl_RequestKbn, 1, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Lbl_HakkoDate, 2, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Txt_HakkoDate, 3, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Lbl_HakkoUserName, 4, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Txt_HakkoUserName, 5, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Lbl_ProductKbn, 6, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Cmb_ProductKbn, 7, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Lbl_Sakuban, 8, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Txt_Sakuban, 9, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Lbl_HutanCode, 10, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Txt_HutanCode, 11, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Lbl_Tel, 12, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Txt_Tel, 13, 0);
            this.Pnl_BasicInfo.Controls.Add(this.dmsLabel2, 9, 1);
            this.Pnl_BasicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_BasicInfo.Location = new System.Drawing.Point(3, 62);
            this.Pnl_BasicInfo.Name = "Pnl_BasicInfo";
            this.Pnl_BasicInfo.RowCount = 2;
            this.Pnl_BasicInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_BasicInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_BasicInfo.Size = new System.Drawing.Size(1441, 50);
            this.Pnl_BasicInfo.TabIndex = 0;
            // 
            // Lbl_RequestType
            // 
            this.Lbl_RequestType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RequestType.AutoSize = true;
            this.Lbl_RequestType.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Con_ErrorFileNotExistst | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_RequestType.Location = new System.Drawing.Point(3, 6);
            this.Lbl_RequestType.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RequestType.Name = "Lbl_RequestType";
            this.Lbl_RequestType.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RequestType.TabIndex = 0;
            // 
            // Pnl_RequestKbn
            // 
            this.Pnl_RequestKbn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_RequestKbn.AutoSize = true;
            this.Pnl_RequestKbn.Controls.Add(this.Rad_IraiCopy);
            this.Pnl_RequestKbn.Controls.Add(this.Rad_IraiSagyo);
            this.Pnl_RequestKbn.Controls.Add(this.Rad_IraiRegist);
            this.Pnl_RequestKbn.Location = new System.Drawing.Point(9, 1);
            this.Pnl_RequestKbn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Pnl_RequestKbn.Name = "Pnl_RequestKbn";
            this.Pnl_RequestKbn.Size = new System.Drawing.Size(228, 28);
            this.Pnl_RequestKbn.TabIndex = 0;
            this.Pnl_RequestKbn.WrapContents = false;
            // 
            // Rad_IraiCopy
            // 
            this.Rad_IraiCopy.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Rad_IraiCopy.AutoSize = true;
            this.Rad_IraiCopy.Checked = true;
            this.Rad_IraiCopy.Location = new System.Drawing.Point(3, 3);
            this.Rad_IraiCopy.Name = "Rad_IraiCopy";
            this.Rad_IraiCopy.Size = new System.Drawing.Size(86, 22);
            this.Rad_IraiCopy.TabIndex = 1;
            this.Rad_IraiCopy.TabStop = true;
            this.Rad_IraiCopy.Text = "コピー依頼";
            this.Rad_IraiCopy.UseVisualStyleBackColor = true;
            this.Rad_IraiCopy.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Rad_IraiSagyo
            // 
            this.Rad_IraiSagyo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Rad_IraiSagyo.AutoSize = true;
            this.Rad_IraiSagyo.Location = new System.Drawing.Point(95, 3);
            this.Rad_IraiSagyo.Name = "Rad_IraiSagyo";
            this.Rad_IraiSagyo.Size = new System.Drawing.Size(74, 22);
            this.Rad_IraiSagyo.TabIndex = 2;
            this.Rad_IraiSagyo.Text = "作業依頼";
            this.Rad_IraiSagyo.UseVisualStyleBackColor = true;
            this.Rad_IraiSagyo.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Rad_IraiRegist
            // 
            this.Rad_IraiRegist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Rad_IraiRegist.AutoSize = true;
            this.Rad_IraiRegist.Location = new System.Drawing.Point(175, 3);
            this.Rad_IraiRegist.Name = "Rad_IraiRegist";
            this.Rad_IraiRegist.Size = new System.Drawing.Size(50, 22);
            this.Rad_IraiRegist.TabIndex = 3;
            this.Rad_IraiRegist.Text = "登録";
            this.Rad_IraiRegist.UseVisualStyleBackColor = true;
            this.Rad_IraiRegist.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Lbl_HakkoDate
            // 
            this.Lbl_HakkoDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HakkoDate.AutoSize = true;
            this.Lbl_HakkoDate.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Con_Error | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_HakkoDate.Location = new System.Drawing.Point(263, 6);
            this.Lbl_HakkoDate.Margin = new System.Windows.Forms.Padding(23, 1, 3, 1);
            this.Lbl_HakkoDate.Name = "Lbl_HakkoDate";
            this.Lbl_HakkoDate.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HakkoDate.TabIndex = 0;
            // 
            // Txt_HakkoDate
            // 
            this.Txt_HakkoDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HakkoDate.Location = new System.Drawing.Point(269, 3);
            this.Txt_HakkoDate.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HakkoDate.Name = "Txt_HakkoDate";
            this.Txt_HakkoDate.Placeholder = "";
            this.Txt_HakkoDate.Size = new System.Drawing.Size(100, 23);
            this.Txt_HakkoDate.TabIndex = 4;
            this.Txt_HakkoDate.WordWrap = false;
            // 
            // Lbl_HakkoUserName
            // 
            this.Lbl_HakkoUserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HakkoUserName.AutoSize = true;
            this.Lbl_HakkoUserName.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Management_DrawingChange | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_HakkoUserName.Location = new System.Drawing.Point(395, 6);
            this.Lbl_HakkoUserName.Margin = new System.Windows.Forms.Padding(23, 1, 3, 1);
            this.Lbl_HakkoUserName.Name = "Lbl_HakkoUserName";
            this.Lbl_HakkoUserName.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HakkoUserName.TabIndex = 0;
            // 
            // Txt_HakkoUserName
            // 
            this.Txt_HakkoUserName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_HakkoUserName.Location = new System.Drawing.Point(401, 3);
            this.Txt_HakkoUserName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_HakkoUserName.Name = "Txt_HakkoUserName";
            this.Txt_HakkoUserName.Placeholder = "";
            this.Txt_HakkoUserName.Size = new System.Drawing.Size(100, 23);
            this.Txt_HakkoUserName.TabIndex = 5;
            this.Txt_HakkoUserName.WordWrap = false;
            // 
            // Lbl_ProductKbn
            // 
            this.Lbl_ProductKbn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ProductKbn.AutoSize = true;
            this.Lbl_ProductKbn.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Management_DrawingSearch | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_ProductKbn.Location = new System.Drawing.Point(507, 6);
            this.Lbl_ProductKbn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ProductKbn.MinimumSize = new System.Drawing.Size(20, 0);
            this.Lbl_ProductKbn.Name = "Lbl_ProductKbn";
            this.Lbl_ProductKbn.Size = new System.Drawing.Size(20, 18);
            this.Lbl_ProductKbn.TabIndex = 0;
            // 
            // Cmb_ProductKbn
            // 
            this.Cmb_ProductKbn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmb_ProductKbn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Cmb_ProductKbn.FormattingEnabled = true;
            this.Cmb_ProductKbn.Location = new System.Drawing.Point(533, 1);
            this.Cmb_ProductKbn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Cmb_ProductKbn.Name = "Cmb_ProductKbn";
            this.Cmb_ProductKbn.Size = new System.Drawing.Size(121, 26);
            this.Cmb_ProductKbn.TabIndex = 6;
            this.Cmb_ProductKbn.Leave += new System.EventHandler(this.onFocusLeaveCmb);
            // 
            // Lbl_Sakuban
            // 
            this.Lbl_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Sakuban.AutoSize = true;
            this.Lbl_Sakuban.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Request | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_Sakuban.Location = new System.Drawing.Point(680, 6);
            this.Lbl_Sakuban.Margin = new System.Windows.Forms.Padding(23, 1, 3, 1);
            this.Lbl_Sakuban.MinimumSize = new System.Drawing.Size(20, 0);
            this.Lbl_Sakuban.Name = "Lbl_Sakuban";
            this.Lbl_Sakuban.Size = new System.Drawing.Size(20, 18);
            this.Lbl_Sakuban.TabIndex = 0;
            // 
            // Txt_Sakuban
            // 
            this.Txt_Sakuban.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Sakuban.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.Txt_Sakuban.Location = new System.Drawing.Point(706, 3);
            this.Txt_Sakuban.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Sakuban.MaxLength = 10;
            this.Txt_Sakuban.Name = "Txt_Sakuban";
            this.Txt_Sakuban.Placeholder = "";
            this.Txt_Sakuban.Size = new System.Drawing.Size(100, 23);
            this.Txt_Sakuban.TabIndex = 7;
            this.Txt_Sakuban.WordWrap = false;
            this.Txt_Sakuban.Leave += new System.EventHandler(this.onFocusLeaveText);
            // 
            // Lbl_HutanCode
            // 
            this.Lbl_HutanCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HutanCode.AutoSize = true;
            this.Lbl_HutanCode.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.FaultyPartsImportForm | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_HutanCode.Location = new System.Drawing.Point(832, 6);
            this.Lbl_HutanCode.Margin = new System.Windows.Forms.Padding(23, 1, 3, 1);
            this.Lbl_HutanCode.MinimumSize = new System.Drawing.Size(20, 0);
            this.Lbl_HutanCode.Name = "Lbl_HutanCode";
            this.Lbl_HutanCode.Size = new System.Drawing.Size(20, 18);
            this.Lbl_HutanCode.TabIndex = 0;
            // 
            // Txt_HutanCode
            // 
            this.Txt_HutanCode.Location = new System.Drawing.Point(858, 3);
            this.Txt_HutanCode.Name = "Txt_HutanCode";
            this.Txt_HutanCode.Placeholder = "";
            this.Txt_HutanCode.Size = new System.Drawing.Size(100, 23);
            this.Txt_HutanCode.TabIndex = 8;
            this.Txt_HutanCode.WordWrap = false;
            this.Txt_HutanCode.Leave += new System.EventHandler(this.onFocusLeaveText);
            // 
            // Lbl_Tel
            // 
            this.Lbl_Tel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Tel.AutoSize = true;
            this.Lbl_Tel.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.SalesBudget | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_Tel.Location = new System.Drawing.Point(984, 6);
            this.Lbl_Tel.Margin = new System.Windows.Forms.Padding(23, 1, 3, 1);
            this.Lbl_Tel.MinimumSize = new System.Drawing.Size(20, 0);
            this.Lbl_Tel.Name = "Lbl_Tel";
            this.Lbl_Tel.Size = new System.Drawing.Size(20, 18);
            this.Lbl_Tel.TabIndex = 0;
            // 
            // Txt_Tel
            // 
            this.Txt_Tel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Txt_Tel.Location = new System.Drawing.Point(1010, 3);
            this.Txt_Tel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Txt_Tel.Name = "Txt_Tel";
            this.Txt_Tel.Placeholder = "";
            this.Txt_Tel.Size = new System.Drawing.Size(100, 23);
            this.Txt_Tel.TabIndex = 9;
            this.Txt_Tel.WordWrap = false;
            this.Txt_Tel.Leave += new System.EventHandler(this.onFocusLeaveText);
            // 
            // dmsLabel2
            // 
            this.Pnl_BasicInfo.SetColumnSpan(this.dmsLabel2, 3);
            this.dmsLabel2.ForeColor = System.Drawing.Color.Red;
            this.dmsLabel2.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Management_ImageContent | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.dmsLabel2.Location = new System.Drawing.Point(706, 30);
            this.dmsLabel2.Name = "dmsLabel2";
            this.dmsLabel2.Size = new System.Drawing.Size(233, 20);
            this.dmsLabel2.TabIndex = 0;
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
            this.Pnl_Title.Size = new System.Drawing.Size(1447, 33);
            this.Pnl_Title.TabIndex = 0;
            this.Pnl_Title.WrapContents = false;
            // 
            // Lbl_RecordName
            // 
            this.Lbl_RecordName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RecordName.AutoSize = true;
            this.Lbl_RecordName.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_RecordName.Location = new System.Drawing.Point(3, 1);
            this.Lbl_RecordName.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RecordName.Name = "Lbl_RecordName";
            this.Lbl_RecordName.Size = new System.Drawing.Size(119, 31);
            this.Lbl_RecordName.TabIndex = 0;
            this.Lbl_RecordName.Text = "レコード名";
            // 
            // Lbl_Status
            // 
            this.Lbl_Status.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_Status.AutoSize = true;
            this.Lbl_Status.Font = new System.Drawing.Font("メイリオ", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Lbl_Status.Location = new System.Drawing.Point(128, 1);
            this.Lbl_Status.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_Status.Name = "Lbl_Status";
            this.Lbl_Status.Size = new System.Drawing.Size(119, 31);
            this.Lbl_Status.TabIndex = 0;
            this.Lbl_Status.Text = "ステータス";
            // 
            // Pnl_Display
            // 
            this.Pnl_Display.ColumnCount = 2;
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.Controls.Add(this.Pnl_Title, 0, 0);
            this.Pnl_Display.Controls.Add(this.Pnl_BasicInfoTitle, 0, 1);
            this.Pnl_Display.Controls.Add(this.Pnl_BasicInfo, 0, 2);
            this.Pnl_Display.Controls.Add(this.Pnl_ConfigExCol, 0, 4);
            this.Pnl_Display.Controls.Add(this.Pnl_Settings, 0, 5);
            this.Pnl_Display.Controls.Add(this.Pnl_SimpleInfo, 1, 5);
            this.Pnl_Display.Controls.Add(this.Pnl_BusuTitle, 0, 7);
            this.Pnl_Display.Controls.Add(this.Pnl_BusuInfo, 0, 8);
            this.Pnl_Display.Controls.Add(this.Pnl_MeisaiTitle, 0, 9);
            this.Pnl_Display.Controls.Add(this.Pnl_RowControl, 1, 10);
            this.Pnl_Display.Controls.Add(this.Spr_Detail, 0, 11);
            this.Pnl_Display.Controls.Add(this.Pnl_Btn, 0, 12);
            this.Pnl_Display.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_Display.Location = new System.Drawing.Point(0, 0);
            this.Pnl_Display.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.Pnl_Display.MinimumSize = new System.Drawing.Size(0, 674);
            this.Pnl_Display.Name = "Pnl_Display";
            this.Pnl_Display.RowCount = 13;
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_Display.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_Display.Size = new System.Drawing.Size(1447, 1300);
            this.Pnl_Display.TabIndex = 0;
            this.Pnl_Display.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.Pnl_Display_CellPaint);
            // 
            // Pnl_BasicInfoTitle
            // 
            this.Pnl_BasicInfoTitle.Controls.Add(this.Lbl_BasicInfo);
            this.Pnl_BasicInfoTitle.Location = new System.Drawing.Point(3, 36);
            this.Pnl_BasicInfoTitle.Name = "Pnl_BasicInfoTitle";
            this.Pnl_BasicInfoTitle.Size = new System.Drawing.Size(75, 20);
            this.Pnl_BasicInfoTitle.TabIndex = 0;
            // 
            // Pnl_SimpleInfo
            // 
            this.Pnl_SimpleInfo.BackColor = System.Drawing.Color.Silver;
            this.Pnl_SimpleInfo.ColumnCount = 1;
            this.Pnl_SimpleInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_SimpleInfo.Controls.Add(this.Pnl_SettingInfo, 0, 0);
            this.Pnl_SimpleInfo.Controls.Add(this.Pnl_PrintBusu, 0, 1);
            this.Pnl_SimpleInfo.Controls.Add(this.Btn_Print, 0, 2);
            this.Pnl_SimpleInfo.Controls.Add(this.Pnl_TalraBex, 0, 3);
            this.Pnl_SimpleInfo.Controls.Add(this.Lbl_GenzukoMenu, 0, 5);
            this.Pnl_SimpleInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_SimpleInfo.Location = new System.Drawing.Point(1032, 150);
            this.Pnl_SimpleInfo.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.Pnl_SimpleInfo.Name = "Pnl_SimpleInfo";
            this.Pnl_SimpleInfo.RowCount = 6;
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SimpleInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_SimpleInfo.Size = new System.Drawing.Size(412, 481);
            this.Pnl_SimpleInfo.TabIndex = 4;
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
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoOriValue, 1, 1);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoHodomeTitle, 0, 2);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoAnaAkeTitle, 1, 2);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoHodomeValue, 0, 3);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoAnaAkeValue, 1, 3);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoDaishiTitle, 0, 4);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoColorTitle, 1, 4);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoDaishiValue, 0, 5);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoColorValue, 1, 5);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoDouitsuTitle, 0, 8);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoNyusyukoTitle, 1, 8);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoDouitsuValue, 0, 9);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoNyusyukoValue, 1, 9);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoHenkyakuTitle, 0, 10);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoHenkyakuValue, 0, 11);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoPaperSizeTitle, 0, 14);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoPaperSizeValue, 0, 15);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoStampTitle, 0, 16);
            this.Pnl_SettingInfo.Controls.Add(this.Lbl_InfoStampValue, 0, 17);
            this.Pnl_SettingInfo.Location = new System.Drawing.Point(114, 20);
            this.Pnl_SettingInfo.Margin = new System.Windows.Forms.Padding(30, 20, 30, 10);
            this.Pnl_SettingInfo.MinimumSize = new System.Drawing.Size(184, 0);
            this.Pnl_SettingInfo.Name = "Pnl_SettingInfo";
            this.Pnl_SettingInfo.RowCount = 18;
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.Pnl_SettingInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.Pnl_SettingInfo.Size = new System.Drawing.Size(184, 294);
            this.Pnl_SettingInfo.TabIndex = 0;
            this.Pnl_SettingInfo.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.Pnl_SettingInfo_CellPaint);
            // 
            // Lbl_InfoPaperTitle
            // 
            this.Lbl_InfoPaperTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoPaperTitle.AutoSize = true;
            this.Lbl_InfoPaperTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoPaperTitle.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.EquipmentCostOverview | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoPaperTitle.Location = new System.Drawing.Point(46, 3);
            this.Lbl_InfoPaperTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoPaperTitle.Name = "Lbl_InfoPaperTitle";
            this.Lbl_InfoPaperTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoPaperTitle.TabIndex = 0;
            // 
            // Lbl_InfoOriTitle
            // 
            this.Lbl_InfoOriTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoOriTitle.AutoSize = true;
            this.Lbl_InfoOriTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoOriTitle.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.EquipmentInfo | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoOriTitle.Location = new System.Drawing.Point(138, 3);
            this.Lbl_InfoOriTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoOriTitle.Name = "Lbl_InfoOriTitle";
            this.Lbl_InfoOriTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoOriTitle.TabIndex = 0;
            // 
            // Lbl_InfoPaperValue
            // 
            this.Lbl_InfoPaperValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoPaperValue.AutoSize = true;
            this.Lbl_InfoPaperValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoPaperValue.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Input_NumberFormat | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoPaperValue.Location = new System.Drawing.Point(46, 24);
            this.Lbl_InfoPaperValue.MinimumSize = new System.Drawing.Size(0, 18);
            this.Lbl_InfoPaperValue.Name = "Lbl_InfoPaperValue";
            this.Lbl_InfoPaperValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoPaperValue.TabIndex = 0;
            this.Lbl_InfoPaperValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoOriValue
            // 
            this.Lbl_InfoOriValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoOriValue.AutoSize = true;
            this.Lbl_InfoOriValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoOriValue.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Input_NumberFormat | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoOriValue.Location = new System.Drawing.Point(138, 24);
            this.Lbl_InfoOriValue.MinimumSize = new System.Drawing.Size(0, 18);
            this.Lbl_InfoOriValue.Name = "Lbl_InfoOriValue";
            this.Lbl_InfoOriValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoOriValue.TabIndex = 0;
            this.Lbl_InfoOriValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoHodomeTitle
            // 
            this.Lbl_InfoHodomeTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoHodomeTitle.AutoSize = true;
            this.Lbl_InfoHodomeTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoHodomeTitle.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.EquipmentWorkHistory | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoHodomeTitle.Location = new System.Drawing.Point(46, 45);
            this.Lbl_InfoHodomeTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoHodomeTitle.Name = "Lbl_InfoHodomeTitle";
            this.Lbl_InfoHodomeTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoHodomeTitle.TabIndex = 0;
            // 
            // Lbl_InfoAnaAkeTitle
            // 
            this.Lbl_InfoAnaAkeTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoAnaAkeTitle.AutoSize = true;
            this.Lbl_InfoAnaAkeTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoAnaAkeTitle.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.CemAnalysisAccidentOperation | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoAnaAkeTitle.Location = new System.Drawing.Point(138, 45);
            this.Lbl_InfoAnaAkeTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoAnaAkeTitle.Name = "Lbl_InfoAnaAkeTitle";
            this.Lbl_InfoAnaAkeTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoAnaAkeTitle.TabIndex = 0;
            // 
            // Lbl_InfoHodomeValue
            // 
            this.Lbl_InfoHodomeValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoHodomeValue.AutoSize = true;
            this.Lbl_InfoHodomeValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoHodomeValue.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Input_NumberFormat | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoHodomeValue.Location = new System.Drawing.Point(46, 66);
            this.Lbl_InfoHodomeValue.MinimumSize = new System.Drawing.Size(0, 18);
            this.Lbl_InfoHodomeValue.Name = "Lbl_InfoHodomeValue";
            this.Lbl_InfoHodomeValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoHodomeValue.TabIndex = 0;
            this.Lbl_InfoHodomeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoAnaAkeValue
            // 
            this.Lbl_InfoAnaAkeValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoAnaAkeValue.AutoSize = true;
            this.Lbl_InfoAnaAkeValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoAnaAkeValue.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Input_NumberFormat | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoAnaAkeValue.Location = new System.Drawing.Point(138, 66);
            this.Lbl_InfoAnaAkeValue.MinimumSize = new System.Drawing.Size(0, 18);
            this.Lbl_InfoAnaAkeValue.Name = "Lbl_InfoAnaAkeValue";
            this.Lbl_InfoAnaAkeValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoAnaAkeValue.TabIndex = 0;
            this.Lbl_InfoAnaAkeValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoDaishiTitle
            // 
            this.Lbl_InfoDaishiTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoDaishiTitle.AutoSize = true;
            this.Lbl_InfoDaishiTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoDaishiTitle.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.EquipmentByRemainingPartsConditionBase | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoDaishiTitle.Location = new System.Drawing.Point(46, 87);
            this.Lbl_InfoDaishiTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoDaishiTitle.Name = "Lbl_InfoDaishiTitle";
            this.Lbl_InfoDaishiTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoDaishiTitle.TabIndex = 0;
            // 
            // Lbl_InfoColorTitle
            // 
            this.Lbl_InfoColorTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoColorTitle.AutoSize = true;
            this.Lbl_InfoColorTitle.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoColorTitle.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.BackgroundColor | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoColorTitle.Location = new System.Drawing.Point(138, 87);
            this.Lbl_InfoColorTitle.Margin = new System.Windows.Forms.Padding(3);
            this.Lbl_InfoColorTitle.Name = "Lbl_InfoColorTitle";
            this.Lbl_InfoColorTitle.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoColorTitle.TabIndex = 0;
            // 
            // Lbl_InfoDaishiValue
            // 
            this.Lbl_InfoDaishiValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoDaishiValue.AutoSize = true;
            this.Lbl_InfoDaishiValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoDaishiValue.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Input_NumberFormat | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoDaishiValue.Location = new System.Drawing.Point(46, 108);
            this.Lbl_InfoDaishiValue.MinimumSize = new System.Drawing.Size(0, 18);
            this.Lbl_InfoDaishiValue.Name = "Lbl_InfoDaishiValue";
            this.Lbl_InfoDaishiValue.Size = new System.Drawing.Size(0, 18);
            this.Lbl_InfoDaishiValue.TabIndex = 0;
            this.Lbl_InfoDaishiValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Lbl_InfoColorValue
            // 
            this.Lbl_InfoColorValue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Lbl_InfoColorValue.AutoSize = true;
            this.Lbl_InfoColorValue.BackColor = System.Drawing.Color.Transparent;
            this.Lbl_InfoColorValue.LabelTypeId = ((DrawingManagementCommon.Lang.LabelId)((DrawingManagementCommon.Lang.LabelId.Input_NumberFormat | DrawingManagementCommon.Lang.LabelId.Direction)));
            this.Lbl_InfoColorValue.Location = new System.Drawing.Point(138, 108);
            this.Lbl_InfoColorValue.MinimumSize = new System.Drawing.Size(0, 18);
        }
        #endregion
    }
}
