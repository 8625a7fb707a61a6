/*
 * Holds the one shared HttpClient and the file-size limit used for web API calls. setTimeout swaps
 * in a new client, so requests already running keep the old one. Later reads of
 * GetInstance().Client get the new timeout.
 */
using System;
using System.Net.Http;

namespace DrawingManagementCommon.Trans
{
    /// <summary>
    /// WebAPI 通信に使う HttpClient（アプリケーションで 1 つ）
    /// </summary>
    public class DmsHttpClient
    {
        private static readonly DmsHttpClient instance = new DmsHttpClient();

        /// <summary>通信に使う HttpClient</summary>
        public HttpClient Client { get; private set; } = new HttpClient();

        /// <summary>送受信できるファイルの大きさの上限（MB）</summary>
        public int FileTransSize { get; set; } = 100;

        public static DmsHttpClient GetInstance() => instance;

        /// <summary>タイムアウト（秒）を設定する。HttpClient は使い始めると変えられないため作り直す。</summary>
        public void setTimeout(int seconds)
        {
            Client = new HttpClient { Timeout = TimeSpan.FromSeconds(seconds) };
        }
    }
}
