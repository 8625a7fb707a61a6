/*
 * Application settings for the common library, reached through one synchronized Default instance;
 * SystemTitle is stored per user and starts empty.
 */
using System.Configuration;

namespace DrawingManagementCommon.Properties
{
    /// <summary>共通ライブラリの設定</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>システム名称（起動時にサーバから取得する。メッセージボックスの見出し）</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string SystemTitle { get => (string)this[nameof(SystemTitle)]; set => this[nameof(SystemTitle)] = value; }
    }
}
