namespace DrawingManagementCommon.Dms
{
    /// <summary>レコード読み込みの共通処理（画面が using static で取り込む）</summary>
    public static class DmsRecordLoader { }
}
