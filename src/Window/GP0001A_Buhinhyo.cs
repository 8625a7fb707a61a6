/*
 * Holds the fields of a WinForms screen for the 部品表 detail list, derived from DmsBaseForm. They
 * cover string constants for Excel, PDF and CSV handling, detail status codes, spread column
 * positions, the two DataTables behind the detail and revision-history grids, the
 * column-definition arrays, and the designer-created controls. The constructor runs
 * InitializeComponent first and only then stores the record ID and record name; PARAM_ID hands the
 * stored ID back unchanged. Status codes are strings: SakuzyoStatus holds "2" and "4",
 * TeiseiStatus holds "1" and "3", so a row in state "0" belongs to neither list. Every colIdx_
 * field starts at -1, a value no spread column can have, so an unresolved position can't be
 * mistaken for column 0.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DGV = FarPoint.Win.Spread.CellType.GeneralCellType;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DrawingManagement.Common;
using DrawingManagement.Form;
using DrawingManagementCommon;
using DrawingManagementCommon.FormControl;
using DrawingManagementParking.Const;
using System.Data;
using System.Drawing;
using DrawingManagementCommon.Lang;
using DrawingManagementCommon.Const;
using System.Windows.Forms.Layout;
using ExcelDataReader;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using DrawingManagementParking.Common;
using DrawingManagementCommon.Data;


namespace DrawingManagementParking.Window
{
    /// <summary>
    /// 部品表（備・別・準）（詳細一覧）
    /// </summary>
    public partial class GP0001A_Buhinhyo : DmsBaseForm
    {
        /// <summary>カラーグレー</summary>
        private Color DEL_BACK_COLOR = Color.Gray;
        /// <summary>カラーホワイト</summary>
        private Color DEL_FORE_COLOR = Color.White;
        /// <summary>カラー（変更）</summary>
        private Color CHANGE_BACK_COLOR = Color.Aquamarine;
        /// <summary>CONST拡張子（.xls）</summary>
        private const string CON_EXCEL_EXTENTION_XLS = ".xls";
        /// <summary>CONST拡張子（.xlsx）</summary>
        private const string CON_EXCEL_EXTENTION_XLSX = ".xlsx";
        /// <summary>CONST拡張子（.pdf）</summary>
        private const string CON_PDF_EXTENTION = ".pdf";

        /// <summary>エクセル図番</summary>
        private const string CON_EXCEL_ZUBAN_M = "M";
        /// <summary>
        /// One-letter string constant paired with CON_EXCEL_ZUBAN_M under the same エクセル図番 heading.
        /// Because it is a string rather than a char, it compares with string values without
        /// conversion, and the comparison is case-sensitive, so "f" would not match.
        /// </summary>
        private const string CON_EXCEL_ZUBAN_F = "F";
        /// <summary>エクセル作業内容</summary>
        private const string CON_EXCEL_SAGYONAIYO = "WORK OUTLINE";
        /// <summary>エクセル記事</summary>
        private const string CON_EXCEL_KIJI = "REMARK";
        /// <summary>エクセル項番</summary>
        private const string CON_EXCEL_KOUBAN = "No.";
        /// <summary>エクセル改訂記号</summary>
        private const string CON_EXCEL_KIGOU = "CHG.\nIDENT.";

        /// <summary>CSVタイトル</summary>
        private const string CON_CSV_TITLE = "部品表データ";
        /// <summary>
        /// CSV label for the management number, declared beside CON_CSV_TITLE. The full-width 【 】
        /// brackets are part of the literal, so any text written or matched against it must keep
        /// them exactly; half-width brackets would not compare equal.
        /// </summary>
        private const string CON_CSV_KANRI_NO = "【管理NO】";

        /// <summary>部品表明細状態（0:編集可）</summary>
        private const string CON_MEISAI_STATUS_ENABLED = "0";
        /// <summary>部品表明細状態（1:変更済）</summary>
        private const string CON_MEISAI_STATUS_CHANGE = "1";
        /// <summary>部品表明細状態（2:削除）</summary>
        private const string CON_MEISAI_STATUS_DELETE = "2";
        /// <summary>部品表明細状態（3:削除変更）</summary>
        private const string CON_MEISAI_STATUS_DELETED_CHANGE = "3";
        /// <summary>部品表明細状態（4:変更削除）</summary>
        private const string CON_MEISAI_STATUS_CHANGED_DELETE = "4";
        /// <summary>部品表明細状態（削除判定）</summary>
        private readonly List<string> SakuzyoStatus = new List<string>() {
            CON_MEISAI_STATUS_DELETE,
            CON_MEISAI_STATUS_CHANGED_DELETE
        };
        /// <summary>部品表明細状態（訂正判定）</summary>
        private readonly List<string> TeiseiStatus = new List<string>() {
            CON_MEISAI_STATUS_CHANGE,
            CON_MEISAI_STATUS_DELETED_CHANGE
        };

        /// <summary>カラム名（Security）</summary>
        private const string CON_COLUMN_SECURITY = "Security";
        /// <summary>カラム名（DocType）</summary>
        private const string CON_COLUMN_DOC_TYPE = "DocType";
        /// <summary>カラム名（Image）</summary>
        private const string CON_COLUMN_IMAGE = "Image";
        /// <summary>スプレッド下部余白</summary>
        private const int splBottomBuffer = 250;
        /// <summary>画面右余白</summary>
        private const int screenRightBuffer = 50;
        /// <summary>コントロール名（数量）</summary>
        private const string CON_CONTROL_SURYO = "SURYO_";
        /// <summary>コントロール名（作業ラベル）</summary>
        private const string CON_CONTROL_LABEL_WORK = "Lbl_Work";
        /// <summary>コントロール名（作業チェック）</summary>
        private const string CON_CONTROL_CHECK_WORK = "Chk_Work";
        /// <summary>コントロール名（作業テキスト）</summary>
        private const string CON_CONTROL_TEXT_WORK = "Txt_Work";
        /// <summary>コントロール名（フラグ）</summary>
        private const string CON_CONTROL_FLG = "_FLG";
        /// <summary>コントロール名（内数）</summary>
        private const string CON_CONTROL_UCHISU = "UCHISU_";
        /// <summary>ヘッダー（製品テキスト）</summary>
        private const string CON_HEADER_SEIHIN_TEXT = "SeihinText";
        /// <summary>カラム名（CopyOrigin）</summary>
        private const string CON_COLUMN_COPY_ORIGIN = "CopyOrigin";
        /// <summary>参照フラグ</summary>
        private const string CON_REF_FLG = "RefFlg";
        /// <summary>ファイルID</summary>
        private const string CON_FILE_ID = "FILE_ID";
        /// <summary>文書種別区分</summary>
        private const string CON_DOC_KIND = "DOC_KIND_KBN";
        /// <summary>参照パス</summary>
        private const string CON_REF_PATH = "RefPath";
        /// <summary>技術区分</summary>
        private const string CON_TECH_KBN = "TECH_KBN";

        /// <summary>カラム位置（組図）</summary>
        private int colIdx_KUMIZU = -1;
        /// <summary>カラム位置（項番）</summary>
        private int colIdx_KOBAN = -1;
        /// <summary>カラム位置（改訂記号）</summary>
        private int colIdx_KAITEI_KIGO = -1;
        /// <summary>カラム位置（工事区分）</summary>
        private int colIdx_KOJI_KBN = -1;
        /// <summary>カラム位置（数量_D）</summary>
        private int colIdx_D = -1;
        /// <summary>カラム位置（数量_C）</summary>
        private int colIdx_C = -1;
        /// <summary>カラム位置（数量_B）</summary>
        private int colIdx_B = -1;
        /// <summary>カラム位置（数量_A）</summary>
        private int colIdx_A = -1;
        /// <summary>カラム位置（Zu）</summary>
        private int colIdx_Zu = -1;
        /// <summary>カラム位置（図番）</summary>
        private int colIdx_Zuban = -1;
        /// <summary>カラム位置（作業）</summary>
        private int colIdx_SAGYO = -1;
        /// <summary>カラム位置（部品名）</summary>
        private int colIdx_BUHIN = -1;
        /// <summary>カラム位置（材質）</summary>
        private int colIdx_ZAISHITSU = -1;
        /// <summary>カラム位置（寸法）</summary>
        private int colIdx_SOZAI_SUNPOU = -1;
        /// <summary>カラム位置（備考）</summary>
        private int colIdx_BIKOU = -1;
        /// <summary>カラム位置（明細ID）</summary>
        private int colIdx_MEISAI_ID = -1;
        /// <summary>カラム位置（明細状態）</summary>
        private int colIdx_MEISAI_STATUS = -1;
        /// <summary>カラム位置（記録ID）</summary>
        private int colIdx_RECORD_ID = -1;
        /// <summary>カラム位置（改訂NO）</summary>
        private int colIdx_KAITEI_NO = -1;
        /// <summary>カラム位置（フラグ）</summary>
        private int colIdx_FILE_FLG = -1;
        /// <summary>カラム位置（機密クラシス）</summary>
        private int colIdx_SECURITY = -1;
        /// <summary>カラム位置（文書区分）</summary>
        private int colIdx_DOCTYPE = -1;
        /// <summary>カラム位置（CopyOrigin）</summary>
        private int colIdx_COPY_ORIGIN = -1;

        /// <summary>カラム位置（改訂NO）</summary>
        private int colIdx_Kaitei_No = -1;
        /// <summary>カラム位置（明細ID）</summary>
        private int colIdx_Kaitei_Meisai_ID = -1;
        /// <summary>カラム位置（改訂記号）</summary>
        private int colIdx_Kaitei_kaitei_Kigou = -1;
        /// <summary>カラム位置（来歴）</summary>
        private int colIdx_Kaitei_Raireki = -1;
        /// <summary>カラム位置（指示書NO）</summary>
        private int colIdx_Kaitei_Shijisho = -1;
        /// <summary>カラム位置（実施号機）</summary>
        private int colIdx_Kaitei_Jisshi = -1;
        /// <summary>カラム位置（訂正日付）</summary>
        private int colIdx_Kaitei_Date = -1;
        /// <summary>カラム位置（訂正者名）</summary>
        private int colIdx_Kaitei_Name = -1;
        /// <summary>カラム位置（審査状況）</summary>
        private int colIdx_Kaitei_Status = -1;

        /// <summary>画面情報（部品表明細一覧）</summary>
        private DataTable recordList = new DataTable();
        /// <summary>画面情報（改訂履歴）</summary>
        private DataTable recordListKaitei = new DataTable();
        /// <summary>プレビュー：ReadOnlyモード</summary>
        private bool isReadOnly = true;

        /// <summary>コピー済の取込行アイテムの部品表明細ID</summary>
        private int copyOriginalMeisaiId = -1;
        /// <summary>作業内容－A～Ｄ</summary>
        private List<string> workList = new List<string>() { "A", "B", "C", "D" };
        /// <summary>イメージ（＋）</summary>
        private Image ImgPlus = DrawingManagementParking.Properties.Resources.expand;
        /// <summary>イメージ（－）</summary>
        private Image ImgMinus = DrawingManagementParking.Properties.Resources.collapse;
        /// <summary>付属書類リストの配列</summary>
        string[,] listConfAry = new string[23, 5] {
            {TBW_E_BOM_MEISAI.KUMIZU.ToString()          , TBW_E_BOM_MEISAI.KUMIZU.ToString()        , "10", "0", "0" },
            {TBW_E_BOM_MEISAI.MEISAI_ID.ToString()       , TBW_E_BOM_MEISAI.MEISAI_ID.ToString()     , "99", "0", "0" },
            {LabelId.label0515.ToString()                , TBW_E_BOM_MEISAI.KOBAN.ToString()         , "40", "1", "0" },
            {LabelId.label0206.ToString()                , TBW_E_BOM_MEISAI.KAITEI_KIGO.ToString()   , "80", "1", "0" },
            {LabelId.label0479.ToString()                , TBW_E_BOM_MEISAI.SURYO_D.ToString()       , "30", "1", "0" },
            {LabelId.label0478.ToString()                , TBW_E_BOM_MEISAI.SURYO_C.ToString()       , "30", "1", "0" },
            {LabelId.label0477.ToString()                , TBW_E_BOM_MEISAI.SURYO_B.ToString()       , "30", "1", "0" },
            {LabelId.label0476.ToString()                , TBW_E_BOM_MEISAI.SURYO_A.ToString()       , "30", "1", "0" },
            {LabelId.label0561.ToString()                , TBW_E_BOM_MEISAI.KOJI_KBN.ToString()      , "80", "1", "0" },
            {LabelId.label0519.ToString()                , CON_COLUMN_IMAGE                          , "20", "1", "0" },
            {LabelId.label0562.ToString()                , TBW_E_BOM_MEISAI.ZUBAN.ToString()         ,"120", "1", "0" },
            {LabelId.label0434.ToString()                , TBW_E_BOM_MEISAI.SAGYOU.ToString()        , "40", "1", "0" },
            {LabelId.label0563.ToString()                , TBW_E_BOM_MEISAI.HINMEI.ToString()        ,"120", "1", "1" },
            {LabelId.label0564.ToString()                , TBW_E_BOM_MEISAI.ZAISHITSU.ToString()     , "80", "1", "1" },
            {LabelId.label0565.ToString()                , TBW_E_BOM_MEISAI.SUNPOU.ToString()        ,"150", "1", "1" },
            {LabelId.label0409.ToString()                , TBW_E_BOM_MEISAI.BIKOU.ToString()         ,"200", "1", "1" },
            {TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString()   , TBW_E_BOM_MEISAI.MEISAI_STATUS.ToString() , "99", "0", "0" },
            {TBW_RECORD.RECORD_ID.ToString()             , TBW_RECORD.RECORD_ID.ToString()           , "99", "0", "0" },
            {TBW_RECORD.KAITEI_NO.ToString()             , TBW_RECORD.KAITEI_NO.ToString()           , "99", "0", "0" },
            {CON_COLUMN_SECURITY                         , CON_COLUMN_SECURITY                       , "99", "0", "0" },
            {TBW_RECORD.DOC_TYPE.ToString()              , TBW_RECORD.DOC_TYPE.ToString()            , "99", "0", "0" },
            {CON_COLUMN_DOC_TYPE                         , CON_COLUMN_DOC_TYPE                       , "99", "0", "0" },
            {CON_COLUMN_COPY_ORIGIN                      , CON_COLUMN_COPY_ORIGIN                    , "99", "0", "0" },
        };
        /// <summary>付属書類改訂履歴の配列</summary>
        string[,] listKaiteiAry = new string[9, 5] {
            {TBW_E_BOM_KAITEI.KAITEI_NO.ToString()       , TBW_E_BOM_KAITEI.KAITEI_NO.ToString()     , "99", "0", "0" },
            {TBW_E_BOM_KAITEI.MEISAI_ID.ToString()       , TBW_E_BOM_KAITEI.MEISAI_ID.ToString()     , "99", "0", "0" },
            {LabelId.label0581.ToString()                , TBW_E_BOM_KAITEI.KAITEI_KIGO.ToString()   , "50", "1", "0" },
            {LabelId.label0580.ToString()                , TBW_E_BOM_KAITEI.RAIREKI.ToString()       ,"200", "1", "1" },
            {LabelId.label0551.ToString()                , TBW_E_BOM_KAITEI.SHIJISHO_NO.ToString()   ,"120", "1", "0" },
            {LabelId.label0552.ToString()                , TBW_E_BOM_KAITEI.JISSHI_GOKI.ToString()   ,"120", "1", "1" },
            {LabelId.label0553.ToString()                , TBW_E_BOM_KAITEI.TEISEI_DATE.ToString()   , "80", "1", "0" },
            {LabelId.label0554.ToString()                , TBW_E_BOM_KAITEI.TEISEI_USER_NAME.ToString()  ,"100", "1", "0" },
            {LabelId.label0556.ToString()                , TBW_E_BOM_KAITEI.SINSA_JYOKYO.ToString()  ,"300", "1", "1" },
        };
        /* =====================================
           変数
           =====================================*/
        /// <summary>遷移元情報.レコードID</summary>
        private string receiveRecordId;
        /// <summary>遷移元情報.改訂No</summary>
        private string recordKaiteiNo;
        /// <summary>
        /// Held apart from recordKaiteiNo, so the revision number kept for display is a separate
        /// value from the one received from the calling screen. Like the other string fields in
        /// this block, it is null until something assigns it.
        /// </summary>
        private string displayKaiteiNo;
        /// <summary>遷移元情報.記録名</summary>
        private string recordRecordName;
        /// <summary>コンテキストメニュー：部品表明細</summary>
        private ContextMenuStrip contextMeisai;
        /// <summary>コンテキストメニュー：付属書類改訂履歴</summary>
        private ContextMenuStrip contextKaitei;
        /// <summary>コピー</summary>
        private int currentRowIdx = 0;
        /// <summary>移造製作伝票フラグ</summary>
        private string migrationHeaderFlg = "0";
        /// <summary>参照表示</summary>
        private bool isShow = false;
        /// <summary>流用</summary>
        private bool isRyuyo = false;

        /// <summary>更新ボタンを押されたかどうか</summary>
        private bool isUpdated = false;

        /// <summary>添付保存名</summary>
        private string attachSaveName;
        /// <summary>添付一時名</summary>
        private string attachTempName;
        /// <summary>移造製作伝票ファイルID</summary>
        private string migrationHeaderFileId;

        // プレビューフォルダパス
        private string previewPath = "";

        /// <summary>付属書類リストデータ</summary>
        DataTable uploadFiles = null;

        /// <summary>変換可能な拡張子のリスト</summary>
        private List<string> convExtensions;

        /* =====================================
           コントロール
           =====================================*/
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Designer-created controls start here. As reference fields they are null until assigned,
        /// and in WinForms the designer's InitializeComponent, called first in the constructor, is
        /// what sets them. No code may touch them before that call returns.
        /// </summary>
        private DmsLabel Lbl_Zuban;
        private DmsLabel Lbl_Status;
        private DmsLabel Lbl_KaiteiNo;
        private DmsButton Btn_SaveTemp;
        /// <summary>
        /// PDF preview button, declared next to CON_PDF_EXTENTION and the preview-related fields.
        /// isReadOnly starts as true, so unless something changes it, the preview mode begins
        /// read-only.
        /// </summary>
        private DmsButton Btn_PDFPreview;
        private DmsButton Btn_CheckIn;
        private DmsLabel Lbl_Seihin;
        /// <summary>
        /// Product combo box, declared beside the CON_HEADER_SEIHIN_TEXT name constant
        /// "SeihinText". A control looked up by that name finds only one whose Name matches the
        /// string exactly.
        /// </summary>
        private DmsComboBox Cmb_Seihin;
        private DmsLabel Lbl_Hinmei;
        private DmsTextBox Txt_Hinmei;
        private DmsTextBox Txt_Katashiki;
        private DmsLabel Lbl_Katashiki;
        private DmsButton Btn_Saiban;
        private PictureBox imgImport;
        /// <summary>
        /// Main detail spread, whose sheet is held separately in Spr_Result_Sheet1. listConfAry has
        /// 23 rows of five strings each (label key, column key, width, and two "0"/"1" flags). The
        /// colIdx_ fields without a Kaitei prefix are named after those column keys, for example
        /// colIdx_KOBAN for KOBAN with width "40".
        /// </summary>
        private DmsSpread Spr_Result;
        private SheetView Spr_Result_Sheet1;
        private FlowLayoutPanel Lay_Work;
        private PictureBox imgWork;
        /// <summary>
        /// Grid for the work-content entries. workList holds exactly "A" to "D", one letter for
        /// each labelled text pair declared below.
        /// </summary>
        private TableLayoutPanel Lay_WorkCheck;
        /// <summary>
        /// The work controls follow a prefix-plus-letter naming scheme. CON_CONTROL_LABEL_WORK
        /// "Lbl_Work" plus "A" from workList gives "Lbl_WorkA", and CON_CONTROL_TEXT_WORK
        /// "Txt_Work" plus "D" gives "Txt_WorkD". Renaming any of these controls breaks that
        /// correspondence with the constants.
        /// </summary>
        private DmsLabel Lbl_WorkA;
        private DmsTextBox Txt_WorkA;
        private DmsLabel Lbl_WorkB;
        private DmsTextBox Txt_WorkB;
        private DmsLabel Lbl_WorkC;
        private DmsTextBox Txt_WorkC;
        private DmsLabel Lbl_WorkD;
        private DmsTextBox Txt_WorkD;
        /// <summary>
        /// Revision-history area; its header row sits in Lay_KaiteiHeader and its expand/collapse
        /// picture in imgKaitei. ImgPlus and ImgMinus are loaded from the project resources once,
        /// when the form is constructed.
        /// </summary>
        private TableLayoutPanel Lay_Kaitei;
        private PictureBox imgKaitei;
        private DmsLabel Lbl_Import;
        private DmsLabel Lbl_Kaitei;
        /// <summary>
        /// Revision-history spread, the 改訂 counterpart of Spr_Result. The colIdx_Kaitei_ fields and
        /// listKaiteiAry, which has 9 rows against listConfAry's 23, are named after its columns,
        /// for example TEISEI_DATE with width "80". Its backing table is recordListKaitei, which
        /// starts empty rather than null.
        /// </summary>
        private DmsSpread Spr_Kaitei;
        private SheetView Spr_Kaitei_Sheet1;
        private DmsLabel Lbl_Work;
        private TableLayoutPanel Lay_WorkBase;
        private TableLayoutPanel Lay_KaiteiHeader;
        private TableLayoutPanel Lay_ImportHeader;
        private TableLayoutPanel Lay_WorkHeader;
        private TableLayoutPanel Lay_KijiHeader;
        private DmsLabel Lbl_Kiji;
        private PictureBox imgKiji;
        private TableLayoutPanel Lay_Kiji;
        private DmsTextBox Txt_Kiji;
        /// <summary>
        /// CSV output button. The CSV constants CON_CSV_TITLE and CON_CSV_KANRI_NO are Japanese
        /// literals, so any file using them needs an encoding that can hold those characters.
        /// </summary>
        private DmsButton Btn_OutputCSV;
        private TableLayoutPanel Lay_ImportBase;
        /// <summary>
        /// Excel import button. CON_EXCEL_EXTENTION_XLS and CON_EXCEL_EXTENTION_XLSX name the two
        /// workbook formats, which NPOI reads through HSSF for .xls and XSSF for .xlsx. The header
        /// constant CON_EXCEL_KIGOU embeds a "\n", so it matches only a header cell whose text has
        /// that exact line break.
        /// </summary>
        private DmsButton Btn_ImportExcel;
        private DmsButton Btn_ImportCSV;
        /// <summary>
        /// Button for importing from an instruction document. copyOriginalMeisaiId starts at -1,
        /// outside the range of real detail IDs, so it can be told apart from a copied row's ID.
        /// </summary>
        private DmsButton Btn_ImportShijisho;
        private TableLayoutPanel Lay_Screen;
        private TableLayoutPanel Lay_Header;
        private FlowLayoutPanel Lay_Button;
        private FlowLayoutPanel Lay_Import;
        private TableLayoutPanel Lay_Result;
        private FlowLayoutPanel Lay_Saiban;
        /// <summary>
        /// Row add and last-row delete buttons share the Lbl_RowAddDel caption. currentRowIdx
        /// starts at 0 and is a plain int, so it holds a row position even when the spread is
        /// empty.
        /// </summary>
        private DmsButton Btn_AddRow;
        private DmsButton Btn_DelLastRow;
        private DmsLabel Lbl_RowAddDel;
        private DmsLabel Lbl_DraftingName;
        private DmsLabel Lbl_DraftingDate;
        /// <summary>
        /// Drafting name and date are separate text boxes. A date typed here stays a string until
        /// something parses it, so its format depends on the user.
        /// </summary>
        private DmsTextBox Txt_DraftingName;
        private DmsTextBox Txt_DraftingDate;
        /// <summary>
        /// Reuse button, declared beside the isRyuyo flag. That flag, like isShow and isUpdated,
        /// starts as false.
        /// </summary>
        private DmsButton Btn_Ryuyo;
        private TableLayoutPanel Lay_Main;
        /// <summary>
        /// File-reference button, declared beside the CON_REF_FLG, CON_REF_PATH and CON_FILE_ID
        /// name constants. Those constants are exact column or key names, so a case or spelling
        /// difference in the data makes a lookup by them miss.
        /// </summary>
        private DmsButton Btn_FileReference;
        private DmsLabel Lbl_TempFile;
        /// <summary>
        /// Attached-files control. The uploadFiles table declared above starts as null, unlike
        /// recordList and recordListKaitei, so code reading it must allow for the case where
        /// nothing has been loaded.
        /// </summary>
        private UcUploadAddedFiles ucUploadAddedFiles;
        private DmsLabel Lbl_TechKbn;
        /// <summary>
        /// Technical-category combo box, declared beside CON_TECH_KBN "TECH_KBN"; that string must
        /// match the source column name exactly for a lookup by it to succeed.
        /// </summary>
        private DmsComboBox Cmb_TechKbn;

        /// <summary>
        /// PARAM_ID
        /// </summary>
        public string PARAM_ID => receiveRecordId;

        /* =====================================
           コンストラクタ
           =====================================*/
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="recordId">レコードID</param>
        /// <param name="recordName">記録名</param>
        public GP0001A_Buhinhyo(string recordId, string recordName)
        {

            // WindouzFormデザイナーのサポートに必要
            InitializeComponent();
            // Stored without any check, so PARAM_ID returns exactly what the caller passed,
            // including null or an empty string.
            this.receiveRecordId = recordId;
            // Both assignments come after InitializeComponent, so anything that runs during
            // designer setup still sees receiveRecordId and recordRecordName as null.
            recordRecordName = recordName;
        }
    }
}
