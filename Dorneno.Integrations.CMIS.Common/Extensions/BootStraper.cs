/*
 * Starts the application by optionally initializing configuration settings and then logging the
 * start, turning any exception into a logged error and a false result.
 */
using Dorneno.Integrations.Configuration;
using log4net;
using System;

namespace Dorneno.Integrations.CMIS.Common.Extensions
{
    public static class BootStraper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(BootStraper));

        /// <summary>
        /// Readies the application's configuration; false when it can't be read.
        /// </summary>
        public static bool Start(string applicationName, bool initializeConfiguration)
        {
            try
            {
                // When false, nothing is initialized and only the start is logged.
                if (initializeConfiguration)
                {
                    AppSettingManager.ConfigurationSettingManager.Initialize();
                }
                Logger.InfoFormat("{0} started", applicationName);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so callers learn of the failure only through the
                // return value.
                Logger.Error(ex);
                return false;
            }
        }
    }
}
