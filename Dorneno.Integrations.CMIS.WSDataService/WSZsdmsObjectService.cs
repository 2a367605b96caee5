/*
 * Serves CMIS object requests for a case repository: a fixed root folder, case types, cases and
 * documents. Object ids are a type prefix, an underscore and an identifier. GetObjectByPath builds
 * such ids from bare path segments by depth and hands them to GetObject. GetObject, CreateFolder,
 * DeleteObject and UpdateProperties pick their branch by that prefix. Data moves through the
 * repositories on the inherited repositoryFactory, documents are created by the injected document
 * service, and caught failures are logged with log4net, then rethrown or replaced by
 * CmisBusinessException codes.
 */
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using BusinessExceptions;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.Configuration;
using log4net;
using Dorneno.Integrations.DornenoConnect;
using System;
using System.Linq;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    // This other Web service does:
    // - Returns a CaseType or Case (with metadata) Represents the CMIS "Object" return type for read operations
    // This service is Dorneno specific.
    public class WSZsdmsObjectService : WSBaseObjectService
    {
        /// <summary>
        /// One log4net logger for the class; the methods below log their start, their end and any
        /// caught exception through it.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSZsdmsObjectService));

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="WSZsdmsObjectService"/> class.
        /// </summary>
        /// <param name="repositoryFactory">The repository factory.</param>
        /// <param name="wsRepositoryService">The repository service.</param>
        /// <param name="wsDocumentService">The document service.</param>
        public WSZsdmsObjectService(IRepositoryFactory repositoryFactory, IWSRepositoryService wsRepositoryService, IWSDocumentService wsDocumentService)
            : base(repositoryFactory, wsRepositoryService, wsDocumentService)
        {
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Creates the Root folder.
        /// </summary>
        /// <returns></returns>
        protected override cmisObjectType CreateRootObject()
        {
            //A root folder of the CMIS repository
            cmisObjectType rootObject = new cmisObjectType();
            // The root is built only from constants, so each call returns an equal object;
            // GetObject returns it for an empty id or "ZAKEN", which is also the rootFolderId that
            // WSZsdmsRepositoryService reports.
            rootObject.properties = new cmisPropertiesType();
            // A fixed date keeps the root's creation and modification dates the same on every call
            // instead of following the clock.
            DateTime builtInDate = new DateTime(2013, 07, 1);
            // The object type zsdms:zaken and the allowed child type zsdms:zaaktype match the type
            // definitions that WSZsdmsRepositoryService.GetObjectTypes publishes; the path joins
            // Global.GetBasePath() and Constants.ROOT_ID_ZAKEN with a slash.
            rootObject.properties.Items = new cmisProperty[]{
                        WSMappingHelper.CreateCmisPropertyName("Zaken"),
                        WSMappingHelper.CreateCmisPropertyObjectTypeId("zsdms:zaken"),
                        WSMappingHelper.CreateCmisPropertyBaseTypeId("cmis:folder"),
                        WSMappingHelper.CreateCmisPropertyPath(string.Format("{0}/{1}", Global.GetBasePath(), Constants.ROOT_ID_ZAKEN)),
                        WSMappingHelper.CreateCmisPropertyIsImmutable(true),
                        WSMappingHelper.CreateCmisPropertyAllowedChildObjectTypeIds("zsdms:zaaktype"),
                        WSMappingHelper.CreateCmisPropertyObjectId("ZAKEN"),
                        WSMappingHelper.CreateCmisPropertyLastModifiedBy("Dorneno CMIS"),
                        WSMappingHelper.CreateCmisPropertyCreatedBy("Dorneno CMIS"),
                        WSMappingHelper.CreateCmisPropertyLastModificationDate(builtInDate),
                        WSMappingHelper.CreateCmisPropertyCreationDate(builtInDate),
                        WSMappingHelper.CreateCmisPropertyChangeToken("20130701000000")
                                             };
            return rootObject;
        }
        #endregion Private Methods
      
        #region Public Methods

        /// <summary>
        /// Inserts the folder.
        /// </summary>
        /// <param name="properties">The properties.</param>
        /// <param name="parentFolderId">The parent folder id.</param>
        /// <returns></returns>
        public override string CreateFolder(cmisPropertiesType properties, string parentFolderId)
        {
            // The parent's type decides what is created, and only a CASETYPE parent creates
            // anything: a case linked to that case type. The method returns the object id of the
            // new or existing case, and returns "Failed" when properties.Items is null, the parent
            // type is null or unmatched, or no cmis:objectId property comes back.
            Logger.Debug("InsertFolder :Start");
            string objectType;

            // This runs before the try, so failures here escape without this method's error
            // logging; parentIdentifier later selects the case type to link.
            string parentIdentifier = Utility.GetIdentifierFromObject(parentFolderId, out objectType);
            try
            {
                if (properties.Items != null)
                {
                    cmisObjectType cmisObject = new cmisObjectType() { properties = properties };

                    if (objectType != null)
                    {
                        switch (objectType)
                        {
                            //To create a new management case
                            case "CASETYPE":
                                var emptyCase = cmisObject.ToWSEmptyCase();
                                // If a case with the new case's Identifier is found, its object id
                                // is returned and nothing is inserted or linked, so a repeated
                                // request doesn't create a duplicate. If GetCase throws, the empty
                                // catch treats the case as absent and insertion goes ahead.
                                try
                                {
                                    Logger.Debug("Checking if Case already exist.");
                                    var existingCase = repositoryFactory.CaseRepository.GetCase(emptyCase.Identifier);
                                    Logger.Debug("Skipping Case insertion as Case already exist.");
                                    return string.Format("{0}_{1}", Constants.PREFIX_CASE, existingCase.DornenoUniqueID);
                                }
                                catch (Exception) { }
                                //insert the case
                                var createdCase = repositoryFactory.CaseRepository.Insert(emptyCase);
                                if (createdCase == null)
                                    throw new CmisBusinessException("BE10301");
                                //map the other properties of the casetype and update it into the case
                                var updatedCase = cmisObject.ToWSCase(createdCase);
                                repositoryFactory.CaseRepository.Update(updatedCase);
                                if (updatedCase == null)
                                    throw new CmisBusinessException("BE10301");
                                Logger.DebugFormat("Case Identifier: {0}", updatedCase.Identifier);
                                // The case type is found by the parent's identifier within the
                                // collection named by the CaseTypeCollectionIdentifier app
                                // setting; its unique id is needed again below to build the
                                // returned object id.
                                var type = repositoryFactory.CaseTypeRepository.Get(parentIdentifier, AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier"));

                                repositoryFactory.CaseRepository.LinkToCaseType(updatedCase, type);

                                // The initiator address link is best effort: any exception from
                                // reading InitiatorID, finding the initiator type or linking is
                                // logged and swallowed. The case stays created and its id is still
                                // returned.
                                try
                                {
                                    var initValue = WSMappingHelper.CreateCmisPropertyAsString(updatedCase, "InitiatorID", true).value[0];
                                    InitiatorTypeEnum initiatorType = updatedCase.GetInitiatorType();
                                    repositoryFactory.AddressRepository.LinkToAddress(updatedCase, initiatorType, initValue);
                                }
                                catch (Exception ex)
                                {
                                    Logger.Error(ex);
                                }
                                // The id returned is the cmis:objectId property of the case's CMIS
                                // form; if that property is missing, the switch breaks and the
                                // method ends with "Failed".
                                var insertedCaseObjectId = updatedCase.ToWSCmisEntity(type.DornenoUniqueID).properties.Items.FirstOrDefault(x => x != null && x.propertyDefinitionId == "cmis:objectId") as cmisPropertyId;
                                if (insertedCaseObjectId != null)
                                    return insertedCaseObjectId.value[0];
                                break;

                            // A new folder directly under the root ZAKEN is refused with VE102107.
                            case "ZAKEN":
                                throw new CmisBusinessException("VE102107");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception in the try, including the business exceptions thrown above, is
                // logged and rethrown unchanged.
                Logger.Error(ex);
                throw;
            }
            Logger.Debug("InsertFolder :End");

            return "Failed";
        }

        /// <summary>
        /// Creates the document.
        /// </summary>
        /// <param name="repositoryId">The repository id.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="folderId">The folder id.</param>
        /// <param name="contentStream">The content stream.</param>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        public override string CreateDocument(string repositoryId, cmisPropertiesType properties, string folderId, cmisContentStreamType contentStream, ref cmisExtensionType extension)
        {
            // Passes the arguments on in the order IWSDocumentService.CreateDocument declares and
            // returns that service's id as is.
            return wsDocumentService.CreateDocument(folderId, properties, repositoryId, contentStream);
        }

        /// <summary>
        /// Deletes the object.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="allVersions">All versions.</param>
        public override void DeleteObject(string objectId, bool? allVersions)
        {
            // The id's prefix decides the action: a case type is refused, a case is deleted only
            // when it has no children, and a document is deleted through its file. An id with none
            // of these prefixes does nothing.
            Logger.Debug("DeleteObject: Start");
            try
            {
                // This check must come before the CASE branch, because "CASETYPE" also starts with
                // "CASE"; without it a case type id would reach case deletion.
                if (objectId.StartsWith("CASETYPE"))
                {
                    throw new CmisBusinessException("VE102108");
                }

                if (objectId.StartsWith("CASE"))
                {
                    // Removing Constants.PREFIX_CASE and its underscore leaves the identifier; for
                    // example "<prefix>_42" becomes "42", which is checked for children before
                    // deletion.
                    string identifier = objectId.Replace(string.Format("{0}_", Constants.PREFIX_CASE), string.Empty);
                    if (repositoryFactory.CaseRepository.ChildExists(identifier))
                    {
                        throw new CmisBusinessException("VE10204");
                    }
                    repositoryFactory.CaseRepository.Delete(identifier);
                }

                if (objectId.StartsWith("DOCUMENT"))
                {
                    string identifier = objectId.Replace(string.Format("{0}_", Constants.PREFIX_DOCUMENT), string.Empty);
                    // If the file lookup throws, nothing is deleted and the exception is logged
                    // and rethrown below.
                    var file = repositoryFactory.FileRepository.GetFile(identifier);
                    var document = repositoryFactory.DocumentRepository.GetDocument(file.CollectionIdentifier, file.ParentCollectionIdentifier);
                    repositoryFactory.FileRepository.DeleteFile(file);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
            Logger.Debug("DeleteObject: End");
        }

        /// <summary>
        /// Calls this instead of GetObject.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        public override cmisObjectType GetObject(string objectId, cmisExtensionType extension)
        {
            // Returns null when the parsed type is none of DOCUMENT, CASETYPE or CASE, when a
            // document has no case to render with, or when a case lacks a case type with a unique
            // id.
            Logger.Debug("GetObject: Start");
            Logger.DebugFormat("ObjectId :{0}", objectId);
            cmisObjectType cmisObject = null;
            // An empty id or the root id is answered with the fixed root folder, without any
            // repository access.
            if (string.IsNullOrEmpty(objectId) || objectId.Equals("ZAKEN"))
            {
                cmisObject = CreateRootObject();
                return cmisObject;
            }
            string objectType;
            string identifier = Utility.GetIdentifierFromObject(objectId, out objectType);
            Logger.DebugFormat("Identifier :{0}", identifier);
            try
            {
                // Each branch compares the whole parsed type, ignoring case, so a CASETYPE id
                // never enters the CASE branch, and a null type matches no branch.
                if (string.Compare(objectType, "DOCUMENT", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    var file = repositoryFactory.FileRepository.GetFile(identifier);
                    var doc = repositoryFactory.DocumentRepository.GetDocument(file);
                    // A file owned by a case document is rendered with that document's own case.
                    // Any other document takes the first case it is linked to and stays null if it
                    // has none.
                    if (file.ParentEntityType.Equals("CASEDOCUMENT", StringComparison.InvariantCultureIgnoreCase))
                    {
                        var caseDoc = doc as CaseDocument;
                        if (caseDoc != null)
                        {
                            cmisObject = doc.ToWSCmisEntity(caseDoc.Case, file);
                        }
                    }
                    else
                    {
                        var linkedCases = repositoryFactory.DocumentRepository.GetLinkedCases(doc).ToList();
                        if (linkedCases != null && linkedCases.Any())
                        {
                            cmisObject = doc.ToWSCmisEntity(linkedCases[0], file);
                        }
                    }
                }
                if (string.Compare(objectType, "CASETYPE", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    var caseType = repositoryFactory.CaseTypeRepository.Get(identifier, AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier"));
                    cmisObject = caseType.ToWSCmisEntity();
                }
                if (string.Compare(objectType, "CASE", StringComparison.OrdinalIgnoreCase) == 0)
                {
                    var existingCase = repositoryFactory.CaseRepository.GetCase(identifier);

                    // A case type's unique id is needed to build a case's CMIS form, so a case
                    // without one yields null.
                    if (existingCase.CaseType != null && existingCase.CaseType.DornenoUniqueID != null)
                    {
                        cmisObject = existingCase.ToWSCmisEntity(existingCase.CaseType.DornenoUniqueID);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from the lookups or mapping is logged and replaced by
                // CmisBusinessException BE10203.
                Logger.Error(ex);
                throw new CmisBusinessException("BE10203");
            }
            Logger.Debug("GetObject: End");
            return cmisObject;
        }

        /// <summary>
        /// Gets the object by path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        public override cmisObjectType GetObjectByPath(string path, cmisExtensionType extension)
        {
            cmisObjectType newCmisObject;
            try
            {
                Logger.Debug("GetObjectByPath: Start");

                // Empty segments are dropped, so leading, trailing or doubled slashes don't change
                // the depth. For example, "/ZAKEN/T1/C7" gives three segments, and the bare "C7"
                // becomes Constants.PREFIX_CASE + "_C7". A last segment that already has an
                // underscore is used as a full id, and other depths leave it bare.
                var split = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                // A path with no segments, such as "/", gives an empty id, which GetObject answers
                // with the root folder.
                var last = split.Length > 0 ? split[split.Length - 1] : string.Empty;
                if (!last.Contains('_'))
                {
                    if (split.Length == 2) //path of a CaseType
                    {
                        last = string.Format("{0}_{1}", Constants.PREFIX_CASETYPE, last);
                    }
                    else if (split.Length == 3)
                    {
                        last = string.Format("{0}_{1}", Constants.PREFIX_CASE, last);
                    }
                    else if (split.Length == 4)
                    {
                        last = string.Format("{0}_{1}", Constants.PREFIX_DOCUMENT, last);
                    }
                }

                Logger.Debug("Object as : " + last);

                newCmisObject = GetObject(last, extension);
                Logger.Debug("GetObjectByPath: End");
            }
            catch (Exception ex)
            {
                // A null path fails in Split; that exception and any from GetObject are logged and
                // rethrown.
                Logger.Error(ex);
                throw;
            }
            return newCmisObject;
        }

        /// <summary>
        /// Updates the properties.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="changeToken">The change token.</param>
        /// <param name="properties">The properties.</param>
        public override void UpdateProperties(ref string objectId, ref string changeToken, cmisPropertiesType properties)
        {
            // Applies the properties to the existing case, case type or document chosen by the
            // id's prefix. objectId and changeToken are never assigned here, so callers get them
            // back unchanged. Null properties.Items or an unknown type changes nothing.
            Logger.Debug("UpdateProperties: Start");
            string objectType;
            // This runs before the try, so a failure here escapes without being turned into
            // BE10501.
            string identifier = Utility.GetIdentifierFromObject(objectId, out objectType);
            try
            {
                if (properties.Items != null)
                {
                    cmisObjectType cmisObject = new cmisObjectType() { properties = properties };
                    if (objectType != null)
                        switch (objectType)
                        {
                            case "CASE":
                                var currentCase = repositoryFactory.CaseRepository.GetCase(identifier);
                                var caseWs = cmisObject.ToWSCase(currentCase);
                                Logger.DebugFormat("ExtendedProperty Count : {0}", caseWs.ExtendedProperties.Count);
                                repositoryFactory.CaseRepository.Update(caseWs);
                                break;

                            case "CASETYPE":
                                var caseType = repositoryFactory.CaseTypeRepository.Get(identifier, AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier"));
                                // A missing case type, or one without a unique id, is skipped
                                // without any error.
                                if (caseType == null || string.IsNullOrEmpty(caseType.DornenoUniqueID))
                                {
                                    break;
                                }
                                var updatedCaseType = cmisObject.ToWSCaseType(caseType);
                                repositoryFactory.CaseTypeRepository.Update(updatedCaseType);
                                break;

                            case "DOCUMENT":
                                var file = repositoryFactory.FileRepository.GetFile(identifier);
                                // The document is found through the file's collection and parent
                                // collection identifiers; if it is missing or has no unique id,
                                // neither the document nor the file is updated.
                                var doc = repositoryFactory.DocumentRepository.GetDocument(file.CollectionIdentifier, file.ParentCollectionIdentifier);
                                if (doc == null || string.IsNullOrEmpty(doc.DornenoUniqueID))
                                {
                                    break;
                                }
                                var document = cmisObject.ToWSDocument(doc);
                                // Both ids are copied from the loaded document so the update
                                // targets that existing record.
                                document.Identifier = doc.Identifier;
                                document.DornenoUniqueID = doc.DornenoUniqueID;

                                repositoryFactory.DocumentRepository.Update(document);
                                //// propeties of EDC only present in File
                                cmisObject.ToWsFile(file);
                                repositoryFactory.FileRepository.Update(file);
                                break;
                        }
                }
                else
                    Logger.DebugFormat("Propeties are null.");
            }
            catch (Exception ex)
            {
                // Every exception in the try is logged and replaced by CmisBusinessException
                // BE10501.
                Logger.Error(ex);
                throw new CmisBusinessException("BE10501");
            }

            Logger.Debug("UpdateProperties: End");
        }

        #endregion Public Methods
    }
}
