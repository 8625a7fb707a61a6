namespace DrawingManagement.Logic
{
    /// <summary>業務ログ（画面が using static で取り込む）</summary>
    public static class Logger { }
}
