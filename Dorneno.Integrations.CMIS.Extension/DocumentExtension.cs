/*
 * Converts between Connect Document and File entities and CMIS web service objects in both
 * directions. Outbound, ToWSCmisEntity builds a parent id from the owning entity, and
 * CreateCmisObject puts together one flat property list from document fields, optional file
 * fields, that parent id and selected extended properties. Inbound, ToWSDocument rebuilds a
 * document's extended properties and core fields from a cmisObjectType. The ToWsFile and
 * ToWsEmptyFile overloads build or update File entities from the same property bag. Each public
 * path calls WSMappingHelper.GetFieldMapppingContent("DOCUMENT") before any other WSMappingHelper
 * call it makes.
 */
using System.Collections.Generic;
using System.Linq;
using log4net;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.CMIS.Extension
{
    public static class DocumentExtension
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DocumentExtension));

        /// <summary>
        /// When entity is null, the result is a freshly constructed cmisObjectType with nothing
        /// filled in. Otherwise it carries all properties from CreateCmisObject. The prefix comes
        /// from the runtime class name in upper case, so only classes named Folder, Meeting or
        /// Case, in any casing, get one.
        /// </summary>
        public static cmisObjectType ToWSCmisEntity(this Document documentEntity, Entity entity, File fileEntity)
        {
            var cmisObject = new cmisObjectType();
            string type = string.Empty;
            // A null entity makes the switch value null, so no case matches and type stays empty.
            switch (entity?.GetType().Name.ToUpper())
            {
                case "FOLDER":
                    type = "FOLDEROBJECT";
                    break;
                case "MEETING":
                    type = "MEETINGOBJECT";
                    break;
                case "CASE":
                    type = "CASE";
                    break;
            }

            if (entity != null)
            {
                // Example: a Meeting with DornenoUniqueID 42 gives "MEETINGOBJECT_42". An entity
                // of any other class gives "_42", because type is still empty.
                string parentId = string.Format("{0}_{1}", type, entity.DornenoUniqueID);
                cmisObject = CreateCmisObject(documentEntity, fileEntity, parentId);
            }

            return cmisObject;
        }

        /// <summary>
        /// Convert Document to WS
        /// </summary>
        public static Document ToWSDocument(this cmisObjectType cmisObject, Document caseDocumentEntity)
        {
            Logger.Debug("ToWSDocument:Start");
           

            // Must run before the assignment below, because CreateDocumentMapping reads the
            // document's current ExtendedProperties to decide which dynamic properties to pull
            // from the CMIS object.
            var extendedProperties = CreateDocumentMapping(cmisObject, caseDocumentEntity);

            // Replaces the whole list, so the document keeps only the six fixed entries and the
            // dynamic ones that CreateDocumentMapping returned.
            caseDocumentEntity.ExtendedProperties = extendedProperties;

            Logger.Debug("ToWSDocument:End");
            // Returns the same instance that was passed in, now mutated, not a copy.
            return caseDocumentEntity;
        }
        /// <summary>
        /// Produces a File with version management on and only identifiers taken from the
        /// properties; file name, parent collection and description stay unset.
        /// </summary>
        public static File ToWsEmptyFile(this cmisObjectType cmisObject)
        {
            WSMappingHelper.GetFieldMapppingContent("DOCUMENT");
            var file = new File() { UseVersionManagement = true };

            WSMappingHelper.SetIdentifiers(file, cmisObject.properties);

            return file;
        }

        public static File ToWsFile(this cmisObjectType cmisObject, Document document, cmisContentStreamType stream)
        {
            WSMappingHelper.GetFieldMapppingContent("DOCUMENT");
            var file = new File();
            file.CollectionIdentifier = document.Identifier;//Identification of the document on ZAAKSYSTEM.
            file.ParentCollectionIdentifier = document.CollectionIdentifier; //Identifier of the document on SOURCE SYSTEM. Set the same as ZAAKSYSTEM.
            file.FileName = stream.filename; //Name of the file as on SOURCE SYSTEM.
            file.UseVersionManagement = true;
            // Chosen by the runtime type, so a CaseDocument passed as Document still gets
            // "CASEDOCUMENT".
            file.ParentEntityType = document is CaseDocument ? "CASEDOCUMENT" : "DOCUMENT";
            WSMappingHelper.SetIdentifiers(file, cmisObject.properties);
            SetFileProperties(file, cmisObject.properties);
            return file;
        }

        /// <summary>
        /// Updates an existing File in place and only applies the description mapping; identifiers
        /// and other fields are left as they are.
        /// </summary>
        public static void ToWsFile(this cmisObjectType cmisObject, File file)
        {
            WSMappingHelper.GetFieldMapppingContent("DOCUMENT");
            SetFileProperties(file, cmisObject.properties);
        }


        /// <summary>
        /// Property order in the result: document fields, then file fields when present, then the
        /// parent id, then dynamic extended properties.
        /// </summary>
        private static cmisObjectType CreateCmisObject(Document documentEntity, File fileEntity, string parentId)
        {
            WSMappingHelper.GetFieldMapppingContent("DOCUMENT");

            var properties = new List<cmisProperty>();
            properties.AddRange(GetDocumentCmisProperties(documentEntity));
            // Counts only the 14 document properties, because it is logged before the file, parent
            // id and dynamic properties are added.
            Logger.DebugFormat("Properties added: {0}", properties.Count);
            // Without a file, the object has no content stream, MIME type, version or audit
            // properties.
            if( fileEntity != null )
            {
                properties.AddRange(GetFileCmisProperties(fileEntity));
            }
            
            properties.Add(WSMappingHelper.CreateCmisPropertyParentId(parentId));

            if (documentEntity.ExtendedProperties != null)
            {
                // Keeps only extended properties whose Name exactly equals one of the names from
                // GetDynamicExtendedProperties.
                var documentDynamicExtentedProperties = documentEntity.ExtendedProperties.ToList().FindAll(x => WSMappingHelper.GetDynamicExtendedProperties().Any(y => y == x.Name));
                properties.AddRange(WSMappingHelper.FillDynamicExtendedPropertiesForCMIS(documentEntity, documentDynamicExtentedProperties));
            }

            return new cmisObjectType()
            {
                properties = new cmisPropertiesType() { Items = properties.ToArray() }
            };
        }

        /// <summary>
        /// Always returns 14 properties in this fixed order. The last five are constants that do
        /// not depend on the document.
        /// </summary>
        private static List<cmisProperty> GetDocumentCmisProperties(Document documentEntity)
        {
            var properties = new List<cmisProperty>();

            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(documentEntity, "DocumentType"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(documentEntity, "Subject"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(documentEntity, "DateSent"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(documentEntity, "DateReceived"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(documentEntity, "Language"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(documentEntity, "DocumentTypeCategory", true));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(documentEntity, "Confidentiality", true));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(documentEntity, "Author", true));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(documentEntity, "StatusDescription", true));
            properties.Add(WSMappingHelper.CreateCmisPropertyBaseTypeId("cmis:document"));
            properties.Add(WSMappingHelper.CreateCmisPropertyObjectTypeId("zsdms:edc"));
            properties.Add(WSMappingHelper.CreateCmisPropertyIsLatestVersion(true));
            properties.Add(WSMappingHelper.CreateCmisPropertyIsMajorVersion(true));
            properties.Add(WSMappingHelper.CreateCmisPropertyIsLatestMajorVersion(true));

            return properties;
        }

        private static void SetFileProperties(Entity entity, cmisPropertiesType properties)
        {
            // properties.Items must not be null, because the List constructor throws
            // ArgumentNullException on a null source.
            var parameterList = new List<cmisProperty>(properties.Items);

            // Takes Entity rather than File, so both ToWsFile overloads can pass a File here.
            WSMappingHelper.SetConnectEntity(entity, parameterList, "zsdms:documentbeschrijving", enumPropertyType.@string);
        }

        /// <summary>
        /// Always returns 13 properties in this fixed order for the given file.
        /// </summary>
        private static List<cmisProperty> GetFileCmisProperties(File fileEntity)
        {
            var properties = new List<cmisProperty>();

            properties.Add(WSMappingHelper.CreateCmisPropertyAsId(fileEntity, "DOCUMENT", "DornenoUniqueID"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(fileEntity, "FileName"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(fileEntity, "Description"));
            properties.Add(WSMappingHelper.CreateCmisPropertyContentStreamId(string.Format("{0}_{1}", "CONTENTSTREAM", fileEntity.DornenoUniqueID)));
            properties.Add(WSMappingHelper.CreateCmisPropertyContentStreamMimeType(Utility.GetMimeType(fileEntity.FileName)));
            properties.Add(WSMappingHelper.CreateCmisPropertyVersionSeriesCheckedOutId(string.Format("{0}_{1}", "CONTENTSTREAM", fileEntity.DornenoUniqueID)));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(fileEntity, "CreatedBy"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(fileEntity, "LastModifiedBy"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(fileEntity, "LastModifiedDate"));
            properties.Add(WSMappingHelper.CreateCmisExternalIdAsStringForDoc(fileEntity, "ExternalId"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsDateTime(fileEntity, "DateCreated"));
            properties.Add(WSMappingHelper.CreateCmisPropertyAsString(fileEntity, "EntityUrl"));
            // The checked-out flag reflects whether the file may be updated.
            properties.Add(WSMappingHelper.CreateCmisPropertyIsVersionSeriesCheckedOut(
                fileEntity.MayUpdate));

            return properties;
        }

        /// <summary>
        /// Builds the new extended property list and also writes core fields straight onto
        /// documentEntity as a side effect.
        /// </summary>
        private static List<ExtendedPropertyValue> CreateDocumentMapping(cmisObjectType cmisObject,
            Document documentEntity)
        {
            WSMappingHelper.GetFieldMapppingContent("DOCUMENT");

            // Same precondition as SetFileProperties: cmisObject.properties.Items must be
            // non-null.
            var parameterList = new List<cmisProperty>(cmisObject.properties.Items);

            var extendedProperties = new List<ExtendedPropertyValue>();
            // These six lookups are added every time, in this order, whatever the object contains.
            extendedProperties.Add(WSMappingHelper.GetExtendedStringValue(parameterList, "zsdms:dct.categorie"));
            extendedProperties.Add(WSMappingHelper.GetExtendedStringValue(parameterList, "zsdms:vertrouwelijkaanduiding"));
            extendedProperties.Add(WSMappingHelper.GetExtendedStringValue(parameterList, "zsdms:documentauteur"));
            extendedProperties.Add(WSMappingHelper.GetExtendedStringValue(parameterList, "zsdms:documentstatus"));
            extendedProperties.Add(WSMappingHelper.GetExtendedStringValue(parameterList, "cmis:versionSeriesCheckedOutBy"));
            extendedProperties.Add(WSMappingHelper.GetExtendedStringValue(parameterList, "cmis:checkinComment"));

            // Dynamic properties are pulled only for names the document already has, so an empty
            // or null list adds none.
            if (documentEntity.ExtendedProperties != null && documentEntity.ExtendedProperties.Any())
            {
                var documentExtentedProperties = documentEntity.ExtendedProperties.ToList().FindAll(x => WSMappingHelper.GetDynamicExtendedProperties().Any(y => y == x.Name));
                extendedProperties.AddRange(WSMappingHelper.FillDynamicExtendedPropertiesForConnect(parameterList, documentExtentedProperties));
            }
            
            // These calls write typed values (string or datetime) directly onto the document
            // entity, not into the extended property list.
            WSMappingHelper.SetConnectEntity(documentEntity, parameterList, "zsdms:dct.omschrijving", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(documentEntity, parameterList, "zsdms:documentontvangstdatum", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(documentEntity, parameterList, "zsdms:documentcreatiedatum", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(documentEntity, parameterList, "zsdms:documentverzenddatum", enumPropertyType.datetime);
            WSMappingHelper.SetConnectEntity(documentEntity, parameterList, "zsdms:documenttaal", enumPropertyType.@string);
            WSMappingHelper.SetConnectEntity(documentEntity, parameterList, "cmis:name", enumPropertyType.@string);

            // Runs after the mappings above, so an Identifier still null or whitespace at this
            // point falls back to ExternalId.
            if (string.IsNullOrWhiteSpace(documentEntity.Identifier))
            {
                documentEntity.Identifier = documentEntity.ExternalId;
            }

            return extendedProperties;
        }
    }
}
