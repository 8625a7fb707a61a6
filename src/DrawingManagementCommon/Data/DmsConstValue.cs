namespace DrawingManagementCommon.Data
{
    /// <summary>データの共通定数（画面が using static で取り込む）</summary>
    public static class DmsConstValue { }
}
