/*
 * Loads an Excel workbook into the parts-list edit form, and handles the form's save, check-in,
 * key and grid-error events. importExcel reads every worksheet with ExcelDataReader and looks for
 * the cover sheet and the detail sheet by name. When both are present, it fills the item name,
 * model, drafter, date, revision grid, work-content text boxes and article box from marker rows
 * found in column 0 of the cover sheet. It then turns each detail-sheet row between two marker
 * rows into a DataRow by fixed column position, filling the three flag lists in step with those
 * rows, and validateImport decides between the revision-number dialog and a completion message. If
 * either sheet is missing, the detail grid and flag lists are emptied instead and nothing else is
 * imported. Check-in may first ask for sheets, then numbers revisions, registers and closes the
 * form, while temporary save registers and keeps the form open.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Common;
using DrawingManagementParking.Const;
using ExcelDataReader;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品票編集画面
    /// </summary>
    public partial class GP0001R_Buhinhyo : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region 表紙取込（Excel）
        /// <summary>
        /// Excelファイルの取込
        /// </summary>
        /// <param name="filePath">Excelファイルパス</param>
        /// <param name="isMessage">画面部品自動更新フラグ</param>
        private void importExcel(string filePath, bool isMessage)
        {
            // There is no catch here, so any read or parsing failure reaches the caller; the
            // finally block only restores the cursor.
            try
            {
                DataSet result;

                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Cleared before anything is read, so entries from an earlier import do not count
                // toward the count check made after validateImport at the end.
                kaiteiChangeList.Clear();

                // DataSetの取得
                using (var fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    // The stream is opened with FileShare.ReadWrite, so a workbook that another
                    // program still has open for writing can still be read.
                    using (var excelDataReader = ExcelReaderFactory.CreateReader(fileStream))
                    {
                        // AsDataSet gives one DataTable per worksheet, named after the sheet, with
                        // no header row, so row 0 is the sheet's first row and an empty cell's
                        // ToString gives an empty string.
                        result = excelDataReader.AsDataSet();
                    }
                }

                //新点取込フォーマットか改定元のシートかを判定
                int indexHyoshi = -1;
                int indexMeisai = -1;
                int index = 0;
                // Records the table position of each of the two required sheet names; a name that
                // is not found leaves its index at -1, which sends control to the fallback branch
                // below.
                foreach (DataTable table in result.Tables)
                {
                    // 取込フォーマットとして判定
                    if (CON_SHEET_NAME_HYOSHI.Equals(table.TableName))
                    {
                        indexHyoshi = index;
                    }
                    if (CON_SHEET_NAME_MEISAI.Equals(table.TableName))
                    {
                        indexMeisai = index;
                    }
                    index++;
                }

                // 新店取込フォーマットでない場合
                if (indexHyoshi < 0 || indexMeisai < 0)
                {
                    // 改訂元ファイル等々の案内ダイアログの表示（閉じるが手動操作のみＯＫ）
                    if (isMessage)
                    {
                        // The ES0012 message only names the file; when isMessage is false the
                        // fallback runs silently.
                        DMSMessageBox.ShowMessage("ES0012", Path.GetFileName(filePath));
                    }
                    // 取込テーブルの初期化
                    var meisaiDt = initMeisaiImportColumns();
                    // 本体、工事、補修
                    hontaiValueList.Clear();
                    // All three flag lists are emptied together so that they stay the same length
                    // as the empty detail table passed to setMeisaiData.
                    kojiValueList.Clear();
                    hosyuValueList.Clear();
                    // 明細情報を表示
                    setMeisaiData(meisaiDt, SET_MEISAI_TYPE.EXCEL);
                    // メモカラム更新
                    setMeisaiRichu();
                    // 行非表示にする
                    groupOffSpread();
                    // The same off-then-on grouping sequence is used after the full import below,
                    // so both paths leave the detail grid in the same grouped state.
                    groupOnSpread();

                    // Returning here skips validateImport and the completion message; the cover
                    // fields and revision grid keep whatever they already showed.
                    return;
                }

                // ここから 新店取込フォーマットである場合
                var dataTable = result.Tables[indexHyoshi];

                // カラム取得上限位置
                int hinMeiItem = -1;
                // Each position stays -1 until its marker label is found in column 0 of the cover
                // sheet; the tests after the scan use > 0, so a marker in row 0 counts as not
                // found.
                int katashikiItem = -1;
                int kaiteiStart = -1;
                int kaiteiEnd = -1;
                int sagyouItem = -1;
                int kijiItem = -1;

                // 作業内容　取込用Map
                Dictionary<string, int> workMap = new Dictionary<string, int>();

                // 改訂一覧の初期化
                SheetView spsheetKaitei = Spr_Kaitei.ActiveSheet;
                // The revision grid is emptied before the scan, so a workbook with no usable
                // history rows leaves the grid empty rather than keeping the old rows.
                if (spsheetKaitei.Rows.Count > 0)
                    spsheetKaitei.RemoveRows(0, spsheetKaitei.Rows.Count);

                // ここから、新フォーマットから情報を切り出す ***************
                for (int dtRowItem = 0; dtRowItem < dataTable.Rows.Count; dtRowItem++)
                {
                    // 品名の行位置
                    if (dataTable.Rows[dtRowItem].ItemArray[0].ToString().Equals(CON_EXCEL_HINMEI))
                    {
                        // The ternary keeps the first row that matches, so a later repeat of the
                        // same label is ignored; the type, start and article positions follow the
                        // same first-match rule.
                        hinMeiItem = hinMeiItem == -1 ? dtRowItem : hinMeiItem;
                    }

                    // 型式の行位置
                    if (dataTable.Rows[dtRowItem].ItemArray[0].ToString().Equals(CON_EXCEL_KATASHIKI))
                    {
                        // The model row also supplies the drafting date from column 7, read below.
                        katashikiItem = katashikiItem == -1 ? dtRowItem : katashikiItem;
                    }

                    // 開始の行位置
                    if (dataTable.Rows[dtRowItem].ItemArray[0].ToString().Equals(CON_EXCEL_KAITEIRIREKI))
                    {
                        // 改訂履歴ヘッダの次(+2)
                        kaiteiStart = kaiteiStart == -1 ? (dtRowItem + 2) : kaiteiStart;
                    }

                    // 終了の行位置（次行が改訂履歴終わり）
                    if (dataTable.Rows[dtRowItem].ItemArray[0].ToString().Equals(CON_EXCEL_KAITEIRIREKI_END))
                    {
                        // Example: a history header in row 10 gives kaiteiStart 12, and an end
                        // marker in row 15 gives kaiteiEnd 14, so rows 12 to 14 are imported.
                        kaiteiEnd = kaiteiEnd == -1 ? (dtRowItem - 1) : kaiteiEnd;
                    }

                    // 作業内容・開始の行位置
                    if (dataTable.Rows[dtRowItem].ItemArray[0].ToString().Equals(CON_EXCEL_SAGYONAIYO))
                    {
                        // 開始行(+2)
                        sagyouItem = sagyouItem == -1 ? (dtRowItem + 2) : sagyouItem;
                    }
                    // workMapに指定行のマッピングを初期化
                    if (sagyouItem > 0 && kijiItem < 0)
                    {
                        // Work labels are only matched from the row where the work marker is found
                        // until the article marker sets kijiItem. Because kijiItem is set later in
                        // the same iteration, the article marker row itself is still checked
                        // against workList.
                        for (int i = 0; i < workList.Count; i++)
                        {
                            // カラム名_部品名
                            if (dataTable.Rows[dtRowItem].ItemArray[0].ToString().Equals(workList[i]))
                            {
                                // Maps each work label to the row that holds its value.
                                // Dictionary.Add throws if the same label appears twice within
                                // that range, and the exception leaves importExcel with no catch.
                                workMap.Add(workList[i], (dtRowItem));
                                break;
                            }
                        }
                    }

                    // 記事の行位置
                    if (dataTable.Rows[dtRowItem].ItemArray[0].ToString().Equals(CON_EXCEL_KIJI))
                    {
                        // 終わり行がなく、行が最後でない場合
                        if ((dtRowItem + 1) < dataTable.Rows.Count)
                        {
                            // 記車エリアは列横断統合のため上位項目で取得
                            kijiItem = (kijiItem == -1) ? (dtRowItem + 1) : kijiItem;
                        }
                    }
                }
                // 品名がある場合
                if (hinMeiItem > 0)
                {
                    // 品名と起案者をセット
                    Txt_Hinmei.Text = (dataTable.Rows[hinMeiItem].ItemArray[1].ToString());
                    // Columns 1 and 7 of the item-name row hold the name and the drafter; a
                    // DataTable narrower than eight columns would make ItemArray[7] throw.
                    Txt_DraftingName.Text = (dataTable.Rows[hinMeiItem].ItemArray[7].ToString());
                }

                // 型式がある場合
                if (katashikiItem > 0)
                {
                    // 型式と起案日をセット
                    Txt_Katashiki.Text = dataTable.Rows[katashikiItem].ItemArray[1].ToString();
                    // Column 7 of the model row holds the drafting date, which is passed through
                    // reEditDate before display.
                    Txt_DraftingDate.Text = reEditDate((dataTable.Rows[katashikiItem].ItemArray[7].ToString()), false);
                }

                // 改訂履歴
                if ((kaiteiStart > 0) && (kaiteiEnd > 0) && ((kaiteiEnd - kaiteiStart) >= 0))
                {
                    // 改訂履歴は１行目からスタート
                    for (int r = kaiteiStart; r <= kaiteiEnd; r++)
                    {
                        // 全部空行は表示しない
                        if (string.IsNullOrWhiteSpace(dataTable.Rows[r].ItemArray[0].ToString()) &&
                            string.IsNullOrWhiteSpace(dataTable.Rows[r].ItemArray[1].ToString()) &&
                            string.IsNullOrWhiteSpace(dataTable.Rows[r].ItemArray[2].ToString()) &&
                            string.IsNullOrWhiteSpace(dataTable.Rows[r].ItemArray[3].ToString()) &&
                            string.IsNullOrWhiteSpace(dataTable.Rows[r].ItemArray[4].ToString()) &&
                            string.IsNullOrWhiteSpace(dataTable.Rows[r].ItemArray[5].ToString()) &&
                            string.IsNullOrWhiteSpace(dataTable.Rows[r].ItemArray[6].ToString())) continue;

                        // Each kept row is appended with AddRows(1) and then written at RowCount -
                        // 1, which is the row just added; rows whose seven columns are all blank
                        // are skipped above.
                        SheetView spsheet = Spr_Kaitei.ActiveSheet;

                        // 行追加
                        Spr_Kaitei.AddRows(1);

                        // 空行に対し、改訂・日付情報をセット
                        spsheet.Cells[(spsheet.RowCount - 1), colIdx_Kaitei_No].Value = displayKaiteiNo;
                        // Because the grid was emptied before the scan, this numbers the kept
                        // history rows 1, 2, 3 in sheet order; for example, blank rows 13 and 14
                        // between filled rows 12 and 15 still give IDs 1 and 2.
                        spsheet.Cells[(spsheet.RowCount - 1), colIdx_Kaitei_Meisai_ID].Value = spsheet.RowCount;
                        spsheet.Cells[(spsheet.RowCount - 1), colIdx_Kaitei_kaitei_Kigou].Value = dataTable.Rows[r].ItemArray[0].ToString();

                        // 改訂履歴の理由は最大長まで
                        TextCellType txtMaxLenType = new TextCellType()
                        {
                            MaxLength = dataTable.Rows[r].ItemArray[1].ToString().Length
                        };
                        // MaxLength is set to the length of the imported reason text, so edits in
                        // that cell are capped at the length of what was imported.
                        spsheet.Cells[(spsheet.RowCount - 1), colIdx_Kaitei_Raireki].CellType = txtMaxLenType;
                        spsheet.Cells[(spsheet.RowCount - 1), colIdx_Kaitei_Raireki].Value = dataTable.Rows[r].ItemArray[1].ToString();
                        spsheet.Cells[(spsheet.RowCount - 1), colIdx_Kaitei_Shijisho].Value = dataTable.Rows[r].ItemArray[2].ToString();
                        spsheet.Cells[(spsheet.RowCount - 1), colIdx_Kaitei_Jisshi].Value = dataTable.Rows[r].ItemArray[3].ToString();
                        // Column 4 is the revision date and goes through the same reEditDate call
                        // as the drafting date; columns 5 and 6 are copied as text.
                        spsheet.Cells[(spsheet.RowCount - 1), colIdx_Kaitei_Date].Value = reEditDate(dataTable.Rows[r].ItemArray[4].ToString(), false);
                        spsheet.Cells[(spsheet.RowCount - 1), colIdx_Kaitei_Name].Value = dataTable.Rows[r].ItemArray[5].ToString();
                        spsheet.Cells[(spsheet.RowCount - 1), colIdx_Kaitei_Status].Value = dataTable.Rows[r].ItemArray[6].ToString();
                    }
                }

                // 作業内容を読込
                if (sagyouItem > 0)
                {
                    // For each mapped label, the value in column 1 of its row goes into a text
                    // control found by name: the panel CON_CONTROL_LAY_WORK + label inside
                    // Lay_Work, then CON_CONTROL_TEXT_WORK + label inside that panel. Both names
                    // must exist or the indexer lookup fails.
                    foreach (var key in workMap.Keys)
                    {
                        Lay_Work.Controls[(CON_CONTROL_LAY_WORK + key)].
                            Controls[(CON_CONTROL_TEXT_WORK + key)].
                            Text = dataTable.Rows[workMap[key]].ItemArray[1].ToString();
                    }
                    // 作業内容のチェックボックス状態更新
                    worksCheckedChange();
                }

                // 記事を読込
                if (kijiItem > 0)
                {
                    // The article text is taken from column 0 of the row below the marker, which
                    // holds the merged article area.
                    string kiji = dataTable.Rows[kijiItem].ItemArray[0].ToString();

                    // Line breaks inside an Excel cell come through as a bare "\n", and the text
                    // box needs "\r\n" to show them as line breaks.
                    Txt_Kiji.Text = kiji.Replace("\n", "\r\n");
                }

                // 明細部 表示 *********************************************************

                // 明細開始位置を検索
                var dtMeisai = result.Tables[indexMeisai];

                // Unlike the cover-sheet scan, these two positions keep the last matching row,
                // because there is no -1 guard.
                int meisaiStart = -1;
                int meisaiFin = -1;
                for (int dtRowItem = 0; dtRowItem < dtMeisai.Rows.Count; dtRowItem++)
                {
                    // 頭行位置（抽出開始位置は+2行目から）
                    if (dtMeisai.Rows[dtRowItem].ItemArray[0].ToString().Equals(CON_EXCEL_MEISAI))
                    {
                        // Example: a header in row 3 makes row 5 the first detail row.
                        meisaiStart = (dtRowItem + 2);
                    }
                    // 末行位置
                    if (dtMeisai.Rows[dtRowItem].ItemArray[0].ToString().Equals(CON_EXCEL_MEISAI_END))
                    {
                        // If no end marker exists, meisaiFin stays -1 and the loop below runs zero
                        // times, so the grid is refreshed with an empty table.
                        meisaiFin = (dtRowItem - 1);
                    }
                }
                // meisaiStart is a found row plus 2 and so is at least 2, so this only tests
                // whether the header was found; otherwise the detail grid keeps its current rows.
                if (meisaiStart > 0)
                {
                    // 取込テーブルの初期化
                    var meisaiDt = initMeisaiImportColumns();
                    // 本体、工事、補修
                    hontaiValueList.Clear();
                    // The flag lists are rebuilt with one entry per imported row below, in step
                    // with the rows of meisaiDt.
                    kojiValueList.Clear();
                    hosyuValueList.Clear();

                    // 再描画停止
                    Spr_Result.SuspendLayout();

                    // データ取得
                    for (int i = meisaiStart; i <= meisaiFin; i++)
                    {
                        // Every row starts with status "0" and is moved to "2" or "1" only by an
                        // exact match of column 39 with the deletion or revision label.
                        var dataRow = meisaiDt.NewRow();
                        dataRow[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";

                        dataRow[TBW_E_BOM_MEISAI.KOBAN.ToString()] = dtMeisai.Rows[i].ItemArray[0].ToString();
                        dataRow[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = dtMeisai.Rows[i].ItemArray[1].ToString();

                        // ステータス区分　削除・改訂
                        if (CON_EXCEL_SAKUJYO.Equals(dtMeisai.Rows[i].ItemArray[39].ToString()))
                        {
                            dataRow[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "2";
                        }
                        if (CON_EXCEL_KAITEI.Equals(dtMeisai.Rows[i].ItemArray[39].ToString()))
                        {
                            dataRow[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "1";
                        }

                        // Columns 2 to 27 are the 26 quantity columns in reverse letter order:
                        // column 2 goes to SURYO_Z and column 27 to SURYO_A, each through
                        // editSuryo.
                        dataRow[TBW_E_BOM_MEISAI.SURYO_Z.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[2].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_Y.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[3].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_X.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[4].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_W.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[5].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_V.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[6].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_U.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[7].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_T.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[8].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_S.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[9].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_R.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[10].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_Q.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[11].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_P.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[12].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_O.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[13].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_N.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[14].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_M.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[15].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_L.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[16].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_K.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[17].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_J.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[18].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_I.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[19].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_H.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[20].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_G.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[21].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_F.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[22].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_E.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[23].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_D.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[24].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_C.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[25].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_B.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[26].ToString());
                        dataRow[TBW_E_BOM_MEISAI.SURYO_A.ToString()] = editSuryo(dtMeisai.Rows[i].ItemArray[27].ToString());

                        // Columns 28 to 34 are copied as text, except the drawing number in column
                        // 29, which is upper-cased with the current culture.
                        dataRow[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()] = dtMeisai.Rows[i].ItemArray[28].ToString();

                        // 図番は大文字に変換して登録する
                        string zuban = dtMeisai.Rows[i].ItemArray[29].ToString();
                        dataRow[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = zuban.ToUpper();
                        dataRow[TBW_E_BOM_MEISAI.DELTA_NO.ToString()] = dtMeisai.Rows[i].ItemArray[30].ToString();
                        dataRow[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = dtMeisai.Rows[i].ItemArray[31].ToString();
                        dataRow[TBW_E_BOM_MEISAI.HINMEI.ToString()] = dtMeisai.Rows[i].ItemArray[32].ToString();
                        dataRow[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = dtMeisai.Rows[i].ItemArray[33].ToString();
                        dataRow[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = dtMeisai.Rows[i].ItemArray[34].ToString();

                        // 備考は最大長制限
                        RichTextBox Txt_Hikaku = new RichTextBox();
                        // A RichTextBox converts the plain remark in column 35 into RTF, and that
                        // RTF string, not the plain text, is what the BIKOU column stores.
                        Txt_Hikaku.MaxLength = dtMeisai.Rows[i].ItemArray[35].ToString().Length;
                        Txt_Hikaku.Text = dtMeisai.Rows[i].ItemArray[35].ToString();
                        dataRow[TBW_E_BOM_MEISAI.BIKOU.ToString()] = Txt_Hikaku.Rtf;

                        // Only the exact text "1" counts as set. Otherwise the DataRow column is
                        // left at its default, while the list still gets "0", so each list gets
                        // exactly one entry per row.
                        if (dtMeisai.Rows[i].ItemArray[36].ToString() == "1")
                        {
                            dataRow[TBW_E_BOM_MEISAI.HONTAI_FLG.ToString()] = dtMeisai.Rows[i].ItemArray[36].ToString();
                            hontaiValueList.Add("1");
                        }
                        else
                        {
                            hontaiValueList.Add("0");
                        }
                        // Column 37 is handled like column 36, filling KOJI_FLG and kojiValueList.
                        if (dtMeisai.Rows[i].ItemArray[37].ToString() == "1")
                        {
                            dataRow[TBW_E_BOM_MEISAI.KOJI_FLG.ToString()] = dtMeisai.Rows[i].ItemArray[37].ToString();
                            kojiValueList.Add("1");
                        }
                        else
                        {
                            kojiValueList.Add("0");
                        }
                        // Column 38 is handled the same way, filling HOSYU_FLG and hosyuValueList.
                        if (dtMeisai.Rows[i].ItemArray[38].ToString() == "1")
                        {
                            dataRow[TBW_E_BOM_MEISAI.HOSYU_FLG.ToString()] = dtMeisai.Rows[i].ItemArray[38].ToString();
                            hosyuValueList.Add("1");
                        }
                        else
                        {
                            hosyuValueList.Add("0");
                        }
                        // Column 40 is copied only when it is exactly "○"; any other value leaves
                        // KUMIZU at its default.
                        if (dtMeisai.Rows[i].ItemArray[40].ToString().Equals("○"))
                        {
                            dataRow[TBW_E_BOM_MEISAI.KUMIZU.ToString()] = dtMeisai.Rows[i].ItemArray[40].ToString();
                        }
                        meisaiDt.Rows.Add(dataRow);
                    }
                    // 明細部を表示
                    setMeisaiData(meisaiDt, SET_MEISAI_TYPE.EXCEL);
                    // メモカラム更新
                    setMeisaiRichu();
                    // 行非表示にする
                    groupOffSpread();
                    // Layout of Spr_Result is resumed only after the table has been shown and
                    // grouped, so the grid is not redrawn row by row.
                    groupOnSpread();

                    // 再描画開始
                    Spr_Result.ResumeLayout();
                }
                // 取込検索結果検証
                if (validateImport())
                {
                    // 改訂NO（制御用）を再採番
                    if (kaiteiChangeList.Count() > 0 & isMessage)
                    {
                        // 改訂ナンバー確認
                        openGP0001R_KaiteiNoChangeList(kaiteiChangeList);
                    }
                    else
                    {
                        // Reached when validation passes and either no revision changes were
                        // recorded or isMessage is false; the & evaluates both operands, which is
                        // harmless here.
                        DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.TORIKOMI));
                    }
                }

            }
            finally
            {
                // Runs on both the fallback return and on exceptions, so the wait cursor never
                // outlives the import.
                System.Windows.Forms.Cursor.Current = Cursors.Default;
            }
        }
        #endregion
        #region イベント
        /// <summary>
        /// Formキーダウンイベント
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Form_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Exceptions from the shortcut handling are shown through ShowException instead of
                // escaping the key event.
                SetShortcutKeys.ShortcutKeyOpen(e);
            }
            catch (Exception ex)
            {
                this.ShowException(ex);
            }
        }

        /// <summary>
        /// エラー
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Spr_Result_Error(object sender, FarPoint.Win.Spread.ErrorEventArgs e)
        {
            if (e.EditError == EditError.ParseError)
            {
                // Only parse errors are cancelled; any other edit error on Spr_Result keeps the
                // grid's default handling.
                e.Cancel = true;
            }
        }

        #region 右クリックイベント

        /// <summary>
        /// 帳票出力順番もシフトする
        /// </summary>
        private void reorderKaiteiMeisaiId()
        {
            // Renumbers the order column 1 to n in the current row order, the same numbering the
            // import gives. Example: after row 2 of four is removed, IDs 1, 3, 4 become 1, 2, 3.
            int orderCnt = 1;
            SheetView spsheet = Spr_Kaitei.ActiveSheet;
            for (int i = 0; i < spsheet.Rows.Count; i++)
            {
                spsheet.Cells[i, colIdx_Kaitei_Meisai_ID].Value = orderCnt;
                orderCnt++;
            }
        }
        #endregion

        #region 一時保存

        /// <summary>
        /// 一時保存ボタン押下時の処理です
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
        private async void Btn_SaveTemp_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                // The wait cursor is set before registration and restored in finally, even when
                // registData throws.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // The boolean result of registData is not checked here, so isUpdated is set
                // whenever no exception is thrown, and the form stays open.
                registData(false);
                // 図番一覧を再検索
                isUpdated = true;

            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
            finally { System.Windows.Forms.Cursor.Current = Cursors.Default; }
        }

        #endregion

        #region 更新

        /// <summary>
        /// 更新ボタン押下時の処理です
        /// </summary>
        /// <param name="sender">
        /// sender
        /// </param>
        /// <param name="e">
        /// e
        /// </param>
        private void Btn_CheckIn_Click(System.Object sender, System.EventArgs e)
        {
            // Any exception from the dialogs, numbering or registration is shown through
            // ShowException, and the form stays open.
            try
            {
                // メインファイルが表紙取込フォーマットなら表示シートチェックを入れる
                if (CON_EXCEL_EXTENTION_XLS.Equals(Path.GetExtension(mainFileName))
                    || CON_EXCEL_EXTENTION_XLSX.Equals(Path.GetExtension(mainFileName))
                    || CON_EXCEL_EXTENTION_XLSM.Equals(Path.GetExtension(mainFileName)))
                {
                    // ファイルの存在チェック
                    if (!File.Exists(mainFileName))
                    {
                        // 処理中にファイルが変更されたため、処理完了できません。
                        DMSMessageBox.ShowMessage("EP0019");
                        // The main file is checked again right before check-in; if it no longer
                        // exists, nothing is numbered or registered.
                        return;
                    }

                    // A null dialogSelectSheets after the dialog means the user cancelled, so
                    // check-in stops without numbering or registering. The extension comparison
                    // above is exact, so an extension in different letter case skips this step.
                    openGP0001R_DialogSelectSheet(mainFileName, true);
                    if (dialogSelectSheets == null)
                    {
                        // 処理をキャンセルしたため、処理完了できません。
                        return;
                    }
                }

                // The cursor changes only after the dialogs have closed. The revision numbering
                // runs before registData, so registration sees the numbered revision grid.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // 前処理
                // 改訂シート：採番
                checkKaiteiNo();
                // 登録
                if (!registData(true)) return;
                // 図番一覧を再検索
                isUpdated = true;

                // この画面を閉じる
                this.Close();
            }
            catch (Exception ex)
            {
                // Exceptions from numbering or registration are shown here; isUpdated is not set
                // and the form stays open.
                ShowException(ex);
            }
            finally { System.Windows.Forms.Cursor.Current = Cursors.Default; }
        }
        #endregion
        #endregion

        #region Form固有の初期化処理です
        /// <summary>
        /// Form固有の初期化処理です
        /// </summary>
        private void initControl()
        {
            // 図番順序編集 マイナスボタン　初期化
            imgImport.Image = ImgMinus;
            // All four section toggle images start as the minus image, the same as the import
            // section above.
            imgKaitei.Image = ImgMinus;
            imgWork.Image = ImgMinus;
            imgKiji.Image = ImgMinus;

            // The spread grids are set up before the context menu.
            initSpread();
            initContextMenu();

        }
        #endregion
    }
}
