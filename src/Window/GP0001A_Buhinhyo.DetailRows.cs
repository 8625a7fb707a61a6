/*
 * Drives the detail grid (Spr_Result) of the parts list screen. It groups rows by the KUMIZU
 * column into two labelled groups and locks and colours each row from its detail status. It also
 * renumbers detail IDs, loads imported tables into the grid's bound DataTable, checks and formats
 * revision marks, fills drawing-number attributes through web API calls, and adds an entry to the
 * revision sheet (Spr_Kaitei). The grid's data model switches between a GroupDataModel wrapper and
 * the model underneath it. groupOffSpread saves the active row in currentRowIdx and groupOnSpread
 * restores it, so code that changes rows brackets the change with that pair. Group header rows are
 * found only by their label text in the MEISAI_ID column, so every row loop must skip them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Newtonsoft.Json;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using DrawingManagementCommon;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Message;
using DrawingManagementCommon.Trans;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using Stec.Common.Utility;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表画面
    /// </summary>
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// 最終行削除ボタンのEnable切替
        /// 組込品でないものが一つだけなら削除できない
        /// </summary>
        private void enableDelLastRow()
        {
            // 読み取り専用であれば押下不可
            if (isReadOnly || isAccessReadOnly())
            {
                // In read-only mode the method returns here, before any row counting, so it never
                // adds a row.
                this.Btn_DelLastRow.Enabled = false;
                return;
            }

            SheetView sv = this.Spr_Result.ActiveSheet;

            // 改訂通番指定ありの場合
            if (displayKaiteiNo.Equals("0") is false)
            {
                // When any revision serial other than "0" is displayed, the button stays disabled
                // and the method returns before counting or adding rows.
                this.Btn_DelLastRow.Enabled = false;
                return;
            }

            // Counts every sheet row whose KUMIZU value is "0". When this is zero, a row is added
            // through addRow(false) before the button is enabled.
            int cnt = 0;

            for (int iRow = 0; iRow < sv.Rows.Count; iRow++)
            {
                // 組込品でない行をカウント
                if (sv.Cells[iRow, colIdx_KUMIZU].Value.ToString().Equals("0"))
                {
                    cnt++;
                }
            }

            // 構成部材の行がない場合は追加する
            if (cnt == 0)
            {
                this.addRow(false);
            }

            // 最終行削除を可能に
            this.Btn_DelLastRow.Enabled = true;
            // Enabled is first set to true and then forced back to false while Btn_Saiban is
            // enabled. Delete-last-row is therefore available only when Btn_Saiban is not.
            if (this.Btn_Saiban.Enabled)
            {
                this.Btn_DelLastRow.Enabled = false;
            }
        }

        /// <summary>
        /// スプレッドをグループ化
        /// </summary>
        private void groupOnSpread()
        {
            SheetView sv = this.Spr_Result.ActiveSheet;

            // Returns early on an empty sheet or on a sheet that is already grouped, so repeated
            // calls never wrap a GroupDataModel inside another one.
            if (sv.Rows.Count == 0) return;
            if (sv.Models.Data is GroupDataModel) return;

            GroupDataModel groupDataModel = new GroupDataModel(sv.Models.Data);
            // The second SortInfo argument is the ascending flag. Grouping on KUMIZU descending
            // puts the "1" group above the "0" group, and rows inside each group are ordered by
            // MEISAI_ID ascending with the spreadcompare comparer.
            groupDataModel.Group(new SortInfo[] { new SortInfo(colIdx_KUMIZU, false) });
            groupDataModel.Sort(new SortInfo[] { new SortInfo(colIdx_MEISAI_ID, true, new spreadcompare()) });
            sv.Models.Data = groupDataModel;

            // Each group's label is taken from the KUMIZU value of its first row in the underlying
            // model: "1" gets label ID000560, anything else gets ID000621. isGroupHeader looks for
            // these same two texts.
            for (int iRow = 0; iRow < groupDataModel.Groups.Count; iRow++)
            {
                FarPoint.Win.Spread.Model.Group group = (FarPoint.Win.Spread.Model.Group)groupDataModel.Groups[iRow];
                if (((DefaultSheetDataModel)groupDataModel.TargetModel).GetValue((int)group.Rows[0], colIdx_KUMIZU).Equals("1"))
                {
                    group.Text = DmsLanguage.GetText(LabelId.ID000560);
                }
                else
                {
                    group.Text = DmsLanguage.GetText(LabelId.ID000621);
                }
            }

            // A single GroupInfo gives every group header row black text.
            GroupInfo gr = new GroupInfo();
            gr.ForeColor = Color.Black;
            GroupInfoCollection grc = new GroupInfoCollection();
            grc.AddRange(new GroupInfo[] { gr });
            sv.GroupInfos = grc;

            // After grouping, sheet row indices include the header rows, so headers are skipped.
            // Locking, colouring and the drawing cell are then reapplied to each detail row, and
            // the row saved by groupOffSpread is made active again.
            for (int iRow = 0; iRow < sv.Rows.Count; iRow++)
            {
                // ヘッダー行はスキップ
                if (!this.isGroupHeader(iRow))
                {
                    // 編集可能かどうかによって色や編集可否を変更
                    SetRowEditable(iRow);
                    // 図面をセット
                    setImage(iRow);
                }
            }

            // グループ化前の行に戻す
            sv.ActiveRowIndex = currentRowIdx;
        }

        /// <summary>
        /// 組込品かどうかを判定
        /// </summary>
        /// <param name="rowIdx">行Idx</param>
        private bool IsKumizuRow(int rowIdx)
        {
            // A row counts as a KUMIZU row only when its KUMIZU cell text is exactly "1".
            string val = this.Spr_Result.ActiveSheet.Cells[rowIdx, colIdx_KUMIZU].Text;
            return "1".Equals(val);
        }

        /// <summary>
        /// 明細ステータスを取得
        /// </summary>
        /// <param name="rowIdx">行Idx</param>
        private string GetMeisaiStatus(int rowIdx)
        {
            return this.Spr_Result.ActiveSheet.Cells[rowIdx, colIdx_MEISAI_STATUS].Text;
        }

        /// <summary>
        /// 明細ステータスが編集可能であるか判定
        /// </summary>
        /// <param name="rowIdx">行Idx</param>
        private bool IsRowStatusEditable(int rowIdx)
        {
            string val = GetMeisaiStatus(rowIdx);
            // Status "0" is the only detail status treated as editable.
            return "0".Equals(val);
        }

        /// <summary>
        /// 明細ステータスが削除扱いであるか判定
        /// </summary>
        /// <param name="rowIdx">行Idx</param>
        private bool IsRowStatusDelete(int rowIdx)
        {
            string val = GetMeisaiStatus(rowIdx);
            // A row is in delete state when its status text is one of the values in SakuzyoStatus.
            return this.SakuzyoStatus.Contains(val);
        }

        /// <summary>
        /// 行の背景色、前景色、編集可否を変更
        /// </summary>
        /// <param name="rowIdx">行Idx</param>
        private void SetRowEditable(int rowIdx)
        {
            SheetView sv = this.Spr_Result.ActiveSheet;

            string meisaiStatus = sv.Cells[rowIdx, colIdx_MEISAI_STATUS].Text;

            // 明細ステータスの編集可否
            bool isRowStatusEditable = this.IsRowStatusEditable(rowIdx);
            // 明細ステータスが削除扱い
            bool isRowStatusDelete = this.IsRowStatusDelete(rowIdx);

            // 行ロック
            sv.Rows[rowIdx].Locked = !isRowStatusEditable;
            // 行編集可否で背景色・前景色を切替
            if (isRowStatusEditable)
            {
                // Editable rows go back to the sheet's default colours. Every other row gets the
                // delete colours, whether or not its status is in SakuzyoStatus.
                sv.Rows[rowIdx].ResetBackColor();
                sv.Rows[rowIdx].ResetForeColor();
            }
            else
            {
                sv.Rows[rowIdx].BackColor = DEL_BACK_COLOR;
                sv.Rows[rowIdx].ForeColor = DEL_FORE_COLOR;
            }

            // セルロック
            for (int iCol = 0; iCol < sv.Columns.Count; iCol++)
            {
                // Hidden columns are always locked. Visible columns follow the row's editable
                // flag.
                Cell cell = sv.Cells[rowIdx, iCol];
                if (!sv.Columns[iCol].Visible)
                {
                    cell.Locked = true;
                    continue;
                }
                cell.Locked = !isRowStatusEditable;
            }

            // 個番
            if (isRowStatusEditable)
            {
                // On an editable row the KOBAN cell is locked only when KUMIZU is "1", so only
                // rows outside the KUMIZU group take a KOBAN value.
                sv.Cells[rowIdx, colIdx_KOBAN].Locked = "1".Equals(sv.Cells[rowIdx, colIdx_KUMIZU].Text);
            }
            else
            {
                // 行編集可能でなくても、削除扱いの場合は改訂記号だけ編集可
                sv.Cells[rowIdx, colIdx_KAITEI_KIGO].Locked = !isRowStatusDelete;
            }

            // 行編集不可の場合
            if (isRowStatusEditable is false)
            {
                // 他行と同じロック状態にする必要があるため、再度背景色・前景色を設定する。
                sv.Rows[rowIdx].BackColor = DEL_BACK_COLOR;
                // Example: a status in SakuzyoStatus locks the whole row except KAITEI_KIGO. Any
                // other non-"0" status locks KAITEI_KIGO as well. KOBAN is locked in both cases.
                sv.Rows[rowIdx].ForeColor = DEL_FORE_COLOR;
                sv.Rows[rowIdx].Locked = true;

                if (isRowStatusDelete)
                {
                    sv.Cells[rowIdx, colIdx_KAITEI_KIGO].Locked = false;
                }
                else
                {
                    sv.Cells[rowIdx, colIdx_KAITEI_KIGO].Locked = true;
                }

                sv.Cells[rowIdx, colIdx_KOBAN].Locked = true;

                return;
            }

            // Example: status "0" with KUMIZU "1" leaves the row unlocked except KOBAN. Status "0"
            // with KUMIZU "0" leaves both KAITEI_KIGO and KOBAN unlocked.
            sv.Cells[rowIdx, colIdx_KAITEI_KIGO].Locked = false;
            sv.Cells[rowIdx, colIdx_KOBAN].Locked = sv.Cells[rowIdx, colIdx_KUMIZU].Text.Equals("1");
        }

        /// <summary>
        /// スプレッドをグループ化解除
        /// </summary>
        private void groupOffSpread()
        {
            SheetView sv = this.Spr_Result.ActiveSheet;

            // On an empty sheet this returns before currentRowIdx is saved and before
            // AcceptChanges runs.
            if (sv.Rows.Count == 0) return;
            if (sv.Models.Data is GroupDataModel)
            {
                // グループ化されている場合(=既にgroupOnSpread実施時)のみ現在の行を覚えておく
                this.currentRowIdx = sv.ActiveRowIndex;

                GroupDataModel groupDataModel = (GroupDataModel)sv.Models.Data;
                if (groupDataModel.SortInfo.Length != 0)
                {
                    // The underlying model is put back only when the group model reports sort
                    // info. Otherwise the sheet keeps the grouped model.
                    sv.Models.Data = groupDataModel.TargetModel;
                }
            }

            // DataSourceをAcceptする。
            DataTable dt = (DataTable)this.Spr_Result.DataSource;
            // AcceptChanges marks every row of the bound table as Unchanged, so later code cannot
            // use RowState to tell added or edited rows apart.
            if (dt != null) dt.AcceptChanges();
        }

        /// <summary>
        /// スプレッド明細 明細ID再付与
        /// </summary>
        private void resetMeisaiId(bool isKobanReset = false)
        {
            // n numbers every non-header row from 1 in the current display order. k numbers only
            // KUMIZU "0" rows, and only when isKobanReset is true. Example of grouped order
            // (header, KUMIZU row, header, two rows): MEISAI_ID becomes 1, 2, 3, and when
            // resetting, KOBAN becomes 1 and 2 on the last two rows.
            int n = 1;
            int k = 1;
            SheetView sv = this.Spr_Result.ActiveSheet;
            for (int iRow = 0; iRow < sv.Rows.Count; iRow++)
            {
                if (!this.isGroupHeader(iRow))
                {
                    sv.Cells[iRow, colIdx_MEISAI_ID].Value = n;
                    n++;

                    if (isKobanReset)
                    {
                        if (sv.Cells[iRow, colIdx_KUMIZU].Text.Equals("0"))
                        {
                            sv.Cells[iRow, colIdx_KOBAN].Value = k;
                            k++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// グループヘッダー行判定
        /// </summary>
        /// <param name="rowIdx">行Idx</param>
        /// <returns>ヘッダー行の場合：true</returns>
        private bool isGroupHeader(int rowIdx)
        {
            // Header detection compares the MEISAI_ID text with the labels from DmsLanguage, so it
            // depends on the same language text that groupOnSpread used for the group labels.
            return (this.Spr_Result.ActiveSheet.Cells[rowIdx, colIdx_MEISAI_ID].Text.Equals(DmsLanguage.GetText(LabelId.ID000560)) 
                 || this.Spr_Result.ActiveSheet.Cells[rowIdx, colIdx_MEISAI_ID].Text.Equals(DmsLanguage.GetText(LabelId.ID000621)));
        }

        /// <summary>
        /// 改訂表リスト 空レコード判定
        /// </summary>
        /// <param name="rowIdx">改訂Row</param>
        /// <returns>空の場合：true、改訂有りの場合：false</returns>
        private bool isBlankKaitei(int rowIdx)
        {
            SheetView sv = this.Spr_Kaitei.ActiveSheet;

            // A revision row is blank when every column except the detail ID column is empty or
            // whitespace.
            for (int iCol = 0; iCol < sv.Columns.Count; iCol++)
            {
                if (iCol != colIdx_Kaitei_Meisai_ID)
                {
                    if (!string.IsNullOrWhiteSpace(sv.Cells[rowIdx, iCol].Text.ToString()))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 部材表リスト 空レコード判定
        /// </summary>
        /// <param name="rowIdx">Row</param>
        /// <returns>空の場合：true</returns>
        private bool isBlankMeisai(int rowIdx)
        {
            SheetView sv = this.Spr_Result.ActiveSheet;
            // Only visible columns other than KOBAN are checked, so a row holding nothing but a
            // KOBAN number still counts as blank.
            for (int iCol = 0; iCol < sv.Columns.Count; iCol++)
            {
                if (sv.Columns[iCol].Visible 
                    && iCol != colIdx_KOBAN)
                {
                    if (!string.IsNullOrWhiteSpace(sv.Cells[rowIdx, iCol].Text.ToString()))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 取込み / Excel読み込み等で明細行に値をセット
        /// </summary>
        /// <param name="setData">セットするデータ</param>
        /// <param name="type">取込種別</param>
        private void setMeisaiData(DataTable setData, SET_MEISAI_TYPE type)
        {
            SheetView sv = this.Spr_Result.ActiveSheet;
            if (sv.Rows.Count > 0)
            {
                // Existing rows are removed while ungrouped. With zero rows left, groupOnSpread
                // returns at its empty check, so the sheet stays ungrouped.
                this.groupOffSpread();
                sv.Rows.Remove(0, sv.Rows.Count);
                this.groupOnSpread();
            }

            // 表示項目格納用Table
            this.recordList = (DataTable)this.Spr_Result.DataSource;
            // The grid's DataSource is used as a DataTable, and its rows are cleared before the
            // imported rows are appended.
            this.recordList.Rows.Clear();

            foreach (DataRow row in setData.Rows)
            {
                // i is only assigned inside the new-row branch, where it becomes the index of the
                // appended row. getMeisai then reads that row.
                int i = -1;

                foreach (DataColumn column in setData.Columns)
                {
                    object obj = row[column];

                    if (obj != null)
                    {
                        // String values are normalised in place, which also changes the caller's
                        // setData rows.
                        if (obj.GetType() == typeof(string))
                        {
                            string val = string.Empty;

                            if ("KAITEI_KIGO".Equals(column.ColumnName))
                            {
                                // 改訂記号：5桁区切りで整形
                                val = this.makeKaiteiKigoString(obj.ToString());
                            }
                            else
                            {
                                // 改行コードをスペースに変換
                                val = this.replaceLineBreak(obj.ToString(), " ");
                                if ("SAGYOU".Equals(column.ColumnName))
                                {
                                    // SAGYOU is rebuilt from the raw value with NFKC and upper
                                    // case, so full-width "ａｂ" becomes "AB". Only TrimEnd follows
                                    // it.
                                    val = obj.ToString().Normalize(System.Text.NormalizationForm.FormKC).ToUpper();
                                }

                                // 図番のみTrim。その他はTrimEnd
                                if ("ZUBAN".Equals(column.ColumnName))
                                    val = val.Trim();
                                else
                                    val = val.TrimEnd();
                            }

                            row[column] = val;
                        }
                    }
                }

                if (i == -1)
                {
                    // The grid is ungrouped before each append so the new DataTable row goes into
                    // the plain model.
                    this.groupOffSpread();

                    this.recordList = (DataTable)this.Spr_Result.DataSource;
                    // i is the table's row count before the append. With 3 rows already present, i
                    // is 3 and MEISAI_ID is set to 4.
                    i = this.recordList.Rows.Count;

                    DataRow dr = this.recordList.NewRow();

                    // CSV取込
                    if (type == SET_MEISAI_TYPE.CSV)
                    {
                        // CSV keeps KUMIZU and KOBAN from the input. EXCEL and SHIJISHO always
                        // import as KUMIZU "0" with the input KOBAN.
                        dr[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = row[TBW_E_BOM_MEISAI.KUMIZU.ToString()];
                        dr[TBW_E_BOM_MEISAI.KOBAN.ToString()] = row[TBW_E_BOM_MEISAI.KOBAN.ToString()].ToString();
                        dr[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = this.recordList.Rows.Count + 1;
                    }
                    // Excel取込：構成部材
                    else if (type == SET_MEISAI_TYPE.EXCEL)
                    {
                        dr[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = "0";
                        dr[TBW_E_BOM_MEISAI.KOBAN.ToString()] = row[TBW_E_BOM_MEISAI.KOBAN.ToString()];
                        dr[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = this.recordList.Rows.Count + 1;
                    }
                    // 指示書取込：構成部材
                    else if (type == SET_MEISAI_TYPE.SHIJISHO)
                    {
                        dr[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = "0";
                        dr[TBW_E_BOM_MEISAI.KOBAN.ToString()] = row[TBW_E_BOM_MEISAI.KOBAN.ToString()];
                        dr[TBW_E_BOM_MEISAI.MEISAI_ID.ToString()] = this.recordList.Rows.Count + 1;
                    }

                    if (type == SET_MEISAI_TYPE.EXCEL)
                    {
                        // MEISAI_STATUS comes from the input only for EXCEL. Other types get "0",
                        // which makes the row editable.
                        dr[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = row[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()];
                    }
                    else
                    {
                        dr[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";
                    }

                    dr[TBW_E_BOM_MEISAI.SURYO_D.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_D.ToString()];
                    dr[TBW_E_BOM_MEISAI.SURYO_C.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_C.ToString()];
                    dr[TBW_E_BOM_MEISAI.SURYO_B.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_B.ToString()];
                    dr[TBW_E_BOM_MEISAI.SURYO_A.ToString()] = row[TBW_E_BOM_MEISAI.SURYO_A.ToString()];

                    dr[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = row[TBW_E_BOM_MEISAI.ZUBAN.ToString()];
                    dr[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = row[TBW_E_BOM_MEISAI.SAGYOU.ToString()];
                    dr[TBW_E_BOM_MEISAI.HINMEI.ToString()] = row[TBW_E_BOM_MEISAI.HINMEI.ToString()];
                    dr[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = row[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()];
                    dr[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = row[TBW_E_BOM_MEISAI.SUNPOU.ToString()];
                    dr[TBW_E_BOM_MEISAI.BIKOU.ToString()] = row[TBW_E_BOM_MEISAI.BIKOU.ToString()];

                    // 改訂記号と工事区分は取込種別によってのみセット
                    if (type != SET_MEISAI_TYPE.EXCEL)
                    {
                        // KAITEI_KIGO and KOJI_KBN are copied for every type except EXCEL.
                        dr[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = row[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()];
                        dr[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()] = row[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()];
                    }

                    this.recordList.Rows.Add(dr);
                }
                else
                {
                    sv.Cells[i, colIdx_A -3].Value = row[TBW_E_BOM_MEISAI.SURYO_D.ToString()];
                    sv.Cells[i, colIdx_A -2].Value = row[TBW_E_BOM_MEISAI.SURYO_C.ToString()];
                    sv.Cells[i, colIdx_A -1].Value = row[TBW_E_BOM_MEISAI.SURYO_B.ToString()];
                    sv.Cells[i, colIdx_A].Value = row[TBW_E_BOM_MEISAI.SURYO_A.ToString()];
                    sv.Cells[i, colIdx_Zuban].Value = row[TBW_E_BOM_MEISAI.ZUBAN.ToString()];
                    sv.Cells[i, colIdx_SAGYO].Value = row[TBW_E_BOM_MEISAI.SAGYOU.ToString()];
                    sv.Cells[i, colIdx_BUHIN].Value = row[TBW_E_BOM_MEISAI.HINMEI.ToString()];
                    sv.Cells[i, colIdx_ZAISHITSU].Value = row[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()];
                    sv.Cells[i, colIdx_SOZAI_SUNPOU].Value = row[TBW_E_BOM_MEISAI.SUNPOU.ToString()];

                    // 改訂記号と工事区分は取込種別によってのみセット
                    if (type != SET_MEISAI_TYPE.EXCEL)
                    {
                        sv.Cells[i, colIdx_KAITEI_KIGO].Value = row[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()];
                        sv.Cells[i, colIdx_KOJI_KBN].Value = row[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()];
                    }

                    if (type == SET_MEISAI_TYPE.EXCEL)
                    {
                        sv.Cells[i, colIdx_KAITEI_KIGO].Value = row[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()];
                    }
                    else
                    {
                        sv.Cells[i, colIdx_KAITEI_KIGO].Value = "0";
                    }
                }

                // Passing true for isVisibleItemNoChange keeps the imported name, material and
                // size. Record ID, revision, file flag and security are still filled from the
                // lookup. The lookup may show a message, clear ZUBAN or close the form.
                this.getMeisai(i, true, true);
            }

            // After all rows are appended the grid is regrouped, and MEISAI_ID is renumbered in
            // grouped display order. KOBAN is not reset.
            this.groupOffSpread();
            this.groupOnSpread();
            this.resetMeisaiId();
        }

        /// <summary>
        /// 文字列中の改行コードを別文字列に置換
        /// </summary>
        /// <param name="target">対象文字列</param>
        /// <param name="replacementString">置換文字列</param>
        /// <returns>置換後文字列</returns>
        private string replaceLineBreak(string target, string replacementString = " ")
        {
            // A null input gives an empty string.
            string returnStr = target ?? string.Empty;

            // 改行コードをスペースに置換
            returnStr = Regex.Replace(returnStr, "\\r|\\r\\n?|\\n", replacementString);

            return returnStr;
        }

        /// <summary>
        /// 改訂記号チェック
        /// </summary>
        /// <param name="kaiteiKigo">改訂記号</param>
        /// <param name="isMeisai">明細入力判定</param>
        /// <returns>OKの場合 true</returns>
        private bool isKaiteiKigo(string kaiteiKigo, bool isMeisai = false)
        {
            // A blank mark is accepted in both modes.
            if (string.IsNullOrWhiteSpace(kaiteiKigo)) return true;

            if (!isMeisai)
            {
                // 12-34
                if (kaiteiKigo.Length != 5
                    || kaiteiKigo.Substring(2, 1).Equals("-") is false
                    || NumberUtility.IsIntParse(kaiteiKigo.Substring(0, 2)) is false
                    || NumberUtility.IsIntParse(kaiteiKigo.Substring(3, 2)) is false)
                {
                    return false;
                }
            }
            else
            {
                // Detail mode splits on single spaces and checks each piece in single format.
                // "01-23 02-05" passes. An empty piece from a double space passes through the
                // blank rule.
                string[] kaiteiKigoReplaceArray = Regex.Split(kaiteiKigo, " ");
                foreach (string kaitei in kaiteiKigoReplaceArray)
                {
                    if (isKaiteiKigo(kaitei) is false)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 改訂記号用文字列作成
        /// </summary>
        /// <param name="kaiteiKigo">改訂記号</param>
        /// <returns>整形後の改訂記号</returns>
        private string makeKaiteiKigoString(string kaiteiKigo)
        {
            StringBuilder kaiteiKigoReplaceString = new StringBuilder();

            string kaiteiKigoTmp = string.Empty;

            // A blank input returns an empty string before any regex runs.
            if (string.IsNullOrWhiteSpace(kaiteiKigo)) return string.Empty;

            // 改行コードをスペースに置換した上でスペースを削除
            kaiteiKigoTmp = Regex.Replace(this.replaceLineBreak(kaiteiKigo, " "), @"\s+", "");

            // 5桁区切りで連結
            string[] kaiteiKigoMetch = Regex.Split(kaiteiKigoTmp, "(?<=\\G.{5})(?!$)");
            for (int i = 0; i < kaiteiKigoMetch.Length; i++)
            {
                if (kaiteiKigoReplaceString.Length > 0) kaiteiKigoReplaceString.Append(" ");
                kaiteiKigoReplaceString.Append(kaiteiKigoMetch[i]);
            }

            return kaiteiKigoReplaceString.ToString();
        }

        /// <summary>
        /// 図面列の表示設定
        /// </summary>
        /// <param name="rowIdx">行インデックス</param>
        private void setImage(int rowIdx)
        {
            SheetView sv = this.Spr_Result.ActiveSheet;

            // The preview link is shown only when the SECURITY text differs from the A0
            // description and FILE_FLG is "1". Otherwise the cell becomes a plain empty locked
            // cell.
            if (!sv.Cells[rowIdx, colIdx_SECURITY].Text.ToString().Equals(EnumUtility.GetDescription(DmsCommonConstValue.SECURITY.A0))
                && sv.Cells[rowIdx, colIdx_FILE_FLG].Text.Equals("1"))
            {
                HyperLinkCellType btnFileTemp = new HyperLinkCellType();
                btnFileTemp.BackgroundImage = new FarPoint.Win.Picture(Properties.Resources.preview);
                btnFileTemp.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;

                sv.Cells[rowIdx, colIdx_Zu].CellType = btnFileTemp;
                // 図面列はロック解除
                sv.Cells[rowIdx, colIdx_Zu].Locked = false;
                
            }
            else
            {
                sv.Cells[rowIdx, colIdx_Zu].CellType = new GeneralCellType();
                sv.Cells[rowIdx, colIdx_Zu].Value = string.Empty;
                
                sv.Cells[rowIdx, colIdx_Zu].Locked = true;
            }

            // 明細編集可・不可の場合で背景色の設定を変更する
            if (IsRowStatusEditable(rowIdx))
            {
                // On editable rows the drawing cell is striped by the parity of meisaiIdx. A
                // KUMIZU row uses rowIdx - 1. Other rows count the rows back to the nearest header
                // and add that header's index when it is not 0.
                int headerIdx = 0;
                int meisaiIdx = 0;

                // 組込品
                if (IsKumizuRow(rowIdx))
                {
                    headerIdx = 0;
                    meisaiIdx = (rowIdx - 1);
                }
                else
                {
                    // Example: headers at rows 0 and 3. Row 5 counts row 4, stops at header 3, and
                    // gets 1 + 3 = 4, which is even, so it gets the blue-grey colour. Row 4 gets 0
                    // + 3 = 3, which is odd, so it is white.
                    for (int i = (rowIdx - 1); 0 <= i; i--)
                    {
                        // ヘッダー行の場合はループ終了
                        if (isGroupHeader(i))
                        {
                            headerIdx = i;
                            break;
                        }

                        meisaiIdx++;
                    }

                    // 組込品以外
                    // 組込品ヘッダにカウントを足す
                    if (headerIdx != 0)
                    {
                        meisaiIdx += headerIdx;
                    }
                }

                if ((meisaiIdx % 2) == 1)
                {
                    sv.Cells[rowIdx, colIdx_Zu].BackColor = Color.FromArgb(255, 255, 255);
                }
                else
                {
                    sv.Cells[rowIdx, colIdx_Zu].BackColor = Color.FromArgb(216, 224, 232);
                }
            }
            else
            {
                // Non-editable rows use the delete background in this cell as well.
                sv.Cells[rowIdx, colIdx_Zu].BackColor = DEL_BACK_COLOR;
            }
        }
        
        /// <summary>
        /// 図番に応じた検索処理
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="isZubanChange">trueの場合、図番変更から来てる。
        /// 図番変更の場合、品名も上書き。</param>
        /// <param name="isVisibleItemNoChange">trueの場合、取込のVisibelItemオン状態から来てる。
        /// 取込のVisibelItemオン状態の場合は品名、材質、素材寸法は取込の値を優先させる。</param>
        private void getMeisai(int rowIdx, bool isZubanChange, bool isVisibleItemNoChange)
        {
            SheetView sv = this.Spr_Result.ActiveSheet;
            // 図番
            string zuban = sv.Cells[rowIdx, colIdx_Zuban].Text;
            // 作業
            string sagyo = sv.Cells[rowIdx, colIdx_SAGYO].Text;

            // One request object serves both the ZUBAN check and the attribute search, and
            // ProcType is set again before the second call.
            using (DmsWebRequest req = new DmsWebRequest(this))
            {
                req.ProcId = ProcDefine.GP0001A;
                req.WebAPI = WebAPIDefine.GetBuhinhyo;

                req.SetParams(SEARCH_REQ_PARAMS.Zuban.ToString(), zuban);

                // 図番チェック
                if (!string.IsNullOrWhiteSpace(zuban))
                {
                    req.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "ZUBAN_CHECK");

                    var t02 = req.DoPostAsync(true);
                    // Result blocks until the post completes. If it is false, the check is skipped
                    // and the search below still runs.
                    if (t02.Result)
                    {
                        // When the message does not allow continuing, the form is closed and
                        // nothing more is done.
                        if (!DmsMessage.IsCanContinu(req.ResMessageId))
                        {
                            this.Close();
                            return;
                        }
                        // 画面にメッセージがあれば表示
                        if (!string.IsNullOrWhiteSpace(req.ResMessageId))
                        {
                            DMSMessageBox.ShowMessage(req.ResMessageId, req.ResMessageArgs);
                            return;
                        }

                        DataTable checkZubanResult = req.DeserializeObject<DataTable>(CHECK_ZUBAN_PARAMS.DataKbn.ToString());
                        if (checkZubanResult == null)
                        {
                            return;
                        }

                        bool isUmu = false;

                        // ZUBAN is accepted when any returned row has DATA_KBN "A" or "K", or when
                        // KatabanhinFlg is "1". Otherwise EP0017 is shown with the ZUBAN on a new
                        // line, and the cell is cleared.
                        for (int i = 0; i < checkZubanResult.Rows.Count; i++)
                        {
                            DataRow dr = checkZubanResult.Rows[i];

                            // A or K のレコードが一つでもあれば有効扱い
                            string dataKbn = dr[TMP_ZOKUSEI_GROUP_P.DATA_KBN.ToString()].ToString();
                            if ("A".Equals(dataKbn) || "K".Equals(dataKbn))
                            {
                                isUmu = true;
                                break;
                            }
                        }

                        // 化図品フラグがあれば有効扱い
                        if (req.DeserializeObject<string>(CHECK_ZUBAN_PARAMS.KatabanhinFlg.ToString()).Equals("1"))
                        {
                            isUmu = true;
                        }

                        if (!isUmu)
                        {
                            DMSMessageBox.ShowMessage("EP0017", new string[] { "\r\n" + zuban });
                            sv.Cells[rowIdx, colIdx_Zuban].Text = "";
                            return;
                        }
                    }
                }

                // The search sends ProcType "ZUBAN" with the row's SAGYO and DataKbn "K".
                req.SetParams(SEARCH_REQ_PARAMS.ProcType.ToString(), "ZUBAN");
                req.SetParams(SEARCH_REQ_PARAMS.Sagyo.ToString(), sagyo);
                req.SetParams(DATA_KBN_PARAMS.DataKbn.ToString(), "K");

                var t01 = req.DoPostAsync(true);

                if (t01.Result)
                {
                    if (!DmsMessage.IsCanContinu(req.ResMessageId))
                    {
                        this.Close();
                        return;
                    }

                    DataTable zokuseiTable = req.DeserializeObject<DataTable>(SEARCH_RES_PARAMS.ZokuseiList.ToString());

                    if (zokuseiTable.Rows.Count > 0)
                    {
                        // Only the first returned row is used. With no rows, the row's cells and
                        // drawing cell are left unchanged.
                        DataRow zokuseiRow = zokuseiTable.Rows[0];

                        // 図番行のレコードIDと改訂通番と図面有無を明細表の見えない列に入れる
                        sv.Cells[rowIdx, colIdx_RECORD_ID].Value = zokuseiRow[TBW_RECORD.RECORD_ID.ToString()];
                        sv.Cells[rowIdx, colIdx_KAITEI_NO].Value = zokuseiRow[TBW_RECORD.KAITEI_NO.ToString()];
                        sv.Cells[rowIdx, colIdx_DOCTYPE].Value = zokuseiRow[CON_COLUMN_DOC_TYPE];
                        sv.Cells[rowIdx, colIdx_FILE_FLG].Value = zokuseiRow[TBW_RECORD.FILE_FLG.ToString()];
                        sv.Cells[rowIdx, colIdx_SECURITY].Value = zokuseiRow[CON_COLUMN_SECURITY];

                        // 取込の場合は品名、材質、素材寸法の項目の値を維持する
                        if (!isVisibleItemNoChange)
                        {
                            // 図番が変更されたときは品名をセット
                            if (isZubanChange)
                            {
                                sv.Cells[rowIdx, colIdx_BUHIN].Value = zokuseiRow[TBW_E_BOM_MEISAI.HINMEI.ToString()];
                            }
                            sv.Cells[rowIdx, colIdx_ZAISHITSU].Value = zokuseiRow[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()];
                            sv.Cells[rowIdx, colIdx_SOZAI_SUNPOU].Value = zokuseiRow[TBW_E_BOM_MEISAI.SUNPOU.ToString()];
                        }

                        // 図面ファイルセット
                        this.setImage(rowIdx);
                    }
                }
            }
        }

        /// <summary>
        /// 改訂表へ追加処理
        /// </summary>
        /// <returns>改訂記号の通し番号(01-XX)</returns>
        private string numberKaiteiNo()
        {
            SheetView sv = this.Spr_Result.ActiveSheet;
            // The displayed revision serial is written as two digits plus "-", so "3" becomes
            // "03-". This prefix is the return value.
            string numberKaiteiNo = (int.Parse(displayKaiteiNo)).ToString("00") + "-";

            sv = this.Spr_Kaitei.ActiveSheet;
            // If any revision row's mark already starts with the prefix, it is returned and the
            // sheet is not changed.
            for (int iRow = 0; iRow < sv.Rows.Count; iRow++)
            {
                if (sv.Cells[iRow, colIdx_Kaitei_kaitei_Kigou].Text.StartsWith(numberKaiteiNo))
                {
                    return numberKaiteiNo;
                }
            }

            // 空行検索
            int insertRow = -1;
            // The first blank revision row is reused. Otherwise a row is appended, given the
            // displayed serial, and its detail ID is set to the new row count.
            for (int iRow = 0; iRow < sv.Rows.Count; iRow++)
            {
                if (isBlankKaitei(iRow))
                {
                    insertRow = iRow;
                    break;
                }
            }

            if (insertRow == -1)
            {
                sv.Rows.Add(sv.Rows.Count, 1);
                insertRow = sv.Rows.Count - 1;
                sv.Cells[insertRow, colIdx_Kaitei_No].Value = displayKaiteiNo;
                sv.Cells[insertRow, colIdx_Kaitei_Meisai_ID].Value = sv.Rows.Count;
            }

            // Mark, today's date and the current user's name are written to the chosen row.
            sv.Cells[insertRow, colIdx_Kaitei_kaitei_Kigou].Value = numberKaiteiNo;
            sv.Cells[insertRow, colIdx_Kaitei_Date].Value = DateTime.Today.ToString("yyyy/MM/dd");
            sv.Cells[insertRow, colIdx_Kaitei_Name].Value = UserInfo.GetInstance().UserName;

            return numberKaiteiNo;
        }

        /// <summary>
        /// コピー元と指定行をコピーする
        /// </summary>
        /// <param name="kobanCopy">false: 工番以外コピー true: 工番だけコピー</param>
        private void rowCopy(bool kobanCopy)
        {
            SheetView sv = this.Spr_Result.ActiveSheet;

            // The copy source is the first non-header row whose MEISAI_ID equals
            // copyOriginalMeisaiId.
            int id = int.Parse(sv.Cells[sv.ActiveRowIndex, colIdx_MEISAI_ID].Text);
            int originRow = -1;
            for (int iRow = 0; iRow < sv.Rows.Count; iRow++)
            {
                if (!this.isGroupHeader(iRow))
                {
                    if (int.Parse(sv.Cells[iRow, colIdx_MEISAI_ID].Text) == copyOriginalMeisaiId)
                    {
                        originRow = iRow;
                        break;
                    }
                }
            }

            // Every column is copied to the active row except KUMIZU, KAITEI_KIGO, MEISAI_ID,
            // MEISAI_STATUS and COPY_ORIGIN. KOBAN is copied as well only when kobanCopy is true.
            for (int iCol = 0; iCol < sv.ColumnCount; iCol++)
            {
                if (iCol != colIdx_KUMIZU 
                    && iCol != colIdx_KAITEI_KIGO 
                    && iCol != colIdx_MEISAI_ID 
                    && iCol != colIdx_MEISAI_STATUS
                    && iCol != colIdx_COPY_ORIGIN)
                {
                    if (kobanCopy)
                    {
                        sv.Cells[sv.ActiveRowIndex, iCol].Value = sv.Cells[originRow, iCol].Value;
                    }
                    else
                    {
                        if (iCol != colIdx_KOBAN)
                        {
                            sv.Cells[sv.ActiveRowIndex, iCol].Value = sv.Cells[originRow, iCol].Value;
                        }
                    }
                }
            }

            // コピー元の図面を反映させるため必須
            this.setImage(sv.ActiveRowIndex);
        }
    }
}
