/*
 * Event handlers for the instruction-sheet form. They save, save and close, export and import CSV,
 * show or hide panels when a header image is clicked, convert input to upper case, and add or
 * remove rows in the detail spreadsheet that is bound to a DataTable. Most of the work is passed
 * to DoSaveProcess, AddEmptyRowMeisaiTable and the shared fnc helper, so these handlers mostly
 * pick arguments and rebind data. Each handler catches its own exceptions and reports them, so no
 * failure leaves the handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Common;

namespace DrawingManagementParking.Window
{
    public partial class GP0002R_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        private async void Btn_SaveClose_Click(object sender, EventArgs e)
        {
            try
            {
                // The form closes only when DoSaveProcess returns true for the check-in save type.
                // On false the form stays open and this handler does nothing more.
                if (DoSaveProcess(ShijishoCommonFunc.SAVE_TYPE.CHECKIN, true))
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                // Reports the exception with the current user's id and this form's Name, then
                // returns without rethrowing. Every handler in this file catches errors this way.
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 一時保存ボタン押下
        /// </summary>
        private async void Btn_TempSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same save routine but ignores its boolean result, so the form stays
                // open whether saving succeeds or not.
                DoSaveProcess(ShijishoCommonFunc.SAVE_TYPE.TEMP_SAVE, true);
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// CSV出力
        /// </summary>
        private async void Btn_Csv_Click(object sender, EventArgs e)
        {
            try
            {
                fnc.OutputCSV();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// CSV取込
        /// </summary>
        private async void Btn_Import_Click(object sender, EventArgs e)
        {
            try
            {
                // CSV取込処理
                fnc.ImportCSV(listConfAry);
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
            finally
            {
                // Puts the cursor back to the default whether the import finishes or throws.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// ラベル背景クリック
        /// </summary>
        private async void Img_Click(object sender, EventArgs e)
        {
            try
            {
                List<Control> visibleControls = new List<Control>();
                List<Control> invisibleControls = new List<Control>();
                // If this handler is wired to a control that is not a PictureBox, the cast throws.
                // The catch below reports that exception.
                PictureBox targetObject = (PictureBox)sender;

                // Each image chooses the controls it governs. A sender that matches none of the
                // four images leaves both lists empty when they reach ToggleControlDisp.
                if (targetObject == Img_ShijishoHeader)
                {
                    // 指示書ヘッダーグループの場合
                    visibleControls.Add(Grp_ShijishoHeader);
                    // Only the header image also adds controls to hide. The other branches pass an
                    // empty hidden list.
                    invisibleControls.Add(Lbl_View_Katashiki);
                    invisibleControls.Add(Txt_View_Katashiki);
                }
                else if (targetObject == Img_SeisakuOrder)
                {
                    // 生産オーダーグループの場合
                    visibleControls.Add(Grp_SeisakuOrder);
                }
                else if (targetObject == Img_Tokki)
                {
                    // 特記の場合
                    visibleControls.Add(Txt_Tokki);
                }
                else if (targetObject == Img_Sagyo)
                {
                    // 作業工程の場合
                    visibleControls.Add(Grp_Sagyo);
                }

                // 表示切替
                fnc.ToggleControlDisp(targetObject, visibleControls, invisibleControls);
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 判定記号ドロップリスト変更（ショートカットキー対応）
        /// </summary>
        private async void Cmb_BadCode_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // 大文字変換
                int selStart = Cmb_BadCode.SelectionStart;
                // Setting Text moves the caret, so the position is read before the change and
                // restored after it. For example, after typing "xa" the caret is at 2; the text
                // becomes "XA" and the caret returns to 2, so typing continues at the end.
                Cmb_BadCode.Text = Cmb_BadCode.Text.ToUpper();
                Cmb_BadCode.SelectionStart = selStart;
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 指示書番号
        /// </summary>
        private async void Txt_ShijishoNo_TextChanged(object sender, EventArgs e)
        {
            // This converts the text of Txt_ShijishoNoYobidashi. Unlike the combo box handler, it
            // does not save and restore the caret position.
            try
            {
                // 大文字変換
                Txt_ShijishoNoYobidashi.Text = Txt_ShijishoNoYobidashi.Text.ToUpper();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 指示書明細一行削る
        /// </summary>
        private async void Btn_DelLastRow_Click(object sender, EventArgs e)
        {
            try
            {
                // The active row is recorded before the table changes so that focus can be
                // restored afterwards.
                int activeRowIndex = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                DataTable dt = (DataTable)Spr_ShijishoMeisai.DataSource;

                int rowCount = Spr_ShijishoMeisai.ActiveSheet.RowCount;
                if (0 <= rowCount)
                {
                    // The spreadsheet's row count is used as an index into the bound DataTable, so
                    // both must hold the same number of rows. For example, a count of 5 removes
                    // table row 4.
                    int delLastRowIndex = rowCount - 1;
                    DataRow delLastDr = dt.Rows[delLastRowIndex];

                    // DataTableの最終行を削除
                    dt.Rows.RemoveAt(delLastRowIndex);

                    // When removing a row empties the table, one empty row is added and the table
                    // is bound to the spreadsheet again. Otherwise the table is not rebound here.
                    if (dt.Rows.Count == 0)
                    {
                        // 上記処理により、明細が0行になった場合、1行追加しておく
                        AddEmptyRowMeisaiTable(dt);
                        Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dt); // Spreadに反映;
                    }
                }

                // 現在の行にフォーカスを戻す
                Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex = activeRowIndex;

                // -1ボタン制御
                EnableJudgeBtn_DelLastRow();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }

        /// <summary>
        /// 指示書明細二行足す
        /// </summary>
        private async void Btn_AddEmptyRow_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = (DataTable)Spr_ShijishoMeisai.DataSource;

                // 空行追加(2行)
                AddEmptyRowMeisaiTable(dt);
                // The spreadsheet is bound to the table that fnc.SetKouban returns, not to dt
                // itself.
                Spr_ShijishoMeisai.DataSource = fnc.SetKouban(dt); // Spreadに反映

                // Passes the index of the new last row, together with false, to
                // fnc.EnabledShijishoMaisaiSpread.
                fnc.EnabledShijishoMaisaiSpread(Spr_ShijishoMeisai.ActiveSheet.RowCount - 1, false);

                // -1ボタン制御
                EnableJudgeBtn_DelLastRow();
            }
            catch (Exception ex)
            {
                await DrawingManagementCommon.Error.DmsSendException.doAsync(ex, DrawingManagementCommon.Data.UserInfo.GetInstance().UserId, this.Name);
            }
        }
    }
}
