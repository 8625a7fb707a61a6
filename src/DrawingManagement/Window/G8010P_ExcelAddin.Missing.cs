/*
 * Reports whether drawings can be opened: true only when the main form exists, is not disposed and
 * is enabled.
 */
using DrawingManagement.Common;
using DrawingManagementCommon.FormControl;

namespace DrawingManagement.Window
{
    public partial class G8010P_ExcelAddin : DmsBaseForm
    {
        /// <summary>
        /// 図面を開けるか（メイン画面が開いていて、モーダル画面などで操作不可になっていない）
        /// </summary>
        private bool isAvailable()
        {
            System.Windows.Forms.Form main = DmsCommand.GetInstance().GetMainForm();
            // A disabled main form, for example while a modal dialog is open, also yields false.
            return main != null && !main.IsDisposed && main.Enabled;
        }
    }
}
