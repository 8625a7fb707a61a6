/*
 * Lists the .tif files in a local folder named by the server as rows of a spreadsheet, lets the
 * user enter a drawing number (図番), attribute values and a numbering date for each row, and
 * uploads each file with its values one request at a time. On load, a GP0004 request returns the
 * folder path and attribute definitions. initSpread then builds the column layout and the backing
 * DataTable, and getFileList adds one row per file and binds the table. Sheet rows and sourceTable
 * rows share indexes, and colIdxList maps each bound column name to its sheet column, so every
 * later step reads cells by name through it. Registering validates the rows that are not
 * cancelled, uploads them through GP0003, deletes the local files and rows that succeeded or were
 * cancelled, and closes with OK once no rows remain; DATA_KBN ("K" or "R") decides the
 * drawing-number length and which columns can be edited, and must be set before the form loads.
 */
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Files;
using DrawingManagementCommon.Zokusei;
using DrawingManagementCommon.Const;
using DrawingManagementCommon.Lang;
using Stec.Common.Exception;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DrawingManagementCommon.Utility;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;
using FarPoint.Win.Spread;
using System;
using DrawingManagementCommon;
using System.IO;
using DrawingManagementCommon.Trans;
using Stec.Common;
using System.Threading.Tasks;
using DrawingManagementCommon.Message;

namespace DrawingManagementParking.Window
{
    public partial class GP0003_DialogRegist : DmsBaseForm
    {
        #region 独自列挙型
        /// <summary>
        /// These names serve both as DataTable column names and as keys in colIdxList. SAIBAN_DATE
        /// gets its column after the attribute columns rather than from listConfAry, and VALUE_LIST
        /// is used only as a key in the upload payload.
        /// </summary>
        private enum COLUMNS
        {
            FILE_NAME_DISP,             // ファイル名
            SUCCESS_FLG,                // 処理状況
            ZUBAN,                      // 図番
            CHECK_LINK,                 // ﾌｧｲﾙ確認
            CANCEL_FLG,                 // 取消(キャンセル)
            SAIBAN_DATE,                // 採番日時
            VALUE_LIST,                 // 属性リスト
        }

        /// <summary>
        /// Indexes into the second dimension of listConfAry. Each row there holds, in this order,
        /// the header label key, the bind column name, the width, the lock flag and the visible
        /// flag.
        /// </summary>
        private enum listConfIdx
        {
            LIST_KOMOKU_NAME,           // 項目名
            LIST_KOMOKU_ID,             // 項目ID
            LIST_WIDTH,                 // 幅
            LIST_LOCK_FLG,              // ロック可否
            LIST_VISIBLE_FLG,           // 表示可否
        }

        /// <summary>
        /// Each member's ToString is used as a request parameter key, so renaming a member changes
        /// the key sent to the server.
        /// </summary>
        private enum JSON_REQ
        {
            LoadType,
            SearchType,
            SaveType,
            FileInfo,
            GroupIdList,
            KomokuIdList,
            ZubanList,
            IsShonin,
            IsCheckout,
            DataKbn,
        }

        /// <summary>
        /// Each member's ToString is used as the response key passed to DeserializeObject.
        /// </summary>
        private enum JSON_RES
        {
            NyukoRegistPath,
            NyukoZokuseiList,
            NeedIdList,
            ZokuseiRecNo,
            ZokuseiRevision,
            GroupIdList,
            KomokuIdList,
            RecordId,
            KaiteiNo,
            MainFileId,
        }

        /// <summary>
        /// ZokuseiKomoku.INPUT_TYPE carries these codes as strings. The code compares them either
        /// through Convert.ToInt32 or by turning the enum value back into a string; for example,
        /// GROUP_BUTTON becomes "7".
        /// </summary>
        private enum INPUT_TYPE_KBN
        {
            TEXT = 1,                   // テキスト
            CALENDAR = 2,               // カレンダー
            SELECT = 3,                 // 選択
            TITLE = 4,                  // 見出し
            NUMBER = 5,                 // 数値
            MULTI = 6,                  // マルチ
            GROUP_BUTTON = 7,           // 手続グループボタン
        }
        #endregion
        #region フィールド
        /// <summary>登録対象フォルダパス</summary>
        private string registFilePath = string.Empty;

        /// <summary>ソーステーブル</summary>
        private DataTable sourceTable;

        /// <summary>属性リスト</summary>
        private List<ZokuseiKomoku> colList;

        /// <summary>必須属性リスト</summary>
        private List<ZokuseiKomoku> needIdList;

        /// <summary>レコード特定属性情報</summary>
        private ZokuseiKomoku zokuseiRecNo = new ZokuseiKomoku();

        /// <summary>改訂記事属性情報</summary>
        private ZokuseiKomoku zokuseiRevision = new ZokuseiKomoku();

        /// <summary>グループIDリスト</summary>
        private Dictionary<string, string> groupIdList;

        /// <summary>項目IDリスト</summary>
        private Dictionary<string, string> komokuIdList;

        /// <summary>列情報</summary>
        private Dictionary<string, int> colIdxList = new Dictionary<string, int>();

        /// <summary>メインシート</summary>
        private DefaultSheetDataModel datamodel;

        /// <summary>入稿 or 改訂</summary>
        public string DATA_KBN;

        /// <summary>列情報[列名,項目名,ID,幅,可_ロック]</summary>
        private readonly string[,] listConfAry = new string[,]
        {
            { TBW_RECORD.RECORD_ID.ToString(),                          TBW_RECORD.RECORD_ID.ToString(),   "0" , "0",  "0"  },
            { TBW_RECORD.KAITEI_NO.ToString(),                          TBW_RECORD.KAITEI_NO.ToString(),   "0" , "0",  "0"  },
            { TBW_FILE.FILE_ID.ToString(),                              TBW_FILE.FILE_ID.ToString(),       "0" , "0",  "0"  },
            { TBW_FILE.BIKO_STR.ToString(),                             TBW_FILE.BIKO_STR.ToString(),      "0" , "0",  "0"  },
            { TBW_FILE.FILE_NAME.ToString(),                            TBW_FILE.FILE_NAME.ToString(),     "0" , "0",  "0"  },
            { TBW_FILE.CREATE_TIMESTAMP.ToString(),                     TBW_FILE.CREATE_TIMESTAMP.ToString(),  "0" , "0",  "0"  },
            { "LOCAL_PATH",                                             "LOCAL_PATH",                      "0"    , "0"  , "0"  },
            { COLUMNS.SUCCESS_FLG.ToString(),                           COLUMNS.SUCCESS_FLG.ToString(),    "0"    , "0"  , "0"  },
            { LabelId.LBL_ID44122.ToString(),                           COLUMNS.FILE_NAME_DISP.ToString(), "100"  , "1"  , "1"  },
            { LabelId.LBL_ID44123.ToString(),                           COLUMNS.ZUBAN.ToString(),          "100"  , "0"  , "1"  },
            { LabelId.LBL_ID40876.ToString(),                           COLUMNS.CHECK_LINK.ToString(),     "60"   , "0"  , "1"  },
            { LabelId.LBL_ID44124.ToString(),                           COLUMNS.CANCEL_FLG.ToString(),     "50"   , "0"  , "1"  },
        };
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GP0003_DialogRegist()
        {
            // DATA_KBN is not read here, so a caller can still set it after construction. It must
            // be set before Load, because initControl and initSpread both read it.
            InitializeComponent();
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GP0003_DialogRegist_Load(object sender, EventArgs e)
        {
            // initControl builds and binds the sheet first. The data model is fetched afterwards,
            // so the handler is attached to the model the active sheet has at that point, and the
            // initial file rows are loaded without going through datamodel_Changed.
            initControl();
            datamodel = (DefaultSheetDataModel)Spr_FileList.ActiveSheet.Models.Data;
            datamodel.Changed += datamodel_Changed;
        }
        #endregion

        #region 初期化
        /// <summary>
        /// 画面情報の表示
        /// </summary>
        private void initControl()
        {
            // The request is disposed at the end of the block, after every response value has been
            // read.
            using (DmsWebRequest request = new DmsWebRequest(this))
            {
                request.WebAPI = WebAPIDefine.GP0004;
                request.ProcName = DmsLanguage.GetText(LabelId.LBL_ID14504);
                request.ProcId = ProcDefine.P001;

                // 入出力パラメータの取得
                request.SetParams(JSON_REQ.LoadType.ToString(), "NYUKO_REGIST");
                // The same DATA_KBN is sent to the server that later decides the column rules, so
                // it must already be set.
                request.SetParams(JSON_REQ.DataKbn.ToString(), DATA_KBN);

                // .Result makes the UI thread wait until the post has finished.
                Task<bool> task = request.DoPostAsync(true);

                if (task.Result == true)
                {
                    // A true result that still carries a message id is handled like a failure. The
                    // register button is disabled and no spread setup runs, so sourceTable stays
                    // unset and colIdxList stays empty.
                    if (!string.IsNullOrWhiteSpace(request.ResMessageId))
                    {
                        // システムが入稿可能な状態でない場合ボタンを抑止
                        Btn_Regist.Enabled = false;
                    }
                    else
                    {
                        // パス、属性リスト、図番属性情報、改訂記号属性情報
                        registFilePath = request.DeserializeObject<string>(JSON_RES.NyukoRegistPath.ToString());
                        // colList drives the attribute columns, the required and length checks,
                        // and the upload payload. needIdList only decides which attributes send a
                        // PRI_KEY value on upload.
                        colList = request.DeserializeObject<List<ZokuseiKomoku>>(JSON_RES.NyukoZokuseiList.ToString());
                        needIdList = request.DeserializeObject<List<ZokuseiKomoku>>(JSON_RES.NeedIdList.ToString());
                        // zokuseiRecNo has to match a colList item by BindColumnName, because
                        // initSpread hides that column and datamodel_Changed finds it through
                        // colIdxList.
                        zokuseiRecNo = request.DeserializeObject<ZokuseiKomoku>(JSON_RES.ZokuseiRecNo.ToString());
                        zokuseiRevision = request.DeserializeObject<ZokuseiKomoku>(JSON_RES.ZokuseiRevision.ToString());
                        // groupIdList and komokuIdList are sent back unchanged with every register
                        // request and every search request.
                        groupIdList = request.DeserializeObject<Dictionary<string, string>>(JSON_RES.GroupIdList.ToString());
                        komokuIdList = request.DeserializeObject<Dictionary<string, string>>(JSON_RES.KomokuIdList.ToString());

                        // 登録対象フォルダ作成
                        if (!Directory.Exists(registFilePath)) Directory.CreateDirectory(registFilePath);

                        // 起動時のファイルリスト表示
                        initSpread();
                        // initSpread has to run first. getFileList writes to the sourceTable
                        // columns and reads colIdxList, and both are created there.
                        getFileList();
                    }
                }
                else
                {
                    // システムが入稿可能な状態でない場合ボタンを抑止
                    Btn_Regist.Enabled = false;
                }
            }
        }
        #endregion

        #region Spread
        /// <summary>
        /// スプレッド初期化
        /// </summary>
        private void initSpread()
        {
            SheetView sheet = Spr_FileList.ActiveSheet;
            // Clears any existing cell contents before the columns are redefined.
            sheet.ClearRange(0, 0, sheet.Rows.Count, sheet.Columns.Count, false);

            // 列・行ヘッダを非表示
            sheet.RowHeader.Visible = false;
            // 列数宣言
            sheet.ColumnCount = listConfAry.GetLength(0);
            // ソート自動生成無効
            sheet.AutoGenerateColumns = false;
            // ソースデータテーブル
            sourceTable = new DataTable();

            // ヘッダーの選択背景色変更
            Spr_FileList.PaintSelectionHeader = false;
            EnhancedColumnHeaderRenderer CustomHeaderRenderer =
                new EnhancedColumnHeaderRenderer(SystemColors.Control,
                    SystemColors.Control,
                    SystemColors.ControlDark,
                    SystemColors.Control,
                    SystemColors.Control,
                    SystemColors.Control,
                    false);
            CustomHeaderRenderer.VisualStyles = FarPoint.Win.VisualStyles.Off;
            sheet.ColumnHeader.DefaultStyle.Renderer = CustomHeaderRenderer;

            // Copy, Paste, Cutのキー上書き
            FarPoint.Win.Spread.InputMap im = Spr_FileList.GetInputMap(InputMapMode.WhenFocused);
            // Copy, cut and paste are mapped to the string variants that skip hidden columns, so
            // the hidden bookkeeping columns are neither copied nor overwritten by a paste.
            // NoHeaders keeps header text out of the clipboard.
            Spr_FileList.ClipboardOptions = ClipboardOptions.NoHeaders;
            im.Put(new Keystroke(Keys.V, Keys.Control), SpreadActions.ClipboardPasteAsStringSkipHidden);
            im.Put(new Keystroke(Keys.C, Keys.Control), SpreadActions.ClipboardCopyAsStringSkipHidden);
            im.Put(new Keystroke(Keys.X, Keys.Control), SpreadActions.ClipboardCutAsStringSkipHidden);

            // 固定項目
            int i = 0;
            // The fixed columns come first, so a row index in listConfAry equals a sheet column
            // index. Columns 0 to 7 are hidden bookkeeping columns, 8 is the locked file name
            // shown to the user, 9 the drawing number, 10 the preview link and 11 the cancel check
            // box. i keeps its value (12) after the loop, so the attribute columns start right
            // after these.
            for (; i < listConfAry.GetLength(0); i++)
            {
                var sysID = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_NAME];
                var sheetID = listConfAry[i, (int)listConfIdx.LIST_KOMOKU_ID];

                // Each fixed column also gets a DataTable column named by its bind name, which
                // BindDataColumn below refers to.
                DataColumn dc = new DataColumn(sheetID);
                dc.DefaultValue = string.Empty;

                sheet.ColumnHeader.Cells[0, i].Text = DmsLanguage.GetText(sysID);
                sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;
                // The hidden columns use width "0". int.Parse throws on a width that is not
                // numeric.
                sheet.SetColumnWidth(i, int.Parse(listConfAry[i, (int)listConfIdx.LIST_WIDTH]));

                if (listConfAry[i, (int)listConfIdx.LIST_VISIBLE_FLG].Equals("0"))
                {
                    sheet.Columns[i].Visible = false;
                }

                // ロック可否
                if (listConfAry[i, (int)listConfIdx.LIST_LOCK_FLG].Equals("1"))
                {
                    sheet.Columns[i].Locked = true;
                }

                // The preview column is left unbound. Its cells receive a per-row hyperlink in
                // getFileList, and its DataTable column exists but stays empty.
                if (COLUMNS.CHECK_LINK.ToString() != sheetID)
                {
                    // ファイルリンク列以外はバインドする
                    sheet.BindDataColumn(i, sheetID);
                }

                if (COLUMNS.CANCEL_FLG.ToString() == sheetID)
                {
                    // 取消フラグ
                    sheet.Columns[i].CellType = new CheckBoxCellType();
                    // The cancel flag is stored as an int that defaults to 0. The code detects a
                    // ticked row by comparing Value.ToString() with "1".
                    dc.DefaultValue = 0;
                    dc.DataType = typeof(int);

                    sheet.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                }
                else if (COLUMNS.ZUBAN.ToString() == sheetID)
                {
                    // 図番
                    TextCellType ztCellType = new TextCellType();
                    // "K" allows up to 7 characters and any other value allows up to 8. This
                    // matches checkZuban, which accepts 6 or 7 bytes for "K" and exactly 8 for
                    // "R". Input is forced to upper case, and the search later matches drawing
                    // numbers by exact string comparison.
                    if (DATA_KBN == "K")
                    {
                        ztCellType.MaxLength = 7;
                    }
                    else
                    {
                        ztCellType.MaxLength = 8;
                    }
                    ztCellType.CharacterCasing = CharacterCasing.Upper;
                    ztCellType.CharacterSet = CharacterSet.AllIME;

                    sheet.Columns[i].CellType = ztCellType;
                }
                else if (COLUMNS.CHECK_LINK.ToString() == sheetID)
                {
                    // ﾌｧｲﾙ確認
                    HyperLinkCellType ccl = new HyperLinkCellType();

                    // This column-level link only sets the icon. getFileList replaces it on each
                    // cell with a link that carries the file path.
                    ccl.BackgroundImage = new FarPoint.Win.Picture(Properties.Resources.preview);
                    ccl.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
                    sheet.Columns[i].CellType = ccl;
                }

                // ソース情報
                sourceTable.Columns.Add(dc);
                // Dictionary.Add throws on a duplicate key, so bind names must be unique across
                // the fixed, attribute and date columns. The dictionary is never cleared, so
                // initSpread can run only once per form instance.
                colIdxList.Add(sheetID, i);
            }

            // 属性情報
            var columnNum = sheet.ColumnCount;
            // Example: with 3 attributes the sheet grows here from 12 to 15 columns. The
            // attributes take columns 12 to 14, and the date column later becomes column 15.
            sheet.ColumnCount = columnNum + colList.Count;

            foreach (ZokuseiKomoku colVal in colList)
            {
                // For multi-value attributes (input type "6"), the select-only flag is overwritten
                // per mode: "1" for "K" and "0" for "R". It is set on the shared list item before
                // inputZokuseiCellType is called on that item, and the change stays in colList for
                // the life of the form.
                if ("6" == colVal.INPUT_TYPE && DATA_KBN == "K")
                {
                    colVal.SELECT_ONLY_FLG = "1";
                }

                if ("6" == colVal.INPUT_TYPE && DATA_KBN == "R")
                {
                    colVal.SELECT_ONLY_FLG = "0";
                }

                // レコード特定属性は強制ビジブルFALSE、ロックON
                if (this.zokuseiRecNo.BindColumnName().Equals(colVal.BindColumnName()))
                {
                    sheet.Columns[i].Visible = false;

                    sheet.Columns[i].Locked = true;
                }

                sheet.ColumnHeader.Cells[0, i].Text = colVal.ColumnHeaderName();
                sheet.Columns[i].CellType = colVal.inputZokuseiCellType();
                sheet.SetColumnWidth(i, 100);
                sheet.BindDataColumn(i, colVal.BindColumnName());
                sheet.ColumnHeader.Cells[0, i].HorizontalAlignment = CellHorizontalAlignment.Left;

                // The IME is switched on only for "1". Any other non-null value switches it off,
                // and null leaves the column at its default.
                if (colVal.IME_MODE != null)
                {
                    sheet.Columns[i].ImeMode = colVal.IME_MODE.Equals("1") ? System.Windows.Forms.ImeMode.On : System.Windows.Forms.ImeMode.Off;
                }

                DataColumn dc = new DataColumn(colVal.BindColumnName());
                dc.DefaultValue = string.Empty;
                sourceTable.Columns.Add(dc);

                colIdxList.Add(colVal.BindColumnName(), i);

                // In "R" mode, every attribute column except the one whose item ID is REC_NO is
                // locked against user edits.
                if (DATA_KBN == "R" && colVal.ZOKUSEI_KOMOKU_ID != "REC_NO")
                {
                    sheet.Columns[i].Locked = true;
                }

                i++;
            }

            // 採番日時
            var columnNum2 = sheet.ColumnCount;
            sheet.ColumnCount = columnNum2 + 1;

            var sheetSaibanDate = COLUMNS.SAIBAN_DATE.ToString();

            DataColumn saibanDt = new DataColumn();
            // The date column is described by a local ZokuseiKomoku (calendar type "2", format
            // yyyy/MM/dd, required) only to build its header and cell type. It is not part of
            // colList, so checkSpreadRequired and the upload read it separately.
            ZokuseiKomoku saisbanZo = new ZokuseiKomoku
            {
                ZOKUSEI_KOMOKU_NAME = DmsLanguage.GetText(LabelId.LBL_ID44054),
                INPUT_TYPE = "2",
                INPUT_FORM = "yyyy/MM/dd",
                MUST_INPUT_FLG = "1",
            };

            saibanDt = new DataColumn(sheetSaibanDate);
            saibanDt.DefaultValue = string.Empty;
            sheet.ColumnHeader.Cells[0, i].Text = saisbanZo.ColumnHeaderName();
            sheet.Columns[i].CellType = saisbanZo.inputZokuseiCellType();
            sheet.SetColumnWidth(i, 100);
            sheet.BindDataColumn(i, sheetSaibanDate);
            sourceTable.Columns.Add(saibanDt);

            colIdxList.Add(sheetSaibanDate, i);

            // In "R" mode the date column is locked as well.
            if (DATA_KBN == "R")
            {
                sheet.Columns[i].Locked = true;
            }
        }

        /// <summary>
        /// フォルダ内部ファイル取得
        /// </summary>
        private void getFileList()
        {
            // initControl creates the folder beforehand, so it exists here. Only files at the top
            // level of the folder are listed.
            DirectoryInfo di = new DirectoryInfo(registFilePath);
            FileInfo[] fiArr = di.GetFiles("*.tif", SearchOption.TopDirectoryOnly);

            foreach (FileInfo fi in fiArr)
            {
                DataRow dr = sourceTable.NewRow();

                // 画像表示(拡張子を除滅させる)
                dr[TBW_FILE.FILE_NAME.ToString()] = Path.GetFileNameWithoutExtension(fi.FullName);
                // Example for "A001.tif": FILE_NAME gets "A001" and the CREATE_TIMESTAMP column
                // receives the extension ".tif". deleteRow later rebuilds the file name by joining
                // these two values.
                dr[TBW_FILE.CREATE_TIMESTAMP.ToString()] = fi.Extension;

                // ファイル確認を押下した時のパスを保持するカラム2個の生成
                dr[COLUMNS.FILE_NAME_DISP.ToString()] = fi.Name;
                // FILE_NAME_DISP keeps "A001.tif" and LOCAL_PATH keeps the full path. The whole
                // row is handed to DmsFileUploadItem at upload time.
                dr["LOCAL_PATH"] = fi.FullName;
                sourceTable.Rows.Add(dr);
            }

            var sheet = Spr_FileList.ActiveSheet;
            // Binding makes sheet row i correspond to sourceTable row i. Later loops rely on this
            // alignment, and sorting is turned off on the control.
            sheet.DataSource = sourceTable;

            // Each cell needs its own link type because each row has its own path, for example
            // registFilePath\A001.tif. The links are set after binding so that the rows exist.
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                HyperLinkCellType ccl = new HyperLinkCellType();
                ccl.BackgroundImage = new FarPoint.Win.Picture(Properties.Resources.preview);
                ccl.BackgroundImage.AlignHorz = FarPoint.Win.HorizontalAlignment.Center;
                ccl.Link = Path.Combine(registFilePath, sourceTable.Rows[i][COLUMNS.FILE_NAME_DISP.ToString()].ToString());

                sheet.Cells[i, colIdxList[COLUMNS.CHECK_LINK.ToString()]].CellType = ccl;
            }
        }

        /// <summary>
        /// チェックのついている行を削除
        /// </summary>
        private void deleteRow()
        {
            List<DataRow> deleteRows = new List<DataRow>();
            // Rows are collected first and removed after the loop, because removing from
            // sourceTable.Rows while enumerating it would throw.
            foreach (DataRow row in sourceTable.Rows)
            {
                // A row is removed when it uploaded successfully or carries the cancel flag,
                // whether the user ticked it or the server answered ES0008. The file is deleted
                // before the row. File.Delete does nothing if the file is already gone, but it
                // throws if the file is in use, and then no rows are removed.
                if ("1".Equals(row[COLUMNS.SUCCESS_FLG.ToString()].ToString()) || "1".Equals(row[COLUMNS.CANCEL_FLG.ToString()].ToString()))
                {
                    string target = Path.Combine(registFilePath, row[TBW_FILE.FILE_NAME.ToString()].ToString() + row[TBW_FILE.CREATE_TIMESTAMP.ToString()].ToString());
                    File.Delete(target);
                    deleteRows.Add(row);
                }
            }

            foreach (DataRow deleteRow in deleteRows)
            {
                sourceTable.Rows.Remove(deleteRow);
            }
        }
        #endregion

        #region 入力チェック
        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool checkSpread()
        {
            var result = true;
            var sheet = Spr_FileList.ActiveSheet;

            // 重複図番チェック
            var rows = sourceTable.AsEnumerable().Where(row => row[COLUMNS.CANCEL_FLG.ToString()].ToString() != "1");
            // Rows that are not cancelled are grouped by their drawing-number value, and any group
            // with more than one row counts as a duplicate. Blank values also group together, so
            // two rows with empty numbers fail here before the required check runs. rows is a lazy
            // query and is evaluated again on each Count().
            var dupRows = rows.Select((c, i) => new { Content = c, Index = i }).GroupBy(row => row.Content[COLUMNS.ZUBAN.ToString()]).Where(row => row.Count() > 1);

            if (dupRows.Count() > 0)
            {
                foreach (var dupRow in dupRows)
                {
                    foreach (var dupItem in dupRow.ToDictionary(row => row.Content))
                    {
                        // Each duplicate is found in the sheet by searching for its FILE_NAME
                        // value rather than by its position in the query.
                        var dupIdx = getSpreadRecordRowNo(sheet.Rows.Count, dupItem.Key[TBW_FILE.FILE_NAME.ToString()].ToString());
                        setSpreadErrorColor(sheet, dupIdx, colIdxList[COLUMNS.ZUBAN.ToString()]);
                    }
                }

                // E0027：重複する項目値は入力できません。項目名：%s1
                throw new LogicException("E0027", new string[] { DmsLanguage.GetText(LabelId.LBL_ID44123) });
            }

            // 明細系の基本チェック
            if (rows.Count() == 0)
            {
                // Returns false without an exception when every row is cancelled, and the caller
                // then stops before any upload.
                DMSMessageBox.ShowMessage("E0054");
                return false;
            }

            // Rows are checked in sheet order, and the first failing row ends the check by
            // throwing, so later rows are not coloured. Within that row, every missing required
            // cell is coloured, because checkSpreadRequired keeps going after a failure.
            for (int i = 0; i < sheet.Rows.Count; i++)
            {
                if (sheet.Cells[i, colIdxList[COLUMNS.CANCEL_FLG.ToString()]].Value.ToString() == "1")
                {
                    // チェック済み
                    continue;
                }

                // 必須属性情報
                if (!checkSpreadRequired(i))
                {
                    // E0093：必須項目値を入力してください。
                    // EP0045：必須項目に空欄がないか確認してください。
                    if (DATA_KBN == "R")
                    {
                        // EP0045 is raised for "R" and E0093 for any other mode.
                        throw new LogicException("EP0045");
                    }

                    // 入稿
                    throw new LogicException("E0093");
                }
                // 属性情報チェック
                checkSpreadInput(i);
            }
            // result is never set to false, so a normal return is always true. Failures leave
            // either through exceptions or through the early false return above.
            return result;
        }

        /// <summary>
        /// 指定したIDのレコード行を取得
        /// </summary>
        /// <param name="rowCount"></param>
        /// <param name="recordId"></param>
        /// <returns></returns>
        private int getSpreadRecordRowNo(int rowCount, string recordId)
        {
            int colNo = -1;
            int rowNo = -1;

            // Searches sheet 0, only within the FILE_NAME column, from row 0 to rowCount. rowNo
            // starts at -1 and is returned as Search leaves it.
            Spr_FileList.Search(0, recordId, true, true, true, false,
                            0, colIdxList[TBW_FILE.FILE_NAME.ToString()],
                            rowCount, colIdxList[TBW_FILE.FILE_NAME.ToString()],
                            ref rowNo, ref colNo);
            return rowNo;
        }

        /// <summary>
        /// 必須チェック
        /// </summary>
        /// <param name="aRowIdx"></param>
        /// <returns></returns>
        private bool checkSpreadRequired(int aRowIdx)
        {
            var result = true;
            var str = "";
            int colIdx;

            var sheet = Spr_FileList.ActiveSheet;

            // 図番
            colIdx = colIdxList[COLUMNS.ZUBAN.ToString()];
            str = sheet.Cells[aRowIdx, colIdx].Text;
            // The drawing number is required on every row, whatever colList contains.
            if (string.IsNullOrWhiteSpace(str))
            {
                setSpreadErrorColor(sheet, aRowIdx, colIdx);
                result = false;
            }

            // Only attributes with MUST_INPUT_FLG "1" are checked. Each failing cell is coloured
            // and the loop continues, so every missing value in the row is marked before false is
            // returned.
            foreach (ZokuseiKomoku colVal in colList)
            {
                if (!("1" == colVal.MUST_INPUT_FLG))
                {
                    // オプション属性はスキップ
                    continue;
                }

                // Group-button attributes are skipped before the switch, so Convert.ToInt32 runs
                // only on the remaining items. It throws FormatException for an INPUT_TYPE that is
                // not numeric.
                if (colVal.INPUT_TYPE.Equals(((int)INPUT_TYPE_KBN.GROUP_BUTTON).ToString()))
                {
                    // 手続グループボタンなら帳票ファイルチェックへ
                    continue;
                }
                colIdx = colIdxList[colVal.BindColumnName()];
                switch (Convert.ToInt32(colVal.INPUT_TYPE))
                {
                    case (int)INPUT_TYPE_KBN.TEXT:
                    case (int)INPUT_TYPE_KBN.NUMBER:
                        str = sheet.Cells[aRowIdx, colIdx].Text;
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            setSpreadErrorColor(sheet, aRowIdx, colIdx);
                            result = false;
                        }
                        break;
                    case (int)INPUT_TYPE_KBN.SELECT:
                        str = sheet.Cells[aRowIdx, colIdx].Text;
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            setSpreadErrorColor(sheet, aRowIdx, colIdx);
                            result = false;
                        }
                        break;
                    case (int)INPUT_TYPE_KBN.TITLE:
                        // 見出しはスキップ
                        break;
                    case (int)INPUT_TYPE_KBN.MULTI:
                        // Multi-value cells are read through Value cast to a string instead of
                        // through Text.
                        str = (string)sheet.Cells[aRowIdx, colIdx].Value;
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            setSpreadErrorColor(sheet, aRowIdx, colIdx);
                            result = false;
                        }
                        break;
                    case (int)INPUT_TYPE_KBN.CALENDAR:
                        str = sheet.Cells[aRowIdx, colIdx].Text;
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            setSpreadErrorColor(sheet, aRowIdx, colIdx);
                            result = false;
                        }
                        break;
                    // Input type codes not listed here get no required check.
                    default:
                        break;
                }
            }

            // 採番日時
            colIdx = colIdxList[COLUMNS.SAIBAN_DATE.ToString()];
            // The date column is required on every row, whatever colList contains.
            str = sheet.Cells[aRowIdx, colIdx].Text;
            if (string.IsNullOrWhiteSpace(str))
            {
                setSpreadErrorColor(sheet, aRowIdx, colIdx);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 入力情報の型チェック
        /// </summary>
        /// <param name="aRowIdx"></param>
        private void checkSpreadInput(int aRowIdx)
        {
            var sheet = Spr_FileList.ActiveSheet;

            // checkZuban runs first and throws E0007 on a bad length, so attribute lengths are
            // checked only once the drawing number is valid.
            checkZuban(aRowIdx);

            // Every attribute is checked here, including optional ones.
            foreach (ZokuseiKomoku komoku in colList)
            {
                int colIdx = colIdxList[komoku.BindColumnName()];

                string colName = komoku.ZOKUSEI_KOMOKU_NAME;
                string value = string.Empty;

                var inputType = Convert.ToInt32(komoku.INPUT_TYPE);
                switch (inputType)
                {
                    case (int)INPUT_TYPE_KBN.TEXT:    // テキスト
                    case (int)INPUT_TYPE_KBN.NUMBER:  // 数値
                        value = sheet.Cells[aRowIdx, colIdx].Text;
                        // TEXT uses the attribute's LENGTH as a byte limit, and NUMBER uses a
                        // fixed 1024. Example: with LENGTH 10, a value of 12 bytes raises E0004
                        // with the item name, "10" and "12". StringUtility.GetByteCount does the
                        // byte counting.
                        var maxLength = (inputType == (int)INPUT_TYPE_KBN.TEXT) ? komoku.LENGTH : 1024;

                        if (StringUtility.GetByteCount(value) > maxLength)
                        {
                            setSpreadErrorColor(sheet, aRowIdx, colIdx);
                            // E0004：%s1を入力できるのは%s2バイトまでです。
                            throw new LogicException("E0004", new string[] { colName, maxLength.ToString(), StringUtility.GetByteCount(value).ToString() });
                        }
                        break;
                    default:
                        // 選択とマルチは未チェック
                        break;
                }
            }
        }
        #endregion

        #region 共通
        /// <summary>
        /// 属性情報に応じたセルのカラーリング
        /// </summary>
        /// <param name="sheet"></param>
        /// <param name="rowIdx"></param>
        /// <param name="colIdx"></param>
        private void setSpreadErrorColor(FarPoint.Win.Spread.SheetView sheet, int rowIdx, int colIdx)
        {
            // Only the background changes. resetSpreadErrorColor later finds these cells by
            // comparing against the same colour.
            sheet.Cells[rowIdx, colIdx].BackColor = DmsConstColor.ERROR_BACK_COLOR;
        }

        /// <summary>
        /// スプレッドの背景色を初期化する
        /// </summary>
        /// <param name="sheet"></param>
        private void resetSpreadErrorColor(FarPoint.Win.Spread.SheetView sheet)
        {
            // Every cell is scanned, and only cells with exactly the error colour are reset, so
            // any other background set on a cell is kept.
            for (int i = 0; i < sheet.RowCount; i++)
            {
                for (int j = 0; j < sheet.ColumnCount; j++)
                {
                    if (sheet.Cells[i, j].BackColor == DmsConstColor.ERROR_BACK_COLOR)
                    {
                        sheet.Cells[i, j].ResetBackColor();
                    }
                }
            }
        }

        /// <summary>
        /// 図番チェック
        /// </summary>
        /// <param name="aRowIdx"></param>
        /// <returns></returns>
        private bool checkZuban(int aRowIdx)
        {
            var sheet = Spr_FileList.ActiveSheet;
            int colIdx = colIdxList[COLUMNS.ZUBAN.ToString()];
            // The value is trimmed before it is measured. In "K" mode, "AB1234" is 6 bytes and
            // passes, while "AB12" is 4 bytes and fails. In "R" mode only 8 bytes pass, and for
            // any other DATA_KBN no length fails. Errors are thrown, so the method returns only
            // true.
            var str = sheet.Cells[aRowIdx, colIdx].Text.Trim();

            var len = StringUtility.GetByteCount(str);

            if ((DATA_KBN == "K" && !(len == 6 || len == 7)) || (DATA_KBN == "R" && !(len == 8)))
            {
                setSpreadErrorColor(sheet, aRowIdx, colIdx);
                throw new LogicException("E0007", new string[] { DmsLanguage.GetText(LabelId.LBL_ID44123), "6", "7", len.ToString() });
            }

            return true;
        }
        #endregion

        private void Btn_Regist_Click(object sender, EventArgs e)
        {
            try
            {
                // 背景色の初期化
                var sheet = Spr_FileList.ActiveSheet;
                resetSpreadErrorColor(sheet);

                // Counts the ticked rows. When the count equals the row count, the rows are
                // deleted without any upload; this also happens when the table is empty (0 equals
                // 0), in which case the completion message shows and the dialog closes.
                int cnt = sourceTable.AsEnumerable().Where(row => row[COLUMNS.CANCEL_FLG.ToString()].ToString() == "1").Count();

                if (cnt == sourceTable.Rows.Count)
                {
                    // 削除
                    deleteRow();
                    DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.LBL_ID44013));

                    // If deleteRow removed every row, the dialog closes with OK. Only when some
                    // rows remain does the code fall through to validation.
                    if (sourceTable.Rows.Count == 0)
                    {
                        DialogResult = DialogResult.OK;
                        Close();
                        return;
                    }
                }

                // checkSpread reports most failures by throwing LogicException, which reaches the
                // catch below before any upload starts.
                if (!checkSpread())
                {
                    return;
                }

                // Counts the rows the server accepted or answered with ES0008. It is used only to
                // decide whether to show the completion message.
                int doneCount = 0;

                // One upload request is sent per row that is not cancelled, in sheet order. Rows
                // are not removed inside this loop, so index i keeps pointing at the same sheet
                // row and table row.
                for (int i = 0; i < sheet.Rows.Count; i++)
                {
                    Dictionary<string, object> jsonData = new Dictionary<string, object>();

                    if (sheet.Cells[i, colIdxList[COLUMNS.CANCEL_FLG.ToString()]].Value.ToString() == "1")
                    {
                        // チェック済み
                        continue;
                    }

                    // レコード登録情報
                    jsonData.Add(TBW_RECORD.RECORD_ID.ToString(), string.Empty);                    // record_id
                    // The record ID and revision number are sent empty. The drawing number and the
                    // date are sent as cell text.
                    jsonData.Add(TBW_RECORD.KAITEI_NO.ToString(), string.Empty);                    // kaitei_no
                    jsonData.Add(COLUMNS.ZUBAN.ToString(), sheet.Cells[i, colIdxList[COLUMNS.ZUBAN.ToString()]].Text);
                    jsonData.Add(COLUMNS.SAIBAN_DATE.ToString(), sheet.Cells[i, colIdxList[COLUMNS.SAIBAN_DATE.ToString()]].Text);   // saiban_date

                    // 属性情報リスト(Grid)
                    var zokuseiList = new List<Dictionary<string, object>>();
                    foreach (ZokuseiKomoku komoku in colList)
                    {
                        Dictionary<string, object> zokusei = new Dictionary<string, object>();

                        zokusei.Add(TBW_ZOKUSEI.ZOKUSEI_GROUP_ID.ToString(), komoku.ZOKUSEI_GROUP_ID);  // グループID
                        zokusei.Add(TBW_ZOKUSEI.ZOKUSEI_KOMOKU_ID.ToString(), komoku.ZOKUSEI_KOMOKU_ID);// 属性ID

                        // An attribute sends its raw cell Value as PRI_KEY only when needIdList
                        // has an item with the same BindColumnName, and a null Value becomes "".
                        // All other attributes send an empty PRI_KEY.
                        int priKeyCount = needIdList.Where((row) => row.BindColumnName() == komoku.BindColumnName()).Count();
                        if (priKeyCount > 0)
                        {
                            // 特定必須属性値
                            zokusei.Add(TBW_ZOKUSEI.PRI_KEY.ToString(), sheet.Cells[i, colIdxList[komoku.BindColumnName()]].Value ?? "");
                        }
                        else
                        {
                            zokusei.Add(TBW_ZOKUSEI.PRI_KEY.ToString(), string.Empty);
                        }

                        // VALUE is sent from the cell text, with whitespace-only text replaced by
                        // an empty string.
                        string value = sheet.Cells[i, colIdxList[komoku.BindColumnName()]].Text;
                        if (string.IsNullOrWhiteSpace(value)) value = string.Empty;
                        zokusei.Add(TBW_ZOKUSEI.VALUE.ToString(), value); // 属性値

                        zokuseiList.Add(zokusei);
                    }

                    jsonData.Add(COLUMNS.VALUE_LIST.ToString(), zokuseiList);

                    // IsShonin and IsCheckout carry localized label text, not boolean values.
                    jsonData.Add(JSON_REQ.IsShonin.ToString(), DmsLanguage.GetText(LabelId.LBL_ID47447));
                    jsonData.Add(JSON_REQ.IsCheckout.ToString(), DmsLanguage.GetText(LabelId.LBL_ID51551));

                    using (DmsWebRequest request = new DmsWebRequest(this))
                    {
                        request.WebAPI = WebAPIDefine.GP0003;
                        request.ProcName = DmsLanguage.GetText(LabelId.LBL_ID44013);
                        request.ProcId = ProcDefine.P003;

                        request.SetParams(JSON_REQ.SaveType.ToString(), "NYUKO_REGIST");
                        request.SetParams(JSON_REQ.FileInfo.ToString(), jsonData);
                        request.SetParams(JSON_REQ.GroupIdList.ToString(), groupIdList);
                        request.SetParams(JSON_REQ.KomokuIdList.ToString(), komokuIdList);
                        request.SetParams(JSON_REQ.DataKbn.ToString(), DATA_KBN);

                        List<DmsFileUploadItem> files = new List<DmsFileUploadItem>();
                        var table = (DataTable)Spr_FileList.DataSource;
                        // The uploaded row is taken from the bound DataTable at index i. This
                        // matches sheet row i because sorting is off and rows are removed only
                        // after the loop.
                        var row = table.Rows[i];

                        DmsFileUploadItem addFile = new DmsFileUploadItem(row);

                        // ファイルのアップロード
                        files.Add(addFile);
                        // .Result blocks until the upload has finished.
                        Task<bool> baseTask = request.FileuploadAsync(files, true);

                        if (baseTask.Result == true)
                        {
                            // A message that DmsMessage.IsCanContinu rejects stops every remaining
                            // upload. Rows already handled are still cleaned up by deleteRow
                            // below.
                            if (!DmsMessage.IsCanContinu(request.ResMessageId))
                            {
                                break;
                            }
                            else if (string.IsNullOrWhiteSpace(request.ResMessageId))
                            {
                                // Marks the row as uploaded so deleteRow removes its file.
                                sheet.Cells[i, colIdxList[COLUMNS.SUCCESS_FLG.ToString()]].Text = "1";
                                doneCount = doneCount + 1;
                            }
                            else if (request.ResMessageId == "ES0008")
                            {
                                // ES0008 marks the row as cancelled, so deleteRow removes its file
                                // and row just as it does for a success. Any other message that
                                // allows continuing leaves the row unchanged, and the loop moves
                                // on to the next row.
                                sheet.Cells[i, colIdxList[COLUMNS.CANCEL_FLG.ToString()]].Value = int.Parse("1");
                                doneCount = doneCount + 1;
                            }
                        }
                        else
                        {
                            // A failed request stops the loop in the same way.
                            break;
                        }
                    }
                }

                // This runs even after a break. Successful and cancelled rows are removed, and
                // only failed or unprocessed rows stay listed for another attempt.
                deleteRow();

                if (doneCount != 0)
                {
                    DMSMessageBox.ShowMessage("I0001", DmsLanguage.GetText(LabelId.LBL_ID44013));
                }

                // The dialog closes with OK only once every row is gone. Otherwise it stays open
                // and shows the remaining rows.
                if (sourceTable.Rows.Count == 0)
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
            catch (Exception ex)
            {
                // ShowException shows validation LogicExceptions as well as unexpected errors.
                // Cells coloured by the checks keep their colour until the next click resets them.
                ShowException(ex);
            }
        }

        private void Btn_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // On Yes the dialog closes with Cancel, and the files in the folder are left in
                // place.
                DialogResult ret = DMSMessageBox.ShowMessage("Q0002", DmsLanguage.GetText(LabelId.LBL_ID42059), DmsLanguage.GetText(LabelId.LBL_ID11009));
                if (ret == DialogResult.Yes)
                {
                    DialogResult = DialogResult.Cancel;
                    Close();
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        /// <summary>
        /// Only changes in the drawing-number column are handled. Changes in every other column are
        /// ignored, including the writes this handler itself makes to other columns.
        /// </summary>
        private void datamodel_Changed(object sender, SheetDataModelEventArgs e)
        {
            try
            {
                var sheet = Spr_FileList.ActiveSheet;
                int rIdx = e.Row;
                int cIdx = e.Column;

                if (cIdx == colIdxList[COLUMNS.ZUBAN.ToString()])
                {
                    if (DATA_KBN == "R")
                    {
                        // 改訂時は図番を変更すると値をクリアする
                        for (int i = colIdxList[COLUMNS.CANCEL_FLG.ToString()]+1; i < sheet.ColumnCount; i++)
                        {
                            // In "R" mode, changing a drawing number blanks every column to the
                            // right of the cancel flag in that row, which covers all attribute
                            // columns and the date column. For example, with 3 attributes these
                            // are columns 12 to 15.
                            sheet.Cells[rIdx, i].Text = "";
                        }
                    }
                    // レコード特定属性に図番を反映
                    var rStr = sheet.Cells[rIdx, cIdx].Text.Trim();
                    // If the text has leading or trailing spaces, the trimmed text is written
                    // back, which raises this event again. On that second pass the text already
                    // matches, so the else branch runs and copies it. Example: " A001 " is
                    // rewritten as "A001", and the second event copies "A001". In "R" mode the
                    // clearing loop therefore runs on both passes, before the copy.
                    if (sheet.Cells[rIdx, cIdx].Text != rStr)
                    {
                        sheet.Cells[rIdx, cIdx].Text = rStr;
                    }
                    else
                    {
                        // In "R" mode the record-identifying column lies to the right of the
                        // cancel flag and was cleared above. It gets the drawing number back here.
                        sheet.Cells[rIdx, colIdxList[zokuseiRecNo.BindColumnName()]].Text = sheet.Cells[rIdx, cIdx].Text;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }

        private void Btn_ZokuseiSearch_Click(object sender, EventArgs e)
        {
            try
            {
                this.StatusMessage = "";
                var sheet = Spr_FileList.ActiveSheet;

                // Error colours from an earlier register attempt are cleared before the search.
                resetSpreadErrorColor(sheet);

                List<string> zubanlist = new List<string>();
                if (sheet.RowCount == 0)
                {
                    return;
                }

                // 図番取得
                var colIdx = colIdxList[COLUMNS.ZUBAN.ToString()];
                for (int i = 0; i < sheet.RowCount; i++)
                {
                    // Only distinct trimmed drawing numbers with a valid byte length for the mode
                    // are collected. Other values are skipped without any message; for example,
                    // "AB12" is skipped in "K" mode, and a number that appears twice is sent once.
                    var rStr = (sheet.Cells[i, colIdx].Text ?? string.Empty).Trim();
                    var rLen = StringUtility.GetByteCount(rStr);
                    if ((DATA_KBN == "K" && !(rLen == 6 || rLen == 7)) || (DATA_KBN == "R" && !(rLen == 8)))
                    {
                        continue;
                    }
                    if (!zubanlist.Contains(rStr))
                    {
                        zubanlist.Add(rStr);
                    }
                }

                // When there is nothing to search, the method returns without sending a request.
                if (zubanlist.Count == 0) return;

                using (DmsWebRequest request = new DmsWebRequest(this))
                {
                    request.WebAPI = WebAPIDefine.GP0004;
                    request.ProcName = DmsLanguage.GetText(LabelId.LBL_ID14504);
                    request.ProcId = ProcDefine.P004;
                    // 入出力パラメータの取得
                    request.SetParams(JSON_REQ.SearchType.ToString(), "NYUKO_REGIST");
                    // DATA_KBN is not sent with this search.
                    request.SetParams(JSON_REQ.ZubanList.ToString(), zubanlist);
                    request.SetParams(JSON_REQ.GroupIdList.ToString(), groupIdList);
                    request.SetParams(JSON_REQ.KomokuIdList.ToString(), komokuIdList);

                    Task<bool> task = request.DoPostAsync(true);
                    if (task.Result == true)
                    {
                        if (string.IsNullOrWhiteSpace(request.ResMessageId))
                        {
                            // The results come back as a DataTable under the literal key
                            // "ZubanInfo". A non-empty message id leaves the sheet unchanged.
                            var hitDt = request.DeserializeObject<DataTable>("ZubanInfo");
                            foreach (DataRow row in hitDt.Rows)
                            {
                                var getZuban = row[COLUMNS.ZUBAN.ToString()].ToString();         // ＤＢ

                                var getColIdx = colIdxList[COLUMNS.ZUBAN.ToString()];           // 図番列
                                for (int j = 0; j < sheet.RowCount; j++)                        // 図番行
                                {
                                    var cellZuban = (sheet.Cells[j, getColIdx].Text ?? string.Empty).Trim();
                                    // Each result row is applied to every sheet row with the same
                                    // trimmed drawing number, so repeated numbers all receive the
                                    // values. The comparison is exact and case-sensitive.
                                    if (getZuban == cellZuban)
                                    {
                                        foreach (DataColumn colmun in hitDt.Columns)
                                        {
                                            // Only result columns whose names are keys in
                                            // colIdxList are written, and they are written as cell
                                            // text. The lock set in "R" mode is not checked here.
                                            if (colIdxList.ContainsKey(colmun.ColumnName))
                                            {
                                                var getColumnIdx = colIdxList[colmun.ColumnName];
                                                sheet.Cells[j, getColumnIdx].Text = row[colmun].ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowException(ex);
            }
        }
    }
}
