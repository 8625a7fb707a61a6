using System;
using System.Drawing;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using FarPoint.Win.Spread;

namespace DrawingManagementParking.Window {
    public partial class G8002PR_CopyRequest_N : DmsBaseForm {

        #region Component

        private void InitializeComponentPart3() {
            this.Chk_DaishiFuyo.Location = new System.Drawing.Point(3, 0);
            this.Chk_DaishiFuyo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_DaishiFuyo.Name = "Chk_DaishiFuyo";
            this.Chk_DaishiFuyo.Size = new System.Drawing.Size(50, 22);
            this.Chk_DaishiFuyo.TabIndex = 27;
            this.Chk_DaishiFuyo.Text = "不要";
            this.Chk_DaishiFuyo.UseVisualStyleBackColor = true;
            this.Chk_DaishiFuyo.Click += new System.EventHandler(this.onRadioButtonClick);
            //
            // Lbl_DaishiSlash1
            //
            this.Lbl_DaishiSlash1.AutoSize = true;
            this.Lbl_DaishiSlash1.Location = new System.Drawing.Point(53, 1);
            this.Lbl_DaishiSlash1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_DaishiSlash1.Name = "Lbl_DaishiSlash1";
            this.Lbl_DaishiSlash1.Size = new System.Drawing.Size(13, 18);
            this.Lbl_DaishiSlash1.TabIndex = 0;
            this.Lbl_DaishiSlash1.Text = "/";
            //
            // Chk_Daishi
            //
            this.Chk_Daishi.AutoSize = true;
            this.Chk_Daishi.Location = new System.Drawing.Point(66, 0);
            this.Chk_Daishi.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_Daishi.Name = "Chk_Daishi";
            this.Chk_Daishi.Size = new System.Drawing.Size(50, 22);
            this.Chk_Daishi.TabIndex = 28;
            this.Chk_Daishi.Text = "台紙";
            this.Chk_Daishi.UseVisualStyleBackColor = true;
            this.Chk_Daishi.Click += new System.EventHandler(this.onRadioButtonClick);
            //
            // Lbl_DaishiSlash2
            //
            this.Lbl_DaishiSlash2.AutoSize = true;
            this.Lbl_DaishiSlash2.Location = new System.Drawing.Point(116, 1);
            this.Lbl_DaishiSlash2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_DaishiSlash2.Name = "Lbl_DaishiSlash2";
            this.Lbl_DaishiSlash2.Size = new System.Drawing.Size(13, 18);
            this.Lbl_DaishiSlash2.TabIndex = 0;
            this.Lbl_DaishiSlash2.Text = "/";
            //
            // Chk_Vinyl
            //
            this.Chk_Vinyl.AutoSize = true;
            this.Chk_Vinyl.Location = new System.Drawing.Point(129, 0);
            this.Chk_Vinyl.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_Vinyl.Name = "Chk_Vinyl";
            this.Chk_Vinyl.Size = new System.Drawing.Size(74, 22);
            this.Chk_Vinyl.TabIndex = 29;
            this.Chk_Vinyl.Text = "ビニール";
            this.Chk_Vinyl.UseVisualStyleBackColor = true;
            this.Chk_Vinyl.Click += new System.EventHandler(this.onRadioButtonClick);
            //
            // Lbl_DaishiSlash3
            //
            this.Lbl_DaishiSlash3.AutoSize = true;
            this.Lbl_DaishiSlash3.Location = new System.Drawing.Point(203, 1);
            this.Lbl_DaishiSlash3.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_DaishiSlash3.Name = "Lbl_DaishiSlash3";
            this.Lbl_DaishiSlash3.Size = new System.Drawing.Size(13, 18);
            this.Lbl_DaishiSlash3.TabIndex = 0;
            this.Lbl_DaishiSlash3.Text = "/";
            //
            // Chk_DaishiFile
            //
            this.Chk_DaishiFile.AutoSize = true;
            this.Chk_DaishiFile.Location = new System.Drawing.Point(216, 0);
            this.Chk_DaishiFile.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_DaishiFile.Name = "Chk_DaishiFile";
            this.Chk_DaishiFile.Size = new System.Drawing.Size(74, 22);
            this.Chk_DaishiFile.TabIndex = 30;
            this.Chk_DaishiFile.Text = "ファイル";
            this.Chk_DaishiFile.UseVisualStyleBackColor = true;
            this.Chk_DaishiFile.Click += new System.EventHandler(this.onRadioButtonClick);
            //
            // Lbl_DaishiLeftKakko
            //
            this.Lbl_DaishiLeftKakko.AutoSize = true;
            this.Lbl_DaishiLeftKakko.Location = new System.Drawing.Point(290, 0);
            this.Lbl_DaishiLeftKakko.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_DaishiLeftKakko.Name = "Lbl_DaishiLeftKakko";
            this.Lbl_DaishiLeftKakko.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Lbl_DaishiLeftKakko.Size = new System.Drawing.Size(13, 22);
            this.Lbl_DaishiLeftKakko.TabIndex = 0;
            this.Lbl_DaishiLeftKakko.Text = "(";
            //
            // Txt_DaishiColor
            //
            this.Txt_DaishiColor.Location = new System.Drawing.Point(303, 1);
            this.Txt_DaishiColor.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Txt_DaishiColor.Name = "Txt_DaishiColor";
            this.Txt_DaishiColor.Placeholder = "";
            this.Txt_DaishiColor.Size = new System.Drawing.Size(53, 18);
            this.Txt_DaishiColor.TabIndex = 31;
            this.Txt_DaishiColor.WordWrap = false;
            this.Txt_DaishiColor.Leave += new System.EventHandler(this.onFocusLeaveText);
            //
            // Lbl_DaishiRightKakko
            //
            this.Lbl_DaishiRightKakko.AutoSize = true;
            this.Lbl_DaishiRightKakko.Location = new System.Drawing.Point(356, 2);
            this.Lbl_DaishiRightKakko.Margin = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Lbl_DaishiRightKakko.Name = "Lbl_DaishiRightKakko";
            this.Lbl_DaishiRightKakko.Size = new System.Drawing.Size(13, 18);
            this.Lbl_DaishiRightKakko.TabIndex = 0;
            this.Lbl_DaishiRightKakko.Text = ")";
            //
            // Lbl_DaishiColor
            //
            this.Lbl_DaishiColor.AutoSize = true;
            this.Lbl_DaishiColor.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)1076;
            this.Lbl_DaishiColor.Location = new System.Drawing.Point(369, 0);
            this.Lbl_DaishiColor.Margin = new System.Windows.Forms.Padding(0);
            this.Lbl_DaishiColor.Name = "Lbl_DaishiColor";
            this.Lbl_DaishiColor.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.Lbl_DaishiColor.Size = new System.Drawing.Size(0, 22);
            this.Lbl_DaishiColor.TabIndex = 0;
            this.Pnl_OutputTarget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_OutputTarget, 10);
            this.Pnl_OutputTarget.Controls.Add(this.Chk_Hontai);
            this.Pnl_OutputTarget.Controls.Add(this.Lbl_OutputTargetSlash2);
            this.Pnl_OutputTarget.Controls.Add(this.Chk_Koji);
            this.Pnl_OutputTarget.Controls.Add(this.Lbl_OutputTargetSlash3);
            this.Pnl_OutputTarget.Controls.Add(this.Chk_Hosyu);
            this.Pnl_OutputTarget.Controls.Add(this.Lbl_OutputTargetSlash1);
            this.Pnl_OutputTarget.Controls.Add(this.Chk_Unspecified);
            this.Pnl_OutputTarget.Location = new System.Drawing.Point(113, 151);
            this.Pnl_OutputTarget.Name = "Pnl_OutputTarget";
            this.Pnl_OutputTarget.Size = new System.Drawing.Size(390, 22);
            this.Pnl_OutputTarget.TabIndex = 0;
            //
            // Chk_Hontai
            //
            this.Chk_Hontai.AutoSize = true;
            this.Chk_Hontai.Location = new System.Drawing.Point(3, 0);
            this.Chk_Hontai.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_Hontai.Name = "Chk_Hontai";
            this.Chk_Hontai.Size = new System.Drawing.Size(51, 22);
            this.Chk_Hontai.TabIndex = 32;
            this.Chk_Hontai.Text = "本体";
            this.Chk_Hontai.UseVisualStyleBackColor = true;
            this.Chk_Hontai.Click += new System.EventHandler(this.onCheckBoxClick);
            //
            // Lbl_OutputTargetSlash2
            //
            this.Lbl_OutputTargetSlash2.AutoSize = true;
            this.Lbl_OutputTargetSlash2.Location = new System.Drawing.Point(54, 1);
            this.Lbl_OutputTargetSlash2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_OutputTargetSlash2.Name = "Lbl_OutputTargetSlash2";
            this.Lbl_OutputTargetSlash2.Size = new System.Drawing.Size(13, 18);
            this.Lbl_OutputTargetSlash2.TabIndex = 0;
            this.Lbl_OutputTargetSlash2.Text = "/";
            //
            // Chk_Koji
            //
            this.Chk_Koji.AutoSize = true;
            this.Chk_Koji.Location = new System.Drawing.Point(67, 0);
            this.Chk_Koji.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_Koji.Name = "Chk_Koji";
            this.Chk_Koji.Size = new System.Drawing.Size(51, 22);
            this.Chk_Koji.TabIndex = 33;
            this.Chk_Koji.Text = "工事";
            this.Chk_Koji.UseVisualStyleBackColor = true;
            this.Chk_Koji.Click += new System.EventHandler(this.onCheckBoxClick);
            //
            // Lbl_OutputTargetSlash3
            //
            this.Lbl_OutputTargetSlash3.AutoSize = true;
            this.Lbl_OutputTargetSlash3.Location = new System.Drawing.Point(118, 1);
            this.Lbl_OutputTargetSlash3.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_OutputTargetSlash3.Name = "Lbl_OutputTargetSlash3";
            this.Lbl_OutputTargetSlash3.Size = new System.Drawing.Size(13, 18);
            this.Lbl_OutputTargetSlash3.TabIndex = 0;
            this.Lbl_OutputTargetSlash3.Text = "/";
            //
            // Chk_Hosyu
            //
            this.Chk_Hosyu.AutoSize = true;
            this.Chk_Hosyu.Location = new System.Drawing.Point(131, 0);
            this.Chk_Hosyu.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_Hosyu.Name = "Chk_Hosyu";
            this.Chk_Hosyu.Size = new System.Drawing.Size(51, 22);
            this.Chk_Hosyu.TabIndex = 34;
            this.Chk_Hosyu.Text = "保守";
            this.Chk_Hosyu.UseVisualStyleBackColor = true;
            this.Chk_Hosyu.Click += new System.EventHandler(this.onCheckBoxClick);
            //
            // Lbl_OutputTargetSlash1
            //
            this.Lbl_OutputTargetSlash1.AutoSize = true;
            this.Lbl_OutputTargetSlash1.Location = new System.Drawing.Point(182, 1);
            this.Lbl_OutputTargetSlash1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_OutputTargetSlash1.Name = "Lbl_OutputTargetSlash1";
            this.Lbl_OutputTargetSlash1.Size = new System.Drawing.Size(13, 18);
            this.Lbl_OutputTargetSlash1.TabIndex = 0;
            this.Lbl_OutputTargetSlash1.Text = "/";
            //
            // Chk_Unspecified
            //
            this.Chk_Unspecified.AutoSize = true;
            this.Chk_Unspecified.Location = new System.Drawing.Point(195, 0);
            this.Chk_Unspecified.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_Unspecified.Name = "Chk_Unspecified";
            this.Chk_Unspecified.Size = new System.Drawing.Size(75, 22);
            this.Chk_Unspecified.TabIndex = 35;
            this.Chk_Unspecified.Text = "指定無し";
            this.Chk_Unspecified.UseVisualStyleBackColor = true;
            this.Chk_Unspecified.Click += new System.EventHandler(this.onCheckBoxClick);
            this.Pnl_Hyojunzu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_Hyojunzu, 10);
            this.Pnl_Hyojunzu.Controls.Add(this.Chk_HyojunzuFuyo);
            this.Pnl_Hyojunzu.Controls.Add(this.Lbl_HyojunzuSlash);
            this.Pnl_Hyojunzu.Controls.Add(this.Chk_HyojunzuYo);
            this.Pnl_Hyojunzu.Location = new System.Drawing.Point(113, 179);
            this.Pnl_Hyojunzu.Name = "Pnl_Hyojunzu";
            this.Pnl_Hyojunzu.Size = new System.Drawing.Size(200, 22);
            this.Pnl_Hyojunzu.TabIndex = 0;
            //
            // Chk_HyojunzuFuyo
            //
            this.Chk_HyojunzuFuyo.AutoSize = true;
            this.Chk_HyojunzuFuyo.Location = new System.Drawing.Point(3, 0);
            this.Chk_HyojunzuFuyo.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_HyojunzuFuyo.Name = "Chk_HyojunzuFuyo";
            this.Chk_HyojunzuFuyo.Size = new System.Drawing.Size(50, 22);
            this.Chk_HyojunzuFuyo.TabIndex = 36;
            this.Chk_HyojunzuFuyo.TabStop = true;
            this.Chk_HyojunzuFuyo.Text = "不要";
            this.Chk_HyojunzuFuyo.UseVisualStyleBackColor = true;
            this.Chk_HyojunzuFuyo.Click += new System.EventHandler(this.onRadioButtonClick);
            //
            // Lbl_HyojunzuSlash
            //
            this.Lbl_HyojunzuSlash.AutoSize = true;
            this.Lbl_HyojunzuSlash.Location = new System.Drawing.Point(53, 1);
            this.Lbl_HyojunzuSlash.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_HyojunzuSlash.Name = "Lbl_HyojunzuSlash";
            this.Lbl_HyojunzuSlash.Size = new System.Drawing.Size(13, 18);
            this.Lbl_HyojunzuSlash.TabIndex = 0;
            this.Lbl_HyojunzuSlash.Text = "/";
            //
            // Chk_HyojunzuYo
            //
            this.Chk_HyojunzuYo.AutoSize = true;
            this.Chk_HyojunzuYo.Location = new System.Drawing.Point(66, 0);
            this.Chk_HyojunzuYo.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_HyojunzuYo.Name = "Chk_HyojunzuYo";
            this.Chk_HyojunzuYo.Size = new System.Drawing.Size(38, 22);
            this.Chk_HyojunzuYo.TabIndex = 37;
            this.Chk_HyojunzuYo.TabStop = true;
            this.Chk_HyojunzuYo.Text = "要";
            this.Chk_HyojunzuYo.UseVisualStyleBackColor = true;
            this.Chk_HyojunzuYo.Click += new System.EventHandler(this.onRadioButtonClick);
            this.Pnl_PrintSame.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_PrintSame, 10);
            this.Pnl_PrintSame.Controls.Add(this.Chk_NoPrintSame);
            this.Pnl_PrintSame.Controls.Add(this.Lbl_SlashPrintSame);
            this.Pnl_PrintSame.Controls.Add(this.Chk_DoPrintSame);
            this.Pnl_PrintSame.Location = new System.Drawing.Point(113, 234);
            this.Pnl_PrintSame.Name = "Pnl_PrintSame";
            this.Pnl_PrintSame.Size = new System.Drawing.Size(391, 22);
            this.Pnl_PrintSame.TabIndex = 0;
            //
            // Chk_NoPrintSame
            //
            this.Chk_NoPrintSame.AutoSize = true;
            this.Chk_NoPrintSame.Location = new System.Drawing.Point(3, 0);
            this.Chk_NoPrintSame.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_NoPrintSame.Name = "Chk_NoPrintSame";
            this.Chk_NoPrintSame.Size = new System.Drawing.Size(74, 22);
            this.Chk_NoPrintSame.TabIndex = 38;
            this.Chk_NoPrintSame.TabStop = true;
            this.Chk_NoPrintSame.Text = "出力なし";
            this.Chk_NoPrintSame.UseVisualStyleBackColor = true;
            this.Chk_NoPrintSame.Click += new System.EventHandler(this.onRadioButtonClick);
            //
            // Lbl_SlashPrintSame
            //
            this.Lbl_SlashPrintSame.AutoSize = true;
            this.Lbl_SlashPrintSame.Location = new System.Drawing.Point(77, 1);
            this.Lbl_SlashPrintSame.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_SlashPrintSame.Name = "Lbl_SlashPrintSame";
            this.Lbl_SlashPrintSame.Size = new System.Drawing.Size(13, 18);
            this.Lbl_SlashPrintSame.TabIndex = 0;
            this.Lbl_SlashPrintSame.Text = "/";
            //
            // Chk_DoPrintSame
            //
            this.Chk_DoPrintSame.AutoSize = true;
            this.Chk_DoPrintSame.Location = new System.Drawing.Point(90, 0);
            this.Chk_DoPrintSame.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_DoPrintSame.Name = "Chk_DoPrintSame";
            this.Chk_DoPrintSame.Size = new System.Drawing.Size(74, 22);
            this.Chk_DoPrintSame.TabIndex = 39;
            this.Chk_DoPrintSame.TabStop = true;
            this.Chk_DoPrintSame.Text = "出力あり";
            this.Chk_DoPrintSame.UseVisualStyleBackColor = true;
            this.Chk_DoPrintSame.Click += new System.EventHandler(this.onRadioButtonClick);
            this.Pnl_Nyushukko.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_Nyushukko, 10);
            this.Pnl_Nyushukko.Controls.Add(this.Chk_NyushukkoFuyo);
            this.Pnl_Nyushukko.Controls.Add(this.Lbl_NyushukkoSlash);
            this.Pnl_Nyushukko.Controls.Add(this.Chk_Nyuko);
            this.Pnl_Nyushukko.Controls.Add(this.Lbl_NyushukkoSlash2);
            this.Pnl_Nyushukko.Controls.Add(this.Chk_Syukko);
            this.Pnl_Nyushukko.Location = new System.Drawing.Point(113, 290);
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
            this.Chk_NyushukkoFuyo.TabIndex = 40;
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
            this.Chk_Nyuko.TabIndex = 41;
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
            this.Chk_Syukko.TabIndex = 42;
            this.Chk_Syukko.TabStop = true;
            this.Chk_Syukko.Text = "出庫(原図出庫)";
            this.Chk_Syukko.UseVisualStyleBackColor = true;
            this.Chk_Syukko.Click += new System.EventHandler(this.onRadioButtonClick);
            this.Pnl_Henkyaku.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_Henkyaku, 10);
            this.Pnl_Henkyaku.Controls.Add(this.Chk_HenkyakuFuyo);
            this.Pnl_Henkyaku.Controls.Add(this.Lbl_HenkyakuSlash);
            this.Pnl_Henkyaku.Controls.Add(this.Chk_HenkyakuYo);
            this.Pnl_Henkyaku.Controls.Add(this.Lbl_HenkyakuMessage);
            this.Pnl_Henkyaku.Location = new System.Drawing.Point(113, 318);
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
            this.Chk_HenkyakuFuyo.TabIndex = 43;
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
            this.Chk_HenkyakuYo.TabIndex = 44;
            this.Chk_HenkyakuYo.TabStop = true;
            this.Chk_HenkyakuYo.Text = "要";
            this.Chk_HenkyakuYo.UseVisualStyleBackColor = true;
            this.Chk_HenkyakuYo.Click += new System.EventHandler(this.onRadioButtonClick);
            //
            // Lbl_HenkyakuMessage
            //
            this.Lbl_HenkyakuMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Lbl_HenkyakuMessage.AutoSize = true;
            this.Lbl_HenkyakuMessage.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)1078;
            this.Lbl_HenkyakuMessage.Location = new System.Drawing.Point(154, 2);
            this.Lbl_HenkyakuMessage.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.Lbl_HenkyakuMessage.Name = "Lbl_HenkyakuMessage";
            this.Lbl_HenkyakuMessage.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HenkyakuMessage.TabIndex = 0;
            this.Pnl_Seihon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_Seihon.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_Seihon, 9);
            this.Pnl_Seihon.Controls.Add(this.Chk_CrossSeihon);
            this.Pnl_Seihon.Controls.Add(this.Lbl_SeihonSlash1);
            this.Pnl_Seihon.Controls.Add(this.Chk_SebariSeihon);
            this.Pnl_Seihon.Controls.Add(this.Lbl_SeihonSlash2);
            this.Pnl_Seihon.Controls.Add(this.Chk_Manual);
            this.Pnl_Seihon.Location = new System.Drawing.Point(612, 31);
            this.Pnl_Seihon.Name = "Pnl_Seihon";
            this.Pnl_Seihon.Size = new System.Drawing.Size(391, 22);
            this.Pnl_Seihon.TabIndex = 0;
            //
            // Chk_CrossSeihon
            //
            this.Chk_CrossSeihon.AutoSize = true;
            this.Chk_CrossSeihon.Location = new System.Drawing.Point(3, 0);
            this.Chk_CrossSeihon.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_CrossSeihon.Name = "Chk_CrossSeihon";
            this.Chk_CrossSeihon.Size = new System.Drawing.Size(87, 22);
            this.Chk_CrossSeihon.TabIndex = 52;
            this.Chk_CrossSeihon.Text = "クロス製本";
            this.Chk_CrossSeihon.UseVisualStyleBackColor = true;
            this.Chk_CrossSeihon.Click += new System.EventHandler(this.onCheckBoxClick);
            //
            // Lbl_SeihonSlash1
            //
            this.Lbl_SeihonSlash1.AutoSize = true;
            this.Lbl_SeihonSlash1.Location = new System.Drawing.Point(90, 1);
            this.Lbl_SeihonSlash1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_SeihonSlash1.Name = "Lbl_SeihonSlash1";
            this.Lbl_SeihonSlash1.Size = new System.Drawing.Size(13, 18);
            this.Lbl_SeihonSlash1.TabIndex = 0;
            this.Lbl_SeihonSlash1.Text = "/";
            //
            // Chk_SebariSeihon
            //
            this.Chk_SebariSeihon.AutoSize = true;
            this.Chk_SebariSeihon.Location = new System.Drawing.Point(103, 0);
            this.Chk_SebariSeihon.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_SebariSeihon.Name = "Chk_SebariSeihon";
            this.Chk_SebariSeihon.Size = new System.Drawing.Size(75, 22);
            this.Chk_SebariSeihon.TabIndex = 53;
            this.Chk_SebariSeihon.Text = "背張製本";
            this.Chk_SebariSeihon.UseVisualStyleBackColor = true;
            this.Chk_SebariSeihon.Click += new System.EventHandler(this.onCheckBoxClick);
            //
            // Lbl_SeihonSlash2
            //
            this.Lbl_SeihonSlash2.AutoSize = true;
            this.Lbl_SeihonSlash2.Location = new System.Drawing.Point(178, 1);
            this.Lbl_SeihonSlash2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_SeihonSlash2.Name = "Lbl_SeihonSlash2";
            this.Lbl_SeihonSlash2.Size = new System.Drawing.Size(13, 18);
            this.Lbl_SeihonSlash2.TabIndex = 0;
            this.Lbl_SeihonSlash2.Text = "/";
            //
            // Chk_Manual
            //
            this.Chk_Manual.AutoSize = true;
            this.Chk_Manual.Location = new System.Drawing.Point(191, 0);
            this.Chk_Manual.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_Manual.Name = "Chk_Manual";
            this.Chk_Manual.Size = new System.Drawing.Size(87, 22);
            this.Chk_Manual.TabIndex = 54;
            this.Chk_Manual.Text = "取扱説明書";
            this.Chk_Manual.UseVisualStyleBackColor = true;
            this.Chk_Manual.Click += new System.EventHandler(this.onCheckBoxClick);
            this.Pnl_SeihonSize.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_SeihonSize, 8);
            this.Pnl_SeihonSize.Controls.Add(this.Chk_SeihonSizeA1);
            this.Pnl_SeihonSize.Controls.Add(this.Lbl_SeihonSizeSlash1);
            this.Pnl_SeihonSize.Controls.Add(this.Chk_SeihonSizeA2);
            this.Pnl_SeihonSize.Controls.Add(this.Lbl_SeihonSizeSlash2);
            this.Pnl_SeihonSize.Controls.Add(this.Chk_SeihonSizeA3);
            this.Pnl_SeihonSize.Controls.Add(this.dmsLabel27);
            this.Pnl_SeihonSize.Location = new System.Drawing.Point(652, 59);
            this.Pnl_SeihonSize.Name = "Pnl_SeihonSize";
            this.Pnl_SeihonSize.Size = new System.Drawing.Size(351, 22);
            this.Pnl_SeihonSize.TabIndex = 0;
            //
            // Chk_SeihonSizeA1
            //
            this.Chk_SeihonSizeA1.AutoSize = true;
            this.Chk_SeihonSizeA1.Location = new System.Drawing.Point(3, 0);
            this.Chk_SeihonSizeA1.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.Chk_SeihonSizeA1.Name = "Chk_SeihonSizeA1";
            this.Chk_SeihonSizeA1.Size = new System.Drawing.Size(42, 22);
            this.Chk_SeihonSizeA1.TabIndex = 55;
            this.Chk_SeihonSizeA1.Text = "A1";
            this.Chk_SeihonSizeA1.UseVisualStyleBackColor = true;
            this.Chk_SeihonSizeA1.Click += new System.EventHandler(this.onCheckBoxClick);
            //
            // Lbl_SeihonSizeSlash1
            //
            this.Lbl_SeihonSizeSlash1.AutoSize = true;
            this.Lbl_SeihonSizeSlash1.Location = new System.Drawing.Point(45, 1);
            this.Lbl_SeihonSizeSlash1.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_SeihonSizeSlash1.Name = "Lbl_SeihonSizeSlash1";
            this.Lbl_SeihonSizeSlash1.Size = new System.Drawing.Size(13, 18);
            this.Lbl_SeihonSizeSlash1.TabIndex = 0;
            this.Lbl_SeihonSizeSlash1.Text = "/";
            //
            // Chk_SeihonSizeA2
            //
            this.Chk_SeihonSizeA2.AutoSize = true;
            this.Chk_SeihonSizeA2.Location = new System.Drawing.Point(58, 0);
            this.Chk_SeihonSizeA2.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_SeihonSizeA2.Name = "Chk_SeihonSizeA2";
            this.Chk_SeihonSizeA2.Size = new System.Drawing.Size(42, 22);
            this.Chk_SeihonSizeA2.TabIndex = 56;
            this.Chk_SeihonSizeA2.Text = "A2";
            this.Chk_SeihonSizeA2.UseVisualStyleBackColor = true;
            this.Chk_SeihonSizeA2.Click += new System.EventHandler(this.onCheckBoxClick);
            //
            // Lbl_SeihonSizeSlash2
            //
            this.Lbl_SeihonSizeSlash2.AutoSize = true;
            this.Lbl_SeihonSizeSlash2.Location = new System.Drawing.Point(100, 1);
            this.Lbl_SeihonSizeSlash2.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.Lbl_SeihonSizeSlash2.Name = "Lbl_SeihonSizeSlash2";
            this.Lbl_SeihonSizeSlash2.Size = new System.Drawing.Size(13, 18);
            this.Lbl_SeihonSizeSlash2.TabIndex = 0;
            this.Lbl_SeihonSizeSlash2.Text = "/";
            //
            // Chk_SeihonSizeA3
            //
            this.Chk_SeihonSizeA3.AutoSize = true;
            this.Chk_SeihonSizeA3.Location = new System.Drawing.Point(113, 0);
            this.Chk_SeihonSizeA3.Margin = new System.Windows.Forms.Padding(0);
            this.Chk_SeihonSizeA3.Name = "Chk_SeihonSizeA3";
            this.Chk_SeihonSizeA3.Size = new System.Drawing.Size(42, 22);
            this.Chk_SeihonSizeA3.TabIndex = 57;
            this.Chk_SeihonSizeA3.Text = "A3";
            this.Chk_SeihonSizeA3.UseVisualStyleBackColor = true;
            this.Chk_SeihonSizeA3.Click += new System.EventHandler(this.onCheckBoxClick);
            //
            // dmsLabel27
            //
            this.dmsLabel27.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.dmsLabel27.AutoSize = true;
            this.dmsLabel27.ForeColor = System.Drawing.Color.Red;
            this.dmsLabel27.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)1079;
            this.dmsLabel27.Location = new System.Drawing.Point(205, 2);
            this.dmsLabel27.Margin = new System.Windows.Forms.Padding(50, 0, 3, 0);
            this.dmsLabel27.Name = "dmsLabel27";
            this.dmsLabel27.Size = new System.Drawing.Size(0, 18);
            this.dmsLabel27.TabIndex = 0;
            this.Pnl_HyoushiSakusei.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.Pnl_HyoushiSakusei.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.Pnl_HyoushiSakusei.ColumnCount = 2;
            this.Pnl_Settings.SetColumnSpan(this.Pnl_HyoushiSakusei, 8);
            this.Pnl_HyoushiSakusei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.69679F));
            this.Pnl_HyoushiSakusei.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.30321F));
            this.Pnl_HyoushiSakusei.Controls.Add(this.Btn_Sakusei, 0, 0);
            this.Pnl_HyoushiSakusei.Controls.Add(this.Lbl_HyoushiSakusei, 1, 0);
            this.Pnl_HyoushiSakusei.Location = new System.Drawing.Point(652, 87);
            this.Pnl_HyoushiSakusei.Name = "Pnl_HyoushiSakusei";
            this.Pnl_HyoushiSakusei.RowCount = 1;
            this.Pnl_HyoushiSakusei.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.Pnl_HyoushiSakusei.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.Pnl_HyoushiSakusei.Size = new System.Drawing.Size(351, 30);
            this.Pnl_HyoushiSakusei.TabIndex = 0;
            //
            // Btn_Sakusei
            //
            this.Btn_Sakusei.Enabled = false;
            this.Btn_Sakusei.FlatAppearance.BorderSize = 0;
            this.Btn_Sakusei.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.Btn_Sakusei.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.Btn_Sakusei.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)915;
            this.Btn_Sakusei.Location = new System.Drawing.Point(4, 4);
            this.Btn_Sakusei.Name = "Btn_Sakusei";
            this.Btn_Sakusei.Size = new System.Drawing.Size(80, 22);
            this.Btn_Sakusei.TabIndex = 58;
            this.Btn_Sakusei.Click += new System.EventHandler(this.onButtonClick);
            //
            // Lbl_HyoushiSakusei
            //
            this.Lbl_HyoushiSakusei.AutoSize = true;
            this.Lbl_HyoushiSakusei.Location = new System.Drawing.Point(101, 1);
            this.Lbl_HyoushiSakusei.Name = "Lbl_HyoushiSakusei";
            this.Lbl_HyoushiSakusei.Size = new System.Drawing.Size(0, 18);
            this.Lbl_HyoushiSakusei.TabIndex = 0;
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
            this.Pnl_Stamp.Location = new System.Drawing.Point(612, 318);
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
            this.Chk_StampDate.TabIndex = 75;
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
            this.Chk_StampSonae.TabIndex = 76;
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
            this.Chk_StampCorrection.TabIndex = 77;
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
            this.Chk_StampReference.TabIndex = 78;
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
            this.Chk_StampEibun.TabIndex = 79;
            this.Chk_StampEibun.Text = "英文";
            this.Chk_StampEibun.UseVisualStyleBackColor = true;
            this.Chk_StampEibun.Click += new System.EventHandler(this.onCheckBoxClick);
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
            this.Pnl_SizeColumn.Location = new System.Drawing.Point(558, 179);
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
            this.Lbl_ColumnA1.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)429;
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
            this.Lbl_MoveRightA1.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)163;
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
            this.Lbl_ColumnA2.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)430;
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
            this.Lbl_MoveRightA2.LabelTypeId = (DrawingManagementCommon.Lang.LabelId)163;
            this.Lbl_MoveRightA2.Location = new System.Drawing.Point(66, 28);
            this.Lbl_MoveRightA2.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.Lbl_MoveRightA2.Name = "Lbl_MoveRightA2";
        }

        #endregion

    }
}
