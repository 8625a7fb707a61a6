using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using DrawingManagementParking.Const;
using ExcelDataReader;
using FarPoint.Win;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Stec.FormControl.Spread;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using static DrawingManagementParking.Window.GP0001A_Buhinhyo;
using Row = FarPoint.Win.Spread.Row;

namespace DrawingManagementParking.Window
{
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        #region コンポーネント呼び出し

        /// <summary>
        /// The counter is incremented before the optimistic-lock fields are reset, so
        /// initOptLockField receives the new count, not the old one.
        /// </summary>
        private async void Btn_Saiban_Click(object sender, EventArgs e)
        {
            // 登録回数+1
            int newTourokukaisu = ++this.tourokuKaisu;
            // 楽観ロックField初期化
            initOptLockField(newTourokukaisu);

            // Zero-pads the registration count and keeps the last three digits, so 7 becomes "007"
            // and 12 becomes "012". A count of 1000 or more keeps only its last three digits, so
            // 1234 shows as "234".
            string kaisu = "00" + newTourokukaisu;
            // Four leading spaces are part of the display format, so Txt_ZuBanKaisu always holds
            // seven characters, for example "    007".
            kaisu = "    " + kaisu.Substring(kaisu.Length - 3, 3);

            string bukaku = this.bukaKubun;

            //品名
            Txt_HinmeiNo.Text = this.hinmeiJuban;

            // 図番号
            Txt_ZuBanNo.Text = this.zuban;
            Txt_ZuBanKaisu.Text = kaisu;
            Txt_ZuBanBukaku.Text = bukaku;

            // 登録回数
            Txt_RegistFrequency.Text = "0" + this.tourokuKaisu;

            // 状態
            Txt_HinmeiStatus.Text = this.joutai;

            // テンプレート
            string excelPathFilter = @"\Template\GP0001A_{0}.XLSX";

            // 選択されたシートの供給元によってファイル名をフィルターする
            string suppliedFilter = this.suppliedKbn == "1" ? "F" : "M";

            DataSet dsTemp = null;

            // The template is chosen by supply kind: suppliedKbn "1" opens GP0001A_F_SAIBAN.XLSX
            // and any other value opens GP0001A_M_SAIBAN.XLSX. The path is relative, so it
            // resolves against the current directory rather than the executable folder.
            using (var stream = File.Open(excelPathFilter.Replace("{0}", suppliedFilter + "_SAIBAN"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                using (var reader = ExcelReaderFactory.CreateReader(stream))
                {
                    dsTemp = reader.AsDataSet();
                }
            }

            // 仮登録
            await AllInsertTempMeisai(dsTemp);

            // Grouping is applied again after the temporary insert, because the rows it wrote are
            // not yet part of a spread group.
            groupOnSpread();
        }

        private async void Btn_ImportShijisho_Click(object sender, EventArgs e)
        {
            // Exchange-file names are resolved through CheckGaIsoFile instead of a dialog. An
            // empty result means no usable file, and the import stops.
            if (this.fileName == Const.CON_FILE_JIBAN
                || this.fileName == Const.CON_FILE_SEIZOU
                || this.fileName == Const.CON_FILE_KUMI)
            {
                this.filePath = CheckGaIsoFile(this.fileName);
                if (this.filePath == "")
                {
                    return;
                }
            }
            else
            {
                // ファイルダイアログを生成します
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Title = "指示書取込";
                ofd.InitialDirectory = Path.Combine(Application.StartupPath, "Import");
                ofd.Multiselect = false;
                ofd.Filter = "Excelファイル(*.xlsx)|*.xlsx";

                if (ofd.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                // 選択されたファイル
                this.filePath = ofd.FileName;
            }

            importExcel(this.filePath);
        }

        private async void Btn_ImportCSV_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            ofd.Filter = "CSVファイル(*.csv) | *.csv";
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Exactly two CSV files are required. Selecting one returns without a message,
            // selecting three or more shows ES0003, and the two files are imported in the order
            // the dialog returns them.
            if (ofd.FileNames.Length < 2)
            {
                return;
            }
            else if (ofd.FileNames.Length > 2)
            {
                DMSMessageBox.ShowMessage("ES0003", DmsLanguage.GetText(LabelId.M00137));
                return;
            }

            await ImportCSV(ofd.FileNames[0]);
            await ImportCSV(ofd.FileNames[1]);
        }

        private async void Btn_ImportExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            ofd.Filter = "Excelファイル(*.xlsx) | *.xlsx";
            ofd.Title = "インポート対象ファイル選択";
            if (ofd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // Multiselect is on, but only FileName, the first selection, is imported. Any other
            // selected files are ignored.
            importExcel(ofd.FileName);
        }

        private void importExcel(string filePath)
        {
            try
            {
                DataSet ds = null;

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                // FileShare.ReadWrite lets the workbook be read while Excel still has it open.
                using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    using (var reader = ExcelReaderFactory.CreateReader(stream))
                    {
                        ds = reader.AsDataSet();
                    }
                }

                DataTable table = ds.Tables[0];

                int indexLine = 0;

                // Column index 25 is column Z. A sheet is accepted only when the first row has at
                // least 26 cells and Z starts with "M" or "F".
                int checkColIdx = 25;
                LabelId labelId = LabelId.M00118;

                bool checkExcelFlg = true;

                // 取込対象Excelチェック(2024/02/06追加)
                if (table.Rows.Count <= indexLine)
                {
                    // 6行目がnullのため、入力サンプル判定OK以前のサンプル
                    checkExcelFlg = false;
                }
                else if (table.Rows[indexLine].ItemArray.Length <= checkColIdx)
                {
                    // 6行目の数がZ列を含まない、入力サンプル判定OK以前のサンプル
                    checkExcelFlg = false;
                }
                else
                {
                    // Excel 6行目のValueがD6またはZ6が空白、入力サンプル判定OK以前のサンプル
                    string checkExcelValue = (table.Rows[indexLine].ItemArray[checkColIdx] ?? string.Empty).ToString();

                    checkExcelFlg = checkExcelValue.StartsWith("M") || checkExcelValue.StartsWith("F");
                    labelId = LabelId.M00433;
                }

                if (!checkExcelFlg)
                {
                    // ExcelのフォーマットがD6またはZ6が空白の場合ERROR、キャンセルする
                    DMSMessageBox.ShowMessage("ES0012", DmsLanguage.GetText(labelId));
                    return;
                }

                int index = -1;
                int kijiIndex = -1;
                int kabanIndex = -1;
                int kigouIndex = -1;

                // Each search finds the last matching row, because later matches overwrite earlier
                // ones. ItemArray[18] assumes every row has at least 19 columns, and ToString on a
                // DBNull value gives an empty string.
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    //作業・外面項目のインデックス番号を特定する
                    if (table.Rows[i].ItemArray[1].ToString().Equals(CON_EXCEL_SAGYONAIYO))
                    {
                        index = i;
                    }

                    //希望事項項目のインデックス番号を特定する
                    if (table.Rows[i].ItemArray[18].ToString().Equals(CON_EXCEL_KIJI))
                    {
                        kijiIndex = i;
                    }

                    //工番項目のインデックス番号を特定する
                    if (table.Rows[i].ItemArray[1].ToString().Equals(CON_EXCEL_KOUBAN))
                    {
                        // Detail rows start two rows below the 工番 heading. The same +2 offset is
                        // applied to the 記号 heading.
                        kabanIndex = i + 2;
                    }

                    //記号項目のインデックス番号を特定する
                    if (table.Rows[i].ItemArray[1].ToString().Equals(CON_EXCEL_KIGOU))
                    {
                        kigouIndex = i + 2;
                    }
                }

                //取消線の行数を格納する配列
                List<int> arrLineDelete = new List<int>();
                //背景が黄色の行数を格納する配列
                List<int> arrBkgroundYellow = new List<int>();

                // The file is opened a second time with NPOI, because ExcelDataReader gives values
                // only and not strike-through or cell styles.
                using (var stream = File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    NPOI.SS.UserModel.IWorkbook workbook = NPOI.SS.UserModel.WorkbookFactory.Create(stream);
                    var sheet = workbook.GetSheetAt(0);

                    // The loop stops before LastRowNum, so the last physical row is never
                    // classified as struck-out or blank. If kabanIndex is still -1, GetRow(-1) is
                    // called for the first iteration.
                    for (int i = kabanIndex; i < sheet.LastRowNum; i++)
                    {
                        var hinmeiCell = sheet.GetRow(i)?.GetCell(1);
                        if (hinmeiCell == null)
                        {
                            continue;
                        }

                        var font = hinmeiCell.CellStyle.GetFont(workbook);

                        // A row whose B cell is blank is recorded as "yellow" (held).
                        // Strike-through is tested only when B has text, so one row never lands in
                        // both lists.
                        if (string.IsNullOrWhiteSpace(hinmeiCell.ToString()))
                        {
                            arrBkgroundYellow.Add(i);
                        }
                        else if (font.IsStrikeout)
                        {
                            arrLineDelete.Add(i);
                        }
                    }
                }

                // 状態：移行の場合、登録回数ごとに対象行を連続表示する
                if (this.migrationHeaderFlg.Equals("1"))
                {
                    // 変更点スプレッドのシート
                    SheetView spKaiteiSheet = Spr_Kaitei.ActiveSheet;

                    // Header row 2, column 12 (来歴) and column 17 (年月日) are read first, with
                    // columns 16 and 19 as fallbacks when the primary cell is blank.
                    string shourainen = ds.Tables[0].Rows[2].ItemArray[12].ToString();
                    string mitorisai = ds.Tables[0].Rows[2].ItemArray[17].ToString();

                    if (string.IsNullOrWhiteSpace(shourainen))
                    {
                        shourainen = ds.Tables[0].Rows[2].ItemArray[16].ToString();
                    }
                    if (string.IsNullOrWhiteSpace(mitorisai))
                    {
                        mitorisai = ds.Tables[0].Rows[2].ItemArray[19].ToString();
                    }

                    // 来歴
                    Txt_DraftingName.Text = shourainen;

                    // 年月日
                    Txt_DraftingDate.Text = reEditDate(mitorisai, (!this.displayKaiteiNo.Equals("0")));

                    // This range runs from two rows below the 記号 heading up to the 作業 heading. If
                    // either heading is missing, the bounds are -1 and the range is empty or
                    // invalid.
                    for (int rowIndex = kigouIndex; rowIndex < index; rowIndex++)
                    {
                        // A row is copied when any of the six history cells is non-blank, or when
                        // column 31 (状態) is non-blank.
                        if (!(string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[1].ToString()) && string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[8].ToString()) // 来歴
                          && string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[19].ToString()) && string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[23].ToString()) //指示書・実施
                          && string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[26].ToString()) && string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[29].ToString())) // 年月日・担当者
                          || !string.IsNullOrWhiteSpace(ds.Tables[0].Rows[rowIndex].ItemArray[31].ToString()))
                        {
                            Spr_Kaitei.AddRows(1);
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_No].Value = this.displayKaiteiNo; // 回番
                            // The detail ID is the row count after AddRows, so IDs follow the
                            // display order starting at 1.
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Meisai_ID].Value = spKaiteiSheet.RowCount; // 明細ID
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_kaitei_Kigou].Value = ds.Tables[0].Rows[rowIndex].ItemArray[1].ToString(); // 改訂記号
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Raireki].Value = ds.Tables[0].Rows[rowIndex].ItemArray[8].ToString(); // 来歴
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Shijisho].Value = ds.Tables[0].Rows[rowIndex].ItemArray[19].ToString(); // 指示書
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Jisshi].Value = ds.Tables[0].Rows[rowIndex].ItemArray[23].ToString(); // 実施
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Date].Value = reEditDate(ds.Tables[0].Rows[rowIndex].ItemArray[26].ToString(), false); // 年月日
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Name].Value = ds.Tables[0].Rows[rowIndex].ItemArray[29].ToString(); // 担当者
                            spKaiteiSheet.Cells[spKaiteiSheet.RowCount - 1, this.colIdx_Kaitei_Status].Value = ds.Tables[0].Rows[rowIndex].ItemArray[31].ToString(); // 状態
                        }
                    }
                }

                // 作業・外形
                if (index > 0)
                {
                    Txt_WorkA.Text = ds.Tables[0].Rows[index].ItemArray[3].ToString();
                    Txt_WorkB.Text = ds.Tables[0].Rows[index + 1].ItemArray[3].ToString();
                    Txt_WorkC.Text = ds.Tables[0].Rows[index + 2].ItemArray[3].ToString();
                    Txt_WorkD.Text = ds.Tables[0].Rows[index + 3].ItemArray[3].ToString();
                }

                // 希望事項
                if (kijiIndex > 0)
                {
                    // 希望事項 is built from four consecutive rows in column 19, joined with CRLF.
                    Txt_Kiji.Text = ds.Tables[0].Rows[kijiIndex].ItemArray[19].ToString() + "\r\n"
                        + ds.Tables[0].Rows[kijiIndex + 1].ItemArray[19].ToString() + "\r\n"
                        + ds.Tables[0].Rows[kijiIndex + 2].ItemArray[19].ToString() + "\r\n"
                        + ds.Tables[0].Rows[kijiIndex + 3].ItemArray[19].ToString();
                }

                // 明細
                if (kabanIndex > 0)
                {
                    DataTable meisaiTable = initMeisaiImportColumns();

                    // 明細スプレッドの更新中断通知
                    Spr_Result.SuspendLayout();

                    // In non-migration mode 工番 is renumbered from 1 over the kept rows only, so
                    // skipped struck-out or yellow rows leave no gaps.
                    int koban = 1;

                    // 作業・外形 以下、取込を行う
                    for (int i = kabanIndex; i < ds.Tables[0].Rows.Count; i++)
                    {
                        // 状態：正式化でなければ、取り消し線・背景色が黄色の行を取り込まない
                        if (this.migrationHeaderFlg.Equals("0")
                            && arrLineDelete.Contains(i))
                        {
                            continue;
                        }

                        if (this.migrationHeaderFlg.Equals("0")
                            && arrBkgroundYellow.Contains(i))
                        {
                            continue;
                        }

                        DataRow rowData = meisaiTable.NewRow();

                        rowData[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "0";

                        if (this.migrationHeaderFlg.Equals("0"))
                        {
                            rowData[TBW_E_BOM_MEISAI.KOBAN.ToString()] = koban++;
                            rowData[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = string.Empty;
                        }
                        else
                        {
                            rowData[TBW_E_BOM_MEISAI.KOBAN.ToString()] = ds.Tables[0].Rows[i].ItemArray[1].ToString(); //工番
                            rowData[TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()] = ds.Tables[0].Rows[i].ItemArray[7].ToString(); //改訂記号

                            if (arrLineDelete.Contains(i))
                            {
                                rowData[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "2"; // 状態：削除
                            }
                            // A row in both lists would end as "1", because this assignment runs
                            // last. The classification loop never adds a row to both lists.
                            if (arrBkgroundYellow.Contains(i))
                            {
                                rowData[TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = "1"; // 状態：保留
                            }
                        }

                        // Quantity columns D through G map to SURYO_D, C, B and A in that reverse
                        // order.
                        rowData[TBW_E_BOM_MEISAI.SURYO_D.ToString()] = editSuryo(ds.Tables[0].Rows[i].ItemArray[3].ToString());
                        rowData[TBW_E_BOM_MEISAI.SURYO_C.ToString()] = editSuryo(ds.Tables[0].Rows[i].ItemArray[4].ToString());
                        rowData[TBW_E_BOM_MEISAI.SURYO_B.ToString()] = editSuryo(ds.Tables[0].Rows[i].ItemArray[5].ToString());
                        rowData[TBW_E_BOM_MEISAI.SURYO_A.ToString()] = editSuryo(ds.Tables[0].Rows[i].ItemArray[6].ToString());
                        rowData[TBW_E_BOM_MEISAI.KOJI_KBN.ToString()] = ds.Tables[0].Rows[i].ItemArray[8].ToString();
                        rowData[TBW_E_BOM_MEISAI.ZUBAN.ToString()] = ds.Tables[0].Rows[i].ItemArray[9].ToString();
                        rowData[TBW_E_BOM_MEISAI.SAGYOU.ToString()] = ds.Tables[0].Rows[i].ItemArray[14].ToString();
                        rowData[TBW_E_BOM_MEISAI.HINMEI.ToString()] = ds.Tables[0].Rows[i].ItemArray[16].ToString();
                        rowData[TBW_E_BOM_MEISAI.ZAISHITSU.ToString()] = ds.Tables[0].Rows[i].ItemArray[22].ToString();
                        rowData[TBW_E_BOM_MEISAI.SUNPOU.ToString()] = ds.Tables[0].Rows[i].ItemArray[25].ToString();
                        rowData[TBW_E_BOM_MEISAI.BIKOU.ToString()] = ds.Tables[0].Rows[i].ItemArray[31].ToString();

                        meisaiTable.Rows.Add(rowData);

                    }

                    setMeisaiData(meisaiTable, SET_MEISAI_TYPE.EXCEL);

                    //2024-09-20
                    //グループから抜けているので再設定。
                    this.groupOffSpread();
                    this.groupOnSpread();

                    Spr_Result.ResumeLayout();
                }

                //2024-09-20
                //Excel取込後にも最終行へ処理に変更
                enableDelLastRow();

                //指示書キャッシュを削除する
                deletePreviewFile();

                DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.M00549));
            }
            finally
            {
                // The cursor is restored in finally, so an import that fails or returns early does
                // not leave the wait cursor showing.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        #endregion

        #region 明細スプレッド

        private async void Spr_Result_CellClick(object sender, CellClickEventArgs e)
        {
            var sheet = Spr_Result.ActiveSheet;

            // 選択した列の明細IDを取得する
            int indexRow = e.Row;

            string meisaiHyoujiNo = sheet.Cells[indexRow, this.colIdx_MEISAI_ID].Text;

            // This walks upward from the clicked row to its owning row: an unreflected row ("0")
            // or a parent (flag "0") stops the walk, and a child (flag "1") steps up. A row whose
            // flag is neither value stops nothing and loops forever. A row at index Count or
            // higher skips the loop.
            while (indexRow < this.bomMeisaiList.Count)
            {
                if (this.bomMeisaiList[indexRow].MEISAI_STATUS.Equals("0")) //状態：未反映
                {
                    //通常行
                    break;
                }
                else if (this.bomMeisaiList[indexRow].KOMIKOMI_MEISAI_FLG.Equals("0")) // 込み元：ON
                {
                    //親行
                    break;
                }
                else if (this.bomMeisaiList[indexRow].KOMIKOMI_MEISAI_FLG.Equals("1")) // 込み元：OFF
                {
                    //子行
                    indexRow--;
                }
            }

            // 明細IDをセットして明細詳細取得モードをセット
            var bomMeisai = this.bomMeisaiList[indexRow];
            // The ID comes from the clicked row, not from the parent found above, so the parent
            // entry is given the child's ID before getBomMeisaiData runs.
            bomMeisai.BOM_MEISAI_ID = int.Parse(meisaiHyoujiNo);
            bomMeisai.GET_KIND = SELECT_KIND.OPERATION_LIST;

            // 明細詳細の取得
            getBomMeisaiData(bomMeisai);

            //状態：未反映の場合は何もしない
            if (this.bomMeisai.MEISAI_STATUS.Equals("0"))
            {
                return;
            }

            // For a parent the first tab page is detached (Parent = null) to hide it. For a child
            // it is reattached to the same TabControl.
            if (this.bomMeisai.KOMIKOMI_MEISAI_FLG.Equals("0"))
            {
                // クリック箇所が親行の場合
                // 工程明細タグに登録された行データをセットする
                await setOperationMeisaiData(SET_MEISAI_TYPE.DBDATA, false);
                // 工程明細非表示
                (Spr_Result.Parent as TabControl).TabPages[0].Parent = null;
            }
            else
            {
                // クリック箇所が子行の場合
                // 工程明細タグ表示
                (Spr_Result.Parent as TabControl).TabPages[0].Parent = (Spr_Result.Parent as TabControl);
            }
        }

        private async void Spr_Result_Change(object sender, ChangeEventArgs e)
        {
            var sheet = Spr_Result.ActiveSheet;

            int indexRow = e.Row;

            while (indexRow < this.bomMeisaiList.Count)
            {
                if (this.bomMeisaiList[indexRow].MEISAI_STATUS.Equals("0")) // 状態：未反映
                {
                    break;
                }
                else if (this.bomMeisaiList[indexRow].KOMIKOMI_MEISAI_FLG.Equals("0")) // 込み元：ON
                {
                    break;
                }
                else if (this.bomMeisaiList[indexRow].KOMIKOMI_MEISAI_FLG.Equals("1")) // 込み元：OFF
                {
                    indexRow--;
                }
            }

            var bomMeisai = this.bomMeisaiList[indexRow];
            // Unlike the click handler, the ID here is read at the parent row found by the walk.
            bomMeisai.BOM_MEISAI_ID = int.Parse(sheet.Cells[indexRow, this.colIdx_MEISAI_ID].Text);
            bomMeisai.GET_KIND = SELECT_KIND.OPERATION_LIST;
            getBomMeisaiData(bomMeisai);
            //状態：未反映の場合は何もしない
            if (this.bomMeisai.MEISAI_STATUS.Equals("0"))
            {
                return;
            }
            await setOperationMeisaiData(SET_MEISAI_TYPE.DBDATA, false);
        }

        private void Spr_Result_Error(object sender, FarPoint.Win.Spread.ErrorEventArgs e)
        {
            // Type-mismatch edit errors are cancelled so the spread rejects the input without
            // showing its own error.
            if (e.EditError == EditError.TypeFail)
            {
                e.Cancel = true;
            }
        }

        #endregion

        #region 変更点スプレッド

        private async void Spr_Kaitei_Change(object sender, ChangeEventArgs e)
        {
            // 未登録データチェック
            if (!await CheckMikakaitei())
            {
                return;
            }

            await updateRegistFrequency();
        }

        #endregion

        #region 明細スプレッド・メニュー

        /// <summary>
        /// 明細スプレッド表示時コントロール
        /// </summary>
        /// <param name="sender">IF引数</param>
        /// <param name="e">IF引数</param>
        private async void MeisaiMenu_Opening(object sender, CancelEventArgs e)
        {
            var sheet = Spr_Result.ActiveSheet;

            // 選択した列の明細IDを取得する
            int indexRow = Spr_Result.ActiveSheet.ActiveCell.Row.Index;

            // The copy source ID is captured every time the menu opens, so it always reflects the
            // row under the active cell.
            this.copyOriginalMeisaiId = int.Parse(sheet.Cells[indexRow, this.colIdx_MEISAI_ID].Text);

            int indexRowWk = indexRow;

            while (indexRowWk < this.bomMeisaiList.Count)
            {
                if (this.bomMeisaiList[indexRowWk].MEISAI_STATUS.Equals("0")) //状態：未反映
                {
                    break;
                }
                else if (this.bomMeisaiList[indexRowWk].KOMIKOMI_MEISAI_FLG.Equals("0")) // 込み元：ON
                {
                    break;
                }
                else if (this.bomMeisaiList[indexRowWk].KOMIKOMI_MEISAI_FLG.Equals("1")) // 込み元：OFF
                {
                    indexRowWk--;
                }
            }

            // 明細IDをセットして明細詳細取得モードをセット
            var bomMeisai = this.bomMeisaiList[indexRowWk];
            bomMeisai.BOM_MEISAI_ID = int.Parse(sheet.Cells[indexRowWk, this.colIdx_MEISAI_ID].Text);
            bomMeisai.GET_KIND = SELECT_KIND.OPERATION_LIST;

            // 明細詳細の取得
            getBomMeisaiData(bomMeisai);

            if (this.bomMeisai.KOMIKOMI_MEISAI_FLG.Equals("0"))
            {
                // クリック箇所が親行の場合
                // 工程明細タグに登録された行データをセットする
                await setOperationMeisaiData(SET_MEISAI_TYPE.DBDATA, false);
                // 工程明細非表示
                (Spr_Result.Parent as TabControl).TabPages[0].Parent = null;
            }
            else
            {
                // クリック箇所が子行の場合
                // 工程明細タグ表示
                (Spr_Result.Parent as TabControl).TabPages[0].Parent = (Spr_Result.Parent as TabControl);
            }
        }

        private async void addRowKumizu(object sender, EventArgs e)
        {
            // 未登録データチェック
            if (await CheckMikakaitei())
            {
                return;
            }

            var sheet = Spr_Result.ActiveSheet;

            // その行の明細IDを取得する
            int indexRow = Spr_Result.ActiveSheet.ActiveCell.Row.Index;

            int meisaiId = int.Parse(sheet.Cells[indexRow, this.colIdx_MEISAI_ID].Text);

            var bomMeisai = this.bomMeisaiList.Where(x => x.BOM_MEISAI_ID == meisaiId).ToList<TBW_E_BOM_MEISAI>();
            // Rows are matched by detail ID, not by position. A child row (flag "1") cannot take
            // an assembly-drawing row and disables temporary save.
            if (bomMeisai[0].KOMIKOMI_MEISAI_FLG.Equals("1"))
            {
                DMSMessageBox.ShowMessage("EG010", new string[] { DmsLanguage.GetText(LabelId.M02006) });
                Btn_TempSave.Enabled = false;
            }
            else
            {
                // 結合モードにしないと行表示時に行の高さが変わらない
                Spr_Result.GroupBar.Visible = true;

                //工程明細の空白行を追加
                addRow(1);
                insertOperationMeisaiData(this.bomOperationMeisaiListInit);

                await addRowMeisai(bomMeisai[0]);
                Txt_DraftingDate.Text = DateTime.Now.ToString("yyyy/MM/dd");

                //登録ボタン・保存ボダンを一時的に使用不可にする
                this.Btn_CheckIn.Enabled = false;
                this.Btn_SaveTemp.Enabled = false;
            }
        }

        /// <summary>
        /// 挿入行追加
        /// </summary>
        /// <param name="sender">IF引数</param>
        /// <param name="e">IF引数</param>
        private async void insertRow(object sender, EventArgs e)
        {
            // 未登録データチェック
            if (await CheckMikakaitei())
            {
                return;
            }

            // 有効行を挿入する
            Spr_Result.ActiveSheet.SuspendEvent();
            // The row is added before the last list index with events suspended, so Change
            // handlers do not run on a half-built row.
            Spr_Result.ActiveSheet.AddRows((this.bomMeisaiList.Count - 1), 1);
            Spr_Result.ActiveSheet.ResumeEvent();

            // 行単位コピー元に設定
            copyOriginalMeisaiId = int.Parse(Spr_Result.ActiveSheet.Cells[Spr_Result.ActiveSheet.Rows.Count - 1, this.colIdx_MEISAI_ID].Text);
            // The inserted row becomes the copy source, and every other row's mark is cleared.
            setCopyOriginFlag(Spr_Result.ActiveSheet.Rows.Count - 1);

            // 工程明細の空白行を追加
            addRow(1);
            insertOperationMeisaiData(this.bomOperationMeisaiListInit);

            // グループバーを更新する
            tvBomGroup.DataSource = null;
            updBomGroupBar();

            // 明細IDを振りなおす
            reorderMeisaiId();

            setButtonEnabled(!isProcessWorkedBy());

            // インデックスの振り回し
            await reorderShubetsu();

            // 挿入した行の一つ下の行のsheetを取得する
            var sheet = Spr_Result.ActiveSheet;

            int rowIndex = Spr_Result.ActiveSheet.ActiveCell.Row.Index;

            int meisaiId = int.Parse(sheet.Cells[rowIndex + 1, this.colIdx_MEISAI_ID].Text);

            var bomMeisai = this.bomMeisaiList.Where(x => x.BOM_MEISAI_ID == meisaiId).ToList<TBW_E_BOM_MEISAI>();

            await addRowMeisai(bomMeisai[0]);
            Txt_DraftingDate.Text = DateTime.Now.ToString("yyyy/MM/dd");

            //登録ボタン・保存ボダンを一時的に使用不可にする
            this.Btn_CheckIn.Enabled = false;
            this.Btn_SaveTemp.Enabled = false;
        }
        /// <summary>
        /// 行単位コピー
        /// </summary>
        /// <param name="sender">IF引数</param>
        /// <param name="e">IF引数</param>
        private async void menuCopyRow_Click(object sender, EventArgs e)
        {
            var sheet = Spr_Result.ActiveSheet;

            // 有効行をコピーする
            int indexRow = Spr_Result.ActiveSheet.ActiveCell.Row.Index;

            //行単位コピー対象行を取得する
            setCopyOriginByRowIdx(indexRow);
            //コピー対象行にコピー元の印をつける
            setCopyOriginFlag(indexRow);

            // コピー対象行に対して親行を探索する
            int indexRowWk = indexRow;

            while (indexRowWk < this.bomMeisaiList.Count)
            {
                if (this.bomMeisaiList[indexRowWk].MEISAI_STATUS.Equals("0")) // 状態：未反映
                {
                    break;
                }
                else if (this.bomMeisaiList[indexRowWk].KOMIKOMI_MEISAI_FLG.Equals("0")) // 込み元：ON
                {
                    break;
                }
                else if (this.bomMeisaiList[indexRowWk].KOMIKOMI_MEISAI_FLG.Equals("1")) // 込み元：OFF
                {
                    indexRowWk--;
                }
            }
            // 明細IDをセットして明細詳細取得モードをセット
            var bomMeisai = this.bomMeisaiList[indexRowWk];
            bomMeisai.BOM_MEISAI_ID = int.Parse(sheet.Cells[indexRowWk, this.colIdx_MEISAI_ID].Text);
            bomMeisai.GET_KIND = SELECT_KIND.OPERATION_LIST;

            // 明細詳細の取得
            getBomMeisaiData(bomMeisai);

            // 工程明細情報を取得し退避する
            this.bomOperationMeisaiListCopyOrigin = getOperationMeisaiData();
        }

        /// <summary>
        /// 指定行の明細IDをコピー対象行の明細IDに設定する
        /// </summary>
        /// <param name="rowIdx">行Index</param>
        private void setCopyOriginByRowIdx(int rowIdx)
        {
            var sheet = Spr_Result.ActiveSheet;
            copyOriginalMeisaiId = int.Parse(sheet.Cells[rowIdx, this.colIdx_MEISAI_ID].Text);
        }

        /// <summary>
        /// コピー対象行に印をつける
        /// </summary>
        /// <param name="rowIdx">行Index</param>
        private void setCopyOriginFlag(int rowIdx)
        {
            var sheet = Spr_Result.ActiveSheet;

            //1度全行クリアしてからフラグを立て直す
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                // At most one row ever carries the "1" mark, because every row is rewritten on
                // each call.
                sheet.Cells[i, this.colIdx_COPY_ORIGIN].Text = (i == rowIdx ? "1" : string.Empty);

            }
        }

        /// <summary>
        /// コピー元行のIndexを返す
        /// </summary>
        /// <returns>明細シートIndex</returns>
        private int getCopyOriginRowIdx()
        {
            var sheet = Spr_Result.ActiveSheet;

            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                // コピー元の印が付いている行を探す
                if ("1".Equals(sheet.Cells[i, this.colIdx_COPY_ORIGIN].Text))
                {
                    return i;
                }
            }

            // -1 means no row is marked. Callers that index with it fail.
            return -1;
        }

        /// <summary>
        /// 行単位貼付
        /// </summary>
        /// <param name="sender">IF引数</param>
        /// <param name="e">IF引数</param>
        private async void menuPasteRow_Click(object sender, EventArgs e)
        {
            // 未登録データチェック
            if (await CheckMikakaitei())
            {
                return;
            }

            var sheetR = Spr_Result.ActiveSheet;

            // コピー先の行をコピー対象行に設定する
            int indexRow = Spr_Result.ActiveSheet.ActiveCell.Row.Index;
            // The paste target's ID overwrites copyOriginalMeisaiId, but the origin row is still
            // found through the COPY_ORIGIN mark.
            setCopyOriginByRowIdx(indexRow);

            int indexCopyOriginRow = getCopyOriginRowIdx();
            // コピー元の親行を探索する(2024/08/28)
            int indexCopyOriginParentRow = indexCopyOriginRow;
            while (indexCopyOriginParentRow < this.bomMeisaiList.Count)
            {
                if (this.bomMeisaiList[indexCopyOriginParentRow].MEISAI_STATUS.Equals("0")) // 状態：未反映
                {
                    break;
                }
                else if (this.bomMeisaiList[indexCopyOriginParentRow].KOMIKOMI_MEISAI_FLG.Equals("0")) // 込み元：ON
                {
                    break;
                }
                else if (this.bomMeisaiList[indexCopyOriginParentRow].KOMIKOMI_MEISAI_FLG.Equals("1")) // 込み元：OFF
                {
                    indexCopyOriginParentRow--;
                }
            }

            // 明細IDをセットして明細詳細取得モードをセット
            var bomMeisai = this.bomMeisaiList[indexCopyOriginParentRow];
            bomMeisai.BOM_MEISAI_ID = int.Parse(sheetR.Cells[indexCopyOriginParentRow, this.colIdx_MEISAI_ID].Text);
            bomMeisai.GET_KIND = SELECT_KIND.OPERATION_LIST;

            // 明細詳細の取得
            //先頭行と最終行を除外してメソッドが呼び出されるので親子共に取得する必要がある
            getBomMeisaiData(bomMeisai);

            // 工程明細情報を取得し退避する
            this.bomOperationMeisaiListCopyOrigin = getOperationMeisaiData();

            // 行単位コピー対象行を取得する。
            int indexCopyRow = getCopyOriginRowIdx();

            // 行コピーの対象行が自身の場合は、明細・工程共にコピーしない
            if (indexCopyOriginRow == indexRow)
            {
                return;
            }

            // コピー元行に切取印が付いている場合は、切取処理を実施する
            if ("1".Equals(sheetR.Cells[indexCopyOriginRow, this.colIdx_CUT].Text))
            {
                // コピー対象行のBOM明細IDを取得する
                int cutMeisaiId = int.Parse(sheetR.Cells[indexCopyOriginRow, this.colIdx_MEISAI_ID].Text);
                var bomMeisaiList = this.bomMeisaiList.Where(x => x.BOM_MEISAI_ID == cutMeisaiId).ToList<TBW_E_BOM_MEISAI>();

                // コピー元行の切取印を初期化する
                sheetR.Cells[indexCopyOriginRow, this.colIdx_CUT].Text = string.Empty;

                //ストアドプロシージャを実行するため、最初のコピー元行から工程明細情報を取得し退避する
                await cutCopyOriginRow(bomMeisaiList[0]);

                // The cut source row is removed only after cutCopyOriginRow finishes, so its ID
                // lookup still sees the row. Later indexes below it shift up by one.
                sheetR.Rows.Remove(indexCopyOriginRow, 1);
            }

            // 工程明細情報を取得する
            this.bomOperationMeisaiList = this.bomOperationMeisaiListCopyOrigin;
            this.bomOperationMeisaiListBeforeInsert = this.bomOperationMeisaiListCopyOrigin;

            //工程明細の空白行を追加
            addRow(1);
            insertOperationMeisaiData(this.bomOperationMeisaiListInit);

            // グループバーを更新する
            tvBomGroup.DataSource = null;
            updBomGroupBar();

            // 明細へコピー対象行のデータを設定する
            sheetR.SetClip(indexRow, 0, 1, 99, sheetR.GetClip(indexCopyRow, 0, 1, 99));

            // 明細IDを振りなおす
            reorderMeisaiId();

            setButtonEnabled(!isProcessWorkedBy());

            // インデックスの振り回し
            await reorderShubetsu();

            // 貼り付け先の一つ下の行のsheetを取得する
            var sheet = Spr_Result.ActiveSheet;

            int rowIndex = Spr_Result.ActiveSheet.ActiveCell.Row.Index;

            int meisaiId = int.Parse(sheet.Cells[rowIndex + 1, this.colIdx_MEISAI_ID].Text);

            var bomMeisai2 = this.bomMeisaiList.Where(x => x.BOM_MEISAI_ID == meisaiId).ToList<TBW_E_BOM_MEISAI>();

            await addRowMeisai(bomMeisai2[0]);
            Txt_DraftingDate.Text = DateTime.Now.ToString("yyyy/MM/dd");

            // 登録ボタン・保存ボダンを一時的に使用不可にする
            this.Btn_CheckIn.Enabled = false;
            this.Btn_SaveTemp.Enabled = false;
        }

        /// <summary>
        /// 切貼り：コピー元行と切貼り操作中である状態を明細スプレッド・グループ情報に表すマークをつける
        /// </summary>
        /// <param name="sender">IF引数</param>
        /// <param name="e">IF引数</param>
        private async void changeRow(object sender, EventArgs e)
        {
            var sheet = Spr_Result.ActiveSheet;

            //親行を探索
            //選択した行から一番近い親行を取得
            int indexRow = Spr_Result.ActiveSheet.ActiveCell.Row.Index;
            // 選択した列の明細IDを取得する
            while (indexRow < this.bomMeisaiList.Count)
            {
                if (this.bomMeisaiList[indexRow].MEISAI_STATUS.Equals("0")) //状態：未反映
                {
                    //通常行
                    break;
                }
                else if (this.bomMeisaiList[indexRow].KOMIKOMI_MEISAI_FLG.Equals("0")) // 込み元：ON
                {
                    //親行
                    break;
                }
                else if (this.bomMeisaiList[indexRow].KOMIKOMI_MEISAI_FLG.Equals("1")) // 込み元：OFF
                {
                    //子行
                    indexRow--;
                }
            }

            //一番近い親行を取得後は元の行のマークをつける
            indexRow = Spr_Result.ActiveSheet.ActiveCell.Row.Index;

            // 切取の印を設定する
            sheet.Cells[indexRow, this.colIdx_CUT].Text = "1";

            // 切貼り：コピー元 セル（明細・グループ）
            sheet.Cells[indexRow, this.colIdx_MEISAI_FUDEE].Text = BomEditStatusDef.STATUS_REPLACE;
            sheet.Cells[indexRow, this.colIdx_MEISAI_GROUP_FUDEE].Text = BomEditStatusDef.STATUS_REPLACE;

            // 切貼り：状態セット（どの行も切貼り操作対象行のため、対象行の状態にかかわらず移行状態にする）
            this.replaceStatus = ReplaceStatus.BEFORE_REPLACE;

            var bomMeisai = this.bomMeisaiList[indexRow];
            await cutCopyOriginRow(bomMeisai);
        }

        /// <summary>
        /// 切貼り：当画面をクリック時の動作を設定する（切貼り対象行を変更した場合、動作が意図しないものになるため）
        /// </summary>
        /// <param name="sender">IF引数</param>
        /// <param name="e">IF引数</param>
        private async void changeRowCancel(object sender, EventArgs e)
        {
            var sheet = Spr_Result.ActiveSheet;

            // 切貼り対象行のうち切取印が付いている行を探し、切取印を解除する
            // かつ
            // 切貼り：コピー元 セルを通常に戻す
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                // Row 0 is marked as cut and every other row is cleared, whichever row was cut
                // before.
                sheet.Cells[i, this.colIdx_CUT].Text = (i == 0 ? "1" : string.Empty);

                // 切貼り：コピー元 セル・工程セル
                // カレント行以外のフラグを空欄にする
                sheet.Cells[i, this.colIdx_MEISAI_FUDEE].Text = (i == 0 ? sheet.Cells[i, this.colIdx_MEISAI_FUDEE].Text : string.Empty);
                // The group status copies row 0's MEISAI_FUDEE value, not its own column.
                sheet.Cells[i, this.colIdx_MEISAI_GROUP_FUDEE].Text = (i == 0 ? sheet.Cells[i, this.colIdx_MEISAI_FUDEE].Text : string.Empty);
            }

            // 切貼り：状態セット（切貼り操作中なら切貼り終了中 or 切貼り操作中からキャンセル操作へ、切貼り終了中なら行き先マーク解除中へ、移行はキャンセル操作へ）
            this.replaceStatus = (this.replaceStatus == ReplaceStatus.DURING_REPLACE ? ReplaceStatus.AFTER_REPLACE : (this.replaceStatus == ReplaceStatus.AFTER_REPLACE ? ReplaceStatus.AFTER_DEL_MARK : ReplaceStatus.AFTER_DEL_MARK));
        }

        //2024/10/04 非同期による改修対応
        private async void saiShutoku(object sender, EventArgs e)
        {
            await saiShutokuAsync();
        }

        /// <summary>
        /// 組ず丸めを行い明細に反映させる
        /// </summary>
        /// <param name="sender">IF引数</param>
        /// <param name="e">IF引数</param>
        private async void moveKumizu(object sender, EventArgs e)
        {
            // 状態：未反映・保留の場合はアイテム番号が小さい順にDBに登録する
            // 状態：削除の場合はアイテム番号が大きい順にDBに登録する
            await databaseProcessAll();
            // 組ず丸めを行う
            this.kumizureList.SetKumizure();
        }

        #endregion

        #region 仕様書タグ

        // 異動時起動機能
        private async void editBuhinhyo(object sender, EventArgs e)
        {
            // 異動情報　指定行を有効行に設定
            Form GP0011B_BuhinhyoMeisaiTouroku = new GP0011B_BuhinhyoMeisaiTouroku();
            GP0011B_BuhinhyoMeisaiTouroku.Icon = this.Icon;
            GP0011B_BuhinhyoMeisaiTouroku.ShowDialog(this);
        }

        #endregion

        #region 変更点スプレッド・メニュー

        /// <summary>
        /// 変更点スプレッド表示時コントロール
        /// </summary>
        /// <param name="sender">IF引数</param>
        /// <param name="e">IF引数</param>
        private async void KaiteiMenu_Opening(object sender, CancelEventArgs e)
        {
            var sheet = Spr_Kaitei.ActiveSheet;
            if (sheet.RowCount == 0)
            {
                return;
            }

            // 選択した列の明細IDを取得する
            int indexRow = Spr_Kaitei.ActiveSheet.ActiveCell.Row.Index;

            // 変更点基本の1行の場合は、
            if (indexRow == 0)
            {
                // 行追加と行削除の機能を使用不可にする
                menuKaiteiAdd.Enabled = false;
                MenuKaiteiDel.Enabled = false;
            }
            else
            {
                // 行追加と行削除の機能を使用可能にする
                menuKaiteiAdd.Enabled = true;
                MenuKaiteiDel.Enabled = true;
            }
        }

        /// <summary>
        /// 変更点追加
        /// </summary>
        /// <param name="sender">IF引数</param>
        /// <param name="e">IF引数</param>
        private async void addKaitei(object sender, EventArgs e)
        {
            //2024/10/04 変更点基本のコンストラクタを変更
            GP0001B_Kaitei_Touroku gP0001B_Kaitei_Touroku = new GP0001B_Kaitei_Touroku(GP0001B_Kaitei_Touroku.Mode.ADD);
            gP0001B_Kaitei_Touroku.ShowDialog(this);
        }

        /// <summary>
        /// 変更点削除
        /// </summary>
        /// <param name="sender">IF引数</param>
        /// <param name="e">IF引数</param>
        private async void deleteKaitei(object sender, EventArgs e)
        {
            // 変更点基本の1行目がクリックされた時は処理しない
            var sheet = Spr_Kaitei.ActiveSheet;
            if(sheet.RowCount == 0)
            {
                return;
            }

            // 変更点基本の1行目がクリックされた時は処理しない
            int indexRow = Spr_Kaitei.ActiveSheet.ActiveCell.Row.Index;

            if (indexRow == 0)
            {
                return;
            }

            // 選択した行の変更点基本の情報を取得する
            DataTable targetRow = this.kaiteiDataTable.Clone();
            // Spread row index is used directly as the kaiteiDataTable row index, so both must
            // stay in the same order.
            targetRow.ImportRow(this.kaiteiDataTable.Rows[indexRow]);

            // 編集モード
            int mode = int.Parse(this.migrationHeaderFlg) > 0
                ? EDIT_MODE_MODE_FILE
                : EDIT_MODE_MODE_EDIT;

            // 変更点基本情報を取得後、変更点基本・アイテム番号情報を再採番する
            GP0001B_Kaitei_Touroku gP0001B_Kaitei_Touroku = new GP0001B_Kaitei_Touroku(targetRow, mode);
            gP0001B_Kaitei_Touroku.ShowDialog(this);
        }

        /// <summary>
        /// リオーダ変更点明細ID
        /// </summary>
        private void reorderKaiteiMeisaiId()
        {
            int meisaiId = 1;

            var sheet = Spr_Kaitei.ActiveSheet;
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                sheet.Cells[i, this.colIdx_MEISAI_ID].Value = meisaiId;
                meisaiId++;
            }
        }

        #endregion

        #region ファイル

        /// <summary>
        /// UPDATE区分:SCBOMDTが0になる回数の判定を行う
        /// </summary>
        private async void Btn_SaveTemp_Click(object sender, EventArgs e)
        {
            if (await CheckMikakaitei())
            {
                return;
            }

            // 表示内容を復元する
            this.kumizureList.SetRestore();

            // 表示内容を工程明細にセットする
            setMeisaiData(this.getMeisaiData(), SET_MEISAI_TYPE.KUMIZU);

            // 工程明細を再セットする
            await setOperationMeisaiData(SET_MEISAI_TYPE.KUMIZU, false);

            // 登録ボタンクリック時のタイミングで工程状態が0x13以下のものを0x35に状態変更
            await kouteijoutaibaikikai13to35();

            // 状態：初回・移行の場合は初回登録処理
            if (this.joutai.Equals(ResourceStrings.SHO_KAITO)
                || this.joutai.Equals(ResourceStrings.IKO))
            {
                // First-time and migration states end here after the initial registration,
                // skipping the counter and KOTEI updates below.
                await databaseShokaiprocessAll();

                this.Btn_Update.Enabled = true;

                this.Btn_Shokai.Enabled = false; // 水平展開・部品部課一括ともに起動時に初回登録を活性非活性制御する
                this.Btn_BuhinNew.Enabled = false; //　V2.0 部品課管理以外から部品部課一括の初回登録ボタン制御

                return;
            }

            // 状態：正式化の場合は状態保留以外を正式化DBに登録する
            if (this.joutai.Equals(ResourceStrings.SEI))
            {
                await databaseSeikaprocessAll();

                this.Btn_Update.Enabled = true;

                return;
            }

            // SCBOMDTが0だった場合，SCDR4043に202、SCDR4044に0をセットこれは更新処理時も同様。状況：SCBOMDT!=0 の場合はEEwalkを判定する
            if (!ResourceStrings.NOW_COUNT.Equals("0"))
            {
                // Only the first row of SCDR4043 decides the mode. ewalkKbn is "1" for EWALK, and
                // any other value, including null, goes to centerProcessRight.
                string ewalkSelectSql = "\n"
                    + "select\n"
                    + " SCDRA002\n"
                    + "from\n"
                    + " SCDR4043\n"
                    + "limit 1\n";

                string ewalkKbn;

                using (var cmd = this.db.cmdReadyNpg(ewalkSelectSql, this.transaction))
                {
                    ewalkKbn = (string)this.db.executeScalarNpg(cmd);
                }

                if ("1".Equals(ewalkKbn))
                {
                    // EWALKの場合はSCBOMDT_cntを＋１する
                    string scbomdtUpdateSql = "";

                    scbomdtUpdateSql = "\n"
                        + "update SCBOMDT \n"
                        + "set DATA = lpad(cast(cast(DATA as integer) + 1 as text),length(DATA),'0')\n"
                        + "WHERE\n"
                        + "CODE = 'cnt' ";

                    using (var cmd = this.db.cmdReadyNpg(scbomdtUpdateSql, this.transaction))
                    {
                        this.db.executeNonQueryNpg(cmd);
                    }
                }
                else
                {
                    //資材横展開DB登録
                    await centerProcessRight();
                }
            }
            else
            {
                // This moves process 40 rows from state 78 to 05 when both the product number and
                // BAIKI_NO belong to this 品名 code. UPD_DATE stores midnight of today.
                string kotei78To05Sql = "\n"
                    + "UPDATE\n"
                    + " KOTEI\n"
                    + "set\n"
                    + " JYOTAI_KBN = '05'\n"
                    + ", UPD_DATE = @UPD_DATE\n"
                    + "WHERE\n"
                    + " SEIHIN_BANGO IN\n"
                    + "( \n"
                    + "SELECT\n"
                    + " SEIHIN_BANGO\n"
                    + "From SEIHIN_BUHIN \n"
                    + "WHERE\n"
                    + "HINMEI_CODE = @HINMEI_CODE\n"
                    + ")\n"
                    + "AND BAIKI_NO in\n"
                    + "(\n"
                    + "SELECT\n"
                    + " SEIHIN_BANGO\n"
                    + "From SEIHIN_BUHIN \n"
                    + "WHERE\n"
                    + "HINMEI_CODE = @HINMEI_CODE\n"
                    + ")\n"
                    + "AND KOUTEI_CODE = '40'\n"
                    + "AND JYOTAI_KBN = '78'";
                using (var cmd = this.db.cmdReadyNpg(kotei78To05Sql, this.transaction))
                {
                    this.db.AddParameter(cmd, "HINMEI_CODE", NpgsqlTypes.NpgsqlDbType.Varchar, ResourceStrings.HINMEI_CODE);
                    this.db.AddParameter(cmd, "UPD_DATE", NpgsqlTypes.NpgsqlDbType.Timestamp, DateTime.Now.Date);
                    this.db.executeNonQueryNpg(cmd);
                }
            }

            await databaseUpdateprocessAll();

            // DMSバイキング改修(登録ボタンクリック時は未反映のため,非活性化)
            this.Btn_Update.Enabled = true;

            setButtonEnabled(!isProcessWorkedBy());
        }

        private async void Btn_CheckIn_Click(object sender, EventArgs e)
        {
            // 状態：初稿・正式化以外
            if (!this.joutai.Equals(ResourceStrings.SHO_KAITO)
                && !this.joutai.Equals(ResourceStrings.SEI))
            {
                DMSMessageBox.ShowMessage("WG065", new String[] { DmsLanguage.GetText(LabelId.M00134) });
                return;
            }

            // 保存要の変更があるか判定する
            // 共通処理の化を検証

            if (this.saveFileChecker.IsUnsaved())
            {
                var dialogResultSaveFile = this.saveFileChecker.ShowConfirmSave();
                if (dialogResultSaveFile == DialogResult.Yes)
                {
                    // If the user confirms saving, Btn_TempSave_Click is called without waiting,
                    // and check-in continues while it runs.
                    Btn_TempSave_Click(sender, e); //ファイル保存
                }
                else if (dialogResultSaveFile == DialogResult.Cancel)
                {
                    return; //キャンセル
                }
            }


            // 管理台帳連携の重複チェック実行
            excelDeleteDuplicationCheck();
            // チェックインを実行した場合、表示中のExcelファイルを破棄する
            if (this.edit_knri.Controls.Count == 3)
            {
                // Excelファイルを一時的に開いているコントロールを削除する
                // 削除時にExcelファイルが閉じられ、ファイルが不要になる
                this.edit_knri.Controls.RemoveAt(2);
            }

            DData d = new DData();
            Stec.FormControl.DmsForm SYOD0201 = d.run(this, new string[] { this._userId, "SYOD0201", this.zuban, bukaKubun });

            SYOD0201.ShowDialog();

            // 画面を閉じるかcatchで抜く
            BaseProcess.ErrorReturn(this);
        }

        // CSV出力
        private async void Btn_OutputCSV_Click(object sender, EventArgs e)
        {
            String binpath = Application.StartupPath;

            String path5 = Path.Combine(binpath, "CSV_W.exe");
            Process pro = new Process();
            pro.StartInfo.FileName = path5;

            // Only the first seven characters of the drawing number are passed, so a zuban shorter
            // than seven characters throws.
            pro.StartInfo.Arguments = "1 \"" + COMMON.ATSUKAI + "\" \"" + this.zuban.Substring(0, 7) + "\"";
            pro.Start();

            // 処理が終了したら閉じる
            pro.WaitForExit();

            var ctrl = this.Controls;
            BaseProcess.ErrorReturn(ctrl);

        }

        #endregion
    }
}
