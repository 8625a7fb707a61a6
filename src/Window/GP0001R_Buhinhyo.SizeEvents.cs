/*
 * Handles the form's resize and focus-leave events. When either the form or Lay_WorkBase changes
 * size, the detail area height is recalculated through adjustMeisaiHeight, and leaving the
 * drafting-date box rewrites its text through reEditDate. The parameterless constructor chains to
 * the record-ID constructor with null, so receiveRecordId ends up null.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Entity;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Util;
using DrawingManagementParking.Const;
using DrawingManagementParking.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表登録
    /// </summary>
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GP0001R_Buhinhyo() : this(null)
        {
        }

        /// <summary>
        /// Declared async but awaits nothing, so the height adjustment runs synchronously during
        /// each resize.
        /// </summary>
        private async void GP0001R_Buhinhyo_SizeChanged(object sender, EventArgs e)
        {
            adjustMeisaiHeight();
        }

        private async void Lay_WorkBase_SizeChanged(object sender, EventArgs e)
        {
            adjustMeisaiHeight();
        }

        /// <summary>
        /// Whatever the user typed is replaced by reEditDate's result as soon as focus leaves the
        /// box.
        /// </summary>
        private void Txt_DraftingDate_Leave(object sender, EventArgs e)
        {
            // 部品表作成日
            Txt_DraftingDate.Text = reEditDate(Txt_DraftingDate.Text, false);
        }
    }
}
