using System;
using System.Runtime.Serialization;

namespace NCMIS.Produce
{
    [DataContract(Name = "cmisFault", Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public class Fault
    {
        /// <summary>
        /// Service exception types
        /// </summary>
        [DataMember(Name = "type")]
        public ServiceExceptionType Type { get; set; }

        /// <summary>
        /// 1. errorCode Mandatory
        /// 2. message An implementation SHOULD provide a human readable explanation for the given error, although clients MUST NOT rely on it. Optional
        /// </summary>
        [DataMember(Name = "code")]
        public string Code { get; set; }

        /// <summary>
        /// Faults are used to describe this failure condition, along with a cmisFaultType enumeration defined in this namespace that categorizes 
        /// the CMIS error that occurred.
        /// The other elements in the fault, including detail and faultstring, MUST NOT be relied upon by a connecting application for behavioral 
        /// execution by a CMIS client application, as they frequently only contain a platform, or language specific error information that is not translatable by the CMIS client. 
        /// CMIS client providers can provide further information about these elements if they are to be considered for logging and debugging 
        /// purposes when an error occurs during a CMIS provider operation as defined by the Exception Taxonomy.
        /// </summary>
        [DataMember(Name = "message")]
        public string Message { get; set; }
    }
}
