namespace DrawingManagementCommon.IO
{
    /// <summary>図面画像（TIFF/PDF）作成要求のキー</summary>
    public enum TIF_CREATION_PARAMS
    {
        /// <summary>PDF のプロジェクトコード</summary>
        PDF_PROJECT_CODE,
    }
}
