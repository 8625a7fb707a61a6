/*
 * Checks the parts-list form's header fields, the revision grid (Spr_Kaitei) and the detail grid
 * (Spr_Result) before saving, and rewrites some values in place as it goes: dates become
 * yyyy/MM/dd, revision symbols are reformatted, and removeLineCodes runs on each row it reaches.
 * At the first failure it colours the offending text box or cell, makes the cell active and
 * scrolls to it, then throws a LogicException with a message code. Later checks never run after a
 * failure. The checkin flag adds stricter checks, including a per-row checkZuban call. It also
 * adds a scan for duplicate drawing-number/work pairs. Those duplicates are not an error: they go
 * to a Yes/No dialog, and the answer decides the bool result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using System.Linq;
using DrawingManagementCommon;
using Stec.FormControl;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Stec.Common.Utility;
using Stec.Common.Exception;
using System.Text.RegularExpressions;
using DrawingManagementCommon.Utility;
using static DrawingManagementCommon.Const.DmsConstColor;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;

namespace DrawingManagementParking.Window
{
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        #region バリデート処理(チェックイン用)
        /// <summary>
        /// Returns false only when the duplicate dialog is answered No and returns true otherwise;
        /// every other failure leaves by exception. With checkin false, these checks are skipped:
        /// the isKaiteiKigo link checks, the required work input, the half-width and alphabetic
        /// checks, duplicate collection and checkZuban.
        /// </summary>
        private bool validateRegist(bool checkin)
        {
            // Called before any check, because each failure below only sets a colour and never
            // clears one.
            resetErrorColor();

            resetStatusTxt();

            // The drafting name is limited to 80, with its localized label passed for the error
            // message.
            ValidateLength(DmsLanguage.GetText(LabelId.LBL700), Txt_DraftingName, 80, true);

            // Shared by every DateTime.TryParse below and reused across the loop iterations; it is
            // read only right after a successful parse.
            DateTime parseVal;
            // The drafting date is optional, so blank text skips the check. Text that
            // DateTime.TryParse accepts under the current culture is written back as yyyy/MM/dd,
            // so the form shows the normalized date after validation.
            if (!string.IsNullOrWhiteSpace(Txt_DraftingDate.Text)) {
                if (!DateTime.TryParse(Txt_DraftingDate.Text, out parseVal)) {                            
                    Txt_DraftingDate.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    // The E0005 arguments are the field label, the expected format and the
                    // rejected text.
                    throw new LogicException("E0005", new string[] { DmsLanguage.GetText(LabelId.LBL700), "yyyy/MM/dd", Txt_DraftingDate.Text });
                }
                Txt_DraftingDate.Text = parseVal.ToString("yyyy/MM/dd");
            }

            // The product name is required: an empty one is coloured and throws E0001. The length
            // check runs only when there is text.
            if (string.IsNullOrWhiteSpace(Txt_Hinmei.Text))
            {
                Txt_Hinmei.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                throw new LogicException("E0001", DmsLanguage.GetText(LabelId.LBL436));
            }
            else
            { 
                // The length limit of 80 is applied only after the emptiness test above has
                // passed.
                ValidateLength(DmsLanguage.GetText(LabelId.LBL436), Txt_Hinmei, 80, true);
            }

            ValidateLength(DmsLanguage.GetText(LabelId.LBL452), Txt_Katashiki, 80, true);

            // Walks every row of the revision grid. removeLineCodes runs before the blank test, so
            // it also touches rows that are then skipped; it gets false here and true for the
            // detail grid.
            SheetView sheetKaitei = Spr_Kaitei.ActiveSheet;
            for (int rowIdx = 0; rowIdx < sheetKaitei.Rows.Count; rowIdx++)
            {
                this.removeLineCodes(rowIdx, sheetKaitei, false);

                // 改訂欄の空行はチェックしない
                if (isBlankKaitei(rowIdx))
                {
                    continue;
                }

                // The revision symbol is limited to 5 and is checked before the check-in link test
                // that reads it.
                validateSpreadLength(sheetKaitei, rowIdx, colIdx_Kaitei_kaitei_Kigou, DmsLanguage.GetText(LabelId.LBL581), 5, true);

                // 登録時冗長リンク更新チェック
                if (checkin)
                {
                    string kaiteiKigo = sheetKaitei.Cells[rowIdx, colIdx_Kaitei_kaitei_Kigou].Text;
                    // On check-in, each non-blank revision row's symbol must pass isKaiteiKigo
                    // with false; the detail grid calls the same method with true.
                    if (!isKaiteiKigo(kaiteiKigo, false))
                    {
                        sheetKaitei.Cells[rowIdx, colIdx_Kaitei_kaitei_Kigou].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        sheetKaitei.SetActiveCell(rowIdx, colIdx_Kaitei_kaitei_Kigou);
                        Spr_Kaitei.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);

                        // 【改訂内容】の値に、対象の【改訂記号】がありません。
                        throw new LogicException("ES0013");
                    }
                }

                // Limits for the history (540), instruction (30) and implementation (20) cells of
                // this row.
                validateSpreadLength(sheetKaitei, rowIdx, colIdx_Kaitei_Raireki, DmsLanguage.GetText(LabelId.LBL580), 540, true);
                validateSpreadLength(sheetKaitei, rowIdx, colIdx_Kaitei_Shijisho, DmsLanguage.GetText(LabelId.LBL551), 30, true);
                validateSpreadLength(sheetKaitei, rowIdx, colIdx_Kaitei_Jisshi, DmsLanguage.GetText(LabelId.LBL552), 20, true);

                // The date cell is optional in both modes: blank is skipped, unparseable text
                // throws E0005 labelled LBL553, and parseable text is rewritten as yyyy/MM/dd.
                if (checkin)
                {
                    if (!string.IsNullOrWhiteSpace(sheetKaitei.Cells[rowIdx, colIdx_Kaitei_Date].Text))
                    {
                        if (!DateTime.TryParse(sheetKaitei.Cells[rowIdx, colIdx_Kaitei_Date].Text, out parseVal))
                        {
                            sheetKaitei.Cells[rowIdx, colIdx_Kaitei_Date].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            sheetKaitei.SetActiveCell(rowIdx, colIdx_Kaitei_Date);
                            Spr_Kaitei.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);

                            throw new LogicException("E0005", new string[] { DmsLanguage.GetText(LabelId.LBL553), "yyyy/MM/dd", sheetKaitei.Cells[rowIdx, colIdx_Kaitei_Date].Text });
                        }
                        sheetKaitei.Cells[rowIdx, colIdx_Kaitei_Date].Text = parseVal.ToString("yyyy/MM/dd");
                    }
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(sheetKaitei.Cells[rowIdx, colIdx_Kaitei_Date].Text))
                    {
                        if (!DateTime.TryParse(sheetKaitei.Cells[rowIdx, colIdx_Kaitei_Date].Text, out parseVal))
                        {
                            sheetKaitei.Cells[rowIdx, colIdx_Kaitei_Date].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            sheetKaitei.SetActiveCell(rowIdx, colIdx_Kaitei_Date);
                            Spr_Kaitei.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);

                            throw new LogicException("E0005", new string[] { DmsLanguage.GetText(LabelId.LBL553), "yyyy/MM/dd", sheetKaitei.Cells[rowIdx, colIdx_Kaitei_Date].Text });
                        }
                        sheetKaitei.Cells[rowIdx, colIdx_Kaitei_Date].Text = parseVal.ToString("yyyy/MM/dd");
                    }
                }

                // Name is limited to 80 and status to 200; both are checked only after the date
                // has passed.
                validateSpreadLength(sheetKaitei, rowIdx, colIdx_Kaitei_Name, DmsLanguage.GetText(LabelId.LBL554), 80, true);
                validateSpreadLength(sheetKaitei, rowIdx, colIdx_Kaitei_Status, DmsLanguage.GetText(LabelId.LBL556), 200, true);
            }

            // Each of the 26 work text boxes A to Z is passed with its own letter, in alphabetical
            // order, so the first failing letter is the one reported.
            ValidateSagyo(Txt_WorkA, "A", true);
            ValidateSagyo(Txt_WorkB, "B", true);
            ValidateSagyo(Txt_WorkC, "C", true);
            ValidateSagyo(Txt_WorkD, "D", true);
            ValidateSagyo(Txt_WorkE, "E", true);
            ValidateSagyo(Txt_WorkF, "F", true);
            ValidateSagyo(Txt_WorkG, "G", true);
            ValidateSagyo(Txt_WorkH, "H", true);
            ValidateSagyo(Txt_WorkI, "I", true);
            ValidateSagyo(Txt_WorkJ, "J", true);
            ValidateSagyo(Txt_WorkK, "K", true);
            ValidateSagyo(Txt_WorkL, "L", true);
            ValidateSagyo(Txt_WorkM, "M", true);
            ValidateSagyo(Txt_WorkN, "N", true);
            ValidateSagyo(Txt_WorkO, "O", true);
            ValidateSagyo(Txt_WorkP, "P", true);
            ValidateSagyo(Txt_WorkQ, "Q", true);
            ValidateSagyo(Txt_WorkR, "R", true);
            ValidateSagyo(Txt_WorkS, "S", true);
            ValidateSagyo(Txt_WorkT, "T", true);
            ValidateSagyo(Txt_WorkU, "U", true);
            ValidateSagyo(Txt_WorkV, "V", true);
            ValidateSagyo(Txt_WorkW, "W", true);
            ValidateSagyo(Txt_WorkX, "X", true);
            ValidateSagyo(Txt_WorkY, "Y", true);
            ValidateSagyo(Txt_WorkZ, "Z", true);

            // The article text allows up to 540.
            ValidateLength(DmsLanguage.GetText(LabelId.LBL557), Txt_Kiji, 540, true);

            // 登録時ユニークチェック作業項目/図番
            List<string> zukanList = new List<string>();
            SheetView sheetResult = Spr_Result.ActiveSheet;
            List<string> kabeList = new List<string>();
            for (int rowIdx = 0; rowIdx < sheetResult.Rows.Count; rowIdx++)
            {
                // 行がグループヘッダー(つまり、分割メッセージ行)である場合は除外.
                if (isGroupHeader(rowIdx))
                {
                    continue;
                }
                this.removeLineCodes(rowIdx, sheetResult, true);

                // Blank detail rows are skipped only after removeLineCodes has run on them.
                if (isBlankMeisai(rowIdx))
                {
                    continue;
                }

                // The item number allows up to 3 and, when present, must pass
                // NumberUtility.IsIntParse, or E0006 is thrown with the label and the text.
                validateSpreadLength(sheetResult, rowIdx, colIdx_KOBAN, DmsLanguage.GetText(LabelId.LBL515), 3, true);
                if (!string.IsNullOrWhiteSpace(sheetResult.Cells[rowIdx, colIdx_KOBAN].Text))
                {
                    if (!NumberUtility.IsIntParse(sheetResult.Cells[rowIdx, colIdx_KOBAN].Text))
                    {
                        sheetResult.Cells[rowIdx, colIdx_KOBAN].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        sheetResult.SetActiveCell(rowIdx, colIdx_KOBAN);
                        Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);

                        throw new LogicException("E0006", new string[] { DmsLanguage.GetText(LabelId.LBL515), sheetResult.Cells[rowIdx, colIdx_KOBAN].Text });
                    }
                }

                // 改訂記号は、指定されたフォーマットの形式に変換処理する.
                sheetResult.Cells[rowIdx, colIdx_KAITEI_KIGO].Text = this.makeKaiteiKigoString(sheetResult.Cells[rowIdx, colIdx_KAITEI_KIGO].Text);

                validateSpreadLength(sheetResult, rowIdx, colIdx_KAITEI_KIGO, DmsLanguage.GetText(LabelId.LBL206), 15, true);
                // Becomes true if any work column in this row has non-blank text. The check-in
                // rule below uses it when status is "0".
                Boolean isInputSagyo = false;
                // 作業項目列単位でチェック。値が空の列は処理を行わない
                for (int i = colIdx_A; i > colIdx_A - workList.Count; i--)
                {
                    string val = sheetResult.Cells[rowIdx, i].Text;
                    if (!string.IsNullOrWhiteSpace(val))
                    {
                        isInputSagyo = true;
                        string numText;
                        // Accepted shapes are "(12)", "-12" and "12". The parentheses or leading
                        // hyphen are stripped and the rest is tested. For example, "(1234)" leaves
                        // "1234", which fails the byte limit. "()" and "-" leave empty text, which
                        // passes both tests.
                        if (val.StartsWith("(") && val.EndsWith(")"))
                        {
                            numText = val.Substring(1, val.Length - 2);
                        }
                        // 先頭が"-"の場合は、それ以降の文字列を確認する対象値とする
                        else if (val.StartsWith("-"))
                        {
                            numText = val.Substring(1, val.Length - 1);
                        }
                        else
                        {
                            numText = val;
                        }
                        foreach (char aChar in numText)
                        {
                            // Only ASCII 0 to 9 pass, so full-width digits or a stray "(" in "(5"
                            // raise E0006 with the column's label and the original value.
                            if (aChar < '0' || '9' < aChar)
                            {
                                sheetResult.Cells[rowIdx, i].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                sheetResult.SetActiveCell(rowIdx, i);
                                Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                                throw new LogicException("E0006", new string[] { DmsLanguage.GetText(listConfAry[i, 0]), val });
                            }
                        }
                        // The byte count of the stripped digits must not exceed 3, and E0004
                        // reports the actual count against the limit of 3.
                        Int32 byteCount = DrawingManagementCommon.Utility.StringUtility.GetByteCount(numText);
                        if (byteCount > 3)
                        {
                            sheetResult.Cells[rowIdx, i].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            sheetResult.SetActiveCell(rowIdx, i);
                            Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                            throw new LogicException("E0004", new string[] { DmsLanguage.GetText(listConfAry[i, 0]), byteCount.ToString(), "3" });
                        }
                    } 
                }
                // The delta number allows up to 5 and must also pass ValidateInteger.
                validateSpreadLength(sheetResult, rowIdx, colIdx_DELTA_NO, DmsLanguage.GetText(listConfAry[colIdx_DELTA_NO, 0]), 5, true);
                ValidateInteger(sheetResult, rowIdx, colIdx_DELTA_NO, DmsLanguage.GetText(listConfAry[colIdx_DELTA_NO, 0]), true);
                // Rows whose status cell is exactly "0" get the full format checks. Any other
                // status gets only the length limits and the check-in symbol link test.
                if (sheetResult.Cells[rowIdx, colIdx_MEISAI_STATUS].Text.Equals("0"))
                {
                    if (checkin)
                    {
                        // 登録時は、少なくとも一つの入力欄に何らかの値を入力していなければ登録を行えない
                        if (!isInputSagyo)
                        {
                            // 作業指示を入力して下さい。
                            sheetResult.Cells[rowIdx, colIdx_A - workList.Count + 1, rowIdx, colIdx_A].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            sheetResult.SetActiveCell(rowIdx, colIdx_A);
                            Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                            throw new LogicException("E0093");
                        }
                        // 登録時冗長リンク更新チェック
                        if (!isKaiteiKigo(sheetResult.Cells[rowIdx, colIdx_KAITEI_KIGO].Text, true)) {
                            sheetResult.Cells[rowIdx, colIdx_KAITEI_KIGO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            sheetResult.SetActiveCell(rowIdx, colIdx_KAITEI_KIGO);
                            Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);

                            // 【改訂記号】の値に、対象の【改訂欄】がありません。
                            throw new LogicException("ES0013");
                        }
                    }

                    validateSpreadLength(sheetResult, rowIdx, colIdx_KOJI_KBN, DmsLanguage.GetText(listConfAry[colIdx_KOJI_KBN, 0]), 20, true);
                    validateSpreadLength(sheetResult, rowIdx, colIdx_Zuban, DmsLanguage.GetText(listConfAry[colIdx_Zuban, 0]), 20, true);
                    if (checkin)
                    {
                        // On check-in the drawing number also goes through
                        // validateSpreadHalfAlphaNumberKigou, after its 20 limit.
                        validateSpreadHalfAlphaNumberKigou(sheetResult, rowIdx, colIdx_Zuban, DmsLanguage.GetText(listConfAry[colIdx_Zuban, 0]), true, false);
                    }
                    validateSpreadLength(sheetResult, rowIdx, colIdx_SAGYO, DmsLanguage.GetText(listConfAry[colIdx_SAGYO, 0]), 1, true);
                    // The pattern is not anchored, so by itself it accepts any text that contains
                    // an uppercase A to Z or a hyphen. For example, "xA" would match. Empty text
                    // skips the test entirely.
                    if (!string.IsNullOrEmpty(sheetResult.Cells[rowIdx, colIdx_SAGYO].Text) && !Regex.IsMatch(sheetResult.Cells[rowIdx, colIdx_SAGYO].Text, "[A-Z\\-]"))
                    {
                        sheetResult.Cells[rowIdx, colIdx_SAGYO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        sheetResult.SetActiveCell(rowIdx, colIdx_SAGYO);
                        Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);

                        // 指定可能作業の値が、正しくありません。
                        throw new LogicException("EP0038");
                    }
                    if (checkin)
                    {
                        // On check-in the work cell must also pass validateSpreadAlpha.
                        validateSpreadAlpha(sheetResult, rowIdx, colIdx_SAGYO, DmsLanguage.GetText(listConfAry[colIdx_SAGYO, 0]), true);
                    }
                    validateSpreadLength(sheetResult, rowIdx, colIdx_BUHIN, DmsLanguage.GetText(listConfAry[colIdx_BUHIN, 0]), 80, true);
                    validateSpreadLength(sheetResult, rowIdx, colIdx_ZAISHITSU, DmsLanguage.GetText(listConfAry[colIdx_ZAISHITSU, 0]), 60, true);
                    validateSpreadLength(sheetResult, rowIdx, colIdx_SOZAI_SUNPOU, DmsLanguage.GetText(listConfAry[colIdx_SOZAI_SUNPOU, 0]), 120, true);
                    validateSpreadLength(sheetResult, rowIdx, colIdx_BIKOU, DmsLanguage.GetText(listConfAry[colIdx_BIKOU, 0]), 256, true);

                    if (checkin)
                    {

                        // 登録時、部品図票図番がなく規格形状寸法の行は、その値をハイフン込み10文字半角英数に相当する値かどうか判定
                        if (string.IsNullOrWhiteSpace(sheetResult.Cells[rowIdx, colIdx_Zuban].Text) && !string.IsNullOrWhiteSpace(sheetResult.Cells[rowIdx, colIdx_SOZAI_SUNPOU].Text))
                        {
                            // This runs only for rows with no drawing number but with a
                            // material-size value, and then applies the same half-width check used
                            // for drawing numbers.
                            validateSpreadHalfAlphaNumberKigou(sheetResult, rowIdx, colIdx_SOZAI_SUNPOU, DmsLanguage.GetText(listConfAry[colIdx_SOZAI_SUNPOU, 0]), true, false);
                        }
                    }

                    // 登録時ユニークチェック図番/作業項目
                    if (checkin)
                    {
                        // Rows with a blank drawing number are not counted. The key joins the
                        // drawing number and the work cell with a single space, so a blank work
                        // cell gives a key ending in a space.
                        if (!string.IsNullOrWhiteSpace(sheetResult.Cells[rowIdx, colIdx_Zuban].Text))
                        {
                            string value = sheetResult.Cells[rowIdx, colIdx_Zuban].Text + " " + sheetResult.Cells[rowIdx, colIdx_SAGYO].Text;

                            // 重複しているデータを記録します
                            if (zukanList.Contains(value) && !kabeList.Contains(value))
                            {
                                kabeList.Add(value);
                            }
                            zukanList.Add(value);
                        }
                    }

                }
                else
                {
                    // Rows with any other status get only length limits. Work-format, half-width,
                    // alphabetic and duplicate checks do not apply to them.
                    validateSpreadLength(sheetResult, rowIdx, colIdx_KOJI_KBN, DmsLanguage.GetText(listConfAry[colIdx_KOJI_KBN, 0]), 20, true);
                    validateSpreadLength(sheetResult, rowIdx, colIdx_Zuban, DmsLanguage.GetText(listConfAry[colIdx_Zuban, 0]), 20, true);
                    validateSpreadLength(sheetResult, rowIdx, colIdx_SAGYO, DmsLanguage.GetText(listConfAry[colIdx_SAGYO, 0]), 1, true);
                    validateSpreadLength(sheetResult, rowIdx, colIdx_BUHIN, DmsLanguage.GetText(listConfAry[colIdx_BUHIN, 0]), 80, true);
                    validateSpreadLength(sheetResult, rowIdx, colIdx_ZAISHITSU, DmsLanguage.GetText(listConfAry[colIdx_ZAISHITSU, 0]), 60, true);
                    validateSpreadLength(sheetResult, rowIdx, colIdx_SOZAI_SUNPOU, DmsLanguage.GetText(listConfAry[colIdx_SOZAI_SUNPOU, 0]), 120, true);
                    validateSpreadLength(sheetResult, rowIdx, colIdx_BIKOU, DmsLanguage.GetText(listConfAry[colIdx_BIKOU, 0]), 256, true);

                    // 登録時冗長リンク更新チェック
                    if (checkin)
                    {
                        if (!isKaiteiKigo(sheetResult.Cells[rowIdx, colIdx_KAITEI_KIGO].Text, true))
                        {
                            sheetResult.Cells[rowIdx, colIdx_KAITEI_KIGO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            sheetResult.SetActiveCell(rowIdx, colIdx_KAITEI_KIGO);
                            Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);

                            // 【改訂記号】の値に、対象の【改訂欄】がありません。
                            throw new LogicException("ES0013");
                        }
                    }
                }
                // On check-in, checkZuban runs for every non-header, non-blank row after that
                // row's own checks, whatever its status.
                if (checkin)
                {
                    checkZuban(rowIdx);
                }
            }

            // Duplicates are reported only after every row has passed. Each key is shown on its
            // own line, indented by three spaces and separated by "\r".
            if (kabeList.Count() > 0)
            {
                if (DMSMessageBox.ShowMessage("QS0007", new string[] { "\r" + "   " + string.Join("\r" + "   ", kabeList) + "\r" }) == DialogResult.No)
                {
                    // Answering No cancels without an exception. Any other answer falls through to
                    // return true.
                    return false;
                }
            }

            return true;
        }
        #endregion
    }
}
