/*
 * Publishes one fixed CMIS repository, "defaultRepository", together with the type tree a client
 * uses to browse it. GetRepository and GetRepositoryInfo return hard-coded descriptors.
 * GetObjectTypes assembles type definitions from three boolean app settings. ExposeZaken pulls in
 * types from the injected IWSRepositoryService and hangs its "zsdms:zaken" type under "join:root".
 * ExposeMeetings adds a four-level meeting branch, and ExposeFolders adds a four-level folder
 * branch or, when off, a single non-fileable "join:dossier" type; the settings are read anew on
 * every call.
 */
using Dorneno.Integrations.Configuration;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// Every type this class defines shares one local namespace URI, is queryable and creatable,
    /// and has includedInSupertypeQuery false, so a query on a parent type does not return objects
    /// of these subtypes.
    /// </summary>
    public class WSDefaultRepositoryService : WSRepositoryService
    {
        /// <summary>
        /// The logger is obtained for the WSRepositoryService base type, so output from this class
        /// appears under the base class's logger name.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSRepositoryService));
        /// <summary>
        /// Delegate whose type definitions are merged in only when ExposeZaken is on; no other
        /// member here calls it.
        /// </summary>
        private IWSRepositoryService zsdmsRespositoryService;

        /// <summary>
        /// The argument is stored as given and first used inside GetObjectTypes, so a null delegate
        /// fails there, and only when ExposeZaken is true.
        /// </summary>
        public WSDefaultRepositoryService(IWSRepositoryService zsdmsRespositoryService)
        {
            this.zsdmsRespositoryService = zsdmsRespositoryService;
        }

        /// <summary>
        /// The extension argument is ignored; each call builds a new entry with the same id and
        /// name that GetRepositoryInfo reports, so the two must be kept in step.
        /// </summary>
        public override CMISSVCLibrary.cmisRepositoryEntryType GetRepository(CMISSVCLibrary.cmisExtensionType extension)
        {
            Logger.Debug("CreateRepository :Start");
            CMISSVCLibrary.cmisRepositoryEntryType repository = new CMISSVCLibrary.cmisRepositoryEntryType();
            repository.repositoryId = "defaultRepository";
            repository.repositoryName = "Default Repository";
            Logger.Debug("CreateRepository :End");
            return repository;
        }

        public override CMISSVCLibrary.cmisRepositoryInfoType GetRepositoryInfo(CMISSVCLibrary.cmisExtensionType extension)
        {
            // Everything except latestChangeLogToken is constant. The token is the local clock as
            // 14 fixed-width digits, year through second, so calls within the same second share a
            // token and later calls compare larger as long as the clock does not go back.
            // rootFolderId "JOIN" is an object id, distinct from the "join:root" type id built by
            // CreateJoinType.
            CMISSVCLibrary.cmisRepositoryInfoType cmisRepositoryInfoType = new CMISSVCLibrary.cmisRepositoryInfoType
            {
                cmisVersionSupported = "1.0",
                repositoryId = "defaultRepository",
                repositoryName = "Default Repository",
                repositoryDescription = "The default repository for JOIN Case and Document. This repository can expose "
                    + "Case, Meeting and Folder collections as well as their their linked documents.",
                vendorName = "Dorneno Software Development",
                productName = "CMIS Prototype for Dorneno CMS",
                productVersion = "1.1",
                rootFolderId = "JOIN",
                latestChangeLogToken = DateTime.Now.ToString("yyyyMMddHHmmss"),
                capabilities = new CMISSVCLibrary.cmisRepositoryCapabilitiesType
                {
                    capabilityACL = CMISSVCLibrary.enumCapabilityACL.manage,
                    capabilityAllVersionsSearchable = true,
                    capabilityChanges = CMISSVCLibrary.enumCapabilityChanges.all,
                    capabilityGetDescendants = true,
                    capabilityGetFolderTree = true,
                    capabilityMultifiling = true,
                    capabilityPWCSearchable = true,
                    capabilityPWCUpdatable = true,
                    capabilityQuery = CMISSVCLibrary.enumCapabilityQuery.bothcombined,
                    capabilityRenditions = CMISSVCLibrary.enumCapabilityRendition.read,
                    capabilityUnfiling = true,
                    capabilityVersionSpecificFiling = true,
                    capabilityJoin = CMISSVCLibrary.enumCapabilityJoin.inneronly
                }
            };
            return cmisRepositoryInfoType;
        }

        /// <summary>
        /// Default Repository get ObjectRelation to create verzaken and Folder
        /// </summary>
        public override IEnumerable<CMISSVCLibrary.cmisTypeDefinitionType> GetObjectTypes()
        {
            // The delegate's types come first in the returned list, followed by this repository's
            // own definitions from CreateObjectTypes.
            List<CMISSVCLibrary.cmisTypeDefinitionType> objectTypes = new List<CMISSVCLibrary.cmisTypeDefinitionType>();

            bool exposeZaken = AppSettingManager.GetBoolValue("ExposeZaken");
            if (exposeZaken)
            {
                objectTypes.AddRange(zsdmsRespositoryService.GetObjectTypes());
                // This moves the delegate's "zsdms:zaken" type under this repository's root. If
                // the delegate returns no type with that id, FirstOrDefault yields null and
                // assigning parentId throws a NullReferenceException, so turning on ExposeZaken
                // requires that type to exist. The object changed is the one held in the list the
                // delegate returned.
                objectTypes.FirstOrDefault(r => r.id == "zsdms:zaken").parentId = "join:root";
            }

            // With all three settings true, the result holds the delegate's types plus nine more:
            // root, four meeting types and four folder types. With all three false, it holds only
            // the non-fileable "join:dossier" and "join:root".
            objectTypes.AddRange(CreateObjectTypes());
            return objectTypes;
        }

        /// <summary>
        /// Builds a fresh list on each call. Exactly one definition with id "join:dossier" is
        /// produced either way: CreateDefaultRepositoryFolderType's when ExposeFolders is false,
        /// CreateFoldersType's when it is true.
        /// </summary>
        IList<CMISSVCLibrary.cmisTypeDefinitionType> CreateObjectTypes()
        {
            IList<CMISSVCLibrary.cmisTypeDefinitionType> objectTypes = new List<CMISSVCLibrary.cmisTypeDefinitionType>();
            // ExposeFolders is read here and read again below. The two reads must agree; otherwise
            // the list could hold two "join:dossier" entries or none.
            if (!AppSettingManager.GetBoolValue("ExposeFolders"))
                objectTypes.Add(CreateDefaultRepositoryFolderType());
            objectTypes.Add(CreateJoinType());

            // The meeting branch is added parent first: join:vergadering, join:meetingtype,
            // join:meetingobject, then the document type join:meetingedc.
            bool exposeMeetings = AppSettingManager.GetBoolValue("ExposeMeetings");
            if (exposeMeetings)
            {
                objectTypes.Add(CreateMeetingsType());
                objectTypes.Add(CreateMeetingTypeType());
                objectTypes.Add(CreateMeetingObjectType());
                objectTypes.Add(CreateMeetingEDCType());
            }

            bool exposeFolders = AppSettingManager.GetBoolValue("ExposeFolders");
            if (exposeFolders)
            {
                // The folder branch is likewise added parent first: join:dossier, join:foldertype,
                // join:folderobject, then join:folderedc.
                objectTypes.Add(CreateFoldersType());
                objectTypes.Add(CreateFoldersTypeType());
                objectTypes.Add(CreateFoldersObjectType());
                objectTypes.Add(CreateFolderEDCType());
            }
            return objectTypes;
        }

        /// <summary>
        /// Top of the meeting branch, a folder type under "join:root". Its id is the parentId that
        /// CreateMeetingTypeType points to, so renaming it would detach the rest of the branch.
        /// </summary>
        CMISSVCLibrary.cmisTypeDefinitionType CreateMeetingsType()
        {
            return new CMISSVCLibrary.cmisTypeDefinitionType()
            {
                baseId = CMISSVCLibrary.enumBaseObjectTypeIds.cmisFolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "Default repository Meetings node",
                displayName = "MEETINGS",
                fileable = true,
                fulltextIndexed = false,
                id = "join:vergadering",
                includedInSupertypeQuery = false,
                localName = "meetings",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "join:root",
                queryable = true,
                queryName = "join:vergadering"
            };
        }

        /// <summary>
        /// Used only when ExposeFolders is false. It shares id and queryName with
        /// CreateFoldersType's definition but has fileable false, and no folder subtypes are built
        /// beneath it in that case.
        /// </summary>
        CMISSVCLibrary.cmisTypeDefinitionType CreateDefaultRepositoryFolderType()
        {
            return new CMISSVCLibrary.cmisTypeDefinitionType()
            {
                baseId = CMISSVCLibrary.enumBaseObjectTypeIds.cmisFolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "Default repository folder",
                displayName = "defaultRepositoryfolder",
                fileable = false,
                fulltextIndexed = false,
                id = "join:dossier",
                includedInSupertypeQuery = false,
                localName = "defaultRepositoryfolder",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "join:root",
                queryable = true,
                queryName = "join:dossier"
            };
        }

        /// <summary>
        /// Root of the type tree, parented to the CMIS base type "cmis:folder" and added
        /// unconditionally. Every other type here, and the delegate's "zsdms:zaken" after
        /// reparenting, chains up to this id.
        /// </summary>
        CMISSVCLibrary.cmisTypeDefinitionType CreateJoinType()
        {
            return new CMISSVCLibrary.cmisTypeDefinitionType()
            {
                baseId = CMISSVCLibrary.enumBaseObjectTypeIds.cmisFolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "Default repository root node",
                displayName = "JOIN",
                fileable = true,
                fulltextIndexed = false,
                id = "join:root",
                includedInSupertypeQuery = false,
                localName = "join",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "cmis:folder",
                queryable = true,
                queryName = "join:root"
            };
        }
        /// <summary>
        /// Second level of the meeting branch, a child of "join:vergadering" and the parent of
        /// "join:meetingobject".
        /// </summary>
        static CMISSVCLibrary.cmisTypeDefinitionType CreateMeetingTypeType()
        {
            return new CMISSVCLibrary.cmisTypeDefinitionType()
            {
                baseId = CMISSVCLibrary.enumBaseObjectTypeIds.cmisFolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "MeetingType node",
                displayName = "MEETINGTYPE",
                fileable = true,
                fulltextIndexed = false,
                id = "join:meetingtype",
                includedInSupertypeQuery = false,
                localName = "meeting type",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "join:vergadering",
                queryable = true,
                queryName = "join:meetingtype"
            };
        }
        /// <summary>
        /// Third level of the meeting branch; its id is the parentId of the meeting document type.
        /// </summary>
        static CMISSVCLibrary.cmisTypeDefinitionType CreateMeetingObjectType()
        {
            return new CMISSVCLibrary.cmisTypeDefinitionType()
            {
                baseId = CMISSVCLibrary.enumBaseObjectTypeIds.cmisFolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "MeetingObject node",
                displayName = "MEETINGOBJECT",
                fileable = true,
                fulltextIndexed = false,
                id = "join:meetingobject",
                includedInSupertypeQuery = false,
                localName = "meeting object",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "join:meetingtype",
                queryable = true,
                queryName = "join:meetingobject"
            };
        }

        /// <summary>
        /// The only document type in the meeting branch (baseId cmisDocument), so meeting files sit
        /// at this leaf. displayName "Document" and localName "edc" match CreateFolderEDCType, so
        /// clients can tell the two apart only by id or queryName.
        /// </summary>
        static CMISSVCLibrary.cmisTypeDefinitionType CreateMeetingEDCType()
        {
            return new CMISSVCLibrary.cmisTypeDefinitionType()
            {
                baseId = CMISSVCLibrary.enumBaseObjectTypeIds.cmisDocument,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "A meeting document: a single binary file",
                displayName = "Document",
                fileable = true,
                fulltextIndexed = false,
                id = "join:meetingedc",
                includedInSupertypeQuery = false,
                localName = "edc",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "join:meetingobject",
                queryable = true,
                queryName = "join:meetingedc"
            };
        }

        /// <summary>
        /// Top of the folder branch when ExposeFolders is on. Unlike the other "join:dossier"
        /// definition it is fileable, and it is the parent of "join:foldertype".
        /// </summary>
        CMISSVCLibrary.cmisTypeDefinitionType CreateFoldersType()
        {
            return new CMISSVCLibrary.cmisTypeDefinitionType()
            {
                baseId = CMISSVCLibrary.enumBaseObjectTypeIds.cmisFolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "Default repository Folders node",
                displayName = "FOLDERS",
                fileable = true,
                fulltextIndexed = false,
                id = "join:dossier",
                includedInSupertypeQuery = false,
                localName = "folders",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "join:root",
                queryable = true,
                queryName = "join:dossier"
            };
        }
        /// <summary>
        /// Third level of the folder branch, under "join:foldertype". It is defined before its
        /// parent in this class, but CreateObjectTypes adds the parent first.
        /// </summary>
        static CMISSVCLibrary.cmisTypeDefinitionType CreateFoldersObjectType()
        {
            return new CMISSVCLibrary.cmisTypeDefinitionType()
            {
                baseId = CMISSVCLibrary.enumBaseObjectTypeIds.cmisFolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "FolderObject node",
                displayName = "FOLDEROBJECT",
                fileable = true,
                fulltextIndexed = false,
                id = "join:folderobject",
                includedInSupertypeQuery = false,
                localName = "folder object",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "join:foldertype",
                queryable = true,
                queryName = "join:folderobject"
            };
        }
        /// <summary>
        /// Second level of the folder branch. This type is added only when ExposeFolders is on, so
        /// its "join:dossier" parent is always CreateFoldersType's fileable definition.
        /// </summary>
        static CMISSVCLibrary.cmisTypeDefinitionType CreateFoldersTypeType()
        {
            return new CMISSVCLibrary.cmisTypeDefinitionType()
            {
                baseId = CMISSVCLibrary.enumBaseObjectTypeIds.cmisFolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "FolderType node",
                displayName = "FOLDERTYPE",
                fileable = true,
                fulltextIndexed = false,
                id = "join:foldertype",
                includedInSupertypeQuery = false,
                localName = "folder type",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "join:dossier",
                queryable = true,
                queryName = "join:foldertype"
            };
        }
        /// <summary>
        /// Leaf document type of the folder branch, under "join:folderobject". It is the
        /// folder-side counterpart of join:meetingedc.
        /// </summary>
        static CMISSVCLibrary.cmisTypeDefinitionType CreateFolderEDCType()
        {
            return new CMISSVCLibrary.cmisTypeDefinitionType()
            {
                baseId = CMISSVCLibrary.enumBaseObjectTypeIds.cmisDocument,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "A folder document: a single binary file",
                displayName = "Document",
                fileable = true,
                fulltextIndexed = false,
                id = "join:folderedc",
                includedInSupertypeQuery = false,
                localName = "edc",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "join:folderobject",
                queryable = true,
                queryName = "join:folderedc"
            };
        }
    }

}
