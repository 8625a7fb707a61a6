/*
 * Builds the parking version of the G0006_Shonin list form. When loadShinseiGamen runs, it takes
 * the REQUEST_ID of the selected grid row, creates a G0007P_Shinsei form for it, and shows that
 * form modally only if G0002P_Main.openG0007 returns true. Afterwards the child's isRefresh value
 * becomes the inherited isRefresh, and when it is true the search runs again. Errors are sent to
 * DmsSendException.
 */
using DrawingManagementCommon.Error;
using DrawingManagementCommon.Data;
using DrawingManagementParking.Common;
using System;
using System.Data;
using System.Windows.Forms;
using DrawingManagement.Window;
using DrawingManagementParking.Window;
using DrawingManagementCommon.Util;
using FarPoint.Win.Spread;
using DrawingManagementCommon;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// Parking Window of G0006_Shonin
    /// </summary>
    public class G0006P_Shonin : DrawingManagement.Window.G0006_Shonin
    {
        private System.ComponentModel.IContainer components = null;

        public G0006P_Shonin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Open Shinsei Parking window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override async void loadShinseiGamen(object sender, System.EventArgs e)
        {

            try
            {
                // Acquisition line number and Do not acquire the unselected state.
                SheetView sheet = this.Spr_Result.ActiveSheet;
                // With no row selected, indexing [0] throws and the catch reports it. The sheet
                // row index is used directly as the row of shoninStatusList, so both must keep the
                // same order.
                int index = sheet.GetSelections()[0].Row;
                // Acquisition row information
                DataRow row = shoninStatusList.Rows[index];
                // Acquisition application number
                string requestID = row["REQUEST_ID"].ToString();
                // Instantiate Shinsei 申請画面クラスをインスタンス化
                G0007P_Shinsei shinsei = new G0007P_Shinsei(requestID);
                // Only the G0002P_Main helper is disposed here. The shinsei form stays alive so
                // its isRefresh can still be read below.
                using (G0002P_Main G0002 = new G0002P_Main())
                {
                    // Judgment of data existence
                    if (G0002.openG0007(shinsei))
                    {
                        // Shinsei drawing application screen
                        shinsei.ShowDialog(this);
                    }
                }
                // Refresh flag
                isRefresh = shinsei.isRefresh;
                // Data refresh
                if (isRefresh)
                {
                    // Btn_Search is passed as the sender so the inherited search handler runs as
                    // if the button were clicked.
                    searchShoninStatusList(Btn_Search, new System.EventArgs());
                }
                // The form is disposed only after its isRefresh value has been copied.
                shinsei.Dispose();
            }
            catch (Exception ex)
            {
                // Output error information and send mail.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// Keyboard event processing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception ex)
            {
                // Errors from shortcut keys are shown on screen instead of going to
                // DmsSendException.
                base.ShowException(ex);
            }

        }

        /// <summary>
        /// Resource release processing by GC
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// KeyPreview lets Form_KeyDown see keys before child controls do. Single selection with
        /// row units means GetSelections()[0] is the one chosen row.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer enhancedColumnHeaderRenderer1 = new FarPoint.Win.Spread.CellType.EnhancedColumnHeaderRenderer();
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // Spr_Result_Sheet1
            // 
            this.Spr_Result_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.Spr_Result_Sheet1.ColumnFooter.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooter.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ColumnFooter.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Locked = false;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ColumnFooterSheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ColumnHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.Renderer = enhancedColumnHeaderRenderer1;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.ColumnHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ColumnHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
            this.Spr_Result_Sheet1.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.Parent = "FilterBarDefault";
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.FilterBar.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.Locked = false;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.FilterBarHeaderStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.OperationMode = FarPoint.Win.Spread.OperationMode.SingleSelect;
            this.Spr_Result_Sheet1.RowHeader.Columns.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Locked = false;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.RowHeader.DefaultStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.RowHeader.Rows.Default.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.RowHeader.Visible = false;
            this.Spr_Result_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
            this.Spr_Result_Sheet1.SelectionUnit = FarPoint.Win.Spread.Model.SelectionUnit.Row;
            this.Spr_Result_Sheet1.SheetCornerStyle.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.General;
            this.Spr_Result_Sheet1.SheetCornerStyle.Locked = false;
            this.Spr_Result_Sheet1.SheetCornerStyle.NoteIndicatorColor = System.Drawing.Color.Red;
            this.Spr_Result_Sheet1.SheetCornerStyle.Parent = "RowHeaderDefault";
            this.Spr_Result_Sheet1.SheetCornerStyle.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.General;
            this.Spr_Result_Sheet1.SheetCornerStyle.VisualStyles = FarPoint.Win.VisualStyles.Auto;
            this.Spr_Result_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // enhancedColumnHeaderRenderer1
            // 
            enhancedColumnHeaderRenderer1.ActiveBackgroundColor = System.Drawing.SystemColors.Control;
            enhancedColumnHeaderRenderer1.Name = "enhancedColumnHeaderRenderer1";
            enhancedColumnHeaderRenderer1.NormalBackgroundColor = System.Drawing.SystemColors.Control;
            enhancedColumnHeaderRenderer1.NormalGridLineColor = System.Drawing.SystemColors.ControlDark;
            enhancedColumnHeaderRenderer1.PictureZoomEffect = false;
            enhancedColumnHeaderRenderer1.SelectedActiveBackgroundColor = System.Drawing.SystemColors.Control;
            enhancedColumnHeaderRenderer1.SelectedBackgroundColor = System.Drawing.SystemColors.Control;
            enhancedColumnHeaderRenderer1.SelectedGridLineColor = System.Drawing.SystemColors.Control;
            enhancedColumnHeaderRenderer1.TextRotationAngle = 0D;
            enhancedColumnHeaderRenderer1.VisualStyles = FarPoint.Win.VisualStyles.Off;
            enhancedColumnHeaderRenderer1.ZoomFactor = 1F;
            // 
            // G0006P_Shonin
            // 
            this.ClientSize = new System.Drawing.Size(1104, 614);
            this.Font = new System.Drawing.Font("メイリオ", 9F);
            this.KeyPreview = true;
            this.Name = "G0006P_Shonin";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.Spr_Result_Sheet1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
