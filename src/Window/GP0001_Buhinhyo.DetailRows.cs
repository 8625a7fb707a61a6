/*
 * Manages the detail rows of the parts list grid Spr_Result and the revision grid Spr_Kaitei. It
 * groups rows under two labelled headers, renumbers them, checks and formats revision marks, loads
 * imported rows, fills drawing attributes for each row from a web API, copies rows, and quotes
 * values for CSV output. Grouping is switched off and back on around row changes: groupOffSpread
 * stores the active row in currentRowIdx, puts the plain data model back and commits the bound
 * DataTable, and groupOnSpread regroups and restores that row. Because header rows are mixed in
 * with data rows while grouped, the row helpers skip them by checking whether the MEISAI_ID cell
 * text matches either group label.
 */
using DrawingManagementCommon.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Trans;
using Stec.Common.Utility;
using System.Resources;
using System.Threading.Tasks;
using FarPoint.Win.Spread;
using FarPoint.Win;
using DrawingManagementParking.Const;
using DrawingManagementCommon.Const;

using FarPoint.Win.Spread.CellType;
using ExcelDataReader;
using System.Data.SqlClient;
using DrawingManagementCommon.Data;
using FarPoint.Win.Spread.Model;
using DrawingManagementCommon.Message;
using System.Collections.Concurrent;
using DrawingManagementParking.Properties;
using DrawingManagementCommon.Lang;

namespace DrawingManagementParking.Window
{
    public partial class GP0001_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// グループ化をONにする
        /// </summary>
        private void groupOnSpread()
        {
            SheetView sheetView = Spr_Result.ActiveSheet;
            GroupDataModel groupDataModel = null;
            // Nothing to group on an empty sheet; an already grouped sheet is also left alone, so
            // calling this twice does not wrap one GroupDataModel inside another.
            if (sheetView.Rows.Count == 0) return;

            // グループON済の場合はスルー
            if (sheetView.Models.Data is GroupDataModel) return;

            GroupInfo gi = new GroupInfo();
            GroupInfoCollection gifc = new GroupInfoCollection();

            // 個番先頭
            groupDataModel = new GroupDataModel(sheetView.Models.Data);
            // SortInfo with ascending false groups by KUMIZU in descending order, so the KUMIZU
            // "1" group comes before the "0" group; inside each group, rows are ordered by
            // MEISAI_ID using the spreadcompare comparer.
            groupDataModel.Group(new SortInfo[] { new SortInfo(colIdx_KUMIZU, false) });
            groupDataModel.Sort(new SortInfo[] { new SortInfo(colIdx_MEISAI_ID, true, new spreadcompare()) });
            // From this point the sheet shows the grouped model, and row indexes include the
            // header rows; groupOffSpread puts TargetModel back.
            sheetView.Models.Data = groupDataModel;

            for (int i = 0; i < groupDataModel.Groups.Count; i++)
            {
                // Each group is labelled from the KUMIZU value of its first row in the underlying
                // model, since every row in a group has the same KUMIZU. "1" gets the
                // JISSOU_BUNKATSU_ZU label and anything else gets HONTAI, and isGroupHeader later
                // relies on these exact texts.
                if (((DefaultSheetDataModel)groupDataModel.TargetModel).GetValue((int)((Group)groupDataModel.Groups[i]).Rows[0], colIdx_KUMIZU).Equals("1"))
                {
                    ((Group)groupDataModel.Groups[i]).Text = DmsLanguage.GetText(LabelId.JISSOU_BUNKATSU_ZU);
                }
                else
                {
                    ((Group)groupDataModel.Groups[i]).Text = DmsLanguage.GetText(LabelId.HONTAI);
                }
            }

            gi.ForeColor = Color.Black;
            gifc.AddRange(new[] { gi });
            sheetView.GroupInfos = gifc;

            // 画像、行色
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                // Header rows get no styling or image; only data rows are styled according to
                // their MEISAI_STATUS.
                if (!isGroupHeader(i))
                {
                    // Any status other than "0" is shown in the deleted colours and the whole row
                    // is locked. Statuses "2" and "4" still let the revision mark cell be edited.
                    if (!sheetView.Cells[i, colIdx_MEISAI_STATUS].Text.Equals("0"))
                    {
                        sheetView.Rows[i].BackColor = DEL_BACK_COLOR;
                        sheetView.Rows[i].ForeColor = DEL_FORE_COLOR;

                        sheetView.Rows[i].Locked = true;

                        if (sheetView.Cells[i, colIdx_MEISAI_STATUS].Text.Equals("2") ||
                            sheetView.Cells[i, colIdx_MEISAI_STATUS].Text.Equals("4"))
                        {
                            sheetView.Cells[i, colIdx_KAITEI_KIGO].Locked = false;
                        }
                        else
                        {
                            sheetView.Cells[i, colIdx_KAITEI_KIGO].Locked = true;
                        }
                        // KOBAN is locked on every row whose status is not "0", whichever branch
                        // above set the revision mark lock.
                        sheetView.Cells[i, colIdx_KOBAN].Locked = true;
                    }
                    else
                    {
                        // Reset clears earlier styling, because the same rows can be restyled
                        // after each regroup.
                        sheetView.Rows[i].ResetBackColor();
                        sheetView.Rows[i].ResetForeColor();

                        sheetView.Rows[i].Locked = false;
                        sheetView.Cells[i, colIdx_KAITEI_KIGO].Locked = false;
                        // On active rows, KOBAN can only be edited when KUMIZU is "0"; rows in the
                        // KUMIZU "1" group keep it locked.
                        sheetView.Cells[i, colIdx_KOBAN].Locked = sheetView.Cells[i, colIdx_KUMIZU].Text.Equals("1");
                    }

                    // Refreshes the drawing link cell from the row's FILE_FLG and SECURITY values.
                    setImage(i);
                }
            }

            // Puts back the active row that groupOffSpread saved, so the cursor stays in place
            // across a regroup.
            sheetView.ActiveRowIndex = currentRowIdx;
        }

        /// <summary>
        /// グループ化をOFFにする
        /// </summary>
        private void groupOffSpread()
        {
            SheetView sheetView = Spr_Result.ActiveSheet;
            if (sheetView.Rows.Count == 0) return;
            DataTable tmp;

            // currentRowIdx is only updated when the sheet was grouped, so an ungrouped call keeps
            // the last saved position.
            if (sheetView.Models.Data is GroupDataModel)
            {
                currentRowIdx = sheetView.ActiveRowIndex;

                GroupDataModel gmd = (GroupDataModel)sheetView.Models.Data;
                // Only a grouping that has sort info is unwrapped. The grouping built by
                // groupOnSpread always sorts, so it is always unwrapped here.
                if (gmd.SortInfo.Length > 0) sheetView.Models.Data = gmd.TargetModel;
            }

            tmp = (DataTable)Spr_Result.DataSource;
            // AcceptChanges commits every pending edit in the bound table: modified rows become
            // Unchanged and deleted rows are dropped. Any RowState-based tracking therefore starts
            // again from this point.
            if (tmp != null) tmp.AcceptChanges();
        }

        /// <summary>
        /// 明細IDをリセットする
        /// </summary>
        private void resetMeisaiId(bool isKobanReset = false)
        {
            int meisaiid = 1;
            int koban = 1;

            SheetView sheetView = Spr_Result.ActiveSheet;

            // Numbers data rows in the order they are shown, skipping headers. When grouped, that
            // means by group and then by the current MEISAI_ID sort. Example: data rows with
            // KUMIZU 1, 0, 0 get MEISAI_ID 1, 2, 3, and with isKobanReset they get KOBAN 1 and 2
            // on the two KUMIZU "0" rows only.
            for (int i = 0; i < sheetView.Rows.Count; i++)
            {
                if (!isGroupHeader(i))
                {
                    sheetView.Cells[i, colIdx_MEISAI_ID].Value = meisaiid;
                    meisaiid++;

                    if (isKobanReset)
                    {
                        // KOBAN on KUMIZU "1" rows is left as it is, matching the lock set in
                        // groupOnSpread.
                        if (sheetView.Cells[i, colIdx_KUMIZU].Text.Equals("0"))
                        {
                            sheetView.Cells[i, colIdx_KOBAN].Value = koban;
                            koban++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// グループヘッダかどうか判定する
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        /// <returns>判定結果</returns>
        private bool isGroupHeader(int rowIdx)
        {
            // Header rows show their group label in the MEISAI_ID column, so a data row whose
            // MEISAI_ID text equalled a label would also be taken for a header.
            return Spr_Result.ActiveSheet.Cells[rowIdx, colIdx_MEISAI_ID].Text.Equals(DmsLanguage.GetText(LabelId.HONTAI)) ||
                Spr_Result.ActiveSheet.Cells[rowIdx, colIdx_MEISAI_ID].Text.Equals(DmsLanguage.GetText(LabelId.JISSOU_BUNKATSU_ZU));
        }

        /// <summary>
        /// 訂正画面の入力項目が空かどうかを判定
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        /// <returns>判定結果</returns>
        private bool isBlankKaitei(int rowIdx)
        {
            SheetView sheetView = Spr_Kaitei.ActiveSheet;
            // Every column is checked, hidden ones included, except the detail ID column, which is
            // filled for each row and would otherwise make every row look used.
            for (int ii = 0; ii < sheetView.Columns.Count; ii++)
            {
                if (ii == colIdx_Kaitei_Meisai_ID)
                {
                    continue;
                }
                if (!string.IsNullOrWhiteSpace(sheetView.Cells[rowIdx, ii].Text.ToString()))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 明細画面の入力項目が空かどうかを判定
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        /// <returns>判定結果</returns>
        private bool isBlankMeisai(int rowIdx)
        {
            SheetView sheetView = Spr_Result.ActiveSheet;
            for (int ii = 0; ii < sheetView.Columns.Count; ii++)
            {
                // Only visible columns count, and KOBAN is left out because it can hold a number
                // even on a row the user has not filled in.
                if (sheetView.Columns[ii].Visible && ii != colIdx_KOBAN)
                {
                    if (!string.IsNullOrWhiteSpace(sheetView.Cells[rowIdx, ii].Text.ToString()))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 明細データ設定
        /// </summary>
        /// <param name="setData">設定データ</param>
        private void setMeisaiData(DataTable setData, SET_MEISAI_TYPE type)
        {
            SheetView sheetView = Spr_Result.ActiveSheet;
            // Clearing happens on the ungrouped model so Rows.Remove deletes data rows and not
            // headers. The following groupOnSpread returns at once because the sheet is now empty.
            if (sheetView.Rows.Count > 0)
            {
                groupOffSpread();
                sheetView.Rows.Remove(0, sheetView.Rows.Count);
                groupOnSpread();
            }

            recordList = (DataTable)Spr_Result.DataSource;
            recordList.Rows.Clear();

            foreach (DataRow dr in setData.Rows)
            {
                int selectedRowIndex = -1;

                // Cleans each string cell of the input row in place, so the caller's table is
                // changed as well. ZUBAN is trimmed on both sides, SAGYOU is normalised with NFKC
                // and upper-cased, and other text columns have line breaks turned into spaces and
                // trailing whitespace removed.
                foreach (DataColumn col in setData.Columns)
                {
                    var orginText = dr[col];
                    if (orginText != null && orginText.GetType() == typeof(string))
                    {
                        string repText = string.Empty;
                        if (TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString().Equals(col.ColumnName))
                        {
                            // Revision marks are reflowed into space-separated 5-character groups
                            // instead of only having line breaks replaced.
                            repText = makeKaiteiKigoString((string)orginText);
                        }
                        else
                        {
                            repText = replaceLineBreak((string)orginText);

                            if (TBW_E_BOM_MEISAI.SAGYOU.ToString().Equals(col.ColumnName))
                            {
                                // Width normalisation makes full-width input such as "ＡＢ" compare
                                // equal to "AB" after upper-casing.
                                repText = ((string)orginText).Normalize(NormalizationForm.FormKC).ToUpper();
                            }

                            if (TBW_E_BOM_MEISAI.ZUBAN.ToString().Equals(col.ColumnName))
                                repText = repText.Trim();
                            else
                                repText = repText.TrimEnd();
                        }

                        dr[col] = repText;

                    }
                }


                // selectedRowIndex is set to -1 just above, so this branch runs for every input
                // row and each one is appended as a new row.
                if (selectedRowIndex == -1)
                {
                    // グループ化操作
                    groupOffSpread();

                    // Grouping is switched off before each insert, so the DataTable row index is
                    // the same as the sheet row index that getMeisai reads from.
                    recordList = (DataTable)Spr_Result.DataSource;

                    // 選択行
                    selectedRowIndex = recordList.Rows.Count;

                    // 挿入
                    DataRow currentInsertRow = recordList.NewRow();

                    // CSVで欄無しの場合を考慮して、各行を明示的に設定
                    // 個番/子番
                    if (type == SET_MEISAI_TYPE.CSV)
                    {
                        // システムによるチェックにて個番/子番の値は数値化されているため、値をそのまま設定可
                        currentInsertRow[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = dr[TBW_E_BOM_MEISAI.KUMIZU.ToString()];
                        // Adding an empty string stores a string even when the input cell is
                        // DBNull, which ToString turns into "".
                        currentInsertRow[TBW_E_BOM_MEISAI.KOBAN.ToString()] = dr[TBW_E_BOM_MEISAI.KOBAN.ToString()] + "";
                        // MEISAI_ID is temporary (count + 1) and is replaced by resetMeisaiId once
                        // every row has been loaded.
                        currentInsertRow[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = recordList.Rows.Count + 1;
                    }
                    else if (type == SET_MEISAI_TYPE.EXCEL)
                    {
                        // システムによるチェックにて個番/子番の値は数値化されているため、値をそのまま設定可
                        currentInsertRow[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = "0";
                        currentInsertRow[TBW_E_BOM_MEISAI.KOBAN.ToString()] = dr[TBW_E_BOM_MEISAI.KOBAN.ToString()];
                        currentInsertRow[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = recordList.Rows.Count + 1;
                    }
                    else if (type == SET_MEISAI_TYPE.SHIJISHO)
                    {
                        currentInsertRow[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = "0";
                        currentInsertRow[TBW_E_BOM_MEISAI.KOBAN.ToString()] = dr[TBW_E_BOM_MEISAI.KOBAN.ToString()];
                        currentInsertRow[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = recordList.Rows.Count + 1;
                    }

                    // Only Excel input has a status column to carry over; rows from other sources
                    // always start as status "0".
                    if (type == SET_MEISAI_TYPE.EXCEL)
                    {
                        // システムによるチェックにて明細状態の値は数値化されているため、値をそのまま設定可
                        currentInsertRow[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = dr[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()];
                    }
                    else
                    {
                        currentInsertRow[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";
                    }

                    // 員数
                    currentInsertRow[TBW_E_BOM_MEISAI.SURYO_D.ToString()] = dr[TBW_E_BOM_MEISAI.SURYO_D.ToString()];
                    currentInsertRow[TBW_E_BOM_MEISAI.SURYO_C.ToString()] = dr[TBW_E_BOM_MEISAI.SURYO_C.ToString()];
                    currentInsertRow[TBW_E_BOM_MEISAI.SURYO_B.ToString()] = dr[TBW_E_BOM_MEISAI.SURYO_B.ToString()];
                    currentInsertRow[TBW_E_BOM_MEISAI.SURYO_A.ToString()] = dr[TBW_E_BOM_MEISAI.SURYO_A.ToString()];

                    // 図番
                    currentInsertRow[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = dr[TBW_E_BOM_MEISAI.ZUBAN.ToString()];

                    // 作業
                    currentInsertRow[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = dr[TBW_E_BOM_MEISAI.SAGYOU.ToString()];

                    // 品名
                    currentInsertRow[TBW_E_BOM_MEISAI.HINMEI.ToString()] = dr[TBW_E_BOM_MEISAI.HINMEI.ToString()];

                    // 材質
                    currentInsertRow[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = dr[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()];

                    // 寸法
                    currentInsertRow[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = dr[TBW_E_BOM_MEISAI.SUNPOU.ToString()];

                    // 備考
                    currentInsertRow[TBW_E_BOM_MEISAI.BIKOU.ToString()] = dr[TBW_E_BOM_MEISAI.BIKOU.ToString()];

                    // For Excel input, KAITEI_KIGO and KOJI_KBN are not copied and keep the new
                    // row's column defaults.
                    if (type != SET_MEISAI_TYPE.EXCEL)
                    {
                        // 訂正符号
                        currentInsertRow[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = dr[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()];
                    }
                    if (type != SET_MEISAI_TYPE.EXCEL)
                    {
                        // 工事区分
                        currentInsertRow[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()] = dr[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()];
                    }

                    // 追加
                    recordList.Rows.Add(currentInsertRow);
                }

                // 明細情報を追加する
                getMeisai(selectedRowIndex, true, true);
            }

            // Final regroup and renumbering: MEISAI_ID follows the grouped display order, while
            // KOBAN values from the input are kept.
            groupOffSpread();
            groupOnSpread();
            resetMeisaiId();
        }

        /// <summary>
        /// 改行コードを指定文字列に置換する。
        /// </summary>
        /// <param name="target">置換対象テキスト</param>
        /// <param name="replacementString">置換えもしくは挿入する文字列</param>
        private string replaceLineBreak(string target, string replacementString = " ")
        {
            string tmp = target ?? string.Empty;
            // Each carriage return and each line feed is replaced separately with the given
            // string; a null target becomes an empty string.
            tmp = Regex.Replace(tmp, @"\r|\r\n?|\n", replacementString);

            return tmp;
        }

        /// <summary>
        /// 訂正符号の書式が正しいかどうかを判定。
        /// </summary>
        /// <param name="kaiteiKigo">訂正符号</param>
        /// <param name="isMeisai">マスタ</param>
        private bool isKaiteiKigo(string kaiteiKigo, bool isMeisai = false)
        {
            // A blank mark counts as valid, so an empty cell passes this check.
            if (string.IsNullOrWhiteSpace(kaiteiKigo))
                return true;
            else
            {
                if (!isMeisai)
                {
                    // A single mark must be exactly five characters: two numeric characters, a
                    // hyphen, and two more numeric characters. For example, "03-12" passes and
                    // "3-12" fails on length.
                    if (kaiteiKigo.Length == 5 && kaiteiKigo.Substring(2, 1).Equals("-")
                        && NumberUtility.IsIntParse(kaiteiKigo.Substring(0, 2)) && NumberUtility.IsIntParse(kaiteiKigo.Substring(3, 2)))
                    {
                        // true
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // The isMeisai form is a space-separated list, each part checked by the
                    // single-mark rule. Empty parts from double spaces are blank and therefore
                    // pass, so "03-12  04-01" is accepted.
                    string[] kaiteiKigoList = Regex.Split(kaiteiKigo, " ");
                    foreach (string kaiteiKigoStr in kaiteiKigoList)
                    {
                        if (!isKaiteiKigo(kaiteiKigoStr))
                            return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// 訂正符号を5byte区切りの格式にして返す。
        /// </summary>
        /// <param name="kaiteiKigo">訂正符号</param>
        private string makeKaiteiKigoString(string kaiteiKigo)
        {
            StringBuilder result = new StringBuilder();
            string kaiteiKigoWithoutWhiteSpace = string.Empty;

            if (string.IsNullOrWhiteSpace(kaiteiKigo))
                return string.Empty;
            else
            {
                // All whitespace is removed first, so input with or without spaces or line breaks
                // gives the same result.
                kaiteiKigoWithoutWhiteSpace = Regex.Replace(replaceLineBreak(kaiteiKigo, " "), @"\s+", "");
                // The pattern splits after every fifth character, counted from the end of the
                // previous match, and never at the end of the string. For example, "03-1204-01"
                // becomes "03-12" and "04-01", and a shorter last part such as "04-0" is kept as
                // it is. The text is not validated here.
                string[] kaiteiKigoSplitByByte = Regex.Split(kaiteiKigoWithoutWhiteSpace, @"(?<=\G.{5})(?!$)");

                for (int ii = 0; ii < kaiteiKigoSplitByByte.Length; ii++)
                {
                    if (result.Length > 0)
                        result.Append(" ");

                    result.Append(kaiteiKigoSplitByByte[ii]);
                }

                return result.ToString();
            }
        }

        /// <summary>
        /// 図面表示列の画像を設定する
        /// </summary>
        /// <param name="rowIdx">行インデックス</param>
        private void setImage(int rowIdx)
        {
            SheetView sheetView = Spr_Result.ActiveSheet;
            // A link image is shown only when the row has a file (FILE_FLG "1") and its security
            // class is anything but PRIVATE. The values compared are the cell text, so they must
            // already be loaded, for example by getMeisai.
            if (!sheetView.Cells[rowIdx, colIdx_SECURITY].Text.ToString().Equals(EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.PRIVATE))
                && sheetView.Cells[rowIdx, colIdx_FILE_FLG].Text.Equals("1"))
            {
                HyperLinkCellType linkType = new HyperLinkCellType();
                // バックグラウンドイメージの割り当て
                linkType.BackgroundImage = new Picture((Properties.Resources.preview));
                // 水平方向に中央でバックグラウンドイメージを配置
                linkType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;

                sheetView.Cells[rowIdx, colIdx_Zu].CellType = linkType;
                // The link cell is unlocked so it can be clicked even on rows that groupOnSpread
                // locked.
                sheetView.Cells[rowIdx, colIdx_Zu].Locked = false;
            }
            else
            {
                // Otherwise any earlier link and image are removed and the cell is locked, so a
                // row that loses its file no longer offers a preview.
                sheetView.Cells[rowIdx, colIdx_Zu].CellType = new GeneralCellType();
                sheetView.Cells[rowIdx, colIdx_Zu].Value = string.Empty;
                sheetView.Cells[rowIdx, colIdx_Zu].Locked = true;
            }

        }

        /// <summary>
        /// 明細を取得する
        /// </summary>
        /// <param name="rowIdx">選択行インデックス</param>
        private void getMeisai(int rowIdx, bool isZubanChange, bool isVisibleItemNoChange)
        {
            SheetView sheetView = Spr_Result.ActiveSheet;
            // 図番
            String selectedZuban = sheetView.Cells[rowIdx, colIdx_Zuban].Text;
            // 作業
            String selectedSagyo = sheetView.Cells[rowIdx, colIdx_SAGYO].Text;

            // APIへ接続
            using (DmsWebRequest proc_Request = new DmsWebRequest(this))
            {
                proc_Request.ProcId = ProcDefine.GP0070_Buhinhyo;
                proc_Request.WebAPI = WebAPIDefine.API_GP0070_BUHIN_BURI_SEARCH;
                proc_Request.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "ZUBAN");
                proc_Request.SetParams(SEARCH_REQ_PARAMS.Zuban.ToString(), selectedZuban);
                proc_Request.SetParams(SEARCH_REQ_PARAMS.Sagyo.ToString(), selectedSagyo);

                // The call blocks on Result, so the UI thread waits for each request.
                // setMeisaiData does this once for every imported row.
                Task<bool> isSucceeded = proc_Request.DoPostAsync(true);

                if (isSucceeded.Result)
                {
                    // アクセスが成功した場合
                    if (!DmsMessage.IsCanContinu(proc_Request.ResMessageId))
                    {
                        // A response message that does not allow continuing closes the whole form,
                        // not just this lookup.
                        this.Close();
                        return;
                    }

                    var tmpDataTable = proc_Request.DeserializeObject<System.Data.DataTable>(SEARCH_RES_PARAMS.ZokuseiList.ToString());

                    // Only the first returned row is used. When nothing is found, or the request
                    // fails, the row keeps its current values and its drawing cell is not
                    // refreshed.
                    if (tmpDataTable.Rows.Count > 0)
                    {
                        // 検索が成功した場合
                        DataRow selectedRow = tmpDataTable.Rows[0];

                        // 記録ID列に値を設定
                        sheetView.Cells[rowIdx, colIdx_RECORD_ID].Value = selectedRow[TBW_RECORD.RIREKI_SEQ.ToString()];
                        // 改定No.列に値を設定
                        sheetView.Cells[rowIdx, colIdx_KAITEI_NO].Value = selectedRow[TBW_RECORD.KAITEI_NO.ToString()];
                        // 図面種類列に値を設定
                        sheetView.Cells[rowIdx, colIdx_DOCTYPE].Value = selectedRow[CON_COLUMN_DOC_TYPE];
                        // ファイルフラグ列に値を設定
                        sheetView.Cells[rowIdx, colIdx_FILE_FLG].Value = selectedRow[TBW_RECORD.FILE_FLG.ToString()];
                        //  セキュリティ区分列に値を設定
                        sheetView.Cells[rowIdx, colIdx_SECURITY].Value = selectedRow[CON_COLUMN_SECURITY];
                        // 品名列、材質列、寸法列に値を設定
                        if (!isVisibleItemNoChange)
                        {
                            // setMeisaiData passes true for isVisibleItemNoChange, so imported
                            // rows keep their own name, material and size. When this block does
                            // run, the name is only replaced if isZubanChange is also true.
                            if (isZubanChange)
                            {
                                sheetView.Cells[rowIdx, colIdx_BUHIN].Value = selectedRow[TBW_E_BOM_MEISAI.HINMEI.ToString()];
                            }
                            sheetView.Cells[rowIdx, colIdx_ZAISHITSU].Value = selectedRow[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()];
                            sheetView.Cells[rowIdx, colIdx_SOZAI_SUNPOU].Value = selectedRow[TBW_E_BOM_MEISAI.SUNPOU.ToString()];
                        }

                        // 図面表示列に画像を設定
                        setImage(rowIdx);
                    }
                }
            }
        }

        /// <summary>
        /// 表示中の訂正No.から訂正符号を採番する
        /// </summary>
        /// <returns>訂正符号</returns>
        private string numberKaiteiNo()
        {
            SheetView sheetView = Spr_Result.ActiveSheet;
            // The prefix is the displayed revision number padded to two digits plus a hyphen, for
            // example "3" gives "03-". A non-numeric displayKaiteiNo makes int.Parse throw.
            string tmpKaiteiKigo = int.Parse(this.displayKaiteiNo).ToString("00") + "-";

            sheetView = Spr_Kaitei.ActiveSheet;
            for (int ii = 0; ii < sheetView.Rows.Count; ii++)
            {
                // If any revision row already starts with this prefix, the prefix is returned and
                // the sheet is left unchanged, so each revision number gets at most one row.
                if (sheetView.Cells[ii, colIdx_Kaitei_kaitei_Kigou].Text.StartsWith(tmpKaiteiKigo))
                {
                    return tmpKaiteiKigo;
                }
            }

            int newRowIndex = -1;
            // The first fully blank row (by isBlankKaitei) is reused before a new one is added. A
            // reused row keeps its existing number and detail ID cells.
            for (int ii = 0; ii < sheetView.Rows.Count; ii++)
            {
                if (isBlankKaitei(ii))
                {
                    newRowIndex = ii;
                    break;
                }
            }
            // 空いていなかったら行挿入
            if (newRowIndex == -1)
            {
                sheetView.Rows.Add(sheetView.Rows.Count, 1);
                newRowIndex = sheetView.Rows.Count - 1;

                sheetView.Cells[newRowIndex, colIdx_Kaitei_No].Value = this.displayKaiteiNo;
                // An appended row's detail ID is the new row count, for example 5 when the sheet
                // grows from 4 rows to 5.
                sheetView.Cells[newRowIndex, colIdx_Kaitei_Meisai_ID].Value = sheetView.Rows.Count;
            }
            sheetView.Cells[newRowIndex, colIdx_Kaitei_kaitei_Kigou].Value = tmpKaiteiKigo;
            // The "/" in a .NET custom date format is replaced by the current culture's date
            // separator.
            sheetView.Cells[newRowIndex, colIdx_Kaitei_Date].Value = DateTime.Today.ToString("yyyy/MM/dd");
            sheetView.Cells[newRowIndex, colIdx_Kaitei_Name].Value = UserInfo.GetInstance().UserName;


            return tmpKaiteiKigo;
        }

        /// <summary>
        /// 行複写
        /// </summary>
        /// <param name="kobanCopy">品番を複製するかどうか</param>
        private void rowCopy(bool kobanCopy)
        {
            SheetView sv = Spr_Result.ActiveSheet;
            var destID = int.Parse(sv.Cells[sv.ActiveRowIndex, this.colIdx_MEISAI_ID].Text);
            var originRowIndex = -1;
            // The source row is found by the MEISAI_ID stored in copyOriginalMeisaiId. Header rows
            // are skipped because their MEISAI_ID text is a label that int.Parse cannot read.
            for (int row_ = 0; row_ < sv.Rows.Count; row_++)
            {
                if (isGroupHeader(row_))
                {
                    continue;
                }
                var copyOriginalMeisaiIdTemp = int.Parse(sv.Cells[row_, this.colIdx_MEISAI_ID].Text);
                if (copyOriginalMeisaiIdTemp == this.copyOriginalMeisaiId)
                {
                    originRowIndex = row_;
                    break;
                }
            }

            for (int col_ = 0; col_ < sv.ColumnCount; col_++)
            {
                if (col_ == this.colIdx_KUMIZU
                    || col_ == this.colIdx_KAITEI_KIGO
                    || col_ == this.colIdx_MEISAI_ID
                    || col_ == this.colIdx_MEISAI_STATUS
                    || col_ == this.colIdx_COPY_ORIGIN
                    )
                {
                    // 個番、訂正符号、明細IDカラムのときはスルー
                    continue;
                }

                // KOBAN is copied only when kobanCopy is true; the other listed identity and
                // status columns are never copied.
                if (kobanCopy)
                {
                    // 全部カラムをコピー
                    sv.Cells[sv.ActiveRowIndex, col_].Value = sv.Cells[originRowIndex, col_].Value;
                }
                else
                {
                    if (col_ != this.colIdx_KOBAN)
                    {
                        // 個番カラム以外はコピー
                        sv.Cells[sv.ActiveRowIndex, col_].Value = sv.Cells[originRowIndex, col_].Value;
                    }
                }
            }
            // FILE_FLG and SECURITY may have been copied, so the drawing link cell is rebuilt for
            // the target row.
            this.setImage(sv.ActiveRowIndex);

        }

        /// <summary>
        /// 部品表の明細データテーブルの定義
        /// </summary>
        private System.Data.DataTable initMeisaiImportColumns()
        {
            System.Data.DataTable impotTable;

            // Columns added by name only are string columns, so setMeisaiData sees every imported
            // value as text and applies its string cleanup to all of them. The names must match
            // the ones setMeisaiData reads, or the lookup by name fails.
            impotTable = new System.Data.DataTable();
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.SURYO_D.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.SURYO_C.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.SURYO_B.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.SURYO_A.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.KUMIZU.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.KOBAN.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.KOJI_KBN.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.ZUBAN.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.SAGYOU.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.HINMEI.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.ZAISHITSU.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.SUNPOU.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString());
            impotTable.Columns.Add(TBW_E_BOM_MEISAI.BIKOU.ToString());

            return impotTable;
        }

        /// <summary>
        /// csvファイル作成用のヘッダを作る
        /// </summary>
        /// <param name="labelid">文言ID</param>
        /// <returns></returns>
        private String getCSVHeader(LabelId labelid)
        {
            // The label is wrapped in 【】 and double quotes but not escaped, so a label containing
            // a quote would not be escaped.
            return "\"【" + DmsLanguage.GetText(labelid) + "】\"";
        }

        /// <summary>
        /// csvファイル作成用のセル値 編集関数。ダブルクオートは2つに、改行コード\nはスペースに変更
        /// </summary>
        private String csvEdit(String value)
        {
            // Follows the usual CSV quoting: embedded quotes are doubled and the value is quoted,
            // so ab"c becomes "ab""c". Only line feeds become spaces; a carriage return is kept
            // inside the quotes.
            return "\"" + value.Replace("\n", " ").Replace("\"", "\"\"") + "\"";
        }
    }
}
