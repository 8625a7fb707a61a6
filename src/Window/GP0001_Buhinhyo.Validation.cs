/*
 * Validates the parts-sheet form's header fields and two grids before registration, and manages
 * the rows and edit states of the detail grid. validateRegist first clears earlier error colours
 * and the status text. It then checks the header text boxes, the revision-list rows and the detail
 * rows in order. At the first failure it colours the cell, scrolls to it and throws a logic
 * exception, so callers must catch that exception; false is returned only when the user declines
 * the duplicate prompt. The row helpers unmerge the grid's grouping, change rows or the bound
 * DataTable, regroup, and then call enableDelLastRow, which can itself add a row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Validation;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Utility;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Data;
using StecLogicException = Stec.Common.Exception.LogicException;
//合併列用
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Diag = DrawingManagementParking.Const.dllDiagramDrawingMap3.DiagramMap;
using ClassMap = DrawingManagementParking.Const.dllDiagramDrawingMap3.ClassMap;
using Util = DrawingManagementParking.Const.Utility;
//Excel取込用
using System.Linq.Expressions;
using System.Dynamic;
using DrawingManagementParking.Window;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.XSSF.UserModel;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Net.Sockets;
using NPOI.SS.UserModel;
using Stec.Common;
using Stec.Common.Exception;
using Stec.Common.Utility;
using System.Net.NetworkInformation;


namespace DrawingManagementParking.Window
{
    public partial class GP0001_Buhinhyo : DmsBaseForm
    {
        #region 検証処理

        /// <summary>
        /// ボタンがクリックされた時に、検証を通過可能かを調べます。
        /// </summary>
        /// <returns>処理を続行する場合はtrue</returns>
        private Boolean validateRegist(Boolean checkin)
        {
            // Old highlights and the old status message are cleared first, so after a failed check
            // only the newly failing cell stays coloured.
            resetErrorColor();
            resetStatusTxt();
            // Shared by every date check below; it holds the last parsed value, which is written
            // back in normalised form.
            DateTime wkDateParse;

            //-----------------
            //入力者
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.InputNameTitle), Txt_DraftingName, 80);
            //入力日
            if (!string.IsNullOrWhiteSpace(Txt_DraftingDate.Text))
            {
                // The input date is optional, but a non-blank value must parse under the current
                // culture; a parsed value is rewritten as yyyy/MM/dd.
                if (!DateTime.TryParse(Txt_DraftingDate.Text, out wkDateParse))
                {
                    Txt_DraftingDate.BackColor = DmsConstColor.ERROR_BACK_COLOR;
                    throw new StecLogicException("E0005", new string[] { DmsLanguage.GetText(LabelId.InputNameTitle), "yyyy/MM/dd", Txt_DraftingDate.Text });
                }
                else
                {
                    Txt_DraftingDate.Text = wkDateParse.ToString("yyyy/MM/dd");
                }
            }
            //-----------------
            //製品名
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.ProductName), Txt_Hinmei, 80);
            //型式
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.Katashiki), Txt_Katashiki, 80);

            //-----------------
            //改訂一覧
            var wkSheet = Spr_Kaitei.ActiveSheet;
            // Each row of the revision grid is cleaned and then checked; the checkin flag turns on
            // the required-field and format rules.
            for (int i = 0; i < wkSheet.Rows.Count; i++)
            {
                // Cleaning runs before the blank test, so a row that holds only whitespace or line
                // breaks is treated as empty and skipped.
                removeLineCodes(i, wkSheet, false);
                if (isBlankKaitei(i))
                {
                    //空行なら改訂一覧チェックをスキップ
                    continue;
                }

                // Length limits are byte counts from GetByteCount, not character counts, and they
                // apply whether or not checkin is set.
                validateSpreadLength(wkSheet, i, this.colIdx_Kaitei_kaitei_Kigou, DmsLanguage.GetText(LabelId.KaiteiKigo), 5);
                if (checkin)
                {
                    // On checkin the revision symbol is required, and isKaiteiKigo must accept it
                    // with its second argument false.
                    if (string.IsNullOrWhiteSpace(wkSheet.Cells[i, this.colIdx_Kaitei_kaitei_Kigou].Text))
                    {
                        wkSheet.Cells[i, this.colIdx_Kaitei_kaitei_Kigou].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        wkSheet.SetActiveCell(i, this.colIdx_Kaitei_kaitei_Kigou);
                        this.Spr_Kaitei.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                        throw new StecLogicException("E0093");
                    }
                    var wkVal = wkSheet.Cells[i, this.colIdx_Kaitei_kaitei_Kigou].Text;
                    if (!isKaiteiKigo(wkVal, false))
                    {
                        wkSheet.Cells[i, this.colIdx_Kaitei_kaitei_Kigou].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        wkSheet.SetActiveCell(i, this.colIdx_Kaitei_kaitei_Kigou);
                        this.Spr_Kaitei.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                        throw new StecLogicException("ES0013");
                    }
                    // On checkin the history column is also required, so a row with a symbol but
                    // no history text stops the check here.
                    if (string.IsNullOrWhiteSpace(wkSheet.Cells[i, this.colIdx_Kaitei_Raireki].Text))
                    {
                        wkSheet.Cells[i, this.colIdx_Kaitei_Raireki].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        wkSheet.SetActiveCell(i, colIdx_Kaitei_Raireki);
                        this.Spr_Kaitei.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                        throw new StecLogicException("E0093");
                    }
                }
                //暫定変更 178 -> 120Byte 2023/01/23
                validateSpreadLength(wkSheet, i, this.colIdx_Kaitei_Raireki, DmsLanguage.GetText(LabelId.KaiteiRireki), 120);
                //暫定変更 78 -> 30Byte 2023/01/23
                validateSpreadLength(wkSheet, i, this.colIdx_Kaitei_Shijisho, DmsLanguage.GetText(LabelId.KaiteiShijisho), 30);
                //暫定変更 78 -> 20Byte 2023/01/23
                validateSpreadLength(wkSheet, i, this.colIdx_Kaitei_Jisshi, DmsLanguage.GetText(LabelId.KaiteiJisshi), 20);
                // On checkin the revision date is required and must parse; without checkin it may
                // be blank, but a non-blank value must still parse. Either way a parsed value is
                // rewritten as yyyy/MM/dd.
                if (checkin)
                {
                    if (string.IsNullOrWhiteSpace(wkSheet.Cells[i, this.colIdx_Kaitei_Date].Text))
                    {
                        wkSheet.Cells[i, this.colIdx_Kaitei_Date].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        wkSheet.SetActiveCell(i, colIdx_Kaitei_Date);
                        this.Spr_Kaitei.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                        throw new StecLogicException("E0093");
                    }
                    if (!DateTime.TryParse(wkSheet.Cells[i, this.colIdx_Kaitei_Date].Text, out wkDateParse))
                    {
                        wkSheet.Cells[i, this.colIdx_Kaitei_Date].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        wkSheet.SetActiveCell(i, colIdx_Kaitei_Date);
                        this.Spr_Kaitei.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                        throw new StecLogicException("E0005", new string[] { DmsLanguage.GetText(LabelId.KaiteiDateTitle), "yyyy/MM/dd", wkSheet.Cells[i, this.colIdx_Kaitei_Date].Text });
                    }
                    wkSheet.Cells[i, this.colIdx_Kaitei_Date].Text = wkDateParse.ToString("yyyy/MM/dd");
                }
                else
                {
                    if (!string.IsNullOrWhiteSpace(wkSheet.Cells[i, this.colIdx_Kaitei_Date].Text))
                    {
                        if (!DateTime.TryParse(wkSheet.Cells[i, this.colIdx_Kaitei_Date].Text, out wkDateParse))
                        {
                            wkSheet.Cells[i, this.colIdx_Kaitei_Date].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            wkSheet.SetActiveCell(i, colIdx_Kaitei_Date);
                            this.Spr_Kaitei.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                            throw new StecLogicException("E0005", new string[] { DmsLanguage.GetText(LabelId.KaiteiDateTitle), "yyyy/MM/dd", wkSheet.Cells[i, this.colIdx_Kaitei_Date].Text });
                        }
                        wkSheet.Cells[i, this.colIdx_Kaitei_Date].Text = wkDateParse.ToString("yyyy/MM/dd");
                    }
                }
                validateSpreadLength(wkSheet, i, this.colIdx_Kaitei_Name, DmsLanguage.GetText(LabelId.KaiteiMei), 80);
                validateSpreadLength(wkSheet, i, this.colIdx_Kaitei_Status, DmsLanguage.GetText(LabelId.KaiteiStatus), 200);
            }

            //-----------------
            //作業区０１～０４
            ValidateSagyo(Txt_WorkA, "A");
            // Each of the four work text boxes gets the same 90-byte limit, and its label is the
            // work label followed by the letter.
            ValidateSagyo(Txt_WorkB, "B");
            ValidateSagyo(Txt_WorkC, "C");
            ValidateSagyo(Txt_WorkD, "D");

            //-----------------
            //起事
            //暫定変更 576 -> 279 -> 540Byte 2023/01/23
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.Kiji), Txt_Kiji, 540);

            //------------------
            List<string> zubanSagyo = new List<string>();
            // The same variable now points at the detail grid; from here on errors scroll
            // Spr_Result.
            wkSheet = Spr_Result.ActiveSheet;
            // zubanSagyo gets one entry for every checked row; dubZubanSagyo gets each repeated
            // key once, for the prompt after the loop.
            List<string> dubZubanSagyo = new List<string>();
            for (int i = 0; i < wkSheet.Rows.Count; i++)
            {
                // Group header rows are skipped before cleaning, so their text is never trimmed or
                // changed.
                if (isGroupHeader(i))
                {
                    continue;
                }
                removeLineCodes(i, wkSheet, true);
                if (isBlankMeisai(i))
                {
                    //空行なら作業明細チェックをスキップ
                    continue;
                }

                // The item number may be at most 3 bytes, and when present it must parse as an
                // integer.
                validateSpreadLength(wkSheet, i, this.colIdx_KOBAN, DmsLanguage.GetText(LabelId.KobanTitle), 3);
                if (!string.IsNullOrWhiteSpace(wkSheet.Cells[i, this.colIdx_KOBAN].Text))
                {
                    if (!Stec.Common.Utility.NumberUtility.IsIntParse(wkSheet.Cells[i, this.colIdx_KOBAN].Text))
                    {
                        wkSheet.Cells[i, this.colIdx_KOBAN].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                        wkSheet.SetActiveCell(i, colIdx_KOBAN);
                        this.Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                        throw new StecLogicException("E0006", new string[] { DmsLanguage.GetText(LabelId.KobanTitle), wkSheet.Cells[i, this.colIdx_KOBAN].Text });
                    }
                }

                // The symbol cell is rewritten by makeKaiteiKigoString before its 15-byte check,
                // so the limit applies to the rewritten text.
                wkSheet.Cells[i, this.colIdx_KAITEI_KIGO].Text = makeKaiteiKigoString(wkSheet.Cells[i, this.colIdx_KAITEI_KIGO].Text);
                validateSpreadLength(wkSheet, i, this.colIdx_KAITEI_KIGO, DmsLanguage.GetText(LabelId.Naiyo), 15);

                // Only rows whose status text is exactly "0" get the full checks; any other status
                // only gets the revision-symbol check on checkin, in the else branch.
                if (wkSheet.Cells[i, this.colIdx_MEISAI_STATUS].Text.Equals("0")) //アクティブの場合のみ
                {
                    bool isSagyoActive = false;

                    // Scans workList.Count columns that end at colIdx_A and move left. For
                    // example, colIdx_A 10 with 4 entries checks columns 10, 9, 8 and 7.
                    for (int j = this.colIdx_A; j > this.colIdx_A - workList.Count; j--)
                    {
                        var wkVal = wkSheet.Cells[i, j].Text;

                        if (!string.IsNullOrWhiteSpace(wkVal))
                        {
                            isSagyoActive = true;
                            String checkVal;
                            // A value wrapped in parentheses or led by a minus sign is checked
                            // without those marks. For example, "(12)" and "-12" both check "12";
                            // a lone "-" leaves an empty string, which passes both checks.
                            if (wkVal.StartsWith("(") && wkVal.EndsWith(")"))
                            {
                                checkVal = wkVal.Substring(1, wkVal.Length - 2);
                            }
                            else if (wkVal.StartsWith("-"))
                            {
                                checkVal = wkVal.Substring(1, wkVal.Length - 1);
                            }
                            else
                            {
                                checkVal = wkVal;
                            }
                            // Every remaining character must be an ASCII digit '0' to '9'; the
                            // error names the column through listConfAry.
                            foreach (var cha in checkVal)
                            {
                                if (cha < '0' || '9' < cha)
                                {
                                    wkSheet.Cells[i, j].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                    wkSheet.SetActiveCell(i, j);
                                    this.Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                                    throw new StecLogicException("E0006", new string[] { DmsLanguage.GetText(listConfAry[j, 0]), wkVal });
                                }
                            }

                            // The bare digits may be at most 3 bytes, so "(123)" passes and "1234"
                            // fails.
                            var length = DrawingManagementCommon.Utility.StringUtility.GetByteCount(checkVal);
                            if (length > 3)
                            {
                                wkSheet.Cells[i, j].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                                wkSheet.SetActiveCell(i, j);
                                this.Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                                throw new StecLogicException("E0004", new string[] { DmsLanguage.GetText(listConfAry[j, 0]), "3", length.ToString() });
                            }
                        }
                    }

                    // On checkin an active row needs at least one filled work column and a
                    // revision symbol that isKaiteiKigo accepts with its second argument true.
                    if (checkin)
                    {
                        if (!isSagyoActive)
                        {
                            // The whole block of work columns, colIdx_A - workList.Count + 1
                            // through colIdx_A, is coloured, because no single cell is at fault.
                            wkSheet.Cells[i, this.colIdx_A - workList.Count + 1, i, this.colIdx_A].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            wkSheet.SetActiveCell(i, this.colIdx_A);
                            this.Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                            throw new StecLogicException("E0093");
                        }
                        if (!isKaiteiKigo(wkSheet.Cells[i, this.colIdx_KAITEI_KIGO].Text, true))
                        {
                            wkSheet.Cells[i, this.colIdx_KAITEI_KIGO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            wkSheet.SetActiveCell(i, this.colIdx_KAITEI_KIGO);
                            this.Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                            throw new StecLogicException("ES0013");
                        }
                    }

                    //暫定変更 19 ->　20Byte   2023/01/23
                    validateSpreadLength(wkSheet, i, this.colIdx_KOJI_KBN, DmsLanguage.GetText(listConfAry[this.colIdx_KOJI_KBN, 0]), 20);
                    //暫定変更 19 ->　20Byte   2023/01/23
                    validateSpreadLength(wkSheet, i, this.colIdx_Zuban, DmsLanguage.GetText(listConfAry[this.colIdx_Zuban, 0]), 20);
                    // On checkin the drawing-number column must also pass the half-width check,
                    // and the work column must be uppercase letters A to Z. Its 1-byte limit
                    // leaves room for a single letter at most.
                    if (checkin)
                    {
                        validateSpreadHalfAlphaNumberKigou(wkSheet, i, colIdx_Zuban, DmsLanguage.GetText(listConfAry[this.colIdx_Zuban, 0]));
                    }
                    validateSpreadLength(wkSheet, i, this.colIdx_SAGYO, DmsLanguage.GetText(listConfAry[this.colIdx_SAGYO, 0]), 1);
                    if (checkin)
                    {
                        validateSpreadAlpha(wkSheet, i, this.colIdx_SAGYO, DmsLanguage.GetText(listConfAry[this.colIdx_SAGYO, 0]));
                    }
                    validateSpreadLength(wkSheet, i, this.colIdx_BUHIN, DmsLanguage.GetText(listConfAry[this.colIdx_BUHIN, 0]), 80);
                    //暫定変更 42 ->　60Byte   2023/01/23
                    validateSpreadLength(wkSheet, i, this.colIdx_ZAISHITSU, DmsLanguage.GetText(listConfAry[this.colIdx_ZAISHITSU, 0]), 60);
                    //暫定変更 79 ->　120Byte   2023/01/23
                    validateSpreadLength(wkSheet, i, this.colIdx_SOZAI_SUNPOU, DmsLanguage.GetText(listConfAry[this.colIdx_SOZAI_SUNPOU, 0]), 120);
                    // Only when the drawing number is blank on checkin is a non-blank
                    // material-size value held to half-width characters, with half-width katakana
                    // allowed.
                    if (checkin)
                    {
                        if (String.IsNullOrWhiteSpace(wkSheet.Cells[i, this.colIdx_Zuban].Text))
                        {
                            if (!String.IsNullOrWhiteSpace(wkSheet.Cells[i, this.colIdx_SOZAI_SUNPOU].Text))
                            {
                                validateSpreadHalfAlphaNumberKigou(wkSheet, i, this.colIdx_SOZAI_SUNPOU, DmsLanguage.GetText(listConfAry[this.colIdx_SOZAI_SUNPOU, 0]), true);
                            }
                        }
                    }

                    // Duplicates are found by drawing number plus work letter, joined with a
                    // space. Rows with a blank drawing number are left out. For example, two rows
                    // "X1" with "A" both give "X1 A", which is listed once.
                    if (checkin)
                    {
                        if (!String.IsNullOrWhiteSpace(wkSheet.Cells[i, this.colIdx_Zuban].Text))
                        {
                            String zubanSagyoString = wkSheet.Cells[i, this.colIdx_Zuban].Text + " " + wkSheet.Cells[i, this.colIdx_SAGYO].Text;

                            if (zubanSagyo.Contains(zubanSagyoString))
                            {
                                if (!dubZubanSagyo.Contains(zubanSagyoString))
                                {
                                    dubZubanSagyo.Add(zubanSagyoString);
                                }
                            }
                            zubanSagyo.Add(zubanSagyoString);
                        }
                    }
                }
                else
                {
                    if (checkin)
                    {
                        if (!isKaiteiKigo(wkSheet.Cells[i, this.colIdx_KAITEI_KIGO].Text, true))
                        {
                            wkSheet.Cells[i, this.colIdx_KAITEI_KIGO].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                            wkSheet.SetActiveCell(i, this.colIdx_KAITEI_KIGO);
                            this.Spr_Result.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                            throw new StecLogicException("ES0013");
                        }
                    }
                }
            }

            if (dubZubanSagyo.Count > 0)
            {
                // Duplicates only warn: the list is shown one per line through QS0007, and
                // answering No returns false. Any other answer falls through to true.
                if(DrawingManagementCommon.DMSMessageBox.ShowMessage("QS0007", new string[] { "\r   " + string.Join("\r   ", dubZubanSagyo) + "\r" }) == System.Windows.Forms.DialogResult.No) {
                    return false;
                };

            }

            // Reached only when no check threw and the user did not decline the duplicate warning.
            return true;
        }

        private void removeLineCodes(int rowIdx, SheetView wkSheet, bool isWorkMeisai)
        {
            // Cleans one row in place. Blank or whitespace-only cells become empty, and other
            // cells get their line breaks replaced through replaceLineBreak with a space. Every
            // column of the row is visited, hidden ones included.
            for (int j = 0; j < wkSheet.Columns.Count; j++)
            {
                // Only in the revision grid, the revision-name column is skipped entirely: neither
                // its line breaks nor its trailing spaces are touched.
                if (!isWorkMeisai && j == this.colIdx_Kaitei_Name)
                {
                    //改訂名称は末端のスペースが必要なのでトリミングしない
                    continue;
                }

                //改行コードを除去する
                var wkVal = wkSheet.Cells[rowIdx, j].Text;
                if (string.IsNullOrWhiteSpace(wkVal))
                {
                    wkVal = string.Empty;
                }
                else
                {
                    wkVal = replaceLineBreak(wkVal, " ");
                }
                // In the detail grid the drawing number is trimmed at both ends, because it is
                // part of the duplicate key. Every other cell is only trimmed at the end; TrimEnd
                // with an empty array removes trailing whitespace.
                if(isWorkMeisai && j == this.colIdx_Zuban)
                {
                    wkSheet.Cells[rowIdx, j].Text = wkVal.Trim();
                }
                else
                {
                    //除去した結果をセルに格納する
                    wkSheet.Cells[rowIdx, j].Text = wkVal.TrimEnd(new char[] { });
                }

            }
        }

        /// <summary>
        /// 作業項目のチェックを行います。
        /// </summary>
        /// <param name="txtSagyo">検証してい項目</param>
        /// <param name="sagyo">作業番号</param>
        private void ValidateSagyo(DmsTextBox txtSagyo, string sagyo)
        {
            //暫定変更 48→90Byte 2023/01/23
            Validator.ValidateLength(DmsLanguage.GetText(LabelId.Sagyo) + sagyo, txtSagyo, 90);
        }

        /// <summary>
        /// 背景色を元に戻します
        /// </summary>
        private void resetErrorColor()
        {
            // Restores the named header inputs one by one; the work boxes and the grid cells are
            // handled by the loops below.
            Cmb_Seihin.ResetErrorColor();
            Txt_Hinmei.ResetErrorColor();
            Txt_Katashiki.ResetErrorColor();
            Txt_DraftingName.ResetErrorColor();
            Txt_DraftingDate.ResetErrorColor();
            Txt_Kiji.ResetErrorColor();

            foreach (var item in Lay_Work.Controls)
            {
                // The exact-type test matches only controls whose runtime type is DmsTextBox
                // itself; subclasses and other control kinds in Lay_Work are left as they are.
                if (item.GetType().Equals(typeof(DmsTextBox)))
                    ((DmsTextBox)item).ResetErrorColor();
            }

            // Every cell of both grids is reset, so a colour set by any earlier check is cleared,
            // whatever the row or column.
            var wkSheet = Spr_Kaitei.ActiveSheet;
            for (int i = 0; i < wkSheet.Rows.Count; i++)
            {
                for (int j = 0; j < wkSheet.Columns.Count; j++)
                {
                    wkSheet.Cells[i, j].ResetBackColor();
                }
            }
            wkSheet = Spr_Result.ActiveSheet;
            for (int i = 0; i < wkSheet.Rows.Count; i++)
            {
                for (int j = 0; j < wkSheet.Columns.Count; j++)
                {
                    wkSheet.Cells[i, j].ResetBackColor();
                }
            }
        }

        /// <summary>
        /// 状況表示部分を初期化します
        /// </summary>
        private void resetStatusTxt()
        {
            // Clearing the message goes with clearing the colours, so a new check starts with no
            // leftover feedback.
            StatusMessage = string.Empty;
        }

        /// <summary>
        /// 検証処理　文字数
        /// </summary>
        /// <param name="wkSheet">シート</param>
        /// <param name="rowIdx">行番号</param>
        /// <param name="colIdx">列番号</param>
        /// <param name="itemName">項目名</param>
        /// <param name="maxLength">文字数</param>
        private void validateSpreadLength(SheetView wkSheet, int rowIdx, int colIdx, string itemName, int maxLength)
        {
            // Shared length check for both grids. It goes through wkSheet.FpSpread, so the scroll
            // reaches whichever grid owns the sheet.
            var wkVal = wkSheet.Cells[rowIdx, colIdx].Text;

            var length = DrawingManagementCommon.Utility.StringUtility.GetByteCount(wkVal);

            // Compares the byte count with the limit; E0004 gets the item name, the limit and the
            // actual count. For example, limit 20 and a 23-byte value give "20" and "23".
            if (length > maxLength)
            {
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                wkSheet.SetActiveCell(rowIdx, colIdx);
                wkSheet.FpSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                throw new StecLogicException("E0004", new string[] { itemName, maxLength.ToString(), length.ToString() });
            }
        }

        private void validateSpreadHalfAlphaNumberKigou(SheetView wkSheet, int rowIdx, int colIdx, string itemName, bool isAllowHalfKana = false)
        {
            // Treats a value as half-width when GetByteCount equals its character count; any
            // difference means some character did not count as one byte.
            var wkVal = wkSheet.Cells[rowIdx, colIdx].Text;

            var length = DrawingManagementCommon.Utility.StringUtility.GetByteCount(wkVal);
            if (length != wkVal.Length)
            {
                // With isAllowHalfKana set, a mismatched value is still accepted when
                // checkHalfKatakanaOnly matches; otherwise it fails with E0065.
                if (isAllowHalfKana)
                {
                    if(checkHalfKatakanaOnly(wkVal))
                    {
                        return;
                    }
                }
                //全角要素を含む、または特全角文字を単体で１バイトで計算している場合エラー
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                wkSheet.SetActiveCell(rowIdx, colIdx);
                wkSheet.FpSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                throw new StecLogicException("E0065", new string[] { itemName });
            }
        }

        private bool checkHalfKatakanaOnly(string text)
        {
            bool result = false;
            // The pattern allows only printable ASCII '!' to '~', the half-width katakana range
            // 'ｦ' to 'ﾟ' and a space. An empty string also matches.
            result = Stec.Common.Utility.StringUtility.IsMatch(text, "^[!-~ｦ-ﾟ ]*$");
            return result;
        }

        private void validateSpreadAlpha(SheetView wkSheet, int rowIdx, int colIdx, string itemName)
        {
            var wkVal = wkSheet.Cells[rowIdx, colIdx].Text;
            // An empty cell passes, so this check only restricts what is entered and never makes
            // the field required.
            if (wkVal.Equals(""))
                return;
            // Only uppercase A to Z is accepted; lowercase, digits and spaces fail with ES0005.
            if (!Stec.Common.Utility.StringUtility.IsMatch(wkVal, "^[A-Z]+$"))
            {
                wkSheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
                wkSheet.SetActiveCell(rowIdx, colIdx);
                wkSheet.FpSpread.ShowActiveCell(VerticalPosition.Center, HorizontalPosition.Center);
                throw new StecLogicException("ES0005");
            }
        }

        /// <summary>
        /// 明細のパネルの高さを調整します。
        /// </summary>
        private void adjustMeisaiHeight()
        {
            // The detail grid gets whatever height is left below the main layout's bottom after
            // each visible panel and splBottomBuffer are taken off. Hidden panels give their space
            // to the grid, so this must run again whenever their visibility changes.
            Spr_Result.Height =
                this.Lay_Main.Bottom
                - (Lay_ImportBase.Visible ? Lay_ImportBase.Height : 0)
                - (Lay_Kaitei.Visible ? Lay_Kaitei.Height : 0)
                - (Lay_WorkBase.Visible ? Lay_WorkBase.Height : 0)
                - (Lay_Kiji.Visible ? Lay_Kiji.Height : 0)
                - splBottomBuffer;

        }

        /// <summary>
        /// 製品名、型式、採番ボタンを無効にします。
        /// </summary>
        private void saibanControlDisable()
        {
            // Locks the product, model, input-name and input-date fields along with the numbering
            // button, so they cannot be changed in this state.
            Cmb_Seihin.Enabled = false;
            Txt_Hinmei.Enabled = false;
            Txt_Katashiki.Enabled = false;
            Btn_Saiban.Enabled = false;
            Txt_DraftingName.Enabled = false;
            Txt_DraftingDate.Enabled = false;
        }
        /// <summary>
        /// 明細，ボタンの入力を許可、または不許可にします。
        /// </summary>
        /// <param name="Enabled">「許可」，「不許可」</param>
        private void ControlEnabled(bool Enabled)
        {
            //管理・明細部分の読み込み専用切り替え
            foreach (Control wkControl in Lay_Import.Controls)
            {
                // Every child of each listed panel is switched to the same state, whatever its
                // type.
                wkControl.Enabled = Enabled;
            }
            foreach (Control wkControl in Lay_Work.Controls)
            {
                wkControl.Enabled = Enabled;
            }
            Txt_Kiji.Enabled = Enabled;
            foreach (Control wkControl in Lay_WorkCheck.Controls)
            {
                wkControl.Enabled = Enabled;
            }

            // Btn_DelLastRow is switched here without its own rules; enableDelLastRow applies the
            // read-only, display and numbering conditions.
            Btn_AddRow.Enabled = Enabled;
            Btn_DelLastRow.Enabled = Enabled;

            foreach (Control wkControl in Lay_Button.Controls)
            {
                wkControl.Enabled = Enabled;
            }
        }

        //行追加
        private int addRow(bool isKumizu)
        {
            //行の結合解除
            groupOffSpread();

            // Grouping is turned off first, so the loop reads every row as a plain row of the
            // sheet.
            var wkSheet = this.Spr_Result.ActiveSheet;

            var wkMeisaiId = 0;
            var wkKobanMax = 0;

            //行全体での最大のMEISAI_ID以外に、組図以外の工番の最大値を求める
            for (int i = 0; i < wkSheet.Rows.Count; i++)
            {
                // Every row must hold integer text in the detail-ID column, or int.Parse throws
                // here.
                if (wkMeisaiId < int.Parse(wkSheet.Cells[i, colIdx_MEISAI_ID].Text))
                {
                    wkMeisaiId = int.Parse(wkSheet.Cells[i, colIdx_MEISAI_ID].Text);
                }

                // The largest item number is looked for only when adding a normal row. It counts
                // rows whose assembly flag is "0" and whose item number parses, so blank or
                // non-numeric numbers are ignored.
                if (isKumizu == false)
                {
                    if (wkSheet.Cells[i, colIdx_KUMIZU].Text.Equals("0"))
                    {
                        if (Stec.Common.Utility.NumberUtility.IsIntParse(wkSheet.Cells[i, colIdx_KOBAN].Text))
                        {
                            if (wkKobanMax < int.Parse(wkSheet.Cells[i, colIdx_KOBAN].Text))
                            {
                                wkKobanMax = int.Parse(wkSheet.Cells[i, colIdx_KOBAN].Text);
                            }
                        }
                    }
                }
            }
            // IDs and item numbers continue from the largest found. For example, IDs up to 5 and
            // item numbers 3 and 7 give ID 6 and item number 8; an empty sheet gives 1 and 1.
            var newMeisaiId = wkMeisaiId + 1;

            //データテーブルの最後に新しい行を追加する
            recordList = (DataTable)this.Spr_Result.DataSource;
            // The row is added to the grid's bound DataTable, not to the sheet, so the grid must
            // be bound to a DataTable here. A new row starts with status "0" and the assembly flag
            // "1" or "0".
            DataRow newRow = recordList.NewRow();
            newRow[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KUMIZU.ToString()] = (isKumizu ? "1" : "0");
            newRow[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = newMeisaiId;
            newRow[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";
            // Assembly rows get no item number, so they never count toward the normal rows'
            // numbering.
            if (isKumizu == false)
            {
                newRow[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KOBAN.ToString()] = wkKobanMax + 1;
            }

            //改訂Noを採番して追加する
            if (!displayKaiteiNo.Equals("0"))
            {
                // When a single revision is shown, not "0", the new row is stamped with the symbol
                // from numberKaiteiNo.
                newRow[DrawingManagementParking.Const.TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = numberKaiteiNo();
            }

            recordList.Rows.Add(newRow);

            //行の結合再開
            groupOnSpread();

            // The button state is refreshed after the regrouping and before the new ID is returned
            // to the caller.
            enableDelLastRow();
            return newMeisaiId;
        }

        /// <summary>
        /// 最終行ボタンの有効/無効化を行います。
        /// </summary>
        private void enableDelLastRow()
        {
            // Read-only access always disables the button before any other rule is tried.
            if (this.isReadOnly || isAccessReadOnly())
            {
                this.Btn_DelLastRow.Enabled = false;
                return;
            }

            // Any shown revision other than "0" disables the button, so rows cannot be removed
            // while only one revision is displayed.
            var wkSheet = this.Spr_Result.ActiveSheet;
            //表示改訂Noが「0」＝全ての改訂を表示なら最終行ボタン有効
            if (!displayKaiteiNo.Equals("0"))
            {
                this.Btn_DelLastRow.Enabled = false;
                return;
            }

            //組図以外の行が無い場合は、新規行を1行追加する
            var allDelete = 0;
            // Counts the normal rows. When none is left, one is added, so the grid keeps at least
            // one editable row. addRow calls back into this method, but the added row's flag is
            // "0", so no second row is added.
            for (int i = 0; i < wkSheet.Rows.Count; i++)
            {
                if (((object)wkSheet.Cells[i, colIdx_KUMIZU].Value).ToString().Equals("0"))
                {
                    allDelete++;
                }
            }
            if (allDelete == 0)
            {
                //新規行を追加する
                addRow(false);
            }
            // The button is enabled, then disabled again while the numbering button is active, so
            // the final state follows Btn_Saiban.
            this.Btn_DelLastRow.Enabled = true;

            //採番ボタンが活性であれば、最終行ボタンを非活性にする
            if (Btn_Saiban.Enabled)
            {
                this.Btn_DelLastRow.Enabled = false;
            }
        }

        //行削除
        private void setDeleteRow(int rowIdx, String status)
        {
            var wkSheet = this.Spr_Result.ActiveSheet;

            // With all revisions shown, delete removes the row. Otherwise delete only writes the
            // status into the row, so it stays visible.
            if (displayKaiteiNo.Equals("0"))
            {
                // The row is found again by its detail ID after grouping is turned off, because
                // the clicked index might not point to the same row once the grouping changes.
                int selectedId = int.Parse(wkSheet.Cells[rowIdx, colIdx_MEISAI_ID].Text);
                //行の結合解除
                groupOffSpread();
                for (var i = 0; i < wkSheet.Rows.Count; i++)
                {
                    if (int.Parse(((object)wkSheet.Cells[i, colIdx_MEISAI_ID].Value).ToString()) == selectedId)
                    {
                        //削除ボタンクリック時にデータテーブルから削除する
                        wkSheet.Rows[i].Remove();
                        // Only the first match is removed, so the detail IDs are expected to be
                        // unique.
                        break;
                    }
                }
                //行の結合再開
                groupOnSpread();
                // The argument is always true in this branch; the IDs are renumbered after the
                // removal.
                resetMeisaiId(displayKaiteiNo.Equals("0"));
            }
            else
            {
                //リストのステータスを設定する
                if (status.Equals("2") && string.IsNullOrEmpty(wkSheet.Cells[rowIdx, colIdx_KAITEI_KIGO].Text))
                {
                    // A row marked with status "2" and no symbol yet gets one from numberKaiteiNo;
                    // an existing symbol is kept.
                    wkSheet.Cells[rowIdx, colIdx_KAITEI_KIGO].Value = numberKaiteiNo();//改訂記号を追加する
                }

                // The status is written as text, then grouping is turned off and on again so the
                // grouping can be rebuilt from the new status.
                wkSheet.Cells[rowIdx, colIdx_MEISAI_STATUS].Text = status;

                //行の結合解除
                groupOffSpread();
                //行の結合再開
                groupOnSpread();
            }
            // Removing a row may leave no normal rows, so the button check runs again and may add
            // a row. The grid then scrolls to the given index.
            enableDelLastRow();
            this.Spr_Result.ShowRow(0, rowIdx, VerticalPosition.Center);
        }

        //行削除解除
        private void deleteCancel(String status, Boolean isKaiteiKigoClear)
        {
            //削除: 0＝アクティブ, 1:区分＝削除
            //改訂: 0＝アクティブ, 1:更新改訂中, 2:新規追加改訂中, -1:改訂中に削除
            //ステータスの色は行ステータスと連動する。
            var wkSheet = this.Spr_Result.ActiveSheet;
            // Works on the grid's active row, not on an index passed in, so the row to restore
            // must be selected first.
            var wkRowIdx = wkSheet.ActiveRowIndex;
            wkSheet.Cells[wkRowIdx, colIdx_MEISAI_STATUS].Text = status;

            // Callers choose whether the revision symbol is cleared along with the status change.
            if (isKaiteiKigoClear)
            {
                wkSheet.Cells[wkRowIdx, colIdx_KAITEI_KIGO].Text = "";
            }

            //行の結合解除
            groupOffSpread();
            //行の結合再開
            groupOnSpread();
        }

        #endregion
    }
}
