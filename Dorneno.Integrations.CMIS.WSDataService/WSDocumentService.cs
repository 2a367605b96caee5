using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using BusinessExceptions;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.CMIS.Extension;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DornenoConnect;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// This class provides all services related to document operations 
    /// </summary>
    public class WSDocumentService : IWSDocumentService
    {
        //create obj for logger 
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSDocumentService));
        private readonly IRepositoryFactory RepositoryFactory;

        public WSDocumentService(IRepositoryFactory repositoryFactory)
        {
            RepositoryFactory = repositoryFactory;
        }

        /// <summary>
        /// This method used to create a document in ZSDMS
        /// </summary>
        /// <param name="folderId">specify folder ID to create document</param>
        /// <param name="properties">properties like filename,document identifier and repo id</param>
        /// <param name="contentStream">content stream of file</param>
        /// <remarks>
        /// This method is used to create a document inside a zsdms.
        /// 
        /// INPUT:
        /// folderId - Id of the Case, Meeting or Folder in which document to be created
        /// Properties:
        ///     - Document display name 'Name' - Required field to specify document name. It can be changed and applied accordingly
        ///     - Document identification id 'zsdms:documentIdentificatie' - Required field to specify unique id for document. This field cannot be change once saved
        /// ContentStream - Originated from CMIS certified client that can hold MIME content and can be attached with document.
        /// 
        /// OUTPUT:
        /// Document created - This method will only return object id of newly created document in specified folder.
        /// </remarks>
        /// <list type="table">
        /// <listheader>
        /// <term>Output status</term>
        /// <description>Description</description>
        /// </listheader>
        /// <item>
        /// <term>Document Created</term>
        /// <description>Success message will be displayed in response header, along with document id e.g."DOCUMENT"_"docid" .</description>
        /// </item>
        /// <item>
        /// <term>400 Bad Request</term>
        /// <description>Request could not be understood by ZSDMS due to invalid input, invalid input could be specified name/id and etc are incorrect</description>
        /// </item>
        /// <item>
        /// <term>403 Forbidden</term>
        /// <description>ZSDMS was restricted from creating document usually the result of improper access rights or user permission</description>
        /// </item>
        /// <item>
        /// <term>500 Internal Server Error</term>
        /// <description>Error from server or target application, occurred due to application getting crashed at its end</description>
        /// </item>
        /// </list>
        /// <example>
        ///     Example code for invoking in respective client :
        ///         DocumentXXV service = new DocumentXXV();
        ///         string docid = service.CreateDocument(folderobjectid,properties,contentstream);   
        ///                            
        ///         Where parameter details:
        ///         - folderobjectid is object of type FOLDEROBJECT
        ///         - cmisPropertiesType properties = new cmisPropertiesType() 
        ///                                     { 
        ///                                         Items = new cmisProperty[] 
        ///                                         {                           
        ///                                             new cmisPropertyId()
        ///                                             {
        ///                                                 queryName = CmisWSConstants.QueryName.cmisObjectTypeId,
        ///                                                 value = new string[] 
        ///                                                 {
        ///                                                     CmisWSConstants.ObjectType.Document
        ///                                                 }
        ///                                             },
        ///                                             new cmisPropertyString()
        ///                                             {
        ///                                                 queryName = CmisWSConstants.QueryName.cmisName,
        ///                                                 value = new string[] {"filename_in_zsdms.pdf"}
        ///                                             },
        ///                                             new cmisPropertyString()
        ///                                             {
        ///                                                 queryName = "zsdms:documentIdentificatie",
        ///                                                 value =  new string[] {"unique_number"}
        ///                                             }                                        
        ///                                         }
        ///                                     };
        ///         - contentstream is created with binary data of target file in respective client code.           
        /// 
        ///         Example for how to insert a document using CMIS message in soap-ui :
        ///         
        ///          <m:createDocument>
        ///          <m:repositoryId>?</m:repositoryId>
        ///             <m:properties>
        ///                 <m:propertyString propertyDefinitionId="zsdms:documentIdentificatie">
        ///                     <m:value>123</m:value>
        ///                 </m:propertyString>
        ///                 <m:propertyString propertyDefinitionId="cmis:name">
        ///                     <m:value>DocumentTestSoapUI.pdf</m:value>
        ///                 </m:propertyString>
        ///                 <m:propertyId propertyDefinitionId="cmis:objectTypeId">
        ///                     <m:value>zsdms:edc</m:value>
        ///                 </m:propertyId>
        ///             </m:properties>
        ///          <m:folderId>CASE_6223</m:folderId>
        ///             <m:contentStream>
        ///                 <m:stream> ?? </m:stream>                
        ///             </m:contentStream>
        ///         </m:createDocument>   
        /// 
        /// </example>
        public string CreateDocument(string folderId, cmisPropertiesType properties, string repositoryId, cmisContentStreamType contentStream)
        {
            Logger.Debug("CreateDocument: Start");

            var folderIdType = String.Empty;

            var folderObjectId = folderId.GetIdentifierFromObject(out folderIdType);

            if (!(folderIdType.Equals("CASE", StringComparison.InvariantCultureIgnoreCase) ||
                folderIdType.Equals("MEETINGOBJECT", StringComparison.InvariantCultureIgnoreCase) ||
                folderIdType.Equals("FOLDEROBJECT", StringComparison.InvariantCultureIgnoreCase)))
                throw new CmisBusinessException("VE10203");

            var objtypeId = properties.Items.ToList().GetIdValueFromCmisProperty("cmis:objectTypeId");

            WSMessageValidator.ValidateObjectTypeId("zsdms:edc", objtypeId, repositoryId);

            string docId = properties.Items.ToList().GetStringValueFromCmisProperty("zsdms:documentIdentificatie");

            var collectionIdentifier = String.Empty;
            object entity = null;
            var isCaseDocument = false;

            try
            {
                switch (folderIdType.ToUpperInvariant())
                {
                    case "CASE":
                        entity = RepositoryFactory.CaseRepository.GetCase(folderObjectId);
                        collectionIdentifier = AppSettingManager.GetStringValue("DocumentCollectionIdentifier");
                        isCaseDocument = Utility.IsCaseDocumentEnabled();
                        break;
                    case "MEETINGOBJECT":
                        entity = RepositoryFactory.MeetingRepository.GetMeeting(folderObjectId);
                        collectionIdentifier = AppSettingManager.GetStringValue("DefaultMeetingDocumentCollection");
                        break;
                    case "FOLDEROBJECT":
                        entity = RepositoryFactory.FolderRepository.GetFolder(folderObjectId);
                        collectionIdentifier = AppSettingManager.GetStringValue("DefaultFolderDocumentCollection");
                        break;
                }

                cmisObjectType cmisDoc = null;
                if (properties.Items != null)
                    cmisDoc = new cmisObjectType() { properties = properties };

                string docExternalId = string.Empty;
                File cmisFile = null;
                try
                {
                    // Create Empty file
                    cmisFile = cmisDoc.ToWsEmptyFile();
                    Logger.DebugFormat("Checking if file[Id={0}] already exist...", cmisFile.ExternalId);
                    File tempFile = RepositoryFactory.FileRepository.GetFile(cmisFile.ExternalId);
                    Logger.Debug("File already exist, skipping insertion request.");
                    docExternalId = tempFile.DornenoUniqueID;
                }
                catch (Exception)
                {
                }

                if (String.IsNullOrEmpty(docExternalId))
                {
                    // Create Document
                    Document docEntity = GetDocumentObject(collectionIdentifier, isCaseDocument, entity as Case);
                    // Set fileid from newly created empty file
                    docEntity.ExternalId = cmisFile.ExternalId;
                    docEntity = cmisDoc.ToWSDocument(docEntity);

                    // Insert document
                    docEntity = RepositoryFactory.DocumentRepository.Insert(docEntity) as Document;

                    if (docEntity == null)
                        throw new CmisBusinessException("BE10302");

                    // Link CASE to DOCUMENT
                    if (!isCaseDocument)
                    {
                        RepositoryFactory.GenericRepository.LinkEntities(entity as Entity, docEntity);
                    }
                    if (contentStream != null)
                    {
                        //Create Document Content
                        docExternalId = CreateAndUploadFile(docEntity, cmisDoc, contentStream).FileEntity.DornenoUniqueID;
                    }
                    else
                    {
                        docExternalId = docEntity.DornenoUniqueID;
                    }
                }
               
                var docObjectId = string.Format("{0}_{1}", Constants.PREFIX_DOCUMENT, docExternalId);

                Logger.DebugFormat("Document objectid = '{0}'", docObjectId);
                Logger.Debug("CreateDocument: End");

                return docObjectId;
            }
            catch (CmisBusinessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new CmisBusinessException("BE10305");
            }
        }

        /// <summary>
        /// This method is used to retrieve the list of documents.
        /// </summary>
        /// <param name="Entity">Case entity</param>
        /// <param name="maxItem"> Max no of entities to be retrieved</param>
        /// <param name="skipcount"> number of entities to be skipped.</param>
        /// <param name="hasMoreItems"> list of documents is available or not.</param>
        /// <returns>List<cmisObjectInFolderType> </returns>
        public List<cmisObjectInFolderType> GetDocuments(Entity entity, int maxItem, int skipcount, out bool hasMoreItems)
        {
            Logger.Debug("GetDocuments: Start");

            var documentObjects = new List<cmisObjectInFolderType>();
            hasMoreItems = false;

            try
            {
                if (entity != null)
                {
                    var entityFiles = GetFiles(entity);

                    Logger.DebugFormat("Document count:{0}", entityFiles.Count);

                    if (entityFiles.Count > 0)
                    {
                        if (maxItem > 0)
                        {
                            if (entityFiles.Count > (skipcount + maxItem))
                            {
                                hasMoreItems = true;
                            }

                            entityFiles = entityFiles.Skip(skipcount).Take(maxItem).ToList();
                        }

                        foreach (var entityFile in entityFiles)
                        {
                            if (entityFile.Key != null && entityFile.Value != null)
                            {
                                var document = entityFile.Key as Document;
                                var file = entityFile.Value;
                                cmisObjectInFolderType cmisObjectInFolder = new cmisObjectInFolderType();

                                cmisObjectInFolder.@object = document.ToWSCmisEntity(entity, file);

                                documentObjects.Add(cmisObjectInFolder);
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new CmisBusinessException("BE10203");
            }

            Logger.Debug("GetDocuments: End");

            return documentObjects;
        }

        private List<KeyValuePair<Entity, File>> GetFiles(Entity entity)
        {
            const int keyExpirationTimeInSecs = 30;

            var key = entity.DornenoUniqueID + "_DocumentList";

            var relatedFiles = CacheManager.Get<List<KeyValuePair<Entity, File>>>(key);

            if (relatedFiles == null)
            {
                relatedFiles = RepositoryFactory.FileRepository.GetFiles(entity);
                CacheManager.SetWithSlidingExpiration(key, relatedFiles, TimeSpan.FromSeconds(keyExpirationTimeInSecs));
            }
            return relatedFiles;
        }

        /// <summary>
        /// Create document content and upload it to ZSDMS.
        /// </summary>
        /// <param name="docEntity"></param>
        /// <param name="cmisDocumentObject"></param>
        /// <param name="contentStream"></param>
        /// <returns></returns>
        FileMessage CreateAndUploadFile(Document docEntity, cmisObjectType cmisDocumentObject, cmisContentStreamType contentStream)
        {
            FileMessage fileMessage = null;
            try
            {
                var wsFile = cmisDocumentObject.ToWsFile(docEntity, contentStream);

                // Create file entity
                wsFile = RepositoryFactory.FileRepository.Insert(wsFile);

                if (wsFile == null)
                    throw new CmisBusinessException("BE10303");

                // Upload file
                var fileData = new System.IO.MemoryStream(contentStream.stream);

                var fileMsg = new FileMessage
                {
                    FileEntity = wsFile,
                    FileData = fileData
                };

                fileMessage = RepositoryFactory.FileRepository.UploadFile(fileMsg);

                if (fileMessage == null)
                    throw new CmisBusinessException("BE10303");
            }
            catch (CmisBusinessException)
            {
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new CmisBusinessException("BE10303");
            }

            return fileMessage;
        }
        /// <summary>
        /// GetDocumentObject
        /// </summary>
        /// <param name="collectionIdentifier"></param>
        /// <param name="isCaseDocument"></param>
        /// <param name="caseEntity"></param>
        /// <returns></returns>
        private Document GetDocumentObject(string collectionIdentifier, bool isCaseDocument, Case caseEntity)
        {
            Logger.Debug("CreateDocument: Start");

            Logger.DebugFormat("CollectionIdentifier='{0}' isCaseDocument='{1}'", collectionIdentifier, isCaseDocument);

            Document docEntity = null;

            if (isCaseDocument)
            {
                docEntity = new CaseDocument()
                {
                    Case = caseEntity
                };
            }
            else
            {
                docEntity = new Document();
            }

            docEntity.CollectionIdentifier = collectionIdentifier;

            Logger.Debug("CreateDocument:End");

            return docEntity;
        }
    }
}
