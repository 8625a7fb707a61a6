using System.Drawing;

namespace DrawingManagement.Properties
{
    /// <summary>
    /// 画面が表示する画像。画像ファイルは持たず、空白（透明）の画像を作って返す。
    /// </summary>
    internal static class Resources
    {
        private static Bitmap Blank(int size = 16) => new Bitmap(size, size);

        /// <summary>折りたたむ（－）</summary>
        internal static Bitmap collapse => Blank();
        /// <summary>展開する（＋）</summary>
        internal static Bitmap expand => Blank();
        /// <summary>PDF 作成中</summary>
        internal static Bitmap pdf_processing => Blank();
        /// <summary>プレビュー</summary>
        internal static Bitmap preview => Blank(32);
        /// <summary>ステータス画像</summary>
        internal static Bitmap st_ptn_002 => Blank();
        internal static Bitmap st_ptn_003 => Blank();
        internal static Bitmap st_ptn_004 => Blank();
        internal static Bitmap st_ptn_005 => Blank();
        internal static Bitmap st_ptn_006 => Blank();
        internal static Bitmap st_ptn_007 => Blank();
        internal static Bitmap st_ptn_008 => Blank();
        internal static Bitmap st_ptn_009 => Blank();
        internal static Bitmap st_ptn_010 => Blank();
        internal static Bitmap st_ptn_011 => Blank();
        internal static Bitmap st_ptn_012 => Blank();
        internal static Bitmap st_ptn_013 => Blank();
        internal static Bitmap st_ptn_014 => Blank();
        internal static Bitmap st_ptn_015 => Blank();
        internal static Bitmap st_ptn_016 => Blank();
    }
}
