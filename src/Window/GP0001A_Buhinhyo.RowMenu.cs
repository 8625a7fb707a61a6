/*
 * Row-level menu and button handlers for the parts-list spread grid, plus the opening check for
 * the revision-history grid's right-click menu. Each handler reads the active row of Spr_Result
 * and drives shared helpers of this partial class. Copy flows record the origin row with
 * setCopyOriginByRowIdx before rowCopy runs. Row additions call addRow, which returns a detail id
 * rather than a row index, so the new row is found by scanning the MEISAI_ID column and skipping
 * group header rows. Grouping is switched off and back on around structural edits, then
 * resetMeisaiId runs. Any exception is reported through DmsSendException with the current user id
 * and this form's name.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DrawingManagementCommon.Data;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Util;
using DrawingManagementCommon.Error;

using DrawingManagementParking.Common;
using Stec.FormControl;
using Newtonsoft.Json;
using DmsCnst = DrawingManagementCommon.Const.DmsCommonConstValue;
using FarPoint.Win.Spread;
using DrawingManagementCommon.Error;
using NPOI.SS.Formula.Functions;
using Stec.Common;
using NPOI.XWPF.UserModel;
using System.Net.NetworkInformation;
using NPOI.SS.UserModel;

namespace DrawingManagementParking.Window {
    /// <summary>
    /// 部品表の画面
    /// </summary>
    public partial class GP0001A_Buhinhyo : DmsBaseForm {
        /// <summary>
        /// コピー元行を貼り付け
        /// </summary>
        private async void pasteCopyOriginRow() {
            try
            {
                int copyOriginRowIdx = this.getCopyOriginRowIdx();
                // The origin is recorded and copied only when getCopyOriginRowIdx returns zero or
                // more. Here rowCopy gets false, unlike the copy-add button, which passes true.
                if (copyOriginRowIdx > -1) {
                    this.setCopyOriginByRowIdx(copyOriginRowIdx);
                    this.rowCopy(false);
                }
            }
            catch (Exception ex)
            {
                // The method is async void, so no caller can await it. Exceptions are therefore
                // reported here instead of being rethrown.
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }

        // 選択行をコピー行追加
        private async void Btn_add_Copy_Click(object sender, EventArgs e) {
            try
            {
                SheetView activeSheet = this.Spr_Result.ActiveSheet;
                int orgRowIndex = activeSheet.ActiveRowIndex;
                // The origin must be recorded before addRow and rowCopy, because the copy is taken
                // from it.
                setCopyOriginByRowIdx(orgRowIndex);

                // The new row is created as a unit drawing only when the origin's KUMIZU cell text
                // is exactly "1".
                int tmpBuhinId = this.addRow(activeSheet.Cells[orgRowIndex, this.colIdx_KUMIZU].Text.Equals("1"));
                #region 検索＋画面表示処理
                int selectRowIndex = -1;
                // addRow returns a detail id, so the grid is scanned for the matching MEISAI_ID.
                // Group header rows are skipped because they are not detail rows.
                for (int i = 0; i < activeSheet.Rows.Count; i++) {
                    if (this.isGroupHeader(i)) { continue; }

                    if (int.Parse(activeSheet.Cells[i, colIdx_MEISAI_ID].Text) == tmpBuhinId) {
                        selectRowIndex = i;
                        break;
                    }
                }
                activeSheet.SetActiveCell(selectRowIndex, 0);
                this.rowCopy(true);

                // The copy's id is the origin id plus one half. For example, an origin id of 12
                // gives the copy 12.5, a value no integer id can hold.
                var copyBuhinId = double.Parse(activeSheet.Cells[orgRowIndex, colIdx_MEISAI_ID].Text) + 0.5;
                activeSheet.Cells[selectRowIndex, colIdx_MEISAI_ID].Text = copyBuhinId.ToString();
                // The copied row gets the revision mark produced by numberKaiteiNo.
                activeSheet.Cells[selectRowIndex, colIdx_KAITEI_KIGO].Text = this.numberKaiteiNo();

                // コピー元行が新規の場合は行削除　固定表示されていない行
                var currentStatus = activeSheet.Cells[orgRowIndex, colIdx_MEISAI_STATUS].Text;
                // An origin with status "0" gets delete state "1". Any other status gets delete
                // state "3".
                if (currentStatus.Equals("0")) {
                    this.setDeleteRow(orgRowIndex, "1");
                }
                else {
                    this.setDeleteRow(orgRowIndex, "3");
                }
                // Grouping is rebuilt after the edits, and the ids are reset with false. Focus
                // then returns to the origin row, whose index was captured before the edits.
                this.groupOffSpread();
                this.groupOnSpread();
                this.resetMeisaiId(false);
                activeSheet.SetActiveCell(orgRowIndex, 0);

                #endregion 検索＋画面表示処理
            }
                        catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);

            }

        }
        /// <summary>
        /// 行削除取消ボタンクリック処理
        /// </summary>
        private async void Btn_Row_Delete_Click(object sender, EventArgs e) {
            try
            {
                SheetView activeSheet = this.Spr_Result.ActiveSheet;
                // 削除状態によりステータス変更
                Boolean flg;
                // Active status "1" is cancelled back to "0", and any other status is cancelled to
                // "2". Both calls pass false.
                if (activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_MEISAI_STATUS].Text.Equals("1")) {
                    this.deleteCancel("0", false);
                }
                else {
                    this.deleteCancel("2", false);
                }
                // The id is read from the row just below the active row. This happens after
                // deleteCancel runs and before grouping is removed, and the grid row holding that
                // id is then removed.
                int delId = int.Parse(activeSheet.Cells[activeSheet.ActiveRowIndex + 1, colIdx_MEISAI_ID].Text);
                // group解除
                this.groupOffSpread();
                //削除中部品表の非表示
                for (int i = 0; i < activeSheet.Rows.Count; i++) {
                    // The break means only the first row with that id is removed.
                    if (int.Parse(activeSheet.Cells[i, colIdx_MEISAI_ID].Value.ToString()) == delId) {
                        activeSheet.Rows[i].Remove();
                        break;
                    }
                }

                // group処理
                this.groupOnSpread();
                // This button resets ids with false, while the unit-copy button passes true.
                this.resetMeisaiId(false);

            }
                        catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);

            }
        }
        /// <summary>
        /// 行削除　　
        /// </summary>
        private async void Btn_RowDelet_Click(object sender, EventArgs e) {
            try
            {
                SheetView activeSheet = this.Spr_Result.ActiveSheet;
                // Delete state "2" is used when the displayed revision is "0" or the row has no
                // revision mark. Otherwise state "4" is used, so rows in a live revision are
                // marked differently.
                if (displayKaiteiNo.Equals("0") || string.IsNullOrEmpty(activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_KAITEI_KIGO].Text)) {
                    this.setDeleteRow(activeSheet.ActiveRowIndex, "2");
                }
                else {
                    this.setDeleteRow(activeSheet.ActiveRowIndex, "4");
                }
            }
                        catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);

            }
        }
        /// <summary>
        /// 削除取消
        /// </summary>
        private async void Btn_Delete_Cancel_Click(object sender, EventArgs e) {
            try
            {
                SheetView activeSheet = this.Spr_Result.ActiveSheet;
                // Both branches restore status "0". Only rows whose status is currently "2" pass
                // true to deleteCancel.
                if (activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_MEISAI_STATUS].Text.Equals("2")) {
                    this.deleteCancel("0", true);
                }
                else {
                    this.deleteCancel("0", false);
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// 行挿入　　
        /// </summary>
        private async void Btn_Row_up_Click(object sender, EventArgs e) {
            try
            {
                SheetView activeSheet = this.Spr_Result.ActiveSheet;
                // After getMeisai runs for the active row, the part, material and raw-size cells
                // return to their default back colour.
                this.getMeisai(activeSheet.ActiveRowIndex, true, false);
                activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_BUHIN].ResetBackColor();
                activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_ZAISHITSU].ResetBackColor();
                activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_SOZAI_SUNPOU].ResetBackColor();

            }
                        catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);

            }
        }
        /// <summary>
        /// 組図としてコピー行追加
        /// </summary>
        private async void Btn_Unit_Copy_Click(object sender, EventArgs e) {
            try
            {
                SheetView activeSheet = this.Spr_Result.ActiveSheet;
                this.setCopyOriginByRowIdx(activeSheet.ActiveRowIndex);

                // Unlike the copy-add button, the new row here is always created as a unit
                // drawing.
                int newBuhinId = this.addRow(true);
                for (int i = 0; i < activeSheet.Rows.Count; i++) {
                    if (this.isGroupHeader(i)) { continue; }

                    if (int.Parse(activeSheet.Cells[i, colIdx_MEISAI_ID].Text) == newBuhinId) {
                        // Moving the active row to the new row makes rowCopy(false) write into it.
                        activeSheet.ActiveRowIndex = i;
                        break;
                    }
                }
                this.rowCopy(false);

                // コピー元行を検索
                int orgRowIndex = -1;
                // The origin is looked up again by copyOriginalMeisaiId rather than by the index
                // taken before addRow.
                for (int i = 0; i < activeSheet.Rows.Count; i++) {
                    if (this.isGroupHeader(i)) { continue; }

                    if (int.Parse(activeSheet.Cells[i, colIdx_MEISAI_ID].Text) == this.copyOriginalMeisaiId) {
                        orgRowIndex = i;
                        break;
                    }
                }
                // The origin is marked with delete state "2", and ids are then reset with true.
                this.setDeleteRow(orgRowIndex, "2");
                this.resetMeisaiId(true);
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);
            }
        }
        /// <summary>
        /// 図面参照
        /// </summary>
        private async void ButtonSankou_Click(object sender, EventArgs e) {
            try
            {
                SheetView activeSheet = this.Spr_Result.ActiveSheet;
                // The record id identifies the target parts list, and the drawing number is passed
                // to any new window created for it.
                String recordId = activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_RECORD_ID].Text;
                String　zuban = activeSheet.Cells[activeSheet.ActiveRowIndex, colIdx_Zuban].Text;

                G0002P_Main mainForm = (G0002P_Main)this.getMainForm(this);
                bool flg = false;
                if (mainForm != null) {
                    // Open, undisposed parts-list child windows of the main form are checked.
                    // Every one whose PARAM_ID equals the record id is activated.
                    foreach (DmsBaseForm frm in mainForm.ChildWindows) {
                        if (frm.GamenId == DmsCnst.FormId.GP0001A && (!frm.IsDisposed)) {
                            if (frm is GP0001A_Buhinhyo && recordId == ((GP0001A_Buhinhyo)frm).PARAM_ID) {
                                flg = true;
                                frm.Activate();
                            }
                        }
                    }
                }

                // A new window is shown only when no match was found. This includes the case where
                // no main form was obtained, in which mainForm is passed as null.
                if (!flg) {
                    GP0001A_Buhinhyo drawingPickupForm = new GP0001A_Buhinhyo(recordId, zuban);
                    drawingPickupForm.ShowForm(mainForm, false);

                }

            }
                        catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, this.Name);

            }
        }

        /// <summary>
        /// 変更履歴のバーコードに対して、右クリックメニュー
        /// </summary>
        private async void ContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            try
            {
                SheetView activeSheet = this.Spr_Kaitei.ActiveSheet;

                // The menu is suppressed for read-only access, for a displayed revision of "0",
                // and when several revision rows are selected.
                if (this.isAccessReadOnly() || this.isReadOnly) {
                    e.Cancel = true;
                    return;
                }

                if (displayKaiteiNo.Equals("0")){
                    e.Cancel = true;
                    return;
                }

                if (this.isMultiRow(this.Spr_Kaitei)){
                    //複数情報なら
                    e.Cancel = true;
                    return;
                }
  

                ContextMenuStrip menu = (ContextMenuStrip)sender;
                // Both items are re-enabled on each opening. The second item is disabled when the
                // revision grid has no rows.
                menu.Items[0].Enabled = true;
                menu.Items[1].Enabled = true;
                if (activeSheet.Rows.Count == 0) {
                    menu.Items[1].Enabled = false;
                }
            }
            catch (Exception ex)
            {
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId,this.Name);
            }
        }
    }
}
