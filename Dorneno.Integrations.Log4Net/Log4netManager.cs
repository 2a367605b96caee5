using log4net;
using log4net.Config;

namespace Dorneno.Integrations.Log4Net
{
    public static class Log4netManager
    {
        /// <summary>
        /// Configures log4net from the log4net section of the application's configuration.
        /// </summary>
        public static void Initialize(string applicationName)
        {
            GlobalContext.Properties["ApplicationName"] = applicationName;
            XmlConfigurator.Configure();
        }
    }
}
