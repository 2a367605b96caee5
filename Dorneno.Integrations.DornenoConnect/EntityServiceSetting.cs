using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.DornenoConnect
{
    /// <summary>
    /// Where and as whom the Connect entity service is called.
    /// </summary>
    public class EntityServiceSetting
    {
        public string User { get; set; }

        public string SystemId { get; private set; }

        public string SystemPassword { get; set; }

        public string ConnectUrl { get; private set; }

        /// <summary>
        /// A new setting with the current configured values; callers fill in the user (and the password of a SOAP caller).
        /// </summary>
        public static EntityServiceSetting GetSettingsInstance(ConfigurationSettingManager settingManager)
        {
            return new EntityServiceSetting
            {
                SystemId = settingManager.GetValue("ConnectSystemIdentifier"),
                SystemPassword = settingManager.GetValue("ConnectSystemPassword"),
                ConnectUrl = settingManager.GetValue("ConnectUrl")
            };
        }
    }
}
