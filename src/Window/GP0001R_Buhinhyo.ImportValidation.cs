/*
 * Checks the parts-list screen's header boxes, revision-history sheet, work-step boxes and detail
 * sheet, and also uploads files and refreshes detail rows. validateImport first clears earlier
 * error colours and the status text. It then walks every input area, normalises cell text and
 * paints any failing control or cell with DmsConstColor.ERROR_BACK_COLOR. The length, character
 * and integer helpers work the same way: they colour the target, and only when isMessage is true
 * do they focus or scroll to it and throw a LogicException carrying a message ID. uploadFile and
 * uploadPdfFile send files through DmsWebRequest and report the server's per-file errors.
 * setMeisaiRichu compares each detail row's revision number with the value looked up for its
 * drawing number, and reformats the remarks and colIdx_KUMIZU cells.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Utility;
using DrawingManagementParking.Files;

using Stec.Common.Exception;
using Stec.Common.Log;
using Stec.Common.Utility;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品票画面クラス
    /// </summary>
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// 部品票画面入力値チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool validateImport()
        {
            /**** 入力値エラークリア ****/
            resetErrorColor();
            /*** ステータスバーをクリア ***/
            resetStatusTxt();

            /**** 部品票ヘッダー *****/
            ValidateLength(DmsLanguage.GetText(LabelId.LBL0086), Txt_DraftingName, 80, false);
            // The drafting date is optional. Only non-blank text that DateTime.TryParse rejects is
            // coloured, and unlike the revision dates below, a parsed value is not written back.
            if (!String.IsNullOrWhiteSpace(Txt_DraftingDate.Text))
            {
                if (!DateTime.TryParse(Txt_DraftingDate.Text, out DateTime dtTemp))
                {
                    Txt_DraftingDate.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                }
            }

            // Txt_Hinmei is the one header box treated as required. Blank or whitespace-only text
            // is coloured directly, and the 80-byte limit is checked only when something was
            // entered.
            if (string.IsNullOrWhiteSpace(Txt_Hinmei.Text))
            {
                Txt_Hinmei.BackColor = DmsConstColor.ERROR_BACK_COLOR;
            }
            else
            {
                ValidateLength(DmsLanguage.GetText(LabelId.LBL0009), Txt_Hinmei, 80, false);
            }

            ValidateLength(DmsLanguage.GetText(LabelId.LBL0035), Txt_Katashiki, 80, false);

            /**** 改訂履歴 ****/
            SheetView wkSheet = Spr_Kaitei.ActiveSheet;
            // Each revision row is cleaned by removeLineCodes before isBlankKaitei is asked. A row
            // holding only spaces or line breaks is therefore emptied first and then skipped as
            // blank.
            for (int iRow = 0; iRow < wkSheet.Rows.Count; iRow++)
            {
                removeLineCodes(iRow, wkSheet, false);
                if (isBlankKaitei(iRow))
                {
                    continue;
                }
                validateSpreadLength(wkSheet, iRow, colIdx_Kaitei_kaitei_Kigou, DmsLanguage.GetText(LabelId.LBL0081), 5, false);

                //改訂記号
                string kaiteiKigo = wkSheet.Cells[iRow, colIdx_Kaitei_kaitei_Kigou].Text;
                // The revision mark is checked with isKaiteiKigo's second argument false here,
                // while the detail sheet below passes true.
                if (!isKaiteiKigo(kaiteiKigo, false))
                {
                    wkSheet.Cells[iRow, colIdx_Kaitei_kaitei_Kigou].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                }
                //改訂内容 
                validateSpreadLength(wkSheet, iRow, colIdx_Kaitei_Raireki, DmsLanguage.GetText(LabelId.LBL0080), 540, false);
                //指示書
                validateSpreadLength(wkSheet, iRow, colIdx_Kaitei_Shijisho, DmsLanguage.GetText(LabelId.LBL0051), 30, false);
                //実施予定日 
                validateSpreadLength(wkSheet, iRow, colIdx_Kaitei_Jisshi, DmsLanguage.GetText(LabelId.LBL0052), 20, false);
                //改訂年月日 
                if (!String.IsNullOrWhiteSpace(wkSheet.Cells[iRow, colIdx_Kaitei_Date].Text))
                {
                    // A date that parses is rewritten as yyyy/MM/dd, so a value with month 1 and
                    // day 5 is stored with 01 and 05. Text that does not parse keeps its content
                    // and is only coloured.
                    if (!DateTime.TryParse(wkSheet.Cells[iRow, colIdx_Kaitei_Date].Text, out DateTime dtTemp))
                    {
                        wkSheet.Cells[iRow, colIdx_Kaitei_Date].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    }
                    else
                    {
                        wkSheet.Cells[iRow, colIdx_Kaitei_Date].Text = dtTemp.ToString("yyyy/MM/dd");
                    }
                }
                //担当者 
                validateSpreadLength(wkSheet, iRow, colIdx_Kaitei_Name, DmsLanguage.GetText(LabelId.LBL0054), 80, false);
                // 進捗状況
                validateSpreadLength(wkSheet, iRow, colIdx_Kaitei_Status, DmsLanguage.GetText(LabelId.LBL0056), 200, false);
            }

            /**** 作業段チェック ****/
            ValidateSagyo(Txt_WorkA, "A", false);
            // Each of the 26 work-step boxes A to Z gets the same 90-byte limit. ValidateSagyo
            // appends the step letter to the label text, so a message would name the box, for
            // example the label followed by B.
            ValidateSagyo(Txt_WorkB, "B", false);
            ValidateSagyo(Txt_WorkC, "C", false);
            ValidateSagyo(Txt_WorkD, "D", false);
            ValidateSagyo(Txt_WorkE, "E", false);
            ValidateSagyo(Txt_WorkF, "F", false);
            ValidateSagyo(Txt_WorkG, "G", false);
            ValidateSagyo(Txt_WorkH, "H", false);
            ValidateSagyo(Txt_WorkI, "I", false);
            ValidateSagyo(Txt_WorkJ, "J", false);
            ValidateSagyo(Txt_WorkK, "K", false);
            ValidateSagyo(Txt_WorkL, "L", false);
            ValidateSagyo(Txt_WorkM, "M", false);
            ValidateSagyo(Txt_WorkN, "N", false);
            ValidateSagyo(Txt_WorkO, "O", false);
            ValidateSagyo(Txt_WorkP, "P", false);
            ValidateSagyo(Txt_WorkQ, "Q", false);
            ValidateSagyo(Txt_WorkR, "R", false);
            ValidateSagyo(Txt_WorkS, "S", false);
            ValidateSagyo(Txt_WorkT, "T", false);
            ValidateSagyo(Txt_WorkU, "U", false);
            ValidateSagyo(Txt_WorkV, "V", false);
            ValidateSagyo(Txt_WorkW, "W", false);
            ValidateSagyo(Txt_WorkX, "X", false);
            ValidateSagyo(Txt_WorkY, "Y", false);
            ValidateSagyo(Txt_WorkZ, "Z", false);

            /*** 品名寸法チェック ***/
            ValidateLength(DmsLanguage.GetText(LabelId.LBL0057), Txt_Kiji, 540, false);

            //重複した図番＋作業段
            List<string> bukiList = new List<string>();
            //重複チェック用
            List<string> checkBukiList = new List<string>();

            /*** 部品票スプレッド入力値チェック ***/
            wkSheet = Spr_Result.ActiveSheet;
            // Group header rows are skipped before any cleaning, so their text is never trimmed or
            // rewritten by this loop.
            for (int iRow = 0; iRow < wkSheet.Rows.Count; iRow++)
            {
                //〇グループヘッダ
                if (isGroupHeader(iRow))
                {
                    continue;
                }

                // Cleaning runs before isBlankMeisai, so isBlankMeisai sees trimmed values and a
                // row holding only whitespace or line breaks is already empty. In this sheet the
                // drawing-number cell is trimmed at both ends.
                removeLineCodes(iRow, wkSheet, true);

                //空行
                if (isBlankMeisai(iRow))
                {
                    continue;
                }

                //改訂記号結合
                wkSheet.Cells[iRow, colIdx_KAITEI_KIGO].Text = makeKaiteiKigoString(wkSheet.Cells[iRow, colIdx_KAITEI_KIGO].Text);

                // 項目名でバリデーションする
                validateSpreadLength(wkSheet, iRow, colIdx_KOBAN, DmsLanguage.GetText(LabelId.LBL0018), 3, false);
                // The item number is capped at 3 bytes and, when present, must pass
                // NumberUtility.IsIntParse. A blank item number passes both checks.
                if (!String.IsNullOrWhiteSpace(wkSheet.Cells[iRow, colIdx_KOBAN].Text))
                {
                    if (!NumberUtility.IsIntParse(wkSheet.Cells[iRow, colIdx_KOBAN].Text))
                    {
                        wkSheet.Cells[iRow, colIdx_KOBAN].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    }
                }

                /*** 改訂記号 ***/
                validateSpreadLength(wkSheet, iRow, colIdx_KAITEI_KIGO, DmsLanguage.GetText(LabelId.LBL0005), 15, false);

                /*** 作業段の数量チェック ***/
                bool bomFlg = false;
                // Quantity columns are scanned leftwards from colIdx_A across workList.Count
                // columns. For example, with colIdx_A at 30 and 26 work steps, the loop visits
                // columns 30 down to 5.
                for (int idx = colIdx_A; idx > (colIdx_A - workList.Count); idx--)
                {
                    string sValue = wkSheet.Cells[iRow, idx].Text;
                    if (!string.IsNullOrWhiteSpace(sValue))
                    {
                        // bomFlg is set by any non-blank quantity, including one that then fails
                        // the digit or length test, so such a row does not also get the
                        // whole-range colouring below.
                        bomFlg = true;
                        // カッコ、先頭のマイナスを除く
                        string sTemp;
                        // One pair of enclosing parentheses or one leading minus is stripped
                        // before the digit test. "(12)" and "-5" reduce to "12" and "5", while
                        // "(-5)" reduces to "-5", whose minus then fails the digit test.
                        if (sValue.StartsWith("(") && sValue.EndsWith(")"))
                        {
                            sTemp = sValue.Substring(1, sValue.Length - 2);
                        }
                        else if (sValue.StartsWith("-"))
                        {
                            sTemp = sValue.Substring(1, sValue.Length - 1);
                        }
                        else
                        {
                            sTemp = sValue;
                        }

                        // Every remaining character must be an ASCII digit from 0 to 9. One bad
                        // character is enough to colour the cell, and further bad characters only
                        // repeat the same colouring.
                        foreach (var c in sTemp)
                        {
                            if (c < '0' || c > '9')
                            {
                                wkSheet.Cells[iRow, idx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            }
                        }
                        // 1～3桁 
                        int byteLength = DrawingManagementCommon.Utility.StringUtility.GetByteCount(sTemp);
                        // The stripped value may span at most 3 bytes. With digits at one byte
                        // each, "999" and "(999)" pass while "1000" is coloured.
                        if (byteLength > 3)
                        {
                            wkSheet.Cells[iRow, idx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        }
                    }
                }

                //改訂NO
                validateSpreadLength(wkSheet, iRow, colIdx_DELTA_NO, DmsLanguage.GetText(listConfAry[colIdx_DELTA_NO, 0]), 5, false);
                // The revision number gets a 5-byte limit and an integer check. ValidateInteger
                // returns early on empty text, so a blank revision number is accepted.
                ValidateInteger(wkSheet, iRow, colIdx_DELTA_NO, DmsLanguage.GetText(listConfAry[colIdx_DELTA_NO, 0]), false);

                // 属性チェック
                if (wkSheet.Cells[iRow, colIdx_MEISAI_STATUS].Text.Equals("0"))
                {
                    // Only rows whose status cell reads exactly "0" get the strict checks. If no
                    // work-step column holds a quantity, the whole range from colIdx_A -
                    // workList.Count + 1 to colIdx_A is coloured in one call; these are the same
                    // columns the loop above visited.
                    if (!bomFlg)
                    {
                        wkSheet.Cells[iRow, (colIdx_A - workList.Count + 1), iRow, colIdx_A].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    }
                    if (!isKaiteiKigo(wkSheet.Cells[iRow, colIdx_KAITEI_KIGO].Text, true))
                    {
                        wkSheet.Cells[iRow, colIdx_KAITEI_KIGO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    }

                    validateSpreadLength(wkSheet, iRow, colIdx_KOJI_KBN, DmsLanguage.GetText(listConfAry[colIdx_KOJI_KBN, 0]), 20, false);

                    // The drawing number is capped at 20 bytes, and every character must count as
                    // a single byte. Half-width katakana is refused because isAllowHalfKana is
                    // passed as false.
                    validateSpreadLength(wkSheet, iRow, colIdx_Zuban, DmsLanguage.GetText(listConfAry[colIdx_Zuban, 0]), 20, false);
                    validateSpreadHalfAlphaNumberKigou(wkSheet, iRow, colIdx_Zuban, DmsLanguage.GetText(listConfAry[colIdx_Zuban, 0]), false, false);

                    // The work step faces three checks: a 1-byte limit, an unanchored regex that
                    // needs at least one uppercase letter or hyphen somewhere, and
                    // validateSpreadAlpha, which needs the whole text to be uppercase letters and
                    // hyphens. Any non-empty value other than one uppercase letter or a single
                    // hyphen ends up coloured by at least one of them.
                    validateSpreadLength(wkSheet, iRow, colIdx_SAGYO, DmsLanguage.GetText(listConfAry[colIdx_SAGYO, 0]), 1, false);
                    if (!String.IsNullOrEmpty(wkSheet.Cells[iRow, colIdx_SAGYO].Text))
                    {
                        if (!Regex.IsMatch(wkSheet.Cells[iRow, colIdx_SAGYO].Text, @"[A-Z\-]"))
                        {
                            wkSheet.Cells[iRow, colIdx_SAGYO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        }
                    }
                    validateSpreadAlpha(wkSheet, iRow, colIdx_SAGYO, DmsLanguage.GetText(listConfAry[colIdx_SAGYO, 0]), false);

                    // The next four columns are capped at 80, 60, 120 and 256 bytes. The branch
                    // for other statuses below applies the same caps.
                    validateSpreadLength(wkSheet, iRow, colIdx_BUHIN, DmsLanguage.GetText(listConfAry[colIdx_BUHIN, 0]), 80, false);
                    validateSpreadLength(wkSheet, iRow, colIdx_ZAISHITSU, DmsLanguage.GetText(listConfAry[colIdx_ZAISHITSU, 0]), 60, false);
                    validateSpreadLength(wkSheet, iRow, colIdx_SOZAI_SUNPOU, DmsLanguage.GetText(listConfAry[colIdx_SOZAI_SUNPOU, 0]), 120, false);
                    validateSpreadLength(wkSheet, iRow, colIdx_BIKOU, DmsLanguage.GetText(listConfAry[colIdx_BIKOU, 0]), 256, false);


                    /*** 図番なしの場合は素材寸法の半角チェック ***/
                    if (String.IsNullOrWhiteSpace(wkSheet.Cells[iRow, colIdx_Zuban].Text) && !String.IsNullOrWhiteSpace(wkSheet.Cells[iRow, colIdx_SOZAI_SUNPOU].Text))
                    {
                        // colIdx_SOZAI_SUNPOU must be single-byte only when the drawing-number
                        // cell is blank and this cell is not. When a drawing number is present,
                        // this cell is only length-checked.
                        validateSpreadHalfAlphaNumberKigou(wkSheet, iRow, colIdx_SOZAI_SUNPOU, DmsLanguage.GetText(listConfAry[colIdx_SOZAI_SUNPOU, 0]), false);
                    }

                    // The duplicate key is the drawing number, a space and the work-step text. The
                    // same drawing number under steps A and B therefore gives two different keys.
                    if (!String.IsNullOrWhiteSpace(wkSheet.Cells[iRow, colIdx_Zuban].Text))
                    {
                        //図番＋空白＋作業段の重複チェック
                        var combinedValue = wkSheet.Cells[iRow, colIdx_Zuban].Text + " " + wkSheet.Cells[iRow, colIdx_SAGYO].Text;
                        // checkBukiList collects every key seen, and bukiList receives a key only
                        // on its second sighting and only once. A key that appears three times is
                        // held three times in checkBukiList and once in bukiList.
                        if (checkBukiList.Contains(combinedValue))
                        {
                            if (!bukiList.Contains(combinedValue))
                            {
                                bukiList.Add(combinedValue);
                            }
                        }
                        checkBukiList.Add(combinedValue);
                    }
                }
                else
                {
                    // Rows with any other status, including a blank status, get only byte-length
                    // checks and the revision-mark check. Their quantities, character sets and
                    // duplicate keys are not examined.
                    validateSpreadLength(wkSheet, iRow, colIdx_KOJI_KBN, DmsLanguage.GetText(listConfAry[colIdx_KOJI_KBN, 0]), 20, false);
                    validateSpreadLength(wkSheet, iRow, colIdx_Zuban, DmsLanguage.GetText(listConfAry[colIdx_Zuban, 0]), 20, false);
                    validateSpreadLength(wkSheet, iRow, colIdx_SAGYO, DmsLanguage.GetText(listConfAry[colIdx_SAGYO, 0]), 1, false);

                    validateSpreadLength(wkSheet, iRow, colIdx_BUHIN, DmsLanguage.GetText(listConfAry[colIdx_BUHIN, 0]), 80, false);
                    validateSpreadLength(wkSheet, iRow, colIdx_ZAISHITSU, DmsLanguage.GetText(listConfAry[colIdx_ZAISHITSU, 0]), 60, false);
                    validateSpreadLength(wkSheet, iRow, colIdx_SOZAI_SUNPOU, DmsLanguage.GetText(listConfAry[colIdx_SOZAI_SUNPOU, 0]), 120, false);
                    validateSpreadLength(wkSheet, iRow, colIdx_BIKOU, DmsLanguage.GetText(listConfAry[colIdx_BIKOU, 0]), 256, false);
                    if (!isKaiteiKigo(wkSheet.Cells[iRow, colIdx_KAITEI_KIGO].Text, true))
                    {
                        wkSheet.Cells[iRow, colIdx_KAITEI_KIGO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    }
                }

                // checkZuban runs for every non-header, non-blank row whatever its status, after
                // all the checks above.
                checkZuban(iRow);
            }

            // The method returns true on every path. Its findings are the error colours left on
            // controls and cells, because each validation helper called here receives isMessage
            // false.
            return true;
        }


        /// <summary>
        /// 行頭行末の改行コードを削除
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="wkSheet"></param>
        /// <param name="isWorkMeisai">作業明細の場合True</param>
        private void removeLineCodes(int rowIdx, SheetView wkSheet, bool isWorkMeisai)
        {
            // Every column of the row is normalised. The revision-sheet caller passes isWorkMeisai
            // false, which leaves the column at colIdx_Kaitei_Name untouched in that sheet.
            for (int i = 0; i < wkSheet.Columns.Count; i++)
            {
                // 作業明細以外では担当者は除外
                if (!isWorkMeisai && i == colIdx_Kaitei_Name)
                {
                    continue;
                }

                string cellValue = wkSheet.Cells[rowIdx, i].Text;

                // Null or whitespace-only text becomes empty, so the cell is cleared instead of
                // keeping stray spaces.
                if (String.IsNullOrWhiteSpace(cellValue))
                {
                    cellValue = string.Empty;
                }
                else
                {
                    // Line breaks become spaces in every column except the one whose index equals
                    // colIdx_BIKOU, and this index test is made for both sheets. That column keeps
                    // its breaks, so setMeisaiRichu can lay the remarks out over several lines.
                    if (i != colIdx_BIKOU)
                    {
                        cellValue = replaceLineBreak(cellValue, " ");
                    }
                }

                // 作業明細で図番の場合は前後の空白を除去
                if (isWorkMeisai && i == colIdx_Zuban)
                {
                    // In the detail sheet the drawing number is trimmed at both ends, so leading
                    // spaces cannot make equal numbers look different to the duplicate check. All
                    // other cells lose only trailing whitespace and line breaks.
                    wkSheet.Cells[rowIdx, i].Text = cellValue.Trim();
                }
                else
                {
                    wkSheet.Cells[rowIdx, i].Text = cellValue.TrimEnd(); // 行末の空白・改行を取る
                }
            }
        }

        /// <summary>
        /// 作業段の文字数チェック処理
        /// </summary>
        /// <param name="txtSagyo">作業段テキストボックス</param>
        /// <param name="sagyo">作業段</param>
        /// <param name="isMessage">メッセ－ジ表示</param>
        private void ValidateSagyo(DmsTextBox txtSagyo, string sagyo, bool isMessage = true)
        {
            // The label is the LBL0007 text with the step letter appended, and the limit is 90
            // bytes for every step.
            ValidateLength(DmsLanguage.GetText(LabelId.LBL0007) + sagyo, txtSagyo, 90, isMessage);
        }

        /// <summary>
        /// 画面の入力値をエラーにしないテキストボックスの値を変更する
        /// </summary>
        private void resetErrorColor()
        {
            // コンボ
            Cmb_Seihin.ResetErrorColor();
            Cmb_Bunsho.ResetErrorColor();

            // テキストボックス
            Txt_Hinmei.ResetErrorColor();
            // Header controls are reset one by one through their own ResetErrorColor, so a value
            // corrected since the last run loses its error colour.
            Txt_Katashiki.ResetErrorColor();
            Txt_DraftingName.ResetErrorColor();
            Txt_DraftingDate.ResetErrorColor();
            Txt_Kiji.ResetErrorColor();

            // Work-step boxes are found by walking the children of each child of Lay_Work, two
            // levels deep. The type test is an exact match, so a control of a class derived from
            // DmsTextBox would not be reset.
            foreach (Control wkGroupBox in Lay_Work.Controls)
            {
                foreach (Control wkCtl in wkGroupBox.Controls)
                {
                    if (wkCtl.GetType().Equals(typeof(DmsTextBox)))
                    {
                        ((DmsTextBox)wkCtl).ResetErrorColor();
                    }
                }
            }

            // 改訂スプレッド
            SheetView wkSheet = Spr_Kaitei.ActiveSheet;
            // Every cell of both sheets has its back colour reset, including the header and blank
            // rows that validateImport skips, so no colour from an earlier run survives.
            for (int iRow = 0; iRow < wkSheet.Rows.Count; iRow++)
            {
                for (int iCol = 0; iCol < wkSheet.Columns.Count; iCol++)
                {
                    wkSheet.Cells[iRow, iCol].ResetBackColor();
                }
            }

            wkSheet = Spr_Result.ActiveSheet;
            for (int iRow = 0; iRow < wkSheet.Rows.Count; iRow++)
            {
                for (int iCol = 0; iCol < wkSheet.Columns.Count; iCol++)
                {
                    wkSheet.Cells[iRow, iCol].ResetBackColor();
                }
            }
        }

        /// <summary>
        /// エラー発生時にステータスバーをクリアする
        /// </summary>
        private void resetStatusTxt()
        {
            // Clearing StatusMessage keeps a message from an earlier run from standing beside
            // freshly coloured errors.
            StatusMessage = string.Empty;
        }

        /// <summary>
        /// 文字数チェック処理
        /// </summary>
        /// <param name="itemName">項目名称</param>
        /// <param name="control">コントロール</param>
        /// <param name="length">文字数</param>
        /// <exception cref="LogicException">文字数オーバー時にスローする</exception>
        private void ValidateLength(string itemName, object control, int length, bool isMessage = true)
        {
            var text = string.Empty;
            // Only DmsTextBox controls are checked, and any other object passes silently. The
            // limit is counted in bytes by StringUtility.GetByteCount, not in characters, and
            // E0004 carries the name, the limit and the actual byte count.
            if (control is DmsTextBox)
            {
                text = ((DmsTextBox)control).Text;
                if (DrawingManagementCommon.Utility.StringUtility.GetByteCount(text) > length)
                {
                    ((DmsTextBox)control).SetErrorColor();
                    // With isMessage false the box is only coloured and the caller carries on.
                    // With true, it takes focus and the exception stops the caller at the first
                    // failure.
                    if (isMessage)
                    {
                        ((DmsTextBox)control).Focus();
                        throw new LogicException("E0004", itemName, length.ToString(), DrawingManagementCommon.Utility.StringUtility.GetByteCount(text).ToString());
                    }
                }
            }
        }
        /// <summary>
        /// 必須入力チェック処理(セレクトボックス用)
        /// </summary>
        /// <param name="itemName">項目名称</param>
        /// <param name="control">コントロール</param>
        /// <exception cref="LogicException">未選択時にスローする</exception>
        private void ValidateRequiredSelected(string itemName, object control, bool isMessage = true)
        {
            var text = string.Empty;
            // 値が入れられる型かどうか
            if (control is DmsComboBox)
            {
                // A null SelectedValue becomes a null string through ?., which IsNullOrWhiteSpace
                // treats as empty, so an unselected combo fails just like a blank one.
                text = ((DmsComboBox)control).SelectedValue?.ToString();
                if (string.IsNullOrWhiteSpace(text))
                {
                    ((DmsComboBox)control).SetErrorColor();
                    if (isMessage)
                    {
                        ((DmsComboBox)control).Focus();
                        throw new LogicException("E0002", itemName);
                    }
                }
            }
        }

        /// <summary>
        /// 必須入力チェック処理
        /// </summary>
        /// <param name="itemName">項目名称</param>
        /// <param name="control">コントロール</param>
        /// <exception cref="LogicException">未入力時にスローする</exception>
        private void ValidateRequired(string itemName, object control, bool isMessage = true)
        {
            var text = string.Empty;
            // This follows the same pattern as ValidateLength: objects that are not DmsTextBox are
            // ignored, and whitespace-only text counts as missing.
            if (control is DmsTextBox)
            {
                text = ((DmsTextBox)control).Text;
                if (string.IsNullOrWhiteSpace(text))
                {
                    ((DmsTextBox)control).SetErrorColor();
                    if (isMessage)
                    {
                        ((DmsTextBox)control).Focus();
                        throw new LogicException("E0001", itemName);
                    }
                }
            }
        }

        /// <summary>
        /// スプレッド文字数チェック処理
        /// </summary>
        /// <param name="itemName">項目名称</param>
        /// <param name="wkSheet">バリデーション対象シート</param>
        /// <param name="rowIdx">判定対象行行番号</param>
        /// <param name="colIdx">判定対象行列番号</param>
        /// <param name="maxLength">最大文字数</param>
        /// <param name="isMessage">メッセ－ジ表示</param>
        /// <exception cref="LogicException">文字数オーバー時にスローする</exception>
        private void validateSpreadLength(SheetView wkSheet, int rowIdx, int colIdx, string itemName, int maxLength, bool isMessage = true)
        {
            string sWork = wkSheet.Cells[rowIdx, colIdx].Text;
            int byteLength = DrawingManagementCommon.Utility.StringUtility.GetByteCount(sWork);
            // Byte length is compared, not character count, so text exactly at maxLength passes.
            if (byteLength > maxLength)
            {
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                if (isMessage)
                {
                    //スプレッドコントロールの場合は座標指定することにより対象のSpreadにフォーカス出来る
                    wkSheet.SetActiveCell(rowIdx, colIdx);
                    // The offending cell is selected and scrolled to the top-left of the view
                    // before the exception leaves, so the user can see which cell failed.
                    wkSheet.FpSpread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                    throw new LogicException("E0004", itemName, maxLength.ToString(), byteLength.ToString());
                }
            }
        }

        /// <summary>
        /// スプレッド文字数チェック処理（半角英数字記号のみ）
        /// ※（スプレッド用バリデーション）
        /// </summary>
        /// <param name="itemName">項目名称</param>
        /// <param name="wkSheet">バリデーション対象シート</param>
        /// <param name="rowIdx">判定対象行行番号</param>
        /// <param name="colIdx">判定対象行列番号</param>
        /// <param name="isMessage">メッセ－ジ表示</param>
        /// <param name="isAllowHalfKana">半角カタカナを許可するか</param>
        /// <exception cref="LogicException">半角英数字記号以外の場合にスローする</exception>
        private void validateSpreadHalfAlphaNumberKigou(SheetView wkSheet, int rowIdx, int colIdx, string itemName, bool isMessage, bool isAllowHalfKana = false)
        {
            string sWork = wkSheet.Cells[rowIdx, colIdx].Text;
            int byteLength = DrawingManagementCommon.Utility.StringUtility.GetByteCount(sWork);
            // A byte count equal to the character count means every character counted as one byte.
            // Any difference means at least one wider character, which is the failing case.
            if (byteLength != sWork.Length)
            {
                // With isAllowHalfKana true, text with wider characters is still accepted if
                // checkHalfKatakanaOnly matches it. With false, any wider character is an error.
                if (!isAllowHalfKana || !checkHalfKatakanaOnly(sWork))
                {
                    wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    if (isMessage)
                    {
                        wkSheet.SetActiveCell(rowIdx, colIdx);
                        wkSheet.FpSpread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                        throw new LogicException("E0065", itemName);
                    }
                }
            }
        }

        /// <summary>
        /// 改訂NO、工番 整数型チェック処理
        /// </summary>
        /// <param name="wkSheet">バリデーション対象シート</param>
        /// <param name="rowIdx">判定対象行行番号</param>
        /// <param name="colIdx">判定対象行列番号</param>
        /// <param name="itemName">項目名称</param>
        /// <exception cref="LogicException">整数以外の場合にスローする</exception>
        public static void ValidateInteger(SheetView wkSheet, int rowIdx, int colIdx, string itemName, bool isMessage)
        {
            string sWork = wkSheet.Cells[rowIdx, colIdx].Text;
            // Empty text is accepted. Whitespace-only text is not empty by this test, so it goes
            // on to IsIntParse.
            if (String.IsNullOrEmpty(sWork))
            {
                return;
            }

            // On failure the cell is coloured, and E0006 with the item name and the offending text
            // is thrown only when isMessage is true. Being static, the method touches only the
            // sheet passed in.
            if (!NumberUtility.IsIntParse(sWork))
            {
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                if (isMessage)
                {
                    throw new LogicException("E0006", itemName, sWork);
                }
            }

            return;
        }


        /// <summary>
        /// 半角カタカナ文字判定
        /// </summary>
        /// <param name="text">判定対象文字列</param>
        /// <returns>判定結果</returns>
        private bool checkHalfKatakanaOnly(string text)
        {
            bool result = false;

            // The pattern is anchored at both ends and accepts the empty string. It admits ASCII
            // from '!' to '~', the half-width katakana run from ｦ to ﾟ, and the space character.
            result = Stec.Common.Utility.StringUtility.IsMatch(text, "^[!-~ｦ-ﾟ ]*$");

            return result;
        }

        /// <summary>
        /// スプレッド半角英文字数チェック処理
        /// ※（スプレッド用バリデーション）
        /// </summary>
        /// <param name="wkSheet">バリデーション対象シート</param>
        /// <param name="rowIdx">判定対象行行番号</param>
        /// <param name="colIdx">判定対象行列番号</param>
        /// <param name="itemName">項目名称</param>
        /// <param name="isMessage">メッセ－ジ表示</param>
        /// <exception cref="LogicException">半角英字以外の場合にスローする</exception>
        private void validateSpreadAlpha(SheetView wkSheet, int rowIdx, int colIdx, string itemName, bool isMessage = true)
        {
            string sWork = wkSheet.Cells[rowIdx, colIdx].Text;
            // Empty text is accepted before the pattern runs. Otherwise only uppercase A to Z and
            // hyphens pass, so lowercase letters and digits fail.
            if (sWork.Equals("")) return;
            //半角英字かつハイフンだけの場合のみOK
            if (!Stec.Common.Utility.StringUtility.IsMatch(sWork, "^[A-Z-]+$"))
            {
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                if (isMessage)
                {
                    wkSheet.SetActiveCell(rowIdx, colIdx);
                    wkSheet.FpSpread.ShowActiveCell(VerticalPosition.Top, HorizontalPosition.Left);
                    throw new LogicException("EP0038");
                }
            }
        }

        /// <summary>
        /// 部品票ファイルアップロード処理
        /// </summary>
        /// <param name="filePath">ファイル名</param>
        /// <returns>処理の結果</returns>
        private bool uploadFile(string filePath)
        {
            // Returns true only when the final upload call succeeds, carries no message ID and
            // lists no error files.
            bool retValue = false;

            using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
            {
                dmsWebRequest.ProcId = ProcDefine.GP0001BuhinhyoImport;
                dmsWebRequest.WebAPI = WebAPIDefine.UploadExcel;

                // Both steps are tied to receiveRecordId, and the file is marked with main-file
                // flag "1".
                dmsWebRequest.SetParams(TBW_RECORD.RECORD_ID.ToString(), receiveRecordId);
                dmsWebRequest.SetParams(TBW_FILE.MAIN_FILE_FLG.ToString(), "1");

                // ファイルIDを採番する。
                dmsWebRequest.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "FILEID");
                // The first request asks the server for a file ID (ProcType FILEID). Reading
                // Result waits for the task, so the ID is known before the upload list is built.
                var isCallWebAPIRetFiled = dmsWebRequest.DoPostAsync(true, "");

                string sWorkFileId = "";
                if (isCallWebAPIRetFiled.Result)
                {
                    // A message ID that IsCanContinu rejects closes the form and returns false
                    // without uploading. A message it accepts is shown, and processing goes on.
                    if (!DmsMessage.IsCanContinu(dmsWebRequest.ResMessageId))
                    {
                        // 画面のクローズ
                        Close();
                        return retValue;
                    }
                    if (!string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                    {
                        DMSMessageBox.ShowMessage(dmsWebRequest.ResMessageId, dmsWebRequest.ResMessageArgs);
                    }

                    DataTable dt = dmsWebRequest.DeserializeObject<DataTable>(SEARCH_RESP_COLUMN.FileId.ToString());
                    // Only the first row's FILE_ID is used. If the request fails or returns no
                    // rows, sWorkFileId keeps its initial value and the upload below still runs.
                    if (dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        sWorkFileId = row[TBW_FILE_WORK.FILE_ID.ToString()].ToString();
                    }
                }

                // ファイルアップロードリストを作成する。
                var fileList = new List<DmsFileUploadItem>();
                // The path is split into a name without extension and the extension, so parts.xlsx
                // gives FILE_NAME parts and DOC_KIND_KBN .xlsx, since Path.GetExtension keeps the
                // leading dot.
                fileList.Add(new DmsFileUploadItem
                {
                    RECORD_ID = receiveRecordId,
                    FILE_NAME = Path.GetFileNameWithoutExtension(filePath),
                    DOC_KIND_KBN = Path.GetExtension(filePath),
                    MAIN_FILE_FLG = "1",
                    LocalPath = filePath,
                    FILE_ID = sWorkFileId,
                });
                // 採番後、ファイルのアップロード処理を行う
                dmsWebRequest.ProcName = "UPLOAD";
                // The same request object is reused, with a new process name and API, for the
                // actual upload.
                dmsWebRequest.WebAPI = WebAPIDefine.GeneralFileUpload;

                var isCallWebAPIRet = dmsWebRequest.FileuploadAsync(fileList, true);
                if (isCallWebAPIRet.Result)
                {
                    // A message ID on the upload response leaves retValue false without reading
                    // ErrorFiles. Otherwise a non-empty ErrorFiles list is shown in bulk, and an
                    // empty one means success.
                    if (string.IsNullOrWhiteSpace(dmsWebRequest.ResMessageId))
                    {
                        List<DmsRecordFile> errList = dmsWebRequest.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");
                        // ファイルのアップロードでエラーが発生した場合は、メッセージを表示する。
                        if (errList.Count > 0)
                        {
                            DMSMessageBox.ShowProccessErrorBulk(dmsWebRequest.ProcName, errList);
                        }
                        else
                        {
                            retValue = true;
                        }
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// 部品票PDF登録処理
        /// </summary>
        /// <param name="pdfPath">PDFファイル名</param>
        /// <returns>処理の結果</returns>
        private bool uploadPdfFile(string pdfPath)
        {
            bool retValue = false;

            using (DmsWebRequest dmsWebRequest = new DmsWebRequest(this))
            {
                dmsWebRequest.ProcId = ProcDefine.GP0001Buhinhyo;
                dmsWebRequest.WebAPI = WebAPIDefine.GeneralFileUpdate;

                dmsWebRequest.SetParams(TBM_USER.USER_ID.ToString(), UserInfo.GetInstance().UserId);

                var fileList = new List<DmsFileUploadItem>();
                // The item built by CreateDmsFileUploadItem is sent both as the fileListUpdate
                // parameter and as the upload list.
                fileList.Add(CreateDmsFileUploadItem(pdfPath));
                dmsWebRequest.SetParams(JSON_REQ.fileListUpdate.ToString(), fileList);

                var isCallWebAPIRet = dmsWebRequest.FileuploadAsync(fileList, false);
                // Success needs a true call result and an empty ErrorFiles list. Any listed error
                // file is shown through ShowProccessErrorBulk, and the method returns false.
                if (isCallWebAPIRet.Result)
                {
                    List<DmsRecordFile> errList = dmsWebRequest.DeserializeObject<List<DmsRecordFile>>("ErrorFiles");
                    // ファイルのアップロードでエラーが発生した場合は、メッセージを表示する。
                    if (errList.Count > 0)
                    {
                        DMSMessageBox.ShowProccessErrorBulk(dmsWebRequest.ProcName, errList);
                    }
                    else
                    {
                        retValue = true;
                    }
                }
            }
            return retValue;
        }

        /// <summary>
        /// 部品表明細の改訂NOを更新し、備考欄の改行を調整する
        /// </summary>
        private void setMeisaiRichu()
        {
            SheetView sheet = Spr_Result.ActiveSheet;
            for (int row = 0; row < sheet.Rows.Count; row++)
            {
                // Group header rows are skipped entirely. Every other row, blank ones included,
                // has its remarks and colIdx_KUMIZU cells reformatted below.
                if (isGroupHeader(row))
                {
                    continue;
                }

                // ステータスが0のレコードは図番より改訂情報を取得して、
                // 明細の改訂NOと異なる場合は改訂NOと図番に赤文字を付与する。
                // 改訂NOが空の場合は"0"で置き換えて比較する。
                if (sheet.Cells[row, colIdx_MEISAI_STATUS].Text.Equals("0"))
                {
                    if (!String.IsNullOrWhiteSpace(sheet.Cells[row, colIdx_Zuban].Text))
                    {
                        // The lookup result is read by CON_KAITEI_NO and CON_SHONIN_DATE, and the
                        // Dictionary indexer throws KeyNotFoundException if either key is absent.
                        Dictionary<string, string> result = getKaiteiNo(sheet.Cells[row, colIdx_Zuban].Text);

                        sheet.Cells[row, colIdx_ZOKUSEI_KAITEI_NO].Text = result[CON_KAITEI_NO];
                        sheet.Cells[row, colIdx_SHONIN_DATE].Text = reEditDate(result[CON_SHONIN_DATE], false);

                        // 変更前
                        var colVal = sheet.Cells[row, colIdx_DELTA_NO].Text == string.Empty ? "0": sheet.Cells[row, colIdx_DELTA_NO].Text;
                        // 変更後
                        var colVal2 = sheet.Cells[row, colIdx_ZOKUSEI_KAITEI_NO].Text == string.Empty ? "0" : sheet.Cells[row, colIdx_ZOKUSEI_KAITEI_NO].Text;

                        // The values are compared as text after a blank becomes "0". A blank
                        // revision number against a looked-up "2" compares "0" with "2", so the
                        // cell becomes 2. Blank against blank gives "0" and "0", and nothing
                        // changes. "01" and "1" count as different.
                        if (!colVal.Equals(colVal2))
                        {
                            // 最新の改訂NOを表示
                            sheet.Cells[row, colIdx_DELTA_NO].Text = colVal2;

                            // Both the revision number and the drawing number turn red. An entry
                            // holding Lbl_Zuban's text, the item number, the drawing number, the
                            // new revision number and the date is appended to kaiteiChangeList.
                            sheet.Cells[row, colIdx_DELTA_NO].ForeColor = Color.Red;

                            sheet.Cells[row, colIdx_Zuban].ForeColor = Color.Red;
                            Dictionary<string, string> changeInfo = new Dictionary<string, string>();
                            changeInfo.Add(TBW_RECORD.RECORD_ID.ToString(), Lbl_Zuban.Text);
                            changeInfo.Add(LabelId.LBL0018.ToString(), sheet.Cells[row, colIdx_KOBAN].Text);
                            changeInfo.Add(DrawingManagementParking.Const.TBW_E_BOM_MEISAI.ZUBAN.ToString(), sheet.Cells[row, colIdx_Zuban].Text);
                            changeInfo.Add(CON_COLUMN_ZOKUSEI_KAITEI_NO, colVal2);
                            changeInfo.Add(TBW_RECORD.SHONIN_DATE.ToString(), sheet.Cells[row, colIdx_SHONIN_DATE].Text);

                            kaiteiChangeList.Add(changeInfo);
                        }
                    }
                }

                // A RichTextBox holds the remarks while three regex passes tidy them. Its
                // MaxLength is set to the current length before the text is assigned.
                RichTextBox bikou_rich = new RichTextBox();

                // 先頭末尾の空白の削除
                bikou_rich.MaxLength = sheet.Cells[row, colIdx_BIKOU].Text.Length;
                bikou_rich.Text = sheet.Cells[row, colIdx_BIKOU].Text;

                // Worked example: "  a\n b\n " becomes "a\n b\n " after the first pass, "a\n b"
                // after the second and "a\nb" after the third.
                bikou_rich.Text = Regex.Replace(bikou_rich.Text, "^\\s+", ""); // 先頭の空白を削除
                bikou_rich.Text = Regex.Replace(bikou_rich.Text, "\\n $", ""); // 末尾の改行付きの空白を削除
                bikou_rich.Text = Regex.Replace(bikou_rich.Text, "\\n ", "\n"); // 空白付きの改行を通常の改行に修正

                // 備考のフォントを調整
                bikou_rich.Font = new Font("Meiryo", 9);

                // 備考セルに設定
                RichTextCellType rtc = new RichTextCellType();
                // The cell becomes a multi-line, word-wrapping rich-text cell whose MaxLength
                // equals the cleaned text length at this point.
                rtc.Multiline = true;
                rtc.WordWrap = true;
                rtc.MaxLength = bikou_rich.Text.Length;

                sheet.Cells[row, colIdx_BIKOU].CellType = rtc;
                sheet.Cells[row, colIdx_BIKOU].Text = bikou_rich.Text;

                // 改行があった場合は、行の高さを調整する。
                if (bikou_rich.Text.Contains("\n"))
                {
                    // Only rows whose remarks still contain a line break are resized to their
                    // preferred height. Other rows keep their current height.
                    sheet.Rows[row].Height = sheet.Rows[row].GetPreferredHeight();
                }

                // 組図フラグが1の場合は、「○」を表示する。
                if (sheet.Cells[row, colIdx_KUMIZU].Text.Equals("1"))
                {
                    // A stored "1" is shown as ○, and an existing ○ is kept, so running this again
                    // leaves the cell unchanged. Any other value, including "0", is cleared.
                    sheet.Cells[row, colIdx_KUMIZU].Text = "○";
                }
                else if (sheet.Cells[row, colIdx_KUMIZU].Text.Equals("○"))
                {
                    // 既に"○"が入っていた場合はそのまま
                }
                else
                {
                    sheet.Cells[row, colIdx_KUMIZU].Text = String.Empty;
                }
                // 中央寄せ表示する
                sheet.Cells[row, colIdx_KUMIZU].Column.HorizontalAlignment = CellHorizontalAlignment.Center;
            }
        }
    }
}
