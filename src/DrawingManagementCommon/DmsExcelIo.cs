namespace DrawingManagementCommon
{
    /// <summary>Excel 入出力の共通処理（画面が using static で取り込む）</summary>
    public static class DmsExcelIo { }
}
