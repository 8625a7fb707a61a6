/*
 * Holds the fixed lookup tables, working state and control fields of a copy-request form built on
 * DmsBaseForm, plus the constructor that receives the record, work, order and product values it is
 * opened with. Instance field initializers run before the constructor body, so every table and
 * default below exists once the constructor runs. The constructor first calls the designer-style
 * InitializeComponent and then stores its arguments, turning null into an empty string for three
 * of them but not for the product value or the distribution array. The dictionaries and the string
 * grid are read-only references whose contents are fixed here.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DrawingManagementParking.Window
{
    public partial class GP0003_CopyRequest : global::DrawingManagementCommon.FormControl.DmsBaseForm
    {
        /// <summary>
        /// Maps each document type name to a two-digit, zero-padded code from "01" to "16". The
        /// padding keeps text ordering equal to numeric ordering: "09" sorts before "10", whereas
        /// "9" would sort after "10". Lookups use the default ordinal comparer, so keys with
        /// full-width brackets such as the two 定形外 entries must match character for character. The
        /// indexer throws KeyNotFoundException for an unknown name, while TryGetValue returns
        /// false.
        /// </summary>
        private readonly Dictionary<string, string> DOC_SORT_KEY_LIST = new Dictionary<string, string>{
            { "指示書", "01" },
            { "部品表", "02" },
            { "A1図面", "03" },
            { "A2図面", "04" },
            { "A3図面", "05" },
            { "A4図面", "06" },
            { "仕様書", "07" },
            { "定形外（A3以下）", "08" },
            { "定形外（A1以下）", "09" },
            { "部品カタログ", "10" },
            { "メモ代わり文書(月報他)", "11" },
            { "技術計算書・技術資料", "12" },
            { "技術報告書", "13" },
            { "技術連絡票", "14" },
            { "議事録・報告書", "15" },
            { "その他", "16" },
        };

        /// <summary>
        /// Maps seven two-letter department codes to LabelId members. The same codes (DS, EN, MT,
        /// PD, QA, SV, PT) appear as the suffixes of the Txt_All*, Txt_Origin*, Txt_Inst*,
        /// Txt_Assem*, Txt_BoM* and Txt_Add* text box fields. Keys are case-sensitive, so "ds"
        /// finds nothing.
        /// </summary>
        private readonly Dictionary<string, global::DrawingManagementCommon.Lang.LabelId> LABEL_DEP = new Dictionary<string, global::DrawingManagementCommon.Lang.LabelId>
        {
            { "DS", global::DrawingManagementCommon.Lang.LabelId.DESIGN },
            { "EN", global::DrawingManagementCommon.Lang.LabelId.ENGINEER },
            { "MT", global::DrawingManagementCommon.Lang.LabelId.MATERIALS },
            { "PD", global::DrawingManagementCommon.Lang.LabelId.PRODUCTION },
            { "QA", global::DrawingManagementCommon.Lang.LabelId.QA },
            { "SV", global::DrawingManagementCommon.Lang.LabelId.SERVICE },
            { "PT", global::DrawingManagementCommon.Lang.LabelId.PRODUCTION_TECNICAL_MANAGEMENT_DEPARTMENT },
        };

        /// <summary>
        /// Maps six distribution-type keys to LabelId members. The keys (All, Origin, Inst, Assem,
        /// BoM, Add) match the prefixes of the Txt_ count fields, so with the seven department
        /// codes above they span a 6 by 7 set of per-department boxes, each row also having a
        /// *Total box.
        /// </summary>
        private readonly Dictionary<string, global::DrawingManagementCommon.Lang.LabelId> LABEL_HAIFU_TYPE = new Dictionary<string, global::DrawingManagementCommon.Lang.LabelId>
        {
            { "All", global::DrawingManagementCommon.Lang.LabelId.ALL },
            { "Origin", global::DrawingManagementCommon.Lang.LabelId.ORIGIN_ONLY },
            { "Inst", global::DrawingManagementCommon.Lang.LabelId.INST_ONLY },
            { "Assem", global::DrawingManagementCommon.Lang.LabelId.ASSEM_ONLY },
            { "BoM", global::DrawingManagementCommon.Lang.LabelId.BOM_ONLY },
            { "Add", global::DrawingManagementCommon.Lang.LabelId.ADD_ONLY },
        };

        /// <summary>
        /// A rectangular 24 by 5 string grid, one row per detail column, so GetLength(0) is 24 and
        /// GetLength(1) is 5. Every row must keep exactly five entries, or the array initializer
        /// will not compile. The first entry is either a LabelId member name produced by ToString
        /// or a literal Japanese header, so code reading it sees both forms. The second entry is a
        /// COLUMNS_MEISAI_INFO member name. The third entry is a number kept as text, between 50
        /// and 140. The last two entries are "0" or "1". In the fourth entry only the first two
        /// rows hold "0". In the fifth entry the first ten rows, through TECH_KBN, hold "1" and the
        /// remaining fourteen hold "0".
        /// </summary>
        private readonly string[,] listConfAry = new string[,]
        {
            { global::DrawingManagementCommon.Lang.LabelId.DRAW_NO.ToString(),  COLUMNS_MEISAI_INFO.ZUBAN.ToString(),                "140", "0", "1" },
            { global::DrawingManagementCommon.Lang.LabelId.WORK_CD.ToString(),  COLUMNS_MEISAI_INFO.SAGYO.ToString(),                 "50", "0", "1" },
            { global::DrawingManagementCommon.Lang.LabelId.STATUS.ToString(),   COLUMNS_MEISAI_INFO.STATUS.ToString(),                "120", "1", "1" },
            { global::DrawingManagementCommon.Lang.LabelId.HAIFU_KBN.ToString(),COLUMNS_MEISAI_INFO.SHORI_KBN.ToString(),              "100", "1", "1" },
            { global::DrawingManagementCommon.Lang.LabelId.PAPER_SIZE.ToString(),COLUMNS_MEISAI_INFO.PAPER_SIZE.ToString(),            "50", "1", "1" },
            { global::DrawingManagementCommon.Lang.LabelId.SONAE.ToString(),    COLUMNS_MEISAI_INFO.SONAE.ToString(),                  "50", "1", "1" },
            { global::DrawingManagementCommon.Lang.LabelId.HINMEI.ToString(),   COLUMNS_MEISAI_INFO.HINMEI.ToString(),                "120", "1", "1" },
            { global::DrawingManagementCommon.Lang.LabelId.DOCUMENT_TYPE.ToString(),COLUMNS_MEISAI_INFO.DOCUMENT_TYPE.ToString(),     "110", "1", "1" },
            { global::DrawingManagementCommon.Lang.LabelId.DOCUMENT_KBN.ToString(),COLUMNS_MEISAI_INFO.DOCUMENT_KBN.ToString(),       "110", "1", "1" },
            { global::DrawingManagementCommon.Lang.LabelId.TECH_DOCUMENT.ToString(),COLUMNS_MEISAI_INFO.TECH_KBN.ToString(),           "80", "1", "1" },
            { global::DrawingManagementCommon.Lang.LabelId.RECORD_NO.ToString(),COLUMNS_MEISAI_INFO.RECORD_ID.ToString(),              "50", "1", "0" },
            { "改訂No",                                                          COLUMNS_MEISAI_INFO.KAITEI_NO.ToString(),               "50", "1", "0" },
            { "明細No",                                                          COLUMNS_MEISAI_INFO.MEISAI_NO.ToString(),               "50", "1", "0" },
            { "サイズ(原寸)",                                                    COLUMNS_MEISAI_INFO.PAPER_SIZE_DEF.ToString(),          "50", "1", "0" },
            { global::DrawingManagementCommon.Lang.LabelId.LEVEL.ToString(),    COLUMNS_MEISAI_INFO.LEVEL.ToString(),                  "50", "1", "0" },
            { global::DrawingManagementCommon.Lang.LabelId.SORT_KEY.ToString(), COLUMNS_MEISAI_INFO.SORT_KEY.ToString(),               "50", "1", "0" },
            { "親図番",                                                          COLUMNS_MEISAI_INFO.P_ZUBAN.ToString(),                 "50", "1", "0" },
            { "親部表順",                                                        COLUMNS_MEISAI_INFO.P_SORT_KEY.ToString(),              "50", "1", "0" },
            { global::DrawingManagementCommon.Lang.LabelId.SORT_KEY_DOCTYPE.ToString(), COLUMNS_MEISAI_INFO.SORT_KEY_DOCTYPE.ToString(), "50", "1", "0" },
            { "A1枚数",                                                          COLUMNS_MEISAI_INFO.PAGECOUNT_A1.ToString(),            "50", "1", "0" },
            { "A2枚数",                                                          COLUMNS_MEISAI_INFO.PAGECOUNT_A2.ToString(),            "50", "1", "0" },
            { "A3枚数",                                                          COLUMNS_MEISAI_INFO.PAGECOUNT_A3.ToString(),            "50", "1", "0" },
            { "A4枚数",                                                          COLUMNS_MEISAI_INFO.PAGECOUNT_A4.ToString(),            "50", "1", "0" },
            { "合計枚数",                                                        COLUMNS_MEISAI_INFO.PAGECOUNT_TOTAL.ToString(),         "50", "1", "0" },
        };

        /// <summary>
        /// Two fixed values, in-house first and external second, kept in this order in a mutable
        /// List even though the field reference itself cannot be replaced.
        /// </summary>
        private readonly List<string> sonae = new List<string> { "社内", "社外" };
        /// <summary>
        /// Both extensions are lowercase and include the leading dot, the same form
        /// Path.GetExtension returns. An exact string comparison against ".PDF" or ".TIFF" would
        /// not match them.
        /// </summary>
        private const string EXT_PDF = ".pdf";
        private const string EXT_TIFF = ".tif";
        /// <summary>
        /// Expand and collapse images taken from the project resources when each form instance is
        /// constructed. They are instance fields, so every open form holds its own references.
        /// Image implements IDisposable.
        /// </summary>
        private Image ImgPlus = DrawingManagementParking.Properties.Resources.expand;
        private Image ImgMinus = DrawingManagementParking.Properties.Resources.collapse;
        private bool isBtnCompBookBindingEnabled = false;                       // コンパクト製本ボタンの制御に使用、初期は押下不可
        /// <summary>
        /// Set to an empty string by the constructor rather than left null. It is a different field
        /// from _recordID_Shijisho below, despite the similar name and differing capitalisation.
        /// </summary>
        private string _recordId_CopyRequest;
        /// <summary>
        /// Receives the constructor's recordId argument, with null turned into an empty string.
        /// </summary>
        private string _recordID_Shijisho;
        private string _sagyo;
        private string _sakuban;
        /// <summary>
        /// Unlike _sagyo and _sakuban, this value is copied from the constructor without null
        /// handling, so it can be null.
        /// </summary>
        private string _seihinKbn;
        /// <summary>
        /// Holds the caller's array reference, not a copy, so changes the caller makes to that
        /// array later are visible here. It is null whenever the optional argument is omitted.
        /// </summary>
        private int[] _haifuList;
        /// <summary>
        /// Starts false.
        /// </summary>
        private bool isShow = false;
        /// <summary>
        /// These three DataTables and zenkait below start as null. They need an assignment before
        /// any member access, or a NullReferenceException results.
        /// </summary>
        private DataTable productKbnList;
        private DataTable zenkaitiList;
        private DataTable statusKbnList;
        /// <summary>
        /// Left at null, unlike _kaiteiNo and kiboNoki, which start as empty strings.
        /// string.IsNullOrEmpty treats both starting states alike, but a comparison with
        /// string.Empty does not.
        /// </summary>
        private string zenkait;
        /// <summary>
        /// Created at construction, so the header object is never null at first use.
        /// </summary>
        private CopyRequestHeaderInfo header = new CopyRequestHeaderInfo();
        /// <summary>
        /// BindingList raises ListChanged when items are added, removed or reset, which lets bound
        /// consumers react to changes in this list. It starts empty, not null.
        /// </summary>
        private BindingList<CopyRequestMeisaiInfo> meisai = new BindingList<CopyRequestMeisaiInfo>();
        private string _kaiteiNo = string.Empty;
        private string kiboNoki = string.Empty;
        /// <summary>
        /// Starts as an empty string-to-int dictionary. Adding a key that already exists through
        /// Add throws ArgumentException, while assigning through the indexer overwrites the value.
        /// </summary>
        private Dictionary<string, int> colIdxList = new Dictionary<string, int>();
        /// <summary>
        /// Three independent flags, all false at construction.
        /// </summary>
        private bool isGenzukoUser = false;
        private bool isTalrabexPC = false;
        private bool isReadOnlyMode = false;
        /// <summary>
        /// Both dictionaries stay null until assigned, unlike colIdxList, which is created empty.
        /// </summary>
        private Dictionary<string, string> groupIdList;
        private Dictionary<string, string> komokuIdList;
        /// <summary>
        /// Protected rather than private, so derived classes can reach it. It starts as null.
        /// </summary>
        protected ContextMenuStrip context;
        /// <summary>
        /// A two-element array whose elements start as null. Index 0 and index 1 are the only valid
        /// positions; any other index throws IndexOutOfRangeException.
        /// </summary>
        private string[] drawingInfoBefore = new string[2];
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int inputBefore = 0;
        /// <summary>
        /// Starts at MODE.READ_ONLY while isReadOnlyMode starts false. The two are separate fields,
        /// and nothing here keeps them in step.
        /// </summary>
        private MODE gamenMode = MODE.READ_ONLY;
        /// <summary>
        /// Starts at 0.
        /// </summary>
        private int buhyoNum = 0;
        /// <summary>
        /// Starts as an empty string, not null.
        /// </summary>
        private string coUserId = "";
        /// <summary>
        /// Has no access modifier, so it is private like the fields above. It starts false.
        /// </summary>
        bool isUpdated = false;

        /// <summary>
        /// Designer-style container that starts as null. The control fields below are only declared
        /// here, so each one is null until InitializeComponent assigns it.
        /// </summary>
        private IContainer components = null;
        private TableLayoutPanel Pnl_Display;
        private FlowLayoutPanel Pnl_Title;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_RecordName;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Status;
        private TableLayoutPanel Pnl_InfoBasic;
        private TableLayoutPanel Pnl_SimpleInfo;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_Print;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_Output1;
        /// <summary>
        /// Spread grid control, paired with the single SheetView field below.
        /// </summary>
        private global::DrawingManagementCommon.FormControl.DmsSpread Spr_Detail;
        /// <summary>
        /// Sheet of Spr_Detail. The 24 rows of listConfAry describe columns, and
        /// COLUMNS_MEISAI_INFO supplies their names.
        /// </summary>
        private global::FarPoint.Win.Spread.SheetView Spr_Detail_Sheet1;
        private FlowLayoutPanel Pnl_BtnBase;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_Regist;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_Check;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_DelSameSonae;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_NyukoRegist;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_NyukoConfirm;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_RequestType;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_ProductKbn;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_HakkoDate;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Sakuban;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Tel;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_HakkoUserName;
        private FlowLayoutPanel Pnl_RequestKbn;
        private global::DrawingManagementCommon.FormControl.DmsRadioButton Rad_IraiCopy;
        private global::DrawingManagementCommon.FormControl.DmsRadioButton Rad_IraiRegist;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_Sakuban;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_HakkoUserName;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_Tel;
        private global::DrawingManagementCommon.FormControl.DmsComboBox Cmb_ProductKbn;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_HakkoDate;
        private TableLayoutPanel Pnl_Settings;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Paper;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Ori;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Shiage;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_CrossDaishi;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Douitsu;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Sonae;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Bikou;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_SendTo;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_PaperCount;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_OriNormal;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_OriFile;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_PaperType;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_Hodome;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_AnaAke;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_Cross;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_Daishi;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_NoPrintSame;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_NoPrintSameM;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Stamp;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Size;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_StampDate;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_StampSonae;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_StampCorrection;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_StampReference;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_StampApproval;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_A3ToA4;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_AllToA4;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_FeeEtc;
        private FlowLayoutPanel flowLayoutPanel5;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_NoPrintSonae;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_A2ToA3;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_DeliveryDate;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_A1ToA2;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_UpperA2ToA3;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_Bikou;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_DeliveryTime;
        private FlowLayoutPanel Pnl_BtnRegist;
        private TableLayoutPanel Pnl_SendTo;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Total;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Service;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Production;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_QA;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Materials;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Engineer;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Design;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_All;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_OriginOnly;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InstOnly;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_BoMOnly;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_AssemblyOnly;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Additional;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_AddElec;
        private global::DrawingManagementCommon.FormControl.DmsCheckbox Chk_AddMachine;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AddTotal;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AddSV;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AddQA;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AddPD;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AddMT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AddEN;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AddDS;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_BoMTotal;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_BoMSV;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_BoMQA;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_BoMPD;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_BoMMT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_BoMEN;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_BoMDS;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AssemTotal;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AssemSV;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AssemQA;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AssemPD;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AssemMT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AssemEN;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AssemDS;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_InstTotal;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_InstSV;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_InstQA;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_InstPD;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_InstMT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_InstEN;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_InstDS;
        /// <summary>
        /// One of the 42 per-department boxes. The Txt_Origin prefix matches the Origin key in
        /// LABEL_HAIFU_TYPE, and the DS to PT suffixes match the LABEL_DEP keys.
        /// </summary>
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_OriginTotal;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_OriginSV;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_OriginQA;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_OriginPD;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_OriginMT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_OriginEN;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_OriginDS;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AllTotal;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AllSV;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AllQA;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AllPD;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AllMT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AllEN;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AllDS;
        private TableLayoutPanel Pnl_CopyCount;
        /// <summary>
        /// Total and per-size count boxes for A1 to A4. Their names mirror the PAGECOUNT_A1 to
        /// PAGECOUNT_TOTAL column names in listConfAry.
        /// </summary>
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_CountTotal;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_CountA4;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_CountA3;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_CountA2;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_CopyCount;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_A1;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_A2;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_A3;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_A4;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_CopyTotal;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_CountA1;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_FeeEtc;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_Output2;
        private TableLayoutPanel Pnl_SettingInfo;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoPaperTitle;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoOriTitle;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoPaperValue;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoOri;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoHodomeTitle;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoAnaAkeTitle;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoHodomeValue;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoAnaAkeValue;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoCrossDaishi;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoCrossValue;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoDaishiValue;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoDouitsuTitle;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoSonaeTitle;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoDouitsuValue;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoSonaeValue;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoStampTitle;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoStampValue;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoPaperSizeTitle;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_InfoPaperSizeValue;
        private global::DrawingManagementCommon.FormControl.DmsLabel dmsLabel1;
        private global::DrawingManagementCommon.FormControl.DmsLabel dmsLabel2;
        private FlowLayoutPanel Pnl_ConfigExCol;
        private PictureBox Img_Config;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Config;
        private FlowLayoutPanel Pnl_RowControl;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_RowAddDel;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_AddRow;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_DelLastRow;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_Seigi;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AllPT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_OriginPT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_InstPT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AssemPT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_BoMPT;
        private global::DrawingManagementCommon.FormControl.DmsTextBox Txt_AddPT;
        private FlowLayoutPanel Pnl_AddKikai;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_PrintOnly2;
        private FlowLayoutPanel Pnl_AddDenki;
        private global::DrawingManagementCommon.FormControl.DmsLabel Lbl_PrintOnly;
        /// <summary>
        /// The button named by the Japanese comment on isBtnCompBookBindingEnabled, whose initial
        /// value is false.
        /// </summary>
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_CompBookBinding;
        private TableLayoutPanel Pnl_Btn;
        private global::DrawingManagementCommon.FormControl.DmsButton Btn_Ryuyou;

        /// <summary>
        /// haifuList defaults to null, so callers that pass only four arguments leave _haifuList
        /// null. Example: new GP0003_CopyRequest(null, "A", null, null) stores "" for the record
        /// id, "A" for the work value, "" for the order number, null for the product value and null
        /// for the list.
        /// </summary>
        public GP0003_CopyRequest(string recordId, string sagyo, string sakuban, string seihin, int[] haifuList = null)
        {
            // Runs before any argument is stored, so the controls already exist when the fields
            // below are set. Field initializers such as the lookup tables have run even earlier,
            // before this body starts.
            InitializeComponent();
            // Null becomes string.Empty for the record id, work and order arguments, so later
            // string operations on these three fields need no null check. Each input is copied
            // once, with no trimming or validation.
            _recordID_Shijisho = recordId == null ? string.Empty : recordId;
            _sagyo = sagyo == null ? string.Empty : sagyo;
            _sakuban = sakuban == null ? string.Empty : sakuban;
            // Stored as given: a null argument stays null here.
            _seihinKbn = seihin;
            // A reference assignment of the caller's array, with no copy and no length or null
            // check.
            _haifuList = haifuList;
            // Always starts empty for a newly constructed form, whatever arguments are passed.
            _recordId_CopyRequest = string.Empty;
        }
    }
}
