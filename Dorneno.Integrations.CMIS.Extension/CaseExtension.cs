/*
 * Converts case entities between the Connect service model and CMIS objects, in both directions.
 * Outbound, CreateCmisObject builds a fixed, ordered list of CMIS properties for a
 * zsdms:zaakFolder folder. It then adds initiator properties chosen through GetInitiatorType and
 * ProcessAddressDetails, and finally any extended properties whose names are in the helper's
 * dynamic list. Inbound, WSConstructCase reads standard and zsdms properties into the given Case,
 * rebuilds its extended properties from the CMIS values and records the initiator type and ID
 * through AddExtendedProperty. Every conversion calls WSMappingHelper.GetFieldMapppingContent with
 * "CASE" before any other helper call runs.
 */
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
namespace Dorneno.Integrations.CMIS.Extension
{
    /// <summary>
    /// Static extension methods, so the conversions are called as caseEntity.ToWSCmisEntity(...) or
    /// cmisObject.ToWSCase(...).
    /// </summary>
    public static class CaseExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CaseExtension));

        /// <summary>
        /// Convert connect to CMIS
        /// </summary>
        /// <param name="caseEntity"></param>
        /// <param name="parentId"></param>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static cmisObjectType ToWSCmisEntity(this Case caseEntity, String parentId, Entity entity)
        {
            // Delegates to CreateCmisObject, where a blank parentId falls back to the case type's
            // unique ID.
            return CreateCmisObject(caseEntity, parentId);
        }

        /// <summary>
        /// Overload without the Entity argument; it builds the same property set through
        /// CreateCmisObject.
        /// </summary>
        public static cmisObjectType ToWSCmisEntity(this Case entity, string parentId)
        {
            return CreateCmisObject(entity, parentId);
        }

        //To Convert CMIS to Connect Entities
        public static Case ToWSCase(this cmisObjectType cmisObject, Case caseEntity)
        {
            // Runs before WSConstructCase, so every helper read and write there happens after the
            // helper has been called with the CASE key.
            WSMappingHelper.GetFieldMapppingContent("CASE");
            return WSConstructCase(cmisObject, caseEntity);
        }

        /// <summary>
        /// Here we do not have DornenoUniqueId. UniqueId get set after save.
        /// </summary>
        /// <param name="cmisObject"></param>
        /// <returns></returns>
        public static Case ToWSEmptyCase(this cmisObjectType cmisObject)
        {
            WSMappingHelper.GetFieldMapppingContent("CASE");
            // Builds a new Case from the CMIS property array, unlike ToWSCase, which fills a Case
            // the caller already has.
            var caseEntity = WSMappingHelper.GetEmptyEntity<Case>(cmisObject.properties);
            // The collection identifier comes from application settings, not from the CMIS object;
            // WSConstructCase sets the same setting on existing cases.
            caseEntity.CollectionIdentifier = AppSettingManager.GetStringValue("CaseCollectionIdentifier");
            return caseEntity;
        }

        /// <summary>
        /// Returns NONE when there are no extended properties, when no property is named
        /// InitiatorType, when the first one with that name is not a string value, or when its
        /// value is blank.
        /// </summary>
        public static InitiatorTypeEnum GetInitiatorType(this Entity entity)
        {
            InitiatorTypeEnum initiatorType = InitiatorTypeEnum.NONE;
            if (entity.ExtendedProperties != null)
            {

                var initiatorTypeProperty = entity.ExtendedProperties.ToList().Find(m => m.Name == "InitiatorType")
                      as ExtendedPropertyStringValue;
                if (initiatorTypeProperty != null)
                {
                    if (!string.IsNullOrWhiteSpace(initiatorTypeProperty.Value))
                    {
                        // Enum.Parse is case-sensitive here and throws ArgumentException for text
                        // that names no InitiatorTypeEnum member; the exception is not caught in
                        // this method, so it reaches the conversion that called it.
                        initiatorType = (InitiatorTypeEnum)Enum.Parse(typeof(InitiatorTypeEnum), initiatorTypeProperty.Value);
                    }

                    // Also logged when the value is blank, in which case it shows NONE.
                    Logger.DebugFormat("AddressBookType Found : {0}", initiatorType.ToString());
                }
            }
            return initiatorType;
        }

        /// <summary>
        /// To Create CMIS Object from Connect Entitiy
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="parentId"></param>
        /// <returns></returns>
        private static cmisObjectType CreateCmisObject(Case entity, String parentId)
        {
            WSMappingHelper.GetFieldMapppingContent("CASE");
            var strId = String.Format("{0}_{1}", "CASE", entity.DornenoUniqueID);
            String RelativePath_IN_Dorneno = String.Empty;
            // Without a case type, parentId stays as passed and the relative path segment stays
            // empty.
            if (entity.CaseType != null)
            {
                // A parentId from the caller wins; only a null, empty or whitespace one is
                // replaced by the case type's DornenoUniqueID.
                if (string.IsNullOrWhiteSpace(parentId))
                {
                    parentId = entity.CaseType.DornenoUniqueID;
                }

                RelativePath_IN_Dorneno = entity.CaseType.Identifier;
            }

            InitiatorTypeEnum initiatorType = GetInitiatorType(entity);
            var lstCmisProperties = new List<cmisProperty>();
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsId(entity, "CASE", "DornenoUniqueID", false));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyBaseTypeId("cmis:folder"));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyObjectTypeId("zsdms:zaakFolder"));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisExternalIdAsString(entity, "ExternalId", false));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyName(entity.Identifier));
            // Example: parentId null and CaseType.DornenoUniqueID "42" give
            // Constants.PREFIX_CASETYPE followed by "_42".
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyParentId($"{Constants.PREFIX_CASETYPE}_{parentId}"));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "LastModifiedDate", false));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "StartDate", false));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "EndDate", false));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "DateCreated", false));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Result", false));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "Description", false));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "DestructionDate", false));
            // Example: case type identifier "VERG" and case identifier "Z-1" give
            // {base}/ZAKEN/VERG/Z-1; with no case type the segment is empty, giving
            // {base}/ZAKEN//Z-1.
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyPath($"{Global.GetBasePath()}/ZAKEN/{RelativePath_IN_Dorneno}/{entity.Identifier}"));
            // The case folder lists zsdms:edc as its only allowed child type, while
            // CaseTypeExtension lists zsdms:zaakFolder as the child of a case type folder.
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAllowedChildObjectTypeIds("zsdms:edc"));
            // These two are fixed values: every case is sent with level "1" and the sub-case
            // indicator false, whatever the entity holds.
            lstCmisProperties.Add(WSMappingHelper.CreateCustomPropertyZaakniveau("1"));
            lstCmisProperties.Add(WSMappingHelper.CreateCustomPropertyDeelzakenindicatie(false));
            //Create Extended Properties
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "RegistrationDate", isExtendedProperty: true));
            // Together with RegistrationDate above, these read from the entity's extended
            // properties rather than from its direct fields.
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "CMISLastModifiedBy", isExtendedProperty: true));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisPropertyAsString(entity, "CMISCreatedBy", isExtendedProperty: true));
            lstCmisProperties.Add(WSMappingHelper.CreateCmisBoolPropertyAsString(entity, "Archivable", isExtendedProperty: true));

            //Create Address Detail
            lstCmisProperties.AddRange(ProcessAddressDetails(entity, initiatorType));
            //Create Extended Property

            if (entity.ExtendedProperties != null)
            {
                // Forwards only the extended properties whose names are in the helper's dynamic
                // list; the list is fetched again for each property tested. When
                // ExtendedProperties is null, nothing is added.
                var lstExtendedProperty = entity.ExtendedProperties.ToList()
                    .FindAll(x => WSMappingHelper.GetDynamicExtendedProperties().Any(y => y == x.Name));
                lstCmisProperties.AddRange(
                    WSMappingHelper.FillDynamicExtendedPropertiesForCMIS(entity, lstExtendedProperty));
            }

            // Items keeps the order of the Add calls above: fixed properties first, then initiator
            // properties, then dynamic ones.
            return new cmisObjectType
            {
                properties = new cmisPropertiesType
                {
                    Items = lstCmisProperties.ToArray()
                }
            };
        }

        /// <summary>
        /// Returns an empty list for NONE and for any type with no case below. Each branch puts the
        /// identifier property first and takes its value from the InitiatorID extended property.
        /// </summary>
        private static List<cmisProperty> ProcessAddressDetails(Case _case, InitiatorTypeEnum initiatorType)
        {
            var cmisProperty = new List<cmisProperty>();
            Logger.DebugFormat("AddressBookTypeEnum :{0}", initiatorType.ToString());
            switch (initiatorType)
            {
                case InitiatorTypeEnum.BSN:

                    // BSN and NNP get the identifier property through GetcmisProperty, the other
                    // types through GetcmisStringProperty. Its value is then overwritten and
                    // becomes null when CreateCmisPropertyAsString returns null.
                    var bsn = WSMappingHelper.GetcmisProperty("zsdms:inp.bsn");
                    bsn.value = WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorID", isExtendedProperty: true)?.value;
                    cmisProperty.Add(bsn);
                    // Person initiators (BSN, ANP) also send name prefix, name, last name and
                    // prefix; name and last name take the initiator type as an extra argument.
                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorNamePrefix", isExtendedProperty: true));
                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorName",
                     initiatorType, isExtendedProperty: true));

                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorLastname",
                   initiatorType, isExtendedProperty: true));
                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorPrefix", isExtendedProperty: true));
                    break;
                case InitiatorTypeEnum.ANP:
                    var anp = WSMappingHelper.GetcmisStringProperty("zsdms:anp.identificatie");
                    anp.value = WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorID", isExtendedProperty: true)?.value;
                    cmisProperty.Add(anp);
                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorNamePrefix", isExtendedProperty: true));
                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorName",
                  initiatorType, isExtendedProperty: true));

                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorLastname",
                   initiatorType, isExtendedProperty: true));
                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorPrefix", isExtendedProperty: true));
                    break;
                case InitiatorTypeEnum.NNP:
                    var nnp = WSMappingHelper.GetcmisProperty("zsdms:inn.nnpId");
                    nnp.value = WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorID", isExtendedProperty: true)?.value;
                    cmisProperty.Add(nnp);
                    // NNP, ANN and VES send only name and last name besides the identifier.
                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorName",
                      initiatorType, isExtendedProperty: true));

                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorLastname",
                   initiatorType, isExtendedProperty: true));
                    break;
                case InitiatorTypeEnum.ANN:
                    var ANNNum = WSMappingHelper.GetcmisStringProperty("zsdms:ann.identificatie");
                    ANNNum.value = WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorID", isExtendedProperty: true)?.value;
                    cmisProperty.Add(ANNNum);
                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorName",
                     initiatorType, isExtendedProperty: true));

                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorLastname",
                   initiatorType, isExtendedProperty: true));
                    break;
                case InitiatorTypeEnum.VES:
                    var VESNum = WSMappingHelper.GetcmisStringProperty("zsdms:vestigingsNummer");
                    VESNum.value = WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorID", isExtendedProperty: true)?.value;
                    cmisProperty.Add(VESNum);
                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorName",
                     initiatorType, isExtendedProperty: true));

                    cmisProperty.Add(WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorLastname",
                   initiatorType, isExtendedProperty: true));
                    break;
                case InitiatorTypeEnum.MDW:
                    var MDWIdentification = WSMappingHelper.GetcmisStringProperty("zsdms:medewerkeridentificatie");
                    MDWIdentification.value = WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorID", isExtendedProperty: true)?.value;
                    // MDW and OEH send the identifier alone.
                    cmisProperty.Add(MDWIdentification);

                    break;
                case InitiatorTypeEnum.OEH:
                    var OEHIdentification = WSMappingHelper.GetcmisStringProperty("zsdms:organisatieidentificatie");
                    OEHIdentification.value = WSMappingHelper.CreateCmisPropertyAsString(_case, "InitiatorID", isExtendedProperty: true)?.value;
                    cmisProperty.Add(OEHIdentification);
                    break;
            }
            return cmisProperty;
        }

        /// <summary>
        /// Copies the current extended properties with ToList, appends InitiatorType and
        /// InitiatorID string values and assigns the new list back. ExtendedProperties must not be
        /// null, since ToList throws on null; WSConstructCase assigns it just before calling.
        /// </summary>
        private static void AddExtendedProperty(ref Case caseEntity, InitiatorTypeEnum initiatorType, string addressIdentifier)
        {
            Logger.Debug("AddExtendedProperty : Start");

            var extendedPropertyStringValue = new ExtendedPropertyStringValue
            {
                Name = "InitiatorType",
                Value = initiatorType.ToString()
            };
            Logger.DebugFormat("Extended Property: Name = {0}, Value = {1} ", extendedPropertyStringValue.Name, extendedPropertyStringValue.Value);
            var lstExtPropValues = caseEntity.ExtendedProperties.ToList();
            lstExtPropValues.Add(extendedPropertyStringValue);

            //Add AddressIdentifier
            extendedPropertyStringValue = new ExtendedPropertyStringValue
            {
                Name = "InitiatorID",
                Value = addressIdentifier
            };
            lstExtPropValues.Add(extendedPropertyStringValue);
            caseEntity.ExtendedProperties = lstExtPropValues;
            Logger.DebugFormat("Extended Property: Name = {0}, Value = {1} ", extendedPropertyStringValue.Name, extendedPropertyStringValue.Value);
            Logger.Debug("AddExtendedProperty : End");
        }

        /// <summary>
        /// To Convert CMIS to Connect Case entity.
        /// </summary>
        /// <param name="cmisObject"></param>
        /// <param name="caseEntity"></param>
        /// <returns></returns>
        private static Case WSConstructCase(cmisObjectType cmisObject, Case caseEntity)
        {
            // Copies the CMIS items into a list so the helper can look properties up by name; a
            // null property array throws here.
            var lstCmisProperties = new List<cmisProperty>(cmisObject.properties.Items);
            // Holds the rebuilt extended properties, which replace the case's existing ones
            // further down.
            var extendedPropVals = new List<ExtendedPropertyValue>();
            //Archive Nomination
            extendedPropVals.Add(WSMappingHelper.GetExtendedStringValueAsBool(lstCmisProperties, "zsdms:archiefnominatie"));
            extendedPropVals.Add(WSMappingHelper.GetExtendedIntegerValue(lstCmisProperties, "zsdms:zaakniveau"));
            //Registration Date
            extendedPropVals.Add(WSMappingHelper.GetExtendedDateTimeValue(lstCmisProperties, "zsdms:registratiedatum"));
            //cmis:createdBy
            extendedPropVals.Add(WSMappingHelper.GetExtendedStringValue(lstCmisProperties, "cmis:createdBy"));
            extendedPropVals.Add(WSMappingHelper.GetExtendedStringValue(lstCmisProperties, "cmis:lastModifiedBy"));
            // Direct case fields are set by CMIS property name, with the value type (string or
            // datetime) passed for each one.
            WSMappingHelper.SetConnectEntity(caseEntity, lstCmisProperties, "zsdms:zaakomschrijving", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(caseEntity, lstCmisProperties, "cmis:creationDate", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(caseEntity, lstCmisProperties, "cmis:lastModificationDate", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(caseEntity, lstCmisProperties, "zsdms:startdatum", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(caseEntity, lstCmisProperties, "zsdms:einddatum", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(caseEntity, lstCmisProperties, "zsdms:resultaattypeomschrijving", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(caseEntity, lstCmisProperties, "cmis:name", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(caseEntity, lstCmisProperties, "zsdms:zaakidentificatie", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(caseEntity, lstCmisProperties, "zsdms:datumVernietigingDossier", enumPropertyType.datetime);

            //ExternalId
            if (caseEntity != null)
            {
                //External ID
                if (string.IsNullOrWhiteSpace(caseEntity.Identifier))
                {
                    // Example: if Identifier is "" and ExternalId is "X7", Identifier becomes
                    // "X7".
                    caseEntity.Identifier = caseEntity.ExternalId;
                }

                caseEntity.CollectionIdentifier = AppSettingManager.GetStringValue("CaseCollectionIdentifier");
                String initiatorID = string.Empty;
                // Returns the initiator type and fills initiatorID through ref; initiatorID stays
                // empty unless the helper sets it.
                InitiatorTypeEnum initiatorType = WSMappingHelper.FetchAddressType(cmisObject, ref initiatorID);
                switch (initiatorType)
                {
                    // BSN and ANP read prefix and surname fields; NNP, ANN and VES read
                    // zsdms:handelsnaam and zsdms:statutairenaam; every other type adds nothing
                    // here.
                    case InitiatorTypeEnum.BSN:
                    case InitiatorTypeEnum.ANP:
                        extendedPropVals.Add(WSMappingHelper.GetExtendedStringValue(lstCmisProperties, "zsdms:voorvoegselGeslachtsnaam"));
                        extendedPropVals.Add(WSMappingHelper.GetExtendedStringValue(lstCmisProperties, "zsdms:voorvoegsel"));
                        extendedPropVals.Add(WSMappingHelper.GetExtendedStringValue(lstCmisProperties, "zsdms:geslachtsnaam"));
                        extendedPropVals.Add(WSMappingHelper.GetExtendedStringValue(lstCmisProperties, "zsdms:achternaam"));

                        break;
                    case InitiatorTypeEnum.NNP:
                    case InitiatorTypeEnum.ANN:
                    case InitiatorTypeEnum.VES:
                        extendedPropVals.Add(WSMappingHelper.GetExtendedStringValue(lstCmisProperties, "zsdms:handelsnaam"));
                        extendedPropVals.Add(WSMappingHelper.GetExtendedStringValue(lstCmisProperties, "zsdms:statutairenaam"));
                        break;
                    default:
                        break;
                }
                // Dynamic properties are matched against the case's current extended properties
                // before those are replaced, so only names both on the case and in the helper's
                // dynamic list are refilled from CMIS.
                if (caseEntity.ExtendedProperties != null && caseEntity.ExtendedProperties.Any())
                {
                    var lstExtendedProperty = caseEntity.ExtendedProperties.ToList()
                        .FindAll(x => WSMappingHelper.GetDynamicExtendedProperties().Any(y => y == x.Name));

                    extendedPropVals.AddRange(WSMappingHelper.FillDynamicExtendedPropertiesForConnect(lstCmisProperties, lstExtendedProperty));
                }

                // The old extended properties are discarded; example: a custom property that is
                // not in the dynamic list is not rebuilt above, so it is lost.
                caseEntity.ExtendedProperties = extendedPropVals;
                // Appended only after the assignment above, because AddExtendedProperty copies the
                // current list; NONE adds no initiator entries.
                if (initiatorType != InitiatorTypeEnum.NONE)
                {
                    AddExtendedProperty(ref caseEntity, initiatorType, initiatorID);
                }

                return caseEntity;
            }
            // A null caseEntity yields null instead of a case.
            return null;
        }
    }
}
