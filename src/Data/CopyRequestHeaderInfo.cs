/*
 * Carries the header fields of one copy request as settable properties, nearly all strings holding
 * codes or text, plus Int32 counts. The constructor gives each field a starting value, so no
 * string except CROSS starts as null. getDeepCopy builds an independent duplicate by creating a
 * fresh instance and overwriting every property with this object's value. Each property is a
 * string or an Int32, so the two objects share nothing that can change, and editing one never
 * alters the other.
 */
using System;

namespace DrawingManagementParking.Data
{
    /// <summary>
    /// コピー依頼ヘッダー情報
    /// </summary>
    public class CopyRequestHeaderInfo
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CopyRequestHeaderInfo()
        {
            // Every property except CROSS and BUSU_ZUMI is set here. CROSS therefore starts as
            // null, unlike the other strings, and BUSU_ZUMI starts at the Int32 default of 0. Code
            // that reads CROSS before assigning it must allow for null.
            this.COPY_REQUEST_NO = "";
            // REQUEST_KBN starts as display text rather than a short code like the flag fields, so
            // any comparison against it must use the full text.
            this.REQUEST_KBN = "コピー依頼";
            this.HAKKO_DATE = "";
            this.HAKKO_NAME = "";
            this.PRODUCT_KBN_ID = "";
            this.PRODUCT_KBN_VALUE = "";
            this.HAIFUSAKI = "";
            this.HAITATSUSAKI = "";
            this.SAKUBAN = "";
            this.FUTAN_CODE = "";
            this.KAISYU = "";
            // YOUSHI_KBN, ORI_KBN and SHIAGE_FUYO start at "1" while the two finish options after
            // them start empty. These are string codes compared as text, so "1" and the integer 1
            // are not interchangeable.
            this.YOUSHI_KBN = "1";
            this.ORI_KBN = "1";
            this.SHIAGE_FUYO = "1";
            this.SHIAGE_HODOME = "";
            this.SHIAGE_ANAAKE = "";
            // DAISHI starts at the code "0" while DAISHI_COLOR starts empty, so a default instance
            // has the code set and no colour text.
            this.DAISHI = "0";
            this.DAISHI_COLOR = "";
            // Of the four output-target fields, only OUTPUT_TARGET_ALL starts non-empty, at "1".
            // The other three start as empty strings, not "0", so a test for "0" does not match
            // them on a fresh instance.
            this.OUTPUT_TARGET_ALL = "1";
            this.OUTPUT_TARGET_HONTAI = "";
            this.OUTPUT_TARGET_KOJI = "";
            this.OUTPUT_TARGET_HOSYU = "";
            this.HYOJYUNZU = "1";
            this.SAME_ZUMEN_OUTPUT = "0";
            this.NYUSHUKKO = "0";
            this.HENKYAKU = "0";
            this.KIBO_NOKI = "";
            this.SUETSUKE = "";
            this.SEIHON = "";
            this.SEIHON_SHURUI = "";
            this.SEIHON_SIZE = "";
            // HYOSHI_FLG starts at "0", and each cover text field after it starts empty.
            this.HYOSHI_FLG = "0";
            this.HYOSHI_TITLE = "";
            this.HYOSHI_SAKUBAN = "";
            this.HYOSHI_BUKKEN_NAME = "";
            this.HYOSHI_KATASHIKI = "";
            this.HYOSHI_GOKI = "";
            this.HYOSHI_YOTO = "";
            this.BIKOU = "";
            // FEE_ETC is an Int32, unlike the surrounding code fields, so it starts at the number
            // 0 and not at an empty string.
            this.FEE_ETC = 0;
            // IN_HIDUKE starts at "1" and the other four IN_ fields start at "0".
            this.IN_HIDUKE = "1";
            this.IN_SONAE = "0";
            this.IN_TEIKOU = "0";
            this.IN_SANKOU = "0";
            this.IN_EIBUN = "0";
            // The four size fields start at different codes: "2", "3", "3" and "4". The class
            // stores whatever is assigned and checks no range.
            this.SIZE_A1 = "2";
            this.SIZE_A2 = "3";
            this.SIZE_A3 = "3";
            this.SIZE_A4 = "4";
            // Every count from here to COPY_NUM_A4 starts at 0. These are independent values, and
            // nothing in this class keeps BUSU_ALL equal to the sum of BUSU_ALL_A1 through
            // BUSU_ALL_A4.
            this.BUSU_ALL = 0;
            this.BUSU_ALL_A1 = 0;
            this.BUSU_ALL_A2 = 0;
            this.BUSU_ALL_A3 = 0;
            this.BUSU_ALL_A4 = 0;
            this.BUSU_SHIJISHO = 0;
            this.BUSU_SHIJISHO_A1 = 0;
            this.BUSU_SHIJISHO_A2 = 0;
            this.BUSU_SHIJISHO_A3 = 0;
            this.BUSU_SHIJISHO_A4 = 0;
            this.BUSU_BUHINHYO_SHIJISHO = 0;
            this.BUSU_BUHINHYO_SHIJISHO_A1 = 0;
            this.BUSU_BUHINHYO_SHIJISHO_A2 = 0;
            this.BUSU_BUHINHYO_SHIJISHO_A3 = 0;
            this.BUSU_BUHINHYO_SHIJISHO_A4 = 0;
            this.COPY_NUM_A1 = 0;
            this.COPY_NUM_A2 = 0;
            this.COPY_NUM_A3 = 0;
            this.COPY_NUM_A4 = 0;
            // IRAI_STATUS, SEIKYU_STATUS and BRAIN_NG_FLG all start at the code "0".
            this.IRAI_STATUS = "0";
            this.SEIKYU_STATUS = "0";
            this.BRAIN_NG_FLG = "0";
            // SUETSUKE_REMAIND_PAGE is an Int32 count, so its starting value is the number 0.
            this.SUETSUKE_REMAIND_PAGE = 0;
        }

        /// <summary>コピー依頼書番号</summary>
        public String COPY_REQUEST_NO { get; set; }
        /// <summary>依頼種別</summary>
        public String REQUEST_KBN { get; set; }
        /// <summary>発行日</summary>
        public String HAKKO_DATE { get; set; }
        /// <summary>発行者</summary>
        public String HAKKO_NAME { get; set; }
        /// <summary>商品区分コード</summary>
        public String PRODUCT_KBN_ID { get; set; }
        /// <summary>商品区分名</summary>
        public String PRODUCT_KBN_VALUE { get; set; }
        /// <summary>配布先</summary>
        public String HAIFUSAKI { get; set; }
        /// <summary>配達先</summary>
        public String HAITATSUSAKI { get; set; }
        /// <summary>作番</summary>
        public String SAKUBAN { get; set; }
        /// <summary>負担CD</summary>
        public String FUTAN_CODE { get; set; }
        /// <summary>改修</summary>
        public String KAISYU { get; set; }
        /// <summary>陽紙区分</summary>
        public String YOUSHI_KBN { get; set; }
        /// <summary>OR区分</summary>
        public String ORI_KBN { get; set; }
        /// <summary>仕上区分 要/不要</summary>
        public String SHIAGE_FUYO { get; set; }
        /// <summary>仕上区分 穴あけ</summary>
        public String SHIAGE_HODOME { get; set; }
        /// <summary>仕上区分 穴あけ</summary>
        public String SHIAGE_ANAAKE { get; set; }
        /// <summary>合わせ付けの有無</summary>
        public String CROSS { get; set; }
        /// <summary>代紙区分</summary>
        public String DAISHI { get; set; }
        /// <summary>代紙カラー</summary>
        public String DAISHI_COLOR { get; set; }
        /// <summary>出力対象 保全用仕上がり全枚出力</summary>
        public String OUTPUT_TARGET_ALL { get; set; }
        /// <summary>出力対象 本体部のみ</summary>
        public String OUTPUT_TARGET_HONTAI { get; set; }
        /// <summary>出力対象 工事記録保安検査のみ</summary>
        public String OUTPUT_TARGET_KOJI { get; set; }
        /// <summary>出力対象 補修工事施工記録のみ</summary>
        public String OUTPUT_TARGET_HOSYU { get; set; }
        /// <summary>標準図出力</summary>
        public String HYOJYUNZU { get; set; }
        /// <summary>同一図面出力</summary>
        public String SAME_ZUMEN_OUTPUT { get; set; }
        /// <summary>入出庫</summary>
        public String NYUSHUKKO { get; set; }
        /// <summary>返却</summary>
        public String HENKYAKU { get; set; }
        /// <summary>希望納期</summary>
        public String KIBO_NOKI { get; set; }
        /// <summary>末付</summary>
        public String SUETSUKE { get; set; }
        /// <summary>製本</summary>
        public String SEIHON { get; set; }
        /// <summary>製本種類</summary>
        public String SEIHON_SHURUI { get; set; }
        /// <summary>製本サイズ</summary>
        public String SEIHON_SIZE { get; set; }
        /// <summary>表紙添付</summary>
        public String HYOSHI_FLG { get; set; }
        /// <summary>表紙添付品名</summary>
        public String HYOSHI_TITLE { get; set; }
        /// <summary>表紙添付作番</summary>
        public String HYOSHI_SAKUBAN { get; set; }
        /// <summary>表紙添付物件名</summary>
        public String HYOSHI_BUKKEN_NAME { get; set; }
        /// <summary>表紙添付形式</summary>
        public String HYOSHI_KATASHIKI { get; set; }
        /// <summary>表紙添付號機</summary>
        public String HYOSHI_GOKI { get; set; }
        /// <summary>表紙添付用途</summary>
        public String HYOSHI_YOTO { get; set; }
        /// <summary>備考</summary>
        public String BIKOU { get; set; }
        /// <summary>諸費用</summary>
        public Int32 FEE_ETC { get; set; }
        /// <summary>日付入り印刷</summary>
        public String IN_HIDUKE { get; set; }
        /// <summary>備え付け印刷</summary>
        public String IN_SONAE { get; set; }
        /// <summary>帖合</summary>
        public String IN_TEIKOU { get; set; }
        /// <summary>参考印刷</summary>
        public String IN_SANKOU { get; set; }
        /// <summary>英文記号（入力）</summary>
        public String IN_EIBUN { get; set; }
        /// <summary>A1用紙サイズ</summary>
        public String SIZE_A1 { get; set; }
        /// <summary>A2用紙サイズ</summary>
        public String SIZE_A2 { get; set; }
        /// <summary>A3用紙サイズ</summary>
        public String SIZE_A3 { get; set; }
        /// <summary>A4用紙サイズ</summary>
        public String SIZE_A4 { get; set; }
        /// <summary>面数 全体</summary>
        public Int32 BUSU_ALL { get; set; }
        /// <summary>面数 A1</summary>
        public Int32 BUSU_ALL_A1 { get; set; }
        /// <summary>面数 A2</summary>
        public Int32 BUSU_ALL_A2 { get; set; }
        /// <summary>面数 A3</summary>
        public Int32 BUSU_ALL_A3 { get; set; }
        /// <summary>面数 A4</summary>
        public Int32 BUSU_ALL_A4 { get; set; }
        /// <summary>面数 仕上図 全体</summary>
        public Int32 BUSU_SHIJISHO { get; set; }
        /// <summary>面数 仕上図 A1</summary>
        public Int32 BUSU_SHIJISHO_A1 { get; set; }
        /// <summary>面数 仕上図 A2</summary>
        public Int32 BUSU_SHIJISHO_A2 { get; set; }
        /// <summary>面数 仕上図 A3</summary>
        public Int32 BUSU_SHIJISHO_A3 { get; set; }
        /// <summary>面数 仕上図 A4</summary>
        public Int32 BUSU_SHIJISHO_A4 { get; set; }
        /// <summary>面数 部品表付仕様書 全体</summary>
        public Int32 BUSU_BUHINHYO_SHIJISHO { get; set; }
        /// <summary>面数 部品表付仕様書 A1</summary>
        public Int32 BUSU_BUHINHYO_SHIJISHO_A1 { get; set; }
        /// <summary>面数 部品表付仕様書 A2</summary>
        public Int32 BUSU_BUHINHYO_SHIJISHO_A2 { get; set; }
        /// <summary>面数 部品表付仕様書 A3</summary>
        public Int32 BUSU_BUHINHYO_SHIJISHO_A3 { get; set; }
        /// <summary>面数 部品表付仕様書 A4</summary>
        public Int32 BUSU_BUHINHYO_SHIJISHO_A4 { get; set; }
        /// <summary>コピー部数 A1</summary>
        public Int32 COPY_NUM_A1 { get; set; }
        /// <summary>コピー部数 A2</summary>
        public Int32 COPY_NUM_A2 { get; set; }
        /// <summary>コピー部数 A3</summary>
        public Int32 COPY_NUM_A3 { get; set; }
        /// <summary>コピー部数 A4</summary>
        public Int32 COPY_NUM_A4 { get; set; }
        /// <summary>面数 出荷済みの面数</summary>
        public Int32 BUSU_ZUMI { get; set; }
        /// <summary>依頼書ステータス</summary>
        public String IRAI_STATUS { get; set; }
        /// <summary>役物ステータス区分</summary>
        public String SEIKYU_STATUS { get; set; }
        /// <summary>BRAINを電子フォルダから使用するフラグ</summary>
        public String BRAIN_NG_FLG { get; set; }
        /// <summary>末付に以下のページ数のみ出力する可能性があるフラグ</summary>
        public Int32 SUETSUKE_REMAIND_PAGE { get; set; }


        /// <summary>
        /// Builds a new instance, which first receives the constructor defaults, then overwrites
        /// every property with this object's value, so the result matches the source field for
        /// field. Strings are immutable and Int32 is a value type, so setting a property on either
        /// object leaves the other unchanged. A property added to the class must also be added
        /// here, or copies keep its constructor default.
        /// </summary>
        public CopyRequestHeaderInfo getDeepCopy()
        {
            // Because the copy is constructed first, any property missed below would keep its
            // default without warning; for example, CROSS would be null and REQUEST_KBN would hold
            // the default text.
            CopyRequestHeaderInfo copyInfo = new CopyRequestHeaderInfo();
            copyInfo.COPY_REQUEST_NO = COPY_REQUEST_NO;
            copyInfo.REQUEST_KBN = REQUEST_KBN;
            copyInfo.HAKKO_DATE = HAKKO_DATE;
            copyInfo.HAKKO_NAME = HAKKO_NAME;
            copyInfo.PRODUCT_KBN_ID = PRODUCT_KBN_ID;
            copyInfo.PRODUCT_KBN_VALUE = PRODUCT_KBN_VALUE;
            copyInfo.HAIFUSAKI = HAIFUSAKI;
            copyInfo.HAITATSUSAKI = HAITATSUSAKI;
            copyInfo.SAKUBAN = SAKUBAN;
            copyInfo.FUTAN_CODE = FUTAN_CODE;
            copyInfo.KAISYU = KAISYU;
            copyInfo.YOUSHI_KBN = YOUSHI_KBN;
            copyInfo.ORI_KBN = ORI_KBN;
            copyInfo.SHIAGE_FUYO = SHIAGE_FUYO;
            copyInfo.SHIAGE_HODOME = SHIAGE_HODOME;
            copyInfo.SHIAGE_ANAAKE = SHIAGE_ANAAKE;
            // CROSS is copied even though the constructor never sets it, so a null in the source
            // stays null in the copy.
            copyInfo.CROSS = CROSS;
            copyInfo.DAISHI = DAISHI;
            copyInfo.DAISHI_COLOR = DAISHI_COLOR;
            copyInfo.OUTPUT_TARGET_ALL = OUTPUT_TARGET_ALL;
            copyInfo.OUTPUT_TARGET_HONTAI = OUTPUT_TARGET_HONTAI;
            copyInfo.OUTPUT_TARGET_KOJI = OUTPUT_TARGET_KOJI;
            copyInfo.OUTPUT_TARGET_HOSYU = OUTPUT_TARGET_HOSYU;
            copyInfo.HYOJYUNZU = HYOJYUNZU;
            copyInfo.SAME_ZUMEN_OUTPUT = SAME_ZUMEN_OUTPUT;
            copyInfo.NYUSHUKKO = NYUSHUKKO;
            copyInfo.HENKYAKU = HENKYAKU;
            copyInfo.KIBO_NOKI = KIBO_NOKI;
            copyInfo.SUETSUKE = SUETSUKE;
            copyInfo.SEIHON = SEIHON;
            copyInfo.SEIHON_SHURUI = SEIHON_SHURUI;
            copyInfo.SEIHON_SIZE = SEIHON_SIZE;
            copyInfo.HYOSHI_FLG = HYOSHI_FLG;
            copyInfo.HYOSHI_TITLE = HYOSHI_TITLE;
            copyInfo.HYOSHI_SAKUBAN = HYOSHI_SAKUBAN;
            copyInfo.HYOSHI_BUKKEN_NAME = HYOSHI_BUKKEN_NAME;
            copyInfo.HYOSHI_KATASHIKI = HYOSHI_KATASHIKI;
            copyInfo.HYOSHI_GOKI = HYOSHI_GOKI;
            copyInfo.HYOSHI_YOTO = HYOSHI_YOTO;
            copyInfo.BIKOU = BIKOU;
            copyInfo.FEE_ETC = FEE_ETC;
            copyInfo.IN_HIDUKE = IN_HIDUKE;
            copyInfo.IN_SONAE = IN_SONAE;
            copyInfo.IN_TEIKOU = IN_TEIKOU;
            copyInfo.IN_SANKOU = IN_SANKOU;
            copyInfo.IN_EIBUN = IN_EIBUN;
            copyInfo.SIZE_A1 = SIZE_A1;
            copyInfo.SIZE_A2 = SIZE_A2;
            copyInfo.SIZE_A3 = SIZE_A3;
            copyInfo.SIZE_A4 = SIZE_A4;
            // Totals are copied as stored, not recomputed from the per-size counts; a source whose
            // totals disagree with its parts gives a copy that disagrees in the same way.
            copyInfo.BUSU_ALL = BUSU_ALL;
            copyInfo.BUSU_ALL_A1 = BUSU_ALL_A1;
            copyInfo.BUSU_ALL_A2 = BUSU_ALL_A2;
            copyInfo.BUSU_ALL_A3 = BUSU_ALL_A3;
            copyInfo.BUSU_ALL_A4 = BUSU_ALL_A4;
            copyInfo.BUSU_SHIJISHO = BUSU_SHIJISHO;
            copyInfo.BUSU_SHIJISHO_A1 = BUSU_SHIJISHO_A1;
            copyInfo.BUSU_SHIJISHO_A2 = BUSU_SHIJISHO_A2;
            copyInfo.BUSU_SHIJISHO_A3 = BUSU_SHIJISHO_A3;
            copyInfo.BUSU_SHIJISHO_A4 = BUSU_SHIJISHO_A4;
            copyInfo.BUSU_BUHINHYO_SHIJISHO = BUSU_BUHINHYO_SHIJISHO;
            copyInfo.BUSU_BUHINHYO_SHIJISHO_A1 = BUSU_BUHINHYO_SHIJISHO_A1;
            copyInfo.BUSU_BUHINHYO_SHIJISHO_A2 = BUSU_BUHINHYO_SHIJISHO_A2;
            copyInfo.BUSU_BUHINHYO_SHIJISHO_A3 = BUSU_BUHINHYO_SHIJISHO_A3;
            copyInfo.BUSU_BUHINHYO_SHIJISHO_A4 = BUSU_BUHINHYO_SHIJISHO_A4;
            copyInfo.COPY_NUM_A1 = COPY_NUM_A1;
            copyInfo.COPY_NUM_A2 = COPY_NUM_A2;
            copyInfo.COPY_NUM_A3 = COPY_NUM_A3;
            copyInfo.COPY_NUM_A4 = COPY_NUM_A4;
            // The constructor leaves BUSU_ZUMI at 0, so copying it here is the only way a source's
            // value reaches the copy.
            copyInfo.BUSU_ZUMI = BUSU_ZUMI;
            copyInfo.IRAI_STATUS = IRAI_STATUS;
            copyInfo.SEIKYU_STATUS = SEIKYU_STATUS;
            copyInfo.BRAIN_NG_FLG = BRAIN_NG_FLG;
            copyInfo.SUETSUKE_REMAIND_PAGE = SUETSUKE_REMAIND_PAGE;
            // Each call returns a new object, and the source is never modified.
            return copyInfo;
        }
    }
}
