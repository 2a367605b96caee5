/*
 * Describes the repository to CMIS clients with constant values: its id and name, its full info
 * and capabilities, and six object type definitions. The definitions are linked through parentId:
 * zsdms:zaken sits under cmis:folder, zsdms:zaaktype under zsdms:zaken, zsdms:zaakFolder under
 * zsdms:zaaktype, and zsdms:edc under zsdms:zaakFolder. GetObjectTypes calls each private builder,
 * and every builder returns a new definition on each call.
 */
using System;
using System.Collections.Generic;
using log4net;
using Dorneno.Integrations.DornenoConnect;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    using CMISSVC = Dorneno.Integrations.CMIS.CMISSVCLibrary;
    /// <summary>
    /// WSZsdmsRepositoryService
    /// This Web service does:
    /// - Returns a set of meta-data about the repository.
    /// </summary>
    public class WSZsdmsRepositoryService : WSRepositoryService
    {
        #region Private Functions
        /// <summary>
        /// The logger is created with typeof(WSRepositoryService), so this class's entries appear
        /// under the base class's logger name.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSRepositoryService));

        #region Public Methods

        /// <summary>
        /// Gets the repository.
        /// </summary>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        public override CMISSVC.cmisRepositoryEntryType GetRepository(CMISSVC.cmisExtensionType extension)
        {
            // Only the id and name are filled in, and they match what GetRepositoryInfo reports.
            Logger.Debug("CreateRepository :Start");
            var cmisRepository = new CMISSVC.cmisRepositoryEntryType();
            cmisRepository.repositoryId = "zsdmsRepository";
            cmisRepository.repositoryName = "Dorneno Repository (CMS)";
            Logger.Debug("CreateRepository :End");

            return cmisRepository;
        }

        /// <summary>
        /// Gets the repository info.
        /// </summary>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        public override CMISSVC.cmisRepositoryInfoType GetRepositoryInfo(CMISSVC.cmisExtensionType extension)
        {
            // Everything here is constant except latestChangeLogToken, the server's local time as
            // a 14-digit year-to-second stamp, so calls in different seconds get different tokens.
            // rootFolderId "ZAKEN" is the id that WSZsdmsObjectService.GetObject answers with its
            // root folder. The capabilities tell clients which CMIS features, such as combined
            // queries, joins and multifiling, the repository declares.
            var repositorInfo = new CMISSVC.cmisRepositoryInfoType
            {
                repositoryId = "zsdmsRepository",
                repositoryName = "Dorneno Repository (CMS)",
                repositoryDescription = "A Dorneno CMIS Repository.",
                vendorName = "Dorneno Software Development",
                productName = "CMIS Prototype for Dorneno CMS",
                productVersion = "1.1",
                rootFolderId = "ZAKEN",
                latestChangeLogToken = DateTime.Now.ToString("yyyyMMddHHmmss"),
                capabilities = new CMISSVC.cmisRepositoryCapabilitiesType()
                {
                    capabilityACL = CMISSVC.enumCapabilityACL.manage,
                    capabilityAllVersionsSearchable = true,
                    capabilityChanges = CMISSVC.enumCapabilityChanges.all,
                    capabilityGetDescendants = true,
                    capabilityGetFolderTree = true,
                    capabilityMultifiling = true,
                    capabilityPWCSearchable = true,
                    capabilityPWCUpdatable = true,
                    capabilityQuery = CMISSVC.enumCapabilityQuery.bothcombined,
                    capabilityRenditions = CMISSVC.enumCapabilityRendition.read,
                    capabilityUnfiling = true,
                    capabilityVersionSpecificFiling = true,
                    capabilityJoin = CMISSVC.enumCapabilityJoin.innerandouter,
                },
                cmisVersionSupported = "1.0"
            };
            return repositorInfo;
        }

        /// <summary>
        /// Gets the object types.
        /// </summary>
        /// <returns></returns>
        public override IEnumerable<CMISSVC.cmisTypeDefinitionType> GetObjectTypes()
        {
            // Returns the definitions in a fixed order: the base document and folder types first,
            // then zsdms:zaken, zsdms:zaaktype, zsdms:zaakFolder and zsdms:edc. Each call builds
            // new objects, so a caller changing the list or its items doesn't affect later calls.
            var documentType = CreateDocumentType();
            var folderType = CreateFolderType();
            var zakenType = CreateZakenType();
            var zaaktypeType = CreateZaaktypeType();
            var zaakFolderType = CreateZaakFolderType();
            var edcType = CreateEDCType();

            var typeCol = new List<CMISSVC.cmisTypeDefinitionType>();
            typeCol.Add(documentType);
            typeCol.Add(folderType);
            typeCol.Add(zakenType);
            typeCol.Add(zaaktypeType);
            typeCol.Add(zaakFolderType);
            typeCol.Add(edcType);

            return typeCol;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Creates the document type.
        /// </summary>
        /// <returns></returns>
        private CMISSVC.cmisTypeDefinitionType CreateDocumentType()
        {
            // The base CMIS document type: parentId is null because base types head the type
            // hierarchy.
            return new CMISSVC.cmisTypeDefinitionType()
            {
                baseId = CMISSVC.enumBaseObjectTypeIds.cmisdocument,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "Document Type",
                displayName = "Document",
                fileable = true,
                fulltextIndexed = true,
                id = "cmis:document",
                includedInSupertypeQuery = true,
                localName = "document",
                localNamespace = "http://docs.oasis-open.org/ns/cmis/core/200908/",
                parentId = null,
                queryable = true,
                queryName = "cmis:document",
            };
        }

        /// <summary>
        /// Creates the folder type.
        /// </summary>
        /// <returns></returns>
        private CMISSVC.cmisTypeDefinitionType CreateFolderType()
        {
            // The base CMIS folder type, also with a null parentId; zsdms:zaken names it as its
            // parent.
            return new CMISSVC.cmisTypeDefinitionType()
            {
                baseId = CMISSVC.enumBaseObjectTypeIds.cmisfolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "Folder Type",
                displayName = "Folder",
                fileable = true,
                fulltextIndexed = true,
                id = "cmis:folder",
                includedInSupertypeQuery = true,
                localName = "folder",
                localNamespace = "http://docs.oasis-open.org/ns/cmis/core/200908/",
                parentId = null,
                queryable = true,
                queryName = "cmis:folder",
            };
        }

        /// <summary>
        /// Creates the type of the edc.
        /// </summary>
        /// <returns></returns>
        private CMISSVC.cmisTypeDefinitionType CreateEDCType()
        {
            // Based on cmis:document but parented under zsdms:zaakFolder. With
            // includedInSupertypeQuery false, CMIS queries on a supertype leave these objects out.
            // Its displayName "Document" is the same as the base document type's, so clients see
            // two types shown as "Document".
            return new CMISSVC.cmisTypeDefinitionType()
            {
                baseId = CMISSVC.enumBaseObjectTypeIds.cmisdocument,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "A caserelated document: a single binary file",
                displayName = "Document",
                fileable = true,
                fulltextIndexed = false,
                id = "zsdms:edc",
                includedInSupertypeQuery = false,
                localName = "edc",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "zsdms:zaakFolder",
                queryable = true,
                queryName = "zsdms:edc",
            };
        }

        /// <summary>
        /// Creates the type of the zaaktype.
        /// </summary>
        /// <returns></returns>
        private CMISSVC.cmisTypeDefinitionType CreateZaaktypeType()
        {
            // A folder type whose id matches the allowed child type zsdms:zaaktype of the object
            // service's root folder; fileable is false.
            return new CMISSVC.cmisTypeDefinitionType()
            {
                baseId = CMISSVC.enumBaseObjectTypeIds.cmisfolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "Casetype",
                displayName = "zaaktype",
                fileable = false,
                fulltextIndexed = false,
                id = "zsdms:zaaktype",
                includedInSupertypeQuery = false,
                localName = "Zaaktype",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "zsdms:zaken",
                queryable = true,
                queryName = "zsdms:zaaktype",
            };
        }

        /// <summary>
        /// Creates the type of the zaak folder.
        /// </summary>
        /// <returns></returns>
        private CMISSVC.cmisTypeDefinitionType CreateZaakFolderType()
        {
            // A folder type that is a child of zsdms:zaaktype and the parent of zsdms:edc.
            return new CMISSVC.cmisTypeDefinitionType()
            {
                baseId = CMISSVC.enumBaseObjectTypeIds.cmisfolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = true,
                description = "Case folder containing case documents",
                displayName = "zaakfolder",
                fileable = false,
                fulltextIndexed = false,
                id = "zsdms:zaakFolder",
                includedInSupertypeQuery = false,
                localName = "zaakFolder",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "zsdms:zaaktype",
                queryable = true,
                queryName = "zsdms:zaakFolder",
            };
        }

        /// <summary>
        /// Creates the type of the zaken.
        /// </summary>
        /// <returns></returns>
        private CMISSVC.cmisTypeDefinitionType CreateZakenType()
        {
            // The root folder's type: creatable is false only here among the six definitions, so
            // clients are told they can't create objects of this type.
            return new CMISSVC.cmisTypeDefinitionType()
            {
                baseId = CMISSVC.enumBaseObjectTypeIds.cmisfolder,
                controllableACL = false,
                controllablePolicy = false,
                creatable = false,
                description = "Cases root node",
                displayName = "zaak",
                fileable = false,
                fulltextIndexed = false,
                id = "zsdms:zaken",
                includedInSupertypeQuery = false,
                localName = "zaken",
                localNamespace = "http://www.egem.nl/king/zsdms",
                parentId = "cmis:folder",
                queryable = true,
                queryName = "zsdms:zaken",
            };
        }
        #endregion

        #endregion Private Methods
    }
}
