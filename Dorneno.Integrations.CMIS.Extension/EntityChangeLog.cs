/*
 * Plain data holder pairing a change timestamp with a ChangeEventTypeEnum. Both properties only
 * read and write their backing fields, with no validation.
 */
using System;
using ConnectWrapper.ConnectEntityService;

namespace Dorneno.Integrations.CMIS.Extension
{
    public class EntityChangeLog 
    {
        /// <summary>
        /// Stays DateTime.MinValue until ChangedDateTime is assigned.
        /// </summary>
        private DateTime changedDateTime;



        private ChangeEventTypeEnum changeEventTypeEnum;

        public DateTime ChangedDateTime
        {
            get
            {
                return changedDateTime;
            }

            set
            {
                changedDateTime = value;
            }
        }

        public ChangeEventTypeEnum ChangeEventTypeEnum
        {
            get
            {
                return changeEventTypeEnum;
            }

            set
            {
                changeEventTypeEnum = value;
            }
        }
    }
}
