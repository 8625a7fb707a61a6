/*
 * Shared screen colors and small constants. Flags and codes are kept as the strings "1" and "0"
 * rather than bool. ConstValue.FOLDER_TYPE re-exports two DmsCommonConstValue.FOLDER_TYPE members
 * under other names, so both spellings denote the same enum value. Colors are static readonly
 * because Color is a struct and cannot be const, while the strings and ints are constants, so
 * assemblies using them must be rebuilt when one changes.
 */
using System.Drawing;

namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// 画面共通の色
    /// </summary>
    public static class DmsConstColor
    {
        /// <summary>入力エラーの背景色</summary>
        public static readonly Color ERROR_BACK_COLOR = Color.FromArgb(255, 192, 192);
        /// <summary>選択中（アクティブ）のタブの色</summary>
        public static readonly Color ACTIVE_COLOR = Color.FromArgb(255, 255, 192);
        /// <summary>スプレッドの一行おきの背景色</summary>
        public static readonly Color SPREAD_ALTERNATING_ROWS_COLOR = Color.FromArgb(235, 245, 255);
        /// <summary>スプレッドの入力できないセルの背景色</summary>
        public static readonly Color SPREAD_NOT_INPUT_BACK_COLOR = Color.FromArgb(240, 240, 240);
        /// <summary>スプレッドの取消行の背景色</summary>
        public static readonly Color SPREAD_TORIKESHI_LINE_COLOR = Color.FromArgb(192, 192, 192);
    }

    /// <summary>
    /// ファイル登録・フォルダ送りの定数
    /// </summary>
    public static class ConstValue
    {
        /// <summary>関連ファイルフラグ（MAIN_FILE_FLG: "1" メイン、"0" 関連）</summary>
        public static class REL_FILE_FLG
        {
            public const string Yes = "1";
            public const string No = "0";
        }

        /// <summary>
        /// Flag, CommonConst.ON/OFF and REL_FILE_FLG all hold the same "1"/"0" strings, so a value
        /// from one compares equal with another.
        /// </summary>
        public static class Flag
        {
            public const string ON = "1";
            public const string OFF = "0";
        }

        /// <summary>送り先フォルダ種別</summary>
        public static class FOLDER_TYPE
        {
            /// <summary>作業フォルダへ送る</summary>
            public const DmsCommonConstValue.FOLDER_TYPE XWORK = DmsCommonConstValue.FOLDER_TYPE.ToDoSendToWork;
            /// <summary>共通フォルダへ送る</summary>
            public const DmsCommonConstValue.FOLDER_TYPE SEARCH_COMMON = DmsCommonConstValue.FOLDER_TYPE.SendToCommon;
        }
    }

    /// <summary>
    /// 指示書画面の共通定数
    /// </summary>
    public static class CommonConst
    {
        /// <summary>先頭の番号・位置</summary>
        public const int INIT_NUM = 0;
        /// <summary>次の番号への増分</summary>
        public const int NEXT_NUM = 1;
        /// <summary>行の挿入単位</summary>
        public const int BIO_UNIT = 1;
        /// <summary>ファイルパスの最大長</summary>
        public const int FILE_MAX_LENGTH = 260;
        public const string ON = "1";
        public const string OFF = "0";
        /// <summary>登録・解除の区分</summary>
        public const string TOUROKU = "1";
        /// <summary>
        /// TOUROKU shares the string "1" with ON, so a registration code and a flag cannot be told
        /// apart by value alone.
        /// </summary>
        public const string KAIJO = "0";
    }

    public static class Consts
    {
        /// <summary>サーバが「無し」を返すときの値</summary>
        public const string NUM_ZERO = "0";
        /// <summary>
        /// The escaped backslash makes this the three-character root path C:\.
        /// </summary>
        public const string DIR_DEFAULT_PATH = "C:\\";
        /// <summary>
        /// Uses the file-dialog filter syntax: the text before the bar is shown, and the
        /// semicolon-separated patterns after it select both .xlsx and .xls files.
        /// </summary>
        public const string EXCEL_FILE_EXTENTION = "Excel(*.xlsx;*.xls)|*.xlsx;*.xls";
    }
}
