using System.Configuration;

namespace DrawingManagement.Properties
{
    /// <summary>クライアントの利用者毎の設定（最後に使った言語・ユーザID）</summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>最後に起動した言語</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string AppLanguage { get => (string)this[nameof(AppLanguage)]; set => this[nameof(AppLanguage)] = value; }

        /// <summary>最後にログインしたユーザID</summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string LastUserId { get => (string)this[nameof(LastUserId)]; set => this[nameof(LastUserId)] = value; }
    }
}
