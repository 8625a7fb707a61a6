/*
 * Holds one detail row of a copy request as settable properties. The constructor gives every
 * property a starting value: empty strings, zero page counts, and fixed starting values for level
 * and the sort keys. The class has no copy method, so duplicating a row means assigning each
 * property by hand.
 */
namespace DrawingManagementParking.Data
{
    /// <summary>
    /// コピー依頼明細情報
    /// </summary>
    public class CopyRequestMeisaiInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyRequestMeisaiInfo()
        {
            COPY_REQUEST_NO = "";
            RECORD_ID = "";
            KAITEI_NO = "";
            MEISAI_NO = "";
            // LV starts at 1, not 0.
            LV = 1;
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
            HYOJUN = "";
            // SORT_KEY starts at 999999, so in an ascending numeric sort a row whose key was never
            // set falls after rows with smaller keys.
            SORT_KEY = 999999;
            P_ZUBAN = "";
            // P_SORT_KEY is nullable and starts as null, which keeps "no parent key" apart from a
            // key of 0; read it with HasValue or GetValueOrDefault.
            P_SORT_KEY = null;
            // SORT_KEY_DOCTYPE is a string and sorts as text: "99" comes after "10", and "100"
            // would sort before "99".
            SORT_KEY_DOCTYPE = "99";
            PAGECOUNT_A1 = 0;
            PAGECOUNT_A2 = 0;
            PAGECOUNT_A3 = 0;
            PAGECOUNT_A4 = 0;
            // PAGECOUNT_TOTAL is stored separately, and nothing here keeps it equal to the sum of
            // PAGECOUNT_A1 through PAGECOUNT_A4.
            PAGECOUNT_TOTAL = 0;
            // OLD_DATA_FLG starts at "0", while the three flags after it start as empty strings,
            // so a test for "0" matches only this one on a new row.
            OLD_DATA_FLG = "0";
            HONTAI_FLG = "";
            KOJI_FLG = "";
            HOSYU_FLG = "";
            SIZE_PER_PAGE = "";
            // GENZUKO_TENKAI_FLG is an int, unlike the string flags above, so it is compared as a
            // number.
            GENZUKO_TENKAI_FLG = 0;
        }

        /// <summary>コピー依頼書番号</summary>
        public string COPY_REQUEST_NO { get; set; }
        /// <summary>レコードID</summary>
        public string RECORD_ID { get; set; }
        /// <summary>改訂番号</summary>
        public string KAITEI_NO { get; set; }
        /// <summary>明細番号</summary>
        public string MEISAI_NO { get; set; }
        /// <summary>レベル</summary>
        public int LV { get; set; }
        /// <summary>図番</summary>
        public string ZUBAN { get; set; }
        /// <summary>作業ステータス</summary>
        public string SAGYO { get; set; }
        /// <summary>図面ステータス</summary>
        public string STATUS { get; set; }
        /// <summary>処理区分</summary>
        public string SHORI_KBN { get; set; }
        /// <summary>用紙サイズ</summary>
        public string PAPER_SIZE { get; set; }
        /// <summary>規定用紙サイズ</summary>
        public string PAPER_SIZE_DEF { get; set; }
        /// <summary>品名</summary>
        public string HINMEI { get; set; }
        /// <summary>文書種別（コード）</summary>
        public string DOCUMENT_TYPE { get; set; }
        /// <summary>文書区分（コード）</summary>
        public string DOCUMENT_KBN { get; set; }
        /// <summary>技区分</summary>
        public string TECH_KBN { get; set; }
        /// <summary>備え付け印刷</summary>
        public string SONAE { get; set; }
        /// <summary>標準図面</summary>
        public string HYOJUN { get; set; }
        /// <summary>ソートキー</summary>
        public int SORT_KEY { get; set; }
        /// <summary>親図番</summary>
        public string P_ZUBAN { get; set; }
        /// <summary>親ソートキー</summary>
        public int? P_SORT_KEY { get; set; }
        /// <summary>ソートキー（文書種別）</summary>
        public string SORT_KEY_DOCTYPE { get; set; }
        /// <summary>ページ数_A1</summary>
        public int PAGECOUNT_A1 { get; set; }
        /// <summary>ページ数_A2</summary>
        public int PAGECOUNT_A2 { get; set; }
        /// <summary>ページ数_A3</summary>
        public int PAGECOUNT_A3 { get; set; }
        /// <summary>ページ数_A4</summary>
        public int PAGECOUNT_A4 { get; set; }
        /// <summary>ページ数_総数</summary>
        public int PAGECOUNT_TOTAL { get; set; }
        /// <summary>電子フォルダ複写データ</summary>
        public string OLD_DATA_FLG { get; set; }
        /// <summary>本体FLG</summary>
        public string HONTAI_FLG { get; set; }
        /// <summary>工事FLG</summary>
        public string KOJI_FLG { get; set; }
        /// <summary>補修FLG</summary>
        public string HOSYU_FLG { get; set; }
        /// <summary>印刷したページ数</summary>
        public string SIZE_PER_PAGE { get; set; }
        /// <summary>原図徒画図展開フラグ</summary>
        public int GENZUKO_TENKAI_FLG { get; set; }
    }
}
