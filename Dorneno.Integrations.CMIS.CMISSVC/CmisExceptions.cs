/*
 * Turns service errors and business exceptions into WCF faults that carry a CMIS fault detail. The
 * error-based constructors call SetStatus while building their base-constructor arguments.
 * SetStatus picks a CMIS error type and a message, then stores a matching fault code and reason in
 * thread-static fields. Those fields are read as the next arguments, so the detail, reason and
 * code all describe the same error.
 */
using BusinessExceptions;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.Common;
using log4net;
using System;
using System.ServiceModel;

namespace Dorneno.Integrations.CMIS.CMISSVC
{
    /// <summary>
    /// Arguments to the base constructor are evaluated left to right. The call that builds the
    /// fault detail therefore runs before the static code and reason fields are read.
    /// </summary>
    public class CmisExceptions : FaultException<cmisFaultType>
    {
        /// <summary>
        /// log4net instance for logging
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CmisExceptions));

        /// <summary>
        /// Defines the fault code
        /// </summary>
        [ThreadStatic]
        private static FaultCode code;

        /// <summary>
        /// Defines the fault reason
        /// </summary>
        [ThreadStatic]
        private static FaultReason reason;

        /// <summary>
        /// Initializes a new instance of CMISException class and initalize FaultException
        /// </summary>
        /// <param name="detail">cmis fault details</param>
        public CmisExceptions(cmisFaultType detail)
            : base(detail)
        {
            Logger.Debug("CmisExceptions: Default");
        }
        /// <summary>
        /// Initializes a new instance of CMISException class and initalize FaultException
        /// </summary>
        /// <param name="detail">cmis fault details</param>
        /// <param name="reason">fault reason</param>
        public CmisExceptions(cmisFaultType detail, string reason)
            : base(detail, reason)
        {
        }

        /// <summary>
        /// SetStatus is given an empty exception id here, so the message is used as passed, with
        /// nothing stripped from it.
        /// </summary>
        public CmisExceptions(enumServiceException serviceException, string message)
            : base(SetStatus(serviceException, message, string.Empty), CmisExceptions.reason, CmisExceptions.code)
        { }

        /// <summary>
        /// Accepts any exception: a CmisBusinessException is mapped by its id, and any other
        /// exception becomes a runtime fault.
        /// </summary>
        public CmisExceptions(Exception error)
            : base(ConvertBuisnessExceptionToCmis(error), CmisExceptions.reason, CmisExceptions.code)
        {
        }
        private static cmisFaultType ConvertBuisnessExceptionToCmis(Exception error)
        {
            CmisBusinessException businessException = error as CmisBusinessException;
            Logger.Debug("ConvertBuisnessExceptionToCmis");
            if (businessException != null)
            {
                Logger.Debug("Exception Code : " + businessException.ExceptionId);
                Logger.Debug("Exception details : " + businessException.Message);
                // The checks run in this order and the first substring match wins. For example, an
                // id of "BE10201" contains "BE102" and maps to objectNotFound. An id that matches
                // none of the codes falls through to runtime.
                if (businessException.ExceptionId.Contains("BE101"))
                {
                    return SetStatus(enumServiceException.permissionDenied, businessException.Message, businessException.ExceptionId);
                }
                else if (businessException.ExceptionId.Contains("BE102"))
                {
                    return SetStatus(enumServiceException.objectNotFound, businessException.Message, businessException.ExceptionId);
                }
                else if (businessException.ExceptionId.Contains("BE103"))
                {
                    return SetStatus(enumServiceException.storage, businessException.Message, businessException.ExceptionId);
                }
                else if (businessException.ExceptionId.Contains("BE104"))
                {
                    return SetStatus(enumServiceException.notSupported, businessException.Message, businessException.ExceptionId);
                }
                else if (businessException.ExceptionId.Contains("BE105"))
                {
                    return SetStatus(enumServiceException.updateConflict, businessException.Message, businessException.ExceptionId);
                }
                else if (businessException.ExceptionId.Contains("BE106"))
                {
                    return SetStatus(enumServiceException.runtime, businessException.Message, businessException.ExceptionId);
                }
                else if (businessException.ExceptionId.Contains("BE107"))
                {
                    return SetStatus(enumServiceException.versioning, businessException.Message, businessException.ExceptionId);
                }
                else if (businessException.ExceptionId.Contains("VE101"))
                {
                    return SetStatus(enumServiceException.invalidArgument, businessException.Message, businessException.ExceptionId);
                }
                else if (businessException.ExceptionId.Contains("VE102"))
                {
                    return SetStatus(enumServiceException.constraint, businessException.Message, businessException.ExceptionId);
                }
                else
                {
                    return SetStatus(enumServiceException.runtime, businessException.Message, businessException.ExceptionId);
                }
            }
            else
            {
                // A non-business error is wrapped under the fixed id "BE10801" only to produce a
                // message. An empty id is passed on, so no prefix is removed from that message.
                CmisBusinessException defaultExceptionMsg = new CmisBusinessException("BE10801", error);
                return SetStatus(enumServiceException.runtime, defaultExceptionMsg.Message, string.Empty);
            }
        }

        /// <summary>
        /// Returns the detail object and also sets the thread-static code and reason as a side
        /// effect. Because those fields are thread-static, concurrent requests on other threads
        /// cannot overwrite each other's values between the write here and the read in the
        /// constructor.
        /// </summary>
        private static cmisFaultType SetStatus(enumServiceException enumServiceException, string message, string exceptionId)
        {
            Logger.Debug("SetStatus: Start");
            if (!string.IsNullOrWhiteSpace(exceptionId))
            {
                // Removes the "Exception <id>:" text from the message. With id "BE101", "Exception
                // BE101: Access denied" becomes " Access denied", and the leading space is kept.
                message = message.Replace(string.Format("Exception {0}:", exceptionId), string.Empty);
            }
            // The fault code name is the enum member's name, for example "objectNotFound".
            code = new FaultCode(enumServiceException.ToString());
            reason = new FaultReason(message);
            return new cmisFaultType() { type = enumServiceException, message = message };
        }
    }
}
