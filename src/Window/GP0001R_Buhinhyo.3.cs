using DrawingManagementCommon;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Entity;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Util;
using DrawingManagementParking.Const;
using DrawingManagementParking.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表登録
    /// </summary>
    public partial class GP0001R_Buhinhyo : DmsBaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GP0001R_Buhinhyo()
        {
            InitializeComponent();
        }

        private async void GP0001R_Buhinhyo_SizeChanged(object sender, EventArgs e)
        {
            await resizeSpread();
        }

        private async void Lay_WorkBase_SizeChanged(object sender, EventArgs e)
        {
            await resizeSpreadKaitei();
        }

        private void Txt_DraftingDate_Leave(object sender, EventArgs e)
        {
            // 部品表作成日
            Txt_DraftingDate.Text = reEditDate(Txt_DraftingDate.Text, false);
        }

        private async void Btn_ImportExcel_Click(object sender, EventArgs e)
        {
            // 取り込みを行う前の警告メッセージ
            var result = (DrawingManagementCommon.Const.Message)DrawingManagementCommon.Util.ClientUtil.ShowDmsMessage((int)DrawingManagementCommon.Const.Message.KAKUNINMESSEGE_01, (int)DrawingManagement.MessageKind.Confilm, ((int)DrawingManagementCommon.Lang.LabelId.BuhinHyoTorikomi).ToString());
            // TYUDAN cancels the whole import before any file is chosen.
            if (result == DrawingManagementCommon.Const.Message.TYUDAN)
            {
                return;
            }

            // 取り込み用の仮のDataTable
            DataTable copyTable = null;

            // 取り込み先のDataTable
            DataTable buhinTable = SprBuhinList_Sheet1.DataSource as DataTable;

            // The product name is always read from the BUHIN_NO column of the sheet row, not from
            // the column whose header matched.
            var hinmeiExcel = DrawingManagementCommon.Const.BuhinCol.BUHIN_NO.GetInt();

            // 階層構造を保存する変数
            var level = "1";
            // "丨" is the character used to build the level prefix. Its count adds to the column
            // offset at the 製品名 case.
            string formatStr = "丨";
            string levelAll = "";
            int cntlevel = 0;
            // cntlevel is still 0 here and i starts at 1, so the else branch is never taken on
            // this pass. levelAll gets one "丨" for every BuhinCol value below A, which is (int)A -
            // 1 characters.
            for (int i = 1; i < (int)DrawingManagementCommon.Const.BuhinCol.A; i++)
            {
                if (cntlevel < i)
                {
                    levelAll += formatStr;
                }
                else
                {
                    levelAll += "";
                }
            }
            ;

            // データ行のリスト
            List<DataRow> importExcelBuhinRowList = new List<DataRow>();
            List<DataRow> importExcelKaiteiRowList = new List<DataRow>();

            bool flg = false;
            using (FileSelect win = new FileSelect(FileSelect.FileRdoSelectedState.Excel, Param))
            {
                // ファイル選択画面を開く
                win.ShowDialog(this);

                // The paths are read afterwards from ExcelReadUtil, not from the dialog, so they
                // must be obtained only when a file was chosen.
                flg = win.FileChoiced;
            }

            // OKの場合Excelファイルのパスを取得
            if (flg)
            {
                List<string> TargetFilePath = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.GetFilePath();

                // パス分で繰り返し
                foreach (var path in TargetFilePath)
                {
                    // 取り込んだExcelの表示用サンプル
                    DataTable outPutExcels = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.ImportExcelPath(path, 1, (int)DrawingManagementCommon.Const.BuhinCol.H, DrawingManagementCommon.Util.StringUtil.GetExcelColIndex(DrawingManagementCommon.Const.BuhinCol.C.GetString()), 65);

                    // 取り込んだExcelの表示用サンプルの行数分で繰り返し
                    int c = 0;
                    foreach (DataRow importExcel in outPutExcels.Rows)
                    {
                        c += 1;
                        // 一度ロードした情報を, クラスの変数に格納する（１行目）
                        var li = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.GetDataRowContent();
                        li = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.strFormatfromDataRowContent(li);

                        // 改訂入力参照に使う、リストに格納されているかどうかをチェックする
                        var flag = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.containsValue(li);

                        // 改訂入力参照にExcelの値が登録されているかどうか
                        if (flag != false)
                        {
                            if (flag == true)
                            {
                                // A row whose header list is found in the revision input reference
                                // becomes a new part row. Each header name decides which column
                                // gets that cell's value.
                                DataRow newRow = buhinTable.NewRow();
                                var shinki = DrawingManagementParking.Const.ParkingConst.StatusNewFlag.Shinki;

                                // 改訂入力参照の、ヘッダー情報をリストに保存する
                                var li2 = (from k in SprKaiteKigoList_Sheet1.Columns select k.Label).ToList();

                                // 改訂入力参照に登録されているExcelデータのフォーマットを成形する
                                var li3 = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.strFormatfromDataRowContent(li);

                                // 完成した改訂入力参照の行を格納するリストをもつインスタンスを、クラス変数にセットする
                                processKaiteiInputRefList(li3);

                                foreach (var (excel, i) in li.Select((x, i) => (x, i)))
                                {
                                    // Excelのセル月の値によって場合分け
                                    switch (excel)
                                    {
                                        case "作成者":
                                            // The author is taken from the file's own properties,
                                            // not from a cell.
                                            var tourokuUser = DrawingManagementCommon.Util.ExcelUtil.ExcelReadUtil.GetAuthor(path);
                                            newRow[DrawingManagementCommon.Const.TBW_E_BOM_KAITEI.TOUROKU_USER_NAME.GetString()] = tourokuUser;
                                            break;
                                        case "図番":
                                            // The drawing number is written to both the
                                            // BUHIN_TEISEI_STATUS column and the ZUBAN column.
                                            newRow[DrawingManagementCommon.Const.BuhinCol.BUHIN_TEISEI_STATUS.GetString()] = importExcel[i];
                                            newRow[ClientConst.TBW_KAITEI.ZUBAN.ToString()] = importExcel[i];
                                            break;
                                        case "レベル":
                                            // 存在しないといけないセルの内容を記載する
                                            List<string> targetValues = new List<string>()
                                            {"A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", DrawingManagementCommon.Const.BuhinCol.R.GetString(), "S", "T", "U", "V", "W", "X", "Y", "Z"};

                                            // レベルのExcelの値が存在しないといけないセルの内容に含まれているかどうか
                                            var targetValue = importExcel[i].ToString();
                                            // The level changes only when the cell holds a single
                                            // capital letter from A to Z. Any other value,
                                            // including an empty cell, keeps the previous row's
                                            // level and leaves levelAll unchanged.
                                            var status = targetValues.Contains(targetValue);

                                            // 含まれていれば
                                            if (status)
                                            {
                                                // level keeps its value from one row to the next and
                                                // from one file to the next, because it is declared
                                                // outside both loops.
                                                level = importExcel[i].ToString();
                                                levelAll += level + ",";
                                            }
                                            else
                                            {
                                                levelAll += "";
                                            }

                                            break;
                                        case "製品名":
                                            var value = importExcel[hinmeiExcel].ToString();
                                            // The target column is the length of levelAll plus the
                                            // column index of the current level letter, so each
                                            // "丨" or letter-and-comma already collected shifts the
                                            // product name one column right. For example, a
                                            // levelAll of "B," adds 2 to the index of B. levelAll
                                            // is then cleared, so the next row's offset is built
                                            // again from the レベル cells read after this point.
                                            newRow[levelAll.Length + DrawingManagementCommon.Util.StringUtil.GetExcelColIndex(level)] = importExcel[hinmeiExcel];
                                            levelAll = "";
                                            break;
                                        case "新規変更区分":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.KAITEI_KIGO.GetString()] = importExcel[i];
                                            break;
                                        case "部品番号":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.F.GetString()] = importExcel[i];
                                            break;
                                        case "備考1":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.BIKOU.GetString()] = importExcel[i];
                                            break;
                                        case "換算数量":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.A.GetString()] = importExcel[i];
                                            break;
                                        case "尺寸2":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.M.GetString()] = importExcel[i];
                                            break;
                                        case "_尺寸_単位":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.L.GetString()] = importExcel[i];
                                            break;
                                        case "材質４":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.Y.GetString()] = importExcel[i];
                                            break;
                                        case "材質７":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.Z.GetString()] = importExcel[i];
                                            break;
                                        case "材質５":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.W.GetString()] = importExcel[i];
                                            break;
                                        case "材質６":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.X.GetString()] = importExcel[i];
                                            break;
                                        case "材質２":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.U.GetString()] = importExcel[i];
                                            break;
                                        case "材質３":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.V.GetString()] = importExcel[i];
                                            break;
                                        case "材質１":
                                            newRow[DrawingManagementCommon.Const.BuhinCol.T.GetString()] = importExcel[i];
                                            break;
                                    }
                                }

                                // Excelの内容で新規フラグを立てる
                                newRow[ClientConst.TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()] = shinki;
                                buhinTable.Rows.Add(newRow);
                                // cntlevel takes the column index of the last level used. The
                                // prefix loop above runs only once, before any file is read, so
                                // this value does not change the "丨" prefix already built.
                                cntlevel = (int)DrawingManagementCommon.Util.StringUtil.GetExcelColIndex(level);
                            }
                            else
                            {
                                DataRow newRow2 = listKaiteiInputRef.NewRow();

                                // Excelの列数分で繰り返し
                                foreach (var (excel, i) in li.Select((x, i) => (x, i)))
                                {
                                    // Excelのセル月の値によって場合分け
                                    switch (excel)
                                    {
                                        case "図番":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.ZUBAN.ToString()] = importExcel[i];
                                            break;
                                        case "改訂記号":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.KAITEI_KIGO.ToString()] = importExcel[i];
                                            break;
                                        case "履歴":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.RAIREKI.ToString()] = importExcel[i];
                                            break;
                                        case "指示書No":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.SHIJISHO_NO.ToString()] = importExcel[i];
                                            break;
                                        case "実施号機":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.JISSHI_GOKI.ToString()] = importExcel[i];
                                            break;
                                        case "進行状況":
                                            newRow2[ClientConst.TBW_E_BOM_KAITEI.SINSA_JYOKYO.ToString()] = importExcel[i];
                                            break;
                                    }
                                }
                            }
                        }
                    }
                    // recordList points to the same table that the rows were added to, so it is
                    // set again after each file.
                    recordList = buhinTable;
                }

                // Detail statuses are recalculated once, after all files have been read.
                Process_Change_MEISAI_STATUS();

                // As in the work-add handler, a DATA_KBN of "2" is switched to "1" after the
                // import.
                if (Param.get(DrawingManagement.ParamCommon.DATA_KBN) != "2")
                {
                    // 何もしない
                }
                else
                {
                    // 構成処理の場合、データ区分指定を先頭が1の値に変更し保存する。
                    Param.Remove(parking_Common.Const.ParkingConst.DATA_KBN);
                    Param.put(DrawingManagement.ParamCommon.DATA_KBN, "1");
                }

                // The completion message appears only when the grid has a data source, even if no
                // rows were added.
                if (SprBuhinList_Sheet1.DataSource != null)
                {
                    DrawingManagementCommon.Util.ClientUtil.ShowDmsMessage((int)DrawingManagementCommon.Const.Message.KANRYOMESSEGE_01, (int)DrawingManagement.MessageKind.Confilm, ((int)DrawingManagementCommon.Lang.LabelId.BuhinHyoImportSeigo).ToString());
                }
            }

            return;
        }
    }
}
