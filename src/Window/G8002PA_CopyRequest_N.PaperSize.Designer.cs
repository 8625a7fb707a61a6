#pragma warning disable CS1591
namespace DrawingManagementParking.Window
{
    public partial class G8002PA_CopyRequest_N : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        /// <summary>
        /// Paper grid rows are source sizes A1–A4; columns are print sizes.
        /// </summary>
        private void InitializeComponentPart3()
        {
            FarPoint.Win.Spread.DefaultFocusIndicatorRenderer DefaultFocusIndicatorRenderer1 = new FarPoint.Win.Spread.DefaultFocusIndicatorRenderer();
            FarPoint.Win.Spread.DefaultScrollBarRenderer DefaultScrollBarRenderer1 = new FarPoint.Win.Spread.DefaultScrollBarRenderer();
            this.Chk_DoPrintSame.AutoSize = true;
            this.Chk_DoPrintSame.Location = new System.Drawing.Point(90, 0);
            this.Chk_DoPrintSame.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_DoPrintSame.Name = "Chk_DoPrintSame";
            this.Chk_DoPrintSame.Size = new System.Drawing.Size(74, 22);
            this.Chk_DoPrintSame.TabIndex = 22;
            this.Chk_DoPrintSame.TabStop = true;
            this.Chk_DoPrintSame.Text = "出力あり";
            this.Chk_DoPrintSame.UseVisualStyleBackColor = true;
            this.Chk_DoPrintSame.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Pnl_Nyushukko
            // 
            this.Pnl_Nyushukko.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_Nyushukko, 10);
            this.Pnl_Nyushukko.Controls.Add(this.Chk_NyushukkoFuyo);
            this.Pnl_Nyushukko.Controls.Add(this.Lbl_NyushukkoSlash);
            this.Pnl_Nyushukko.Controls.Add(this.Chk_Nyuko);
            this.Pnl_Nyushukko.Controls.Add(this.Lbl_NyushukkoSlash2);
            this.Pnl_Nyushukko.Controls.Add(this.Chk_Syukko);
            this.Pnl_Nyushukko.Location = new System.Drawing.Point(113, 254);
            this.Pnl_Nyushukko.Name = "Pnl_Nyushukko";
            this.Pnl_Nyushukko.Size = new System.Drawing.Size(391, 22);
            this.Pnl_Nyushukko.TabIndex = 0;
            // 
            // Chk_NyushukkoFuyo
            // 
            this.Chk_NyushukkoFuyo.AutoSize = true;
            this.Chk_NyushukkoFuyo.Location = new System.Drawing.Point(3, 0);
            this.Chk_NyushukkoFuyo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_NyushukkoFuyo.Name = "Chk_NyushukkoFuyo";
            this.Chk_NyushukkoFuyo.Size = new System.Drawing.Size(50, 22);
            this.Chk_NyushukkoFuyo.TabIndex = 23;
            this.Chk_NyushukkoFuyo.TabStop = true;
            this.Chk_NyushukkoFuyo.Text = "不要";
            this.Chk_NyushukkoFuyo.UseVisualStyleBackColor = true;
            this.Chk_NyushukkoFuyo.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Lbl_NyushukkoSlash
            // 
            this.Lbl_NyushukkoSlash.AutoSize = true;
            this.Lbl_NyushukkoSlash.Location = new System.Drawing.Point(53, 1);
            this.Lbl_NyushukkoSlash.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_NyushukkoSlash.Name = "Lbl_NyushukkoSlash";
            this.Lbl_NyushukkoSlash.Size = new System.Drawing.Size(13, 18);
            this.Lbl_NyushukkoSlash.TabIndex = 0;
            this.Lbl_NyushukkoSlash.Text = "/";
            // 
            // Chk_Nyuko
            // 
            this.Chk_Nyuko.AutoSize = true;
            this.Chk_Nyuko.Location = new System.Drawing.Point(66, 0);
            this.Chk_Nyuko.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_Nyuko.Name = "Chk_Nyuko";
            this.Chk_Nyuko.Size = new System.Drawing.Size(108, 22);
            this.Chk_Nyuko.TabIndex = 24;
            this.Chk_Nyuko.TabStop = true;
            this.Chk_Nyuko.Text = "入庫(原図登録)";
            this.Chk_Nyuko.UseVisualStyleBackColor = true;
            this.Chk_Nyuko.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Lbl_NyushukkoSlash2
            // 
            this.Lbl_NyushukkoSlash2.AutoSize = true;
            this.Lbl_NyushukkoSlash2.Location = new System.Drawing.Point(174, 1);
            this.Lbl_NyushukkoSlash2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_NyushukkoSlash2.Name = "Lbl_NyushukkoSlash2";
            this.Lbl_NyushukkoSlash2.Size = new System.Drawing.Size(13, 18);
            this.Lbl_NyushukkoSlash2.TabIndex = 0;
            this.Lbl_NyushukkoSlash2.Text = "/";
            // 
            // Chk_Syukko
            // 
            this.Chk_Syukko.AutoSize = true;
            this.Chk_Syukko.Location = new System.Drawing.Point(187, 0);
            this.Chk_Syukko.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_Syukko.Name = "Chk_Syukko";
            this.Chk_Syukko.Size = new System.Drawing.Size(108, 22);
            this.Chk_Syukko.TabIndex = 25;
            this.Chk_Syukko.TabStop = true;
            this.Chk_Syukko.Text = "出庫(原図出庫)";
            this.Chk_Syukko.UseVisualStyleBackColor = true;
            this.Chk_Syukko.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Pnl_Henkyaku
            // 
            this.Pnl_Henkyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_Henkyaku, 10);
            this.Pnl_Henkyaku.Controls.Add(this.Chk_HenkyakuFuyo);
            this.Pnl_Henkyaku.Controls.Add(this.Lbl_HenkyakuSlash);
            this.Pnl_Henkyaku.Controls.Add(this.Chk_HenkyakuYo);
            this.Pnl_Henkyaku.Controls.Add(this.Lbl_HenkyakuMessage);
            this.Pnl_Henkyaku.Location = new System.Drawing.Point(113, 282);
            this.Pnl_Henkyaku.Name = "Pnl_Henkyaku";
            this.Pnl_Henkyaku.Size = new System.Drawing.Size(391, 22);
            this.Pnl_Henkyaku.TabIndex = 0;
            // 
            // Chk_HenkyakuFuyo
            // 
            this.Chk_HenkyakuFuyo.AutoSize = true;
            this.Chk_HenkyakuFuyo.Location = new System.Drawing.Point(3, 0);
            this.Chk_HenkyakuFuyo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_HenkyakuFuyo.Name = "Chk_HenkyakuFuyo";
            this.Chk_HenkyakuFuyo.Size = new System.Drawing.Size(50, 22);
            this.Chk_HenkyakuFuyo.TabIndex = 26;
            this.Chk_HenkyakuFuyo.TabStop = true;
            this.Chk_HenkyakuFuyo.Text = "不要";
            this.Chk_HenkyakuFuyo.UseVisualStyleBackColor = true;
            this.Chk_HenkyakuFuyo.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Lbl_HenkyakuSlash
            // 
            this.Lbl_HenkyakuSlash.AutoSize = true;
            this.Lbl_HenkyakuSlash.Location = new System.Drawing.Point(53, 1);
            this.Lbl_HenkyakuSlash.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_HenkyakuSlash.Name = "Lbl_HenkyakuSlash";
            this.Lbl_HenkyakuSlash.Size = new System.Drawing.Size(13, 18);
            this.Lbl_HenkyakuSlash.TabIndex = 0;
            this.Lbl_HenkyakuSlash.Text = "/";
            // 
            // Chk_HenkyakuYo
            // 
            this.Chk_HenkyakuYo.AutoSize = true;
            this.Chk_HenkyakuYo.Location = new System.Drawing.Point(66, 0);
            this.Chk_HenkyakuYo.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_HenkyakuYo.Name = "Chk_HenkyakuYo";
            this.Chk_HenkyakuYo.Size = new System.Drawing.Size(38, 22);
            this.Chk_HenkyakuYo.TabIndex = 27;
            this.Chk_HenkyakuYo.TabStop = true;
            this.Chk_HenkyakuYo.Text = "要";
            this.Chk_HenkyakuYo.UseVisualStyleBackColor = true;
            this.Chk_HenkyakuYo.Click += new System.EventHandler(this.onRadioButtonClick);
            // 
            // Lbl_HenkyakuMessage
            // 
            this.Lbl_HenkyakuMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HenkyakuMessage.AutoSize = true;
            this.Lbl_HenkyakuMessage.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DrGe037;
            this.Lbl_HenkyakuMessage.Location = new System.Drawing.Point(154, 2);
            this.Lbl_HenkyakuMessage.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.Lbl_HenkyakuMessage.Name = "Lbl_HenkyakuMessage";
            this.Lbl_HenkyakuMessage.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HenkyakuMessage.TabIndex = 0;
            // 
            // Pnl_Stamp
            // 
            this.Pnl_Stamp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_Stamp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_Stamp, 9);
            this.Pnl_Stamp.Controls.Add(this.Chk_StampDate);
            this.Pnl_Stamp.Controls.Add(this.Lbl_StampSlash1);
            this.Pnl_Stamp.Controls.Add(this.Chk_StampSonae);
            this.Pnl_Stamp.Controls.Add(this.Lbl_StampSlash2);
            this.Pnl_Stamp.Controls.Add(this.Chk_StampCorrection);
            this.Pnl_Stamp.Controls.Add(this.Lbl_StampSlash3);
            this.Pnl_Stamp.Controls.Add(this.Chk_StampReference);
            this.Pnl_Stamp.Controls.Add(this.Lbl_StampSlash4);
            this.Pnl_Stamp.Controls.Add(this.Chk_StampEibun);
            this.Pnl_Stamp.Location = new System.Drawing.Point(612, 282);
            this.Pnl_Stamp.Name = "Pnl_Stamp";
            this.Pnl_Stamp.Size = new System.Drawing.Size(391, 22);
            this.Pnl_Stamp.TabIndex = 0;
            // 
            // Chk_StampDate
            // 
            this.Chk_StampDate.AutoSize = true;
            this.Chk_StampDate.Location = new System.Drawing.Point(3, 0);
            this.Chk_StampDate.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_StampDate.Name = "Chk_StampDate";
            this.Chk_StampDate.Size = new System.Drawing.Size(51, 22);
            this.Chk_StampDate.TabIndex = 46;
            this.Chk_StampDate.Text = "日付";
            this.Chk_StampDate.UseVisualStyleBackColor = true;
            this.Chk_StampDate.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Lbl_StampSlash1
            // 
            this.Lbl_StampSlash1.AutoSize = true;
            this.Lbl_StampSlash1.Location = new System.Drawing.Point(54, 1);
            this.Lbl_StampSlash1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_StampSlash1.Name = "Lbl_StampSlash1";
            this.Lbl_StampSlash1.Size = new System.Drawing.Size(13, 18);
            this.Lbl_StampSlash1.TabIndex = 0;
            this.Lbl_StampSlash1.Text = "/";
            // 
            // Chk_StampSonae
            // 
            this.Chk_StampSonae.AutoSize = true;
            this.Chk_StampSonae.Location = new System.Drawing.Point(67, 0);
            this.Chk_StampSonae.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_StampSonae.Name = "Chk_StampSonae";
            this.Chk_StampSonae.Size = new System.Drawing.Size(51, 22);
            this.Chk_StampSonae.TabIndex = 47;
            this.Chk_StampSonae.Text = "備付";
            this.Chk_StampSonae.UseVisualStyleBackColor = true;
            this.Chk_StampSonae.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Lbl_StampSlash2
            // 
            this.Lbl_StampSlash2.AutoSize = true;
            this.Lbl_StampSlash2.Location = new System.Drawing.Point(118, 1);
            this.Lbl_StampSlash2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_StampSlash2.Name = "Lbl_StampSlash2";
            this.Lbl_StampSlash2.Size = new System.Drawing.Size(13, 18);
            this.Lbl_StampSlash2.TabIndex = 0;
            this.Lbl_StampSlash2.Text = "/";
            // 
            // Chk_StampCorrection
            // 
            this.Chk_StampCorrection.AutoSize = true;
            this.Chk_StampCorrection.Location = new System.Drawing.Point(131, 0);
            this.Chk_StampCorrection.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_StampCorrection.Name = "Chk_StampCorrection";
            this.Chk_StampCorrection.Size = new System.Drawing.Size(51, 22);
            this.Chk_StampCorrection.TabIndex = 48;
            this.Chk_StampCorrection.Text = "訂交";
            this.Chk_StampCorrection.UseVisualStyleBackColor = true;
            this.Chk_StampCorrection.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Lbl_StampSlash3
            // 
            this.Lbl_StampSlash3.AutoSize = true;
            this.Lbl_StampSlash3.Location = new System.Drawing.Point(182, 1);
            this.Lbl_StampSlash3.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_StampSlash3.Name = "Lbl_StampSlash3";
            this.Lbl_StampSlash3.Size = new System.Drawing.Size(13, 18);
            this.Lbl_StampSlash3.TabIndex = 0;
            this.Lbl_StampSlash3.Text = "/";
            // 
            // Chk_StampReference
            // 
            this.Chk_StampReference.AutoSize = true;
            this.Chk_StampReference.Location = new System.Drawing.Point(195, 0);
            this.Chk_StampReference.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_StampReference.Name = "Chk_StampReference";
            this.Chk_StampReference.Size = new System.Drawing.Size(51, 22);
            this.Chk_StampReference.TabIndex = 49;
            this.Chk_StampReference.Text = "参考";
            this.Chk_StampReference.UseVisualStyleBackColor = true;
            this.Chk_StampReference.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Lbl_StampSlash4
            // 
            this.Lbl_StampSlash4.AutoSize = true;
            this.Lbl_StampSlash4.Location = new System.Drawing.Point(246, 1);
            this.Lbl_StampSlash4.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_StampSlash4.Name = "Lbl_StampSlash4";
            this.Lbl_StampSlash4.Size = new System.Drawing.Size(13, 18);
            this.Lbl_StampSlash4.TabIndex = 0;
            this.Lbl_StampSlash4.Text = "/";
            // 
            // Chk_StampEibun
            // 
            this.Chk_StampEibun.AutoSize = true;
            this.Chk_StampEibun.Location = new System.Drawing.Point(259, 0);
            this.Chk_StampEibun.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_StampEibun.Name = "Chk_StampEibun";
            this.Chk_StampEibun.Size = new System.Drawing.Size(51, 22);
            this.Chk_StampEibun.TabIndex = 50;
            this.Chk_StampEibun.Text = "英文";
            this.Chk_StampEibun.UseVisualStyleBackColor = true;
            this.Chk_StampEibun.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Pnl_SizeColumn
            // 
            this.Pnl_SizeColumn.ColumnCount = 2;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_SizeColumn, 3);
            this.Pnl_SizeColumn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_SizeColumn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_SizeColumn.Controls.Add(this.Lbl_ColumnA1, 0, 0);
            this.Pnl_SizeColumn.Controls.Add(this.Lbl_MoveRightA1, 1, 0);
            this.Pnl_SizeColumn.Controls.Add(this.Lbl_ColumnA2, 0, 1);
            this.Pnl_SizeColumn.Controls.Add(this.Lbl_MoveRightA2, 1, 1);
            this.Pnl_SizeColumn.Controls.Add(this.Lbl_ColumnA3, 0, 2);
            this.Pnl_SizeColumn.Controls.Add(this.Lbl_MoveRightA3, 1, 2);
            this.Pnl_SizeColumn.Controls.Add(this.Lbl_ColumnA4, 0, 3);
            this.Pnl_SizeColumn.Controls.Add(this.Lbl_MoveRightA4, 1, 3);
            this.Pnl_SizeColumn.Location = new System.Drawing.Point(558, 143);
            this.Pnl_SizeColumn.Name = "Pnl_SizeColumn";
            this.Pnl_SizeColumn.RowCount = 4;
            this.Pnl_Settings.SetRowSpan(this.Pnl_SizeColumn, 4);
            this.Pnl_SizeColumn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_SizeColumn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_SizeColumn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_SizeColumn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_SizeColumn.Size = new System.Drawing.Size(127, 105);
            this.Pnl_SizeColumn.TabIndex = 0;
            // 
            // Lbl_ColumnA1
            // 
            this.Lbl_ColumnA1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ColumnA1.AutoSize = true;
            this.Lbl_ColumnA1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DzN036;
            this.Lbl_ColumnA1.Location = new System.Drawing.Point(3, 3);
            this.Lbl_ColumnA1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ColumnA1.Name = "Lbl_ColumnA1";
            this.Lbl_ColumnA1.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ColumnA1.TabIndex = 0;
            // 
            // Lbl_MoveRightA1
            // 
            this.Lbl_MoveRightA1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_MoveRightA1.AutoSize = true;
            this.Lbl_MoveRightA1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Common008;
            this.Lbl_MoveRightA1.Location = new System.Drawing.Point(66, 3);
            this.Lbl_MoveRightA1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_MoveRightA1.Name = "Lbl_MoveRightA1";
            this.Lbl_MoveRightA1.Size = new System.Drawing.Size(0, 18);
            this.Lbl_MoveRightA1.TabIndex = 0;
            // 
            // Lbl_ColumnA2
            // 
            this.Lbl_ColumnA2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ColumnA2.AutoSize = true;
            this.Lbl_ColumnA2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DzN037;
            this.Lbl_ColumnA2.Location = new System.Drawing.Point(3, 28);
            this.Lbl_ColumnA2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ColumnA2.Name = "Lbl_ColumnA2";
            this.Lbl_ColumnA2.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ColumnA2.TabIndex = 0;
            // 
            // Lbl_MoveRightA2
            // 
            this.Lbl_MoveRightA2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_MoveRightA2.AutoSize = true;
            this.Lbl_MoveRightA2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Common008;
            this.Lbl_MoveRightA2.Location = new System.Drawing.Point(66, 28);
            this.Lbl_MoveRightA2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_MoveRightA2.Name = "Lbl_MoveRightA2";
            this.Lbl_MoveRightA2.Size = new System.Drawing.Size(0, 18);
            this.Lbl_MoveRightA2.TabIndex = 0;
            // 
            // Lbl_ColumnA3
            // 
            this.Lbl_ColumnA3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ColumnA3.AutoSize = true;
            this.Lbl_ColumnA3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DzN038;
            this.Lbl_ColumnA3.Location = new System.Drawing.Point(3, 53);
            this.Lbl_ColumnA3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ColumnA3.Name = "Lbl_ColumnA3";
            this.Lbl_ColumnA3.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ColumnA3.TabIndex = 0;
            // 
            // Lbl_MoveRightA3
            // 
            this.Lbl_MoveRightA3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_MoveRightA3.AutoSize = true;
            this.Lbl_MoveRightA3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Common008;
            this.Lbl_MoveRightA3.Location = new System.Drawing.Point(66, 53);
            this.Lbl_MoveRightA3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_MoveRightA3.Name = "Lbl_MoveRightA3";
            this.Lbl_MoveRightA3.Size = new System.Drawing.Size(0, 18);
            this.Lbl_MoveRightA3.TabIndex = 0;
            // 
            // Lbl_ColumnA4
            // 
            this.Lbl_ColumnA4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_ColumnA4.AutoSize = true;
            this.Lbl_ColumnA4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DzN039;
            this.Lbl_ColumnA4.Location = new System.Drawing.Point(3, 81);
            this.Lbl_ColumnA4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_ColumnA4.Name = "Lbl_ColumnA4";
            this.Lbl_ColumnA4.Size = new System.Drawing.Size(0, 18);
            this.Lbl_ColumnA4.TabIndex = 0;
            // 
            // Lbl_MoveRightA4
            // 
            this.Lbl_MoveRightA4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_MoveRightA4.AutoSize = true;
            this.Lbl_MoveRightA4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Common008;
            this.Lbl_MoveRightA4.Location = new System.Drawing.Point(66, 81);
            this.Lbl_MoveRightA4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_MoveRightA4.Name = "Lbl_MoveRightA4";
            this.Lbl_MoveRightA4.Size = new System.Drawing.Size(0, 18);
            this.Lbl_MoveRightA4.TabIndex = 0;
            // 
            // Pnl_SizeRow
            // 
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
            this.Pnl_SizeRow.Location = new System.Drawing.Point(692, 115);
            this.Pnl_SizeRow.Name = "Pnl_SizeRow";
            this.Pnl_SizeRow.RowCount = 1;
            this.Pnl_SizeRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.Pnl_SizeRow.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.Pnl_SizeRow.Size = new System.Drawing.Size(213, 22);
            this.Pnl_SizeRow.TabIndex = 0;
            // 
            // Lbl_RowA1
            // 
            this.Lbl_RowA1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowA1.AutoSize = true;
            this.Lbl_RowA1.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DzN036;
            this.Lbl_RowA1.Location = new System.Drawing.Point(3, 2);
            this.Lbl_RowA1.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RowA1.Name = "Lbl_RowA1";
            this.Lbl_RowA1.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RowA1.TabIndex = 0;
            // 
            // Lbl_RowA2
            // 
            this.Lbl_RowA2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowA2.AutoSize = true;
            this.Lbl_RowA2.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DzN037;
            this.Lbl_RowA2.Location = new System.Drawing.Point(53, 2);
            this.Lbl_RowA2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RowA2.Name = "Lbl_RowA2";
            this.Lbl_RowA2.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RowA2.TabIndex = 0;
            // 
            // Lbl_RowA3
            // 
            this.Lbl_RowA3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowA3.AutoSize = true;
            this.Lbl_RowA3.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DzN038;
            this.Lbl_RowA3.Location = new System.Drawing.Point(103, 2);
            this.Lbl_RowA3.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RowA3.Name = "Lbl_RowA3";
            this.Lbl_RowA3.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RowA3.TabIndex = 0;
            // 
            // Lbl_RowA4
            // 
            this.Lbl_RowA4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_RowA4.AutoSize = true;
            this.Lbl_RowA4.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DzN039;
            this.Lbl_RowA4.Location = new System.Drawing.Point(153, 2);
            this.Lbl_RowA4.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_RowA4.Name = "Lbl_RowA4";
            this.Lbl_RowA4.Size = new System.Drawing.Size(0, 18);
            this.Lbl_RowA4.TabIndex = 0;
            // 
            // Pnl_PrintPaperSize
            // 
            this.Pnl_PrintPaperSize.AutoSize = true;
            this.Pnl_PrintPaperSize.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.Pnl_PrintPaperSize.ColumnCount = 4;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_PrintPaperSize, 5);
            this.Pnl_PrintPaperSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_PrintPaperSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_PrintPaperSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.Pnl_PrintPaperSize.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 54F));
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
            this.Pnl_PrintPaperSize.Location = new System.Drawing.Point(692, 143);
            this.Pnl_PrintPaperSize.Name = "Pnl_PrintPaperSize";
            this.Pnl_PrintPaperSize.RowCount = 4;
            this.Pnl_Settings.SetRowSpan(this.Pnl_PrintPaperSize, 4);
            this.Pnl_PrintPaperSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_PrintPaperSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_PrintPaperSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_PrintPaperSize.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.Pnl_PrintPaperSize.Size = new System.Drawing.Size(209, 105);
            this.Pnl_PrintPaperSize.TabIndex = 61;
            // 
            // Chk_PrintPaperSizeA1toA1
            // 
            this.Chk_PrintPaperSizeA1toA1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA1toA1.AutoSize = true;
            this.Chk_PrintPaperSizeA1toA1.Location = new System.Drawing.Point(18, 6);
            this.Chk_PrintPaperSizeA1toA1.Name = "Chk_PrintPaperSizeA1toA1";
            this.Chk_PrintPaperSizeA1toA1.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA1toA1.TabIndex = 30;
            this.Chk_PrintPaperSizeA1toA1.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA1toA1.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA1toA2
            // 
            this.Chk_PrintPaperSizeA1toA2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA1toA2.AutoSize = true;
            this.Chk_PrintPaperSizeA1toA2.Location = new System.Drawing.Point(69, 6);
            this.Chk_PrintPaperSizeA1toA2.Name = "Chk_PrintPaperSizeA1toA2";
            this.Chk_PrintPaperSizeA1toA2.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA1toA2.TabIndex = 31;
            this.Chk_PrintPaperSizeA1toA2.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA1toA2.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA1toA3
            // 
            this.Chk_PrintPaperSizeA1toA3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA1toA3.AutoSize = true;
            this.Chk_PrintPaperSizeA1toA3.Location = new System.Drawing.Point(120, 6);
            this.Chk_PrintPaperSizeA1toA3.Name = "Chk_PrintPaperSizeA1toA3";
            this.Chk_PrintPaperSizeA1toA3.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA1toA3.TabIndex = 32;
            this.Chk_PrintPaperSizeA1toA3.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA1toA3.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA1toA4
            // 
            this.Chk_PrintPaperSizeA1toA4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA1toA4.AutoSize = true;
            this.Chk_PrintPaperSizeA1toA4.Location = new System.Drawing.Point(173, 6);
            this.Chk_PrintPaperSizeA1toA4.Name = "Chk_PrintPaperSizeA1toA4";
            this.Chk_PrintPaperSizeA1toA4.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA1toA4.TabIndex = 33;
            this.Chk_PrintPaperSizeA1toA4.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA1toA4.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA2toA1
            // 
            this.Chk_PrintPaperSizeA2toA1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA2toA1.AutoSize = true;
            this.Chk_PrintPaperSizeA2toA1.Location = new System.Drawing.Point(18, 32);
            this.Chk_PrintPaperSizeA2toA1.Name = "Chk_PrintPaperSizeA2toA1";
            this.Chk_PrintPaperSizeA2toA1.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA2toA1.TabIndex = 34;
            this.Chk_PrintPaperSizeA2toA1.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA2toA1.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA2toA2
            // 
            this.Chk_PrintPaperSizeA2toA2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA2toA2.AutoSize = true;
            this.Chk_PrintPaperSizeA2toA2.Location = new System.Drawing.Point(69, 32);
            this.Chk_PrintPaperSizeA2toA2.Name = "Chk_PrintPaperSizeA2toA2";
            this.Chk_PrintPaperSizeA2toA2.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA2toA2.TabIndex = 35;
            this.Chk_PrintPaperSizeA2toA2.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA2toA2.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA2toA3
            // 
            this.Chk_PrintPaperSizeA2toA3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA2toA3.AutoSize = true;
            this.Chk_PrintPaperSizeA2toA3.Location = new System.Drawing.Point(120, 32);
            this.Chk_PrintPaperSizeA2toA3.Name = "Chk_PrintPaperSizeA2toA3";
            this.Chk_PrintPaperSizeA2toA3.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA2toA3.TabIndex = 36;
            this.Chk_PrintPaperSizeA2toA3.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA2toA3.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA2toA4
            // 
            this.Chk_PrintPaperSizeA2toA4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA2toA4.AutoSize = true;
            this.Chk_PrintPaperSizeA2toA4.Location = new System.Drawing.Point(173, 32);
            this.Chk_PrintPaperSizeA2toA4.Name = "Chk_PrintPaperSizeA2toA4";
            this.Chk_PrintPaperSizeA2toA4.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA2toA4.TabIndex = 37;
            this.Chk_PrintPaperSizeA2toA4.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA2toA4.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA3toA1
            // 
            this.Chk_PrintPaperSizeA3toA1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA3toA1.AutoSize = true;
            this.Chk_PrintPaperSizeA3toA1.Location = new System.Drawing.Point(18, 58);
            this.Chk_PrintPaperSizeA3toA1.Name = "Chk_PrintPaperSizeA3toA1";
            this.Chk_PrintPaperSizeA3toA1.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA3toA1.TabIndex = 38;
            this.Chk_PrintPaperSizeA3toA1.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA3toA1.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA3toA2
            // 
            this.Chk_PrintPaperSizeA3toA2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA3toA2.AutoSize = true;
            this.Chk_PrintPaperSizeA3toA2.Location = new System.Drawing.Point(69, 58);
            this.Chk_PrintPaperSizeA3toA2.Name = "Chk_PrintPaperSizeA3toA2";
            this.Chk_PrintPaperSizeA3toA2.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA3toA2.TabIndex = 39;
            this.Chk_PrintPaperSizeA3toA2.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA3toA2.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA3toA3
            // 
            this.Chk_PrintPaperSizeA3toA3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA3toA3.AutoSize = true;
            this.Chk_PrintPaperSizeA3toA3.Location = new System.Drawing.Point(120, 58);
            this.Chk_PrintPaperSizeA3toA3.Name = "Chk_PrintPaperSizeA3toA3";
            this.Chk_PrintPaperSizeA3toA3.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA3toA3.TabIndex = 40;
            this.Chk_PrintPaperSizeA3toA3.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA3toA3.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA3toA4
            // 
            this.Chk_PrintPaperSizeA3toA4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA3toA4.AutoSize = true;
            this.Chk_PrintPaperSizeA3toA4.Location = new System.Drawing.Point(173, 58);
            this.Chk_PrintPaperSizeA3toA4.Name = "Chk_PrintPaperSizeA3toA4";
            this.Chk_PrintPaperSizeA3toA4.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA3toA4.TabIndex = 41;
            this.Chk_PrintPaperSizeA3toA4.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA3toA4.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA4toA1
            // 
            this.Chk_PrintPaperSizeA4toA1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA4toA1.AutoSize = true;
            this.Chk_PrintPaperSizeA4toA1.Location = new System.Drawing.Point(18, 84);
            this.Chk_PrintPaperSizeA4toA1.Name = "Chk_PrintPaperSizeA4toA1";
            this.Chk_PrintPaperSizeA4toA1.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA4toA1.TabIndex = 42;
            this.Chk_PrintPaperSizeA4toA1.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA4toA1.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA4toA2
            // 
            this.Chk_PrintPaperSizeA4toA2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA4toA2.AutoSize = true;
            this.Chk_PrintPaperSizeA4toA2.Location = new System.Drawing.Point(69, 84);
            this.Chk_PrintPaperSizeA4toA2.Name = "Chk_PrintPaperSizeA4toA2";
            this.Chk_PrintPaperSizeA4toA2.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA4toA2.TabIndex = 43;
            this.Chk_PrintPaperSizeA4toA2.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA4toA2.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA4toA3
            // 
            this.Chk_PrintPaperSizeA4toA3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA4toA3.AutoSize = true;
            this.Chk_PrintPaperSizeA4toA3.Location = new System.Drawing.Point(120, 84);
            this.Chk_PrintPaperSizeA4toA3.Name = "Chk_PrintPaperSizeA4toA3";
            this.Chk_PrintPaperSizeA4toA3.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA4toA3.TabIndex = 44;
            this.Chk_PrintPaperSizeA4toA3.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA4toA3.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Chk_PrintPaperSizeA4toA4
            // 
            this.Chk_PrintPaperSizeA4toA4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.Chk_PrintPaperSizeA4toA4.AutoSize = true;
            this.Chk_PrintPaperSizeA4toA4.Location = new System.Drawing.Point(173, 84);
            this.Chk_PrintPaperSizeA4toA4.Name = "Chk_PrintPaperSizeA4toA4";
            this.Chk_PrintPaperSizeA4toA4.Size = new System.Drawing.Size(15, 14);
            this.Chk_PrintPaperSizeA4toA4.TabIndex = 45;
            this.Chk_PrintPaperSizeA4toA4.UseVisualStyleBackColor = true;
            this.Chk_PrintPaperSizeA4toA4.Click += new System.EventHandler(this.onCheckBoxClick);
            // 
            // Pnl_BtnBase
            // 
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
            // 
            // Btn_Regist
            // 
            this.Btn_Regist.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Regist.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Common027;
            this.Btn_Regist.Location = new System.Drawing.Point(3, 3);
            this.Btn_Regist.Name = "Btn_Regist";
            this.Btn_Regist.Size = new System.Drawing.Size(100, 28);
            this.Btn_Regist.TabIndex = 79;
            this.Btn_Regist.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Btn_Check
            // 
            this.Btn_Check.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_Check.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Common028;
            this.Btn_Check.Location = new System.Drawing.Point(109, 3);
            this.Btn_Check.Name = "Btn_Check";
            this.Btn_Check.Size = new System.Drawing.Size(100, 28);
            this.Btn_Check.TabIndex = 80;
            this.Btn_Check.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Btn_DelSameSonae
            // 
            this.Btn_DelSameSonae.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Btn_DelSameSonae.LabelTypeId = DrawingManagementCommon.Lang.LabelId.DGe019;
            this.Btn_DelSameSonae.Location = new System.Drawing.Point(215, 3);
            this.Btn_DelSameSonae.Name = "Btn_DelSameSonae";
            this.Btn_DelSameSonae.Size = new System.Drawing.Size(100, 28);
            this.Btn_DelSameSonae.TabIndex = 81;
            this.Btn_DelSameSonae.Click += new System.EventHandler(this.onButtonClick);
            // 
            // Spr_Detail_Sheet1
            // 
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

            // スプレッドシートに対する設定
            this.Spr_Detail_Sheet1.DataAutoCellTypes = false;
            this.Spr_Detail_Sheet1.DataAutoSizeColumns = false;
            this.Spr_Detail_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Detail_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;

            // フィルターバーに対する設定
            this.Spr_Detail_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Detail_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Detail_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Detail_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;

            // 行番号に対する設定
            this.Spr_Detail_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Detail_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Detail_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Detail_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Detail_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Detail_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Detail_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;

            this.Spr_Detail.AccessibleDescription = "";
            this.Spr_Detail.AllowUserZoom = false;

            this.Spr_Detail.AutoClipboard = false;
            this.Spr_Detail.ClipboardPasteToFill = true;
            this.Pnl_Display.SetColumnSpan(Spr_Detail, 2);
            this.Spr_Detail.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
            this.Spr_Detail.DisplayControled = false;
            this.Spr_Detail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Spr_Detail.FocusRenderer = DefaultFocusIndicatorRenderer1;
            this.Spr_Detail.HorizontalScrollBar.Buttons = new FarPoint.Win.Spread.FpScrollBarButtonCollection("BackwardLineButton,ThumbTrack,ForwardLineButton");
            this.Spr_Detail.HorizontalScrollBar.Name = "";
            this.Spr_Detail.HorizontalScrollBar.Renderer = DefaultScrollBarRenderer1;
            this.Spr_Detail.Location = new System.Drawing.Point(3, 881);
            this.Spr_Detail.Name = "Spr_Detail";
            this.Spr_Detail.NoSortColumnIndex = new int[0];
            this.Spr_Detail.PerpetuationSerialId = null;
            this.Spr_Detail.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.AsNeeded;
        }
    }
}
#pragma warning restore CS1591
