/*
 * Reads, creates, updates, deletes and links case entities through an injected connect entity
 * service, taking every collection identifier from AppSettingManager settings. Single-case lookups
 * treat a record without a DornenoUniqueID as missing and throw. Update relies on this by fetching
 * the stored case through GetCase before it writes. Delete and ChildExists build stub Case objects
 * that hold only an identifier and the configured collection, which is enough to address the
 * stored record. GetLinkedEntity reads the case's InitiatorType extended property to decide which
 * citizen or company collection to search for the case's linked party.
 */
using BusinessExceptions;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DornenoConnect;

namespace Dorneno.Integrations.CMIS.Repositories
{
    public class CaseRepository : ICaseRepository
    {
        /// <summary>
        /// All operations go through this service, and the repository holds no other state.
        /// </summary>
        private readonly IConnectEntityService connectService;

        private static readonly ILog Logger = LogManager.GetLogger(typeof(CaseRepository));


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectService"></param>
        public CaseRepository(IConnectEntityService connectService)
        {
            this.connectService = connectService;
        }

        /// <summary>
        /// This Method gets collection identifiers for given entity type
        /// </summary>
        /// <returns></returns>
        public DataTable GetCollectionIdentifiers()
        {
            Logger.DebugFormat($"GetCollectionIdentifiers : Start");
            // The entity type passed to the service is fixed to CASE.
            DataTable collectionIdentifiers = connectService.GetCollectionIdentifiers("CASE");
            Logger.DebugFormat($"GetCollectionIdentifiers : End");

            return collectionIdentifiers;
        }

        /// <summary>
        /// Get Case List
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="maxItems"></param>
        /// <param name="skipCount"></param>
        /// <returns></returns>
        public IEnumerable<Case> Get(string identifier, int maxItems, int skipCount)
        {
            Logger.DebugFormat($"Get CaseList : Start");
            IEnumerable<Case> cases = null;

            // Null, empty and whitespace-only identifiers are all rejected.
            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new ArgumentNullException("identifier");
            }

            Logger.DebugFormat("Identifier={0}", identifier);

            // Built from maxItems and skipCount and applied to the linked-entity query below.
            Filter filter = Utility.CreateCountFilter(maxItems, skipCount);

            // Every occurrence of CASETYPE_ is removed, not just a leading one, so CASETYPE_ABC
            // becomes ABC before the lookup in the case type collection.
            string caseTypeIdentifier = identifier.Replace("CASETYPE_", string.Empty);


            CaseType caseType = connectService.GetCaseTypeFromCollection(caseTypeIdentifier, AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier"));

            // When the case type is missing or lacks a DornenoUniqueID, the method returns null
            // rather than an empty sequence.
            if ((caseType != null) && (!string.IsNullOrEmpty(caseType.DornenoUniqueID)))
            {
                // Cases are the entities linked to the case type with the default relation type in
                // the case collection. OfType keeps only Case instances and is evaluated lazily
                // when the caller enumerates.
                cases = connectService.GetLinkedEntitiesWithRelationTypeFilter(caseType, "CASE", AppSettingManager.GetStringValue("CaseCollectionIdentifier"), EntityRelationType.Default, filter).OfType<Case>();
            }

            Logger.DebugFormat($"Get CaseList: End");
            return cases;
        }

        /// <summary>
        /// GetCase
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public Case GetCase(string identifier)
        {
            Logger.DebugFormat($"GetCase : Start");

            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new ArgumentNullException("identifier");
            }

            Logger.DebugFormat("Identifier={0}", identifier);

            Case entity = connectService.GetCaseFromCollection(identifier, AppSettingManager.GetStringValue("CaseCollectionIdentifier"));
            // A missing record and a record without a DornenoUniqueID both throw a plain
            // Exception, so callers never receive null from this method.
            if ((entity == null) || (string.IsNullOrEmpty(entity.DornenoUniqueID)))
            {
                throw new Exception("Failed to retrive Case.");
            }

            Logger.DebugFormat($"GetCase : End");
            return entity;
        }

        /// <summary>
        /// Insert a Case
        /// </summary>
        /// <param name="_case"></param>
        /// <returns></returns>
        public Case Insert(Entity _case)
        {
            Logger.Debug($"Insert Case: Start");
            if (_case == null)
                throw new ArgumentNullException("_case");

            Case entity = null;

            Logger.DebugFormat("Identifier: {0}", _case.Identifier);
            Logger.DebugFormat("ExternalID: {0}", _case.ExternalId);
            // Any service failure is logged and rethrown as CmisBusinessException with code
            // BE103107, carrying only the original message.
            try
            {
                // Null if the service returns something other than a Case.
                entity = connectService.Insert(_case) as Case;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new CmisBusinessException("BE103107", ex.Message);
            }

            Logger.Debug($"Insert Case: End");

            return entity;
        }

        /// <summary>
        ///Link Case with CaseType
        /// </summary>
        /// <param name="_case"></param>
        /// <param name="caseType"></param>
        public bool LinkToCaseType(Case _case, CaseType caseType)
        {
            Logger.Debug($"LinkToCaseType : Start");

            if (_case == null)
                throw new ArgumentNullException(nameof(_case));
            if (caseType == null)
                throw new ArgumentNullException(nameof(caseType));

            // The case type is passed first and the case second, the reverse of the case-first
            // order used by LinkToDocument and UnLinkDocument.
            bool isLinked = connectService.LinkEntity(caseType, _case);

            Logger.Debug($"LinkToCaseType : End");

            return isLinked;
        }

        /// <summary>
        /// Unlinks Document from Case
        /// </summary>
        /// <param name="_case"></param>
        /// <param name="document"></param>
        /// <returns></returns>
        public bool UnLinkDocument(Case _case, Document document)
        {
            Logger.Debug($"UnLinkDocument : Start");

            // There are no null checks, so the arguments go straight to the service with the case
            // first.
            bool isUnLinked = connectService.UnlinkEntity(_case, document);

            Logger.Debug($"UnLinkDocument : End");

            return isUnLinked;
        }

        /// <summary>
        ///Link Document with Case
        /// </summary>
        /// <param name="_case"></param>
        /// <param name="document"></param>
        public bool LinkToDocument(Case _case, Document document)
        {
            Logger.Debug($"LinkToDocument : Start");

            bool isLinked = connectService.LinkEntity(_case, document);

            Logger.Debug($"LinkToDocument : End");

            return isLinked;
        }

        /// <summary>
        ///To check whether there are linked document for the object
        /// </summary>
        /// <param name="identifier"></param>
        /// <returns></returns>
        public bool ChildExists(string identifier)
        {
            // A stub case holding only the identifier and the configured case collection. The
            // method returns true when at least one CASEDOCUMENT link into the document collection
            // exists.
            Case _case = new Case { Identifier = identifier, CollectionIdentifier = AppSettingManager.GetStringValue("CaseCollectionIdentifier") };
            Entity[] children = connectService.GetLinkedEntities(_case, "CASEDOCUMENT", AppSettingManager.GetStringValue("DocumentCollectionIdentifier"));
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
            Logger.Debug("Delete Entity: Start");
            // Only null and empty identifiers are rejected here, so a whitespace-only identifier
            // reaches the service.
            if (string.IsNullOrEmpty(identifier))
            {
                throw new ArgumentNullException("identifier");
            }

            // A stub entity that identifies the record to delete by identifier and the configured
            // case collection.
            Case entityToDelete = new Case
            {
                Identifier = identifier,
                CollectionIdentifier = AppSettingManager.GetStringValue("CaseCollectionIdentifier")
            };

            bool isDeleted = connectService.Delete(entityToDelete);

            Logger.Debug("Delete Entity: End");

            return isDeleted;
        }

        /// <summary>
        /// Update Case
        /// </summary>
        /// <param name="caseEntity"></param>
        /// <returns></returns>
        public Case Update(Entity caseEntity)
        {
            // caseEntity must be non-null. GetCase throws when the stored case is missing or lacks
            // a DornenoUniqueID, so that exception reaches the caller and the update below runs
            // only for an existing case.
            Case currentCaseEntity = GetCase(caseEntity.Identifier);

            if ((currentCaseEntity != null) && (!string.IsNullOrEmpty(currentCaseEntity.DornenoUniqueID)))
            {
                // The value returned is the service's update result cast to Case, not the fetched
                // copy.
                currentCaseEntity = connectService.Update(caseEntity) as Case;
            }

            return currentCaseEntity;
        }

        /// <summary>
        /// This method gets the Objects based on the dynamic filter given by the user.
        /// </summary>
        /// <returns></returns>
        public Case[] GetCasesUsingFilter(Filter filter)
        {
            Case[] entities = new Case[0];

            Logger.Debug("GetCasesUsingFilter: Start");


            // Always queries the configured case collection with the caller's filter. The result
            // is returned as is and may be null.
            entities = connectService.GetCasesFromCollection(AppSettingManager.GetStringValue("CaseCollectionIdentifier"), filter);

            if ((entities != null) && (entities.Any()))
            {
                Logger.DebugFormat("Case(s) Found : {0}", entities.Count());
            }
            else
            {
                Logger.DebugFormat("No Case Found.");
            }

            Logger.Debug("GetCasesUsingFilter: End");

            return entities;
        }

        /// <summary>
        /// Gets the Parent (Linked Entity) for the Case
        /// </summary>
        /// <param name="_case"></param>
        public Entity GetLinkedEntity(Case _case)
        {
            Logger.Debug("GetLinkedEntity: Start");

            // Starts as an empty Entity, so the method returns a non-null but empty entity when
            // there is no InitiatorType property or no linked entity is found.
            Entity linkedEntity = new Entity();

            // Takes the first extended property named InitiatorType. The as-cast gives null if
            // that property is not a string value, and then nothing is looked up.
            ExtendedPropertyStringValue aBookTypeEnum = _case.ExtendedProperties.ToList().Find(m => m.Name == "InitiatorType") as ExtendedPropertyStringValue;
            if (aBookTypeEnum != null)
            {
                // Enum.Parse throws if the stored value is not an InitiatorTypeEnum name or
                // number, and names are matched case-sensitively.
                InitiatorTypeEnum eBookTypeEnum = (InitiatorTypeEnum)Enum.Parse(typeof(InitiatorTypeEnum), aBookTypeEnum.Value);
                Logger.DebugFormat("AddressBookType Found : {0}", aBookTypeEnum.Value);

                string collectionIdentifier = string.Empty;
                string entityName = string.Empty;

                // Known citizens, unknown citizens, known companies and unknown companies each map
                // to their own collection. For example, UnknownChamberOfCommerceNumber searches
                // COMPANY entities in the UnkonwnCompanyCollectionIdentifier collection. Values
                // not listed leave both strings empty and are still passed to the query.
                switch (eBookTypeEnum)
                {
                    case InitiatorTypeEnum.CitizenNumber:
                        entityName = "CITIZEN";
                        collectionIdentifier = AppSettingManager.GetStringValue("CitizenCollectionIdentifier");
                        break;
                    case InitiatorTypeEnum.UnknownCitizen:
                    case InitiatorTypeEnum.UnknownCitizenNumber:
                        entityName = "CITIZEN";
                        collectionIdentifier = AppSettingManager.GetStringValue("UnknownCitizenCollectionIdentifier");
                        break;
                    case InitiatorTypeEnum.ChamberOfCommerceNumber:
                    case InitiatorTypeEnum.ChamberOfCommerceSubNumber:
                        entityName = "COMPANY";
                        collectionIdentifier = AppSettingManager.GetStringValue("CompanyCollectionIdentifier");
                        break;
                    case InitiatorTypeEnum.UnknownCompany:
                    case InitiatorTypeEnum.UnknownChamberOfCommerceNumber:
                        entityName = "COMPANY";
                        collectionIdentifier = AppSettingManager.GetStringValue("UnkonwnCompanyCollectionIdentifier");
                        break;
                }

                Logger.DebugFormat("CollectionIdentifier Found : {0}", collectionIdentifier);

                Entity[] linkedCitizens = connectService.GetLinkedEntities(_case, entityName, collectionIdentifier);

                if ((linkedCitizens != null) && (linkedCitizens.Length > 0))
                {
                    Logger.DebugFormat("Linked citizens found : {0}", linkedCitizens.Length);

                    // Only the first linked entity is used when there are several.
                    linkedEntity = linkedCitizens[0];

                    Logger.DebugFormat("Citizens Identifier : {0}", linkedEntity.Identifier);
                    Logger.DebugFormat("Citizens CollectionIdentifier : {0}", linkedEntity.CollectionIdentifier);
                }
                else
                {
                    Logger.Debug("No Linked citizens found");
                }

            }
            Logger.Debug("GetLinkedEntity: End");

            return linkedEntity;
        }
    }
}
