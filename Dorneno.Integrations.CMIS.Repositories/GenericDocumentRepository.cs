/*
 * Reads and writes the documents attached to a case, with the element type chosen by the caller.
 * Both Get overloads strip the CASETYPE_ prefix from the identifier and look the case up in the
 * configured case collection. They then return its linked CASEDOCUMENT entities from the document
 * collection, filtered to type T. When the case is not found they return null, not an empty
 * sequence. Update and Insert pass the argument to the service as an Entity.
 */
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DornenoConnect;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
namespace Dorneno.Integrations.CMIS.Repositories
{
    public class GenericDocumentRepository : IGenericDocumentRepository
    {
        #region Declaration/Initialization

        private static readonly ILog Logger = LogManager.GetLogger(typeof(DocumentRepository));

        private readonly IConnectEntityService connectService;

        public GenericDocumentRepository(IConnectEntityService connectService)
        {
            this.connectService = connectService;
        }

        #endregion

        #region Methods

        public IEnumerable<T> Get<T>(string identifier, int maxItems, int skipCount)
        {
            Logger.DebugFormat("Get : Start");
            IEnumerable<T> result = null;
            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new ArgumentNullException("identifier");
            }
            Logger.DebugFormat("Identifier={0}", identifier);
            var filter = Utility.CreateCountFilter(maxItems, skipCount);
            // Replace removes every occurrence, not only a leading one. For example, "CASETYPE_42"
            // becomes "42", and an identifier without the prefix is used unchanged.
            string refId = identifier.Replace(string.Format("{0}_", "CASETYPE"), string.Empty);
            Case caseEntity = connectService.GetCaseFromCollection(refId, AppSettingManager.GetStringValue("CaseCollectionIdentifier"));
            if (caseEntity != null && !string.IsNullOrEmpty(caseEntity.DornenoUniqueID))
            {
                // The paging filter is passed to the service call. OfType<T> drops linked entities
                // that are not of type T, and it is lazy, so filtering happens when the caller
                // enumerates.
                result = connectService.GetLinkedEntitiesWithFilter(caseEntity, "CASEDOCUMENT", AppSettingManager.GetStringValue("DocumentCollectionIdentifier"), filter).OfType<T>();
            }
            Logger.DebugFormat("Get : End");
            return result;
        }

        /// <summary>
        /// Performs the same lookup without a paging filter, so every linked case document of type
        /// T is returned.
        /// </summary>
        public IEnumerable<T> Get<T>(string identifier)
        {
            Logger.DebugFormat("Get : Start");
            IEnumerable<T> result = null;
            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new ArgumentNullException("identifier");
            }
            Logger.DebugFormat("Identifier={0}", identifier);
            string refId = identifier.Replace(string.Format("{0}_", "CASETYPE"), string.Empty);

            Case caseEntity = connectService.GetCaseFromCollection(refId, AppSettingManager.GetStringValue("CaseCollectionIdentifier"));
            if (caseEntity != null && !string.IsNullOrEmpty(caseEntity.DornenoUniqueID))
            {
                result = connectService.GetLinkedEntities(caseEntity, "CASEDOCUMENT", AppSettingManager.GetStringValue("DocumentCollectionIdentifier")).OfType<T>();
            }
            Logger.DebugFormat("Get : End");
            return result;
        }

        /// <summary>
        /// A T that is not an Entity reaches the service as null through the as cast; the same
        /// holds for Insert.
        /// </summary>
        public Entity Update<T>(T document)
        {
            Logger.Debug("Update CaseDocument: Start");
            var result = connectService.Update(document as Entity);
            Logger.Debug("Update CaseDocument: End");
            return result;
        }

        public Entity Insert<T>(T document)
        {
            Logger.Debug("Insert CaseDocument: Start");
            var result = connectService.Insert(document as Entity);
            Logger.Debug("Insert CaseDocument: End");
            return result;
        }
        #endregion
    }
}
