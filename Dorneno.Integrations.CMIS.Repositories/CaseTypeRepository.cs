/*
 * Creates, reads, lists, updates and deletes case type entities through an injected connect entity
 * service. The collection comes either from the caller or from the CaseTypeCollectionIdentifier
 * setting. Single reads treat a record without a DornenoUniqueID as missing and throw. List
 * methods return the service's array as is. ChildExists reports whether any case is linked to a
 * case type; Delete does not call it.
 */
using BusinessExceptions;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DornenoConnect;
using log4net;
using System;
using System.Collections.Generic;

namespace Dorneno.Integrations.CMIS.Repositories
{
    public class CaseTypeRepository : ICaseTypeRepository
    {
        /// <summary>
        /// All operations go through this service, and the repository holds no other state.
        /// </summary>
        private readonly IConnectEntityService connectService;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(CaseTypeRepository));

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectService"></param>
        public CaseTypeRepository(IConnectEntityService connectService)
        {
            this.connectService = connectService;
        }

        /// <summary>
        /// This method inserts a case type
        /// </summary>
        /// <param name="entity">Case Type Entity</param>
        /// <returns></returns>
        public CaseType Insert(Entity entity)
        {
            Logger.Debug("CaseType - Insert: Start");

            if (entity == null)
                throw new ArgumentNullException("entity");

            CaseType caseType = null;

            try
            {
                // The argument is passed through an as-cast, so anything that is not a CaseType
                // reaches the service as null. Any failure is logged and rethrown as
                // CmisBusinessException with code BE103107, carrying only the original message.
                caseType = connectService.Insert(entity as CaseType) as CaseType;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new CmisBusinessException("BE103107", ex.Message);
            }

            Logger.Debug("CaseType - Insert: End");

            return caseType;
        }

        /// <summary>
        ///To check whether there are linked children(Case) for the object
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public bool ChildExists(string identifier)
        {
            // A stub case type holding only the identifier and the configured collection. The
            // method returns true when any CASE entity in the case collection is linked to it.
            CaseType caseType = new CaseType { Identifier = identifier, CollectionIdentifier = AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier") };

            Entity[] children = connectService.GetLinkedEntities(caseType, "CASE", AppSettingManager.GetStringValue("CaseCollectionIdentifier"));
            if (children != null && children.Length > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes Object
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public bool Delete(string identifier)
        {
            Logger.Debug("Delete Entity : Start");

            // Null, empty and whitespace-only identifiers are all rejected.
            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new ArgumentNullException("identifier");
            }

            // A stub entity that identifies the record to delete by identifier and the configured
            // case type collection.
            CaseType entityToDelete = new CaseType
            {
                Identifier = identifier,
                CollectionIdentifier = AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier")
            };

            bool isSuccess = connectService.Delete(entityToDelete);

            Logger.Debug("Delete Entity : End");

            return isSuccess;

        }

        /// <summary>
        /// Get CaseType
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="collectionIdentifier"></param>
        /// <returns></returns>
        public CaseType Get(string identifier, string collectionIdentifier)
        {
            Logger.Debug("Get CaseType: Start");

            // Both arguments are required, and whitespace-only values are rejected.
            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new ArgumentNullException("identifier");
            }
            if (string.IsNullOrWhiteSpace(collectionIdentifier))
            {
                throw new ArgumentNullException("Collection Identifier");
            }
            CaseType entity = null;

            entity = connectService.GetCaseTypeFromCollection(identifier, collectionIdentifier);

            // A missing record and one without a DornenoUniqueID both throw a plain Exception, so
            // this method never returns null.
            if ((entity == null) || (string.IsNullOrEmpty(entity.DornenoUniqueID)))
            {
                throw new Exception("Failed to retrive CaseType.");
            }

            Logger.Debug("Get CaseType: End");
            return entity;
        }

        /// <summary>
        /// Lists all entities based on a collection Identifier
        /// </summary>
        /// <param name="collectionIdentifier"></param>
        /// <param name="maxItems"></param>
        /// <param name="skipCount"></param>
        /// <returns></returns>
        public IEnumerable<CaseType> GetAll(string collectionIdentifier, int maxItems, int skipCount)
        {
            Logger.DebugFormat($"GetAllByPage CaseType : Start");

            // Built from maxItems and skipCount and passed to the service together with the
            // caller's collection.
            Filter filter = Utility.CreateCountFilter(maxItems, skipCount);

            if (string.IsNullOrWhiteSpace(collectionIdentifier))
            {
                throw new ArgumentNullException("collectionIdentifier");
            }

            Logger.DebugFormat("collectionIdentifier={0}", collectionIdentifier);

            CaseType[] caseTypeEntity = connectService.GetCaseTypesFromCollection(collectionIdentifier, filter);

            Logger.DebugFormat($"GetAllByPage CaseType : End");

            return caseTypeEntity;
        }

        /// <summary>
        /// Lists all entities based on a collection Identifier
        /// </summary>
        /// <param name="collectionIdentifier"></param>
        /// <returns></returns>
        public IEnumerable<CaseType> GetAll(string collectionIdentifier)
        {
            Logger.DebugFormat($"GetAll : Start");

            // A filter with no conditions, used for the unpaged listing.
            Filter dcFilter = new Filter();

            if (string.IsNullOrWhiteSpace(collectionIdentifier))
            {
                throw new ArgumentNullException("collectionIdentifier");
            }

            Logger.DebugFormat("collectionIdentifier={0}", collectionIdentifier);

            // The service's array is returned as IEnumerable without a copy or a null check, so
            // the result may be null.
            CaseType[] caseTypeEntity = connectService.GetCaseTypesFromCollection(collectionIdentifier, dcFilter);

            Logger.DebugFormat($"GetAll : End");

            return caseTypeEntity;
        }

        /// <summary>
        /// Update CaseType
        /// </summary>
        /// <param name="caseTypeEntity"></param>
        /// <returns></returns>
        public CaseType Update(CaseType caseTypeEntity)
        {
            Logger.DebugFormat($"Update : Start");
            // There is no null check, so a null caseTypeEntity throws when its Description is read
            // for logging.
            Logger.DebugFormat("Description :{0}", caseTypeEntity.Description);
            Logger.DebugFormat("Identifier :{0}", caseTypeEntity.Identifier);
            Logger.DebugFormat("DornenoUniqueId :{0}", caseTypeEntity.DornenoUniqueID);
            // Null if the service returns something other than a CaseType.
            CaseType updatedCaseType = connectService.Update(caseTypeEntity) as CaseType;

            Logger.DebugFormat($"Update : End");

            return updatedCaseType;
        }

        /// <summary>
        /// This method gets the Objects based on the dynamic filter given by the user.
        /// </summary>
        /// <returns></returns>
        public CaseType[] GetCaseTypesUsingFilter(Filter filter)
        {
            CaseType[] entities = new CaseType[0];

            Logger.Debug("GetCaseTypesUsingFilter: Start");

            // Always queries the configured case type collection. The count is logged only when
            // the result is non-null, and a null result is returned as is.
            entities = connectService.GetCaseTypesFromCollection(AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier"), filter);

            if (entities != null)
            {
                Logger.DebugFormat("Case Type Found : {0}", entities.Length);
            }

            Logger.Debug("GetCaseTypesUsingFilter: End");

            return entities;
        }

        /// <summary>
        /// Get change - stub function
        /// </summary>
        /// <param name="repositoryId"></param>
        /// <param name="changeToken"></param>
        /// <returns></returns>
        public List<CaseType> GetContentChanges(string repositoryId, string changeToken)
        {
            List<CaseType> changes = new List<CaseType>();

            Logger.Debug("GetContentChanges: Start");

            Logger.Debug("GetContentChanges: End");

            return changes;
        }

    }
}
