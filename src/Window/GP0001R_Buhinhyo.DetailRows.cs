/*
 * Loads bill-of-materials detail rows into the Spr_Result grid and enriches each one with drawing
 * attributes fetched from a web API. setMeisaiData empties the grid's bound DataTable and cleans
 * string values in each imported row. It then appends one record per row and calls getMeisai on
 * it. getMeisai queries by drawing number and work text and writes record, revision,
 * document-type, file and security details into the sheet row, then calls setImage to redraw the
 * preview and flag cells from those values. replaceLineBreak, makeKaiteiKigoString and
 * isKaiteiKigo share one revision-code format: 5-character codes joined by single spaces.
 */
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Stec.Common.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表入力画面
    /// </summary>
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// 明細データ設定
        /// </summary>
        /// <param name="setData">設定データ</param>
        /// <param name="type">設定区分</param>
        private void setMeisaiData(DataTable setData, SET_MEISAI_TYPE type)
        {
            // 明細クリア
            SheetView sheet = Spr_Result.ActiveSheet;
            // Existing grid rows are removed between groupOffSpread and groupOnSpread so the
            // removal is not done while grouping is applied.
            if (sheet.Rows.Count > 0)
            {
                groupOffSpread();
                sheet.Rows.Remove(0, sheet.Rows.Count);
                groupOnSpread();
            }

            // 明細の再設定
            recordList = (System.Data.DataTable)Spr_Result.DataSource;
            // The grid's bound DataTable is reused and emptied, so records appended below appear
            // as sheet rows at the same index.
            recordList.Rows.Clear();

            // Each source row is cleaned in place, appended as a new record, and then enriched
            // through getMeisai before the next row is handled.
            foreach (DataRow row in setData.Rows)
            {
                // Nothing in the column loop changes findRow, so the append block below always
                // runs and findRow ends up as the new record's index.
                int findRow = -1;

                foreach (DataColumn col in setData.Columns)
                {
                    object value = row[col];

                    // Only string values are cleaned. DBNull, numbers and other types are copied
                    // later exactly as read.
                    if (value != null && value.GetType() == typeof(string))
                    {
                        // 値に対する加工処理を行う
                        string replaceValue = string.Empty;

                        if (TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString().Equals(col.ColumnName))
                        {
                            // Revision codes are rebuilt into space-separated 5-character groups
                            // rather than having line breaks turned into spaces.
                            replaceValue = makeKaiteiKigoString(value.ToString());
                        }
                        else
                        {
                            // 改行時の再変換
                            replaceValue = replaceLineBreak(value.ToString());

                            // 作業はToUpperと正規化
                            if (TBW_E_BOM_MEISAI.SAGYOU.ToString().Equals(col.ColumnName))
                            {
                                // FormKC folds full-width and compatibility characters before
                                // upper-casing, so full-width "ａｂ" becomes "AB".
                                replaceValue = value.ToString().Normalize(NormalizationForm.FormKC).ToUpper();
                            }

                            // 図番は前後スペース
                            if (TBW_E_BOM_MEISAI.ZUBAN.ToString().Equals(col.ColumnName))
                                replaceValue = replaceValue.Trim();
                            else
                                replaceValue = replaceValue.TrimEnd();
                        }

                        // The cleaned value is written back into the caller's setData row, so the
                        // caller's table is changed too.
                        row[col] = replaceValue;
                    }
                }

                if (findRow == -1)
                {
                    groupOffSpread();
                    recordList = (System.Data.DataTable)Spr_Result.DataSource;
                    // findRow takes the row count before the add, and MEISAI_ID below takes count
                    // + 1. With two records already present, the new one gets index 2 and ID 3.
                    findRow = recordList.Rows.Count;

                    // 明細データテーブルに再登録
                    DataRow setRow = recordList.NewRow();
                    // Only the CSV, EXCEL and SHIJISHO types set the assembly, job number and
                    // detail ID columns. CSV also turns the job number into a string, and SHIJISHO
                    // forces the assembly column to "0".
                    if (type == SET_MEISAI_TYPE.CSV)
                    {
                        // 組図署
                        setRow[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = row[TBW_E_BOM_MEISAI.KUMIZU.ToString()];

                        // 工番
                        setRow[TBW_E_BOM_MEISAI.KOBAN.ToString()] = row[TBW_E_BOM_MEISAI.KOBAN.ToString()].ToString();

                        // 明細ID
                        setRow[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = recordList.Rows.Count + 1;
                    }
                    else if (type == SET_MEISAI_TYPE.EXCEL)
                    {
                        // 組図署
                        setRow[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = row[TBW_E_BOM_MEISAI.KUMIZU.ToString()];

                        // 工番
                        setRow[TBW_E_BOM_MEISAI.KOBAN.ToString()] = row[TBW_E_BOM_MEISAI.KOBAN.ToString()];

                        // 明細ID
                        setRow[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = recordList.Rows.Count + 1;
                    }
                    else if (type == SET_MEISAI_TYPE.SHIJISHO)
                    {
                        // 組図署
                        setRow[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = "0";

                        // 工番
                        setRow[TBW_E_BOM_MEISAI.KOBAN.ToString()] = row[TBW_E_BOM_MEISAI.KOBAN.ToString()];

                        // 明細ID
                        setRow[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = recordList.Rows.Count + 1;
                    }

                    // 明細状態
                    if (type == SET_MEISAI_TYPE.EXCEL)
                    {
                        // Only Excel input carries its own detail status. Every other type starts
                        // at "0".
                        setRow[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = row[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()];
                    }
                    else
                    {
                        setRow[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";
                    }

                    // 数量
                    setRow[TBW_E_BOM_MEISAI.SURYO_Z.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_Z.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_Y.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_Y.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_X.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_X.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_W.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_W.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_V.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_V.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_U.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_U.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_T.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_T.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_S.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_S.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_R.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_R.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_Q.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_Q.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_P.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_P.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_O.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_O.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_N.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_N.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_M.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_M.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_L.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_L.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_K.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_K.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_J.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_J.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_I.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_I.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_H.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_H.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_G.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_G.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_F.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_F.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_E.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_E.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_D.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_D.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_C.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_C.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_B.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_B.ToString()];
                    setRow[TBW_E_BOM_MEISAI.SURYO_A.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_A.ToString()];

                    // 図番
                    setRow[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = row[TBW_E_BOM_MEISAI.ZUBAN.ToString()];

                    // 作業
                    setRow[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = row[TBW_E_BOM_MEISAI.SAGYOU.ToString()];

                    // デルタNO
                    setRow[TBW_E_BOM_MEISAI.DELTA_NO.ToString()] = row[TBW_E_BOM_MEISAI.DELTA_NO.ToString()].ToString();

                    // 品名
                    setRow[TBW_E_BOM_MEISAI.HINMEI.ToString()] = row[TBW_E_BOM_MEISAI.HINMEI.ToString()];

                    // 材質
                    setRow[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = row[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()];

                    // 素材寸法
                    setRow[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = row[TBW_E_BOM_MEISAI.SUNPOU.ToString()];

                    // 備考
                    setRow[TBW_E_BOM_MEISAI.BIKOU.ToString()] = row[TBW_E_BOM_MEISAI.BIKOU.ToString()];

                    // 本体用フラグ
                    setRow[TBW_E_BOM_MEISAI.HONTAI_FLG.ToString()] = row[TBW_E_BOM_MEISAI.HONTAI_FLG.ToString()];

                    // 工事用フラグ
                    setRow[TBW_E_BOM_MEISAI.KOJI_FLG.ToString()] = row[TBW_E_BOM_MEISAI.KOJI_FLG.ToString()];

                    // 補修用フラグ
                    setRow[TBW_E_BOM_MEISAI.HOSYU_FLG.ToString()] = row[TBW_E_BOM_MEISAI.HOSYU_FLG.ToString()];

                    // CSV input leaves the revision code and construction category unset, even
                    // though the revision code was cleaned above.
                    if (type != SET_MEISAI_TYPE.CSV)
                    {
                        // 部品表改訂記号
                        setRow[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = row[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()];

                        // 工事区分
                        setRow[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()] = row[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()];
                    }

                    // Adding to the bound table creates the sheet row that getMeisai reads at
                    // findRow.
                    recordList.Rows.Add(setRow);
                }

                // Passing true for isVisibleItemNoChange skips the attribute overwrite of name,
                // material and size, so imported values survive. Each row triggers its own web
                // request.
                getMeisai(findRow, true, true);
            }

            // 再描画
            groupOffSpread();
            // Grouping is switched off and on once more after the loop to redraw the grid over the
            // full set of new rows.
            groupOnSpread();

            // 明細IDを再設定
            resetMeisaiId(false);
        }

        /// <summary>
        /// 文字列変換
        /// 改行文字をスペースに変換する
        /// </summary>
        /// <param name="target"></param>
        /// <param name="replacementString"></param>
        /// <returns></returns>
        private string replaceLineBreak(string target, string replacementString = " ")
        {
            // A null input is treated as an empty string, so callers always receive a non-null
            // result.
            string ret = (null == target) ? string.Empty : target;
            // Each carriage return and line feed is replaced, so "A\nB" becomes "A B" with the
            // default replacement.
            ret = Regex.Replace(ret, @"\r|\r\n?|\n", replacementString);

            return ret;
        }

        /// <summary>
        /// 改訂記号チェック
        /// 改訂記号チェックを行う
        /// 複数行の場合もチェックを行い、不当な文字列があればfalseを返す
        /// </summary>
        /// <param name="kaiteiKigo"></param>
        /// <param name="isMeisai"></param>
        /// <returns></returns>
        private bool isKaiteiKigo(string kaiteiKigo, bool isMeisai = false)
        {
            // Blank input counts as valid, which also lets empty pieces from a split pass the
            // multi-code check.
            if (string.IsNullOrWhiteSpace(kaiteiKigo))
                return true;

            if (!isMeisai)
            {
                // A single code must be exactly 5 characters: two digits, a hyphen, two digits.
                // "01-02" passes, while "1-02" and "01/02" fail.
                if (kaiteiKigo.Length != 5 || !kaiteiKigo.Substring(2, 1).Equals("-") ||
                    !NumberUtility.IsIntParse(kaiteiKigo.Substring(0, 2)) ||
                    !NumberUtility.IsIntParse(kaiteiKigo.Substring(3, 2)))
                {
                    return false;
                }
            }
            else
            {
                // 複数行に対してチェックを行う
                string[] checkKaiteiKigo = Regex.Split(kaiteiKigo, @" ");
                // The value is split on single spaces, matching the joiner used by
                // makeKaiteiKigoString. Doubled spaces produce empty pieces, which pass.
                foreach (string target in checkKaiteiKigo)
                {
                    // Each piece is checked with isMeisai false, so it must meet the single-code
                    // format itself.
                    if (!isKaiteiKigo(target))
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 改訂記号連結
        /// </summary>
        /// <param name="kaiteiKigo"></param>
        /// <returns></returns>
        private string makeKaiteiKigoString(string kaiteiKigo)
        {
            StringBuilder ret = new StringBuilder();
            string kaiteiKigoWithoutCrLf = string.Empty;

            // 未入力の場合は空文字を返却する
            if (string.IsNullOrWhiteSpace(kaiteiKigo))
                return string.Empty;

            // 改行は削除し、5文字毎に区切る
            kaiteiKigoWithoutCrLf = Regex.Replace(replaceLineBreak(kaiteiKigo), @"\s+", "");
            // All whitespace is removed first, then the regex splits after every 5 characters,
            // counting from the previous match through \G. The (?!$) keeps an empty piece from
            // being produced at the end. "01-0203-04\r\n05-06" gives "01-02", "03-04", "05-06".
            string[] valueList = Regex.Split(kaiteiKigoWithoutCrLf, @"(?<=\G.{5})(?!$)");

            // Pieces are joined with a single space and no leading space. A short remainder stays
            // as its own piece, so "01-0203" becomes "01-02 03".
            for (int i = 0, n = valueList.Length; i < n; i++)
            {
                // ２つ目以降はスペースで区切り、連結する
                if (ret.Length > 0)
                    ret.Append(" ");

                // 改訂記号連結
                ret.Append(valueList[i]);
            }

            // Blank input returns early with an empty string, so this path always has at least one
            // piece.
            return ret.ToString();
        }

        /// <summary>
        ///  プレビュー画像設定
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setImage(int rowIdx)
        {
            SheetView sheet = Spr_Result.ActiveSheet;
            // The preview link appears only when the row has an attached file (flag text "1") and
            // its security text differs from the final-stage description. Both values are written
            // by getMeisai.
            if (!sheet.Cells[rowIdx, colIdx_SECURITY].Text.ToString().Equals(EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.SECURITY_FINAL)) &&
                sheet.Cells[rowIdx, colIdx_FILE_FLG].Text.Equals("1"))
            {
                // The preview cell becomes a hyperlink with a centred preview image and is
                // unlocked so it can be clicked.
                HyperLinkCellType cellType = new HyperLinkCellType();
                cellType.BackgroundImage = new FarPoint.Win.Picture(global::DrawingManagementParking.Properties.Resources.preview);
                cellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
                sheet.Cells[rowIdx, colIdx_Zu].CellType = cellType;
                sheet.Cells[rowIdx, colIdx_Zu].Locked = false;
            }
            else
            {
                // Otherwise the preview cell is reset to a plain, empty, locked cell, which clears
                // any image from an earlier call for the same row.
                sheet.Cells[rowIdx, colIdx_Zu].CellType = new GeneralCellType();
                sheet.Cells[rowIdx, colIdx_Zu].Value = string.Empty;
                sheet.Cells[rowIdx, colIdx_Zu].Locked = true;
            }

            // 本体用
            if (hontaiValueList[rowIdx].Equals("1"))
            {
                // Each of the three flag columns shows a centred check image when its value list
                // holds "1" at rowIdx, and a plain cell otherwise. The cell text is cleared in
                // both cases. The value lists must have an element at rowIdx.
                GeneralCellType workCellType = new GeneralCellType();
                workCellType.BackgroundImage = new FarPoint.Win.Picture(global::DrawingManagementParking.Properties.Resources.checkout_black);
                workCellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
                sheet.Cells[rowIdx, colIdx_HONTAI].CellType = workCellType;
                sheet.Cells[rowIdx, colIdx_HONTAI].Text = string.Empty;
            }
            else
            {
                GeneralCellType workCellType = new GeneralCellType();
                sheet.Cells[rowIdx, colIdx_HONTAI].CellType = workCellType;
                sheet.Cells[rowIdx, colIdx_HONTAI].Text = string.Empty;
            }

            // 工事用
            if (kojiValueList[rowIdx].Equals("1"))
            {
                // Same rule as the main-body flag, using the construction flag list.
                GeneralCellType workCellType = new GeneralCellType();
                workCellType.BackgroundImage = new FarPoint.Win.Picture(global::DrawingManagementParking.Properties.Resources.checkout_black);
                workCellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
                sheet.Cells[rowIdx, colIdx_KOJI].CellType = workCellType;
                sheet.Cells[rowIdx, colIdx_KOJI].Text = string.Empty;
            }
            else
            {
                GeneralCellType workCellType = new GeneralCellType();
                sheet.Cells[rowIdx, colIdx_KOJI].CellType = workCellType;
                sheet.Cells[rowIdx, colIdx_KOJI].Text = string.Empty;
            }

            // 補修用
            if (hosyuValueList[rowIdx].Equals("1"))
            {
                // Same rule again, using the repair flag list.
                GeneralCellType workCellType = new GeneralCellType();
                workCellType.BackgroundImage = new FarPoint.Win.Picture(global::DrawingManagementParking.Properties.Resources.checkout_black);
                workCellType.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
                sheet.Cells[rowIdx, colIdx_HOSYU].CellType = workCellType;
                sheet.Cells[rowIdx, colIdx_HOSYU].Text = string.Empty;
            }
            else
            {
                GeneralCellType workCellType = new GeneralCellType();
                sheet.Cells[rowIdx, colIdx_HOSYU].CellType = workCellType;
                sheet.Cells[rowIdx, colIdx_HOSYU].Text = string.Empty;
            }
        }

        /// <summary>
        /// 明細情報取得
        /// </summary>
        /// <param name="rowIdx">行位置</param>
        /// <param name="isZubanChange">図番変更フラグ</param>
        /// <param name="isVisibleItemNoChange">品番列状態（非表示→表示）変更フラグ</param>
        private void getMeisai(int rowIdx, bool isZubanChange, bool isVisibleItemNoChange)
        {
            // 対象行より、図番と作業を取得
            SheetView sheet = Spr_Result.ActiveSheet;
            // The lookup keys are read from the sheet's displayed text, so the row's drawing
            // number and work cells must already hold the values to search for.
            string zuban = sheet.Cells[rowIdx, colIdx_Zuban].Text;
            string sagyo = sheet.Cells[rowIdx, colIdx_SAGYO].Text;

            // WebAPIで属性情報取得
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.ProcId = ProcDefine.PROC_SYSTEM_COMMON;
                req.WebAPI = WebAPIDefine.WEB_API_SEARCH_TBW_RECORD_DRAWING;
                req.SetParams(SEARCH_REQ_PARAMS.Zuban.ToString(), zuban);
                req.SetParams(SEARCH_REQ_PARAMS.Sagyo.ToString(), sagyo);
                req.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "ZUBAN");
                req.SetParams(DATA_KBN_PARAMS.DataKbn.ToString(), "R");

                // Reading Result blocks until the request finishes. A false result leaves the row
                // untouched and skips setImage.
                Task<bool> task = req.DoPostAsync(true);
                if (task.Result)
                {
                    // メッセージがあり、処理続行不可の場合は終了
                    if (!DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        // A response message that does not allow continuing closes the whole form
                        // instead of only skipping this row.
                        Close();
                        return;
                    }

                    // Web APIからの属性データを切り出し
                    DataTable list = req.DeserializeObject<DataTable>(SEARCH_RES_PARAMS.ZokuseiList.ToString());

                    // 属性情報が見つかった場合
                    if (list.Rows.Count > 0)
                    {
                        // Only the first matching attribute row is used. When none is found, the
                        // row keeps its previous attribute values and images.
                        DataRow row = list.Rows[0];

                        // レコードID
                        sheet.Cells[rowIdx, colIdx_RECORD_ID].Value = row[TBW_RECORD.RECORD_ID.ToString()];

                        // 改訂no
                        sheet.Cells[rowIdx, colIdx_KAITEI_NO].Value = row[TBW_RECORD.KAITEI_NO.ToString()];

                        // 文書種別
                        sheet.Cells[rowIdx, colIdx_DOCTYPE].Value = row[CON_COLUMN_DOC_TYPE];

                        // 添付有無
                        sheet.Cells[rowIdx, colIdx_FILE_FLG].Value = row[TBW_RECORD.FILE_FLG.ToString()];

                        // 最終段階
                        sheet.Cells[rowIdx, colIdx_SECURITY].Value = row[CON_COLUMN_SECURITY];

                        // 表準区分(TBW_E_BOM_MEISAI内の情報をそのまま使用）
                        sheet.Cells[rowIdx, colIdx_HYOJUN].Value = row[TBW_E_BOM_MEISAI.HYOJUN.ToString()];

                        // When isVisibleItemNoChange is false, material and size are always
                        // overwritten, and the part name only when isZubanChange is true.
                        if (!isVisibleItemNoChange)
                        {
                            // 図番が変更された場合、属性の品名、材質、素材寸法に上書き
                            if (isZubanChange)
                            {
                                // 品名
                                sheet.Cells[rowIdx, colIdx_BUHIN].Value = row[TBW_E_BOM_MEISAI.HINMEI.ToString()];
                            }

                            // 材質
                            sheet.Cells[rowIdx, colIdx_ZAISHITSU].Value = row[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()];

                            // 素材寸法
                            sheet.Cells[rowIdx, colIdx_SOZAI_SUNPOU].Value = row[TBW_E_BOM_MEISAI.SUNPOU.ToString()];
                        }

                        // プレビュー設定
                        setImage(rowIdx);
                    }
                }
            }
        }
    }
}
