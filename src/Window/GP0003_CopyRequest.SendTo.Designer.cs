using System;
using System.ComponentModel;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window
{
    public partial class GP0003_CopyRequest : DmsBaseForm
    {
        /// <summary>
        /// Addition boxes span rows 6 and 7; the originals row starts hidden.
        /// </summary>
        private void InitializeComponentPart3()
        {
            Pnl_SendTo.Controls.Add(Lbl_Service, 7, 0);
            Pnl_SendTo.Controls.Add(Lbl_Materials, 4, 0);
            Pnl_SendTo.Controls.Add(Lbl_Engineer, 3, 0);
            Pnl_SendTo.Controls.Add(Lbl_Design, 2, 0);
            Pnl_SendTo.Controls.Add(Lbl_QA, 6, 0);
            Pnl_SendTo.Controls.Add(Lbl_Production, 5, 0);
            Pnl_SendTo.Controls.Add(Lbl_All, 0, 1);
            Pnl_SendTo.Controls.Add(Lbl_OriginOnly, 0, 2);
            Pnl_SendTo.Controls.Add(Lbl_InstOnly, 0, 3);
            Pnl_SendTo.Controls.Add(Lbl_Additional, 0, 6);
            Pnl_SendTo.Controls.Add(Lbl_AssemblyOnly, 0, 4);
            Pnl_SendTo.Controls.Add(Lbl_BoMOnly, 0, 5);
            Pnl_SendTo.Controls.Add(Txt_AllDS, 2, 1);
            Pnl_SendTo.Controls.Add(Lbl_Seigi, 8, 0);
            Pnl_SendTo.Controls.Add(Txt_AllPT, 8, 1);
            Pnl_SendTo.Controls.Add(Txt_OriginPT, 8, 2);
            Pnl_SendTo.Controls.Add(Txt_InstPT, 8, 3);
            Pnl_SendTo.Controls.Add(Txt_AssemPT, 8, 4);
            Pnl_SendTo.Controls.Add(Txt_BoMPT, 8, 5);
            Pnl_SendTo.Controls.Add(Txt_AddPT, 8, 6);
            Pnl_SendTo.Controls.Add(Pnl_AddKikai, 1, 7);
            Pnl_SendTo.Controls.Add(Pnl_AddDenki, 1, 6);
            Pnl_SendTo.Location = new System.Drawing.Point(107, 275);
            Pnl_SendTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Pnl_SendTo.Name = "Pnl_SendTo";
            Pnl_SendTo.RowCount = 8;
            Pnl_Settings.SetRowSpan(Pnl_SendTo, 2);
            Pnl_SendTo.RowStyles.Add(new RowStyle());
            Pnl_SendTo.RowStyles.Add(new RowStyle());
            Pnl_SendTo.RowStyles.Add(new RowStyle());
            Pnl_SendTo.RowStyles.Add(new RowStyle());
            Pnl_SendTo.RowStyles.Add(new RowStyle());
            Pnl_SendTo.RowStyles.Add(new RowStyle());
            Pnl_SendTo.RowStyles.Add(new RowStyle());
            Pnl_SendTo.RowStyles.Add(new RowStyle());
            Pnl_SendTo.Size = new System.Drawing.Size(623, 206);
            Pnl_SendTo.TabIndex = 35;
            Pnl_SendTo.CellPaint += new TableLayoutCellPaintEventHandler(Pnl_SendTo_CellPaint);
            // 
            // dmsLabel2
            // 
            dmsLabel2.Anchor = AnchorStyles.None;
            Pnl_SendTo.SetColumnSpan(dmsLabel2, 2);
            dmsLabel2.Location = new System.Drawing.Point(4, 11);
            dmsLabel2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            dmsLabel2.MinimumSize = new System.Drawing.Size(95, 1);
            dmsLabel2.Name = "dmsLabel2";
            dmsLabel2.Size = new System.Drawing.Size(95, 1);
            dmsLabel2.TabIndex = 0;
            dmsLabel2.Text = "配布先";
            // 
            // Txt_AddTotal
            // 
            Txt_AddTotal.Anchor = AnchorStyles.None;
            Txt_AddTotal.ImeMode = ImeMode.Disable;
            Txt_AddTotal.Location = new System.Drawing.Point(562, 166);
            Txt_AddTotal.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AddTotal.MaxLength = 6;
            Txt_AddTotal.Name = "Txt_AddTotal";
            Txt_AddTotal.Placeholder = "";
            Txt_AddTotal.ReadOnly = true;
            Pnl_SendTo.SetRowSpan(Txt_AddTotal, 2);
            Txt_AddTotal.Size = new System.Drawing.Size(57, 22);
            Txt_AddTotal.TabIndex = 63;
            Txt_AddTotal.TextAlign = HorizontalAlignment.Center;
            Txt_AddTotal.WordWrap = false;
            // 
            // Txt_AddSV
            // 
            Txt_AddSV.Anchor = AnchorStyles.None;
            Txt_AddSV.ImeMode = ImeMode.Disable;
            Txt_AddSV.Location = new System.Drawing.Point(442, 166);
            Txt_AddSV.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AddSV.MaxLength = 3;
            Txt_AddSV.Name = "Txt_AddSV";
            Txt_AddSV.Placeholder = "";
            Pnl_SendTo.SetRowSpan(Txt_AddSV, 2);
            Txt_AddSV.Size = new System.Drawing.Size(37, 22);
            Txt_AddSV.TabIndex = 61;
            Txt_AddSV.TextAlign = HorizontalAlignment.Center;
            Txt_AddSV.WordWrap = false;
            Txt_AddSV.Enter += new System.EventHandler(onFocusEnter);
            Txt_AddSV.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AddQA
            // 
            Txt_AddQA.Anchor = AnchorStyles.None;
            Txt_AddQA.ImeMode = ImeMode.Disable;
            Txt_AddQA.Location = new System.Drawing.Point(377, 166);
            Txt_AddQA.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AddQA.MaxLength = 3;
            Txt_AddQA.Name = "Txt_AddQA";
            Txt_AddQA.Placeholder = "";
            Pnl_SendTo.SetRowSpan(Txt_AddQA, 2);
            Txt_AddQA.Size = new System.Drawing.Size(37, 22);
            Txt_AddQA.TabIndex = 60;
            Txt_AddQA.TextAlign = HorizontalAlignment.Center;
            Txt_AddQA.WordWrap = false;
            Txt_AddQA.Enter += new System.EventHandler(onFocusEnter);
            Txt_AddQA.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AddPD
            // 
            Txt_AddPD.Anchor = AnchorStyles.None;
            Txt_AddPD.ImeMode = ImeMode.Disable;
            Txt_AddPD.Location = new System.Drawing.Point(312, 166);
            Txt_AddPD.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AddPD.MaxLength = 3;
            Txt_AddPD.Name = "Txt_AddPD";
            Txt_AddPD.Placeholder = "";
            Pnl_SendTo.SetRowSpan(Txt_AddPD, 2);
            Txt_AddPD.Size = new System.Drawing.Size(37, 22);
            Txt_AddPD.TabIndex = 59;
            Txt_AddPD.TextAlign = HorizontalAlignment.Center;
            Txt_AddPD.WordWrap = false;
            Txt_AddPD.Enter += new System.EventHandler(onFocusEnter);
            Txt_AddPD.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AddMT
            // 
            Txt_AddMT.Anchor = AnchorStyles.None;
            Txt_AddMT.ImeMode = ImeMode.Disable;
            Txt_AddMT.Location = new System.Drawing.Point(247, 166);
            Txt_AddMT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AddMT.MaxLength = 3;
            Txt_AddMT.Name = "Txt_AddMT";
            Txt_AddMT.Placeholder = "";
            Pnl_SendTo.SetRowSpan(Txt_AddMT, 2);
            Txt_AddMT.Size = new System.Drawing.Size(37, 22);
            Txt_AddMT.TabIndex = 58;
            Txt_AddMT.TextAlign = HorizontalAlignment.Center;
            Txt_AddMT.WordWrap = false;
            Txt_AddMT.Enter += new System.EventHandler(onFocusEnter);
            Txt_AddMT.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AddEN
            // 
            Txt_AddEN.Anchor = AnchorStyles.None;
            Txt_AddEN.ImeMode = ImeMode.Disable;
            Txt_AddEN.Location = new System.Drawing.Point(182, 166);
            Txt_AddEN.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AddEN.MaxLength = 3;
            Txt_AddEN.Name = "Txt_AddEN";
            Txt_AddEN.Placeholder = "";
            Pnl_SendTo.SetRowSpan(Txt_AddEN, 2);
            Txt_AddEN.Size = new System.Drawing.Size(37, 22);
            Txt_AddEN.TabIndex = 57;
            Txt_AddEN.TextAlign = HorizontalAlignment.Center;
            Txt_AddEN.WordWrap = false;
            Txt_AddEN.Enter += new System.EventHandler(onFocusEnter);
            Txt_AddEN.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AddDS
            // 
            Txt_AddDS.Anchor = AnchorStyles.None;
            Txt_AddDS.ImeMode = ImeMode.Disable;
            Txt_AddDS.Location = new System.Drawing.Point(117, 166);
            Txt_AddDS.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AddDS.MaxLength = 3;
            Txt_AddDS.Name = "Txt_AddDS";
            Txt_AddDS.Placeholder = "";
            Pnl_SendTo.SetRowSpan(Txt_AddDS, 2);
            Txt_AddDS.Size = new System.Drawing.Size(37, 22);
            Txt_AddDS.TabIndex = 56;
            Txt_AddDS.TextAlign = HorizontalAlignment.Center;
            Txt_AddDS.WordWrap = false;
            Txt_AddDS.Enter += new System.EventHandler(onFocusEnter);
            Txt_AddDS.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_BoMTotal
            // 
            Txt_BoMTotal.Anchor = AnchorStyles.None;
            Txt_BoMTotal.ImeMode = ImeMode.Disable;
            Txt_BoMTotal.Location = new System.Drawing.Point(562, 124);
            Txt_BoMTotal.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_BoMTotal.MaxLength = 6;
            Txt_BoMTotal.Name = "Txt_BoMTotal";
            Txt_BoMTotal.Placeholder = "";
            Txt_BoMTotal.ReadOnly = true;
            Txt_BoMTotal.Size = new System.Drawing.Size(57, 22);
            Txt_BoMTotal.TabIndex = 53;
            Txt_BoMTotal.TextAlign = HorizontalAlignment.Center;
            Txt_BoMTotal.WordWrap = false;
            // 
            // Txt_BoMSV
            // 
            Txt_BoMSV.Anchor = AnchorStyles.None;
            Txt_BoMSV.ImeMode = ImeMode.Disable;
            Txt_BoMSV.Location = new System.Drawing.Point(442, 124);
            Txt_BoMSV.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_BoMSV.MaxLength = 3;
            Txt_BoMSV.Name = "Txt_BoMSV";
            Txt_BoMSV.Placeholder = "";
            Txt_BoMSV.Size = new System.Drawing.Size(37, 22);
            Txt_BoMSV.TabIndex = 51;
            Txt_BoMSV.TextAlign = HorizontalAlignment.Center;
            Txt_BoMSV.WordWrap = false;
            Txt_BoMSV.Enter += new System.EventHandler(onFocusEnter);
            Txt_BoMSV.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_BoMQA
            // 
            Txt_BoMQA.Anchor = AnchorStyles.None;
            Txt_BoMQA.ImeMode = ImeMode.Disable;
            Txt_BoMQA.Location = new System.Drawing.Point(377, 124);
            Txt_BoMQA.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_BoMQA.MaxLength = 3;
            Txt_BoMQA.Name = "Txt_BoMQA";
            Txt_BoMQA.Placeholder = "";
            Txt_BoMQA.Size = new System.Drawing.Size(37, 22);
            Txt_BoMQA.TabIndex = 50;
            Txt_BoMQA.TextAlign = HorizontalAlignment.Center;
            Txt_BoMQA.WordWrap = false;
            Txt_BoMQA.Enter += new System.EventHandler(onFocusEnter);
            Txt_BoMQA.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_BoMPD
            // 
            Txt_BoMPD.Anchor = AnchorStyles.None;
            Txt_BoMPD.ImeMode = ImeMode.Disable;
            Txt_BoMPD.Location = new System.Drawing.Point(312, 124);
            Txt_BoMPD.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_BoMPD.MaxLength = 3;
            Txt_BoMPD.Name = "Txt_BoMPD";
            Txt_BoMPD.Placeholder = "";
            Txt_BoMPD.Size = new System.Drawing.Size(37, 22);
            Txt_BoMPD.TabIndex = 49;
            Txt_BoMPD.TextAlign = HorizontalAlignment.Center;
            Txt_BoMPD.WordWrap = false;
            Txt_BoMPD.Enter += new System.EventHandler(onFocusEnter);
            Txt_BoMPD.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_BoMMT
            // 
            Txt_BoMMT.Anchor = AnchorStyles.None;
            Txt_BoMMT.ImeMode = ImeMode.Disable;
            Txt_BoMMT.Location = new System.Drawing.Point(247, 124);
            Txt_BoMMT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_BoMMT.MaxLength = 3;
            Txt_BoMMT.Name = "Txt_BoMMT";
            Txt_BoMMT.Placeholder = "";
            Txt_BoMMT.Size = new System.Drawing.Size(37, 22);
            Txt_BoMMT.TabIndex = 48;
            Txt_BoMMT.TextAlign = HorizontalAlignment.Center;
            Txt_BoMMT.WordWrap = false;
            Txt_BoMMT.Enter += new System.EventHandler(onFocusEnter);
            Txt_BoMMT.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_BoMEN
            // 
            Txt_BoMEN.Anchor = AnchorStyles.None;
            Txt_BoMEN.ImeMode = ImeMode.Disable;
            Txt_BoMEN.Location = new System.Drawing.Point(182, 124);
            Txt_BoMEN.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_BoMEN.MaxLength = 3;
            Txt_BoMEN.Name = "Txt_BoMEN";
            Txt_BoMEN.Placeholder = "";
            Txt_BoMEN.Size = new System.Drawing.Size(37, 22);
            Txt_BoMEN.TabIndex = 47;
            Txt_BoMEN.TextAlign = HorizontalAlignment.Center;
            Txt_BoMEN.WordWrap = false;
            Txt_BoMEN.Enter += new System.EventHandler(onFocusEnter);
            Txt_BoMEN.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_BoMDS
            // 
            Txt_BoMDS.Anchor = AnchorStyles.None;
            Txt_BoMDS.ImeMode = ImeMode.Disable;
            Txt_BoMDS.Location = new System.Drawing.Point(117, 124);
            Txt_BoMDS.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_BoMDS.MaxLength = 3;
            Txt_BoMDS.Name = "Txt_BoMDS";
            Txt_BoMDS.Placeholder = "";
            Txt_BoMDS.Size = new System.Drawing.Size(37, 22);
            Txt_BoMDS.TabIndex = 46;
            Txt_BoMDS.TextAlign = HorizontalAlignment.Center;
            Txt_BoMDS.WordWrap = false;
            Txt_BoMDS.Enter += new System.EventHandler(onFocusEnter);
            Txt_BoMDS.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AssemTotal
            // 
            Txt_AssemTotal.Anchor = AnchorStyles.None;
            Txt_AssemTotal.ImeMode = ImeMode.Disable;
            Txt_AssemTotal.Location = new System.Drawing.Point(562, 99);
            Txt_AssemTotal.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AssemTotal.MaxLength = 6;
            Txt_AssemTotal.Name = "Txt_AssemTotal";
            Txt_AssemTotal.Placeholder = "";
            Txt_AssemTotal.ReadOnly = true;
            Txt_AssemTotal.Size = new System.Drawing.Size(57, 22);
            Txt_AssemTotal.TabIndex = 44;
            Txt_AssemTotal.TextAlign = HorizontalAlignment.Center;
            Txt_AssemTotal.WordWrap = false;
            // 
            // Txt_AssemSV
            // 
            Txt_AssemSV.Anchor = AnchorStyles.None;
            Txt_AssemSV.ImeMode = ImeMode.Disable;
            Txt_AssemSV.Location = new System.Drawing.Point(442, 99);
            Txt_AssemSV.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AssemSV.MaxLength = 3;
            Txt_AssemSV.Name = "Txt_AssemSV";
            Txt_AssemSV.Placeholder = "";
            Txt_AssemSV.Size = new System.Drawing.Size(37, 22);
            Txt_AssemSV.TabIndex = 42;
            Txt_AssemSV.TextAlign = HorizontalAlignment.Center;
            Txt_AssemSV.WordWrap = false;
            Txt_AssemSV.Enter += new System.EventHandler(onFocusEnter);
            Txt_AssemSV.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AssemQA
            // 
            Txt_AssemQA.Anchor = AnchorStyles.None;
            Txt_AssemQA.ImeMode = ImeMode.Disable;
            Txt_AssemQA.Location = new System.Drawing.Point(377, 99);
            Txt_AssemQA.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AssemQA.MaxLength = 3;
            Txt_AssemQA.Name = "Txt_AssemQA";
            Txt_AssemQA.Placeholder = "";
            Txt_AssemQA.Size = new System.Drawing.Size(37, 22);
            Txt_AssemQA.TabIndex = 41;
            Txt_AssemQA.TextAlign = HorizontalAlignment.Center;
            Txt_AssemQA.WordWrap = false;
            Txt_AssemQA.Enter += new System.EventHandler(onFocusEnter);
            Txt_AssemQA.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AssemPD
            // 
            Txt_AssemPD.Anchor = AnchorStyles.None;
            Txt_AssemPD.ImeMode = ImeMode.Disable;
            Txt_AssemPD.Location = new System.Drawing.Point(312, 99);
            Txt_AssemPD.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AssemPD.MaxLength = 3;
            Txt_AssemPD.Name = "Txt_AssemPD";
            Txt_AssemPD.Placeholder = "";
            Txt_AssemPD.Size = new System.Drawing.Size(37, 22);
            Txt_AssemPD.TabIndex = 40;
            Txt_AssemPD.TextAlign = HorizontalAlignment.Center;
            Txt_AssemPD.WordWrap = false;
            Txt_AssemPD.Enter += new System.EventHandler(onFocusEnter);
            Txt_AssemPD.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AssemMT
            // 
            Txt_AssemMT.Anchor = AnchorStyles.None;
            Txt_AssemMT.ImeMode = ImeMode.Disable;
            Txt_AssemMT.Location = new System.Drawing.Point(247, 99);
            Txt_AssemMT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AssemMT.MaxLength = 3;
            Txt_AssemMT.Name = "Txt_AssemMT";
            Txt_AssemMT.Placeholder = "";
            Txt_AssemMT.Size = new System.Drawing.Size(37, 22);
            Txt_AssemMT.TabIndex = 39;
            Txt_AssemMT.TextAlign = HorizontalAlignment.Center;
            Txt_AssemMT.WordWrap = false;
            Txt_AssemMT.Enter += new System.EventHandler(onFocusEnter);
            Txt_AssemMT.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AssemEN
            // 
            Txt_AssemEN.Anchor = AnchorStyles.None;
            Txt_AssemEN.ImeMode = ImeMode.Disable;
            Txt_AssemEN.Location = new System.Drawing.Point(182, 99);
            Txt_AssemEN.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AssemEN.MaxLength = 3;
            Txt_AssemEN.Name = "Txt_AssemEN";
            Txt_AssemEN.Placeholder = "";
            Txt_AssemEN.Size = new System.Drawing.Size(37, 22);
            Txt_AssemEN.TabIndex = 38;
            Txt_AssemEN.TextAlign = HorizontalAlignment.Center;
            Txt_AssemEN.WordWrap = false;
            Txt_AssemEN.Enter += new System.EventHandler(onFocusEnter);
            Txt_AssemEN.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AssemDS
            // 
            Txt_AssemDS.Anchor = AnchorStyles.None;
            Txt_AssemDS.ImeMode = ImeMode.Disable;
            Txt_AssemDS.Location = new System.Drawing.Point(117, 99);
            Txt_AssemDS.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AssemDS.MaxLength = 3;
            Txt_AssemDS.Name = "Txt_AssemDS";
            Txt_AssemDS.Placeholder = "";
            Txt_AssemDS.Size = new System.Drawing.Size(37, 22);
            Txt_AssemDS.TabIndex = 37;
            Txt_AssemDS.TextAlign = HorizontalAlignment.Center;
            Txt_AssemDS.WordWrap = false;
            Txt_AssemDS.Enter += new System.EventHandler(onFocusEnter);
            Txt_AssemDS.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_InstTotal
            // 
            Txt_InstTotal.Anchor = AnchorStyles.None;
            Txt_InstTotal.ImeMode = ImeMode.Disable;
            Txt_InstTotal.Location = new System.Drawing.Point(562, 74);
            Txt_InstTotal.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_InstTotal.MaxLength = 6;
            Txt_InstTotal.Name = "Txt_InstTotal";
            Txt_InstTotal.Placeholder = "";
            Txt_InstTotal.ReadOnly = true;
            Txt_InstTotal.Size = new System.Drawing.Size(57, 22);
            Txt_InstTotal.TabIndex = 35;
            Txt_InstTotal.TextAlign = HorizontalAlignment.Center;
            Txt_InstTotal.WordWrap = false;
            // 
            // Txt_InstSV
            // 
            Txt_InstSV.Anchor = AnchorStyles.None;
            Txt_InstSV.ImeMode = ImeMode.Disable;
            Txt_InstSV.Location = new System.Drawing.Point(442, 74);
            Txt_InstSV.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_InstSV.MaxLength = 3;
            Txt_InstSV.Name = "Txt_InstSV";
            Txt_InstSV.Placeholder = "";
            Txt_InstSV.Size = new System.Drawing.Size(37, 22);
            Txt_InstSV.TabIndex = 33;
            Txt_InstSV.TextAlign = HorizontalAlignment.Center;
            Txt_InstSV.WordWrap = false;
            Txt_InstSV.Enter += new System.EventHandler(onFocusEnter);
            Txt_InstSV.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_InstQA
            // 
            Txt_InstQA.Anchor = AnchorStyles.None;
            Txt_InstQA.ImeMode = ImeMode.Disable;
            Txt_InstQA.Location = new System.Drawing.Point(377, 74);
            Txt_InstQA.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_InstQA.MaxLength = 3;
            Txt_InstQA.Name = "Txt_InstQA";
            Txt_InstQA.Placeholder = "";
            Txt_InstQA.Size = new System.Drawing.Size(37, 22);
            Txt_InstQA.TabIndex = 32;
            Txt_InstQA.TextAlign = HorizontalAlignment.Center;
            Txt_InstQA.WordWrap = false;
            Txt_InstQA.Enter += new System.EventHandler(onFocusEnter);
            Txt_InstQA.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_InstPD
            // 
            Txt_InstPD.Anchor = AnchorStyles.None;
            Txt_InstPD.ImeMode = ImeMode.Disable;
            Txt_InstPD.Location = new System.Drawing.Point(312, 74);
            Txt_InstPD.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_InstPD.MaxLength = 3;
            Txt_InstPD.Name = "Txt_InstPD";
            Txt_InstPD.Placeholder = "";
            Txt_InstPD.Size = new System.Drawing.Size(37, 22);
            Txt_InstPD.TabIndex = 31;
            Txt_InstPD.TextAlign = HorizontalAlignment.Center;
            Txt_InstPD.WordWrap = false;
            Txt_InstPD.Enter += new System.EventHandler(onFocusEnter);
            Txt_InstPD.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_InstMT
            // 
            Txt_InstMT.Anchor = AnchorStyles.None;
            Txt_InstMT.ImeMode = ImeMode.Disable;
            Txt_InstMT.Location = new System.Drawing.Point(247, 74);
            Txt_InstMT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_InstMT.MaxLength = 3;
            Txt_InstMT.Name = "Txt_InstMT";
            Txt_InstMT.Placeholder = "";
            Txt_InstMT.Size = new System.Drawing.Size(37, 22);
            Txt_InstMT.TabIndex = 30;
            Txt_InstMT.TextAlign = HorizontalAlignment.Center;
            Txt_InstMT.WordWrap = false;
            Txt_InstMT.Enter += new System.EventHandler(onFocusEnter);
            Txt_InstMT.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_InstEN
            // 
            Txt_InstEN.Anchor = AnchorStyles.None;
            Txt_InstEN.ImeMode = ImeMode.Disable;
            Txt_InstEN.Location = new System.Drawing.Point(182, 74);
            Txt_InstEN.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_InstEN.MaxLength = 3;
            Txt_InstEN.Name = "Txt_InstEN";
            Txt_InstEN.Placeholder = "";
            Txt_InstEN.Size = new System.Drawing.Size(37, 22);
            Txt_InstEN.TabIndex = 29;
            Txt_InstEN.TextAlign = HorizontalAlignment.Center;
            Txt_InstEN.WordWrap = false;
            Txt_InstEN.Enter += new System.EventHandler(onFocusEnter);
            Txt_InstEN.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_InstDS
            // 
            Txt_InstDS.Anchor = AnchorStyles.None;
            Txt_InstDS.ImeMode = ImeMode.Disable;
            Txt_InstDS.Location = new System.Drawing.Point(117, 74);
            Txt_InstDS.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_InstDS.MaxLength = 3;
            Txt_InstDS.Name = "Txt_InstDS";
            Txt_InstDS.Placeholder = "";
            Txt_InstDS.Size = new System.Drawing.Size(37, 22);
            Txt_InstDS.TabIndex = 28;
            Txt_InstDS.TextAlign = HorizontalAlignment.Center;
            Txt_InstDS.WordWrap = false;
            Txt_InstDS.Enter += new System.EventHandler(onFocusEnter);
            Txt_InstDS.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_OriginTotal
            // 
            Txt_OriginTotal.Anchor = AnchorStyles.None;
            Txt_OriginTotal.ImeMode = ImeMode.Disable;
            Txt_OriginTotal.Location = new System.Drawing.Point(562, 49);
            Txt_OriginTotal.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_OriginTotal.MaxLength = 6;
            Txt_OriginTotal.Name = "Txt_OriginTotal";
            Txt_OriginTotal.Placeholder = "";
            Txt_OriginTotal.ReadOnly = true;
            Txt_OriginTotal.Size = new System.Drawing.Size(57, 22);
            Txt_OriginTotal.TabIndex = 26;
            Txt_OriginTotal.TextAlign = HorizontalAlignment.Center;
            Txt_OriginTotal.Visible = false;
            Txt_OriginTotal.WordWrap = false;
            // 
            // Txt_OriginSV
            // 
            Txt_OriginSV.Anchor = AnchorStyles.None;
            Txt_OriginSV.ImeMode = ImeMode.Disable;
            Txt_OriginSV.Location = new System.Drawing.Point(442, 49);
            Txt_OriginSV.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_OriginSV.MaxLength = 3;
            Txt_OriginSV.Name = "Txt_OriginSV";
            Txt_OriginSV.Placeholder = "";
            Txt_OriginSV.Size = new System.Drawing.Size(37, 22);
            Txt_OriginSV.TabIndex = 24;
            Txt_OriginSV.TextAlign = HorizontalAlignment.Center;
            Txt_OriginSV.Visible = false;
            Txt_OriginSV.WordWrap = false;
            Txt_OriginSV.Enter += new System.EventHandler(onFocusEnter);
            Txt_OriginSV.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_OriginQA
            // 
            Txt_OriginQA.Anchor = AnchorStyles.None;
            Txt_OriginQA.ImeMode = ImeMode.Disable;
            Txt_OriginQA.Location = new System.Drawing.Point(377, 49);
            Txt_OriginQA.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_OriginQA.MaxLength = 3;
            Txt_OriginQA.Name = "Txt_OriginQA";
            Txt_OriginQA.Placeholder = "";
            Txt_OriginQA.Size = new System.Drawing.Size(37, 22);
            Txt_OriginQA.TabIndex = 23;
            Txt_OriginQA.TextAlign = HorizontalAlignment.Center;
            Txt_OriginQA.Visible = false;
            Txt_OriginQA.WordWrap = false;
            Txt_OriginQA.Enter += new System.EventHandler(onFocusEnter);
            Txt_OriginQA.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_OriginPD
            // 
            Txt_OriginPD.Anchor = AnchorStyles.None;
            Txt_OriginPD.ImeMode = ImeMode.Disable;
            Txt_OriginPD.Location = new System.Drawing.Point(312, 49);
            Txt_OriginPD.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_OriginPD.MaxLength = 3;
            Txt_OriginPD.Name = "Txt_OriginPD";
            Txt_OriginPD.Placeholder = "";
            Txt_OriginPD.Size = new System.Drawing.Size(37, 22);
            Txt_OriginPD.TabIndex = 22;
            Txt_OriginPD.TextAlign = HorizontalAlignment.Center;
            Txt_OriginPD.Visible = false;
            Txt_OriginPD.WordWrap = false;
            Txt_OriginPD.Enter += new System.EventHandler(onFocusEnter);
            Txt_OriginPD.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_OriginMT
            // 
            Txt_OriginMT.Anchor = AnchorStyles.None;
            Txt_OriginMT.ImeMode = ImeMode.Disable;
            Txt_OriginMT.Location = new System.Drawing.Point(247, 49);
            Txt_OriginMT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_OriginMT.MaxLength = 3;
            Txt_OriginMT.Name = "Txt_OriginMT";
            Txt_OriginMT.Placeholder = "";
            Txt_OriginMT.Size = new System.Drawing.Size(37, 22);
            Txt_OriginMT.TabIndex = 21;
            Txt_OriginMT.TextAlign = HorizontalAlignment.Center;
            Txt_OriginMT.Visible = false;
            Txt_OriginMT.WordWrap = false;
            Txt_OriginMT.Enter += new System.EventHandler(onFocusEnter);
            Txt_OriginMT.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_OriginEN
            // 
            Txt_OriginEN.Anchor = AnchorStyles.None;
            Txt_OriginEN.ImeMode = ImeMode.Disable;
            Txt_OriginEN.Location = new System.Drawing.Point(182, 49);
            Txt_OriginEN.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_OriginEN.MaxLength = 3;
            Txt_OriginEN.Name = "Txt_OriginEN";
            Txt_OriginEN.Placeholder = "";
            Txt_OriginEN.Size = new System.Drawing.Size(37, 22);
            Txt_OriginEN.TabIndex = 20;
            Txt_OriginEN.TextAlign = HorizontalAlignment.Center;
            Txt_OriginEN.Visible = false;
            Txt_OriginEN.WordWrap = false;
            Txt_OriginEN.Enter += new System.EventHandler(onFocusEnter);
            Txt_OriginEN.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_OriginDS
            // 
            Txt_OriginDS.Anchor = AnchorStyles.None;
            Txt_OriginDS.ImeMode = ImeMode.Disable;
            Txt_OriginDS.Location = new System.Drawing.Point(117, 49);
            Txt_OriginDS.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_OriginDS.MaxLength = 3;
            Txt_OriginDS.Name = "Txt_OriginDS";
            Txt_OriginDS.Placeholder = "";
            Txt_OriginDS.Size = new System.Drawing.Size(37, 22);
            Txt_OriginDS.TabIndex = 19;
            Txt_OriginDS.TextAlign = HorizontalAlignment.Center;
            Txt_OriginDS.Visible = false;
            Txt_OriginDS.WordWrap = false;
            Txt_OriginDS.Enter += new System.EventHandler(onFocusEnter);
            Txt_OriginDS.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AllTotal
            // 
            Txt_AllTotal.Anchor = AnchorStyles.None;
            Txt_AllTotal.ImeMode = ImeMode.Disable;
            Txt_AllTotal.Location = new System.Drawing.Point(562, 24);
            Txt_AllTotal.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AllTotal.MaxLength = 6;
            Txt_AllTotal.Name = "Txt_AllTotal";
            Txt_AllTotal.Placeholder = "";
            Txt_AllTotal.ReadOnly = true;
            Txt_AllTotal.Size = new System.Drawing.Size(57, 22);
            Txt_AllTotal.TabIndex = 17;
            Txt_AllTotal.TextAlign = HorizontalAlignment.Center;
            Txt_AllTotal.WordWrap = false;
            // 
            // Txt_AllSV
            // 
            Txt_AllSV.Anchor = AnchorStyles.None;
            Txt_AllSV.ImeMode = ImeMode.Disable;
            Txt_AllSV.Location = new System.Drawing.Point(442, 24);
            Txt_AllSV.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AllSV.MaxLength = 3;
            Txt_AllSV.Name = "Txt_AllSV";
            Txt_AllSV.Placeholder = "";
            Txt_AllSV.Size = new System.Drawing.Size(37, 22);
            Txt_AllSV.TabIndex = 15;
            Txt_AllSV.TextAlign = HorizontalAlignment.Center;
            Txt_AllSV.WordWrap = false;
            Txt_AllSV.Enter += new System.EventHandler(onFocusEnter);
            Txt_AllSV.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AllQA
            // 
            Txt_AllQA.Anchor = AnchorStyles.None;
            Txt_AllQA.ImeMode = ImeMode.Disable;
            Txt_AllQA.Location = new System.Drawing.Point(377, 24);
            Txt_AllQA.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AllQA.MaxLength = 3;
            Txt_AllQA.Name = "Txt_AllQA";
            Txt_AllQA.Placeholder = "";
            Txt_AllQA.Size = new System.Drawing.Size(37, 22);
            Txt_AllQA.TabIndex = 14;
            Txt_AllQA.TextAlign = HorizontalAlignment.Center;
            Txt_AllQA.WordWrap = false;
            Txt_AllQA.Enter += new System.EventHandler(onFocusEnter);
            Txt_AllQA.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AllPD
            // 
            Txt_AllPD.Anchor = AnchorStyles.None;
            Txt_AllPD.ImeMode = ImeMode.Disable;
            Txt_AllPD.Location = new System.Drawing.Point(312, 24);
            Txt_AllPD.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AllPD.MaxLength = 3;
            Txt_AllPD.Name = "Txt_AllPD";
            Txt_AllPD.Placeholder = "";
            Txt_AllPD.Size = new System.Drawing.Size(37, 22);
            Txt_AllPD.TabIndex = 13;
            Txt_AllPD.TextAlign = HorizontalAlignment.Center;
            Txt_AllPD.WordWrap = false;
            Txt_AllPD.Enter += new System.EventHandler(onFocusEnter);
            Txt_AllPD.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AllMT
            // 
            Txt_AllMT.Anchor = AnchorStyles.None;
            Txt_AllMT.ImeMode = ImeMode.Disable;
            Txt_AllMT.Location = new System.Drawing.Point(247, 24);
            Txt_AllMT.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AllMT.MaxLength = 3;
            Txt_AllMT.Name = "Txt_AllMT";
            Txt_AllMT.Placeholder = "";
            Txt_AllMT.Size = new System.Drawing.Size(37, 22);
            Txt_AllMT.TabIndex = 12;
            Txt_AllMT.TextAlign = HorizontalAlignment.Center;
            Txt_AllMT.WordWrap = false;
            Txt_AllMT.Enter += new System.EventHandler(onFocusEnter);
            Txt_AllMT.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Txt_AllEN
            // 
            Txt_AllEN.Anchor = AnchorStyles.None;
            Txt_AllEN.ImeMode = ImeMode.Disable;
            Txt_AllEN.Location = new System.Drawing.Point(182, 24);
            Txt_AllEN.Margin = new System.Windows.Forms.Padding(4, 1, 4, 1);
            Txt_AllEN.MaxLength = 3;
            Txt_AllEN.Name = "Txt_AllEN";
            Txt_AllEN.Placeholder = "";
            Txt_AllEN.Size = new System.Drawing.Size(37, 22);
            Txt_AllEN.TabIndex = 11;
            Txt_AllEN.TextAlign = HorizontalAlignment.Center;
            Txt_AllEN.WordWrap = false;
            Txt_AllEN.Enter += new System.EventHandler(onFocusEnter);
            Txt_AllEN.Leave += new System.EventHandler(onFocusLeave);
            // 
            // Lbl_Total
            // 
            Lbl_Total.Anchor = AnchorStyles.None;
            Lbl_Total.AutoSize = true;
            Lbl_Total.BackColor = System.Drawing.Color.Transparent;
            Lbl_Total.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Total;
            Lbl_Total.Location = new System.Drawing.Point(584, 0);
            Lbl_Total.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Lbl_Total.MinimumSize = new System.Drawing.Size(13, 0);
            Lbl_Total.Name = "Lbl_Total";
            Lbl_Total.Size = new System.Drawing.Size(13, 23);
            Lbl_Total.TabIndex = 8;
            // 
            // Lbl_Service
            // 
            Lbl_Service.Anchor = AnchorStyles.None;
            Lbl_Service.AutoSize = true;
            Lbl_Service.BackColor = System.Drawing.Color.Transparent;
            Lbl_Service.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Service;
            Lbl_Service.Location = new System.Drawing.Point(454, 0);
            Lbl_Service.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Lbl_Service.MinimumSize = new System.Drawing.Size(13, 0);
            Lbl_Service.Name = "Lbl_Service";
            Lbl_Service.Size = new System.Drawing.Size(13, 23);
            Lbl_Service.TabIndex = 6;
            // 
            // Lbl_Materials
            // 
            Lbl_Materials.Anchor = AnchorStyles.None;
            Lbl_Materials.AutoSize = true;
            Lbl_Materials.BackColor = System.Drawing.Color.Transparent;
            Lbl_Materials.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Materials;
            Lbl_Materials.Location = new System.Drawing.Point(259, 0);
            Lbl_Materials.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Lbl_Materials.MinimumSize = new System.Drawing.Size(13, 0);
            Lbl_Materials.Name = "Lbl_Materials";
            Lbl_Materials.Size = new System.Drawing.Size(13, 23);
            Lbl_Materials.TabIndex = 3;
            // 
            // Lbl_Engineer
            // 
            Lbl_Engineer.Anchor = AnchorStyles.None;
            Lbl_Engineer.AutoSize = true;
            Lbl_Engineer.BackColor = System.Drawing.Color.Transparent;
            Lbl_Engineer.LabelTypeId = DrawingManagementCommon.Lang.LabelId.Engineer;
            Lbl_Engineer.Location = new System.Drawing.Point(200, 0);
            Lbl_Engineer.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            Lbl_Engineer.Name = "Lbl_Engineer";
            Lbl_Engineer.Size = new System.Drawing.Size(0, 23);
            Lbl_Engineer.TabIndex = 2;
        }
    }
}
