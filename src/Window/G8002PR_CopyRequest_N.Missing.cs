/*
 * Shows a wait cursor on one control while a using block runs: the constructor switches it on, and
 * Dispose puts back the cursor the control had before.
 */
using System;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;

namespace DrawingManagementParking.Window
{
    public partial class G8002PR_CopyRequest_N : DmsBaseForm
    {
        /// <summary>
        /// using の間だけ画面に待ち（回転）カーソルを出し、終わったら元のカーソルへ戻す。
        /// </summary>
        private sealed class LoadingCircleManager : IDisposable
        {
            private readonly Control target;
            private readonly Cursor before;

            public LoadingCircleManager(Control target)
            {
                this.target = target;
                // Saved before the cursor is changed, so that Dispose can restore it.
                before = target.Cursor;
                target.UseWaitCursor = true;
                target.Cursor = Cursors.WaitCursor;
            }

            public void Dispose()
            {
                // UseWaitCursor is cleared first, because while it is set the wait cursor stays in
                // place.
                target.UseWaitCursor = false;
                target.Cursor = before;
            }
        }
    }
}
