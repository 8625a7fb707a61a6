namespace DrawingManagementParking.Window {
    /// <summary>
    /// G8002PR_CopyRequest_N([駐車場]コピー依頼(納品))クラスを定義します。
    /// </summary>
    public partial class G8002PR_CopyRequest_N {

        /// <summary>
        /// 設計者がコントロールのプロパティをセットする際に使用します。
        /// </summary>
        private void InitializeComponentPart4() {
            //--------------------------------
            // 部品の設定
            //--------------------------------
            // Lbl_MoveRightA2（コントロール名）
            this.Lbl_MoveRightA2.Size = new System.Drawing.Size(0, 18);
            this.Lbl_MoveRightA2.TabIndex = 0;

            // Lbl_ColumnA3（コントロール名）
            this.Lbl_ColumnA3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ColumnA3.AutoSize = true;
            this.Lbl_ColumnA3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB431;
            this.Lbl_ColumnA3.Location = new System.Drawing.Point(3, 53);
            this.Lbl_ColumnA3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ColumnA3.Name = "Lbl_ColumnA3";
            this.Lbl_ColumnA3.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ColumnA3.TabIndex = 0;

            // Lbl_MoveRightA3（コントロール名）
            this.Lbl_MoveRightA3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_MoveRightA3.AutoSize = true;
            this.Lbl_MoveRightA3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB163;
            this.Lbl_MoveRightA3.Location = new System.Drawing.Point(66, 53);
            this.Lbl_MoveRightA3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_MoveRightA3.Name = "Lbl_MoveRightA3";
            this.Lbl_MoveRightA3.Size = new System.Drawing.Size(0, 18);
            this.Lbl_MoveRightA3.TabIndex = 0;

            // Lbl_ColumnA4（コントロール名）
            this.Lbl_ColumnA4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ColumnA4.AutoSize = true;
            this.Lbl_ColumnA4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB432;
            this.Lbl_ColumnA4.Location = new System.Drawing.Point(3, 81);
            this.Lbl_ColumnA4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ColumnA4.Name = "Lbl_ColumnA4";
            this.Lbl_ColumnA4.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ColumnA4.TabIndex = 0;

            // Lbl_MoveRightA4（コントロール名）
            this.Lbl_MoveRightA4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_MoveRightA4.AutoSize = true;
            this.Lbl_MoveRightA4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB163;
            this.Lbl_MoveRightA4.Location = new System.Drawing.Point(66, 81);
            this.Lbl_MoveRightA4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_MoveRightA4.Name = "Lbl_MoveRightA4";
            this.Lbl_MoveRightA4.Size = new System.Drawing.Size(0, 18);
            this.Lbl_MoveRightA4.TabIndex = 0;

            // Pnl_SizeRow（コントロール名）
            this.Pnl_SizeRow.ColumnCount = 4;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_SizeRow, 5);
            this.Pnl_SizeRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_SizeRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_SizeRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_SizeRow.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 64F));
            this.Pnl_SizeRow.Controls.Add(this.Lbl_RowA1, 0, 0);
            this.Pnl_SizeRow.Controls.Add(this.Lbl_RowA2, 1, 0);
            this.Pnl_SizeRow.Controls.Add(this.Lbl_RowA3, 2, 0);
            this.Pnl_SizeRow.Controls.Add(this.Lbl_RowA4, 3, 0);
            this.Pnl_SizeRow.Location = new System.Drawing.Point(692, 151);
            this.Pnl_SizeRow.Name = "Pnl_SizeRow";
            this.Pnl_SizeRow.RowCount = 1;
            this.Pnl_SizeRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_SizeRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Pnl_SizeRow.Size = new System.Drawing.Size(213, 22);
            this.Pnl_SizeRow.TabIndex = 0;

            // Lbl_RowA1（コントロール名）
            this.Lbl_RowA1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowA1.AutoSize = true;
            this.Lbl_RowA1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB429;
            this.Lbl_RowA1.Location = new System.Drawing.Point(3, 2);
            this.Lbl_RowA1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RowA1.Name = "Lbl_RowA1";
            this.Lbl_RowA1.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RowA1.TabIndex = 0;

            // Lbl_RowA2（コントロール名）
            this.Lbl_RowA2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowA2.AutoSize = true;
            this.Lbl_RowA2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB430;
            this.Lbl_RowA2.Location = new System.Drawing.Point(53, 2);
            this.Lbl_RowA2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RowA2.Name = "Lbl_RowA2";
            this.Lbl_RowA2.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RowA2.TabIndex = 0;

            // Lbl_RowA3（コントロール名）
            this.Lbl_RowA3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowA3.AutoSize = true;
            this.Lbl_RowA3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB431;
            this.Lbl_RowA3.Location = new System.Drawing.Point(103, 2);
            this.Lbl_RowA3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RowA3.Name = "Lbl_RowA3";
            this.Lbl_RowA3.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RowA3.TabIndex = 0;

            // Lbl_RowA4（コントロール名）
            this.Lbl_RowA4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowA4.AutoSize = true;
            this.Lbl_RowA4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB432;
            this.Lbl_RowA4.Location = new System.Drawing.Point(153, 2);
            this.Lbl_RowA4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RowA4.Name = "Lbl_RowA4";
            this.Lbl_RowA4.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RowA4.TabIndex = 0;

            // Pnl_PrintPaperSize（コントロール名）
            this.Pnl_PrintPaperSize.AutoSize = true;
            this.Pnl_PrintPaperSize.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.Pnl_PrintPaperSize.ColumnCount = 4;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_PrintPaperSize, 5);
            this.Pnl_PrintPaperSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_PrintPaperSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_PrintPaperSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_PrintPaperSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA1toA1, 0, 0);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA1toA2, 1, 0);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA1toA3, 2, 0);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA1toA4, 3, 0);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA2toA1, 0, 1);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA2toA2, 1, 1);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA2toA3, 2, 1);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA2toA4, 3, 1);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA3toA1, 0, 2);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA3toA2, 1, 2);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA3toA3, 2, 2);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA3toA4, 3, 2);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA4toA1, 0, 3);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA4toA2, 1, 3);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA4toA3, 2, 3);
            this.Pnl_PrintPaperSize.Controls.Add(this.Chk_PrintPaperSizeA4toA4, 3, 3);
            this.Pnl_PrintPaperSize.Location = new System.Drawing.Point(692, 179);
            this.Pnl_PrintPaperSize.Name = "Pnl_PrintPaperSize";
            this.Pnl_PrintPaperSize.RowCount = 4;
            this.Pnl_Settings.SetRowSpan(this.Pnl_PrintPaperSize, 4);
            this.Pnl_PrintPaperSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_PrintPaperSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_PrintPaperSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_PrintPaperSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_PrintPaperSize.Size = new System.Drawing.Size(215, 105);
            this.Pnl_PrintPaperSize.TabIndex = 0;

            // Chk_PrintPaperSizeA1toA1（コントロール名）
            this.Chk_PrintPaperSizeA1toA1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA1toA1.AutoSize = true;
            this.Chk_PrintPaperSizeA1toA1.Location = new System.Drawing.Point(18, 6);
            this.Chk_PrintPaperSizeA1toA1.Name = "Chk_PrintPaperSizeA1toA1";
            this.Chk_PrintPaperSizeA1toA1.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA1toA1.TabIndex = 59;
            this.Chk_PrintPaperSizeA1toA1.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA1toA1.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA1toA2（コントロール名）
            this.Chk_PrintPaperSizeA1toA2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA1toA2.AutoSize = true;
            this.Chk_PrintPaperSizeA1toA2.Location = new System.Drawing.Point(69, 6);
            this.Chk_PrintPaperSizeA1toA2.Name = "Chk_PrintPaperSizeA1toA2";
            this.Chk_PrintPaperSizeA1toA2.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA1toA2.TabIndex = 60;
            this.Chk_PrintPaperSizeA1toA2.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA1toA2.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA1toA3（コントロール名）
            this.Chk_PrintPaperSizeA1toA3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA1toA3.AutoSize = true;
            this.Chk_PrintPaperSizeA1toA3.Location = new System.Drawing.Point(120, 6);
            this.Chk_PrintPaperSizeA1toA3.Name = "Chk_PrintPaperSizeA1toA3";
            this.Chk_PrintPaperSizeA1toA3.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA1toA3.TabIndex = 61;
            this.Chk_PrintPaperSizeA1toA3.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA1toA3.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA1toA4（コントロール名）
            this.Chk_PrintPaperSizeA1toA4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA1toA4.AutoSize = true;
            this.Chk_PrintPaperSizeA1toA4.Location = new System.Drawing.Point(176, 6);
            this.Chk_PrintPaperSizeA1toA4.Name = "Chk_PrintPaperSizeA1toA4";
            this.Chk_PrintPaperSizeA1toA4.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA1toA4.TabIndex = 62;
            this.Chk_PrintPaperSizeA1toA4.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA1toA4.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA2toA1（コントロール名）
            this.Chk_PrintPaperSizeA2toA1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA2toA1.AutoSize = true;
            this.Chk_PrintPaperSizeA2toA1.Location = new System.Drawing.Point(18, 32);
            this.Chk_PrintPaperSizeA2toA1.Name = "Chk_PrintPaperSizeA2toA1";
            this.Chk_PrintPaperSizeA2toA1.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA2toA1.TabIndex = 63;
            this.Chk_PrintPaperSizeA2toA1.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA2toA1.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA2toA2（コントロール名）
            this.Chk_PrintPaperSizeA2toA2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA2toA2.AutoSize = true;
            this.Chk_PrintPaperSizeA2toA2.Location = new System.Drawing.Point(69, 32);
            this.Chk_PrintPaperSizeA2toA2.Name = "Chk_PrintPaperSizeA2toA2";
            this.Chk_PrintPaperSizeA2toA2.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA2toA2.TabIndex = 64;
            this.Chk_PrintPaperSizeA2toA2.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA2toA2.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA2toA3（コントロール名）
            this.Chk_PrintPaperSizeA2toA3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA2toA3.AutoSize = true;
            this.Chk_PrintPaperSizeA2toA3.Location = new System.Drawing.Point(120, 32);
            this.Chk_PrintPaperSizeA2toA3.Name = "Chk_PrintPaperSizeA2toA3";
            this.Chk_PrintPaperSizeA2toA3.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA2toA3.TabIndex = 65;
            this.Chk_PrintPaperSizeA2toA3.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA2toA3.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA2toA4（コントロール名）
            this.Chk_PrintPaperSizeA2toA4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA2toA4.AutoSize = true;
            this.Chk_PrintPaperSizeA2toA4.Location = new System.Drawing.Point(176, 32);
            this.Chk_PrintPaperSizeA2toA4.Name = "Chk_PrintPaperSizeA2toA4";
            this.Chk_PrintPaperSizeA2toA4.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA2toA4.TabIndex = 66;
            this.Chk_PrintPaperSizeA2toA4.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA2toA4.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA3toA1（コントロール名）
            this.Chk_PrintPaperSizeA3toA1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA3toA1.AutoSize = true;
            this.Chk_PrintPaperSizeA3toA1.Location = new System.Drawing.Point(18, 58);
            this.Chk_PrintPaperSizeA3toA1.Name = "Chk_PrintPaperSizeA3toA1";
            this.Chk_PrintPaperSizeA3toA1.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA3toA1.TabIndex = 67;
            this.Chk_PrintPaperSizeA3toA1.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA3toA1.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA3toA2（コントロール名）
            this.Chk_PrintPaperSizeA3toA2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA3toA2.AutoSize = true;
            this.Chk_PrintPaperSizeA3toA2.Location = new System.Drawing.Point(69, 58);
            this.Chk_PrintPaperSizeA3toA2.Name = "Chk_PrintPaperSizeA3toA2";
            this.Chk_PrintPaperSizeA3toA2.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA3toA2.TabIndex = 68;
            this.Chk_PrintPaperSizeA3toA2.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA3toA2.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA3toA3（コントロール名）
            this.Chk_PrintPaperSizeA3toA3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA3toA3.AutoSize = true;
            this.Chk_PrintPaperSizeA3toA3.Location = new System.Drawing.Point(120, 58);
            this.Chk_PrintPaperSizeA3toA3.Name = "Chk_PrintPaperSizeA3toA3";
            this.Chk_PrintPaperSizeA3toA3.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA3toA3.TabIndex = 69;
            this.Chk_PrintPaperSizeA3toA3.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA3toA3.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA3toA4（コントロール名）
            this.Chk_PrintPaperSizeA3toA4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA3toA4.AutoSize = true;
            this.Chk_PrintPaperSizeA3toA4.Location = new System.Drawing.Point(176, 58);
            this.Chk_PrintPaperSizeA3toA4.Name = "Chk_PrintPaperSizeA3toA4";
            this.Chk_PrintPaperSizeA3toA4.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA3toA4.TabIndex = 70;
            this.Chk_PrintPaperSizeA3toA4.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA3toA4.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA4toA1（コントロール名）
            this.Chk_PrintPaperSizeA4toA1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA4toA1.AutoSize = true;
            this.Chk_PrintPaperSizeA4toA1.Location = new System.Drawing.Point(18, 84);
            this.Chk_PrintPaperSizeA4toA1.Name = "Chk_PrintPaperSizeA4toA1";
            this.Chk_PrintPaperSizeA4toA1.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA4toA1.TabIndex = 71;
            this.Chk_PrintPaperSizeA4toA1.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA4toA1.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA4toA2（コントロール名）
            this.Chk_PrintPaperSizeA4toA2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA4toA2.AutoSize = true;
            this.Chk_PrintPaperSizeA4toA2.Location = new System.Drawing.Point(69, 84);
            this.Chk_PrintPaperSizeA4toA2.Name = "Chk_PrintPaperSizeA4toA2";
            this.Chk_PrintPaperSizeA4toA2.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA4toA2.TabIndex = 72;
            this.Chk_PrintPaperSizeA4toA2.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA4toA2.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA4toA3（コントロール名）
            this.Chk_PrintPaperSizeA4toA3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA4toA3.AutoSize = true;
            this.Chk_PrintPaperSizeA4toA3.Location = new System.Drawing.Point(120, 84);
            this.Chk_PrintPaperSizeA4toA3.Name = "Chk_PrintPaperSizeA4toA3";
            this.Chk_PrintPaperSizeA4toA3.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA4toA3.TabIndex = 73;
            this.Chk_PrintPaperSizeA4toA3.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA4toA3.Click += new System.EventHandler(this.onCheckBoxClick);

            // Chk_PrintPaperSizeA4toA4（コントロール名）
            this.Chk_PrintPaperSizeA4toA4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA4toA4.AutoSize = true;
            this.Chk_PrintPaperSizeA4toA4.Location = new System.Drawing.Point(176, 84);
            this.Chk_PrintPaperSizeA4toA4.Name = "Chk_PrintPaperSizeA4toA4";
            this.Chk_PrintPaperSizeA4toA4.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA4toA4.TabIndex = 74;
            this.Chk_PrintPaperSizeA4toA4.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA4toA4.Click += new System.EventHandler(this.onCheckBoxClick);

            // Lbl_SuetsukeComment（コントロール名）
            this.Lbl_SuetsukeComment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_SuetsukeComment.AutoSize = true;
            this.Pnl_Settings.SetColumnSpan(this.Lbl_SuetsukeComment, 7);
            this.Lbl_SuetsukeComment.ForeColor = System.Drawing.Color.Red;
            this.Lbl_SuetsukeComment.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB1082;
            this.Lbl_SuetsukeComment.Location = new System.Drawing.Point(659, 5);
            this.Lbl_SuetsukeComment.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.Lbl_SuetsukeComment.Name = "Lbl_SuetsukeComment";
            this.Lbl_SuetsukeComment.Size = new System.Drawing.Size(0, 18);
            this.Lbl_SuetsukeComment.TabIndex = 0;

            // Pnl_BtnBase（コントロール名）
            this.Pnl_BtnBase.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_BtnBase.AutoSize = true;
            this.Pnl_BtnBase.Controls.Add(this.Btn_Regist);
            this.Pnl_BtnBase.Controls.Add(this.Btn_Check);
            this.Pnl_BtnBase.Controls.Add(this.Btn_DelSameSonae);
            this.Pnl_BtnBase.Location = new System.Drawing.Point(3, 3);
            this.Pnl_BtnBase.Name = "Pnl_BtnBase";
            this.Pnl_BtnBase.Size = new System.Drawing.Size(318, 34);
            this.Pnl_BtnBase.TabIndex = 0;
            this.Pnl_BtnBase.WrapContents = false;

            // Btn_Regist（コントロール名）
            this.Btn_Regist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB199;
            this.Btn_Regist.Location = new System.Drawing.Point(3, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(100, 28);
            this.Btn_Regist.TabIndex = 101;
            this.Btn_Regist.Click += new System.EventHandler(this.onButtonClick);

            // Btn_Check（コントロール名）
            this.Btn_Check.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Check.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB445;
            this.Btn_Check.Location = new System.Drawing.Point(109, 3);
            this.Btn_Check.Name = "Btn_Check";
            this.Btn_Check.Size = new System.Drawing.Size(100, 28);
            this.Btn_Check.TabIndex = 102;
            this.Btn_Check.Click += new System.EventHandler(this.onButtonClick);

            this.Btn_DelSameSonae.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_DelSameSonae.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB1083;
            this.Btn_DelSameSonae.Location = new System.Drawing.Point(215, 3);
            this.Btn_DelSameSonae.Name = "Btn_DelSameSonae";
            this.Btn_DelSameSonae.Size = new System.Drawing.Size(100, 28);
            this.Btn_DelSameSonae.TabIndex = 103;
            this.Btn_DelSameSonae.Click += new System.EventHandler(this.onButtonClick);


            // Spr_Detail_Sheet1（コントロール名）
            this.Spr_Detail_Sheet1.Reset();
            this.Spr_Detail_Sheet1.SheetName = "Sheet1";

            this.Spr_Detail_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Detail_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Detail_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Detail_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Detail_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Detail_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Detail_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Detail_Sheet1.DataAutoCellTypes = false;
            this.Spr_Detail_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Detail_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Detail_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Detail_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Detail_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Detail_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Detail_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Detail_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Detail_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Detail_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Detail_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;

            // セルを名前で参照できるように参照形式をA1形式に戻す
            this.Spr_Detail_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            // Spr_Detail（コントロール名）
            this.Spr_Detail.AccessibleDescription = "";
            this.Spr_Detail.AllowUserZoom = false;
            this.Spr_Detail.AutoClipboard = false;
            this.Spr_Detail.ClipboardPasteToFill = true;
            this.Pnl_Display.SetColumnSpan(this.Spr_Detail, 2);
            this.Spr_Detail.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Detail.DisplayControled = false;
            this.Spr_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_Detail.FocusRenderer = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            this.Spr_Detail.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Detail.HorizontalScrollBar.Name = "";
            this.Spr_Detail.HorizontalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spr_Detail.Location = new System.Drawing.Point(3, 933);
            this.Spr_Detail.Name = "Spr_Detail";
            this.Spr_Detail.NoSortColumnIndex = new int[0];
            this.Spr_Detail.PerpetuationSerialId = null;
            this.Spr_Detail.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
            this.Spr_Detail.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.Cells;

            this.Spr_Detail.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.Spr_Detail_Sheet1});
            this.Spr_Detail.Size = new System.Drawing.Size(1520, 317);
            this.Spr_Detail.Skin = FarPoint.Win.Spread.DefaultSpreadSkins.Classic;
            this.Spr_Detail.TabIndex = 100;
            this.Spr_Detail.UseClipboardCopy = false;
            this.Spr_Detail.UseFrozen = false;
            this.Spr_Detail.UseOutputCsv = false;
            this.Spr_Detail.UseOutputExcel = false;
            this.Spr_Detail.UsePreviewKeyDown = false;
            this.Spr_Detail.UseSort = false;
            this.Spr_Detail.VerticalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Detail.VerticalScrollBar.Name = "";
            this.Spr_Detail.VerticalScrollBar.Renderer = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Spr_Detail.VisualStyles = FarPoint.Win.VisualStyles.Off;

            // イベント登録
            this.Spr_Detail.EditModeStarting += new FarPoint.Win.Spread.EditModeStartingEventHandler(this.Spr_Detail_EditModeStarting);
            this.Spr_Detail.EditModeOn += new System.EventHandler(Spd_Detail_EditModeOn);
            this.Spr_Detail.EditModeOff += new System.EventHandler(Spd_Detail_EditModeOff);
            this.Spr_Detail.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(Spd_Detail_CellClick);
            this.Spr_Detail.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(Spr_Detail_ButtonClicked);
            this.Spr_Detail.ButtonClicked += new FarPoint.Win.Spread.EditorNotifyEventHandler(Spr_Detail_ColumnHeaderClick);
            this.Spr_Detail.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Spr_Detail_KeyDown);

            // 「編集モードのオン」時のキー定義をクリア
            FarPoint.Win.Spread.InputMap InputMap_Ninsho = new FarPoint.Win.Spread.InputMap();
            InputMap_Ninsho.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);

            InputMap_Ninsho.Parent = new FarPoint.Win.Spread.InputMap();

            // 「編集モードの開始」に割り当てを行う（初期化直後の）
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Back, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StartEditing);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke('='), FarPoint.Win.Spread.SpreadActions.StartEditingFormula);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.C, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopyAsStringSkipHidden);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.V, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAsStringSkipHidden);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.X, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCutAsStringSkipHidden);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ClipboardCopyAsStringSkipHidden);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Delete, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardCutAsStringSkipHidden);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Insert, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ClipboardPasteAsStringSkipHidden);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.SelectRow);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Z, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Undo);
            InputMap_Ninsho.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Y, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.Redo);
            this.Spr_Detail.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenFocused, FarPoint.Win.Spread.OperationMode.Normal, InputMap_Ninsho);

            // 「矢印キー移動モード」時のキー定義を引き継ぎ
            FarPoint.Win.Spread.InputMap InputMap_ArrowCkey = new FarPoint.Win.Spread.InputMap();
            InputMap_ArrowCkey.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.None);

            // 「矢印キー移動モード」時のキー定義を引き継ぎ
            InputMap_ArrowCkey.Parent = new FarPoint.Win.Spread.InputMap();
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousRow);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextRow);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnVisual);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnVisual);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousRow);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextRow);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Left, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousColumnVisual);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Right, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextColumnVisual);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfRows);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfRows);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToPreviousPageOfColumns);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToNextPageOfColumns);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfRows);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfRows);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Prior, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToPreviousPageOfColumns);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Next, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToNextPageOfColumns);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToFirstColumn);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToLastColumn);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToFirstCell);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.MoveToLastCell);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToFirstColumn);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.ExtendToLastColumn);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Home, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToFirstCell);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.End, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.ExtendToLastCell);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectColumn);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Space, System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.Control), FarPoint.Win.Spread.SpreadActions.SelectSheet);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Escape, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.CancelEditing);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Return, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.StopEditing);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.MoveToNextColumnWrap);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Tab, System.Windows.Forms.Keys.Shift), FarPoint.Win.Spread.SpreadActions.MoveToPreviousColumnWrap);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F2, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ClearCell);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F3, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.DateTimeNow);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.F4, System.Windows.Forms.Keys.None), FarPoint.Win.Spread.SpreadActions.ShowSubEditor);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Down, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            InputMap_ArrowCkey.Parent.Put(new FarPoint.Win.Spread.Keystroke(System.Windows.Forms.Keys.Up, System.Windows.Forms.Keys.Alt), FarPoint.Win.Spread.SpreadActions.ComboShowList);
            this.Spr_Detail.SetInputMap(FarPoint.Win.Spread.InputMapMode.WhenAncestorOfFocused, FarPoint.Win.Spread.OperationMode.Normal, InputMap_ArrowCkey);

            //--------------------------------
            // 部品の設定
            //--------------------------------
            // Pnl_BasicInfo（コントロール名）
            this.Pnl_BasicInfo.AutoSize = true;
            this.Pnl_BasicInfo.ColumnCount = 15;
            this.Pnl_Display.SetColumnSpan(this.Pnl_BasicInfo, 2);
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.Pnl_BasicInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 16F));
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
            this.Pnl_BasicInfo.Controls.Add(this.Chk_Kaisyu, 14, 0);
            this.Pnl_BasicInfo.Controls.Add(this.Lbl_Haitatsusaki, 12, 1);
            this.Pnl_BasicInfo.Controls.Add(this.Txt_Haitatsusaki, 13, 1);
            this.Pnl_BasicInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Pnl_BasicInfo.Location = new System.Drawing.Point(3, 62);
            this.Pnl_BasicInfo.Name = "Pnl_BasicInfo";
            this.Pnl_BasicInfo.RowCount = 2;
            this.Pnl_BasicInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_BasicInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.Pnl_BasicInfo.Size = new System.Drawing.Size(1520, 55);
            this.Pnl_BasicInfo.TabIndex = 0;

            // Lbl_RequestType（コントロール名）
            this.Lbl_RequestType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RequestType.AutoSize = true;
            this.Lbl_RequestType.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB0378;
            this.Lbl_RequestType.Location = new System.Drawing.Point(3, 6);
            this.Lbl_RequestType.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RequestType.Name = "Lbl_RequestType";
            this.Lbl_RequestType.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RequestType.TabIndex = 0;

            // Pnl_RequestKbn（コントロール名）
            this.Pnl_RequestKbn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_RequestKbn.AutoSize = true;
            this.Pnl_RequestKbn.Controls.Add(this.Rad_IraiCopy);
            this.Pnl_RequestKbn.Controls.Add(this.Rad_IraiSagyo);
            this.Pnl_RequestKbn.Location = new System.Drawing.Point(9, 1);
            this.Pnl_RequestKbn.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Pnl_RequestKbn.Name = "Pnl_RequestKbn";
            this.Pnl_RequestKbn.Size = new System.Drawing.Size(172, 28);
            this.Pnl_RequestKbn.TabIndex = 0;
            this.Pnl_RequestKbn.WrapContents = false;

            // Rad_IraiCopy（コントロール名）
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

            // Rad_IraiSagyo（コントロール名）
            this.Rad_IraiSagyo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Rad_IraiSagyo.AutoSize = true;
            this.Rad_IraiSagyo.Location = new System.Drawing.Point(95, 3);
            this.Rad_IraiSagyo.Name = "Rad_IraiSagyo";
            this.Rad_IraiSagyo.Size = new System.Drawing.Size(74, 22);
            this.Rad_IraiSagyo.TabIndex = 2;
            this.Rad_IraiSagyo.Text = "作業依頼";
            this.Rad_IraiSagyo.UseVisualStyleBackColor = true;
            this.Rad_IraiSagyo.Click += new System.EventHandler(this.onRadioButtonClick);

            // Lbl_HakkoDate（コントロール名）
            this.Lbl_HakkoDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HakkoDate.AutoSize = true;
            this.Lbl_HakkoDate.LabelTypeId = DrawingManagementCommon.Lang.LabelId.LB0379;
        }
    }
}
