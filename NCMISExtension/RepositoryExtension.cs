/*
 * Converts the generated CMIS service types into NCMIS object-model entities through extension
 * methods named ToNCMISEntity. The repository entry and repository info conversions copy their
 * fields one to one. The type-definition conversion also decides which property definitions a type
 * exposes. It starts from a fixed base set for folders or for documents and adds meeting or
 * dossier properties when the type id is one of the join: ids declared here. The list conversion
 * runs the single-type conversion on each entry and keeps the source's paging fields.
 */
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using log4net;
using System.Collections.Generic;
using System.Linq;
using NCMIS.Produce;
using NCMIS.ObjectModel.MetaData;


namespace NCMISExtension
{
    public static class RepositoryExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(RepositoryExtension));

        /// <summary>
        /// The join: type ids are matched by exact, case-sensitive string equality in the
        /// type-definition conversion. They decide which extra property definitions a folder type
        /// gets, and they let the two edc ids be treated as documents.
        /// </summary>
        private const string JOIN_FOLDER = "join:dossier";
        public const string JOIN_FOLDERCOLLECTION = "join:foldertype";
        public const string JOIN_FOLDEROBJECT = "join:folderobject";
        public const string JOIN_FOLDEREDC = "join:folderedc";

        private const string JOIN_MEETING = "join:vergadering";
        public const string JOIN_MEETINGCOLLECTION = "join:meetingtype";
        public const string JOIN_MEETINGOBJECT = "join:meetingobject";
        public const string JOIN_MEETINGEDC = "join:meetingedc";

        /// <summary>
        /// These are the CMIS base object type ids of documents and folders.
        /// </summary>
        public const string CMIS_DOCUMENT = "cmis:document";
        public const string CMIS_FOLDER = "cmis:folder";

        #region ToEntity

        #region Repository

        /// <summary>
        /// Only the id and the name are carried over; a repository entry holds nothing else.
        /// </summary>
        public static RepositoryEntry ToNCMISEntity(this cmisRepositoryEntryType cmisRepositoryEntryType)
        {
            return new RepositoryEntry
            {
                Id = cmisRepositoryEntryType.repositoryId,
                Name = cmisRepositoryEntryType.repositoryName
            };
        }

        /// <summary>
        /// The capabilities block is read without a null check, so the source must carry one. The
        /// enum casts convert by underlying number, so each NCMIS capability enum must list its
        /// members in the same order as the generated enum it is cast from.
        /// </summary>
        public static RepositoryInfo ToNCMISEntity(this cmisRepositoryInfoType cmisRepositoryInfoType)
        {
            return new RepositoryInfo
            {
                RepositoryId = cmisRepositoryInfoType.repositoryId,
                RepositoryName = cmisRepositoryInfoType.repositoryName,
                RepositoryDescription = cmisRepositoryInfoType.repositoryDescription,
                VendorName = cmisRepositoryInfoType.vendorName,
                ProductName = cmisRepositoryInfoType.productName,
                ProductVersion = cmisRepositoryInfoType.productVersion,
                RootFolderId = cmisRepositoryInfoType.rootFolderId,
                LatestChangeLogToken = cmisRepositoryInfoType.latestChangeLogToken,
                Capabilities = new RepositoryCapabilities
                {
                    Acl = (CapabilityAcl)cmisRepositoryInfoType.capabilities.capabilityACL,
                    AllVersionsSearchable = cmisRepositoryInfoType.capabilities.capabilityAllVersionsSearchable,
                    Changes = (CapabilityChanges)cmisRepositoryInfoType.capabilities.capabilityChanges,
                    GetDescendants = cmisRepositoryInfoType.capabilities.capabilityGetDescendants,
                    GetFolderTree = cmisRepositoryInfoType.capabilities.capabilityGetFolderTree,
                    Multifiling = cmisRepositoryInfoType.capabilities.capabilityMultifiling,
                    PwcSearchable = cmisRepositoryInfoType.capabilities.capabilityPWCSearchable,
                    PwcUpdatable = cmisRepositoryInfoType.capabilities.capabilityPWCUpdatable,
                    Query = (CapabilityQuery)cmisRepositoryInfoType.capabilities.capabilityQuery,
                    Renditions = (CapabilityRendition)cmisRepositoryInfoType.capabilities.capabilityRenditions,
                    Unfiling = cmisRepositoryInfoType.capabilities.capabilityUnfiling,
                    VersionSpecificFiling = cmisRepositoryInfoType.capabilities.capabilityVersionSpecificFiling,
                    Join = (CapabilityJoin)cmisRepositoryInfoType.capabilities.capabilityJoin
                }
            };
        }

        #endregion

        #region TypeDefinitions

        /// <summary>
        /// The entries are converted in their source order. HasMoreItems and NumItems are passed
        /// through unchanged, so the caller's paging stays as the service reported it.
        /// </summary>
        public static TypeDefinitionList ToNCMISEntity(this cmisTypeDefinitionListType cmisTypeDefinitionListType)
        {
            List<TypeDefinition> definitionList = new List<TypeDefinition>();
            foreach (cmisTypeDefinitionType currType in cmisTypeDefinitionListType.types)
            {
                definitionList.Add(currType.ToNCMISEntity());
            }

            return new TypeDefinitionList()
            {
                Types = definitionList.ToArray(),
                HasMoreItems = cmisTypeDefinitionListType.hasMoreItems,
                NumItems = cmisTypeDefinitionListType.numItems
            };
        }

        /// <summary>
        /// The branch is chosen by base id first, then by type id. A folder-based type gets the 14
        /// common folder definitions. A meeting or dossier folder type also gets its extra
        /// definitions: 13 for a meeting, so 27 in all, or 4 for a dossier, so 18. A document-based
        /// type, or one with either edc id, gets the 35 document definitions. The descriptive
        /// fields of the source are then copied onto the result.
        /// </summary>
        public static TypeDefinition ToNCMISEntity(this cmisTypeDefinitionType type)
        {
            TypeDefinition typeDefinition = null;
            // The folder test comes first, so a folder-based type with an edc id still gets the
            // folder definitions.
            if (type.baseId == enumBaseObjectTypeIds.cmisFolder)
            {
                // This stays null unless the type id is a meeting or dossier id, and the
                // concatenation below runs only when it has been set.
                PropertyDefinition[] additionalItems = null;

                typeDefinition = new TypeFolderDefinition();
                // These are the definitions every folder type exposes, looked up by id from
                // Repository in this fixed order.
                typeDefinition.PropertyDefinitions = new PropertyDefinition[]{
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Name),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ObjectId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.BaseTypeId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ObjectTypeId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.CreatedBy),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.CreationDate),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.LastModifiedBy),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.LastModificationDate),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ChangeToken),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ParentId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Path),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.AllowedChildObjectTypeIds),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.IsImmutable),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Description)
                };


                //Meeting
                if (type.id == JOIN_MEETING || type.id == JOIN_MEETINGCOLLECTION || type.id == JOIN_MEETINGOBJECT)
                {
                    // These are used for the private meeting id and for the meeting collection and
                    // meeting object ids.
                    additionalItems = new PropertyDefinition[]
                    {
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Chairman),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Confidentiality),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.EndTime),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ExpirationDate),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Forum),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Invited),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Location),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.MeetingDate),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Present),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.PublicationDate),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.PublicationMedium),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.StartTime),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Title)
                    };
                }

                // Dossier + folder
                if (type.id == JOIN_FOLDER || type.id == JOIN_FOLDERCOLLECTION || type.id == JOIN_FOLDEROBJECT)
                {
                    // The dossier ids and the meeting ids do not overlap, so at most one of the
                    // two extra sets is ever chosen.
                    additionalItems = new PropertyDefinition[]
                    {
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ActiveFromDate),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ActiveUntillDate),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.FolderNumber),
                        Repository.GetPropertyDefinition(CmisPropertyDefinitionId.PhysicalLocation)
                    };
                }

                if (additionalItems != null)
                {
                    // Concat puts the extra definitions after the common ones and keeps their
                    // order. The new array replaces the old one, so the extra definitions are part
                    // of the result.
                    typeDefinition.PropertyDefinitions = typeDefinition.PropertyDefinitions.Concat(additionalItems).ToArray();
                    typeDefinition.PropertyDefinitions.Union(additionalItems);
                }
            }
            else if (type.baseId == enumBaseObjectTypeIds.cmisDocument || type.id == JOIN_MEETINGEDC || type.id == JOIN_FOLDEREDC)
            {
                // The edc ids reach this branch even when their base id is not cmisDocument, so
                // they are exposed with the full document property set.
                typeDefinition = new TypeDocumentDefinition();
                // These are the 35 definitions every document type exposes. They include the CMIS
                // versioning and content stream properties, followed by the document metadata such
                // as the date, subject, author and language.
                typeDefinition.PropertyDefinitions = new PropertyDefinition[] {
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Name),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ObjectId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.BaseTypeId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ObjectTypeId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.CreatedBy),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.CreationDate),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.LastModifiedBy),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.LastModificationDate),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ChangeToken),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.IsImmutable),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.IsLatestVersion),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.IsMajorVersion),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.IsLatestMajorVersion),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.VersionLabel),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.VersionSeriesId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.IsVersionSeriesCheckedOut),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.VersionSeriesCheckedOutBy),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.VersionSeriesCheckedOutId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.CheckinComment),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ContentStreamLength),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ContentStreamMimeType),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ContentStreamId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ParentId),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.FileName),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Identifier),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.DocumentDate),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.DocumentTypeCategory),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Documentlink),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.DateReceived),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Subject),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.DateSent),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.ZSDMSConfidentiality),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Author),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Language),
                    Repository.GetPropertyDefinition(CmisPropertyDefinitionId.Description)             
                };
            }

            // BaseId is cast by numeric value from the source base id, even for the edc ids that
            // took the document branch, so such a type keeps the base id it was sent with.
            typeDefinition.BaseId = (BaseObjectTypeId)type.baseId;
            typeDefinition.ControllableAcl = type.controllableACL;
            typeDefinition.ControllablePolicy = type.controllablePolicy;
            typeDefinition.Creatable = type.creatable;
            typeDefinition.Description = type.description;
            typeDefinition.DisplayName = type.displayName;
            typeDefinition.Fileable = type.fileable;
            typeDefinition.FulltextIndexed = type.fulltextIndexed;
            // Id is copied from the source, so the join: id that picked the property set stays
            // visible on the result.
            typeDefinition.Id = type.id;
            typeDefinition.IncludedInSupertypeQuery = type.includedInSupertypeQuery;
            typeDefinition.LocalName = type.localName;
            typeDefinition.LocalNamespace = type.localNamespace;
            typeDefinition.ParentId = type.parentId;
            typeDefinition.Queryable = type.queryable;
            // The NCMIS entity receives every descriptive flag and name directly from the source
            // type, without any defaults filled in.
            typeDefinition.QueryName = type.queryName;

            return typeDefinition;
        }
        #endregion

        #endregion

    }
}
