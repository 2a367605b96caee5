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
    /// Keeps the configuration settings current; Initialize may be called on every request.
    /// </summary>
    public class ConfigurationSettingManager
    {
        public void Initialize()
        {
            ConfigurationManager.RefreshSection("appSettings");
        }

        public string GetValue(string key)
        {
            return AppSettingManager.GetStringValue(key);
        }
    }
}
