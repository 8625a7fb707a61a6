namespace DrawingManagement.Common
{
    /// <summary>データベース定数（画面が別名 DB で参照する）</summary>
    public static class Db { }
}
