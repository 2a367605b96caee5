using System;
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
    /// This class provides CRUD operations services for all cmis object types
    /// </summary>
    public abstract class WSBaseObjectService : IWSObjectService
    {
        //create obj for logger 
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSBaseObjectService));

        private readonly IWSRepositoryService wsRepositoryService;

        protected IWSDocumentService wsDocumentService;

        protected IRepositoryFactory repositoryFactory { get; set; }
        
        
        public WSBaseObjectService(IRepositoryFactory repositoryFactory, IWSRepositoryService wsRepositoryService, IWSDocumentService wsDocumentService)
        {
            this.repositoryFactory = repositoryFactory;
            this.wsRepositoryService = wsRepositoryService;
            this.wsDocumentService = wsDocumentService;
        }

        /// <summary>
        /// This method used for creating folder and subfolder 
        /// (Case, Case Sub Types, Meeting, Dossier and Dossier Sub Types)
        /// </summary>
        /// <param name="repositoryId">repository id</param>
        /// <param name="properties">cmis properties</param>
        /// <param name="folderId">parent folder object id</param>
        /// <returns>created folder id</returns>
        public virtual string CreateFolder(string repositoryId, cmisPropertiesType properties, string folderId, ref cmisExtensionType extension)
        {
            Logger.Debug("CreateFolder :Start");

            Logger.DebugFormat("FolderId: {0}", folderId);

            var entityId = string.Empty;
            var entityType = string.Empty;
            entityId = folderId.GetIdentifierFromObject(out entityType);

            var parentTypeId = Utility.GetParentTypeByObjectPrefix(entityType);

            var objtypeId = properties.Items.ToList().GetIdValueFromCmisProperty("cmis:objectTypeId");

            // Validate object type id 
            WSMessageValidator.ValidateObjectTypeId(parentTypeId, objtypeId, repositoryId);

            // Get type childrens
            cmisTypeDefinitionType typeDef = wsRepositoryService.GetTypeChildren(parentTypeId).types[0];

            Logger.DebugFormat("Property value: {0} and typeDefinitionId: {1}", objtypeId, typeDef.id);

            if (typeDef.id == objtypeId)
            {
                return CreateFolder(properties, folderId);
            }

            Logger.Debug("CreateFolder :End");

            return "failed";

        }

        /// <summary>
        /// This method creates the folder with the given properties under the parent folder
        /// </summary>
        /// <param name="properties">cmis properties</param>
        /// <param name="parentFolderId">parent folder object id</param>
        /// <returns>created folder id</returns>
        public abstract string CreateFolder(cmisPropertiesType properties, string parentFolderId);

        /// <summary>
        /// This metod is used to create a document in ZSDMS
        /// </summary>
        /// <param name="repositoryId">repository id</param>
        /// <param name="properties">cmis properties</param>
        /// <param name="folderId">parent folder id</param>
        /// <param name="contentStream">content stream of a file</param>
        /// <param name="extension">additional techical details</param>
        public abstract string CreateDocument(string repositoryId, cmisPropertiesType properties, string folderId, cmisContentStreamType contentStream, ref cmisExtensionType extension);

        /// <summary>
        /// This method is used to delete a CMIS object entry from the zsdms
        /// </summary>
        /// <param name="objectId">Object id specify the document/folder</param>
        /// <param name="allVersions">allVersions specifies the document is to be deleted or not</param>
        public abstract void DeleteObject(string objectId, Nullable<bool> allVersions);

        /// <summary>
        /// This method is used to get the object.
        /// </summary>
        /// <param name="objectId">object id specifies the folder or document</param>
        public abstract cmisObjectType GetObject(string objectId, cmisExtensionType extension);

        protected abstract cmisObjectType CreateRootObject();

        /// <summary>
        /// This method is used to update the document/foder properties
        /// </summary>
        /// param objectid
        /// param changeToken
        public abstract void UpdateProperties(ref string objectId, ref string changeToken, cmisPropertiesType properties);

        /// <summary>
        /// service  to get base cmisObjectType by specifying path based on root folder
        /// </summary>
        public abstract cmisObjectType GetObjectByPath(string path, cmisExtensionType extension);

        public cmisContentStreamType GetContentStream(string objectId, string streamId, string offset, string length, cmisExtensionType extension)
        {
            Logger.Debug("GetContentStream: Start");

            cmisContentStreamType contentStream = null;
            try
            {
                if (objectId.StartsWith("CONTENTSTREAM"))
                {
                    //get the referenced object id
                    string csObjectId = objectId.Replace(string.Format("{0}_", Constants.PREFIX_CONTENTSTREAM), string.Empty);

                    var wsFile = repositoryFactory.FileRepository.GetFile(csObjectId);
                    if (wsFile != null)
                    {
                        byte[] fileContent = repositoryFactory.FileRepository.DownloadFile(wsFile);

                        if (fileContent != null)
                        {
                            contentStream = wsFile.ToWSCmisContentStream(fileContent);
                        }
                    }
                }
                else if (objectId.StartsWith("DOCUMENT"))
                {
                    string csObjectId = objectId.Replace(string.Format("{0}_", Constants.PREFIX_DOCUMENT), string.Empty);
                    
                    // get the file object
                    var wsFile = repositoryFactory.FileRepository.GetFile(csObjectId);
                    
                    if (wsFile != null)
                    {
                        byte[] fileContent = repositoryFactory.FileRepository.DownloadFile(wsFile);

                        if (fileContent != null)
                        {
                            contentStream = wsFile.ToWSCmisContentStream(fileContent);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                throw new CmisBusinessException("BE10204");
            }

            Logger.Debug("GetContentStream: End");

            return contentStream;
        }

        public void SetContentStream(ref string objectId, cmisContentStreamType contentStream)
        {
            Logger.Debug("SetContentStream: Start");

            string objectPrefix;
            string csObjectId = objectId.GetIdentifierFromObject(out objectPrefix);
            try
            {
                var wsFile = repositoryFactory.FileRepository.GetFile(csObjectId);
                var fileData = new System.IO.MemoryStream(contentStream.stream);

                var fileMsg = new FileMessage
                {
                    FileEntity = wsFile,
                    FileData = fileData
                };

                if (!repositoryFactory.FileRepository.UploadFile(fileMsg).Uploaded)
                {
                    throw new CmisBusinessException("BE10503");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message);
                throw new CmisBusinessException("BE10503");
            }

            Logger.Debug("SetContentStream: End");
        }
    }
}
