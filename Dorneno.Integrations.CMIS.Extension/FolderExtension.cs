/*
 * Maps Connect folder data to CMIS objects and back. A collection becomes a folder under the root,
 * with an id that joins the collection prefix to the collection identifier. Each folder becomes
 * that folder's child by rebuilding the same id as its parent id, and its path is one segment
 * deeper. The reverse methods either copy listed CMIS properties onto an existing folder or build
 * a new folder under a given collection.
 */
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Dtos;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.CMIS.Extension
{
    public static class FolderExtension
    {
        public static cmisObjectType ToWSCmisFolderTypeEntity(this EntityDefintion entity)
        {
            // For example, collection C1 gives the folder-collection prefix, an underscore, then
            // C1. ToWSCmisEntity rebuilds this same string as each folder's parent id, so the two
            // formats must change together.
            string entityId = string.Format("{0}_{1}", Constants.PREFIX_FOLDERCOLLECTION, entity.CollectionIdentifier);

            // The collection's description becomes its name, its parent is always the root folder
            // id, and its only allowed child type is the folder-object prefix.
            return new cmisObjectType
            {
                properties = new cmisPropertiesType
                {
                    Items = new cmisProperty[]
                    {
                        WSMappingHelper.CreateCmisPropertyValueName(entity.Description),
                        WSMappingHelper.CreateCmisPropertyAsObjectId(entityId),
                        WSMappingHelper.CreateCmisPropertyBaseTypeId(Constants.OBJECTTYPEID_FOLDER),
                        WSMappingHelper.CreateCmisPropertyObjectTypeId(Constants.OBJECTTYPEID_FOLDERCOLLECTION),
                        WSMappingHelper.CreateCmisPropertyParentId(Constants.ROOT_ID_FOLDER),
                        WSMappingHelper.CreateCmisPropertyAllowedChildObjectTypeIds(Constants.PREFIX_FOLDEROBJECT),
                        WSMappingHelper.CreateCmisPropertyPath(string.Format("{0}/{1}/{2}", Global.GetBasePath(), Constants.ROOT_ID_FOLDER, entity.CollectionIdentifier))
                    }
                }
            };
        }

        public static cmisObjectType ToWSCmisEntity(this Folder entity)
        {
            // Each method here calls this with the folder-object prefix before any other mapping
            // helper, and nothing from its return value is kept.
            WSMappingHelper.GetFieldMapppingContent(Constants.PREFIX_FOLDEROBJECT);

            var cmisProperties = new List<cmisProperty>
            {
                WSMappingHelper.CreateCmisPropertyAsId(entity, Constants.PREFIX_FOLDEROBJECT, "DornenoUniqueID"),
                WSMappingHelper.CreateCmisPropertyBaseTypeId(Constants.OBJECTTYPEID_FOLDER),
                WSMappingHelper.CreateCmisPropertyObjectTypeId(Constants.OBJECTTYPEID_FOLDEROBJECT),
                WSMappingHelper.CreateCmisPropertyName(entity.Identifier),
                WSMappingHelper.CreateCmisPropertyParentId(string.Format("{0}_{1}", Constants.PREFIX_FOLDERCOLLECTION, entity.CollectionIdentifier)),
                WSMappingHelper.CreateCmisPropertyAsString(entity, "Description"),
                WSMappingHelper.CreateCmisPropertyAsString(entity, "FolderNumber"),
                WSMappingHelper.CreateCmisPropertyAsString(entity, "PhysicalLocation"),
                WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "ActiveFromDate"),
                WSMappingHelper.CreateCmisPropertyAsDateTime(entity, "ActiveUntillDate"),
                WSMappingHelper.CreateCmisPropertyPath(string.Format("{0}/{1}/{2}/{3}", Global.GetBasePath(), Constants.ROOT_ID_FOLDER, entity.CollectionIdentifier, entity.Identifier))
            };

            // With no extended properties, only the fixed properties are returned. Otherwise, only
            // the properties whose name is in the dynamic list are appended, and that list is
            // fetched again for each property checked.
            if (entity.ExtendedProperties != null)
            {
                var dynamicProperties = entity.ExtendedProperties.ToList().FindAll(x => WSMappingHelper.GetDynamicExtendedProperties().Any(y => y == x.Name));
                cmisProperties.AddRange(WSMappingHelper.FillDynamicExtendedPropertiesForCMIS(entity, dynamicProperties));
            }

            return new cmisObjectType { properties = new cmisPropertiesType { Items = cmisProperties.ToArray() } };
        }

        public static Folder ToWSFolder(this cmisObjectType cmisObject, Folder folderEntity)
        {
            WSMappingHelper.GetFieldMapppingContent(Constants.PREFIX_FOLDEROBJECT);
            // The List constructor throws if properties.Items is null, before any field is set.
            var cmisProperties = new List<cmisProperty>(cmisObject.properties.Items);

            // Each call copies one named CMIS property onto the folder, read as the given type;
            // the same folder instance is changed and then returned.
            WSMappingHelper.SetConnectEntity(folderEntity, cmisProperties, "cmis:name", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(folderEntity, cmisProperties, "zsdms:zkt.omschrijving", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(folderEntity, cmisProperties, "cmis:folderNumber", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(folderEntity, cmisProperties, "cmis:physicalLocation", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(folderEntity, cmisProperties, "cmis:activeFromDate", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(folderEntity, cmisProperties, "cmis:activeUntillDate", enumPropertyType.datetime);

            // Unlike ToWSCmisEntity, this also skips an empty list; when it does run, the folder's
            // extended properties are replaced by the helper's result.
            if (folderEntity.ExtendedProperties != null && folderEntity.ExtendedProperties.Any())
            {
                var dynamicProperties = folderEntity.ExtendedProperties.ToList().FindAll(x => WSMappingHelper.GetDynamicExtendedProperties().Any(y => y == x.Name));
                folderEntity.ExtendedProperties = WSMappingHelper.FillDynamicExtendedPropertiesForConnect(cmisProperties, dynamicProperties);
            }

            return folderEntity;
        }

        public static Folder ToWSEmptyFolder(this cmisObjectType cmisObject, string parentFolderId)
        {
            WSMappingHelper.GetFieldMapppingContent(Constants.PREFIX_FOLDEROBJECT);

            Folder folderEntity = WSMappingHelper.GetEmptyEntity<Folder>(cmisObject.properties);
            // The parent id is stored exactly as given. ToWSCmisEntity adds the collection prefix
            // to CollectionIdentifier again, so passing the prefixed id built above would double
            // the prefix in the parent id.
            folderEntity.CollectionIdentifier = parentFolderId;

            return folderEntity;
        }
    }
}
