/*
 * Converts between the connector's meeting entities and CMIS web-service objects in both
 * directions. Meeting types become folder objects under a MEETINGS parent, and meetings become
 * folder objects whose parent id and path are built from the meeting type's collection identifier.
 * On the way out, a meeting's date and its two time strings are first merged into StartDate and
 * EndDate extended values. On the way in, the CMIS start and end date-times are split back into a
 * date and two time strings before the properties are copied onto the entity. In both directions,
 * extended properties named in WSMappingHelper's dynamic list are carried across.
 */
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Dtos;
using log4net;
using System;
using System.Linq;
using System.Collections.Generic;

namespace Dorneno.Integrations.CMIS.Extension
{
    public static class MeetingsExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(MeetingsExtension));

        /// <summary>
        /// Builds a folder object for a meeting type. The id is "MEETINGTYPE_" plus the collection
        /// identifier, so identifier A1 gives "MEETINGTYPE_A1" with parent MEETINGS and path base
        /// path/MEETINGS/A1.
        /// </summary>
        public static cmisObjectType ToWSCmisMeetingTypeEntity(this EntityDefintion entity)
        {
            // ToWSCmisEntity builds a meeting's parent id with this same format, so the two
            // formats must stay identical for a meeting to point at its type folder.
            string entityId = string.Format("{0}_{1}", "MEETINGTYPE", entity.CollectionIdentifier);
            Logger.DebugFormat("Id :{0}", entityId);

            cmisObjectType cmisObjectType = new cmisObjectType();
            cmisObjectType.properties = new cmisPropertiesType
            {
                Items = new cmisProperty[]{
                    WSMappingHelper.CreateCmisPropertyValueName(new[] {entity.Description}),
                    WSMappingHelper.CreateCmisPropertyAsObjectId(entityId),
                    WSMappingHelper.CreateCmisPropertyBaseTypeId(new[] {"cmis:folder"}),
                    WSMappingHelper.CreateCmisPropertyObjectTypeId(new[] {"join:meetingtype"}),
                    WSMappingHelper.CreateCmisPropertyParentId(new[] {"MEETINGS"}),
                    WSMappingHelper.CreateCmisPropertyAllowedChildObjectTypeIds(new[] {"MEETINGOBJECT"}),
                    WSMappingHelper.CreateCmisPropertyPath(new[] {string.Format("{0}/{1}/{2}", Global.GetBasePath(), "MEETINGS", entity.CollectionIdentifier)})
                }
            };
            return cmisObjectType;
        }

        /// <summary>
        /// Builds a meeting folder object from a Meeting. Its parent is the matching MEETINGTYPE_
        /// id, and its path extends the type folder's path with the meeting's Identifier.
        /// </summary>
        public static cmisObjectType ToWSCmisEntity(this Meeting entity)
        {
            WSMappingHelper.GetFieldMapppingContent("MEETINGOBJECT");
            string entityId = string.Format("{0}_{1}", "MEETINGOBJECT", entity.DornenoUniqueID);
            var meetingtype = entity.CollectionIdentifier;

            // Must run before the property list is built, because it adds the StartDate and
            // EndDate extended values that the StartDate and EndDate properties further down read.
            // The entity is changed in place and returned.
            entity = GetCustomDateProperties(entity);

            var cmisProperties = new List<cmisProperty>();
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsId(entity, "MEETINGOBJECT", "DornenoUniqueID", false));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyBaseTypeId(new[] {"cmis:folder"}));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyObjectTypeId(new[] { "join:meetingobject" }));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyName(new[] { entity.Identifier }));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyParentId(new[] {string.Format("{0}_{1}", "MEETINGTYPE", meetingtype) }));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Description", false));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Chairman", false));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Confidentiality", false));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Forum", false));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Location", false));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Present", false));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "PublicationDate", false));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Title", false));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Secretary", true));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "StartDate", true));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "EndDate", true));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Invited", true));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Absent", true));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "PublicationMedium", true));
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "ExpirationDate", false));
            // Same base path and MEETINGS segment as the meeting type path, with the meeting's
            // Identifier added as the last segment.
            cmisProperties.Add(WSMappingHelper.CreateCmisPropertyPath(new[] { string.Format("{0}/{1}/{2}/{3}", Global.GetBasePath(), "MEETINGS", meetingtype, entity.Identifier) }));

            if (entity.ExtendedProperties != null)
            {
                // Keeps only the extended properties whose Name appears in the helper's dynamic
                // list, and the list is fetched again for each property tested. An entity with
                // null extended properties gets no dynamic properties at all.
                var result = entity.ExtendedProperties.ToList().FindAll(x => WSMappingHelper.GetDynamicExtendedProperties().Any(y => y == x.Name) == true);
                cmisProperties.AddRange(WSMappingHelper.FillDynamicExtendedPropertiesForCMIS(entity, result));
            }

            return new cmisObjectType {properties = new cmisPropertiesType {Items = cmisProperties.ToArray()}};
        }

        /// <summary>
        /// Fills the passed Meeting from the CMIS object and returns that same instance, or null
        /// when the passed Meeting is null. Its extended properties are replaced, not merged.
        /// </summary>
        public static Meeting ToWSMeeting(this cmisObjectType cmisObject, Meeting meetingTypeEntity)
        {
            WSMappingHelper.GetFieldMapppingContent("MEETINGOBJECT");

            return WSConstructMeeting(cmisObject, meetingTypeEntity);
        }

        /// <summary>
        /// Creates a new Meeting from the CMIS properties and stores the parent folder id as its
        /// CollectionIdentifier exactly as passed, with no prefix removed.
        /// </summary>
        public static Meeting ToWSEmptyMeeting(this cmisObjectType cmisObject, string parentFolderId)
        {
            WSMappingHelper.GetFieldMapppingContent("MEETINGOBJECT");

            Meeting meetingEntity = WSMappingHelper.GetEmptyEntity<Meeting>(cmisObject.properties);

            meetingEntity.CollectionIdentifier = parentFolderId;

            return meetingEntity;
        }

        /// <summary>
        /// Copies each listed CMIS property onto the entity by id and type, then returns the same
        /// instance. cmis:meetingDate is present here only because SetCustomDateProperties added it
        /// beforehand.
        /// </summary>
        private static Meeting MapMeetingCmisProperties(Meeting meetingEntity, List<cmisProperty> cmisProperties)
        {
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:name", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:chairman", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:confidentiality", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:meetingDate", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:publicationDate", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:location", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:forum", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:present", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:title", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "zsdms:zkt.omschrijving", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:absent", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:expirationDate", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:invited", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(meetingEntity, cmisProperties, "cmis:publicationMedium", enumPropertyType.@string);

            return meetingEntity;
        }

        /// <summary>
        /// Splits the date-times, maps the standard properties, then rebuilds the extended
        /// properties from the secretary, start time and end time values plus any dynamic ones.
        /// </summary>
        private static Meeting WSConstructMeeting(cmisObjectType cmisObject, Meeting meetingEntity)
        {
            // Has to come first, because it adds join:startTime, join:endTime and
            // cmis:meetingDate, which the mapping and the time lookups below read.
            cmisObject = SetCustomDateProperties(cmisObject);
            List<cmisProperty> cmisProperties = new List<cmisProperty>(cmisObject.properties.Items);
            List<ExtendedPropertyValue> extendedProperties = new List<ExtendedPropertyValue>();

            meetingEntity = MapMeetingCmisProperties(meetingEntity, cmisProperties);

            extendedProperties.Add(WSMappingHelper.GetExtendedStringValue(cmisProperties, "join:secretary"));
            extendedProperties.Add(WSMappingHelper.GetExtendedStringValue(cmisProperties, "join:startTime"));
            extendedProperties.Add(WSMappingHelper.GetExtendedStringValue(cmisProperties, "join:endTime"));

            if (meetingEntity != null)
            {
                if (meetingEntity.ExtendedProperties != null && meetingEntity.ExtendedProperties.Any())
                {
                    // The entity's existing dynamic extended properties act as the list of names
                    // to fill from the CMIS values. If the entity has none, only the three fixed
                    // values are kept.
                    var result = meetingEntity.ExtendedProperties.ToList().FindAll(x => WSMappingHelper.GetDynamicExtendedProperties().Any(y => y == x.Name) == true);
                    extendedProperties.AddRange(WSMappingHelper.FillDynamicExtendedPropertiesForConnect(cmisProperties, result));
                }
                // Replaces the entity's extended properties entirely, so any earlier extended
                // value not rebuilt above is dropped.
                meetingEntity.ExtendedProperties = extendedProperties;
                return meetingEntity;
            }

            return null;
        }

        /// <summary>
        /// Derives a date and two time strings from cmis:startDate and cmis:endDate and appends
        /// them to the object's own property array, which is then replaced. The same object is
        /// returned.
        /// </summary>
        private static cmisObjectType SetCustomDateProperties(cmisObjectType cmisObject)
        {
            List<cmisProperty> cmisProperties = cmisObject.properties.Items.ToList();
            var startDate = WSMappingHelper.GetDateTimeValueFromCmisProperty(cmisProperties, "cmis:startDate");
            var endDate = WSMappingHelper.GetDateTimeValueFromCmisProperty(cmisProperties, "cmis:endDate");

            // Takes the text before the first space of the start date's default, culture-dependent
            // string form as the meeting date. The end date contributes only its time.
            var meetingDate = startDate.ToString().Split(' ')[0];
            // HH gives a 24-hour clock, so a start at half past two in the afternoon becomes
            // "14:30:00".
            var start = startDate.ToString("HH:mm:ss");
            var end = endDate.ToString("HH:mm:ss");

            cmisProperties.Add(WSMappingHelper.createCmisStringProperty("StartTime", "join:startTime", start));
            cmisProperties.Add(WSMappingHelper.createCmisStringProperty("EndTime", "join:endTime", end));
            cmisProperties.Add(WSMappingHelper.createCmisDateTimeProperty("Meeting Date", "cmis:meetingDate", meetingDate));

            cmisObject.properties.Items = cmisProperties.ToArray();
            return cmisObject;
        }

        /// <summary>
        /// Combines the meeting's date with its StartTime and EndTime strings into StartDate and
        /// EndDate extended date-time values.
        /// </summary>
        private static Meeting GetCustomDateProperties(Meeting meetingEntity)
        {
            // Works on a list built from the existing extended properties, or on an empty list if
            // they are null. The list is assigned back only when all three date properties are
            // found.
            var extendedProperties = meetingEntity.ExtendedProperties == null ? new List<ExtendedPropertyValue>() : meetingEntity.ExtendedProperties.ToList();
            ExtendedPropertyDateTimeValue extendedStartTimePropertyValue = new ExtendedPropertyDateTimeValue { Name = "StartDate" };
            ExtendedPropertyDateTimeValue extendedEndTimePropertyValue = new ExtendedPropertyDateTimeValue { Name = "EndDate" };

            var cmisStartTimeProperty = WSMappingHelper.CreateCmisPropertyAsString(meetingEntity, "StartTime", true);
            var cmisEndTimeProperty = WSMappingHelper.CreateCmisPropertyAsString(meetingEntity, "EndTime", true);
            var cmisMeetingdateProperty = WSMappingHelper.CreateCmisPropertyAsDateTime(meetingEntity, "MeetingDate", false);

            DateTime startDate = new DateTime();
            DateTime endDate = new DateTime();

            // When any of the three source properties comes back null, nothing is added and the
            // entity is returned unchanged.
            if (cmisMeetingdateProperty is object && cmisStartTimeProperty is object && cmisEndTimeProperty is object)
            {
                // A meeting date of DateTime.MinValue skips the parse, but both extended values
                // are still added below with their Value left unset.
                if (cmisMeetingdateProperty.value[0] != DateTime.MinValue)
                {
                    // Parses the short date string joined to the time string by a space, so a
                    // start time of "09:30:00" gives the date followed by " 09:30:00". Both parts
                    // go through the current culture, and a time string DateTime.Parse cannot read
                    // makes it throw.
                    startDate = DateTime.Parse(cmisMeetingdateProperty.value[0].ToShortDateString() + " " + cmisStartTimeProperty.value[0]);
                    endDate = DateTime.Parse(cmisMeetingdateProperty.value[0].ToShortDateString() + " " + cmisEndTimeProperty.value[0]);
                    extendedStartTimePropertyValue.Value = startDate;
                    extendedEndTimePropertyValue.Value = endDate;
                }

                extendedProperties.Add(extendedStartTimePropertyValue);
                extendedProperties.Add(extendedEndTimePropertyValue);
                meetingEntity.ExtendedProperties = extendedProperties;
            }
            return meetingEntity;
        }
    }
}
