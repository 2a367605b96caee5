/*
 * Builds exception messages of the form "Exception id:text" from a resource file and keeps the id
 * in ExceptionId.
 */
using System;
using System.Resources;

namespace Dorneno.Integrations.Common
{
    /// <summary>
    /// An exception identified by an id whose message is read from a resource file.
    /// </summary>
    public class BusinessException : Exception
    {
        public BusinessException(ResourceManager resourceManager, string exceptionId, Exception innerException, params object[] args)
            : base(BuildMessage(resourceManager, exceptionId, args), innerException)
        {
            ExceptionId = exceptionId;
        }

        public string ExceptionId { get; }

        private static string BuildMessage(ResourceManager resourceManager, string exceptionId, object[] args)
        {
            // A missing resource gives empty text, so the message still carries the id, for
            // example "Exception BE1:".
            string text = resourceManager.GetString(exceptionId) ?? string.Empty;
            if (args != null && args.Length > 0)
            {
                // The arguments fill the resource's placeholders, so "Not found: {0}" with "x"
                // gives "Not found: x".
                text = string.Format(text, args);
            }
            return string.Format("Exception {0}:{1}", exceptionId, text);
        }
    }
}
