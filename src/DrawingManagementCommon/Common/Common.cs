namespace DrawingManagementCommon.Common
{
    /// <summary>共通定数（画面が別名 COMMON で参照する）</summary>
    public static class Common { }

    /// <summary>公開定数（画面が別名 PUB で参照する）</summary>
    public static class Public { }

    /// <summary>ハッシュキーの共通処理（画面が using static で取り込む）</summary>
    public static class HashKeyUtil { }
}
