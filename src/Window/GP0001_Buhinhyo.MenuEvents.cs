/*
 * Handles the context-menu and button events of the parts-list form, working on the active row of
 * the Spr_Result spread or the Spr_Kaitei revision spread. Each handler reads cells of that row,
 * passes string status codes such as "0", "2" or "4" to partial-class helpers (deleteCancel,
 * setDeleteRow, addRow, rowCopy, getMeisai), and then renumbers IDs with resetMeisaiId or
 * reorderKaiteiMeisaiId. The only await in every handler is inside its catch, so the body runs
 * synchronously on the UI thread. Any exception is passed to DmsSendException.doAsync with the
 * user ID and the form name instead of leaving the async void handler.
 */
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using Newtonsoft.Json;
using Stec.FormControl.Spread;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0001_Buhinhyo : DmsBaseForm
    {
        private async void menustrip_deleteMeisai_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = Spr_Result.ActiveSheet;

                // Status "1" calls deleteCancel with "0"; any other status calls it with "2". The
                // second argument is false in both cases.
                if (sheet.Cells[sheet.ActiveRowIndex, this.colIdx_MEISAI_STATUS].Text.Equals("1"))
                {
                    this.deleteCancel("0", false);
                }
                else
                {
                    this.deleteCancel("2", false);
                }

                // The ID comes from the row after the active row, not from the active row itself.
                // Because the search below matches on this value, the row removed is the one that
                // carries that ID.
                int selectedMeisaiIndex = int.Parse(sheet.Cells[sheet.ActiveRowIndex + 1, this.colIdx_MEISAI_ID].Text);

                // The search and the removal run between groupOffSpread and groupOnSpread, so the
                // index i refers to the ungrouped sheet. Only the first row whose ID matches is
                // removed.
                this.groupOffSpread();

                for (int i = 0; i < sheet.Rows.Count; i++)
                {
                    if (int.Parse(sheet.Cells[i, this.colIdx_MEISAI_ID].Value.ToString()) == selectedMeisaiIndex)
                    {
                        sheet.Rows[i].Remove();
                        break;
                    }
                }

                this.groupOnSpread();
                // IDs are renumbered after the removal, so the remaining rows no longer keep the
                // gap left by the removed ID.
                this.resetMeisaiId(false);
                sheet = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }



        /// <summary>
        /// 図番改訂風コンテキストメニュー
        /// 子図番行削除クリックイベント
        /// </summary>
        private async void menustrip_deleteCopy_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = Spr_Result.ActiveSheet;

                // Example: with displayKaiteiNo "0", or an empty revision-symbol cell, the row is
                // marked "2". With displayKaiteiNo "3" and a symbol present, it is marked "4".
                if (this.displayKaiteiNo.Equals("0") 
                    || String.IsNullOrEmpty(sheet.Cells[sheet.ActiveRowIndex, this.colIdx_KAITEI_KIGO].Text))
                {
                    this.setDeleteRow(sheet.ActiveRowIndex, "2");
                }
                else
                {
                    this.setDeleteRow(sheet.ActiveRowIndex, "4");
                }

                sheet = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 図番改訂風コンテキストメニュー
        /// 行削除キャンセルクリックイベント
        /// </summary>
        private async void menustrip_deleteCopyCancel_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = Spr_Result.ActiveSheet;

                // Both branches set status "0". Only the flag differs: it is true when the row's
                // current status is "2".
                if (sheet.Cells[sheet.ActiveRowIndex, this.colIdx_MEISAI_STATUS].Text.Equals("2"))
                {
                    this.deleteCancel("0", true);
                }
                else
                {
                    this.deleteCancel("0", false);
                }

                sheet = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 材質行削除クリックイベント
        /// </summary>
        private async void menustrip_deleteMaterial_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = Spr_Result.ActiveSheet;

                // getMeisai is called for the active row with (true, false). The part, material
                // and stock-size cells of that row then have their back colour reset.
                this.getMeisai(sheet.ActiveRowIndex, true, false);
                sheet.Cells[sheet.ActiveRowIndex, this.colIdx_BUHIN].ResetBackColor();
                sheet.Cells[sheet.ActiveRowIndex, this.colIdx_ZAISHITSU].ResetBackColor();
                sheet.Cells[sheet.ActiveRowIndex, this.colIdx_SOZAI_SUNPOU].ResetBackColor();

                sheet = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 行複写クリックイベント
        /// </summary>
        private async void menustrip_copy_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = Spr_Result.ActiveSheet;

                // The copy origin is recorded before addRow. addRow(true) returns the new row's
                // detail ID, and that ID is used to locate the new row.
                this.setCopyOriginByRowIdx(sheet.ActiveRowIndex);

                int newMeisaiId = this.addRow(true);

                // 行追加後、追加した明細IDを持つ行がアクティブな行になるように調整する
                for (int i = 0; i < sheet.Rows.Count; i++)
                {
                    // Group header rows are skipped before the ID cell is parsed with int.Parse.
                    if (!this.isGroupHeader(i))
                    {
                        if (int.Parse(sheet.Cells[i, this.colIdx_MEISAI_ID].Text) == newMeisaiId)
                        {
                            // The new row is made active before rowCopy runs, so rowCopy works on
                            // the added row.
                            sheet.ActiveRowIndex = i;
                            break;
                        }
                    }
                }

                this.rowCopy(false);

                // The value stays at -1 if no row carries copyOriginalMeisaiId, and -1 is then
                // passed to setDeleteRow.
                int copyOriginalOnActiveRowIndex = -1;

                for (int i = 0; i < sheet.Rows.Count; i++)
                {
                    if (!this.isGroupHeader(i))
                    {
                        if (int.Parse(sheet.Cells[i, this.colIdx_MEISAI_ID].Text) == this.copyOriginalMeisaiId)
                        {
                            copyOriginalOnActiveRowIndex = i;
                            break;
                        }
                    }
                }

                // After the copy, the origin row is marked with status "2" and every detail ID is
                // renumbered through resetMeisaiId(true).
                this.setDeleteRow(copyOriginalOnActiveRowIndex, "2");
                this.resetMeisaiId(true);

                sheet = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 選択行のレコードの画面を開くクリックイベント
        /// </summary>
        private async void menustrip_undo_Click(object sender, EventArgs e)
        {
            try
            {
                // If the main form is not found, parent is null. The search for an open form is
                // then skipped, and a new form is always shown.
                G0002P_Main parent = (G0002P_Main)this.getMainForm(this);
                string recordId = Spr_Result.ActiveSheet.Cells[Spr_Result.ActiveSheet.ActiveRowIndex, this.colIdx_RECORD_ID].Text;

                // 同一条件で画面が開いている場合は、
                // 既存の画面をアクティブにして、新規の子画面を起動しない
                var isExistForm = false;
                if (parent != null)
                {
                    // A window matches when it is a PARKING_INPUT form that is not disposed, is a
                    // GP0001_Buhinhyo, and has the same PARAM_ID. The loop does not break, so
                    // every matching window is activated.
                    foreach (var cf in parent.ChildWindows)
                    {
                        if (cf.GamenId == DmsCommonConstValue.FormId.PARKING_INPUT)
                        {
                            if (!cf.IsDisposed)
                            {
                                if (cf is GP0001_Buhinhyo && recordId == ((GP0001_Buhinhyo)cf).PARAM_ID)
                                {
                                    isExistForm = true;
                                    ((Form)cf).Activate();
                                }
                            }
                        }
                    }
                }

                if (!isExistForm)
                {
                    // A new form for the record ID is created only when no open window matched.
                    var next = new GP0001_Buhinhyo(recordId);
                    next.ShowForm(parent, false);
                }

                //初期化呼出
                this.initUndoAction();

            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// コンテキストメニュー開く前処理
        /// </summary>
        private async void menustrip_Meisai_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // This menu works on the revision spread Spr_Kaitei, not on Spr_Result.
                FarPoint.Win.Spread.SheetView sheet = Spr_Kaitei.ActiveSheet;

                // Opening is cancelled in three cases: the form is read-only, displayKaiteiNo is
                // "0", or more than one row is selected in Spr_Kaitei.
                if (this.isAccessReadOnly() || this.isReadOnly)
                {
                    e.Cancel = true;
                    return;
                }

                if (this.displayKaiteiNo.Equals("0"))
                {
                    e.Cancel = true;
                    return;
                }

                if (this.isMultiRow(this.Spr_Kaitei))
                {
                    e.Cancel = true;
                    return;
                }


                // デフォルトは、全項目を有効にする
                ContextMenuStrip menu = (ContextMenuStrip)sender;
                // Both items are re-enabled each time the menu opens, because the Enabled state
                // from the previous opening stays on the items.
                menu.Items[0].Enabled = true;
                menu.Items[1].Enabled = true;

                // 行が存在しない場合は、2番目の項目を無効化する
                if (sheet.Rows.Count == 0)
                {
                    // With an empty revision spread only item 0 stays enabled.
                    menu.Items[1].Enabled = false;
                }

                sheet = null;
                menu = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        
        /// <summary>
        /// ＢＯＭ・明細改訂風コンテキストメニュー
        /// 「新規改訂」クリックイベント（改訂を新規追加する）
        /// 改訂スプレッドに新規行を追加する
        /// </summary>
        private async void menustrip_newKaitei_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = Spr_Kaitei.ActiveSheet;
                ((StecSpread)Spr_Kaitei).AddRows(1);
                sheet.Cells[sheet.RowCount - 1, this.colIdx_Kaitei_No].Value = this.displayKaiteiNo;
                // The new row's ID is set to the row count, for example 3 when the spread now has
                // three rows. reorderKaiteiMeisaiId then renumbers every row.
                sheet.Cells[sheet.RowCount - 1, this.colIdx_Kaitei_Meisai_ID].Value = sheet.RowCount;
                sheet.Cells[sheet.RowCount - 1, this.colIdx_Kaitei_Date].Value = DateTime.Today.ToString("yyyy/MM/dd");
                sheet.Cells[sheet.RowCount - 1, this.colIdx_Kaitei_Name].Value = UserInfo.GetInstance().UserName;
                // Example: displayKaiteiNo "5" gives the symbol "05-". A non-numeric value makes
                // int.Parse throw, and the catch handles it.
                sheet.Cells[sheet.RowCount - 1, this.colIdx_Kaitei_kaitei_Kigou].Value = int.Parse(this.displayKaiteiNo).ToString("00") + "-";
                this.reorderKaiteiMeisaiId();
                sheet = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// ＢＯＭ・明細改訂風コンテキストメニュー
        /// 「行削除」クリックイベント（改訂を削除する）
        /// 改訂スプレッドからアクティブな行削除して、明細IDを振り直す
        /// </summary>
        private async void menustrip_deleteKaitei_Click(object sender, EventArgs e)
        {
            try
            {
                FarPoint.Win.Spread.SheetView sheet = Spr_Kaitei.ActiveSheet;
                // The active row is removed and the remaining rows are renumbered, so the IDs stay
                // in sequence.
                sheet.RemoveRows(sheet.ActiveRowIndex, 1);
                this.reorderKaiteiMeisaiId();
                sheet = null;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 更新・出力クリックイベント
        /// </summary>
        private async void btn_Out_Click(object sender, EventArgs e)
        {
            try
            {
                // The result of registData is not checked. isUpdated is set even when registData
                // returns false, but not when it throws.
                this.registData(false);
                this.isUpdated = true;
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 一行改訂クリックイベント
        /// </summary>
        private async void btn_Kaiten_Click(object sender, EventArgs e)
        {
            try
            {
                // When registData(true) returns false, the form stays open and isUpdated is left
                // unchanged.
                if (!this.registData(true))
                {
                    return;
                }

                this.isUpdated = true;
                this.Close();
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
