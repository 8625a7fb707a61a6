namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// ビルド時に決まるファイル種別の拡張子（小文字、ドット付き）
    /// </summary>
    public static class DmsBuildProps
    {
        /// <summary>PDFファイルの拡張子</summary>
        public static string PdfExtends() => ".pdf";

        /// <summary>TIFFファイルの拡張子</summary>
        public static string TiffExtends() => ".tif";
    }
}
