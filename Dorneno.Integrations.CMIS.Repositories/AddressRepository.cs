/*
 * Looks up, inserts and links citizen and company records for cases through an injected connect
 * entity service. Every collection identifier is read from AppSettingManager settings.
 * LinkToAddress uses an InitiatorTypeEnum value to choose the lookup. Citizens are fetched by
 * identifier from the citizen collection. Companies go through GetCompany, which tries a prefixed
 * identifier in the known company collection, then a property filter on the known collection, then
 * the same filter on the unknown collection. Failed lookups are logged and swallowed, so the case
 * is simply left unlinked.
 */
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DornenoConnect;
using log4net;
using System;
using System.Collections.Generic;

namespace Dorneno.Integrations.CMIS.Repositories
{
    public class AddressRepository : IAddressRepository
    {
        /// <summary>
        /// Every lookup, insert and link in this class goes through this injected service. The
        /// constructor stores it without a null check, so a null service raises
        /// NullReferenceException on first use.
        /// </summary>
        private readonly IConnectEntityService connectService;

        /// <summary>
        /// One log4net logger shared by all instances, used for Debug start/end traces and for
        /// Error entries from swallowed lookup failures.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AddressRepository));

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="connectService"></param>
        public AddressRepository(IConnectEntityService connectService)
        {
            this.connectService = connectService;
        }

        /// <summary>
        ///Link entity to Case
        /// </summary>
        /// <param name="caseEntity"></param>
        /// <param name="citizenEntity"></param>
        public bool LinkToCitizen(Case caseEntity, Citizen citizenEntity)
        {
            Logger.Debug($"LinkToCitizen : Start");

            // Both arguments are checked before the service call, so a missing side raises
            // ArgumentNullException instead of attempting a link. The case goes to the service
            // first and the citizen second.
            if (caseEntity == null)
                throw new ArgumentNullException(nameof(caseEntity));
            if (citizenEntity == null)
                throw new ArgumentNullException(nameof(citizenEntity));

            // The service's link result is returned unchanged.
            bool isLinked = connectService.LinkEntity(caseEntity, citizenEntity);

            Logger.Debug($"LinkToCitizen : End");


            return isLinked;
        }

        /// <summary>
        ///Link entity to Case
        /// </summary>
        /// <param name="caseEntity"></param>
        /// <param name="companyEntity"></param>
        public bool LinkToCompany(Case caseEntity, CompanyNHR companyEntity)
        {
            Logger.Debug($"LinkToCompany : Start");

            // Same checks and the same case-first argument order as LinkToCitizen, with a company
            // in place of the citizen.
            if (caseEntity == null)
                throw new ArgumentNullException(nameof(caseEntity));
            if (companyEntity == null)
                throw new ArgumentNullException(nameof(companyEntity));

            bool isLinked = connectService.LinkEntity(caseEntity, companyEntity);

            Logger.Debug($"LinkToCompany : End");

            return isLinked;
        }

        /// <summary>
        /// Insert Citizen
        /// </summary>
        /// <param name="citizen"></param>
        /// <param name="collectionIdentifier"></param>
        /// <returns></returns>
        public Citizen InsertCitizen(Citizen citizen, string collectionIdentifier)
        {
            Logger.Debug($"InsertCitizen : Start");

            if (citizen == null)
                throw new ArgumentNullException(nameof(citizen));

            Citizen cit = null;

            // The existing record is looked up by the citizen's own Identifier and
            // CollectionIdentifier properties.
            cit = connectService.GetCitizenFromCollection(citizen.Identifier, citizen.CollectionIdentifier);

            // A stored citizen counts as existing only when it has a non-empty DornenoUniqueID. In
            // that case the passed-in citizen object is returned, nothing is inserted and the End
            // trace is not logged.
            if ((cit != null) && (!string.IsNullOrEmpty(cit.DornenoUniqueID)))
            {
                return citizen;
            }

            // The as-cast yields null if the service returns an entity that is not a Citizen.
            cit = connectService.Insert(citizen) as Citizen;

            Logger.Debug($"InsertCitizen : End");

            return cit;


        }

        /// <summary>
        /// Insert CompanyNHR
        /// </summary>
        /// <param name="company"></param>
        /// <returns></returns>
        public CompanyNHR InsertCompany(Entity company)
        {
            Logger.Debug($"InsertCompany : Start");

            // There is no null check, so the entity goes straight to the service. Any result that
            // is not a CompanyNHR comes back as null through the cast below.
            Entity entity = connectService.Insert(company);

            Logger.Debug($"InsertCompany : End");

            return entity as CompanyNHR;

        }

        /// <summary>
        /// Insert Citizen
        /// </summary>
        /// <param name="citizen"></param>
        /// <returns></returns>
        public Citizen InsertCitizen(Entity citizen)
        {
            Logger.Debug($"InsertCitizen: Start");

            // Inserts without first checking for an existing record, unlike the two-argument
            // InsertCitizen. The result is null when the service returns something other than a
            // Citizen.
            Entity entity = connectService.Insert(citizen);

            Logger.Debug($"InsertCitizen: End");

            return entity as Citizen;
        }



        /// <summary>
        /// Gets the Citizen from the known collection
        /// </summary>
        /// <param name="entity">Case Initiator</param>
        /// <returns></returns>
        public InitiatorTypeEnum GetCitizen(ref Entity entity)
        {
            Logger.Debug($"GetCitizen: Start");

            Citizen citizen = null;
            InitiatorTypeEnum initiatorType;

            // The entity must be non-null because its Identifier is read. The lookup always uses
            // the configured CitizenCollectionIdentifier, not the entity's own collection.
            citizen = connectService.GetCitizenFromCollection(entity.Identifier, AppSettingManager.GetStringValue("CitizenCollectionIdentifier"));

            // Both a missing record and one with an empty DornenoUniqueID count as unknown, and in
            // that case the caller's reference is left as it was.
            if ((citizen == null) || (string.IsNullOrEmpty(citizen.DornenoUniqueID)))
            {
                initiatorType = InitiatorTypeEnum.UnknownCitizenNumber;
            }
            else
            {
                // Replaces the caller's ref argument with the stored citizen, so the caller
                // continues with the persisted record.
                entity = citizen;
                initiatorType = InitiatorTypeEnum.CitizenNumber;
                Logger.Debug("Citizen Entity found in known book");
            }
            Logger.Debug($"GetCitizen: End");

            return initiatorType;
        }

        /// <summary>
        /// Links da Case with Citizen and/or CompanyNHR based on the Initiator Type
        /// <remarks> The Method gets the Citizen or Company Entity from the Local Address Book and links it with the Case.</remarks>
        /// </summary>
        /// <param name="linkEntity"></param>
        /// <param name="eBookTypeEnum"></param>
        /// <param name="identifier"></param>
        public void LinkToAddress(Entity linkEntity, InitiatorTypeEnum eBookTypeEnum, string identifier)
        {
            // Stays null unless a lookup succeeds. Any InitiatorTypeEnum value other than the
            // three cases below leaves it null, so nothing is linked.
            Entity aEntity = null;
            string collectionIdentifier = string.Empty;

            switch (eBookTypeEnum)
            {
                case InitiatorTypeEnum.CitizenNumber://case 1. BSN

                    collectionIdentifier = AppSettingManager.GetStringValue("CitizenCollectionIdentifier");
                    // A failing citizen lookup is logged and swallowed. aEntity stays null and the
                    // method returns without linking or throwing.
                    try
                    {
                        // Gets the Citizen Entity from Known Collection.
                        aEntity = connectService.GetCitizenFromCollection(identifier, collectionIdentifier);
                    }
                    catch (Exception e)
                    {
                        Logger.Error(e);
                    }
                    break;
                case InitiatorTypeEnum.ChamberOfCommerceNumber://case 2. SofiNumber
                    // Company lookups go through GetCompany, which tries a prefixed identifier
                    // first and then a filter on the raw identifier for the named property.
                    aEntity = GetCompany(identifier, "SofiNumber");
                    break;
                case InitiatorTypeEnum.ChamberOfCommerceSubNumber://case 3. Vestiging nr.
                    aEntity = GetCompany(identifier, "ChamberOfCommerceSubNumber");
                    break;
            }
            if (aEntity != null)
            {
                // The link's return value is ignored. linkEntity is passed first and the found
                // address entity second.
                connectService.LinkEntity(linkEntity, aEntity);
                Logger.Debug("Entities - 1. " + linkEntity.GetType().Name + " 2. " + aEntity.GetType().Name);
            }
        }


        /// <summary>
        /// Searches in three steps: the prefixed identifier in the known company collection, then a
        /// filter of propertyName = identifier in the known collection, then the same filter in the
        /// unknown collection. The first hit wins and null means nothing matched. For example,
        /// 12345 with ChamberOfCommerceSubNumber is first looked up as VES-12345 and then filtered
        /// as 12345.
        /// </summary>
        private Entity GetCompany(string identifier, string propertyName)
        {
            Entity returnEntity = null;
            string collectionIdentifier = AppSettingManager.GetStringValue("CompanyCollectionIdentifier");
            string companyIdentifier = GetCompanyIdentifier(propertyName, identifier);

            Logger.DebugFormat("Identifier={0}", companyIdentifier);

            //Gets the companyNHR Entity from Known Collection.

            if (!string.IsNullOrWhiteSpace(companyIdentifier))
            {
                returnEntity = connectService.GetCompanyNHRFromCollection(companyIdentifier, collectionIdentifier);
            }

            if (returnEntity != null)
            {
                return returnEntity;
            }

            // The filter holds a single equality condition on the given property with the raw,
            // unprefixed identifier, with no brackets and no following operator.
            Filter dcFilter = new Filter();
            FilterCondition dynamicCondition = new FilterCondition()
            {
                StartBracket = false,
                PropertyName = propertyName,
                PropertyValue = identifier,
                Operator = "=",
                EndBracket = false,
                NextOperator = ""
            };

            dcFilter.FilterConditions = new List<IFilterCondition>();
            dcFilter.FilterConditions.Add(dynamicCondition);

            returnEntity = FindCompanyInKnownCollection(dcFilter);

            // The unknown collection is searched only when the known-collection search found
            // nothing or failed.
            if (returnEntity == null)
            {
                returnEntity = FindCompanyInUnknownCollection(dcFilter);
            }

            return returnEntity;
        }

        /// <summary>
        /// Returns the first filter match in the configured company collection. It returns null
        /// when there is no match, the service returns null or any exception occurs; exceptions are
        /// logged rather than thrown.
        /// </summary>
        private CompanyNHR FindCompanyInKnownCollection(Filter dcFilter)
        {
            CompanyNHR returnEntity = null;
            Logger.DebugFormat($"Find company in known book");
            try
            {
                string collectionIdentifier = AppSettingManager.GetStringValue("CompanyCollectionIdentifier");
                Logger.DebugFormat("Known Collection Identifier={0}", collectionIdentifier);

                CompanyNHR[] companys = connectService.GetCompanyNHRsFromCollection(collectionIdentifier, dcFilter);
                if ((companys != null) && (companys.Length > 0))
                {
                    returnEntity = companys[0];
                }
                else
                {
                    Logger.Debug("Company entity not found in known book");
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            return returnEntity;
        }

        /// <summary>
        /// Works like FindCompanyInKnownCollection but searches the collection named by the
        /// UnkonwnCompanyCollectionIdentifier setting.
        /// </summary>
        private CompanyNHR FindCompanyInUnknownCollection(Filter dcFilter)
        {
            CompanyNHR returnEntity = null;
            Logger.DebugFormat($"Find company in unknown book");
            try
            {
                string unknownCollectionIdentifier = AppSettingManager.GetStringValue("UnkonwnCompanyCollectionIdentifier");
                Logger.DebugFormat("Unknown Collection Identifier={0}", unknownCollectionIdentifier);

                CompanyNHR[] unkownCompanyNHRs = connectService.GetCompanyNHRsFromCollection(unknownCollectionIdentifier, dcFilter);
                if ((unkownCompanyNHRs != null) && (unkownCompanyNHRs.Length > 0))
                {
                    returnEntity = unkownCompanyNHRs[0];
                }
                else
                {
                    Logger.Debug("Company entity not found in unknown book");
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }
            return returnEntity;
        }

        /// <summary>
        /// Maps the property name, compared case-insensitively, to an identifier prefix:
        /// ChamberOfCommerceSubNumber gives VES- and SofiNumber gives SN-, so SofiNumber with 678
        /// yields SN-678. Any other name yields an empty string.
        /// </summary>
        private string GetCompanyIdentifier(string propertyName, string identifier)
        {
            string returnIdentifier = string.Empty;

            if (string.Compare(propertyName, "ChamberOfCommerceSubNumber", true) == 0)
            {
                returnIdentifier = "VES-" + identifier;
            }
            else if (string.Compare(propertyName, "SofiNumber", true) == 0)
            {
                returnIdentifier = "SN-" + identifier;
            }
            return returnIdentifier;
        }

    }
}
