/*
 * Sets up a detail-grid form for one header record: the constructor builds a 37-row column
 * configuration table, stores the header record id, sets initial flags and works out a per-user
 * folder path. The column configuration then drives ComplementMeisaiTable, which adds any
 * configured column missing from a detail DataTable; ComplementTemplateFile does the same for a
 * template table using the names of the COLUMNS_CMB_TEMPLETE_FILE enum. AddEmptyRowMeisaiTable
 * appends a new detail row whose numbers come from the current maxima in the table. It then
 * refreshes the last-row button state and the grid background colours. The completion methods add
 * columns only, so they should run on a table before AddEmptyRowMeisaiTable writes into columns
 * such as the view and sort columns.
 */
using DrawingManagementCommon;
using DrawingManagementCommon.Data;
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Lang;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using Newtonsoft.Json;
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0002_Shijisho : DmsBaseForm
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GP0002_Shijisho(string recordId)
        {
            // Each row holds six strings: a label, the DataTable column name, a numeric string,
            // "0" or "1", an alignment name and "ON" or "OFF". Only index 1, the column name, is
            // read in this file. Column names come from both Const.TBW_SHIJISHO_MEISAI and the
            // form's own SHIJISHO_MEISAI enum. The labels mostly come from LabelId, but
            // HEADER_KAITEI_NO, RECORD_KAITEI_NO and the four UCHISU_*_FLG rows use constants
            // instead. The rows start with D, C, B, A in reverse order, and from RECORD_ID onward
            // every row has "0" as its fourth value.
            this.listConfAry = new string[,]
            {
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG384.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.D.ToString(),
                    "20",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG383.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.C.ToString(),
                    "20",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG382.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.B.ToString(),
                    "20",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG381.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.A.ToString(),
                    "20",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG418.ToString(),
                    SHIJISHO_MEISAI.ZU.ToString(),
                    "30",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG526.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.CODE.ToString(),
                    "50",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG427.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.ZUBAN.ToString(),
                    "100",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG336.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.SAGYO.ToString(),
                    "35",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG202.ToString(),
                    SHIJISHO_MEISAI.ZOKUSEI_KAITEI_NO.ToString(),
                    "35",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG428.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.HINMEI.ToString(),
                    "150",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG429.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.ZAISHITSU.ToString(),
                    "100",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG502.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.KATASHIKI.ToString(),
                    "100",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG363.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.BIKO.ToString(),
                    "100",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG91.ToString(),
                    SHIJISHO_MEISAI.ROW_DEL_FLG_VIEW.ToString(),
                    "50",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG45.ToString(),
                    SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString(),
                    "50",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG477.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.SOZAI.ToString(),
                    "75",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG478.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.SIAGE.ToString(),
                    "75",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "ON"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG479.ToString(),
                    SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG_VIEW.ToString(),
                    "75",
                    "1",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG604.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.RECORD_ID.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    HEADER_KAITEI_NO,
                    Const.TBW_SHIJISHO_MEISAI.SHIJISHO_KAITEI_NO.ToString(),
                    "70",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG605.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG617.ToString(),
                    SHIJISHO_MEISAI.RECORD_ID_MEISAI.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG618.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG619.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG620.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    UCHISU_A_FLG,
                    Const.TBW_SHIJISHO_MEISAI.UCHISU_A_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    UCHISU_B_FLG,
                    Const.TBW_SHIJISHO_MEISAI.UCHISU_B_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    UCHISU_C_FLG,
                    Const.TBW_SHIJISHO_MEISAI.UCHISU_C_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    UCHISU_D_FLG,
                    Const.TBW_SHIJISHO_MEISAI.UCHISU_D_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG621.ToString(),
                    SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG622.ToString(),
                    SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG623.ToString(),
                    Const.TBW_SHIJISHO_MEISAI.BIFUZUMEN_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG625.ToString(),
                    SHIJISHO_MEISAI.DALETE_MARK.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG430.ToString(),
                    SHIJISHO_MEISAI.BUNSHO_SHURUI.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG629.ToString(),
                    SHIJISHO_MEISAI.SECURITY.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    DrawingManagementCommon.Lang.LabelId.LBL_MSG630.ToString(),
                    SHIJISHO_MEISAI.FILE_FLG.ToString(),
                    "100",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                },
                {
                    RECORD_KAITEI_NO,
                    Const.TBW_SHIJISHO_MEISAI.KAITEI_NO.ToString(),
                    "70",
                    "0",
                    HORIZONATAL_ALIGNMENT.LEFT.ToString(),
                    "OFF"
                }
            };
            // The field is cleared before InitializeComponent runs, so the designer code starts
            // from no container.
            this.components = null;
            this.InitializeComponent();
            // The header record id passed by the caller is kept as is; PARAM_ID returns it, and
            // every new detail row copies it into its RECORD_ID column.
            this.recordIdShijishoHeader = recordId;
            // The form starts with the flag at "0", as a string rather than a number.
            this.torikomiZumiFlg = "0";
            // The form starts in the not-numbered state.
            this.isSaiban = false;
            // The path is the private data folder, a separator, the current user id and a trailing
            // separator; for example, folder F and user U give F\U\ on Windows. Because of the
            // trailing separator, a file name can be appended directly and will land inside that
            // user's folder.
            this.consealmentFolder = DrawingManagementCommon.Data.SystemVariable.PrivateDataFileFolder + System.IO.Path.DirectorySeparatorChar.ToString() + DrawingManagementCommon.Data.UserInfo.GetInstance().UserId + System.IO.Path.DirectorySeparatorChar.ToString();
            // A fresh index holder is created for each form instance.
            this.meisaiColumnIndex = new MeisaiColumnIndex();
        }

        /// <summary>
        /// Read-only access to the header record id that was given to the constructor.
        /// </summary>
        public string PARAM_ID
        {
            get
            {
                return this.recordIdShijishoHeader;
            }
        }

        /// <summary>
        /// 明細Tableの不足カラム補完
        /// </summary>
        private void ComplementMeisaiTable(DataTable dataTable)
        {
            // GetLength(0) is the number of configuration rows, which is 37 here, so every
            // configured column is checked.
            for (int i = 0; i < this.listConfAry.GetLength(0); i++)
            {
                // Index 1 of each configuration row is the column name, for example the
                // TBW_SHIJISHO_MEISAI.CODE row yields "CODE".
                string checkColumnName = this.listConfAry[i, 1];
                // Existing columns are left untouched, whatever their type or data. Calling the
                // method again therefore adds nothing new.
                if (!dataTable.Columns.Contains(checkColumnName))
                {
                    // A DataColumn created with only a name has the string type, so added columns
                    // hold text until values are assigned.
                    dataTable.Columns.Add(new DataColumn(checkColumnName));
                }
            }
        }

        /// <summary>
        /// 明細Tableの新しい空行を追加します。
        /// </summary>
        private void AddEmptyRowMeisaiTable(DataTable dataTable)
        {
            // NewRow gives a row with the table's schema that is not yet in the table. The counts
            // and maxima read below therefore still reflect only the existing rows.
            DataRow row = dataTable.NewRow();
            // The table must already contain every column named in this method, for example after
            // ComplementMeisaiTable; assigning to a missing column throws.
            row[Const.TBW_SHIJISHO_MEISAI.RECORD_ID.ToString()] = this.recordIdShijishoHeader;
            // This takes the form's current kaiteiNo at call time, so rows added after it changes
            // carry the new value.
            row[Const.TBW_SHIJISHO_MEISAI.SHIJISHO_KAITEI_NO.ToString()] = this.kaiteiNo;
            // The detail number is one more than what GetMaxValue returns for MEISAI_NO with null
            // as its second argument; a return of 4 gives 5. No empty-table branch applies here,
            // so the first row's number is one more than whatever GetMaxValue returns on an empty
            // table.
            int meisaiNo = GetMaxValue(dataTable, null, Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()) + 1;
            row[Const.TBW_SHIJISHO_MEISAI.MEISAI_NO.ToString()] = meisaiNo;
            // A new row starts as not deleted.
            row[Const.TBW_SHIJISHO_MEISAI.ROW_DEL_FLG.ToString()] = "0";
            // The row is flagged "1" in ROW_ADD_FLG, and the view column shows "*" for it.
            row[Const.TBW_SHIJISHO_MEISAI.ROW_ADD_FLG.ToString()] = "1";
            row[SHIJISHO_MEISAI.ROW_ADD_FLG_VIEW.ToString()] = "*";
            // The new row starts with the TEHAI_TORIKESHI flag at "0".
            row[Const.TBW_SHIJISHO_MEISAI.TEHAI_TORIKESHI_FLG.ToString()] = "0";
            // The row count is taken before Rows.Add, so the very first row takes the initial sort
            // value instead of a computed one.
            if (dataTable.Rows.Count == 0)
            {
                row[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = SORT_NO_GAMEN_INIT_VALUE;
            }
            else
            {
                // Later rows sort after the current highest screen sort number; a return of 7
                // gives 8. Rows added one after another therefore appear in order of addition.
                row[SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()] = GetMaxValue(dataTable, null, SHIJISHO_MEISAI.SORT_NO_GAMEN.ToString()) + 1;
            }
            // The new row starts with ZUBAN_INFO_GET_FLG at "0".
            row[SHIJISHO_MEISAI.ZUBAN_INFO_GET_FLG.ToString()] = "0";
            
            // 明細Tableへ追加
            dataTable.Rows.Add(row);

            // [.][-]ボタン活性化の判定
            this.EnableJudgeBtn_DelLastRow();

            // 対象の行に行背景色を変更する処理
            this.ChangeBackColorMaisaiSpread();
        }

        /// <summary>
        /// テンプレファイルの不足フィールド補完
        /// </summary>
        private void ComplementTemplateFile(DataTable templateFile)
        {
            // Enum.GetNames returns each member name of COLUMNS_CMB_TEMPLETE_FILE as a string in
            // declaration order. Each of those names is required as a column in the template
            // table.
            foreach (String element in Enum.GetNames(typeof(COLUMNS_CMB_TEMPLETE_FILE)))
            {
                // Columns the template table already has are kept as they are, so only missing
                // names are added and repeat calls change nothing.
                if (!templateFile.Columns.Contains(element))
                {
                    // The added columns are untyped string columns. Existing rows get DBNull in
                    // them until values are written.
                    templateFile.Columns.Add(new DataColumn(element));
                }
            }
        }

        /// <summary>
        /// フォーム表示
        /// </summary>
        private async void GP0002_Shijisho_Load(object sender, EventArgs e)
        {
        }
    }
}
