/*
 * Adds an existing document to a case or removes it from one by linking or unlinking the case and
 * document entities. Both methods take the same path. They strip the folder and object id strings
 * down to identifiers and load the case by the folder identifier. They load the file by the object
 * identifier and find its document through the file's collection identifiers. The case repository
 * then links or unlinks the pair.
 */
using System.Linq;
using log4net;
using BusinessExceptions;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.CMIS.Extension;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.CMIS.CMISWSLibrary;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// Service class for Multi Filing Services
    /// </summary>
    public class WSMultiFilingService : IWSMultiFilingService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSMultiFilingService));

        /// <summary>
        /// Supplies the case, file and document repositories that both methods use; it is set once
        /// in the constructor.
        /// </summary>
        private readonly IRepositoryFactory repositoryFactory;

        public WSMultiFilingService(IRepositoryFactory repositoryFactory)
        {
            this.repositoryFactory = repositoryFactory;
        }

        /// <summary>
        /// add existing document(s) to an additional zsdms
        /// </summary>
        public void AddObjectToFolder(string repositoryId, string objectId, string folderId)
        {
            Logger.Debug("AddObjectToFolder: Start");

            string objectIdType = string.Empty;
            string entityId = folderId.GetIdentifierFromObject(out objectIdType);
            // Object ids returned by CreateDocument carry the file's unique id after the document
            // prefix, so the identifier extracted here is queried as a file id.
            string documentId = objectId.GetIdentifierFromObject(out objectIdType);

            var entity = repositoryFactory.CaseRepository.GetCase(entityId);
            var fileEntity = repositoryFactory.FileRepository.GetFile(documentId);

            // The document is looked up through the file's collection identifier and parent
            // collection identifier, because the case is linked to the document and not to the
            // file.
            var docEntity = repositoryFactory.DocumentRepository.GetDocument(fileEntity.CollectionIdentifier, fileEntity.ParentCollectionIdentifier);

            repositoryFactory.CaseRepository.LinkToDocument(entity, docEntity);

            Logger.Debug("AddObjectToFolder: End");
        }

        /// <summary>
        /// remove document(s) from an (additional) dossier
        /// </summary>
        public void RemoveObjectFromFolder(string repositoryId, string objectId, string folderId)
        {
            Logger.Debug("RemoveObjectFromFolder: Start");

            string objectIdType = string.Empty;
            string entityId = folderId.GetIdentifierFromObject(out objectIdType);
            string documentId = objectId.GetIdentifierFromObject(out objectIdType);

            var entity = repositoryFactory.CaseRepository.GetCase(entityId);
            var fileEntity = repositoryFactory.FileRepository.GetFile(documentId);

            // This uses the same lookup as AddObjectToFolder, so for the same ids it unlinks the
            // document that method would link.
            var docEntity = repositoryFactory.DocumentRepository.GetDocument(fileEntity.CollectionIdentifier, fileEntity.ParentCollectionIdentifier);

            repositoryFactory.CaseRepository.UnLinkDocument(entity, docEntity);

            Logger.Debug("RemoveObjectFromFolder: End");

        }
    }
}
