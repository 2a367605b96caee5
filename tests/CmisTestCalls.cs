/*
 * Helpers the test classes share for building SOAP service requests and reading their answers. An
 * entity-service client is made from the configured settings with the user switched to cmis.
 * Property, property-set and content-stream values are put together into createFolder and
 * createDocument requests, which hand back only the new object id. Values are read back by
 * property id from a returned property set or object.
 */
using System;
using System.Linq;
using System.Text;
using Dorneno.Integrations.CMIS.CMISSVC;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DornenoConnect;

namespace Dorneno.Integrations.CMIS.Tests
{
    /// <summary>
    /// Requests and answers of the SOAP service as the tests build and read them.
    /// </summary>
    internal static class CmisTestCalls
    {
        /// <summary>
        /// A client of the Connect stand-in logged in as the user cmis.
        /// </summary>
        public static IConnectEntityService Connect()
        {
            var setting = EntityServiceSetting.GetSettingsInstance(AppSettingManager.ConfigurationSettingManager);
            setting.User = "cmis";
            return ConnectEntityServiceFactory.Instance.Create(setting);
        }

        /// <summary>
        /// Keeps the first eight of the 32 hex digits of a fresh GUID, so Unique("D") gives a value
        /// shaped like D-1a2b3c4d.
        /// </summary>
        public static string Unique(string prefix) => prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        public static cmisPropertyString Text(string id, string value) => new cmisPropertyString { propertyDefinitionId = id, value = new[] { value } };

        public static cmisPropertiesType Properties(params cmisProperty[] items) => new cmisPropertiesType { Items = items };

        public static cmisContentStreamType Stream(string text) => new cmisContentStreamType { filename = "w.txt", mimeType = "text/plain", stream = Encoding.UTF8.GetBytes(text) };

        /// <summary>
        /// The first value of a string or id property.
        /// </summary>
        public static string Value(cmisPropertiesType properties, string id)
        {
            // Null entries in Items are skipped, and First throws when no property has the id. A
            // property that is neither a string nor an id property fails the cast on the next
            // line.
            var property = properties.Items.First(p => p != null && p.propertyDefinitionId == id);
            return ((property as cmisPropertyString)?.value ?? ((cmisPropertyId)property).value)[0];
        }

        public static string Value(cmisObjectType cmisObject, string id) => Value(cmisObject.properties, id);

        public static string CreateFolder(this Cmis cmis, string repository, string parent, string typeId, params cmisProperty[] properties)
        {
            // The object type id goes in front of the caller's properties, so Items[0] is always
            // cmis:objectTypeId.
            var items = properties.Prepend(new cmisPropertyId { propertyDefinitionId = "cmis:objectTypeId", value = new[] { typeId } }).ToArray();
            return cmis.createFolder(new createFolderRequest { repositoryId = repository, folderId = parent, properties = Properties(items) }).objectId;
        }

        public static string CreateDocument(this Cmis cmis, string repository, string parent, string content)
        {
            // Each document gets the zsdms:edc type, the fixed name w.txt and a new
            // documentIdentificatie from Unique on every call.
            var properties = Properties(new cmisPropertyId { propertyDefinitionId = "cmis:objectTypeId", value = new[] { "zsdms:edc" } }, Text("cmis:name", "w.txt"), Text("zsdms:documentIdentificatie", Unique("D")));
            return cmis.createDocument(new createDocumentRequest { repositoryId = repository, folderId = parent, properties = properties, contentStream = Stream(content) }).objectId;
        }
    }
}
