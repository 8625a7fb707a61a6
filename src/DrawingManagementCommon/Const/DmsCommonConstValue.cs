/*
 * Groups the common constants: configuration keys for the thumbnail server, a thumbnail height,
 * and the row change-flag column with its copy-insert code. It also holds nested enums for screen
 * IDs, access levels with record security classes, and folder types. Many enum members are aliases
 * that take another member's value, so several names share one number, and the order of
 * declarations decides the value of any member given none. System.ComponentModel is imported for
 * the Description attributes on SECURITY, whose strings hold the record security class.
 */
using System.ComponentModel;

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// 共通定数
    /// </summary>
    public class DmsCommonConstValue
    {
        /// <summary>App.config のサムネイル取得先 URI のキー</summary>
        public const string CONFIG_KEY_THUMBNAIL_URI = "ThumbnailUri";
        /// <summary>App.config のサムネイル取得のダイジェスト認証ユーザのキー</summary>
        public const string CONFIG_KEY_THUMBNAIL_DIGEST = "ThumbnailDigest";
        /// <summary>App.config のサムネイル取得のパスワードのキー</summary>
        public const string CONFIG_KEY_THUMBNAIL_PASSWORD = "ThumbnailPassword";

        /// <summary>サムネイルの高さ（ピクセル）</summary>
        public const int THUMBNAIL_HEIGHT = 100;

        /// <summary>行の変更フラグの列名</summary>
        public const string ROW_CHANGE_FLG = "ROW_CHANGE_FLG";
        /// <summary>変更フラグ：コピーで挿入した行（"0":変更なし "1":追加 "2":更新 "3":コピー挿入）</summary>
        public const string ROW_CHANGE_COPY_INSERT = "3";

        public class Common
        {
            /// <summary>日付の表示形式</summary>
            public const string DATE_FORMAT = "yyyy/MM/dd";
        }

        /// <summary>メッセージID（値は名前そのもの）</summary>
        public class MessageId : global::DrawingManagementCommon.Const.MessageId { }

        /// <summary>スプレッドのアクティブ行を表示する縦位置</summary>
        public static class SPREAD_VERTICAL_POSITION
        {
            public const FarPoint.Win.Spread.VerticalPosition Center = FarPoint.Win.Spread.VerticalPosition.Center;
        }

        /// <summary>スプレッドのアクティブ行を表示する横位置</summary>
        public static class SPREAD_HORIZONTAL_POSITION
        {
            public const FarPoint.Win.Spread.HorizontalPosition Nearest = FarPoint.Win.Spread.HorizontalPosition.Nearest;
        }

        /// <summary>テキストボックスの大文字/小文字変換</summary>
        public enum UpperLowerType
        {
            /// <summary>
            /// None is declared first, so it is 0 and the default of an unset UpperLowerType.
            /// </summary>
            None,
            Upper,
            Lower,
        }

        /// <summary>
        /// 画面ID。名前に番号を持つ画面はその番号を値とする（ID58 = 58、_55 = 55 …）。
        /// 二重起動チェックで同じ画面として比べる名前（メニュー、画面自身の GamenId、CommonAction の画面番号、G0017P が閉じる画面の D 番号）は同じ値をとる。
        /// 同じ値の名前は ToString() がどれか一つを返すため、画面毎の権限は数値で照合すること。
        /// </summary>
        public enum FormId
        {
            IdZero = 0,
            Zero = IdZero,
            /// <summary>
            /// Members may name ones declared further down, such as ID41; the compiler resolves
            /// this as long as no chain loops back on itself.
            /// </summary>
            D00000027 = ID41,
            D00000028 = ID42,
            D00000029 = ID43,
            Id_36 = 36,
            ID41 = 41,
            GP0002A = ID41,
            MnuShijishoAirport = ID41,
            ID42 = 42,
            Shijisho = ID42,
            MnuShijishoRichu = ID42,
            /// <summary>
            /// FRM_ID_042 and No043 repeat 42 and 43 as literals instead of aliasing ID42 and ID43,
            /// so they stay equal only while those two keep their values.
            /// </summary>
            FRM_ID_042 = 42,
            ID43 = 43,
            GP0003 = ID43,
            MnuCopyRequest = ID43,
            No043 = 43,
            /// <summary>
            /// ID46 takes G9001's value from the sequence below, 1044 in the current order, not 46;
            /// ID59 likewise takes SearchOnly's 1061.
            /// </summary>
            ID46 = G9001,
            D00000048 = ID55,
            D00000049 = ID56,
            D00000052 = 52,
            ID55 = 55,
            _55 = ID55,
            MnuCopyRequestAirport = ID55,
            ID56 = 56,
            f56 = ID56,
            MnuCopyRequestRichu = ID56,
            ID58 = 58,
            MnuZumenMokuroku = ID58,
            ID59 = SearchOnly,
            D00000062 = ID67,
            D00000063 = ID68,
            ID67 = 67,
            GP0001A = ID67,
            GP0001A_BUHINHYO = ID67,
            MnuBuhinhyoAirport = ID67,
            ID68 = 68,
            GP0001R_Buhinhyo = ID68,
            MnuBuhinhyoRichu = ID68,
            FRM_ID_070 = 70,
            URPL00508 = 508,
            GP0001R_KAITEI_NO_CHANGE_LIST = URPL00508,
            URPL00511 = 511,

            // 番号を持たない画面（1000 から順に）
            G0001 = 1000,
            /// <summary>
            /// Starting from G0001 = 1000, each member without a value is the previous one plus 1,
            /// so G0001P is 1001, G0009 is 1015, G9001 is 1044 and SearchOnly is 1061. Inserting a
            /// member into this run shifts every later value, including ID46, ID59 and the aliases
            /// that point at them.
            /// </summary>
            G0001P,
            G0002,
            G0002P,
            G0002P_SortDialog,
            G0004,
            G0004P,
            G0004P_K,
            G0004P_R,
            G0005,
            G0006,
            G0007,
            G0007_Shinsei,
            G0008,
            G0008P,
            G0009,
            G0010,
            G0011_RelLink,
            G0013,
            G0013_DispCustom,
            G0014,
            G0021P,
            G0021P_R,
            G0022P,
            G0024P,
            G0034P,
            G0041_ZUMENIDOKATAY_JI_KOKAI,
            G0042_ZUMENIDOKATAY_JI_RIYO,
            G0043_ZUMEN_ZENRIREKI,
            G0045_RENDOU,
            G0055_FRAME,
            G0056_FRAME_RIYO,
            G0058_ZUMENMOKUROKU_FOR,
            G0067_BUHINTYOFOR,
            G0068_BUHINTYOFOR_RIYO,
            G5001,
            G8001P,
            G8001P_SelectZumenPreview,
            G8002PR,
            G8002P_Hyoshi,
            G8004P,
            G8007P,
            G8010P,
            G8012P,
            G9001,
            GP0001,
            GP0001R,
            GP0001R_DialogSelectSheet,
            GP0002,
            GP0002R,
            GP0002R_Shijisho,
            GP0002_RicchuDialog,
            GP0002_Sub,
            GP0003_DialogRegist,
            GP0004_TifPreview,
            ID_VMS000101,
            M0004P,
            M40009,
            M8003,
            MAIN_MULTIZUMEN_PREVIEW,
            SAGYO_0020,
            SearchOnly,
            SUB2_EDIT,
            PARKING_INPUT,
            PP0002_Explanatory,
            TEST_OBDANO_2,
            UGEN_GyakusekiCorrection_Parking,
            UGEN_SEISEKITENKAI_PARKING,
            UGEN_ZumenMokuroku_Parking,
            EXHelpMENU,
            EXTENGROUP_MNT,
            FOLDER,
            FG8006,
            MnuEditKaiteiNo,
            MnuProhibit,
            MnuPublish,
            MnuPublishSetting,
            MnuShonin,

            // 同じ画面の別名
            G0009_SEITENKAI = G0009,
            /// <summary>
            /// The aliases sit after the last counted member, MnuShonin. A new member without a
            /// value placed after them would continue from GP0002_BukkenSearch, which has GP0002's
            /// value of 1048, and so would collide with GP0002R at 1049.
            /// </summary>
            G0010_GYAKUTENKAIYOSEI = G0010,
            G8005P = SearchOnly,
            MnuSearchOnly = SearchOnly,
            MnuSagyoLink = SAGYO_0020,
            MnuDirectSearch = G9001,
            MnuShijishoAssyExecute = ID_VMS000101,
            GP0001R_DIALOG_SELECT_SHEET = GP0001R_DialogSelectSheet,
            GP0002_BukkenSearch = GP0002,
        }

        /// <summary>
        /// 権限レベルと記録のセキュリティ区分。
        /// 権限レベル（サーバがログイン時に画面毎に返す値）: -1 権限なし、0 参照のみ、1 実行、2 更新（Cのみ）、3 全権（A）。
        /// checkAccessLevel は一致、checkAccessLevelOver はそのレベル以上を調べる。
        /// 記録のセキュリティ区分は Description の文字列（一覧の SECURITY 列の値）で比べる: "0" 非公開、"1" 再生可、"2" 管理用。
        /// 同じ値の名前は ToString() がどれか一つを返すため、-1 の名前はすべて同じ Description を持つ。
        /// </summary>
        public enum SECURITY
        {
            [Description("0")] NONE = -1,
            [Description("0")] トップシークレット = NONE,
            [Description("0")] PRINT = NONE,
            [Description("0")] HISHAKAI = NONE,
            [Description("0")] PRIVATE = NONE,
            [Description("0")] A0 = NONE,
            [Description("0")] SECURITY_FINAL = NONE,
            [Description("0")] テンポラリー = NONE,
            [Description("0")] 開放 = NONE,

            /// <summary>
            /// Levels 0 to 3 carry no Description, so only the -1 names and the two record classes
            /// below have a security-class string.
            /// </summary>
            _0_参照のみ = 0,
            SHOW = _0_参照のみ,
            ACCESS = _0_参照のみ,

            EXECUTE = 1,
            /// <summary>参照のみより上</summary>
            SECURITY_ONLYREAD = EXECUTE,
            SECURITY_ALLOW = EXECUTE,

            _2_Cのみ = 2,
            EDIT = _2_Cのみ,
            WRITE = _2_Cのみ,
            POSSIBLE_2 = _2_Cのみ,
            JIKOSHONIN = _2_Cのみ,

            _3_A = 3,
            /// <summary>編集権限より上</summary>
            EDITABLE = _3_A,
            A_OPERATION = _3_A,
            MAINTENANCE = _3_A,

            /// <summary>
            /// 101 and 102 lie outside the -1 to 3 range, so neither record class shares a value,
            /// and therefore a ToString() name, with any access level.
            /// </summary>
            [Description("1")] SAISEI_OK = 101,
            [Description("2")] KANRI_YO = 102,
        }

        /// <summary>
        /// フォルダ種別。名前（ToString）をサーバへ送る。
        /// </summary>
        public enum FOLDER_TYPE
        {
            /// <summary>
            /// Members have no explicit values and run from 0 (ItemList) to 16
            /// (PUBLISH_FILE_LINKAGE). Since the name is what reaches the server, renaming a member
            /// changes the request, while its number does not.
            /// </summary>
            ItemList,
            Shinchiku,
            TodoUnregisterd,
            TodoCheckOut,
            TodoShisei,
            TodoShonin,
            TodoOnRequest,
            TodoApproved,
            TodoPublishShonin,
            ToDoSendToWork,
            SendToCommon,
            MINE,
            Documents,
            DEBACHIG,
            FOLDER_TYPE_SHIJISHO,
            PRODUCT_GROUP,
            PUBLISH_FILE_LINKAGE,
        }
    }
}
