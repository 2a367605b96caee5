/*
 * Holds one change-log entry for the CMIS layer: when an entity changed, the kind of change, and
 * the CMIS object that describes it.
 */
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using System;
using System.Xml.Serialization;

namespace Dorneno.Integrations.CMIS.Extension
{
    public class WSEntityChangeLog
    {
        private DateTime changedDateTime;

        private ChangeEventTypeEnum changeEventTypeEnum;

        private cmisObjectType cmisObject;

        /// <summary>
        /// Stored and returned as given, with no time zone conversion here.
        /// </summary>
        public DateTime ChangedDateTime
        {
            get
            {
                return this.changedDateTime;
            }
            set
            {
                this.changedDateTime = value;
            }
        }

        public ChangeEventTypeEnum ChangeEventTypeEnum
        {
            get
            {
                return this.changeEventTypeEnum;
            }
            set
            {
                this.changeEventTypeEnum = value;
            }
        }

        /// <summary>
        /// The getter returns the same instance that was set, with no copy or check, so every
        /// holder of the entry shares that object.
        /// </summary>
        public cmisObjectType CmisObject
        {
            get
            {
                return this.cmisObject;
            }
            set
            {
                this.cmisObject = value;
            }
        }
    }
}
