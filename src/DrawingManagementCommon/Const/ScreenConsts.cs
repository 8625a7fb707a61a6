/*
 * Per-screen constants: string codes, keys for labels and settings XML, and small enums whose
 * names or numbers stand for columns and options. Several codes share one string; for example,
 * MAGNIFICATION and TYPE_DOCUMENT are both "2". A value therefore only has meaning together with
 * the field it is compared against.
 */
namespace DrawingManagementCommon.Const
{
    // 個別画面が使う定数。コードの値は比べる相手（サーバの応答・一覧の列）の値に合わせる。

    /// <summary>パーキング追加のラベルID（ラベル表のキー）</summary>
    public static class ParkingLableId
    {
        public const string menuDrawingViewer = "menuDrawingViewer";
        public const string lblSagyoLink = "lblSagyoLink";
    }

    /// <summary>設定 XML のキー</summary>
    public static class DMConstClassParking
    {
        public const string ShijishoKeyNumKey = "ShijishoKeyNum";
        public const string TOGGLE_NODE_NAME = "Toggle";
    }

    /// <summary>サーバが返すメッセージID</summary>
    public static class ResMessageIds
    {
        public const string MSG_E0033 = "E0033";
        public const string MSG_QS0010 = "QS0010";
    }

    /// <summary>指示書の承認状態（"1":承認中）</summary>
    public static class SHIJISHO_SHONIN_STATUS
    {
        public const string SHONIN_CHU = "1";
    }

    /// <summary>指示書の登録状態（"1":登録済み）</summary>
    public static class TOUROKU_STATUS
    {
        public const string TOUROKUZUMI = "1";
    }

    /// <summary>画面入力の引継ぎキー</summary>
    public static class MST_GAMEN_IN
    {
        public const string SHIJISHO_NO = "SHIJISHO_NO";
    }

    /// <summary>指示書の明細ファイル種別と拡大表示の値</summary>
    public static class FormConst
    {
        public const string MAGNIFICATION = "2";
        public const string TYPE_DRAWING = "1";
        public const string TYPE_DOCUMENT = "2";
    }

    /// <summary>手配書の印刷条件（"0":標準 / 使用品 "1":号機 "2":登録者）</summary>
    public static class X00_Constants
    {
        public const string SHIJISHO_KBN_HYOJUN = "0";
        public const string SIYOHIN_TYPE_GOKI = "1";
        public const string SIYOHIN_TYPE_TOROKISHA = "2";
    }

    public static class RegistrationConst
    {
        /// <summary>登録メニューの権限キー</summary>
        public const string CON_MENU_KEY = "REGISTRATION";
    }

    /// <summary>部品表データ区分</summary>
    public enum DMS_MA_DATA_KBN { K, R }

    /// <summary>編集可否（ヘッダの EDITABLE 列）</summary>
    public enum EDITABLE { NG = 0, OK = 1 }

    public enum EXTEND_SPEC_KOUMOKUCD { TOUCHAKU_SAKUBAN_BLANK = 0 }

    public enum TARGET_CODE { PARKING }

    public enum SEARCH_RESP_COLUMN { FileId }

    public enum SELECT_KIND { OPERATION_LIST }

    public enum DrawingKbn { KbnOutput }

    public enum ShijishoTourokuKbn { SHINKI }

    /// <summary>指示書一覧の応答の列</summary>
    public enum GP0002_SHIJISHO_LIST { SAKUBAN, IRAITANTO, IRAITANTOCODE, IRAIDATE, EIGYOUSHOCD, URIAGETUKI, BKNAME, SEQNO, STATUS }

    public class NugJigCls
    {
        public enum ResponseResults { REQ_NugJag }
    }

    public class DmsConstDefine
    {
        public enum DmsWarningMessageID { WR0023_HenkousaremasuYesNoNo }
    }

    /// <summary>部品表取込の確認結果</summary>
    public enum Message { TYUDAN, KAKUNINMESSEGE_01, KANRYOMESSEGE_01 }

    /// <summary>部品表 Excel の列（A=1 … Z=26 の列番号、続いて項目）</summary>
    public enum BuhinCol
    {
        /// <summary>
        /// A=1 and the other letters fix Excel column numbers. U to Z carry no value and count on
        /// from T=20, so U is 21 and Z is 26.
        /// </summary>
        A = 1, C = 3, F = 6, H = 8, L = 12, M = 13, R = 18, T = 20, U, V, W, X, Y, Z,
        /// <summary>
        /// The item members continue after Z, so BUHIN_NO is 27, KAITEI_KIGO 28, BIKOU 29 and
        /// BUHIN_TEISEI_STATUS 30; adding a letter before them moves all four.
        /// </summary>
        BUHIN_NO, KAITEI_KIGO, BIKOU, BUHIN_TEISEI_STATUS,
    }
}
