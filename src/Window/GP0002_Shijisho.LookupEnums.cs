/*
 * Holds the lookup tables used by the instruction-sheet registration form, plus a few of its small
 * UI event handlers. Nested enums name the request and response fields of several server calls,
 * the cells of a non-dedicated Excel layout, the screen modes and the grid columns. Static classes
 * hold file-dialog filter and title strings, file IDs and the bracketed labels of the
 * instruction-sheet CSV format. The handlers edit the detail grid's bound DataTable, convert the
 * related-number and call-up text boxes to upper case, and show or hide the special-notes text
 * box. Every handler is async void and passes any exception from its try block to
 * DmsSendException.doAsync, with the current user ID and the form's Name.
 */
using DrawingManagementCommon.Data;
using DrawingManagementCommon.Error;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Util;
using FarPoint.Win.Spread.CellType;
using NPOI.XSSF.UserModel;
using System;
using System.Data;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using static DrawingManagementParking.Window.GP0002_Shijisho;
using Newtonsoft.Json;

namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 指示書登録画面
    /// </summary>
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        #region Enum
        /// <summary>
        /// Members have no explicit values, so their ordinals run from 0 to 11 in declaration order
        /// (ProcType = 0, Uchisu_D_Flg = 11). GET_BUHINHYO_REQUEST_PARAMETERS declares the same
        /// twelve names in the same order, so a given ordinal means the same field in both.
        /// </summary>
        private enum GET_ZOKUSEI_REQUEST_PARAMETERS
        {
            /// <summary>
            /// 処理区分
            /// </summary>
            ProcType,

            /// <summary>
            /// 処理名
            /// </summary>
            ProcName,

            /// <summary>
            /// 図番
            /// </summary>
            Zuban,

            /// <summary>
            /// 作業
            /// </summary>
            Sagyo,

            /// <summary>
            /// 数A
            /// </summary>
            SuuA,

            /// <summary>
            /// 数B
            /// </summary>
            SuuB,

            /// <summary>
            /// 数C
            /// </summary>
            SuuC,

            /// <summary>
            /// 数D
            /// </summary>
            SuuD,

            /// <summary>
            /// 内枠A
            /// </summary>
            Uchisu_A_Flg,

            /// <summary>
            /// 内枠B
            /// </summary>
            Uchisu_B_Flg,

            /// <summary>
            /// 内枠C
            /// </summary>
            Uchisu_C_Flg,

            /// <summary>
            /// 内枠D
            /// </summary>
            Uchisu_D_Flg
        }
        /// <summary>
        /// Single-member enum that names the one list field in the attribute response.
        /// </summary>
        private enum GET_ZOKUSEI_RESPONSE_PARAMETERS
        {
            /// <summary>
            /// 図番属性リスト
            /// </summary>
            ZUBAN_ZOKUSEI_LIST
        }

        /// <summary>
        /// Matches the attribute request above member for member. Adding or reordering a member
        /// here without doing the same there breaks the ordinal correspondence between the two.
        /// </summary>
        private enum GET_BUHINHYO_REQUEST_PARAMETERS
        {
            /// <summary>
            /// 処理区分
            /// </summary>
            ProcType,

            /// <summary>
            /// 処理名
            /// </summary>
            ProcName,

            /// <summary>
            /// 図番
            /// </summary>
            Zuban,

            /// <summary>
            /// 作業
            /// </summary>
            Sagyo,

            /// <summary>
            /// 数A
            /// </summary>
            SuuA,

            /// <summary>
            /// 数B
            /// </summary>
            SuuB,

            /// <summary>
            /// 数C
            /// </summary>
            SuuC,

            /// <summary>
            /// 数D
            /// </summary>
            SuuD,

            /// <summary>
            /// 内枠A
            /// </summary>
            Uchisu_A_Flg,

            /// <summary>
            /// 内枠B
            /// </summary>
            Uchisu_B_Flg,

            /// <summary>
            /// 内枠C
            /// </summary>
            Uchisu_C_Flg,

            /// <summary>
            /// 内枠D
            /// </summary>
            Uchisu_D_Flg
        }

        /// <summary>
        /// The parts-list response carries one list; the fields of its entries are named by the
        /// next enum.
        /// </summary>
        private enum GET_BUHINHYO_RESPONSE_PARAMETERS
        {
            /// <summary>
            /// 組図リスト
            /// </summary>
            KumizuList
        }

        /// <summary>
        /// Field names of each KumizuList entry: an assembly drawing number and its work code.
        /// </summary>
        private enum GET_BUHINHYO_PARAMETERS_PARAMETERS_KUMIZU_LIST
        {
            /// <summary>
            /// 組図図番
            /// </summary>
            KUMIZU_ZUBAN,

            /// <summary>
            /// 組図作業
            /// </summary>
            KUMIZU_SAGYO
        }

        /// <summary>
        /// After the common ProcType and ProcName pair, this request is keyed by Sakuban, Koban and
        /// Magoban rather than by a drawing number.
        /// </summary>
        private enum GET_SEIHIN_NAME_REQUEST_PARAMETERS
        {
            /// <summary>
            /// 処理区分
            /// </summary>
            ProcType,

            /// <summary>
            /// 処理名
            /// </summary>
            ProcName,

            /// <summary>
            /// 作番
            /// </summary>
            Sakuban,

            /// <summary>
            /// 工区番
            /// </summary>
            Koban,

            /// <summary>
            /// 孫番
            /// </summary>
            Magoban
        }

        /// <summary>
        /// The trailing comma after Sakuban is legal in C# and adds no member.
        /// </summary>
        private enum GET_SEIHIN_NAME_RESPONSE_PARAMETERS
        {
            /// <summary>
            /// 作番
            /// </summary>
            Sakuban,
        }

        /// <summary>
        /// Expansion is keyed by a record ID plus a revision number, not by a drawing number as the
        /// attribute and parts-list requests are.
        /// </summary>
        private enum EXPAND_BUHINHYO_REQUEST_PARAMETERS
        {
            /// <summary>
            /// 処理区分
            /// </summary>
            ProcType,

            /// <summary>
            /// 処理名
            /// </summary>
            ProcName,

            /// <summary>
            /// レコードID
            /// </summary>
            RecordId,

            /// <summary>
            /// 改訂番号
            /// </summary>
            KaiteiNo,

            /// <summary>
            /// 作業
            /// </summary>
            Sagyo
        }

        /// <summary>
        /// The expansion response holds one list;
        /// EXPAND_BUHINHYO_RESPONSE_PARAMETERS_EBOM_MEISAI_LIST names the fields of its entries.
        /// </summary>
        private enum EXPAND_BUHINHYO_RESPONSE_PARAMETERS
        {
            /// <summary>
            /// Ebomリスト
            /// </summary>
            EbomMeisaiList
        }

        /// <summary>
        /// This request combines the instruction-sheet number, the drawing number, the record ID
        /// and the work code.
        /// </summary>
        private enum GET_MAKER_REQUEST_PARAMETERS
        {
            /// <summary>
            /// 処理区分
            /// </summary>
            ProcType,

            /// <summary>
            /// 処理名
            /// </summary>
            ProcName,

            /// <summary>
            /// 指示書番号
            /// </summary>
            ShihishoNo,

            /// <summary>
            /// 図番
            /// </summary>
            Zuban,

            /// <summary>
            /// レコードID
            /// </summary>
            RecordId,

            /// <summary>
            /// 作業
            /// </summary>
            Sagyo
        }

        /// <summary>
        /// The response holds two lists, MakerList and HacchuList, and each has its own field enum
        /// below.
        /// </summary>
        private enum GET_MAKER_RESPONSE_PARAMETERS
        {
            /// <summary>
            /// メーカーリスト
            /// </summary>
            MakerList,

            /// <summary>
            /// 発注リスト
            /// </summary>
            HacchuList
        }

        /// <summary>
        /// Field names read from each EbomMeisaiList entry, written in upper case like the other
        /// list-field enums.
        /// </summary>
        private enum EXPAND_BUHINHYO_RESPONSE_PARAMETERS_EBOM_MEISAI_LIST
        {
            ZUBAN,
            SAGYOU
        }

        /// <summary>
        /// Field names of each MakerList entry.
        /// </summary>
        private enum GET_MAKER_RESPONSE_PARAMETERS_MAKER_LIST
        {
            MAKER_NAME,
            MODEL_NUMBER
        }

        /// <summary>
        /// Field names of each HacchuList entry.
        /// </summary>
        private enum GET_MAKER_RESPONSE_PARAMETERS_HACCHU_LIST
        {
            KAITO_NOKI,
            NONYU_DATE
        }

        /// <summary>
        /// 専用以外Excelの列位置
        /// </summary>
        private enum ExcelSenIgaiColumn
        {
            /// <summary>
            /// Several members share a value, which C# allows. ShijishoNo, KanrenShijishoNo1 and
            /// KanrenShijishoNo2 are all 29, and Title, HakkoRiyu, BuhinhyoNo and Biko are all 13.
            /// Equal values compare equal, and Enum.ToString on such a value may return any of the
            /// sharing names, so use these only as numbers. A cell is found by pairing a column
            /// here with the row of the same name in ExcelSenIgaiRow; for example, ShijishoNo is
            /// column 29 on row 0.
            /// </summary>
            ShijishoNo = 29,
            Title = 13,
            Form = 35,
            KanrenShijishoNo1 = 29,
            KanrenShijishoNo2 = 29,
            HakkoRiyu = 13,
            Jisshi = 5,
            BadCode = 25,
            BuhinhyoNo = 13,
            /// <summary>
            /// DaisuD to DaisuA take adjacent columns 5, 6, 7 and 8 on the same row 6, with D
            /// leftmost and A rightmost.
            /// </summary>
            DaisuD = 5,
            DaisuC = 6,
            DaisuB = 7,
            DaisuA = 8,
            Biko = 13,
            /// <summary>
            /// Every distribution, original-drawing, item-handling and instruction-content member
            /// uses column 2. These items differ only by their row in ExcelSenIgaiRow.
            /// </summary>
            HaifusakiHikae = 2,
            HaifusakiKomu = 2,
            HaifusakiSeisaku = 2,
            HaifusakiHinsho = 2,
            HaifusakiShizai = 2,
            HaifusakiService = 2,
            GenzuTeiseiZumi = 2,
            GenzuTeiseiMi = 2,
            GenzuTeiseiHuyou = 2,
            GenzuTeiseiHikaeZumi = 2,
            GenpinShoriShiyo = 2,
            GenpinShoriHaikyaku = 2,
            GenpinShoriRyuuyo = 2,
            GenpinShoriHokan = 2,
            ShijiNaiyoTehai = 2,
            ShijiNaiyoKumitate = 2,
            ShijiNaiyoZutei = 2,
            ShijiNaiyoTeisei = 2,
            ShijiNaiyoKounyu = 2,
            ShijiNaiyoShiken = 2,
            ShijiNaiyoHikiate = 2,
            ShijiNaiyoFurikae = 2,
            ShijiNaiyoTuikakou = 2,
            ShijiNaiyoShukkoReinyu = 2,
            /// <summary>
            /// This member is spelled Maisai_Koban while the other detail members start with
            /// Meisai_, so any reference must use that exact spelling.
            /// </summary>
            Maisai_Koban = 3,
            /// <summary>
            /// Meisai_A to Meisai_D use columns 8 down to 5, the same columns as DaisuA to DaisuD.
            /// </summary>
            Meisai_A = 8,
            Meisai_B = 7,
            Meisai_C = 6,
            Meisai_D = 5,
            Meisai_CODE = 9,
            Meisai_KATABAN = 10,
            Meisai_SAGYO = 15,
            Meisai_HINMEI = 16,
            Meisai_ZAISHITSU = 22,
            Meisai_KATASHIKI = 25,
            Meisai_SOZAI = 31,
            Meisai_SIAGE = 32
        }

        /// <summary>
        /// 専用以外Excelの行位置
        /// </summary>
        private enum ExcelSenIgaiRow
        {
            /// <summary>
            /// Rows that pair with column 2 form three runs: GenzuTeisei on rows 1 to 4,
            /// GenpinShori on rows 6 to 9, and ShijiNaiyo on rows 11 to 20.
            /// </summary>
            ShijishoNo = 0,
            Koban = 8,
            /// <summary>
            /// MeisaiStart (10) has no column member of the same name. It gives the row where the
            /// detail section begins, two rows below Koban at row 8.
            /// </summary>
            MeisaiStart = 10,
            /// <summary>
            /// Values repeat here too. KanrenShijishoNo2 and HakkoRiyu are both 2, and DaisuD to
            /// DaisuA are all 6, so a row identifies an item only together with its column.
            /// </summary>
            KanrenShijishoNo1 = 1,
            KanrenShijishoNo2 = 2,
            HakkoRiyu = 2,
            Jisshi = 4,
            BadCode = 3,
            BuhinhyoNo = 4,
            DaisuD = 6,
            DaisuC = 6,
            DaisuB = 6,
            DaisuA = 6,
            Biko = 5,
            HaifusakiHikae = 27,
            HaifusakiKomu = 28,
            HaifusakiSeisaku = 29,
            HaifusakiHinsho = 30,
            HaifusakiShizai = 31,
            /// <summary>
            /// Distribution rows run from 27 to 31 and then jump to 33 for HaifusakiService; no
            /// member of this enum names row 32.
            /// </summary>
            HaifusakiService = 33,
            GenzuTeiseiZumi = 1,
            GenzuTeiseiMi = 2,
            GenzuTeiseiHuyou = 3,
            GenzuTeiseiHikaeZumi = 4,
            GenpinShoriShiyo = 6,
            GenpinShoriHaikyaku = 7,
            GenpinShoriRyuuyo = 8,
            GenpinShoriHokan = 9,
            ShijiNaiyoTehai = 11,
            ShijiNaiyoKumitate = 12,
            ShijiNaiyoZutei = 13,
            ShijiNaiyoTeisei = 14,
            ShijiNaiyoKounyu = 15,
            ShijiNaiyoShiken = 16,
            ShijiNaiyoHikiate = 17,
            ShijiNaiyoFurikae = 18,
            ShijiNaiyoTuikakou = 19,
            ShijiNaiyoShukkoReinyu = 20
        }

        /// <summary>
        /// Strings follow the FileDialog.Filter format: description and pattern alternate,
        /// separated by '|', and patterns within one choice are separated by ';'. XLSX_ALL and
        /// XLS_XLSX_ALL each offer two choices, Excel first and all files second, while XLS_XLSX,
        /// CSV and XLS each offer one.
        /// </summary>
        private static class FILE_FILTER
        {
            public const string XLSX_ALL = "Excelブック(*.xlsx)|*.xlsx|すべてのファイル(*.*)|*.*";
            public const string XLS_XLSX_ALL = "Excelブック(*.xls;*.xlsx)|*.xls;*.xlsx|すべてのファイル(*.*)|*.*";
            public const string XLS_XLSX = "Excelブック(*.xls;*.xlsx)|*.xls;*.xlsx";
            public const string CSV = "CSVファイル|*.csv";
            public const string XLS = "Excelブック(*.xls)|*.xls";
        }

        /// <summary>
        /// Title strings shown on the open and save dialogs.
        /// </summary>
        private static class FILE_DIALOG_TITLE
        {
            public const string SELECT_SAVE_FILE = "保存先のファイルを選択してください";
            public const string SELECT_OPEN_FILE = "開くファイルを選択してください";
            public const string SELECT_OPEN_FILE_CSV = "csvファイルを選択してください";
            public const string SELECT_OPEN_FILE_SIJISHO = "指示書ファイルを選択してください";
        }

        private enum FILE_DOWNLOAD_REQUEST_PARAMETERS
        {
            /// <summary>
            /// 処理区分
            /// </summary>
            ProcType,

            /// <summary>
            /// 処理名
            /// </summary>
            ProcName,

            /// <summary>
            /// 配布ファイル名
            /// </summary>
            FILE_NAME,

            /// <summary>
            /// ダウンロードファイル名
            /// </summary>
            DISPLAY_NAME
        }

        /// <summary>
        /// IDs are stored as the strings "1" to "5", so they are compared as text, not as int.
        /// </summary>
        private static class FILE_ID
        {
            public const string ONE = "1";
            public const string TWO = "2";
            public const string THREE = "3";
            public const string FOUR = "4";
            public const string FIVE = "5";
        }

        /// <summary>
        /// Explicit values 0 to 5 let a mode be cast to and from int. SHOKI_HYOUJI (0) is also the
        /// default value of the enum, so a GAMEN_MODE field that was never assigned reads as that
        /// mode.
        /// </summary>
        private enum GAMEN_MODE
        {
            SHOKI_HYOUJI = 0,
            SAIBAN_ZUMI = 1,
            TOUROKU_ZUMI = 2,
            SHOUNIN_CHU = 3,
            SHOUNIN_ZUMI = 4,
            SANSHO = 5
        }

        /// <summary>
        /// FILE_NAME has ordinal 0 and FILE_PATH has ordinal 1.
        /// </summary>
        private enum COLUMNS_CMB_TEMPLETE_FILE
        {
            FILE_NAME,
            FILE_PATH
        }

        /// <summary>
        /// Some label texts repeat. BIKO and MEISAI_BIKO are both "【備考】", and DAISU_D to DAISU_A
        /// equal MEISAI_D to MEISAI_A, so the label text alone does not tell which of these
        /// constants it belongs to.
        /// </summary>
        private static class CSV_ITEM_NAME
        {
            public const string TITLE = "指示書CSVデータ";
            public const string SHIJISHONO = "【指示書番号】";
            public const string SEIHIN_KBN = "【製品区分】";
            public const string BUNSHO_CODE = "【文書種類】";
            public const string SAKUBAN = "【作番】";
            public const string MAGOBAN = "【孫番】";
            public const string HAKKO_NAME = "【発行者】";
            public const string HAKKO_RIYU = "【発行理由】";
            public const string KANREN_SHIJISHONO_1 = "【関連指示書No1】";
            public const string KANREN_SHIJISHONO_2 = "【関連指示書No2】";
            public const string KANREN_SHIJISHONO_3 = "【関連指示書No3】";
            public const string JISSHI = "【空港名】";
            public const string BAD_CODE = "【不良コード】";
            public const string BUHINHYO_NO = "【部品表番号】";
            public const string BIKO = "【備考】";
            public const string KIBO_NOKI = "【希望納期】";
            public const string GENZU_TEISEI = "【原図訂正】";
            public const string GENZU_TEISEI_SUMI = "【済】";
            public const string GENZU_TEISEI_MI = "【未済】";
            public const string GENZU_TEISEI_FUYO = "【不要】";
            public const string GENZU_TEISEI_HIKAESUMI = "【控済】";

            public const string DAISU = "【台数】";
            public const string DAISU_D = "【D】";
            public const string DAISU_C = "【C】";
            public const string DAISU_B = "【B】";
            public const string DAISU_A = "【A】";

            public const string HAIFU = "【配布先】";
            public const string HAIFU_HIKAE = "【(控)】";
            public const string HAIFU_KOMU = "【工務】";
            public const string HAIFU_SEISAKU = "【制作】";
            public const string HAIFU_HINSHO = "【品証】";
            public const string HAIFU_SHIZAI = "【資材】";
            public const string HAIFU_SERVICE = "【サービス】";

            /// <summary>
            /// HAIFU_SEIGI and HAIFU_SAP have no row or column in ExcelSenIgaiRow or
            /// ExcelSenIgaiColumn, unlike the six distribution targets above.
            /// </summary>
            public const string HAIFU_SEIGI = "【生技】";
            public const string HAIFU_SAP = "【SAP】";
            public const string MEISAI_D = "【D】";
            public const string MEISAI_C = "【C】";
            public const string MEISAI_B = "【B】";
            public const string MEISAI_A = "【A】";
            public const string MEISAI_CODE = "【コード】";
            public const string MEISAI_ZUBAN = "【型番】";
            public const string MEISAI_KAITEI_NO = "【改訂番号】";
            public const string MEISAI_SAGYO = "【作業】";
            public const string MEISAI_HINMEI = "【品名】";
            public const string MEISAI_ZAISHITSU = "【材質】";
            public const string MEISAI_BIKO = "【備考】";
            public const string MEISAI_ROW_DEL_FLG = "【行削除】";
            public const string MEISAI_ROW_ADD_FLG = "【行追加】";
            public const string MEISAI_SOZAI = "【質量_素材】";
            public const string MEISAI_SIAGE = "【質量_仕上】";
            public const string MEISAI_TEHAI_TORIKESHI_FLG = "【手配取消】";
            public const string MEISAI_KATASHIKI = "【型式】";
            public const string TOKKIJIKO = "【特記事項】";

            // 2025.07.11) 追加
            public const string MAILE_HAISHIN_GROUP = "【メール配信グループ】";

            // 2025.08.08) 追加
            public const string TEHAI_SHIJI_MAILEHAISHIN = "【手配指示メール配信】";

        }

        /// <summary>
        /// KOMOKU_NAME is set to 0 and the rest follow implicitly, so STATUS_NAME is 1 and
        /// ORDERNOITEMNO is 5.
        /// </summary>
        private enum COLUMNS
        {
            KOMOKU_NAME = 0,
            STATUS_NAME,
            TOROKU_NAME,
            SEIHIN_DAISU,
            SHONIN_DATE,
            ORDERNOITEMNO
        }
        #endregion

        #region メソッド

        #region undoSupportAsync
        /// <summary>
        /// undo処理サポート非同期処理
        /// </summary>           
        private async void undoSupportAsync()
        {
            try
            {
            }
            catch (Exception ex)
            {
                // 共通の例外エラー
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #region btn_AddRow_Click
        /// <summary>
        /// 行追加ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btn_AddRow_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid's DataSource is cast directly to DataTable, so this handler requires
                // the detail grid to be bound to one. After AddEmptyRowMeisaiTable adds the row,
                // the same table is assigned back to DataSource, and then the delete-button check
                // runs.
                DataTable dt = (DataTable)Spr_ShijishoMeisai.DataSource;
                AddEmptyRowMeisaiTable(dt);
                Spr_ShijishoMeisai.DataSource = dt;
                EnableJudgeBtn_DelLastRow();
            }
            catch (Exception ex)
            {
                // 共通の例外エラー
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #region btn_DelLastRow_Click
        /// <summary>
        /// 最終行削除ボタン押下処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btn_DelLastRow_Click(object sender, EventArgs e)
        {
            try
            {
                // The active row index is saved before the table changes and restored at the end,
                // so the cursor returns to the same row index after the removal.
                var activeRow = Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex;
                var dt = (DataTable)Spr_ShijishoMeisai.DataSource;
                // The row to remove is chosen from the sheet's RowCount rather than dt.Rows.Count,
                // so the two counts must match. With 5 rows, delRow is 4 and dt.Rows[4] is
                // removed.
                var rowCount = Spr_ShijishoMeisai.ActiveSheet.RowCount;
                if (rowCount >= 0)
                {
                    // 最終行を削除
                    int delRow = rowCount - 1;
                    DataRow dr = dt.Rows[delRow];
                    dt.Rows.RemoveAt(delRow);
                    // If the removal empties the table, one empty row is added back and the table
                    // is rebound, so this handler never leaves the detail table with zero rows.
                    if (dt.Rows.Count == 0)
                    {
                        AddEmptyRowMeisaiTable(dt);
                        Spr_ShijishoMeisai.DataSource = dt;
                    }
                }
                Spr_ShijishoMeisai.ActiveSheet.ActiveRowIndex = activeRow;
                // This check runs after each add in btn_AddRow_Click and each delete here, so it
                // always sees the row count as it stands after the change.
                EnableJudgeBtn_DelLastRow();
            }
            catch (Exception ex)
            {
                // 共通の例外エラー
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #region Txt_KanrenShijishoNo1_TextChanged
        /// <summary>
        /// 【関連指示書No1】テキスト変更処理(大文字変換)
        /// </summary>	
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベントハンドラ</param>
        private async void Txt_KanrenShijishoNo1_TextChanged(object sender, EventArgs e)
        {
            // Assigning Text inside its own TextChanged handler raises the handler again; on that
            // second pass the text is already upper case, so ToUpper returns the same string.
            // String.ToUpper uses the current culture. The same applies to the three handlers
            // below.
            try
            {
                //大文字へ変換
                Txt_KanrenShijishoNo1.Text = Txt_KanrenShijishoNo1.Text.ToUpper();
            }
            catch (Exception ex)
            {
                // 共通の例外エラー
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #region Txt_KanrenShijishoNo2_TextChanged
        /// <summary>
        /// 【関連指示書No2】テキスト変更処理(大文字変換)
        /// </summary>	
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベントハンドラ</param>
        private async void Txt_KanrenShijishoNo2_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //大文字へ変換
                Txt_KanrenShijishoNo2.Text = Txt_KanrenShijishoNo2.Text.ToUpper();
            }
            catch (Exception ex)
            {
                // 共通の例外エラー
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #region Txt_KanrenShijishoNo3_TextChanged
        /// <summary>
        /// 【関連指示書No3】テキスト変更処理(大文字変換)
        /// </summary>	
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベントハンドラ</param>
        private async void Txt_KanrenShijishoNo3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //大文字へ変換
                Txt_KanrenShijishoNo3.Text = Txt_KanrenShijishoNo3.Text.ToUpper();
            }
            catch (Exception ex)
            {
                // 共通の例外エラー
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #region Txt_ShijishoNoYobidashi_TextChanged
        /// <summary>
        /// 【指示書番号：呼出元】テキスト変更処理(大文字変換)
        /// </summary>	
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベントハンドラ</param>
        private async void Txt_ShijishoNoYobidashi_TextChanged(object sender, EventArgs e)
        {
            try
            {
                //大文字へ変換
                Txt_ShijishoNoYobidashi.Text = Txt_ShijishoNoYobidashi.Text.ToUpper();	
            }
            catch (Exception ex)
            {
                // 共通の例外エラー
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #region Img_Tokki_Click
        /// <summary>
        /// 【特記事項】Img押下処理(-/+ボタン、テキストボックス表示・非表示)
        /// </summary>	
        /// <param name="sender">イベントハンドラ</param>
        /// <param name="e">イベントハンドラ</param>
        private async void Img_Tokki_Click(object sender, EventArgs e)
        {
            // Image == ImgPlus is a reference comparison, because Image does not overload ==. The
            // first branch runs only when Img_Tokki.Image holds that exact ImgPlus object. Any
            // other image, even one loaded separately from the same source, falls to the else
            // branch, which hides Txt_Tokki and sets ImgPlus.
            try
            {
                //-/+ボタンの切り替え
                if (Img_Tokki.Image == ImgPlus)
                {
                    //テキストボックス表示
                    Txt_Tokki.Visible = true;

                    //-ボタンの表示
                    Img_Tokki.Image = ImgMinus;
                }
                //'-'ボタン押下時
                else
                {
                    //テキストボックス非表示
                    Txt_Tokki.Visible = false;

                    //+ボタンの表示
                    Img_Tokki.Image = ImgPlus;
                }
            }
            catch (Exception ex)
            {
                // 共通の例外エラー
                await DmsSendException.doAsync(ex, UserInfo.GetInstance().UserId, Name);
            }
        }
        #endregion

        #endregion
    }
}
