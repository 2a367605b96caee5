/*
 * Converts case types between the Connect service model and CMIS folder objects. ToWSCmisEntity
 * builds a fixed array of properties for a zsdms:zaaktype folder under ZAKEN that allows
 * zsdms:zaakFolder children, the object type CaseExtension gives each case. Both ToWSCaseType
 * overloads run CaseTypeMappings, which reads the name, audit fields and description by CMIS name
 * into the entity and sets the collection identifier from application settings.
 */
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.Configuration;
using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using Dorneno.Integrations.CMIS.Dtos;

namespace Dorneno.Integrations.CMIS.Extension
{
    public static class CaseTypeExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(CaseExtension));

        /// <summary>
        /// Convert Connect Entity tocmis Object
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public static cmisObjectType ToWSCmisEntity(this CaseType entity)
        {
            // Called with "CASETYPE" before any helper property is built, as in each conversion in
            // this class.
            WSMappingHelper.GetFieldMapppingContent("CASETYPE");
            String strId = String.Format("{0}_{1}", "CASETYPE", entity.DornenoUniqueID);
            Logger.DebugFormat("Id :{0}", strId);
            // The parent is the literal ZAKEN. Example: identifier "VERG" gives the path
            // {base}/ZAKEN/VERG, the same segment CaseExtension places the cases of that type
            // under.
            return new cmisObjectType
            {
                properties = new cmisPropertiesType
                {
                    Items = new cmisProperty[]
                    {   WSMappingHelper.CreateCmisPropertyAsString(entity,"Identifier"),
                        WSMappingHelper.CreateCmisPropertyAsId(entity, "CASETYPE","DornenoUniqueID"),
                        WSMappingHelper.CreateCmisPropertyBaseTypeId("cmis:folder"),
                        WSMappingHelper.CreateCmisPropertyObjectTypeId(@"zsdms:zaaktype"),
                        WSMappingHelper.CreateCmisPropertyAsString(entity,"CreatedBy"),
                        WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "DateCreated"),
                        WSMappingHelper.CreateCmisPropertyAsString(entity,"LastModifiedBy"),
                        WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "LastModifiedDate"),
                        WSMappingHelper.CreateCmisPropertyAsString(entity,"Description"),
                        WSMappingHelper.CreateCmisPropertyParentId("ZAKEN"),
                        WSMappingHelper.CreateCmisPropertyPath($"{Global.GetBasePath()}/ZAKEN/{entity.Identifier}"),
                        WSMappingHelper.CreateCmisPropertyAllowedChildObjectTypeIds("zsdms:zaakFolder")
                    }
                }
            };
        }

        /// <summary>
        /// Convert CMIS Object to Connect case type and set its CaseTypeID from the Identifier
        /// </summary>
        /// <param name="cmisObject"></param>
        /// <param name="caseTypeEntity"></param>
        /// <returns></returns>
        public static CaseType ToWSCaseType(this cmisObjectType cmisObject, CaseType caseTypeEntity)
        {
            CaseTypeMappings(cmisObject, caseTypeEntity);
            // Only this overload sets CaseTypeID; it runs after the mappings, so CaseTypeID takes
            // whatever Identifier holds at that point.
            caseTypeEntity.CaseTypeID = caseTypeEntity.Identifier;
            return caseTypeEntity;
        }

        public static CaseType ToWSCaseType(this cmisObjectType cmisObject)
        {
            // Starts from a new CaseType, so fields with no matching CMIS property keep their
            // defaults, and CaseTypeID is left unset.
            CaseType caseTypeEntity = new CaseType();
            CaseTypeMappings(cmisObject, caseTypeEntity);   
            return caseTypeEntity;
        }

        private static void CaseTypeMappings(cmisObjectType cmisObject, CaseType caseTypeEntity)
        {
            // The items are copied before the mapping call; a null property array throws here.
            var lstCmisProperties = new List<cmisProperty>(cmisObject.properties.Items);
            WSMappingHelper.GetFieldMapppingContent("CASETYPE");
            WSMappingHelper.SetConnectEntity(caseTypeEntity, lstCmisProperties, "cmis:name",
                enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(caseTypeEntity, lstCmisProperties, "cmis:createdBy",
              enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(caseTypeEntity, lstCmisProperties, "cmis:creationDate",
              enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(caseTypeEntity, lstCmisProperties, "cmis:lastModifiedBy",
              enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(caseTypeEntity, lstCmisProperties, "cmis:lastModificationDate",
              enumPropertyType.datetime);

            WSMappingHelper.SetConnectEntity(caseTypeEntity, lstCmisProperties, "zsdms:zkt.omschrijving",
               enumPropertyType.@string);
            // Taken from the CaseTypeCollectionIdentifier setting, not from the CMIS object.
            caseTypeEntity.CollectionIdentifier = AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier");
        }
    }
}
