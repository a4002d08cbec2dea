using System.Configuration;

namespace AlnoZa.Properties
{
    /// <summary>
    /// The program's settings; AlnoZa.exe.config may override the defaults.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The file, under the user's application data folder, that UserSettings is saved in.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("UserSettings.dat")]
        public string SettingsFileName
        {
            get { return (string)this["SettingsFileName"]; }
        }

        /// <summary>
        /// The platform server the login form offers.
        /// </summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("127.0.0.1")]
        public string ServerIP
        {
            get { return (string)this["ServerIP"]; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("8501")]
        public int ServerPort
        {
            get { return (int)this["ServerPort"]; }
        }
    }
}
