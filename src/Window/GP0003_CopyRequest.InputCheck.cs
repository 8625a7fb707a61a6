/*
 * Input checks and screen event handlers for the copy request form: the detail list `meisai` is
 * shown in `Spr_Detail`, where sheet row i displays `meisai[i]`, and header fields sit in text
 * boxes and combos. `checkInput` runs the checks in a fixed order and stops at the first failure,
 * which throws a `LogicException` and tints the offending cell or control with the error colour.
 * `checkSpreadInput` rechecks only the active cell. Other handlers toggle panels, add and remove
 * detail rows, fix the form size once shown, and refresh the main form on close when `isUpdated`
 * is set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Validation;
using FarPoint.Win.Spread;
using Stec.Common.Exception;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Files;
using DrawingManagementParking.Common;
using System.Text.RegularExpressions;
using System.Drawing.Drawing2D;

namespace DrawingManagementParking.Window
{
    public partial class GP0003_CopyRequest : DmsBaseForm
    {
        #region event

        /// <summary>
        /// Builds one column per property of T, typed as that property, then one row per item. An
        /// empty list yields a table with columns but no rows. T must not have `Nullable&lt;&gt;`
        /// properties, because `DataColumn` does not accept them as a column type.
        /// </summary>
        private DataTable ConvertToDataTable<T>(IList<T> data)
        {
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));

            DataTable table = new DataTable();
            foreach (PropertyDescriptor prop in properties)
            {
                table.Columns.Add(prop.Name, prop.PropertyType);
            }

            foreach (T item in data)
            {
                DataRow row = table.NewRow();

                foreach (PropertyDescriptor prop in properties)
                {
                    row[prop.Name] = prop.GetValue(item);
                }
                table.Rows.Add(row);
            }
            return table;
        }

        private void Spd_Detail_ClipboardPasting(object sender, ClipboardPastingEventArgs e)
        {
            SheetView sheet = Spr_Detail.ActiveSheet;
            // Marks every clipboard paste on the detail grid as handled, whatever the clipboard
            // holds.
            e.Handled = true;
        }

        //空行データよく削除
        private void deleteBlankZubanRows()
        {
            // Collects the blank rows into a separate list first, so `meisai` is not changed while
            // the `Where` query is still enumerating it.
            List<CopyRequestMeisaiInfo> lsBlankRows = meisai.Where(s => String.IsNullOrWhiteSpace(s.ZUBAN)).ToList();
            // The removals run between `SuspendLayout` and `ResumeLayout`, so the grid lays out
            // once after all of them.
            Spr_Detail.SuspendLayout();
            for (int i = 0; i < lsBlankRows.Count; i++)
            {
                CopyRequestMeisaiInfo info = lsBlankRows[i];
                meisai.Remove(info);
            }
            Spr_Detail.ResumeLayout();
        }

        //入力チェック
        private void checkInput()
        {
            // An empty detail list fails at once. The remaining checks are ordered: grid cells,
            // then header controls, then `SHORI_KBN`. The first failure throws, so later fields
            // stay unchecked and keep their old colours.
            if (meisai.Count == 0)
            {
                throw new LogicException(DrawingManagementCommon.Const.DmsConstMessage.ErrorId.E0054.ToString());
            }
            checkZubanAllRows();
            checkSagyoAllRows();

            // Each control's error colour is cleared before it is validated, so a field fixed
            // since the last run loses its highlight.
            Cmb_ProductKbn.ResetErrorColor();
            Validator.ValidateRequiredSelected(DmsLanguage.GetText(LabelId.GP0003_050.ToString()), Cmb_ProductKbn);
            checkTEL();
            Txt_FeeEtc.ResetErrorColor();
            // The fee is optional; it is checked as an integer only when something was typed.
            if (!string.IsNullOrEmpty(Txt_FeeEtc.Text))
            {
                Validator.ValidateInteger(DmsLanguage.GetText(LabelId.GP0003_023.ToString()), Txt_FeeEtc);
            }

            if (!String.IsNullOrWhiteSpace(Txt_Bikou.Text))
                Validator.ValidateLength(DmsLanguage.GetText(LabelId.GP0003_024.ToString()), Txt_Bikou, 1024);

            //データブランク
            int shoriKbnBlankNum = meisai.Where(s => String.IsNullOrWhiteSpace(s.SHORI_KBN)).Count();
            // Runs after all field checks, so a missing `SHORI_KBN` is reported only when every
            // other input is valid.
            if (shoriKbnBlankNum > 0)
            {
                throw new LogicException(DrawingManagementCommon.Const.DmsConstMessage.ErrorId.ES0018.ToString());
            }
        }


        //スプレッド入力チェック
        private void checkSpreadInput()
        {
            SheetView sheet = Spr_Detail.ActiveSheet;

            // Only the active cell's column is rechecked. Both the ZUBAN and SAGYO highlights of
            // that row are cleared first, so editing either column clears a stale mark on the
            // other.
            int rowIndex = sheet.ActiveRowIndex;
            int colIndex = sheet.ActiveColumnIndex;

            sheet.Cells[rowIndex, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].ResetBackColor();
            sheet.Cells[rowIndex, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].ResetBackColor();
            CopyRequestMeisaiInfo info = meisai[rowIndex];
            if (colIndex == colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()])
            {
                checkZuban(rowIndex);
            }
            else if (colIndex == colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()])
            {
                checkSagyo(rowIndex);
            }
        }

        private void checkZubanAllRows()
        {
            SheetView sheet = Spr_Detail.ActiveSheet;

            // Walks `meisai` by index and uses each index as the sheet row, so the two must stay
            // aligned.
            for (int i = 0; i < meisai.Count; i++)
            {
                checkZuban(i);
            }
        }

        private void checkZuban(int aIndexRow)
        {
            SheetView sheet = Spr_Detail.ActiveSheet;

            // The value is read from the grid cell's text, not from `meisai`.
            string zuban = sheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].Text;
            sheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].ResetBackColor();
            // Blank drawing numbers pass here. Otherwise only uppercase A–Z, digits and hyphens
            // are allowed: "AB-12" passes, "ab-12" or "AB 12" fails with ES0004.
            if (!string.IsNullOrWhiteSpace(zuban))
            {
                if (!Regex.IsMatch(zuban, @"^[A-Z0-9\-]*$"))
                {
                    sheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.ZUBAN.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException(DrawingManagementCommon.Const.DmsConstMessage.ErrorId.ES0004.ToString());
                }
            }

        }

        private void checkSagyoAllRows()
        {
            SheetView sheet = Spr_Detail.ActiveSheet;

            for (int i = 0; i < meisai.Count; i++)
            {
                checkSagyo(i);
            }
        }

        private void checkSagyo(int aIndexRow)
        {
            SheetView sheet = Spr_Detail.ActiveSheet;
            string workKbn = sheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].Text;
            string docType = sheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString()]].Text;
            sheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].ResetBackColor();
            // SAGYO is checked only for rows whose document type cell reads "指示書" or "部品表". Other
            // rows return right after their colour is reset.
            if ("指示書" != docType && "部品表" != docType) return;
            if (string.IsNullOrWhiteSpace(workKbn))
            {
                sheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                throw new LogicException(DrawingManagementCommon.Const.DmsConstMessage.ErrorId.E0001.ToString(), DmsLanguage.GetText(LabelId.GP0003_025));
            }
            // For these rows the value is required and may hold only uppercase letters: "AB"
            // passes, "A1" or "ab" fails with ES0005.
            if (!Regex.IsMatch(workKbn, @"^[A-Z]*$"))
            {
                sheet.Cells[aIndexRow, colIdxList[COLUMNS_MEISAI_INFO.SAGYO.ToString()]].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                throw new LogicException(DrawingManagementCommon.Const.DmsConstMessage.ErrorId.ES0005.ToString());
            }

        }

        //TELのチェック
        private void checkTEL()
        {
            Txt_Tel.ResetBackColor();
            string valueTel = Txt_Tel.Text;
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.GP0003_009.ToString()), Txt_Tel);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.GP0003_009.ToString()), Txt_Tel, 80);
            // After the required check and the 80-character limit, only digits and hyphens are
            // allowed: "03-1234-5678" passes, "+81 3" fails with ES0017.
            if (!string.IsNullOrWhiteSpace(valueTel))
            {
                if (!Regex.IsMatch(valueTel, @"^[0-9\-]*$"))
                {
                    Txt_Tel.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new LogicException(DrawingManagementCommon.Const.DmsConstMessage.ErrorId.ES0017.ToString());
                }
            }
        }
        private void checkFutanCode()
        {
            Txt_Sakuban.ResetBackColor();
            string valueFutanCode = Txt_Sakuban.Text;
            Validator.ValidateRequired(DmsLanguage.GetText(LabelId.GP0003_048.ToString()), Txt_Sakuban);
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.GP0003_048.ToString()), Txt_Sakuban, 20);
            // Unlike ZUBAN, hyphens are not allowed here: "AB12" passes and "AB-12" fails with
            // E0023. The pattern is applied even to empty text, which it matches.
            if (!Regex.IsMatch(valueFutanCode, @"^[A-Z0-9]*$"))
            {
                Txt_Sakuban.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                throw new LogicException(DrawingManagementCommon.Const.DmsConstMessage.ErrorId.E0023.ToString());
            }
        }
        #endregion

        #region gui event


        //拡げる ボタン　クリック
        private void Img_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // The state is read by reference comparison with `ImgPlus`, so `Img_Config.Image`
                // must only ever be given the `ImgPlus` or `ImgMinus` instances.
                if (Img_Config.Image == ImgPlus)
                {
                    this.Pnl_Settings.Visible = true;

                    this.Pnl_SimpleInfo.Visible = true;

                    Img_Config.Image = ImgMinus;
                }
                else
                {
                    this.Pnl_Settings.Visible = false;

                    this.Pnl_SimpleInfo.Visible = false;

                    Img_Config.Image = ImgPlus;
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        //ブランクを追加　クリック
        private void Btn_AddRow_Click(object sender, EventArgs e)
        {
            try
            {
                meisai.Add(new CopyRequestMeisaiInfo());
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        //最後ブランクを削除　クリック
        private void Btn_DelLastRow_Click(object sender, EventArgs e)
        {
            try
            {
                // Removes the last row; when that row's `SHORI_KBN` was "出力する", the dependent
                // check info is reset as well.
                if (meisai.Count > 0)
                {
                    var index = meisai.Count - 1;
                    var delRowShoriKbn = meisai[index].SHORI_KBN;
                    meisai.RemoveAt(index);
                    Spr_Detail.ActiveSheet.ClearSelection();
                    if ("出力する".Equals(delRowShoriKbn))
                    {
                        resetBuhinCheckInfo();
                    }
                }
                // Keeps at least one row in the grid. Deleting the only row, or clicking with
                // none, leaves one fresh blank row.
                if (meisai.Count == 0) meisai.Add(new CopyRequestMeisaiInfo());
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void GP0003_CopyRequest_Shown(object sender, EventArgs e)
        {
            try
            {
                if (this.DesignMode) return;

                // When `isShow` is false, the form closes as soon as it appears.
                if (!this.isShow)
                {
                    this.Close();
                    return;
                }

                //ウインドウサイズの自動調整を無効にして
                //現状のサイズをMinimumSizeに設定
                this.MinimumSize = this.Size;
                // Pinning the minimum size while `AutoSize` is turned off keeps the form and panel
                // at the size auto-sizing gave them. Clearing the minimums afterwards lets the
                // user shrink them again.
                panel.MinimumSize = panel.Size;

                this.AutoSize = false;
                panel.AutoSize = false;

                //MinimumSizeを元に戻しておく
                this.MinimumSize = new System.Drawing.Size(0, 0);
                panel.MinimumSize = new System.Drawing.Size(0, 0);

                //第２引数falseはサイズ調整しない
                CommonAction.SetParentToMain(this, false);


            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
        private void Pnl_Settings_CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            try
            {
                bool draw = false;
                // Draws a bottom border under every cell in rows 0–5 of columns 0–3, and under
                // every column of row 2. For example, row 2 column 5 gets a line; row 3 column 5
                // does not.
                if (e.Row < 6 && e.Column < 4)
                {
                    draw = true;
                }
                else if (e.Row == 2) draw = true;
                if (draw)
                {
                    e.Graphics.DrawLine(new Pen(Color.Black), e.CellBounds.Left, e.CellBounds.Bottom, e.CellBounds.Right, e.CellBounds.Bottom);
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        //画面閉じるタイミングでリロードを行う
        private void GP0003_CopyRequest_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main form is refreshed, with an empty folder-type list, only when something was
            // saved. `Owner` is tried first, then `OwnerForm`.
            if (isUpdated)
            {
                var currentOwner = Owner ?? OwnerForm;
                if (currentOwner is G0002P_Main)
                {
                    ((G0002P_Main)currentOwner).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                }
                else
                {
                    DmsBaseForm mainForm = getMainForm((DmsBaseForm)currentOwner);
                    if (mainForm != null)
                    {
                        ((G0002P_Main)mainForm).Refresh(new List<DmsCommonConstValue.FOLDER_TYPE>());
                    }
                }
            }
        }

        //メインを探る
        private DmsBaseForm getMainForm(DmsBaseForm currentOwner)
        {
            // Walks up the owner chain, again preferring `Owner` over `OwnerForm`, until it finds
            // a `G0002P_Main`. It returns null once the chain runs out.
            if (currentOwner == null)
            {
                return null;
            }
            var owner = currentOwner.Owner ?? currentOwner.OwnerForm;
            if (owner != null)
            {
                if (owner is G0002P_Main)
                {
                    return (G0002P_Main)owner;
                }
            }
            return getMainForm((DmsBaseForm)owner);
        }

        //印刷のみ
        private void Lbl_PrintOnly_Click(object sender, EventArgs e)
        {
            try
            {
                // One handler serves two labels: `Lbl_PrintOnly` toggles `Chk_AddElec`, and any
                // other sender toggles `Chk_AddMachine`.
                Control control = (Control)sender;
                if (control == Lbl_PrintOnly)
                {
                    this.Chk_AddElec.Focus();
                    // The box is toggled only if it actually took focus, so a disabled or hidden
                    // check box stays unchanged. `onCheckBoxClick` is called by hand because
                    // setting `Checked` in code does not raise `Click`.
                    if (this.Chk_AddElec.Focused)
                    {
                        Chk_AddElec.Checked = !Chk_AddElec.Checked;
                        onCheckBoxClick(Chk_AddElec, e);
                    }
                }
                else
                {
                    this.Chk_AddMachine.Focus();
                    if (this.Chk_AddMachine.Focused)
                    {
                        Chk_AddMachine.Checked = !Chk_AddMachine.Checked;
                        onCheckBoxClick(Chk_AddMachine, e);
                    }
                }

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        //チックボックス初期
        private void initChkbox() {
            // Resets the header option flags to their starting string codes.
            header.ORI_KBN = "2";
            header.SHIAGE_HODOME = "1";
            header.SHIAGE_ANAAKE = "1";
            header.SONAE_ZUMEN_OUTPUT = "0";
            header.SAME_ZUMEN_OUTPUT = "0";
            header.IN_HIDUKE = "1";
            header.SIZE_A2TOA3 = "1";
            header.SIZE_A1TOA2 = "1";
        }

        //フォレドクリアー
        private void AllRowResetForeColor()
        {
            // Resets every row's text colour to the grid default.
            for (int i = 0; i < Spr_Detail.ActiveSheet.Rows.Count; i++)
            {
                Spr_Detail.ActiveSheet.Rows[i].ResetForeColor();
            }
        }
        #endregion

        private void Btn_Ryuyou_Click(object sender, EventArgs e)
        {

            // Opens the other form modelessly, passing the current header and detail list; this
            // form stays open and usable.
            G8002PA_CopyRequest_N frm = new G8002PA_CopyRequest_N(header, meisai);
            frm.Show();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components before the base form's own disposal.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
