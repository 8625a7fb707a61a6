/*
 * Declares the data shapes and fixed values that the copy-request form works with. It holds a
 * header record for one request's settings, distribution counts and copy totals, and a detail
 * record for each drawing row. Private constant classes and enums cover modes, processing and work
 * categories, statuses, page sizes, column and config indexes, JSON keys, and save, search,
 * download and context-menu kinds. Both records are mutable property bags whose constructors give
 * every string property a non-null default. The header's defaults draw on the constant classes
 * below it, taking its request kind from SagyoKBN and both statuses from IraiStatus.
 */
using DrawingManagementCommon.FormControl;
using DrawingManagementCommon.Common;
using DrawingManagementCommon.Const;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Security.Cryptography;
using static DrawingManagementCommon.FormControl.DmsPopup;
using DrawingManagementParking.Common;
using ExcelDataReader;

namespace DrawingManagementParking.Window
{
    public partial class GP0003_CopyRequest : DrawingManagementCommon.FormControl.DmsBaseForm
    {
        #region DataType
        //コピー依頼(Excel出力)
        public class CopyRequestHeaderInfo
        {
            /// <summary>
            /// Sets every property to a known starting value: text fields to "", counts to 0,
            /// on/off style text flags to "0", and the request kind to SagyoKBN.IRAI_COPY. The
            /// nested public class can read the containing form's private SagyoKBN and IraiStatus
            /// because nested types see their outer type's private members.
            /// </summary>
            public CopyRequestHeaderInfo()
            {
                COPY_REQUEST_NO = "";
                REQUEST_KBN = SagyoKBN.IRAI_COPY;
                HAKKO_DATE = "";
                HAKKO_NAME = "";
                PRODUCT_KBN_ID = "";
                PRODUCT_KBN_VALUE = "";
                HAIFUSAKI = "";
                SAKUBAN = "";
                YOUSHI_KBN = "1";// 1:ベタ(初期), 2:ブランク
                ORI_KBN = "1";// 1:ベタ(初期), 2:ハーネス
                SHIAGE_HODOME = "";
                SHIAGE_ANAAKE = "";
                CROSS = "";
                DAISHI = "";
                SAME_ZUMEN_OUTPUT = "2";// 0:しない, 1:(OutputOpeFlag.CONCLUSION)完成版, 2:(OutputOpeFlag.NOW)最新版
                SONAE_ZUMEN_OUTPUT = "1";// 0:しない, 1:(OutputOpeFlag.CONCLUSION)完成版, 2:(OutputOpeFlag.NOW)最新版
                KIBO_NOKI = "";
                BIKOU = "";
                FEE_ETC = 0;
                // The five IN_ flags and the five SIZE_ flags below are strings holding "0", not
                // booleans, so any test on them must compare text, and a value such as "false"
                // would not equal "0".
                IN_HIDUKE = "0";
                IN_SONAE = "0";
                IN_TEIKOU = "0";
                IN_SANKOU = "0";
                IN_SHONIN = "0";
                SIZE_A4ALL = "0";
                SIZE_A3TOA4 = "0";
                SIZE_A2TOA3 = "0";
                SIZE_A1TOA2 = "0";
                SIZE_A1TOA3 = "0";
                // The HAIFU_ counts form a seven-by-seven grid: seven groups (SEKKEI, KOMU,
                // SHIZAI, SEISAKU, HIN, SERVICE, SAP), each with the same seven suffixes ALL,
                // GENSUN, SHIJISHO, KUMIZU, BUHYO, DENKI, KIKAI. Those suffixes match the PJSHEET
                // members in the same order, so adding a suffix means touching the constructor,
                // the property list and getDeepCopy for all seven groups.
                HAIFU_SEKKEI_ALL = 0;
                HAIFU_SEKKEI_GENSUN = 0;
                HAIFU_SEKKEI_SHIJISHO = 0;
                HAIFU_SEKKEI_KUMIZU = 0;
                HAIFU_SEKKEI_BUHYO = 0;
                HAIFU_SEKKEI_DENKI = 0;
                HAIFU_SEKKEI_KIKAI = 0;
                HAIFU_KOMU_ALL = 0;
                HAIFU_KOMU_GENSUN = 0;
                HAIFU_KOMU_SHIJISHO = 0;
                HAIFU_KOMU_KUMIZU = 0;
                HAIFU_KOMU_BUHYO = 0;
                HAIFU_KOMU_DENKI = 0;
                HAIFU_KOMU_KIKAI = 0;
                HAIFU_SHIZAI_ALL = 0;
                HAIFU_SHIZAI_GENSUN = 0;
                HAIFU_SHIZAI_SHIJISHO = 0;
                HAIFU_SHIZAI_KUMIZU = 0;
                HAIFU_SHIZAI_BUHYO = 0;
                HAIFU_SHIZAI_DENKI = 0;
                HAIFU_SHIZAI_KIKAI = 0;
                HAIFU_SEISAKU_ALL = 0;
                HAIFU_SEISAKU_GENSUN = 0;
                HAIFU_SEISAKU_SHIJISHO = 0;
                HAIFU_SEISAKU_KUMIZU = 0;
                HAIFU_SEISAKU_BUHYO = 0;
                HAIFU_SEISAKU_DENKI = 0;
                HAIFU_SEISAKU_KIKAI = 0;
                HAIFU_HIN_ALL = 0;
                HAIFU_HIN_GENSUN = 0;
                HAIFU_HIN_SHIJISHO = 0;
                HAIFU_HIN_KUMIZU = 0;
                HAIFU_HIN_BUHYO = 0;
                HAIFU_HIN_DENKI = 0;
                HAIFU_HIN_KIKAI = 0;
                HAIFU_SERVICE_ALL = 0;
                HAIFU_SERVICE_GENSUN = 0;
                HAIFU_SERVICE_SHIJISHO = 0;
                HAIFU_SERVICE_KUMIZU = 0;
                HAIFU_SERVICE_BUHYO = 0;
                HAIFU_SERVICE_DENKI = 0;
                HAIFU_SERVICE_KIKAI = 0;
                HAIFU_SAP_ALL = 0;
                HAIFU_SAP_GENSUN = 0;
                HAIFU_SAP_SHIJISHO = 0;
                HAIFU_SAP_KUMIZU = 0;
                HAIFU_SAP_BUHYO = 0;
                HAIFU_SAP_DENKI = 0;
                HAIFU_SAP_KIKAI = 0;

                // Per-size copy totals for A1 to A4 start at zero and are plain stored ints, not
                // derived from any other property here.
                COPY_NUM_A1 = 0;
                COPY_NUM_A2 = 0;
                COPY_NUM_A3 = 0;
                COPY_NUM_A4 = 0;

                // Both status fields start at IraiStatus.NEW, the text "0", not the integer 0.
                IRAI_STATUS = IraiStatus.NEW;
                SEIKYU_STATUS = IraiStatus.NEW;
                BRAIN_NG_FLG = "0";
            }
            /// <summary>
            /// Every property is an auto-property with a public setter, so callers can overwrite
            /// any default, including with null, after construction.
            /// </summary>
            public string COPY_REQUEST_NO { get; set; }
            public string REQUEST_KBN { get; set; }
            public string HAKKO_DATE { get; set; }
            public string HAKKO_NAME { get; set; }
            public string PRODUCT_KBN_ID { get; set; }
            public string PRODUCT_KBN_VALUE { get; set; }
            public string HAIFUSAKI { get; set; }
            public string SAKUBAN { get; set; }
            public string YOUSHI_KBN { get; set; }
            public string ORI_KBN { get; set; }
            public string SHIAGE_HODOME { get; set; }
            public string SHIAGE_ANAAKE { get; set; }
            public string CROSS { get; set; }
            public string DAISHI { get; set; }
            /// <summary>
            /// Like SONAE_ZUMEN_OUTPUT, this holds a code as text; the constructor gives the two
            /// fields different defaults, "2" and "1".
            /// </summary>
            public string SAME_ZUMEN_OUTPUT { get; set; }
            public string SONAE_ZUMEN_OUTPUT { get; set; }
            public string KIBO_NOKI { get; set; }
            public string BIKOU { get; set; }
            /// <summary>
            /// FEE_ETC is the only non-distribution int in the header apart from the COPY_NUM
            /// totals.
            /// </summary>
            public int FEE_ETC { get; set; }
            public string IN_HIDUKE { get; set; }
            public string IN_SONAE { get; set; }
            public string IN_TEIKOU { get; set; }
            public string IN_SANKOU { get; set; }
            public string IN_SHONIN { get; set; }
            public string SIZE_A4ALL { get; set; }
            public string SIZE_A3TOA4 { get; set; }
            public string SIZE_A2TOA3 { get; set; }
            public string SIZE_A1TOA2 { get; set; }
            public string SIZE_A1TOA3 { get; set; }
            public int HAIFU_SEKKEI_ALL { get; set; }
            public int HAIFU_SEKKEI_GENSUN { get; set; }
            public int HAIFU_SEKKEI_SHIJISHO { get; set; }
            public int HAIFU_SEKKEI_KUMIZU { get; set; }
            public int HAIFU_SEKKEI_BUHYO { get; set; }
            public int HAIFU_SEKKEI_DENKI { get; set; }
            public int HAIFU_SEKKEI_KIKAI { get; set; }
            public int HAIFU_KOMU_ALL { get; set; }
            public int HAIFU_KOMU_GENSUN { get; set; }
            public int HAIFU_KOMU_SHIJISHO { get; set; }
            public int HAIFU_KOMU_KUMIZU { get; set; }
            public int HAIFU_KOMU_BUHYO { get; set; }
            public int HAIFU_KOMU_DENKI { get; set; }
            public int HAIFU_KOMU_KIKAI { get; set; }
            public int HAIFU_SHIZAI_ALL { get; set; }
            public int HAIFU_SHIZAI_GENSUN { get; set; }
            public int HAIFU_SHIZAI_SHIJISHO { get; set; }
            public int HAIFU_SHIZAI_KUMIZU { get; set; }
            public int HAIFU_SHIZAI_BUHYO { get; set; }
            public int HAIFU_SHIZAI_DENKI { get; set; }
            public int HAIFU_SHIZAI_KIKAI { get; set; }
            public int HAIFU_SEISAKU_ALL { get; set; }
            public int HAIFU_SEISAKU_GENSUN { get; set; }
            public int HAIFU_SEISAKU_SHIJISHO { get; set; }
            public int HAIFU_SEISAKU_KUMIZU { get; set; }
            public int HAIFU_SEISAKU_BUHYO { get; set; }
            public int HAIFU_SEISAKU_DENKI { get; set; }
            public int HAIFU_SEISAKU_KIKAI { get; set; }
            public int HAIFU_HIN_ALL { get; set; }
            public int HAIFU_HIN_GENSUN { get; set; }
            public int HAIFU_HIN_SHIJISHO { get; set; }
            public int HAIFU_HIN_KUMIZU { get; set; }
            public int HAIFU_HIN_BUHYO { get; set; }
            public int HAIFU_HIN_DENKI { get; set; }
            public int HAIFU_HIN_KIKAI { get; set; }
            public int HAIFU_SERVICE_ALL { get; set; }
            public int HAIFU_SERVICE_GENSUN { get; set; }
            public int HAIFU_SERVICE_SHIJISHO { get; set; }
            public int HAIFU_SERVICE_KUMIZU { get; set; }
            public int HAIFU_SERVICE_BUHYO { get; set; }
            public int HAIFU_SERVICE_DENKI { get; set; }
            public int HAIFU_SERVICE_KIKAI { get; set; }
            public int HAIFU_SAP_ALL { get; set; }
            public int HAIFU_SAP_GENSUN { get; set; }
            public int HAIFU_SAP_SHIJISHO { get; set; }
            public int HAIFU_SAP_KUMIZU { get; set; }
            public int HAIFU_SAP_BUHYO { get; set; }
            public int HAIFU_SAP_DENKI { get; set; }
            public int HAIFU_SAP_KIKAI { get; set; }

            public int COPY_NUM_A1 { get; set; }
            public int COPY_NUM_A2 { get; set; }
            public int COPY_NUM_A3 { get; set; }
            public int COPY_NUM_A4 { get; set; }

            /// <summary>
            /// These three hold codes as strings; IRAI_STATUS and SEIKYU_STATUS default to
            /// IraiStatus values, so comparisons against those constants are ordinal text
            /// comparisons.
            /// </summary>
            public string IRAI_STATUS { get; set; }
            public string SEIKYU_STATUS { get; set; }
            public string BRAIN_NG_FLG { get; set; }
            /// <summary>
            /// Builds an independent copy by assigning each property from this instance to a new
            /// one. Every property is a string or an int, and strings are immutable, so later
            /// changes to either object never show through the other. Example: copy a header with
            /// COPY_NUM_A3 = 5, then set the original's COPY_NUM_A3 to 7; the copy still reads 5.
            /// </summary>
            public CopyRequestHeaderInfo getDeepCopy()
            {
                // The new instance starts with the constructor's defaults, so any property added
                // to the class but not assigned below would silently come back as its default
                // rather than the source value.
                CopyRequestHeaderInfo c = new CopyRequestHeaderInfo();
                c.COPY_REQUEST_NO = this.COPY_REQUEST_NO;
                c.REQUEST_KBN = this.REQUEST_KBN;
                c.HAKKO_DATE = this.HAKKO_DATE;
                c.HAKKO_NAME = this.HAKKO_NAME;
                c.PRODUCT_KBN_ID = this.PRODUCT_KBN_ID;
                c.PRODUCT_KBN_VALUE = this.PRODUCT_KBN_VALUE;
                c.HAIFUSAKI = this.HAIFUSAKI;
                c.SAKUBAN = this.SAKUBAN;
                c.YOUSHI_KBN = this.YOUSHI_KBN;
                c.ORI_KBN = this.ORI_KBN;
                c.SHIAGE_HODOME = this.SHIAGE_HODOME;
                c.SHIAGE_ANAAKE = this.SHIAGE_ANAAKE;
                c.CROSS = this.CROSS;
                c.DAISHI = this.DAISHI;
                c.SAME_ZUMEN_OUTPUT = this.SAME_ZUMEN_OUTPUT;
                c.SONAE_ZUMEN_OUTPUT = this.SONAE_ZUMEN_OUTPUT;
                c.KIBO_NOKI = this.KIBO_NOKI;
                c.BIKOU = this.BIKOU;
                c.FEE_ETC = this.FEE_ETC;
                c.IN_HIDUKE = this.IN_HIDUKE;
                c.IN_SONAE = this.IN_SONAE;
                c.IN_TEIKOU = this.IN_TEIKOU;
                c.IN_SANKOU = this.IN_SANKOU;
                c.IN_SHONIN = this.IN_SHONIN;
                c.SIZE_A4ALL = this.SIZE_A4ALL;
                c.SIZE_A3TOA4 = this.SIZE_A3TOA4;
                c.SIZE_A2TOA3 = this.SIZE_A2TOA3;
                c.SIZE_A1TOA2 = this.SIZE_A1TOA2;
                c.SIZE_A1TOA3 = this.SIZE_A1TOA3;
                c.HAIFU_SEKKEI_ALL = this.HAIFU_SEKKEI_ALL;
                c.HAIFU_SEKKEI_GENSUN = this.HAIFU_SEKKEI_GENSUN;
                c.HAIFU_SEKKEI_SHIJISHO = this.HAIFU_SEKKEI_SHIJISHO;
                c.HAIFU_SEKKEI_KUMIZU = this.HAIFU_SEKKEI_KUMIZU;
                c.HAIFU_SEKKEI_BUHYO = this.HAIFU_SEKKEI_BUHYO;
                c.HAIFU_SEKKEI_DENKI = this.HAIFU_SEKKEI_DENKI;
                c.HAIFU_SEKKEI_KIKAI = this.HAIFU_SEKKEI_KIKAI;
                c.HAIFU_KOMU_ALL = this.HAIFU_KOMU_ALL;
                c.HAIFU_KOMU_GENSUN = this.HAIFU_KOMU_GENSUN;
                c.HAIFU_KOMU_SHIJISHO = this.HAIFU_KOMU_SHIJISHO;
                c.HAIFU_KOMU_KUMIZU = this.HAIFU_KOMU_KUMIZU;
                c.HAIFU_KOMU_BUHYO = this.HAIFU_KOMU_BUHYO;
                c.HAIFU_KOMU_DENKI = this.HAIFU_KOMU_DENKI;
                c.HAIFU_KOMU_KIKAI = this.HAIFU_KOMU_KIKAI;
                c.HAIFU_SHIZAI_ALL = this.HAIFU_SHIZAI_ALL;
                c.HAIFU_SHIZAI_GENSUN = this.HAIFU_SHIZAI_GENSUN;
                c.HAIFU_SHIZAI_SHIJISHO = this.HAIFU_SHIZAI_SHIJISHO;
                c.HAIFU_SHIZAI_KUMIZU = this.HAIFU_SHIZAI_KUMIZU;
                c.HAIFU_SHIZAI_BUHYO = this.HAIFU_SHIZAI_BUHYO;
                c.HAIFU_SHIZAI_DENKI = this.HAIFU_SHIZAI_DENKI;
                c.HAIFU_SHIZAI_KIKAI = this.HAIFU_SHIZAI_KIKAI;
                c.HAIFU_SEISAKU_ALL = this.HAIFU_SEISAKU_ALL;
                c.HAIFU_SEISAKU_GENSUN = this.HAIFU_SEISAKU_GENSUN;
                c.HAIFU_SEISAKU_SHIJISHO = this.HAIFU_SEISAKU_SHIJISHO;
                c.HAIFU_SEISAKU_KUMIZU = this.HAIFU_SEISAKU_KUMIZU;
                c.HAIFU_SEISAKU_BUHYO = this.HAIFU_SEISAKU_BUHYO;
                c.HAIFU_SEISAKU_DENKI = this.HAIFU_SEISAKU_DENKI;
                c.HAIFU_SEISAKU_KIKAI = this.HAIFU_SEISAKU_KIKAI;
                c.HAIFU_HIN_ALL = this.HAIFU_HIN_ALL;
                c.HAIFU_HIN_GENSUN = this.HAIFU_HIN_GENSUN;
                c.HAIFU_HIN_SHIJISHO = this.HAIFU_HIN_SHIJISHO;
                c.HAIFU_HIN_KUMIZU = this.HAIFU_HIN_KUMIZU;
                c.HAIFU_HIN_BUHYO = this.HAIFU_HIN_BUHYO;
                c.HAIFU_HIN_DENKI = this.HAIFU_HIN_DENKI;
                c.HAIFU_HIN_KIKAI = this.HAIFU_HIN_KIKAI;
                c.HAIFU_SERVICE_ALL = this.HAIFU_SERVICE_ALL;
                c.HAIFU_SERVICE_GENSUN = this.HAIFU_SERVICE_GENSUN;
                c.HAIFU_SERVICE_SHIJISHO = this.HAIFU_SERVICE_SHIJISHO;
                c.HAIFU_SERVICE_KUMIZU = this.HAIFU_SERVICE_KUMIZU;
                c.HAIFU_SERVICE_BUHYO = this.HAIFU_SERVICE_BUHYO;
                c.HAIFU_SERVICE_DENKI = this.HAIFU_SERVICE_DENKI;
                c.HAIFU_SERVICE_KIKAI = this.HAIFU_SERVICE_KIKAI;
                c.HAIFU_SAP_ALL = this.HAIFU_SAP_ALL;
                c.HAIFU_SAP_GENSUN = this.HAIFU_SAP_GENSUN;
                c.HAIFU_SAP_SHIJISHO = this.HAIFU_SAP_SHIJISHO;
                c.HAIFU_SAP_KUMIZU = this.HAIFU_SAP_KUMIZU;
                c.HAIFU_SAP_BUHYO = this.HAIFU_SAP_BUHYO;
                c.HAIFU_SAP_DENKI = this.HAIFU_SAP_DENKI;
                c.HAIFU_SAP_KIKAI = this.HAIFU_SAP_KIKAI;
                c.COPY_NUM_A1 = this.COPY_NUM_A1;
                c.COPY_NUM_A2 = this.COPY_NUM_A2;
                c.COPY_NUM_A3 = this.COPY_NUM_A3;
                c.COPY_NUM_A4 = this.COPY_NUM_A4;
                c.IRAI_STATUS = this.IRAI_STATUS;
                c.SEIKYU_STATUS = this.SEIKYU_STATUS;
                c.BRAIN_NG_FLG = this.BRAIN_NG_FLG;
                return c;
            }
        }
        /// <summary>
        /// 出力明細情報
        /// </summary>
        public class CopyRequestMeisaiInfo
        {
            /// <summary>
            /// Starts every detail row with empty text fields, LEVEL 1, SORT_KEY 999999,
            /// SORT_KEY_DOCTYPE "99", P_SORT_KEY null, all page counts 0 and OLD_DATA_FLG "0".
            /// </summary>
            public CopyRequestMeisaiInfo()
            {
                COPY_REQUEST_NO = "";
                RECORD_ID = "";
                KAITEI_NO = "";
                MEISAI_NO = "";
                ZUBAN = "";
                SAGYO = "";
                STATUS = "";
                SHORI_KBN = "";
                PAPER_SIZE = "";
                PAPER_SIZE_DEF = "";
                HINMEI = "";
                DOCUMENT_TYPE = "";
                DOCUMENT_KBN = "";
                TECH_KBN = "";
                SONAE = "";
                SORT_KEY = 999999;
                P_ZUBAN = "";
                // P_SORT_KEY is the only nullable number, so null here is distinct from a parent
                // sort key of 0.
                P_SORT_KEY = null;
                LEVEL = 1;
                SORT_KEY_DOCTYPE = "99";
                PAGECOUNT_A1 = 0;
                PAGECOUNT_A2 = 0;
                PAGECOUNT_A3 = 0;
                PAGECOUNT_A4 = 0;
                PAGECOUNT_TOTAL = 0;
                OLD_DATA_FLG = "0";
            }
            public string COPY_REQUEST_NO { get; set; }
            public string RECORD_ID { get; set; }
            public string KAITEI_NO { get; set; }
            public string MEISAI_NO { get; set; }
            public string ZUBAN { get; set; }
            public string SAGYO { get; set; }
            public string STATUS { get; set; }
            public string SHORI_KBN { get; set; }
            public string PAPER_SIZE { get; set; }
            public string PAPER_SIZE_DEF { get; set; }
            public string HINMEI { get; set; }
            public string DOCUMENT_TYPE { get; set; }
            public string DOCUMENT_KBN { get; set; }
            public string TECH_KBN { get; set; }
            public string SONAE { get; set; }
            /// <summary>
            /// SORT_KEY is an int but SORT_KEY_DOCTYPE is a string, so ordering by the latter is
            /// textual: "9" sorts after "10" unless values share the same width, as the two-digit
            /// default "99" does with other two-digit keys.
            /// </summary>
            public int SORT_KEY { get; set; }
            public string P_ZUBAN { get; set; }
            public int? P_SORT_KEY { get; set; }
            public int LEVEL { get; set; }
            public string SORT_KEY_DOCTYPE { get; set; }
            /// <summary>
            /// The four per-size page counts and PAGECOUNT_TOTAL are independent stored values;
            /// nothing in this class sums A1 to A4 into the total, so whoever sets one must keep
            /// the other consistent.
            /// </summary>
            public int PAGECOUNT_A1 { get; set; }
            public int PAGECOUNT_A2 { get; set; }
            public int PAGECOUNT_A3 { get; set; }
            public int PAGECOUNT_A4 { get; set; }
            public int PAGECOUNT_TOTAL { get; set; }
            public string OLD_DATA_FLG { get; set; } // 0:引用データ, 1:変更データ
        }
        #endregion
        #region const、enum
        /// <summary>
        /// Two keys with implicit values 0 and 1.
        /// </summary>
        private enum BRAIN_KEY
        {
            PATH,
            COMMON_SETTING,
        }
        /// <summary>
        /// Five form modes with implicit values NEW = 0 through READ_ONLY = 4; inserting a member
        /// shifts every later value.
        /// </summary>
        private enum MODE
        {
            NEW,
            UPDATE,
            NYUKO_REGIST,
            OUTPUT_REGIST,
            READ_ONLY,
        }
        /// <summary>
        /// Processing categories held as Japanese display text; any comparison is an exact string
        /// match, so editing a literal changes which stored values match.
        /// </summary>
        private class ShoriKBN
        {
            public const string PRINT = "出力する";
            public const string NO_PRINT_SAME = "同一図面未出力";
            public const string NO_PRINT_SONAE = "備付図面未出力";
            public const string IRAI_REGIST = "登録依頼する";
            public const string ERROR = "エラー";
        }
        /// <summary>
        /// IRAI_COPY is the header's default REQUEST_KBN, so renaming that literal changes what
        /// every new header carries.
        /// </summary>
        private class SagyoKBN
        {
            public const string IRAI_COPY = "コピー依頼";
            public const string IRAI_REGIST = "登録依頼";
        }
        /// <summary>
        /// Column positions for the detail grid, with implicit values from ZUBAN = 0 to
        /// PAGECOUNT_TOTAL = 23, twenty-four in all. The order differs from the property order of
        /// CopyRequestMeisaiInfo, for example RECORD_ID is 9 here but is that class's second
        /// property. COPY_REQUEST_NO and OLD_DATA_FLG have no member. Inserting or reordering
        /// members changes every later index.
        /// </summary>
        private enum COLUMNS_MEISAI_INFO
        {
            ZUBAN,
            SAGYO,
            STATUS,
            SHORI_KBN,
            PAPER_SIZE,
            HINMEI,
            DOCUMENT_TYPE,
            DOCUMENT_KBN,
            TECH_KBN,
            RECORD_ID,
            KAITEI_NO,
            MEISAI_NO,
            PAPER_SIZE_DEF,
            LEVEL,
            SONAE,
            SORT_KEY,
            P_ZUBAN,
            P_SORT_KEY,
            SORT_KEY_DOCTYPE,
            PAGECOUNT_A1,
            PAGECOUNT_A2,
            PAGECOUNT_A3,
            PAGECOUNT_A4,
            PAGECOUNT_TOTAL
        }

        /// <summary>
        /// Drawing status texts; like the other constant classes these are compared as exact
        /// strings.
        /// </summary>
        private class Status
        {
            public const string UNAPPROVED = "未承認";
            public const string AWAITING_APPROVAL = "承認待ち";
            public const string APPROVED = "承認済み";
            public const string ON_CHECKOUT = "出庫チェックアウト";
            public const string UNREGISTERED = "未登録";
            public const string FILE_UNREGISTERED = "ファイル未登録";
        }
        /// <summary>
        /// Request status codes as text, "0" for NEW up to "4" for COMPLETED. Each code is a single
        /// digit, so ordinal text order agrees with numeric order, for example "1" &lt; "3".
        /// </summary>
        private class IraiStatus
        {
            public const string NEW = "0";
            public const string REQUESTING = "1";
            public const string APPROVED = "2";
            public const string REGISTERED = "3";
            public const string COMPLETED = "4";
        }
        /// <summary>
        /// Indexes 0 to 4 into one saved column-config entry, in the order name, ID, width, lock
        /// flag, visible flag; reordering breaks reading existing entries.
        /// </summary>
        private enum listConfIdx
        {
            LIST_KOMOKU_NAME,                           //コンフィグに保存している項目名
            LIST_KOMOKU_ID,                             //コンフィグに保存している項目ID
            LIST_WIDTH,                                 //コンフィグに保存している項目幅
            LIST_LOCK_FLG,                              //コンフィグに保存している項目固定状態
            LIST_VISIBLE_FLG                            //コンフィグに保存している項目表示有無
        }
        /// <summary>
        /// Document-type texts for parts lists and instruction sheets.
        /// </summary>
        private class DocType
        {
            public const string BOM = "部品表";
            public const string SIJI = "指示書";
        }
        /// <summary>
        /// Page-size texts: ORIGIN, EMPTY "-", MULTI "M" and the four A sizes, each a distinct
        /// exact-match string.
        /// </summary>
        private class PageSize
        {
            public const string ORIGIN = "原寸";
            public const string EMPTY = "-";
            public const string MULTI = "M";
            public const string A1 = "A1";
            public const string A2 = "A2";
            public const string A3 = "A3";
            public const string A4 = "A4";
        }
        /// <summary>
        /// Extra category texts; the same three words appear as the KUMIZU, DENKI and KIKAI
        /// suffixes of the header's HAIFU_ properties.
        /// </summary>
        private class KbnEtc
        {
            public const string KUMIZU = "組図";
            public const string DENKI = "電気";
            public const string KIKAI = "機械";
        }
        /// <summary>
        /// 展開区分
        /// </summary>
        private enum TENKAI
        {
            /// <summary>
            /// Implicit values SHIJI = 0, BUHIN = 1, BUHIN_ALL = 2.
            /// </summary>
            SHIJI,
            BUHIN,
            BUHIN_ALL,
        }
        private enum PJSHEET
        {
            /// <summary>
            /// Values are explicit and start at 1, not 0, so casting 0 to this enum gives an
            /// undefined value; the order ALL to KIKAI matches the header's HAIFU_ suffixes.
            /// </summary>
            ALL = 1,
            GENSUN = 2,
            SIJI = 3,
            KUMIZU = 4,
            BUHYO = 5,
            DENKI = 6,
            KIKAI = 7,
        }

        /// <summary>
        /// Json-Request用キー
        /// </summary>
        private enum JSON_REQ
        {
            /// <summary>
            /// Starts at 0 and counts up by one per member, so DownloadType is 21; the enum has
            /// twenty-two members, and inserting one shifts every later value.
            /// </summary>
            RecordId_CopyRequest = 0,
            RecordId_Shijisho,
            ReadOnlyFlg,
            ConsoleName,
            UserName,
            LoadType,
            SearchType,
            GroupIdList,
            KomokuIdList,
            RecordId,
            Zuban,
            Sagyo,
            SortKey,
            Level,
            ZentenkaiFlg,
            CopyRequestHeaderInfo,
            CopyRequestMeisaiList,
            SaveType,
            CopyRequestNo,
            ZubanList,
            BrainTechOutputTo,
            DownloadType,
        }
        /// <summary>
        /// Json-Response用キー
        /// </summary>
        private enum JSON_RES
        {
            /// <summary>
            /// Starts at 0 like JSON_REQ; some names, such as CopyRequestHeaderInfo and
            /// CopyRequestMeisaiList, appear in both enums but with different numeric values.
            /// </summary>
            ProductKbnList = 0,
            StatusKbnList,
            FutanCodeList,
            GenzukoUserFlg,
            BraintechFlg,
            ReadOnlyFlg,
            CoUserId,
            CopyRequestHeaderInfo,
            CopyRequestMeisaiList,
            KaiteiNo,
            GroupIdList,
            KomokuIdList,
            DocumentInfo,
            RecordIdList,
            ErrorList,
            ZubanInfo,
            BrainTechInfo,
            KiboNoki,
            ZenkaitiValue,
            TalrabexFlg,
        }
        /// <summary>
        /// スレッド管理用：登録画面の種別
        /// </summary>
        private enum TYPE_SAVE
        {
            /// <summary>
            /// Two save kinds, REGIST = 0 and UPDATE = 1.
            /// </summary>
            REGIST,
            UPDATE,
        }
        /// <summary>
        /// スレッド管理用：メニュー画面の種別
        /// </summary>
        private enum TYPE_SEARCH
        {
            /// <summary>
            /// Four search kinds with implicit values RECORD = 0 through PRINT = 3.
            /// </summary>
            RECORD,
            TENKAI,
            BUHIN_CHECK,
            PRINT,
        }
        /// <summary>
        /// スレッド管理用：出力の種別
        /// </summary>
        private enum TYPE_DOWNLOAD
        {
            /// <summary>
            /// Two download kinds, OUTPUT = 0 and PREVIEW = 1.
            /// </summary>
            OUTPUT,
            PREVIEW,
        }
        /// <summary>
        /// 右クリックメニュー用
        /// </summary>
        private enum CONTEXT_MENU
        {
            /// <summary>
            /// Four context-menu actions with implicit values ADD_ROW = 0 through SORT = 3.
            /// </summary>
            ADD_ROW,
            DELETE_ROW,
            TENKAI,
            SORT,
        }
        #endregion
    }
}
