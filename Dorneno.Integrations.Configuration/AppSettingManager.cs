using System.Configuration;

namespace Dorneno.Integrations.Configuration
{
    /// <summary>
    /// Reads the application settings (appSettings of the application's configuration).
    /// </summary>
    public static class AppSettingManager
    {
        public static ConfigurationSettingManager ConfigurationSettingManager { get; } = new ConfigurationSettingManager();

        public static string GetStringValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }

        public static bool GetBoolValue(string key)
        {
            bool value;
            return bool.TryParse(GetStringValue(key), out value) && value;
        }
    }

    /// <summary>
    /// Gives the configuration settings; Initialize may be called on every request.
    /// </summary>
    public class ConfigurationSettingManager
    {
        /// <summary>
        /// Loads the settings (once; the configuration system keeps them): throws when the configuration can't be read.
        /// </summary>
        public void Initialize()
        {
            ConfigurationManager.GetSection("appSettings");
        }

        public string GetValue(string key)
        {
            return AppSettingManager.GetStringValue(key);
        }
    }
}
