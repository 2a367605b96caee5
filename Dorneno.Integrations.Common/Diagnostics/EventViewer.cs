using log4net;

namespace Dorneno.Integrations.Common.Diagnostics
{
    public enum LogType
    {
        SERVICELOG
    }

    /// <summary>
    /// Writes events of the application; there is no system event log under Mono, so they go to the log.
    /// </summary>
    public static class EventViewer
    {
        public static void LogError(LogType logType, string source, string message)
        {
            LogManager.GetLogger(source).ErrorFormat("{0}: {1}", logType, message);
        }
    }
}
