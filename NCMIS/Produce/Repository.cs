/*
 * Serves fixed, read-only descriptions of repository properties by their identifier string. A
 * single static dictionary is built once, when the class is first used, and maps each identifier
 * to a prebuilt definition object. GetPropertyDefinition is the only way in. It does one
 * dictionary lookup and either returns the stored object or throws. No call order is required,
 * since the table is complete as soon as the type is initialised and nothing shown changes it
 * afterwards.
 */
using NCMIS.ObjectModel.MetaData;
using System;
using System.Collections.Generic;
namespace NCMIS.Produce
{
    /// <summary>
    /// Static holder with no instance state. All callers share the one private table below, so
    /// every lookup in the process sees the same definition objects.
    /// </summary>
    public static class Repository
      {
        /// <summary>
        /// Looks up a property definition by exact, case-sensitive identifier and returns it, or
        /// throws if the identifier is not a key in the table. For example, "cmis:isImmutable"
        /// returns the boolean definition stored under that key, while "cmis:IsImmutable" throws
        /// because the default string comparer is ordinal. The returned object is the instance held
        /// in the table, not a copy. A caller that changes its properties changes them for every
        /// later caller in the process.
        /// </summary>
        public static PropertyDefinition GetPropertyDefinition(string propertyDefinitionId)
        {
            // Setting this to null has no effect on the outcome. TryGetValue always assigns the
            // out argument, storing either the found definition or null on a miss, and the miss
            // path throws before the value is used.
            PropertyDefinition result = null;
            // One hashed probe both tests for the key and fetches the value, so the table is not
            // searched twice. A null identifier makes TryGetValue throw ArgumentNullException
            // here, before the custom message below is ever built. Matching is done on the
            // dictionary key only, and the definition's own Id property is never consulted. An
            // entry is therefore found by the key it was added under, even where its Id is written
            // as a different expression.
            if (!propertyDefinitions.TryGetValue(propertyDefinitionId, out result))
            {
                // An unknown identifier is treated as an error rather than answered with null.
                // Callers never receive null from this method and must catch Exception to handle a
                // miss. The identifier is placed in quotes in the message so that leading or
                // trailing spaces in the requested value stay visible in logs.
                throw new Exception(string.Format("PropertyDefinitionId \"{0}\" was not found.", propertyDefinitionId));
            }
            // Every value in the table is created with new in the initialiser below, so a
            // successful lookup always returns a non-null definition.
            return result;
        }

        /// <summary>
        /// The collection initializer calls Add once per entry while the type initialiser runs. If
        /// two keys ever evaluate to the same string, Add throws ArgumentException and
        /// initialisation fails. After that, every later use of Repository throws
        /// TypeInitializationException instead of returning a definition. An entry that leaves out
        /// a property keeps whatever value the definition class gives it by default, for example
        /// Cardinality on cmis:versionLabel or PropertyType on cmis:versionSeriesId. Concurrent
        /// lookups need no locking as long as nothing writes to the table, since Dictionary
        /// supports many simultaneous readers.
        /// </summary>
        private static Dictionary<string, PropertyDefinition> propertyDefinitions = new Dictionary<string, PropertyDefinition>()
    {
      {
        CmisPropertyDefinitionId.AllowedChildObjectTypeIds,
       new PropertyIdDefinition()
        {
          Id = CmisPropertyDefinitionId.AllowedChildObjectTypeIds,
          Inherited = false,
          Required = false,
          PropertyType = CmisPropertyType.Id,
          Cardinality = Cardinality.Multi,
          Updatability = Updatability.Readonly,
          QueryName = CmisPropertyDefinitionId.AllowedChildObjectTypeIds,
          LocalName = "allowedChildObjectTypeIds",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Allowed Child Object Type IDs",
          Description = "The IDs of the set of Object-types that can be created, moved or filed into this folder",
          Queryable = true,
          Orderable = true
        }
      },
      {
        CmisPropertyDefinitionId.BaseTypeId,
        new PropertyIdDefinition()
        {
          Id = CmisPropertyDefinitionId.BaseTypeId,
          Required =  false,
          Inherited =  false,
          PropertyType = CmisPropertyType.Id,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly,
          QueryName = CmisPropertyDefinitionId.BaseTypeId,
          LocalName = "baseTypeId",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Base Type ID",
          Description = "The ID of the object base type",
          Queryable = true,
          Orderable = true
        }
      },
      {
        CmisPropertyDefinitionId.ChangeToken,
        new PropertyStringDefinition()
        {
          Id = CmisPropertyDefinitionId.ChangeToken,
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly,
          QueryName = CmisPropertyDefinitionId.ChangeToken,
          LocalName = "changeToken",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Change Token",
          Description = "Token used for optimistic locking and concurrency checking",
          Queryable = true,
          Orderable = true
        }
      },
      {
        "cmis:checkinComment",
        new PropertyStringDefinition()
        {
          Id = "cmis:checkinComment",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        "cmis:contentStreamId",
        new PropertyIdDefinition()
        {
          Id = "cmis:contentStreamId",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Id,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        "cmis:contentStreamFileName",
        new PropertyStringDefinition()
        {
          Id = "cmis:contentStreamFileName",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single
        }
      },
      {
        "cmis:contentStreamLength",
        new PropertyIntegerDefinition()
        {
          Id = "cmis:contentStreamLength",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Integer,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        "cmis:contentStreamMimeType",
        new PropertyStringDefinition()
        {
          Id = "cmis:contentStreamMimeType",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        CmisPropertyDefinitionId.CreatedBy,
        new PropertyStringDefinition()
        {
          Id = CmisPropertyDefinitionId.CreatedBy,
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly,
          Queryable = true,
          Orderable = true,
          QueryName = CmisPropertyDefinitionId.CreatedBy,
          LocalName = "createdBy",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Created By",
          Description = "The user who created this object",
          OpenChoice = false
        }
      },
      {
        CmisPropertyDefinitionId.CreationDate,
        new PropertyDateTimeDefinition()
        {
          Id = CmisPropertyDefinitionId.CreationDate,
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Datetime,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly,
          Queryable = true,
          Orderable = true,
          QueryName = CmisPropertyDefinitionId.CreationDate,
          LocalName = "creationDate",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Creation Date",
          Description = "DateTime when the object was created"
        }
      },
      {
        "cmis:isImmutable",
        new PropertyBooleanDefinition()
        {
          Id = "cmis:isImmutable",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Boolean,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        "cmis:isLatestMajorVersion",
        new PropertyBooleanDefinition()
        {
          Id = "cmis:isLatestMajorVersion",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Boolean,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        "cmis:isLatestVersion",
        new PropertyBooleanDefinition()
        {
          Id = "cmis:isLatestVersion",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Boolean,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        "cmis:isMajorVersion",
        new PropertyBooleanDefinition()
        {
          Id = "cmis:isMajorVersion",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Boolean,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        "cmis:isVersionSeriesCheckedOut",
        new PropertyBooleanDefinition()
        {
          Id = "cmis:isVersionSeriesCheckedOut",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Boolean,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        "cmis:lastModificationDate",
        new PropertyDateTimeDefinition()
        {
          Id = "cmis:lastModificationDate",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Datetime,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly,
          Queryable = true,
          Orderable = true,
          QueryName = CmisPropertyDefinitionId.LastModificationDate,
          LocalName = "lastModificationDate",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Last Modification Date",
          Description = "DateTime when the object was last modified"
        }
      },
      {
        "cmis:lastModifiedBy",
        new PropertyStringDefinition()
        {
          Id = "cmis:lastModifiedBy",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly,
          Queryable = true,
          Orderable = true,
          QueryName = CmisPropertyDefinitionId.LastModifiedBy,
          LocalName = "lastModifiedBy",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Last Modified By",
          Description = "The user who last modified the object"
        }
      },
      {
        CmisPropertyDefinitionId.Name,
       new PropertyStringDefinition()
        {
          Id = "cmis:name",
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Required = true,
          QueryName = CmisPropertyDefinitionId.Name,
          LocalName = "name",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Name",
          Description = "Name of the object",
          Updatability = Updatability.ReadWrite,
          Queryable = true,
          Orderable = true
        }
      },
      {
        CmisPropertyDefinitionId.ObjectId,
        new PropertyIdDefinition()
        {
          Id = CmisPropertyDefinitionId.ObjectId,
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Id,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly,
          QueryName = CmisPropertyDefinitionId.ObjectId,
          LocalName = "objectId",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Object ID",
          Description = "The unique object ID",
          Queryable = true,
          Orderable = true
        }
      },
      {
        CmisPropertyDefinitionId.ObjectTypeId,
        new PropertyIdDefinition()
        {
          Id = CmisPropertyDefinitionId.ObjectTypeId,
          Required = true,
          Inherited = false,
          PropertyType = CmisPropertyType.Id,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.OnCreate,
          QueryName = CmisPropertyDefinitionId.ObjectTypeId,
          LocalName = "objectTypeId",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Object Type ID",
          Description = "The ID of the object type",
          Queryable = true,
          Orderable = true
        }
      },
      {
        CmisPropertyDefinitionId.ParentId,
        new PropertyIdDefinition()
        {
          Id = CmisPropertyDefinitionId.ParentId,
          Inherited = false,
          Required = false,
          PropertyType = CmisPropertyType.Id,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly,
          QueryName = CmisPropertyDefinitionId.ParentId,
          LocalName = "parentId",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Parent ID",
          Description = "The ID of parent folder of the folder",
          Queryable = true,
          Orderable = true
        }
      },
      {
        CmisPropertyDefinitionId.Path,
        new PropertyStringDefinition()
        {
          Id = CmisPropertyDefinitionId.Path,
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Required = false,
          Updatability = Updatability.Readonly,
          QueryName = CmisPropertyDefinitionId.Path,
          LocalName = "path",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Path",
          Description = "The fully qualified path to this folder",
          Queryable = true,
          Orderable = true
        }
      },
      {
        CmisPropertyDefinitionId.PolicyText,
        new PropertyStringDefinition()
        {
          Id = CmisPropertyDefinitionId.PolicyText,
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Required = true,
          Updatability = Updatability.Readonly,
          QueryName = CmisPropertyDefinitionId.PolicyText,
      LocalName = @"policyText",
      LocalNamespace = @"http://www.episerver.com/model/cmis/1.0/cd04",
      DisplayName = @"Policy Text",
      Description = @"The user-friendly description of the policy",
      Queryable = true,
      Orderable = true
    }
  },
  {
    CmisPropertyDefinitionId.SourceId,
    new PropertyIdDefinition()
    {
        Id = CmisPropertyDefinitionId.SourceId,
        Inherited = false,
        PropertyType = CmisPropertyType.Id,
        Cardinality = Cardinality.Single,
        Required = true,
        QueryName = CmisPropertyDefinitionId.SourceId,
        Updatability = Updatability.Readonly,
        LocalName = @"sourceId",
        LocalNamespace = @"http://www.episerver.com/model/cmis/1.0/cd04",
        DisplayName = @"Source ID",
        Description = @"The ID of the source object of the relationship",
        Queryable = true,
        Orderable = true
    }
  },
  {
    CmisPropertyDefinitionId.TargetId,
    new PropertyIdDefinition()
    {
        Id = CmisPropertyDefinitionId.TargetId,
        Inherited = false,
        PropertyType = CmisPropertyType.Id,
        Cardinality = Cardinality.Single,
        Required = true,
        QueryName = CmisPropertyDefinitionId.TargetId,
        Updatability = Updatability.Readonly,
        LocalName = @"targetId",
        LocalNamespace = @"http://www.episerver.com/model/cmis/1.0/cd04",
        DisplayName = @"Target ID",
        Description = @"The ID of the target object of the relationship",
        Queryable = true,
        Orderable = true
    }
  },
  {
    @"cmis:versionLabel",
        new PropertyStringDefinition()
        {
          Id = @"cmis:versionLabel",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Updatability = Updatability.Readonly
        }
      },
      {
        @"cmis:versionSeriesCheckedOut",
        new PropertyBooleanDefinition()
        {
          Id = @"cmis:versionSeriesCheckedOut",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Boolean,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        @"cmis:versionSeriesCheckedOutBy",
        new PropertyStringDefinition()
        {
          Id = @"cmis:versionSeriesCheckedOutBy",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        @"cmis:versionSeriesCheckedOutId",
        new PropertyIdDefinition()
        {
          Id = @"cmis:versionSeriesCheckedOutId",
          Required = false,
          Inherited = false,
          PropertyType = CmisPropertyType.Id,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        @"cmis:versionSeriesId",
        new PropertyIdDefinition()
        {
          Id = @"cmis:versionSeriesId",
          Required = false,
          Inherited = false,
          Cardinality = Cardinality.Single,
          Updatability = Updatability.Readonly
        }
      },
      {
        NCMIS.ObjectModel.MetaData.CmisPropertyDefinitionId.Chairman,
        new PropertyStringDefinition()
        {
          Id = "cmis:chairman",
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Required = true,
          QueryName = CmisPropertyDefinitionId.Chairman,
          LocalName = "Chairman",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Chairman",
          Description = "Chairman",
          Updatability = Updatability.ReadWrite,
          Queryable = true,
          Orderable = true
        }
      },
      {
        NCMIS.ObjectModel.MetaData.CmisPropertyDefinitionId.Confidentiality,
        new PropertyStringDefinition()
        {
          Id = "cmis:confidentiality",
          Inherited = false,
          PropertyType = CmisPropertyType.String,
          Cardinality = Cardinality.Single,
          Required = true,
          QueryName = CmisPropertyDefinitionId.Confidentiality,
          LocalName = "Confidentiality",
          LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
          DisplayName = "Confidentiality",
          Description = "Confidentiality",
          Updatability = Updatability.ReadWrite,
          Queryable = true,
          Orderable = true
        }
      },
      {
            CmisPropertyDefinitionId.EndTime,
            new PropertyStringDefinition()
            {
                Id = "join:endTime",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.EndTime,
                LocalName = "EndTime",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "EndTime",
                Description = "EndTime",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.ExpirationDate,
            new PropertyDateTimeDefinition()
            {
                Id = "cmis:expirationDate",
                Inherited = false,
                PropertyType = CmisPropertyType.Datetime,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.ExpirationDate,
                LocalName = "ExpirationDate",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "ExpirationDate",
                Description = "ExpirationDate",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Forum,
            new PropertyStringDefinition()
            {
                Id = "cmis:forum",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Forum,
                LocalName = "Forum",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Forum",
                Description = "Forum",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Invited,
            new PropertyStringDefinition()
            {
                Id = "cmis:invited",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Invited,
                LocalName = "Invited",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Invited",
                Description = "Invited",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Location,
            new PropertyStringDefinition()
            {
                Id = "cmis:location",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Location,
                LocalName = "Location",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Location",
                Description = "Location",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.MeetingDate,
            new PropertyDateTimeDefinition()
            {
                Id = "cmis:meetingDate",
                Inherited = false,
                PropertyType = CmisPropertyType.Datetime,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.MeetingDate,
                LocalName = "MeetingDate",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "MeetingDate",
                Description = "MeetingDate",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Present,
            new PropertyStringDefinition()
            {
                Id = "cmis:present",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Present,
                LocalName = "Present",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Present",
                Description = "Present",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.PublicationDate,
            new PropertyDateTimeDefinition()
            {
                Id = "cmis:publicationDate",
                Inherited = false,
                PropertyType = CmisPropertyType.Datetime,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.PublicationDate,
                LocalName = "PublicationDate",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "PublicationDate",
                Description = "PublicationDate",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.PublicationMedium,
            new PropertyStringDefinition()
            {
                Id = "cmis:publicationMedium",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.PublicationMedium,
                LocalName = "PublicationMedium",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "PublicationMedium",
                Description = "PublicationMedium",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.StartTime,
            new PropertyStringDefinition()
            {
                Id = "join:startTime",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.StartTime,
                LocalName = "StartTime",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "StartTime",
                Description = "StartTime",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Title,
            new PropertyStringDefinition()
            {
                Id = "cmis:title",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Title,
                LocalName = "Title",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Title",
                Description = "Title",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.ActiveFromDate,
            new PropertyDateTimeDefinition()
            {
                Id = "cmis:activeFromDate",
                Inherited = false,
                PropertyType = CmisPropertyType.Datetime,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.ActiveFromDate,
                LocalName = "ActiveFromDate",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "ActiveFromDate",
                Description = "ActiveFromDate",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.ActiveUntillDate,
            new PropertyDateTimeDefinition()
            {
                Id = "cmis:activeUntillDate",
                Inherited = false,
                PropertyType = CmisPropertyType.Datetime,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.ActiveUntillDate,
                LocalName = "ActiveUntillDate",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "ActiveUntillDate",
                Description = "ActiveUntillDate",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Description,
            new PropertyStringDefinition()
            {
                Id = "zsdms:zkt.omschrijving",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Description,
                LocalName = "zkt.omschrijving",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Omschrijving",
                Description = "Description",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.FolderNumber,
            new PropertyStringDefinition()
            {
                Id = "cmis:folderNumber",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.FolderNumber,
                LocalName = "FolderNumber",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "FolderNumber",
                Description = "FolderNumber",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.PhysicalLocation,
            new PropertyStringDefinition()
            {
                Id = "cmis:physicalLocation",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.PhysicalLocation,
                LocalName = "PhysicalLocation",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "PhysicalLocation",
                Description = "PhysicalLocation",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.FileName,
            new PropertyStringDefinition()
            {
                Id = "cmis:fileName",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.FileName,
                LocalName = "FileName",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "FileName",
                Description = "FileName",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Identifier,
            new PropertyStringDefinition()
            {
                Id = "zsdms:documentIdentificatie",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Identifier,
                LocalName = "Identifier",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Identifier",
                Description = "Identifier",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.DocumentDate,
            new PropertyDateTimeDefinition()
            {
                Id = "zsdms:documentcreatiedatum",
                Inherited = false,
                PropertyType = CmisPropertyType.Datetime,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.DocumentDate,
                LocalName = "DocumentDate",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "DocumentDate",
                Description = "DocumentDate",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Documentlink,
            new PropertyStringDefinition()
            {
                Id = "zsdms:documentlink",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Documentlink,
                LocalName = "Documentlink",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Documentlink",
                Description = "Documentlink",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.DocumentTypeCategory,
            new PropertyStringDefinition()
            {
                Id = "zsdms:dct.categorie",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.DocumentTypeCategory,
                LocalName = "DocumentTypeCategory",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "DocumentTypeCategory",
                Description = "DocumentTypeCategory",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.DateReceived,
            new PropertyDateTimeDefinition()
            {
                Id = "zsdms:documentontvangstdatum",
                Inherited = false,
                PropertyType = CmisPropertyType.Datetime,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.DateReceived,
                LocalName = "DateReceived",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "DateReceived",
                Description = "DateReceived",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Subject,
            new PropertyStringDefinition()
            {
                Id = "zsdms:documentbeschrijving",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Subject,
                LocalName = "Subject",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Subject",
                Description = "Subject",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.DateSent,
            new PropertyDateTimeDefinition()
            {
                Id = "zsdms:documentverzenddatum",
                Inherited = false,
                PropertyType = CmisPropertyType.Datetime,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.DateSent,
                LocalName = "DateSent",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "DateSent",
                Description = "DateSent",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.ZSDMSConfidentiality,
            new PropertyStringDefinition()
            {
                Id = "zsdms:vertrouwelijkaanduiding",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.ZSDMSConfidentiality,
                LocalName = "Confidentiality",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Confidentiality",
                Description = "Confidentiality",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Author,
            new PropertyStringDefinition()
            {
                Id = "zsdms:documentauteur",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Author,
                LocalName = "Author",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Author",
                Description = "Author",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.Language,
            new PropertyStringDefinition()
            {
                Id = "zsdms:documenttaal",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.Language,
                LocalName = "Language",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "Language",
                Description = "Language",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    },
    {
            CmisPropertyDefinitionId.StatusDescription,
            new PropertyStringDefinition()
            {
                Id = "zsdms:documentstatus",
                Inherited = false,
                PropertyType = CmisPropertyType.String,
                Cardinality = Cardinality.Single,
                Required = true,
                QueryName = CmisPropertyDefinitionId.StatusDescription,
                LocalName = "StatusDescription",
                LocalNamespace = "http://www.episerver.com/model/cmis/1.0/cd04",
                DisplayName = "StatusDescription",
                Description = "StatusDescription",
                Updatability = Updatability.ReadWrite,
                Queryable = true,
        Orderable = true
      }
    }
  };
}
}
