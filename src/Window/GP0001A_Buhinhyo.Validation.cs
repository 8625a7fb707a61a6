/*
 * Validates the parts-list screen before registration and handles the screen operations on its
 * detail grid. validateRegist resets earlier error marks and then checks the header text boxes,
 * the revision grid, the four work text boxes, the article box and the detail grid, in that order.
 * The first failed check colors the offending control or cell, moves the grid cursor to it and
 * throws LogicException, so the caller only ever sees one error at a time. Passing true for
 * checkin adds required-field, attribute, character-class and duplicate checks on top of the
 * byte-length checks. The remaining methods enable or disable controls, resize the detail grid,
 * and add, delete or restore detail rows through the grid's bound DataTable, wrapping each change
 * in groupOffSpread and groupOnSpread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using Stec.Common.Exception;
using Stec.Common.Utility;
using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Const;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表画面
    /// </summary>
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        #region "入力値チェック"

        /// <summary>
        /// 登録時入力値チェック
        /// </summary>
        /// <param name="checkin">チェックイン判定用</param>
        private bool validateRegist(bool checkin)
        {

            //エラー背景色をすべてクリア
            resetErrorColor();
            // Both resets run before any check so colors and the message left by an earlier failed
            // attempt don't remain; since every later check throws on failure, at most one control
            // is highlighted per run.
            resetStatusTxt();

            //作成者名
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.tucLabelSakuseishaName1), Txt_DraftingName, 80);

            //作成日
            if (!string.IsNullOrWhiteSpace(Txt_DraftingDate.Text))
            {
                // The date is optional; a blank box skips parsing entirely.
                DateTime dtDate;
                // DateTime.TryParse uses the current culture, so any format it accepts passes
                // here.
                if (!DateTime.TryParse(Txt_DraftingDate.Text, out dtDate))
                {
                    // Only the box is colored; focus is not moved, unlike the grid checks below.
                    Txt_DraftingDate.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    //日付をチェックしてください。
                    throw new LogicException("E0005", DmsLanguage.GetText(LabelId.tucLabelSakuseishaName1), "yyyy/MM/dd", Txt_DraftingDate.Text);
                }
                // A parsed date is written back in the yyyy/MM/dd form, so a value typed with a
                // different separator or without leading zeros is normalized in the box itself.
                Txt_DraftingDate.Text = dtDate.ToString("yyyy/MM/dd");
            }

            //組付記事
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.tucLabelKumitsukeKiji), Txt_Hinmei, 80);

            //課題修正記事
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.tucLabelKadaiShuseiKiji), Txt_Katashiki, 80);

            //改訂情報
            SheetView wkSheet = Spr_Kaitei.ActiveSheet;
            // Each revision row is cleaned first and then checked; the cleanup rewrites the cell
            // texts, so every length check below sees the cleaned text.
            for (int i = 0; i < wkSheet.Rows.Count; i++)
            {
                // Passing false keeps the colIdx_Kaitei_Name column out of the cleanup on this
                // sheet, so that cell keeps its line breaks and trailing spaces.
                removeLineCodes(i, wkSheet, false);
                // Rows that isBlankKaitei reports as blank get no checks at all, even when checkin
                // is true.
                if (!isBlankKaitei(i))
                {
                    //記号
                    validateSpreadLength(
                       wkSheet, i, colIdx_Kaitei_kaitei_Kigou, DmsLanguage.GetText(LabelId.tucColKiji_kaiteiKigou),
                        5);
                    // When checkin is true the symbol is required; this blank check runs after the
                    // 5-byte length check.
                    if (checkin && string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_Kaitei_kaitei_Kigou].Text))
                    {
                        // Same error pattern used throughout: color the cell, make it active,
                        // scroll it to the top-left, then throw.
                        wkSheet.Cells[i, colIdx_Kaitei_kaitei_Kigou].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        wkSheet.SetActiveCell(i, colIdx_Kaitei_kaitei_Kigou);
                        Spr_Kaitei.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                        throw new LogicException("E0093");
                    }
                    //記号属性チェック
                    if (checkin == true)
                    {
                        // The revision sheet passes false as the second argument of isKaiteiKigo,
                        // while the detail sheet below passes true.
                        if (isKaiteiKigo(wkSheet.Cells[i, colIdx_Kaitei_kaitei_Kigou].Text, false) == false)
                        {
                            wkSheet.Cells[i, colIdx_Kaitei_kaitei_Kigou].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            wkSheet.SetActiveCell(i, colIdx_Kaitei_kaitei_Kigou);
                            Spr_Kaitei.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                            //記号の属性エラーです。
                            throw new LogicException("ES0013");
                        }
                    }
                    //理由
                    if (checkin && string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_Kaitei_Raireki].Text))
                    {
                        // The reason is required only when checkin is true, and this blank check
                        // runs before its 120-byte length check at the next step.
                        wkSheet.Cells[i, colIdx_Kaitei_Raireki].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        wkSheet.SetActiveCell(i, colIdx_Kaitei_Raireki);
                        Spr_Kaitei.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                        throw new LogicException("E0093");
                    }
                    // Runs in both modes, so an over-long reason is rejected even when checkin is
                    // false.
                    validateSpreadLength(wkSheet, i, colIdx_Kaitei_Raireki, DmsLanguage.GetText(LabelId.tucColKiji_raireki),
                        120);
                    //指示書No
                    validateSpreadLength(
                        wkSheet, i, colIdx_Kaitei_Shijisho, DmsLanguage.GetText(LabelId.tucColKiji_shijishoNo),
                        30);
                    //実施号車
                    validateSpreadLength(
                        wkSheet, i, colIdx_Kaitei_Jisshi, DmsLanguage.GetText(LabelId.tucColKiji_jisshihishaNo),
                        20);
                    //実施日
                    if (checkin)
                    {
                        // When checkin is true the implementation date must be present and must
                        // parse.
                        if (string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_Kaitei_Date].Text))
                        {
                            wkSheet.Cells[i, colIdx_Kaitei_Date].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            wkSheet.SetActiveCell(i, colIdx_Kaitei_Date);
                            Spr_Kaitei.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                            throw new LogicException("E0093");
                        }
                        // A failed parse reports E0005 with the expected yyyy/MM/dd pattern and
                        // the text as entered.
                        DateTime tmpDate;
                        if (!DateTime.TryParse(wkSheet.Cells[i, colIdx_Kaitei_Date].Text, out tmpDate))
                        {
                            wkSheet.Cells[i, colIdx_Kaitei_Date].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            wkSheet.SetActiveCell(i, colIdx_Kaitei_Date);
                            Spr_Kaitei.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                            //日付をチェックしてください。
                            throw new LogicException(
                                "E0005", DmsLanguage.GetText(LabelId.tucColKiji_jisshiDate), "yyyy/MM/dd", wkSheet.Cells[i, colIdx_Kaitei_Date].Text);
                        }
                        // A valid date is written back as yyyy/MM/dd, the same normalization as
                        // the drafting date.
                        wkSheet.Cells[i, colIdx_Kaitei_Date].Text = tmpDate.ToString("yyyy/MM/dd");
                    }
                    else
                    {
                        // When checkin is false the date is optional but, if present, must still
                        // parse and is normalized the same way.
                        if (!string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_Kaitei_Date].Text))
                        {
                            DateTime tmpDate;
                            if (!DateTime.TryParse(wkSheet.Cells[i, colIdx_Kaitei_Date].Text, out tmpDate))
                            {
                                wkSheet.Cells[i, colIdx_Kaitei_Date].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                wkSheet.SetActiveCell(i, colIdx_Kaitei_Date);
                                Spr_Kaitei.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                                //日付をチェックしてください。
                                throw new LogicException("E0005",DmsLanguage.GetText(LabelId.tucColKiji_jisshiDate), "yyyy/MM/dd", wkSheet.Cells[i, colIdx_Kaitei_Date].Text);
                            }
                            wkSheet.Cells[i, colIdx_Kaitei_Date].Text = tmpDate.ToString("yyyy/MM/dd");
                        }
                    }

                    //担当者名
                    validateSpreadLength(
                        wkSheet, i, colIdx_Kaitei_Name, DmsLanguage.GetText(LabelId.tucColKiji_tantoshaName),
                        80);
                    //ステイタス
                    validateSpreadLength(
                        wkSheet, i, colIdx_Kaitei_Status, DmsLanguage.GetText(LabelId.tucColKiji_status),
                        200);
                }
            }

            // Aコード情報, Bコード情報, Cコード情報, Dコード情報
            ValidateSagyo(Txt_WorkA, "A");
            // Each work box is checked with the same 90-byte limit; the letter is appended to the
            // label so the message names the box.
            ValidateSagyo(Txt_WorkB, "B");
            ValidateSagyo(Txt_WorkC, "C");
            ValidateSagyo(Txt_WorkD, "D");

            //記事
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.tucLabelKiji), Txt_Kiji, 540);
            //明細情報
            List<string> zubanSagyoList = new List<string>();
            // The same variable is reused for the detail sheet; zubanSagyoList collects one key
            // per checked row, and duplicateMsg holds each repeated key once for the final
            // warning.
            wkSheet = Spr_Result.ActiveSheet;
            // Duplicates are not thrown as errors; they are gathered across all rows and reported
            // together after the loop.
            List<string> duplicateMsg = new List<string>();
            // The loop throws on the first failing row, so the duplicate warning is only shown
            // when every row passed.
            for (int i = 0; i < wkSheet.Rows.Count; i++)
            {
                // グループヘッダー行はスキップ
                if (isGroupHeader(i))
                {
                    // Group header rows are skipped before cleanup, so their text is never
                    // rewritten.
                    continue;
                }

                //明細情報の行整形
                removeLineCodes(i, wkSheet, true);

                // 明細でない時はスキップ処理
                if (isBlankMeisai(i))
                {
                    // Blankness is judged after cleanup, so a row holding only whitespace or line
                    // breaks counts as blank.
                    continue;
                }

                // 号車ID
                validateSpreadLength(wkSheet, i, colIdx_KOBAN, DmsLanguage.GetText(LabelId.tucColHead_Koban), 3);
                // The item number allows at most 3 bytes and, when present, must pass
                // NumberUtility.IsIntParse; a blank value is allowed.
                if (!string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_KOBAN].Text))
                {
                    if (!NumberUtility.IsIntParse(wkSheet.Cells[i, colIdx_KOBAN].Text))
                    {
                        wkSheet.Cells[i, colIdx_KOBAN].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        wkSheet.SetActiveCell(i, colIdx_KOBAN);
                        Spr_Result.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                        //[項目]は数字ではありません。値:[Value]
                        throw new LogicException("E0006", DmsLanguage.GetText(LabelId.tucColHead_Koban), wkSheet.Cells[i, colIdx_KOBAN].Text);
                    }
                }

                // 改訂記号
                wkSheet.Cells[i, colIdx_KAITEI_KIGO].Text = makeKaiteiKigoString(wkSheet.Cells[i, colIdx_KAITEI_KIGO].Text);
                // makeKaiteiKigoString rewrites the symbol text first, and the 15-byte limit
                // applies to the rewritten value.
                validateSpreadLength(
                    wkSheet, i, colIdx_KAITEI_KIGO,
                    DmsLanguage.GetText(LabelId.tucColHead_KaiteiKigo), 15);

                //状態が正常の場合
                if (wkSheet.Cells[i, colIdx_MEISAI_STATUS].Text.Equals("0"))
                {
                    //D
                    validateIntegerRange(Spr_Result, i, colIdx_D, -999, 999, DmsLanguage.GetText(LabelId.tucColHead_SekkeitempoD), true);
                    //C
                    validateIntegerRange(Spr_Result, i, colIdx_C, -999, 999, DmsLanguage.GetText(LabelId.tucColHead_SekkeitempoC), true);
                    //B
                    validateIntegerRange(Spr_Result, i, colIdx_B, -999, 999, DmsLanguage.GetText(LabelId.tucColHead_SekkeitempoB), true);
                    //A
                    validateIntegerRange(Spr_Result, i, colIdx_A, -999, 999, DmsLanguage.GetText(LabelId.tucColHead_SekkeitempoA), true);

                    // Each of D, C, B and A was already range-checked to -999..999 with
                    // parenthesized values accepted, for example "(12)"; isAdd is true only when
                    // all four are blank.
                    bool isAdd = string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_D].Text)
                        && string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_C].Text)
                        && string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_B].Text)
                        && string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_A].Text);
                    // When checkin is true, a normal-status row must have at least one of A to D
                    // filled and a symbol that isKaiteiKigo accepts.
                    if (checkin)
                    {
                        if (isAdd)
                        {
                            // The colored range runs from colIdx_A - workList.Count + 1 to
                            // colIdx_A, i.e. workList.Count adjacent columns ending at A; with 4
                            // entries and A at column 10, columns 7 to 10 are colored.
                            wkSheet.Cells[i, colIdx_A - workList.Count + 1, i, colIdx_A].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            wkSheet.SetActiveCell(i, colIdx_A);
                            Spr_Result.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);

                            // 「A」～「D」の全てが未入力です。
                            throw new LogicException("E0093");
                        }
                        // The symbol attribute check is separate from the 15-byte length check,
                        // which runs in both modes.
                        if (isKaiteiKigo(wkSheet.Cells[i, colIdx_KAITEI_KIGO].Text, true) == false)
                        {
                            wkSheet.Cells[i, colIdx_KAITEI_KIGO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            wkSheet.SetActiveCell(i, colIdx_KAITEI_KIGO);
                            Spr_Result.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                            //記号の属性エラーです。
                            throw new LogicException("ES0013");
                        }
                    }

                    // 工事区分
                    validateSpreadLength(wkSheet, i, colIdx_KOJI_KBN, DmsLanguage.GetText(listConfAry[colIdx_KOJI_KBN, 0]), 20);

                    // 図番
                    validateSpreadLength(wkSheet, i, colIdx_Zuban, DmsLanguage.GetText(listConfAry[colIdx_Zuban, 0]), 20);
                    // When checkin is true the drawing number must also be half-width; half-width
                    // kana are not allowed here.
                    if (checkin)
                    {
                        validateSpreadHalfAlphaNumberKigou(wkSheet, i, colIdx_Zuban, DmsLanguage.GetText(listConfAry[colIdx_Zuban, 0]));
                    }
                    // 作業
                    validateSpreadLength(wkSheet, i, colIdx_SAGYO, DmsLanguage.GetText(listConfAry[colIdx_SAGYO, 0]), 1);
                    // The work column is limited to 1 byte and, when checkin is true, must match
                    // ^[A-Z]+$, so only blank or a single uppercase letter passes both.
                    if (checkin)
                    {
                        validateSpreadAlpha(wkSheet, i, colIdx_SAGYO, DmsLanguage.GetText(listConfAry[colIdx_SAGYO, 0]));
                    }

                    // 部品名
                    validateSpreadLength(wkSheet, i, colIdx_BUHIN, DmsLanguage.GetText(listConfAry[colIdx_BUHIN, 0]), 80);
                    // 材質
                    validateSpreadLength(wkSheet, i, colIdx_ZAISHITSU, DmsLanguage.GetText(listConfAry[colIdx_ZAISHITSU, 0]), 60);

                    // 素材寸法
                    validateSpreadLength(wkSheet, i, colIdx_SOZAI_SUNPOU, DmsLanguage.GetText(listConfAry[colIdx_SOZAI_SUNPOU, 0]), 120);
                    // Material size is character-checked only when checkin is true and the drawing
                    // number is blank; in that case half-width kana are allowed.
                    if (checkin)
                    {
                        // 図番が空で素材寸法に値が入っている場合は、半角チェック（半角カナ許可）
                        if (string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_Zuban].Text) && !string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_SOZAI_SUNPOU].Text))
                        {
                            // Rows with a drawing number skip this check, leaving only the
                            // 120-byte limit for material size.
                            validateSpreadHalfAlphaNumberKigou(wkSheet, i, colIdx_SOZAI_SUNPOU, DmsLanguage.GetText(listConfAry[colIdx_SOZAI_SUNPOU, 0]), true);
                        }
                    }

                    //重複チェック
                    if (checkin == true)
                    {
                        // Only normal-status rows with a drawing number join the duplicate check,
                        // and only when checkin is true.
                        if (!string.IsNullOrWhiteSpace(wkSheet.Cells[i, colIdx_Zuban].Text))
                        {
                            // The key is the drawing number, a space and the work letter; rows
                            // "AB-1"/"A", "AB-1"/"A" and "AB-1"/"B" give "AB-1 A" twice and "AB-1
                            // B" once, so only "AB-1 A" is reported.
                            string duplicate = wkSheet.Cells[i, colIdx_Zuban].Text + " " + wkSheet.Cells[i, colIdx_SAGYO].Text;
                            // List.Contains compares whole strings with case-sensitive equality;
                            // the drawing number was trimmed on both sides during cleanup, so only
                            // inner differences distinguish keys.
                            if (zubanSagyoList.Contains(duplicate))
                            {
                                if (!duplicateMsg.Contains(duplicate))
                                {
                                    // A key repeated three times still appears once in the
                                    // warning.
                                    duplicateMsg.Add(duplicate);
                                }
                            }
                            // Each key is added every time; repeats are harmless because only
                            // membership is tested.
                            zubanSagyoList.Add(duplicate);
                        }
                    }
                }
                //状態が正常以外の場合
                else
                {
                    // Rows whose status is not "0" skip all column checks; when checkin is true
                    // only their symbol attribute is checked.
                    if (checkin == true)
                    {
                        if (isKaiteiKigo(wkSheet.Cells[i, colIdx_KAITEI_KIGO].Text, true) == false)
                        {
                            wkSheet.Cells[i, colIdx_KAITEI_KIGO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            wkSheet.SetActiveCell(i, colIdx_KAITEI_KIGO);
                            Spr_Result.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                            //記号の属性エラーです。
                            throw new LogicException("ES0013");
                        }
                    }
                }
            }

            // 重複警告
            if(duplicateMsg.Count > 0) // 重複あり
            {
                // QS0007 receives the duplicate keys, each on its own line after a carriage return
                // and three spaces; answering No returns false so the caller can stop, while any
                // other answer falls through to true.
                if (DMSMessageBox.ShowMessage("QS0007", "\r   " + String.Join("\r   ", duplicateMsg) + "\r") == DialogResult.No)
                {
                    // This is the only false result; every other failure leaves the method by
                    // throwing.
                    return false;
                }
            }
            // Reaching here means every check passed and any duplicate warning was accepted.
            return true;
        }

        /// <summary>
        /// 入力チェック処理(範囲チェック)
        /// </summary>
        /// <param name="spread">Spread</param>
        /// <param name="rowIdx">行番号</param>
        /// <param name="colIdx">列番号</param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="itemName">項目名</param>
        /// <param name="isUchisu">[内枠対応]内数チェック行るかどうか</param>
        private void validateIntegerRange(DmsSpread spread, int rowIdx, int colIdx, int min, int max, string itemName, bool isUchisu = false)
        {
            // Type checking comes first, so a non-numeric value raises E0006 before any range
            // error can be raised.
            SheetView wkSheet = spread.ActiveSheet;
            // validateInteger throws on a value it rejects, so execution only continues for blank
            // or accepted values.
            validateInteger(spread, rowIdx, colIdx, itemName, isUchisu);
            // Without isUchisu the raw cell text is range-checked.
            string value = wkSheet.Cells[rowIdx, colIdx].Text;

            //[内枠対応]start
            if (isUchisu)
            {
                // With isUchisu the parentheses are stripped, so "(-5)" is checked as -5; a value
                // InspectionNumberFormat cannot read as a number becomes empty here.
                value = InspectionNumberFormat(wkSheet.Cells[rowIdx, colIdx].Text, true);
            }
            //[内枠対応]end

            if (string.IsNullOrEmpty(value))
            {
                // Blank cells pass; requiring a value is left to the caller.
                return;
            }

            // int.Parse relies on validateInteger having accepted this same string through
            // NumberUtility.IsIntParse.
            int num = int.Parse(value);
            // Both bounds are inclusive; with -999..999, 999 passes and 1000 raises E0007, and the
            // message shows the stripped value.
            if (num < min || max < num)
            {
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                wkSheet.SetActiveCell(rowIdx, colIdx);
                spread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                //[項目]は[最小値]以上[最大値]以下で入力してください。 値:[Value]
                throw new LogicException("E0007", itemName, min.ToString(), max.ToString(), value);
            }
        }

        /// <summary>
        /// 入力チェック処理(範囲チェック)
        /// </summary>
        /// <param name="spread">Spread</param>
        /// <param name="rowIdx">行番号</param>
        /// <param name="colIdx">列番号</param>
        /// <param name="itemName">項目名</param>
        /// <param name="isUchisu">内枠行るかどうか</param>
        private void validateInteger(DmsSpread spread, int rowIdx, int colIdx, string itemName, bool isUchisu)
        {
            // Checks only that a non-blank value is an integer; range checks are left to
            // validateIntegerRange.
            SheetView wkSheet = spread.ActiveSheet;
            string value = wkSheet.Cells[rowIdx, colIdx].Text;

            //[内枠対応]start
            if (isUchisu)
            {
                // When the cell unwraps to a number, for example "(12)" to "12", that inner text
                // is tested; otherwise the raw text is tested, so "abc" still reaches IsIntParse
                // and fails.
                if (!InspectionNumberFormat(wkSheet.Cells[rowIdx, colIdx].Text, true).Equals(string.Empty))
                {
                    // InspectionNumberFormat is called a second time here with the same input
                    // rather than reusing the first result.
                    value = InspectionNumberFormat(wkSheet.Cells[rowIdx, colIdx].Text, true);
                }
            }            
            //[内枠対応]end
            
            if (string.IsNullOrEmpty(value))
            {
                // An empty cell passes without a message.
                return;
            }
            // "(1.5)" unwraps to "1.5", a valid double, and is then passed to IsIntParse, which
            // decides whether a decimal counts as an integer here.
            if (!NumberUtility.IsIntParse(value))
            {
                // The message shows the unwrapped value, not the original parenthesized text.
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                wkSheet.SetActiveCell(rowIdx, colIdx);
                spread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                //[項目]は数値ではありません。値:[Value]
                throw new LogicException("E0006", itemName, value);
            }
        }

        /// <summary>
        /// [内枠対応]
        /// 検測値を数値チェック、内数かどうかチェック
        /// </summary>
        /// <param name="value"></param>
        /// <param name="isCheckUchisuu"></param>
        /// <returns></returns>
        private string InspectionNumberFormat(string value, bool isCheckUchisuu = false) {
            
            // Returns the value, with parentheses stripped when both the flag and isUchisu allow
            // it, if it parses as a double, and an empty string otherwise.
            string num = value;
            //検測値が(1.111)場合(+-も含め)
            if (isCheckUchisuu && isUchisu(num))
            {
                // Safe because isUchisu only returns true for strings of at least two characters;
                // "(1.111)" becomes "1.111".
                num = num.Substring(1,num.Length - 2);
            }
            
            double output;
            // "(abc)" is not stripped, since isUchisu rejects it, and "(abc)" itself does not
            // parse, so the result is empty.
            if (Double.TryParse(num, out output))
            {
                // The returned text is the string as given, not the parsed double reformatted.
                return num;
            }
            else
            {
                // An empty result is how callers tell "not a number" apart from a usable value.
                return string.Empty;
            }
        }

        /// <summary>
        /// [内枠対応]
        /// 検測値が内数かどうか
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        private bool isUchisu(string number)
        {
            // Null or empty input is not a bracketed value.
            if (string.IsNullOrEmpty(number))
            {
                return false;
            }
            // A single "(" fails because its last character is also "(", so the Substring below
            // never receives a negative length.
            if (number[0].Equals('(') && number[number.Length - 1].Equals(')'))
            {
                //括弧内が数値かどうかチェック
                double output;
                // "()" gives an empty inner string, which fails TryParse and returns false.
                string value = number.Substring(1, number.Length - 2);
                if(Double.TryParse(value, out output))
                {
                    // True only for a parenthesized value whose inner text parses as a double, for
                    // example "(+1.5)".
                    return true;
                }
                // Parentheses around non-numeric text, such as "(x)", are not treated as bracketed
                // values.
                return false;
            }
            return false;
        }

        /// <summary>
        /// 行整形工程
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        /// <param name="wkSheet">シート</param>
        /// <param name="isWorkMeisai">作業明細の列処理の場合true</param>
        private void removeLineCodes(int rowIdx, SheetView wkSheet, bool isWorkMeisai)
        {
            // Rewrites every column of one row in place, so callers must run it before checking
            // lengths or blankness.
            for (int colI = 0; colI < wkSheet.Columns.Count; colI++)
            {
                //作業明細情報以外で該当の記事情報の行の場合は整形スキップ
                if (!isWorkMeisai && colI == colIdx_Kaitei_Name) continue;
                //改行コードを削除する
                string value = wkSheet.Cells[rowIdx, colI].Text;
                // Whitespace-only cells become empty, which lets later IsNullOrWhiteSpace checks
                // and validateSpreadAlpha's empty-string test agree.
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = string.Empty;
                }
                else
                {
                    // Line breaks are replaced by a single space through replaceLineBreak.
                    value = replaceLineBreak(value, " ");
                }
                //図番は前後の空白、それ以外は後空白を削除する。
                if (isWorkMeisai && colI == colIdx_Zuban)
                {
                    // Only the detail sheet's drawing number is trimmed at both ends; leading
                    // spaces in other columns are kept.
                    wkSheet.Cells[rowIdx, colI].Text = value.Trim();
                }
                else
                {
                    // Every other cell only loses trailing whitespace, including any space left
                    // where a trailing line break was replaced.
                    wkSheet.Cells[rowIdx, colI].Text = value.TrimEnd();
                }
            }
        }

        /// <summary>
        /// Aコード情報〜Dコード情報のチェック処理
        /// </summary>
        /// <param name="txtSagyo"></param>
        /// <param name="sagyo"></param>
        private void ValidateSagyo(DmsTextBox txtSagyo, string sagyo)
        {
            // The label text plus the letter, for example the work label followed by "A", names
            // the box in the 90-byte length message.
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.tucLabelSagyo) + sagyo, txtSagyo, 90);
        }
        #endregion

        #region "画面操作系工程"
        /// <summary>
        /// エラー背景色をリセットする
        /// </summary>
        private void resetErrorColor()
        {
            //仕向
            Cmb_Seihin.ResetErrorColor();
            //品名
            Txt_Hinmei.ResetErrorColor();
            //型式
            Txt_Katashiki.ResetErrorColor();
            //区分
            Cmb_TechKbn.ResetErrorColor();
            //作成者名
            Txt_DraftingName.ResetErrorColor();
            //作成日
            Txt_DraftingDate.ResetErrorColor();
            //記事
            Txt_Kiji.ResetErrorColor();

            //作業確認Aコード情報〜Dコード情報
            foreach (Control c in Lay_Work.Controls)
            {
                // The exact type is compared, so controls of a type derived from DmsTextBox are
                // not reset here.
                if(c.GetType().Equals(typeof(DmsTextBox)))((DmsTextBox)c).ResetErrorColor();
            }
            //改訂情報
            SheetView wkSheet = Spr_Kaitei.ActiveSheet;
            // Every cell of the revision sheet is reset, including blank rows that the checks
            // skip.
            for (int row = 0; row < wkSheet.Rows.Count; row++)
            {
                for (int col = 0; col < wkSheet.Columns.Count; col++)
                {
                    // ResetBackColor clears the error color set by the checks in both grids.
                    wkSheet.Cells[row, col].ResetBackColor();
                }
            }
            //明細情報
            wkSheet = Spr_Result.ActiveSheet;
            // Every cell of the detail sheet is reset, group header rows included.
            for (int row = 0; row < wkSheet.Rows.Count; row++)
            {
                for (int col = 0; col < wkSheet.Columns.Count; col++)
                {
                    // Resetting every cell means the cost grows with row count times column count
                    // on each registration attempt.
                    wkSheet.Cells[row, col].ResetBackColor();
                }
            }
        }

        /// <summary>
        /// メッセージ欄をリセットする
        /// </summary>
        private void resetStatusTxt()
        {
            // Clearing the message keeps an earlier error text from showing alongside a new
            // result.
            StatusMessage = string.Empty;
        }

        /// <summary>
        /// バイト長チェック処理
        /// </summary>
        /// <param name="wkSheet">シート</param>
        /// <param name="rowIdx">行番号</param>
        /// <param name="colIdx">列番号</param>
        /// <param name="itemName">項目名</param>
        /// <param name="maxLength">最大バイト長</param>
        private void validateSpreadLength(SheetView wkSheet, int rowIdx, int colIdx, string itemName, int maxLength)
        {
            // Shared by both grids; the limit is in bytes, not characters.
            string value = wkSheet.Cells[rowIdx, colIdx].Text;
            // The byte count comes from the project's StringUtility.GetByteCount, and its encoding
            // decides how many bytes each multibyte character counts for.
            int byteLength = DrawingManagementCommon.Utility.StringUtility.GetByteCount(value);
            // The message reports the limit and the measured byte count, not the character count.
            if (byteLength > maxLength)
            {
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                wkSheet.SetActiveCell(rowIdx, colIdx);
                // FpSpread is taken from the sheet so the correct grid scrolls, whichever sheet is
                // passed in.
                wkSheet.FpSpread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                //[項目]は[最大バイト長]以内で入力してください。 入力された文字長:[文字長]
                throw new LogicException("E0004", itemName, maxLength.ToString(), byteLength.ToString());
            }
        }
        
        /// <summary>
        /// 半角英数字記号チェック処理
        /// </summary>
        /// <param name="wkSheet">シート</param>
        /// <param name="rowIdx">行番号</param>
        /// <param name="colIdx">列番号</param>
        /// <param name="itemName">項目名</param>
        /// <param name="isAllowHalfKana">半角カタカナを許可する場合true</param>
        private void validateSpreadHalfAlphaNumberKigou(SheetView wkSheet, int rowIdx, int colIdx, string itemName, bool isAllowHalfKana = false)
        {
            // A value counts as half-width when its byte count equals its character count; any
            // character counted as more than one byte makes them differ.
            string value = wkSheet.Cells[rowIdx, colIdx].Text;
            // An empty cell has 0 bytes and 0 characters, so it always passes.
            int byteLength = DrawingManagementCommon.Utility.StringUtility.GetByteCount(value);

            //[いいね機能対応Start]半角カタカナを含む場合許可
            if (!byteLength.Equals(value.Length) && !(isAllowHalfKana && checkHalfKatakanaOnly(value)))
            //[いいね機能対応End]半角カタカナを含む場合許可
            {
                // Reached only when the counts differ and the kana exception does not apply,
                // either because it is off or because the text contains a character outside the
                // allowed set.
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                wkSheet.SetActiveCell(rowIdx, colIdx);
                wkSheet.FpSpread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                //[項目]の値は半角英数字・記号で入力して下さい。
                throw new LogicException("E0065", itemName);
            }
        }

        //[いいね機能対応Start]
        private bool checkHalfKatakanaOnly(string text)
        {
            // The initial false is always overwritten by the regex result.
            bool matchHalfKataKana = false;
            // The pattern accepts any run, including an empty one, of the characters '!' to '~',
            // 'ｦ' to 'ﾟ', and space.
            matchHalfKataKana = Stec.Common.Utility.StringUtility.IsMatch(text, @"^[!-~ｦ-ﾟ ]*$");
            return matchHalfKataKana;
        }
        //[いいね機能対応End]

        /// <summary>
        /// 大文字アルファベットチェック処理
        /// </summary>
        /// <param name="wkSheet">シート</param>
        /// <param name="rowIdx">行番号</param>
        /// <param name="colIdx">列番号</param>
        /// <param name="itemName">項目名</param>
        private void validateSpreadAlpha(SheetView wkSheet, int rowIdx, int colIdx, string itemName)
        {
            // Unlike the half-width check, this one requires uppercase ASCII letters only.
            string value = wkSheet.Cells[rowIdx, colIdx].Text;
            // Only the exact empty string is skipped; whitespace-only cells were already emptied
            // by removeLineCodes.
            if (value.Equals("")) return;
            // One or more ASCII uppercase letters; lowercase and full-width letters fail with
            // ES0005.
            if (!Stec.Common.Utility.StringUtility.IsMatch(value, @"^[A-Z]+$"))
            {
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                wkSheet.SetActiveCell(rowIdx, colIdx);
                wkSheet.FpSpread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                // ES0005 carries no item name, unlike the other messages.
                throw new LogicException("ES0005");
            }
        }
        
        //[Ver2.0.0]
        /// <summary>
        /// 明細行の高さを調整
        /// </summary>
        private void adjustMeisaiHeight()
        {
            // The grid gets whatever height remains below Lay_Main.Bottom after each visible panel
            // and splBottomBuffer; with Bottom 800, import 100, revision 150, work hidden, article
            // 80 and buffer 10, it gets 460.
            Spr_Result.Height = Lay_Main.Bottom - (Lay_ImportBase.Visible ? Lay_ImportBase.Height : 0)
                - (Lay_Kaitei.Visible ? Lay_Kaitei.Height : 0)
                - (Lay_WorkBase.Visible ? Lay_WorkBase.Height : 0)
                - (Lay_Kiji.Visible ? Lay_Kiji.Height : 0)
                - splBottomBuffer;
        }

        /// <summary>
        /// 採番後、ヘッダ項目を非活性にする
        /// </summary>
        private void saibanControlDisable()
        {
            // After numbering, the header fields and the numbering button are disabled; nothing in
            // this file enables them again.
            Cmb_Seihin.Enabled = false;                 //仕向（必須）
            Txt_Hinmei.Enabled = false;                 //品名
            Txt_Katashiki.Enabled = false;              //型式
            Cmb_TechKbn.Enabled = false;                //区分
            Btn_Saiban.Enabled = false;                 //採番
            Txt_DraftingName.Enabled = false;           //作成者名（必須）
            Txt_DraftingDate.Enabled = false;           //作成日
        }

        /// <summary>
        /// コントロールの活性化
        /// </summary>
        /// <param name="Enabled">true：可能 false：不可</param>
        private void ControlEnabled(bool Enabled)
        {
            // Only the direct children of each panel are switched; controls nested deeper keep
            // their own Enabled value unless their parent's setting hides it.
            foreach (Control c in Lay_Import.Controls)
            {
                c.Enabled = Enabled;
            }
            //作業明細共通ボタン
            foreach (Control c in Lay_Work.Controls)
            {
                c.Enabled = Enabled;
            }
            //記事情報
            Txt_Kiji.Enabled = Enabled;
            //作業確認ボタン
            foreach (Control c in Lay_WorkCheck.Controls)
            {
                // The same flag is applied to the work-check panel, so these buttons follow the
                // import and work panels.
                c.Enabled = Enabled;
            }
            //行追加、行削除
            Btn_AddRow.Enabled = Enabled;
            // The last-row delete button is forced to the flag here; enableDelLastRow may set it
            // again after rows change.
            Btn_DelLastRow.Enabled = Enabled;
            // フッターボタン
            foreach (Control c in Lay_Button.Controls)
            {
                // Footer buttons are included, so disabling also blocks the footer actions.
                c.Enabled = Enabled;
            }
        }        
        
        /// <summary>
        /// 明細行の追加
        /// </summary>
        /// <param name="isKumizu">組図行追加フラグ（true：組図として行を追加）</param>
        /// <returns>行No</returns>
        private int addRow(bool isKumizu)
        {
            // The scan and the DataTable insert run between groupOffSpread and groupOnSpread.
            groupOffSpread();
            // koban stays 0 for kumizu rows, and no KOBAN is written for them.
            int koban = 0;
            // Starts at 0, so on an empty sheet the first ID is 1.
            int maxMeisai_Id = 0;
            SheetView wkSheet = Spr_Result.ActiveSheet;
            // Every row is scanned, and Int32.Parse throws if any MEISAI_ID cell is blank or
            // non-numeric.
            for (int i = 0; i < wkSheet.Rows.Count; i++)
            {
                // The new ID is the current maximum plus one; IDs 3 and 7 give 8, even though 1 to
                // 2 and 4 to 6 are unused.
                if (maxMeisai_Id < Int32.Parse(wkSheet.Cells[i, colIdx_MEISAI_ID].Text))
                {
                    maxMeisai_Id = Int32.Parse(wkSheet.Cells[i, colIdx_MEISAI_ID].Text);
                }
                // The item number scan runs only when adding a normal row.
                if (isKumizu == false)
                {
                    // Only rows whose KUMIZU is "0" count toward the item number.
                    if (wkSheet.Cells[i, colIdx_KUMIZU].Text.Equals("0"))
                    {
                        // Non-numeric or blank KOBAN cells are ignored instead of throwing.
                        if (NumberUtility.IsIntParse(wkSheet.Cells[i, colIdx_KOBAN].Text))
                        {
                            // Existing item numbers 1, 2 and 5 give 6 for the new row; none at all
                            // gives 1.
                            if (koban < Int32.Parse(wkSheet.Cells[i, colIdx_KOBAN].Text))
                            {
                                koban = Int32.Parse(wkSheet.Cells[i, colIdx_KOBAN].Text);
                            }
                        }
                    }
                }
            }
            int iMeisai_Id = maxMeisai_Id + 1;
            // The row is appended to the bound DataTable, not to the sheet, and the grid shows it
            // through data binding.
            recordList = (DataTable)Spr_Result.DataSource;
            DataRow syorikensu = recordList.NewRow();
            // Written as the strings "1" and "0", matching the Text comparisons with "0"
            // elsewhere.
            syorikensu[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = isKumizu ? "1" : "0"; //組図行の場合1
            syorikensu[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = iMeisai_Id;
            // New rows start with status "0", so validateRegist applies the full set of checks to
            // them.
            syorikensu[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";
            if (isKumizu == false)
            {
                // Only normal rows get an item number.
                syorikensu[TBW_E_BOM_MEISAI.KOBAN.ToString()] = koban + 1;
            }
            // When displayKaiteiNo is "0" the symbol is left empty; any other value stamps the new
            // row with numberKaiteiNo().
            if (!displayKaiteiNo.Equals("0"))
            {
                syorikensu[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = numberKaiteiNo();
            }
            // Adding to recordList is what makes the row appear once grouping is restored.
            recordList.Rows.Add(syorikensu);
            groupOnSpread();
            // The column of the current active cell is kept, so the cursor stays in the same
            // column.
            int columnIndex = wkSheet.ActiveCell.Column.Index;
            // Moves the cursor to the sheet's last row after regrouping, keeping the current
            // column.
            wkSheet.SetActiveCell(wkSheet.Rows.Count - 1, columnIndex);
            // Nearest vertical positioning scrolls only as far as needed to bring the new row into
            // view.
            Spr_Result.ShowActiveCell(VerticalPosition.Nearest, HorizontalPosition.Left);
            // The delete-last-row button is updated now that the row count has changed.
            enableDelLastRow();
            // Returns the new MEISAI_ID, not a row index.
            return iMeisai_Id;
        }

        /// <summary>
        /// 削除処理
        /// </summary>
        /// <param name="rowIdx">行No</param>
        /// <param name="status">ステイタス</param>
        private void setDeleteRow(int rowIdx, string status)
        {
            // Physical deletion or status marking is chosen by displayKaiteiNo.
            SheetView wkSheet = Spr_Result.ActiveSheet;
            // When displayKaiteiNo is "0" the row is physically removed; otherwise it stays and
            // only its status changes.
            if (displayKaiteiNo.Equals("0"))
            {
                // The ID is read from rowIdx before groupOffSpread, and the row is found again by
                // that ID afterwards, so deletion does not depend on rowIdx staying valid.
                int nMeisai_Id = Int32.Parse(wkSheet.Cells[rowIdx, colIdx_MEISAI_ID].Text);
                groupOffSpread();
                // Each row's Value is converted with ToString and parsed; a row with a null Value
                // would throw here.
                for (int i = 0; i < wkSheet.Rows.Count; i++)
                {
                    // Value is used here while addRow reads Text; both are parsed as integers.
                    if (Int32.Parse((wkSheet.Cells[i, colIdx_MEISAI_ID].Value).ToString()) == nMeisai_Id)
                    {
                        // Only the first row carrying that ID is removed.
                        wkSheet.Rows[i].Remove();
                        // Breaking right after Remove avoids continuing the loop over the shifted
                        // row indexes.
                        break;
                    }
                }
                // Grouping is rebuilt before the IDs are renumbered.
                groupOnSpread();
                // Always passes true here, since this branch only runs when displayKaiteiNo is
                // "0".
                resetMeisaiId(displayKaiteiNo.Equals("0"));
            }
            else
            {
                // For status "2" an empty symbol is filled with numberKaiteiNo(); an existing
                // symbol is kept, and other statuses never get one.
                if (status.Equals("2") && String.IsNullOrEmpty(wkSheet.Cells[rowIdx, colIdx_KAITEI_KIGO].Text))
                {
                    // Value is set rather than Text for the symbol cell.
                    wkSheet.Cells[rowIdx, colIdx_KAITEI_KIGO].Value = numberKaiteiNo();
                }
                // The row stays in the grid; validateRegist then skips its column checks because
                // the status is no longer "0".
                wkSheet.Cells[rowIdx, colIdx_MEISAI_STATUS].Text = status;
                // Toggling grouping off and on right away rebuilds the groups with the new status.
                groupOffSpread();
                groupOnSpread();
            }
            // Runs in both branches because either can change which rows can be deleted.
            enableDelLastRow();
            // Scrolls the sheet so the row at rowIdx is shown at the top.
            Spr_Result.ShowRow(0, rowIdx, VerticalPosition.Top);
        }
        /// <summary>
        /// 削除取消処理
        /// </summary>
        /// <param name="status">ステイタス</param>
        /// <param name="isKaiteiKigoClear">true：削除時採番した改訂記号をクリアする。</param>
        private void deleteCancel(string status, bool isKaiteiKigoClear)
        {
            // Always acts on the active row rather than taking a row index.
            SheetView wkSheet = Spr_Result.ActiveSheet;
            // The caller must make the target row active before calling.
            int rowIdx = wkSheet.ActiveRowIndex;
            // The status passed in replaces the current one; this method does not check what the
            // previous status was.
            wkSheet.Cells[rowIdx, colIdx_MEISAI_STATUS].Text = status;

            // Clearing is optional so a symbol typed by the user can be kept, while one stamped at
            // deletion time can be removed.
            if (isKaiteiKigoClear)
            {
                // Clearing writes an empty string, so the row is treated as having no symbol.
                wkSheet.Cells[rowIdx, colIdx_KAITEI_KIGO].Text = "";
            }

            // Grouping is rebuilt after the changes so the row returns to the group for its new
            // status.
            groupOffSpread();
            groupOnSpread();
        }
        #endregion
    }
}
