using System.IO;
using DrawingManagementCommon.Data;

namespace DrawingManagement.Util
{
    /// <summary>利用者毎の画面設定（XML）</summary>
    public static class AppSettingUtil
    {
        /// <summary>画面設定 XML のパス（一時ファイル格納フォルダの AppSetting.xml）</summary>
        public static string GetSettingXmlFullPath() =>
            Path.Combine(SystemVariable.PrivateDataFileFolder ?? Path.GetTempPath(), "AppSetting.xml");
    }
}
