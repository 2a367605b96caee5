/*
 * Initializes logging and configuration for the CMIS web service when the ASP.NET application
 * starts, and stops startup if configuration cannot be loaded. The remaining application and
 * session event handlers are empty.
 */
using System;
using log4net;
using Dorneno.Integrations.CMIS.Common;
using Dorneno.Integrations.CMIS.Common.Extensions;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.Log4Net;
using Dorneno.Integrations.CMIS.AuthenticationService;
using Dorneno.Integrations.Common.Diagnostics;
using Dorneno.Integrations.DornenoConnect;

namespace Dorneno.Integrations.CMIS.CMISSVC
{
    public class Global : System.Web.HttpApplication
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(Global));
        protected void Application_Start(object sender, EventArgs e)
        {
            try
            {
                // Logging is set up first so that a later bootstrap failure can still be written
                // to the log.
                Log4netManager.Initialize("CMISWCF");

                // A false result from BootStraper.Start is turned into an exception, after an
                // event log entry, so the application does not start half-configured.
                if (!BootStraper.Start("CMISWCF", true))
                {
                    string eventMsg = "Failed to Initialize Configurations.";
                    string source = "Dorneno.Integrations.CMIS.CMISSVC";
                    EventViewer.LogError(LogType.SERVICELOG, source, eventMsg);
                    throw new Exception(eventMsg);
                }
            }
            catch(Exception ex)
            {
                // Logs every startup failure, including the configuration failure above, then
                // rethrows it so that Application_Start fails.
                logger.Error(ex);
                throw ex;
            }
        }

        protected void Session_Start(object sender, EventArgs e)
        {

        }

        protected void Application_BeginRequest(object sender, EventArgs e)
        {

        }

        protected void Application_AuthenticateRequest(object sender, EventArgs e)
        {

        }

        protected void Application_Error(object sender, EventArgs e)
        {

        }

        protected void Session_End(object sender, EventArgs e)
        {

        }

        protected void Application_End(object sender, EventArgs e)
        {

        }
    }
}
