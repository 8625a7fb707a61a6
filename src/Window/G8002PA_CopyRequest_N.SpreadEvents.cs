/*
 * Handles events for the copy-request form's detail spreadsheet, its buttons, and the form's Shown
 * and FormClosing events, with the work passed to the helper object fnc. The handlers share the
 * form state meisai, colIdxList, header, gamenMode, isShow and isUpdated, and meisai is read with
 * the sheet's row numbers. A cell edit runs in a fixed order: EditModeStarting removes the
 * drawing-number indent, EditModeOn records the original data, and EditModeOff validates the
 * input, looks up document info and adds the indent back. Most handlers catch exceptions and pass
 * them to ShowException, so one failure does not end the event loop.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.Model;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Common;
using DrawingManagementParking.Data;

namespace DrawingManagementParking.Window
{
    public partial class G8002PA_CopyRequest_N : DmsBaseForm
    {
        /// <summary>
        /// データ変更時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ</param>
        private void datamodel_Changed(object sender, SheetDataModelEventArgs e)
        {
            // Only DataChanged events are logged; other model event types do nothing here.
            if (e.Type == SheetDataModelEventType.DataChanged)
            {
                // An index of -1 is skipped, so GetValue and the meisai lookup run only for a real
                // cell position.
                if (e.Row != -1 && e.Column != -1) System.Console.WriteLine(string.Format("Row={0} Column={1} Value={2} Type={3}", e.Row, e.Column, Spr_Detail.ActiveSheet.GetValue(e.Row, e.Column), e.Type));
                if (e.Row != -1)
                {
                    // Assumes meisai is in the same order as the sheet rows: sheet row 3 reads
                    // meisai[3].
                    CopyRequestMeisaiInfo m = meisai[e.Row];
                    System.Console.WriteLine(string.Format("Row {0} : ID - {1} / ZUBAN - {2} / SAGYO - {3} / STATUS - {4} / TYPE - {5}", e.Row, m.RECORD_ID, m.ZUBAN, m.SAGYO, m.STATUS, m.DOCUMENT_TYPE));
                }
            }
        }

        /// <summary>
        /// 編集モード開始時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ</param>
        private void Spd_Detail_EditModeOn(object sender, EventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                // The original values are captured when editing begins, so later steps can compare
                // them with what the user typed.
                fnc.getOriginData(sheet, colIdxList, meisai);
                Spr_Detail.AutoClipboard = true;
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// 編集モード開始前処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ</param>
        private void Spr_Detail_EditModeStarting(object sender, EditModeStartingEventArgs e)
        {
            try
            {
                SheetView sheet = Spr_Detail.ActiveSheet;
                // This runs before EditModeOn, so the user edits the drawing number without its
                // indent.
                fnc.delIndentZuban(sheet, colIdxList, meisai);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// 編集モード終了時処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ</param>
        private void Spd_Detail_EditModeOff(object sender, EventArgs e)
        {
            try
            {
                // The order matters: the input is checked first, document info is fetched for the
                // checked values, and the indent is added back last, after both steps have used
                // the value as edited.
                Spr_Detail.AutoClipboard = false;
                SheetView sheet = Spr_Detail.ActiveSheet;
                fnc.checkSpreadInput(sheet, colIdxList, meisai);
                fnc.getDocumentInfo(this, sheet, colIdxList, header, meisai, false);
                fnc.addIndentZuban(sheet, colIdxList, meisai);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// 設定ボタン(ギア)が押されたとき：共通設定画面を開く
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ</param>
        private void Img_Config_Click(object sender, EventArgs e)
        {
            try
            {
                fnc.Img_Config_Clic();
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 行追加ボタンが押されたとき
        /// → List に 1行追加して、Sheet に反映
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ</param>
        private void Btn_AddRow_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the list is changed here; no sheet method is called in this handler.
                meisai.Add(new CopyRequestMeisaiInfo());
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 行削除ボタンが押されたとき
        /// → List から最終行を1行削除して、Sheet に反映
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントハンドラ</param>
        private void Btn_DelLastRow_Click(object sender, EventArgs e)
        {
            try
            {
                if (meisai.Count > 0)
                {
                    int delIdx = meisai.Count - 1;
                    // The row's processing type is read before RemoveAt, because the row is gone
                    // afterwards.
                    string preShori = meisai[delIdx].SHORI_KBN;
                    meisai.RemoveAt(delIdx);
                    Spr_Detail.ActiveSheet.ClearSelection();
                    // Part-check info is rebuilt from the remaining rows only when the deleted row
                    // was marked to be output.
                    if ("出力する".Equals(preShori))
                    {
                        fnc.resetBuhinCheckInfo(header, meisai);
                    }
                }
                // The list never stays empty: deleting the only row removes it and then adds a
                // fresh blank row.
                if (meisai.Count == 0) meisai.Add(new CopyRequestMeisaiInfo());

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        /// <summary>
        /// Shown-Event
        /// </summary>
        /// <param name="sender">Event-Sender</param>
        /// <param name="e">Event-Parameter</param>
        private void G8002PA_CopyRequest_N_Shown(object sender, EventArgs e)
        {
            try
            {
                if (DesignMode) return;
                // When isShow is false, the form closes as soon as it is shown.
                if (!isShow)
                {
                    Close();
                    return;
                }

                // Pinning the minimum size to the current auto-sized size and then turning
                // AutoSize off keeps that size. Resetting the minimum to zero afterwards lets the
                // user shrink the window.
                this.MinimumSize = this.Size;
                panel.MinimumSize = panel.Size;
                this.AutoSize = false;
                panel.AutoSize = false;
                this.MinimumSize = new Size(0, 0);
                panel.MinimumSize = new Size(0, 0);

                DrawingManagementParking.Common.CommonAction.SetParentToMain(this, false);
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// When the form closes after an update, it refreshes the main window with an empty
        /// folder-type list.
        /// </summary>
        private void G8002PA_CopyRequest_N_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (isUpdated)
            {
                // Owner is used when it is set; otherwise OwnerForm is used.
                Form owner = this.Owner != null ? this.Owner : this.OwnerForm;

                if (owner is G0002P_Main)
                {
                    ((G0002P_Main)owner).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                }
                else
                {
                    // When the owner is not the main window, fnc.getMainForm looks for it from the
                    // owner. A null result means no refresh is done.
                    var mainForm = fnc.getMainForm((DmsBaseForm)owner);
                    if (mainForm != null) ((G0002P_Main)mainForm).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                }
            }
        }

        /// <summary>
        /// KeyDown
        /// </summary>
        /// <param name="sender">Event-Sender</param>
        /// <param name="e">Event-Parameter</param>
        private void Spr_Detail_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // This only reacts to Ctrl+V.
                if ((e.Control && e.Control && e.KeyCode == Keys.V))
                {
                    SheetView sheet = Spr_Detail.ActiveSheet;
                    var selText = sheet.GetSelections();

                    // A paste is applied only in NEW or UPDATE mode and only while the spread is
                    // enabled, so read-only modes ignore it.
                    if ((gamenMode == CopyRequestCommonFunc.MODE.NEW || gamenMode == CopyRequestCommonFunc.MODE.UPDATE) && Spr_Detail.Enabled)
                    {
                        fnc.spreadPaste(this, header, meisai, sheet, colIdxList);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit Dispose call, not during finalization,
            // and the base class always runs afterwards.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
