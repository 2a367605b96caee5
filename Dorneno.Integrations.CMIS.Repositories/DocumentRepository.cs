/*
 * Wraps IConnectEntityService calls for document entities, adding debug logging, argument checks
 * and conversion of some failures into CmisBusinessException codes. Lookups choose between
 * case-document and plain-document service calls. The identifier-based GetDocument,
 * GetDocumentUsingFilter and GetLinkedCases(string) decide by Utility.IsCaseDocumentEnabled(),
 * while GetDocument(File) decides by the file's ParentEntityType. Collection identifiers come from
 * the DocumentCollectionIdentifier and CaseCollectionIdentifier app settings. The only
 * per-instance state is the injected service, which every method uses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Dorneno.Integrations.CMIS.Extension;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.DornenoConnect;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.CMIS.Dtos;
using System.Xml.Serialization;
using BusinessExceptions;

namespace Dorneno.Integrations.CMIS.Repositories
{
    public class DocumentRepository : IDocumentRepository
    {
        #region Declaration/Initialization

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DocumentRepository));

        private readonly IConnectEntityService connectService;

        /// <summary>
        /// The service is stored as given and no method checks it, so a null service shows up as a
        /// NullReferenceException on first use.
        /// </summary>
        public DocumentRepository(IConnectEntityService connectService)
        {
            this.connectService = connectService;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Passes the entity straight to the service with no validation or exception wrapping, so
        /// service errors reach the caller unchanged.
        /// </summary>
        public Entity Update(Entity document)
        {
            Logger.Debug("Update CaseDocument: Start");
            var result = connectService.Update(document);
            Logger.Debug("Update CaseDocument: End");
            return result;
        }

        /// <summary>
        /// Only a null, empty or whitespace identifier throws. When the service finds nothing, or
        /// returns a document without a DornenoUniqueID, the method returns null.
        /// collectionIdentifier is passed through unchecked.
        /// </summary>
        public Document GetDocument(string identifier, string collectionIdentifier)
        {
            Logger.DebugFormat("GetDocument (identifier, collectionIdentifier) : Start");
            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new ArgumentNullException("identifier");
            }
            Document result;
            // The configuration flag decides which service call is made, and the result is typed
            // as Document either way.
            if (Utility.IsCaseDocumentEnabled())
            {
                result = connectService.GetCaseDocumentFromCollection(identifier, collectionIdentifier);
            }
            else
            {
                result = connectService.GetDocumentFromCollection(identifier, collectionIdentifier);
            }

            // A result without a DornenoUniqueID counts as not found, so callers only receive
            // documents that carry one.
            if (result == null || string.IsNullOrWhiteSpace(result.DornenoUniqueID))
            {
                return null;
            }

            Logger.DebugFormat("Doument Found. Id='{0}' ItemKey='{1}'", result.Identifier, result.DornenoUniqueID);

            Logger.DebugFormat("GetDocument (identifier, collectionIdentifier) : End");

            return result;
        }

        /// <summary>
        /// Chooses the lookup by the file's ParentEntityType rather than by configuration. The
        /// file's CollectionIdentifier is passed as the document identifier and its
        /// ParentCollectionIdentifier as the collection. The file must carry a DornenoUniqueID, or
        /// ArgumentNullException is thrown.
        /// </summary>
        public Document GetDocument(File fileEntity)
        {
            Logger.DebugFormat("GetDocument (File) : Start");
            if (string.IsNullOrWhiteSpace(fileEntity.DornenoUniqueID))
            {
                throw new ArgumentNullException("identifier");
            }
            Document result;
            // The comparison ignores case, so "CaseDocument" also takes the case-document path and
            // any other value takes the plain-document path.
            if (fileEntity.ParentEntityType.Equals("CASEDOCUMENT", StringComparison.InvariantCultureIgnoreCase))
            {
                result = connectService.GetCaseDocumentFromCollection(fileEntity.CollectionIdentifier, fileEntity.ParentCollectionIdentifier);
            }
            else
            {
                result = connectService.GetDocumentFromCollection(fileEntity.CollectionIdentifier, fileEntity.ParentCollectionIdentifier);
            }


            if (result == null || string.IsNullOrWhiteSpace(result.DornenoUniqueID))
            {
                return null;
            }

            Logger.DebugFormat("GetDocument (File) : End");

            return result;
        }


        /// <summary>
        /// Requires a non-blank Identifier and returns whatever entity the service's CheckOut
        /// yields, without wrapping its exceptions.
        /// </summary>
        public Entity CheckOutDocument(Entity caseDocument)
        {
            Logger.DebugFormat("CheckOutDocument : Start");
            if (string.IsNullOrWhiteSpace(caseDocument.Identifier))
            {
                throw new ArgumentNullException("caseDocument");
            }
            var result = connectService.CheckOut(caseDocument);
            Logger.DebugFormat("CheckOutDocument : End");
            return result;
        }

        /// <summary>
        /// Returns the checked-in entity's DornenoUniqueID, or an empty string when the service
        /// returns null, so callers test for empty rather than null.
        /// </summary>
        public string CheckInDocument(Entity caseDocument)
        {
            Logger.DebugFormat("CheckInDocument : Start");
            if (string.IsNullOrWhiteSpace(caseDocument.Identifier))
            {
                throw new ArgumentNullException("caseDocument");
            }
            string objectId = string.Empty;
            var result = connectService.CheckIn(caseDocument);
            Logger.DebugFormat("CheckInDocument : End");
            if (result != null)
            {
                objectId = result.DornenoUniqueID;
            }
            return objectId;
        }

        /// <summary>
        /// A false result from the service is logged and turned into CmisBusinessException with
        /// code BE10304. Exceptions thrown by the service itself propagate unwrapped.
        /// </summary>
        public void Delete(Document document)
        {
            Logger.Debug("Delete Document: Start");
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }

            var deleteResult = connectService.Delete(document);
            if (!deleteResult)
            {
                Logger.DebugFormat("Deletion failed for document {0}", document.DornenoUniqueID);
                throw new CmisBusinessException("BE10304");
            }
            Logger.Debug("Delete Document: End");
        }

        /// <summary>
        /// Any exception from the service is logged and rethrown as CmisBusinessException BE103107,
        /// with the original message passed as its argument.
        /// </summary>
        public Entity Insert(Entity document)
        {
            Logger.Debug("Insert CaseDocument: Start");
            try
            {
                var results = connectService.Insert(document);
                Logger.Debug("Insert CaseDocument: End");
                return results;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new CmisBusinessException("BE103107", new object[] { ex.Message });
            }
        }

        /// <summary>
        /// Always uses the case-document call and the configured document collection, whatever the
        /// configuration flag says, unlike GetDocumentUsingFilter.
        /// </summary>
        public CaseDocument[] GetCaseDocumentUsingFilter(Filter filter)
        {
            Logger.Debug("GetDocumentUsingFilter: Start");
            var caseDocuments = connectService.GetCaseDocumentsFromCollection(AppSettingManager.GetStringValue("DocumentCollectionIdentifier"), filter);
            Logger.Debug("GetDocumentUsingFilter: End");
            return caseDocuments;
        }

        /// <summary>
        /// Returns the service's array as is, which may be null. The count is logged only for a
        /// non-empty array.
        /// </summary>
        public Document[] GetDocumentUsingFilter(Filter filter)
        {
            Logger.Debug("GetDocumentUsingFilter: Start");
            Document[] documents;
            if (Utility.IsCaseDocumentEnabled())
            {
                // The case-document array is stored in a Document[] variable through array
                // covariance. Writing an element that is not a CaseDocument into it would throw
                // ArrayTypeMismatchException.
                documents = connectService.GetCaseDocumentsFromCollection(AppSettingManager.GetStringValue("DocumentCollectionIdentifier"), filter);
            }
            else
            {
                documents = connectService.GetDocumentsFromCollection(AppSettingManager.GetStringValue("DocumentCollectionIdentifier"), filter);
            }
            if (documents != null && documents.Any())
            {
                Logger.DebugFormat("Document(s) found : '{0}'", documents.Count());
            }
            Logger.Debug("GetDocumentUsingFilter: End");
            return documents;
        }

        /// <summary>
        /// Builds a lookup entity that carries only the configured document collection and the
        /// given identifier. Its type, CaseDocument or Document, follows the configuration flag,
        /// and the lookup itself is delegated to GetLinkedCases(Entity).
        /// </summary>
        public IEnumerable<Case> GetLinkedCases(string identifier)
        {
            Logger.Debug("GetLinkedCases (identifier): Start");
            Entity entity;
            if (Utility.IsCaseDocumentEnabled())
            {
                entity = new CaseDocument
                {
                    CollectionIdentifier = AppSettingManager.GetStringValue("DocumentCollectionIdentifier"),
                    Identifier = identifier
                };
            }
            else
            {
                entity = new Document
                {
                    CollectionIdentifier = AppSettingManager.GetStringValue("DocumentCollectionIdentifier"),
                    Identifier = identifier
                };
            }
            var cases = GetLinkedCases(entity);
            Logger.Debug("GetLinkedCases (identifier): End");
            return cases;
        }

        /// <summary>
        /// Requests linked entities of type CASE from the configured case collection and keeps only
        /// the Case instances. OfType is lazy, so Count() in the log enumerates the sequence here
        /// and callers enumerate it again.
        /// </summary>
        public IEnumerable<Case> GetLinkedCases(Entity entity)
        {
            Logger.Debug("GetLinkedCases (entity): Start");
            var cases = connectService.GetLinkedEntities(entity, "CASE", AppSettingManager.GetStringValue("CaseCollectionIdentifier")).OfType<Case>();
            if (cases != null)
            {
                Logger.Debug("Total Linked Entities: " + cases.Count().ToString());
            }
            Logger.Debug("GetLinkedCases (entity): End");
            return cases;
        }
        #endregion
    }
}
