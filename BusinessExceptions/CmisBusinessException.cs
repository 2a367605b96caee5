/*
 * Exception for business errors identified by an id; each constructor funnels into the
 * three-argument one, which hands the BusinessExceptions resource manager, id, inner exception and
 * arguments to the base class.
 */
using Dorneno.Integrations.Common;
using System;
using System.Resources;

namespace BusinessExceptions
{
    public class CmisBusinessException : BusinessException
    {
        /// <summary>
        /// Chains with both the inner exception and the argument array set to null.
        /// </summary>
        public CmisBusinessException(string exceptionId)
            : this(exceptionId, null, null)
        {

        }

        /// <summary>
        /// Keeps the caller's arguments but passes no inner exception.
        /// </summary>
        public CmisBusinessException(string exceptionId, params object[] args)
          : this(exceptionId, null, args)
        {

        }

        public CmisBusinessException(string exceptionId, Exception innerException, params object[] args)
            : base(BusinessExceptions.ResourceManager, exceptionId, innerException, args)
        {

        }
    }
}
