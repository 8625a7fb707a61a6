namespace DrawingManagementCommon.Const
{
    /// <summary>
    /// WebAPI 呼び出しの HTTP メソッド名（DmsWebRequest.MethodName に設定する）
    /// </summary>
    public static class HttpMethodName
    {
        public const string Get = "GET";
        public const string Post = "POST";
        public const string Put = "PUT";
    }
}
