/*
 * Converts between entity objects and CMIS property lists. The conversion is driven by an XML
 * mapping document whose Mapping rows link a ConnectPropertyName to a PropertyDefinitionId,
 * LocalName, DisplayName and QueryName. GetFieldMapppingContent chooses the mapping for an object
 * type, prefers a file under the application's bin folder, falls back to an embedded resource, and
 * stores the result in a per-thread field that all mapped lookups read afterwards. Outbound, the
 * CreateCmis… builders read an entity value by reflection or from its ExtendedProperties list and
 * wrap it with the mapped names; inbound, SetConnectEntity and the Get…Value and GetExtended…
 * helpers find a CMIS property by definition id and copy its first value back. A mapping must be
 * loaded on the calling thread before any mapped lookup, and loading another type changes what
 * later lookups see.
 */
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using System.Reflection;
using NCMIS.ObjectModel.MetaData;

namespace Dorneno.Integrations.CMIS.Extension
{
    /// <summary>
    /// Every member is static, and the only shared state is the thread-static mapping document.
    /// GetIdValueFromCmisProperty and GetStringValueFromCmisProperty are extension methods on
    /// List&lt;cmisProperty&gt;; the other helpers take the list as an ordinary argument.
    /// </summary>
    public static class WSMappingHelper
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSMappingHelper));
        /// <summary>
        /// These are ConnectPropertyName values. SetIdentifiers looks them up in the mapping to
        /// find which CMIS properties carry the entity's Identifier and ExternalId.
        /// </summary>
        private static string IDENTIFIER = "Identifier";
        private static string EXTERNALID = "ExternalId";
        /// <summary>
        /// Each thread holds its own mapping document, so requests running on different threads do
        /// not replace each other's mapping. A thread that has loaded nothing sees null here, and
        /// the lookup helpers read DocumentElement from this field directly, so
        /// GetFieldMapppingContent must run first on that same thread.
        /// </summary>
        [ThreadStatic]
        internal static XmlDocument XmlDocument;
        /// <summary>
        /// Returns the mapping for an object type and also stores it in XmlDocument, which the
        /// private lookups and the public builders consult afterwards. Several type strings share
        /// one mapping: for example "zsdms:zaakFolder" and "CASE" both select the case mapping, and
        /// "zsdms:edc", "cmis:document" and "DOCUMENT" all select the document mapping.
        /// </summary>
        internal static XmlDocument GetFieldMapppingContent(string type)
        {
            // This stays null when a file on disk was found, so the resource-parsing block after
            // the switch is skipped and the document loaded from the file is kept.
            Stream resFilestream = null;
            switch (type)
            {
                case "zsdms:zaakFolder":
                case "CASE":
                    // A file under bin beside the base directory takes priority. LoadMappingXml
                    // sets the field to null when that file is absent, and the null check on the
                    // next line then falls back to the embedded resource of the same name.
                    LoadMappingXml(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\CaseFieldMapping.xml"));
                    if (XmlDocument == null)
                    {
                        resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Integrations.CMIS.Extension.CaseFieldMapping.xml");
                    }
                    break;
                case "zsdms:zaaktype":
                case "CASETYPE":
                    LoadMappingXml(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\CaseTypeFieldMapping.xml"));
                    if (XmlDocument == null)
                    {
                        resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Integrations.CMIS.Extension.CaseTypeFieldMapping.xml");
                    }
                    break;
                case "zsdms:edc":
                case "cmis:document":
                case "DOCUMENT":
                    LoadMappingXml(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\DocumentFieldMapping.xml"));
                    if (XmlDocument == null)
                    {
                        resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Integrations.CMIS.Extension.DocumentFieldMapping.xml");
                    }
                    break;                
                // These three types have no disk override and are only read from the embedded
                // resource. LoadMappingXml is not called for them, so the field keeps the previous
                // mapping until the resource is parsed below. If the resource stream comes back
                // null, that earlier document is what gets returned.
                case "CONTENTSTREAM":
                    resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Integrations.CMIS.Extension.FileFieldMapping.xml");
                    break;
                case "CITIZEN":
                    resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Integrations.CMIS.Extension.CitizenFieldMapping.xml");
                    break;
                case "COMPANY":
                    resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Integrations.CMIS.Extension.CompanyFieldMapping.xml");
                    break;
                // Meetings and folders follow the same disk-first, resource-second pattern as
                // cases, case types and documents.
                case "MEETINGOBJECT":
                    LoadMappingXml(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\MeetingsFieldMapping.xml"));
                    if (XmlDocument == null)
                    {
                        resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Integrations.CMIS.Extension.MeetingsFieldMapping.xml");
                    }
                    break;
                case "FOLDEROBJECT":
                    LoadMappingXml(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "bin\\FoldersFieldMapping.xml"));
                    if (XmlDocument == null)
                    {
                        resFilestream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Dorneno.Integrations.CMIS.Extension.FoldersFieldMapping.xml");
                    }
                    break;
            }

            // A type string that matches no case leaves both resFilestream and the field
            // untouched. The method then returns whatever document this thread loaded last, or
            // null if it has loaded none.
            var mappingDocument = new XmlDocument();

            // Only a resource stream is parsed here, because a document loaded from disk is
            // already in the field. For a disk-first type whose file and embedded resource are
            // both missing, the field stays null and null is returned.
            if (resFilestream != null)
            {
                StreamReader reader = new StreamReader(resFilestream);
                // The whole resource is read as text and parsed in one step. Malformed XML makes
                // LoadXml throw XmlException, and that exception propagates out of this method.
                mappingDocument.LoadXml(reader.ReadToEnd());
                // The freshly parsed document replaces the thread's current mapping, so every
                // later lookup on this thread uses it.
                XmlDocument = mappingDocument;
            }
            return XmlDocument;
        }

        /// <summary>
        /// Resets the thread's document to null before checking the path. Without that reset, a
        /// missing file would leave an earlier type's mapping in place instead of signalling the
        /// caller with null. Exceptions from XmlDocument.Load on an unreadable or malformed file
        /// propagate to GetFieldMapppingContent's caller.
        /// </summary>
        static void LoadMappingXml(string dPath)
        {
            XmlDocument = null;
            if (System.IO.File.Exists(dPath))
            {
                XmlDocument = new XmlDocument();
                Logger.DebugFormat("Loading from file from: {0}", dPath);
                XmlDocument.Load(dPath);
            }
        }

        /// <summary>
        /// Maps a ConnectPropertyName to the LocalName attribute of its row. It returns an empty
        /// string, not null, when no row or attribute matches.
        /// </summary>
        private static string GetLocalNameFromEntityProperty(string propertyName)
        {
            XmlNode node = null;
            string localName = string.Empty;

            // SelectSingleNode returns the first match in document order. If several rows share a
            // ConnectPropertyName, only the first row's LocalName is used.
            if (XmlDocument.DocumentElement != null)
            {
                node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@ConnectPropertyName = '" + propertyName + "']/@LocalName");
                if (node != null)
                {
                    localName = node.InnerText;
                }
            }

            return localName;
        }

        /// <summary>
        /// Performs the same lookup as GetLocalNameFromEntityProperty, but for DisplayName. Unlike
        /// that method, any exception is logged and an empty string is returned instead of
        /// propagating.
        /// </summary>
        private static string GetDisplayNameFromEntityProperty(string propertyName)
        {
            XmlNode node = null;
            string localName = string.Empty;
            try
            {
                if (XmlDocument.DocumentElement != null)
                {
                    node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@ConnectPropertyName = '" + propertyName + "']/@DisplayName");
                    if (node != null)
                    {
                        localName = node.InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            return localName;
        }

        /// <summary>
        /// Lists the ConnectPropertyName of every row marked DynamicProperty='True' in the current
        /// thread's mapping. The XPath comparison is exact, so rows written with "true" or "TRUE"
        /// are not included.
        /// </summary>
        public static List<string> GetDynamicExtendedProperties()
        {
            List<string> extendedProperties = new List<string>();
            try
            {
                Logger.DebugFormat("Retriving dynamic properties...");
                if (XmlDocument.DocumentElement != null)
                {
                    XmlNodeList nodelist = XmlDocument.DocumentElement.SelectNodes("/Mappings/Mapping[@DynamicProperty = 'True']/@ConnectPropertyName");
                    if (nodelist != null)
                        foreach (XmlNode node in nodelist)
                        {
                            extendedProperties.Add(node.InnerText);
                        }
                }
                Logger.DebugFormat("Total dynamic properties found = '{0}'", extendedProperties.Count);
            }
            catch (Exception ex)
            {
                // Failures, including a thread with no loaded mapping, are logged. The list
                // gathered up to that point, empty in the no-mapping case, is returned instead of
                // throwing.
                Logger.Error(ex);
            }

            return extendedProperties;
        }

        /// <summary>
        /// Reverse lookup for the inbound path: it finds the row whose PropertyDefinitionId equals
        /// the given CMIS id and returns that row's ConnectPropertyName. An empty string comes back
        /// when no row matches.
        /// </summary>
        private static string GetConnectPropertyFromPropertyDefinitionId(string propertyName)
        {
            string connectPropertyName = string.Empty;

            if (XmlDocument.DocumentElement != null)
            {
                XmlNode node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@PropertyDefinitionId = '" + propertyName + "']/@ConnectPropertyName");
                if (node != null)
                {
                    connectPropertyName = node.InnerText;
                }
            }

            return connectPropertyName;
        }

        /// <summary>
        /// Reverse lookup keyed by LocalName rather than PropertyDefinitionId. It returns the
        /// ConnectPropertyName of the first matching row, or an empty string when nothing matches.
        /// </summary>
        private static string GetConnectPropertyNameFromLocalName(string propertyName)
        {
            string connectPropertyName = string.Empty;

            if (XmlDocument.DocumentElement != null)
            {
                XmlNode node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@LocalName = '" + propertyName + "']/@ConnectPropertyName");
                if (node != null)
                {
                    connectPropertyName = node.InnerText;
                }
            }

            return connectPropertyName;
        }

        /// <summary>
        /// Central reader for the outbound builders. It fetches the raw value of one entity
        /// property and, through the out parameters, the DisplayName, LocalName and
        /// PropertyDefinitionId mapped to propertyName. The value is null when the property holds
        /// null or, for extended properties, when no entry with that name or no supported value
        /// type is found.
        /// </summary>
        private static object GetPropertyValue(object entity, string propertyName, out string displayName, out string localName, out string propertyDefinitionId, bool extendedProperty = false)
        {
            Type entityType = entity.GetType();
            object value = null;
            if (extendedProperty == true)
            {
                // The entity's runtime type must expose a property named ExtendedProperties. If
                // the stored value is not an IEnumerable<ExtendedPropertyValue>, the as cast
                // yields null and the value stays null.
                IEnumerable<ExtendedPropertyValue> extProps = entityType.GetProperty("ExtendedProperties").GetValue(entity, null) as IEnumerable<ExtendedPropertyValue>;
                if (extProps != null)
                {
                    // Only the part before the first underscore is compared. For example,
                    // "Adres_BSN" and "Adres_NNP" both read the extended property named "Adres",
                    // while their mapping rows, looked up below with the full name, can differ.
                    // Find returns the first entry with that name.
                    ExtendedPropertyValue extProp = extProps.ToList().Find(m => m.Name == propertyName.Split('_')[0]);
                    if (extProp != null)
                    {
                        var typeName = extProp.GetType().Name;
                        // The switch matches the exact runtime type name as a string. A subclass
                        // of one of these four types therefore matches no case and leaves the
                        // value null.
                        switch (typeName)
                        {
                            case "ExtendedPropertyStringValue":
                                var stringValue = extProp as ExtendedPropertyStringValue;
                                if (stringValue != null)
                                {
                                    value = stringValue.Value;
                                }
                                break;
                            case "ExtendedPropertyBooleanValue":
                                var booleanValue = extProp as ExtendedPropertyBooleanValue;
                                // A matched boolean entry never yields null, because the value
                                // starts as false before the typed value is read.
                                value = false;
                                if (booleanValue != null)
                                {
                                    value = booleanValue.Value;
                                }
                                break;
                            case "ExtendedPropertyDateTimeValue":
                                var dateTimeValue = extProp as ExtendedPropertyDateTimeValue;
                                if (dateTimeValue != null)
                                {
                                    value = dateTimeValue.Value;
                                }
                                break;
                            case "ExtendedPropertyIntegerValue":
                                var integerValue = extProp as ExtendedPropertyIntegerValue;
                                if (integerValue != null)
                                {
                                    value = integerValue.Value;
                                }
                                break;
                        }
                    }
                }
            }
            else
            {
                // For ordinary properties, propertyName is passed to GetProperty exactly as given,
                // including any suffix. It must name a public instance property of the runtime
                // type; otherwise GetProperty returns null and the call throws.
                value = entityType.GetProperty(propertyName).GetValue(entity, null);
            }

            // All three mapping lookups use the full propertyName, including any suffix. On a
            // miss, DisplayName and LocalName come back as empty strings while
            // PropertyDefinitionId comes back null.
            displayName = GetDisplayNameFromEntityProperty(propertyName);
            localName = GetLocalNameFromEntityProperty(propertyName);
            propertyDefinitionId = GetPropertyDefinitionIdFromEntityProperty(propertyName);
            Logger.DebugFormat("PropertyName: {0} - Value: {1}", propertyName, value);
            return value;
        }

        /// <summary>
        /// Maps a ConnectPropertyName to its PropertyDefinitionId. On no match it returns null,
        /// unlike the LocalName and DisplayName lookups, which return an empty string.
        /// </summary>
        private static string GetPropertyDefinitionIdFromEntityProperty(string propertyName)
        {
            string propDefinitionId = null;
            if (XmlDocument.DocumentElement != null)
            {
                XmlNode node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@ConnectPropertyName = '" + propertyName + "']/@PropertyDefinitionId");
                if (node != null)
                {
                    propDefinitionId = node.InnerText;
                }
            }

            return propDefinitionId;
        }

        /// <summary>
        /// Builds an integer property that holds only metadata (LocalName, DisplayName, QueryName),
        /// taken from the row keyed by PropertyDefinitionId; no value is set. Attributes missing
        /// from the row leave the matching field unset, and the id is copied through unchanged even
        /// when no row matches.
        /// </summary>
        public static cmisPropertyInteger GetcmisProperty(string propertyName)
        {
            cmisPropertyInteger tmpProp = new cmisPropertyInteger();
            XmlNode node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@PropertyDefinitionId = '" + propertyName + "']/@LocalName");
            if (node != null)
            {
                tmpProp.localName = node.InnerText;
            }

            node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@PropertyDefinitionId = '" + propertyName + "']/@DisplayName");
            if (node != null)
            {
                tmpProp.displayName = node.InnerText;
            }

            node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@PropertyDefinitionId = '" + propertyName + "']/@QueryName");
            if (node != null)
            {
                tmpProp.queryName = node.InnerText;
            }

            tmpProp.propertyDefinitionId = propertyName;

            return tmpProp;
        }

        /// <summary>
        /// String counterpart of GetcmisProperty. It runs the same three lookups by
        /// PropertyDefinitionId and returns a property carrying metadata only, with no value.
        /// </summary>
        public static cmisPropertyString GetcmisStringProperty(string propertyName)
        {
            cmisPropertyString tmpProp = new cmisPropertyString();
            XmlNode node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@PropertyDefinitionId = '" + propertyName + "']/@LocalName");
            if (node != null)
            {
                tmpProp.localName = node.InnerText;
            }

            node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@PropertyDefinitionId = '" + propertyName + "']/@DisplayName");
            if (node != null)
            {
                tmpProp.displayName = node.InnerText;
            }

            node = XmlDocument.DocumentElement.SelectSingleNode("/Mappings/Mapping[@PropertyDefinitionId = '" + propertyName + "']/@QueryName");
            if (node != null)
            {
                tmpProp.queryName = node.InnerText;
            }

            tmpProp.propertyDefinitionId = propertyName;

            return tmpProp;
        }

        /// <summary>
        /// Renders a boolean-like entity value as the single string "J" or "N". A value whose
        /// ToString is "true" or "J" in any case, or exactly "1", becomes "J"; anything else,
        /// including "false", "0" and "yes", becomes "N". For example, a boxed bool true gives
        /// "True" and maps to "J". A null value returns null rather than a property.
        /// </summary>
        public static cmisPropertyString CreateCmisBoolPropertyAsString(object entity, string propertyName, bool isExtendedProperty = false)
        {
            string displayName, localName, propertyDefinitionId;
            var tmpValue = string.Empty;
            var tmpBoolValue = string.Empty;

            var origValue = GetPropertyValue(entity, propertyName, out displayName, out localName, out propertyDefinitionId, isExtendedProperty);

            if (origValue == null)
            {
                return null;
            }

            tmpBoolValue = origValue.ToString();

            if (string.Compare(tmpBoolValue, "true", StringComparison.OrdinalIgnoreCase) == 0
                || string.Compare(tmpBoolValue, "J", StringComparison.OrdinalIgnoreCase) == 0
                || tmpBoolValue == "1")
            {
                tmpValue = "J";
            }
            else
            {
                tmpValue = "N";
            }

            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = displayName;
            tmpProp.localName = localName;
            tmpProp.propertyDefinitionId = propertyDefinitionId;
            // Here and in the other mapped builders, QueryName is set to the PropertyDefinitionId,
            // not to the mapping row's QueryName attribute.
            tmpProp.queryName = propertyDefinitionId;
            tmpProp.value = new string[] {
                tmpValue
            };

            return tmpProp;
        }

        /// <summary>
        /// Chooses which mapping row to use by adding a suffix to the name according to the
        /// initiator type. For example, "Adres" becomes "Adres_BSN" for BSN or ANP and "Adres_NNP"
        /// for NNP, ANN or VES; every other initiator type keeps the plain name. With
        /// isExtendedProperty true, GetPropertyValue strips the suffix to find the value, so the
        /// suffix only selects which row supplies the names.
        /// </summary>
        public static cmisPropertyString CreateCmisPropertyAsString(object entity, string propertyName, InitiatorTypeEnum initiatorType, bool isExtendedProperty = false)
        {
            switch (initiatorType)
            {
                case InitiatorTypeEnum.BSN:
                case InitiatorTypeEnum.ANP:
                    propertyName = string.Format("{0}_BSN", propertyName);
                    break;
                case InitiatorTypeEnum.NNP:
                case InitiatorTypeEnum.ANN:
                case InitiatorTypeEnum.VES:
                    propertyName = string.Format("{0}_NNP", propertyName);
                    break;
                default:
                    break;
            }
            return CreateCmisPropertyAsString(entity, propertyName, isExtendedProperty);
        }

        /// <summary>
        /// Works like CreateCmisPropertyAsString but never returns null. When the mapped property
        /// has no value, the entity's Identifier is used under fixed document-identification names
        /// and definition id. The value array is left unset only when Identifier is also null.
        /// </summary>
        public static cmisPropertyString CreateCmisExternalIdAsStringForDoc(object entity, string propertyName, bool extendedProperty = false)
        {
            string displayName, localName, propertyDefinitionId;
            var tmpValue = GetPropertyValue(entity, propertyName, out displayName, out localName, out propertyDefinitionId, extendedProperty);

            if (tmpValue == null)
            {
                // Identifier is read by reflection from the runtime type, so that type must have a
                // public property with this name.
                tmpValue = (entity).GetType().GetProperty("Identifier").GetValue(entity, null);
                displayName = "documentIdentificatie";
                localName = "documentIdentificatie";
                propertyDefinitionId = "zsdms:documentIdentificatie";
            }

            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = displayName;
            tmpProp.localName = localName;
            tmpProp.propertyDefinitionId = propertyDefinitionId;
            tmpProp.queryName = propertyDefinitionId;
            if (tmpValue != null)
            {
                tmpProp.value = new string[] { tmpValue.ToString() };
            }

            return tmpProp;
        }

        /// <summary>
        /// Case counterpart of CreateCmisExternalIdAsStringForDoc. It uses the same fallback to
        /// Identifier, but with fixed case-identification names and definition id.
        /// </summary>
        public static cmisPropertyString CreateCmisExternalIdAsString(object entity, string propertyName, bool extendedProperty = false) {
            string displayName, localName, propertyDefinitionId;
            var tmpValue = GetPropertyValue(entity, propertyName, out displayName, out localName, out propertyDefinitionId, extendedProperty);

            if (tmpValue == null) {
                tmpValue = (entity).GetType().GetProperty("Identifier").GetValue(entity, null);
                displayName = "Zaakidentificatie";
                localName = "Zaakidentificatie";
                propertyDefinitionId = "zsdms:zaakidentificatie";
            }

            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = displayName;
            tmpProp.localName = localName;
            tmpProp.propertyDefinitionId = propertyDefinitionId;
            tmpProp.queryName = propertyDefinitionId;
            if (tmpValue != null) {
                tmpProp.value = new string[] { tmpValue.ToString() };
            }

            return tmpProp;
        }

        /// <summary>
        /// Produces a single-valued string property from any value via ToString; for example, an
        /// int 42 becomes "42". It returns null when the value is null. An exception during lookup
        /// is logged, and the new, possibly unfilled property is returned instead of null.
        /// </summary>
        public static cmisPropertyString CreateCmisPropertyAsString(object entity, string propertyName, bool isExtendedProperty = false) {
            var tmpProp = new cmisPropertyString();
            try {
                string displayName, localName, propertyDefinitionId;
                var tmpValue = GetPropertyValue(entity, propertyName, out displayName, out localName, out propertyDefinitionId, isExtendedProperty);

                if (tmpValue == null) {
                    return null;
                }
                tmpProp.displayName = displayName;
                tmpProp.localName = localName;
                tmpProp.propertyDefinitionId = propertyDefinitionId;
                tmpProp.queryName = propertyDefinitionId;
                if (tmpValue != null) {
                    tmpProp.value = new string[] { tmpValue.ToString() };
                }
            }
            catch (Exception ex) {
                Logger.ErrorFormat("Error occured while mapping {0}", propertyName);
                Logger.Error(ex);
            }

            return tmpProp;
        }

        /// <summary>
        /// Treats null and DateTime.MinValue alike: both return null. A non-DateTime value makes
        /// the unboxing cast throw InvalidCastException; that exception is caught and logged, and
        /// an unfilled property is returned.
        /// </summary>
        public static cmisPropertyDateTime CreateCmisPropertyAsDateTime(object entity, string propertyName, bool isExtendedProperty = false) {
            var tmpProp = new cmisPropertyDateTime();
            try {
                string displayName, localName, propertyDefinitionId;
                // The ?? operator substitutes MinValue for null before unboxing, because unboxing
                // null to DateTime would throw.
                var tmpValue = (DateTime)(GetPropertyValue(entity, propertyName, out displayName, out localName, out propertyDefinitionId, isExtendedProperty) ?? DateTime.MinValue);
                if (DateTime.Compare(tmpValue, DateTime.MinValue) == 0) {
                    return null;
                }
                tmpProp.displayName = displayName;
                tmpProp.localName = localName;
                tmpProp.propertyDefinitionId = propertyDefinitionId;
                tmpProp.queryName = propertyDefinitionId;
                tmpProp.value = new DateTime[] {
                        tmpValue
                    };
            }
            catch (Exception ex) {
                Logger.ErrorFormat("Error occured while mapping {0}", propertyName);
                Logger.Error(ex);
            }

            return tmpProp;
        }

        /// <summary>
        /// The value is unboxed to bool with no null check. An existing extended boolean entry
        /// always supplies a value, because GetPropertyValue defaults it to false. A null value
        /// throws NullReferenceException from the cast, and this method does not catch it.
        /// </summary>
        public static cmisPropertyBoolean CreateCmisPropertyAsBool(object entity, string propertyName, bool extendedProperty = false) {
            string displayName, localName, propertyDefinitionId;
            var tmpValue = (bool)GetPropertyValue(entity, propertyName, out displayName, out localName, out propertyDefinitionId, extendedProperty);

            var tmpProp = new cmisPropertyBoolean();
            tmpProp.displayName = displayName;
            tmpProp.localName = localName;
            tmpProp.propertyDefinitionId = propertyDefinitionId;
            tmpProp.queryName = propertyDefinitionId;
            tmpProp.value = new bool[] { tmpValue };

            return tmpProp;
        }

        /// <summary>
        /// Unboxes the value to int, so it must be a non-null boxed int; a long or a string throws
        /// InvalidCastException. The number is then stored as its string form, for example 7
        /// becomes "7", which is the form that GetIntegerValueFromCmisProperty turns back into an
        /// int with Convert.ToInt32.
        /// </summary>
        public static cmisPropertyInteger CreateCmisPropertyAsInt(object entity, string propertyName, bool extendedProperty = false) {
            string displayName, localName, propertyDefinitionId;
            var tmpValue = (int)GetPropertyValue(entity, propertyName, out displayName, out localName, out propertyDefinitionId, extendedProperty);

            var tmpProp = new cmisPropertyInteger();
            tmpProp.displayName = displayName;
            tmpProp.localName = localName;
            tmpProp.propertyDefinitionId = propertyDefinitionId;
            tmpProp.queryName = propertyDefinitionId;
            tmpProp.value = new string[] { tmpValue.ToString() };

            return tmpProp;
        }

        /// <summary>
        /// Prefixes the value with the object type and an underscore to form the id; for example,
        /// objectType "CASE" and value 42 give "CASE_42". When the value is null, the property is
        /// returned with its names but no value.
        /// </summary>
        public static cmisPropertyId CreateCmisPropertyAsId(object entity, string objectType, string propertyName, bool extendedProperty = false) {
            string displayName, localName, propertyDefinitionId;
            var tmpValue = GetPropertyValue(entity, propertyName, out displayName, out localName, out propertyDefinitionId, extendedProperty);

            var tmpDataId = string.Format("{0}_{1}", objectType, tmpValue);

            var tmpProp = new cmisPropertyId();
            tmpProp.displayName = displayName;
            tmpProp.localName = localName;
            tmpProp.propertyDefinitionId = propertyDefinitionId;
            tmpProp.queryName = propertyDefinitionId;

            if (tmpValue != null)
            {
                tmpProp.value = new string[] { tmpDataId };
            }

            return tmpProp;
        }

        /// <summary>
        /// Unprefixed id variant: the value's ToString is used as it is, and a null value leaves
        /// the value array unset.
        /// </summary>
        public static cmisPropertyId CreateCmisPropertyAsId(object entity, string propertyName, bool extendedProperty = false) 
        {
            string displayName, localName, propertyDefinitionId;
            var tmpValue = GetPropertyValue(entity, propertyName, out displayName, out localName, out propertyDefinitionId, extendedProperty);

            var tmpProp = new cmisPropertyId();
            tmpProp.displayName = displayName;
            tmpProp.localName = localName;
            tmpProp.propertyDefinitionId = propertyDefinitionId;
            tmpProp.queryName = propertyDefinitionId;

            if (tmpValue != null) {
                tmpProp.value = new string[] { tmpValue.ToString() };
            }

            return tmpProp;
        }

        /// <summary>
        /// Matches the definition id ignoring case, unlike the Get…ValueFromCmisProperty helpers,
        /// which compare with == and are case-sensitive. It returns the first match, or null when
        /// there is none.
        /// </summary>
        private static cmisProperty GetCmisPropertyNameWithValue(List<cmisProperty> cmisProperties, string propertyName)
        {
            return cmisProperties.Find(prop => string.Compare(prop.propertyDefinitionId, propertyName, StringComparison.OrdinalIgnoreCase) == 0);
        }

        /// <summary>
        /// Copies one inbound CMIS value onto an entity. The definition id is mapped to a
        /// ConnectPropertyName, the CMIS property is found ignoring case, it is cast to the class
        /// named by propertyType, and its first value is set on the entity by reflection. An absent
        /// CMIS property leaves the entity unchanged.
        /// </summary>
        public static object SetConnectEntity(object entity, List<cmisProperty> cmisProperties, string propertyName, enumPropertyType propertyType)
        {
            var connectPropertyName = GetConnectPropertyFromPropertyDefinitionId(propertyName);
            cmisProperty tmpCmsProp = null;

            tmpCmsProp = GetCmisPropertyNameWithValue(cmisProperties, propertyName);
            Type entityType = entity.GetType();
            // A missing mapping row, an entity with no property of the mapped name, a CMIS
            // property of a different class than propertyType, an empty value array, or a type
            // mismatch in SetValue all raise exceptions here. Each is logged, and the entity is
            // returned without that property set.
            try
            {
                switch (propertyType)
                {
                    case enumPropertyType.boolean:
                        if (tmpCmsProp != null)
                        {
                            Logger.DebugFormat("Property: {0} - Value:{1}", connectPropertyName, ((cmisPropertyBoolean)tmpCmsProp).value[0]);
                            entityType.GetProperty(connectPropertyName).SetValue(entity, ((cmisPropertyBoolean)tmpCmsProp).value[0], null);
                        }
                        break;
                    case enumPropertyType.datetime:
                        if (tmpCmsProp != null)
                        {
                            Logger.DebugFormat("Property: {0} - Value:{1}", connectPropertyName, ((cmisPropertyDateTime)tmpCmsProp).value[0]);
                            entityType.GetProperty(connectPropertyName).SetValue(entity, ((cmisPropertyDateTime)tmpCmsProp).value[0], null);
                        }
                        break;
                    case enumPropertyType.@string:
                        if (tmpCmsProp != null)
                        {
                            Logger.DebugFormat("Property: {0} - Value:{1}", connectPropertyName, ((cmisPropertyString)tmpCmsProp).value[0]);
                            entityType.GetProperty(connectPropertyName).SetValue(entity, ((cmisPropertyString)tmpCmsProp).value[0], null);
                        }
                        break;
                    case enumPropertyType.integer:
                        if (tmpCmsProp != null)
                        {
                            Logger.DebugFormat("Property: {0} - Value:{1}", connectPropertyName, ((cmisPropertyInteger)tmpCmsProp).value[0]);
                            entityType.GetProperty(connectPropertyName).SetValue(entity, ((cmisPropertyInteger)tmpCmsProp).value[0], null);
                        }
                        break;
                    case enumPropertyType.id:
                        if (tmpCmsProp != null)
                        {
                            Logger.DebugFormat("Property: {0} - Value:{1}", connectPropertyName, ((cmisPropertyId)tmpCmsProp).value[0]);
                            entityType.GetProperty(connectPropertyName).SetValue(entity, ((cmisPropertyId)tmpCmsProp).value[0], null);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }

            // The same instance that was passed in is returned, so callers can either ignore the
            // result or chain calls on it.
            return entity;
        }
         
        /// <summary>
        /// Extension on the property list that returns the first value of the property whose
        /// definition id matches exactly. It returns null when the list is null, the id is absent,
        /// or the value array is null. The cast is a hard cast, so a property of another class
        /// under that id throws InvalidCastException.
        /// </summary>
        public static string GetIdValueFromCmisProperty(this List<cmisProperty> cmisProperties, string name)
        {
            string tmpValue = null;
            if (cmisProperties != null)
            {
                var tmpCmsProp = cmisProperties.Find(prop => prop.propertyDefinitionId == name);
                if (tmpCmsProp != null && ((cmisPropertyId)tmpCmsProp).value != null)
                {
                    tmpValue = ((cmisPropertyId)tmpCmsProp).value[0];
                }
            }
            return tmpValue;
        }

        /// <summary>
        /// Works like GetIdValueFromCmisProperty but uses as, so a property of another class under
        /// that id is treated as absent and null is returned.
        /// </summary>
        public static string GetStringValueFromCmisProperty(this List<cmisProperty> cmisProperties, string name)
        {
            string tmpValue = null;
            if (cmisProperties != null) 
            {
                var tmpCmsProp = cmisProperties.Find(prop => prop.propertyDefinitionId == name) as cmisPropertyString;
                if (tmpCmsProp != null && tmpCmsProp.value != null)
                {
                    tmpValue = tmpCmsProp.value[0];
                }
            }
            return tmpValue;
        }

        /// <summary>
        /// Returns 0 when the id is absent or has no values, so a real 0 cannot be told apart from
        /// a missing property; FetchAddressType relies on this by treating "0" as absent. The list
        /// must not be null, and a property of another class under the id throws
        /// InvalidCastException.
        /// </summary>
        public static int GetIntegerValueFromCmisProperty(List<cmisProperty> cmisProperties, string name)
        {
            var tmpValue = 0;

            var tmpCmsProp = (cmisPropertyInteger)cmisProperties.Find(prop => prop.propertyDefinitionId == name);

            if (tmpCmsProp != null && tmpCmsProp.value != null)
            {
                // Convert.ToInt32 converts the stored first value. It throws FormatException or
                // OverflowException on text that is not a number or is out of range.
                tmpValue = Convert.ToInt32(tmpCmsProp.value[0]);
            }

            return tmpValue;
        }

        /// <summary>
        /// Returns false when the id is absent or has no values, so callers cannot distinguish a
        /// stored false from a missing property.
        /// </summary>
        public static bool GetBooleanValueFromCmisProperty(List<cmisProperty> cmisProperties, string name)
        {
            var tmpValue = false;

            var tmpCmsProp = (cmisPropertyBoolean)cmisProperties.Find(prop => prop.propertyDefinitionId == name);

            if (tmpCmsProp != null && tmpCmsProp.value != null)
            {
                tmpValue = tmpCmsProp.value[0];
            }

            return tmpValue;
        }

        /// <summary>
        /// Returns default(DateTime), which equals DateTime.MinValue, when the id is absent.
        /// CreateCmisPropertyAsDateTime uses the same MinValue as its marker for no value.
        /// </summary>
        public static DateTime GetDateTimeValueFromCmisProperty(List<cmisProperty> cmisProperties, string name)
        {
            DateTime tmpValue = new DateTime();

            var tmpCmsProp = (cmisPropertyDateTime)cmisProperties.Find(prop => prop.propertyDefinitionId == name);

            if (tmpCmsProp != null)
            {
                tmpValue = tmpCmsProp.value[0];
                Logger.DebugFormat("Cmis Prop: {0} - Value: {1}", name, tmpValue);
            }

            return tmpValue;
        }

        /// <summary>
        /// Builds a string-typed extended property from an integer CMIS property; for example, a
        /// first value of 42 becomes the text "42" under the mapped Connect name. When the id is
        /// absent, a new ExtendedPropertyStringValue with Name and Value unset is returned, not
        /// null.
        /// </summary>
        public static ExtendedPropertyStringValue SetExtendedStringValueForBsn(List<cmisProperty> cmisProperties, string name)
        {
            ExtendedPropertyStringValue tmpExtendProp = new ExtendedPropertyStringValue();
            var connectName = GetConnectPropertyFromPropertyDefinitionId(name);

            var tmpCmsProp = (cmisPropertyInteger)cmisProperties.Find(prop => prop.propertyDefinitionId == name);
            if (tmpCmsProp != null)
            {
                tmpExtendProp.Name = connectName;
                if (tmpCmsProp.value != null)
                {
                    tmpExtendProp.Value = tmpCmsProp.value[0].ToString();
                }
                Logger.DebugFormat("Extended prop: {0} - Value: {1}", tmpExtendProp.Name, tmpExtendProp.Value);
            }

            return tmpExtendProp;
        }

        /// <summary>
        /// Inbound inverse of CreateCmisBoolPropertyAsString. A first value of "true" or "J" in any
        /// case, or exactly "1", gives true; any other text gives false. A missing property yields
        /// an unnamed entry, and a null value array leaves Value at its default.
        /// </summary>
        public static ExtendedPropertyBooleanValue GetExtendedStringValueAsBool(List<cmisProperty> cmisProperties, string name)
        {
            ExtendedPropertyBooleanValue tmpExtendProp = new ExtendedPropertyBooleanValue();
            var connectName = GetConnectPropertyFromPropertyDefinitionId(name);
            
            var tmpCmsProp = (cmisPropertyString)cmisProperties.Find(prop => prop.propertyDefinitionId == name);
            if (tmpCmsProp != null)
            {
                tmpExtendProp.Name = connectName;
                if (tmpCmsProp.value != null)
                {
                    bool tmpValue;
                    var tmpBoolValue = tmpCmsProp.value[0];
                    if (string.Compare(tmpBoolValue, "true", StringComparison.OrdinalIgnoreCase) == 0
                        || string.Compare(tmpBoolValue, "J", StringComparison.OrdinalIgnoreCase) == 0
                        || tmpBoolValue == "1")
                    {
                        tmpValue = true;
                    }
                    else
                    {
                        tmpValue = false;
                    }
                    tmpExtendProp.Value = tmpValue;
                }
                Logger.DebugFormat("Extended prop: {0} - Value: {1}", tmpExtendProp.Name, tmpExtendProp.Value);
            }

            return tmpExtendProp;
        }

        public static ExtendedPropertyStringValue GetExtendedStringValue(List<cmisProperty> cmisProperties, string name)
        {
            ExtendedPropertyStringValue tmpExtendProp = new ExtendedPropertyStringValue();
            // Drops everything from the first underscore in the Connect name, so a mapping row
            // named "Adres_NNP" fills the extended property "Adres". This mirrors the split that
            // GetPropertyValue applies on the outbound side.
            var connectName = GetConnectPropertyFromPropertyDefinitionId(name).Split('_')[0];

            var tmpCmsProp = (cmisPropertyString)cmisProperties.Find(prop => prop.propertyDefinitionId == name);
            if (tmpCmsProp != null)
            {
                tmpExtendProp.Name = connectName;
                if (tmpCmsProp.value != null) {
                    tmpExtendProp.Value = tmpCmsProp.value[0];
                }
                Logger.DebugFormat("Extended prop: {0} - Value: {1}", tmpExtendProp.Name, tmpExtendProp.Value);
            }

            return tmpExtendProp;
        }

        /// <summary>
        /// Works in the opposite direction from GetExtendedStringValue: the Connect name is first
        /// mapped to a definition id, which is then searched for in the CMIS list. The Connect name
        /// passed in is used unchanged as Name.
        /// </summary>
        public static ExtendedPropertyStringValue GetExtendedStringValueFromConnectName(List<cmisProperty> cmisProperties, string connectName)
        {
            ExtendedPropertyStringValue tmpExtendProp = new ExtendedPropertyStringValue();

            var propertyDefinitionId = GetPropertyDefinitionIdFromEntityProperty(connectName);

            var tmpCmsProp = (cmisPropertyString)cmisProperties.Find(prop => prop.propertyDefinitionId == propertyDefinitionId);

            if (tmpCmsProp != null)
            {
                tmpExtendProp.Name = connectName;
                if (tmpCmsProp.value != null)
                {
                    tmpExtendProp.Value = tmpCmsProp.value[0];
                }
                Logger.DebugFormat("Extended prop: {0} - Value: {1}", tmpExtendProp.Name, tmpExtendProp.Value);
            }

            return tmpExtendProp;
        }

        /// <summary>
        /// Like the other GetExtended… helpers, this returns a new entry even when the id is
        /// absent, with Name unset. The debug log line is written in both cases.
        /// </summary>
        public static ExtendedPropertyDateTimeValue GetExtendedDateTimeValue(List<cmisProperty> cmisProperties, string name)
        {
            ExtendedPropertyDateTimeValue tmpExtendProp = new ExtendedPropertyDateTimeValue();
            var connectName = GetConnectPropertyFromPropertyDefinitionId(name);

            var tmpCmsProp = (cmisPropertyDateTime)cmisProperties.Find(prop => prop.propertyDefinitionId == name);
            if (tmpCmsProp != null)
            {
                tmpExtendProp.Name = connectName;
                tmpExtendProp.Value = tmpCmsProp.value[0];
            }

            Logger.DebugFormat("Extended prop: {0} - Value: {1}", tmpExtendProp.Name, tmpExtendProp.Value);

            return tmpExtendProp;
        }

        /// <summary>
        /// DateTime variant driven by the Connect name, used by
        /// FillDynamicExtendedPropertiesForConnect. When the property is present, its value array
        /// must have at least one element, because the first element is read directly.
        /// </summary>
        public static ExtendedPropertyDateTimeValue GetExtendedDateTimeValueFromConnectName(List<cmisProperty> cmisProperties, string connectName)
        {
            ExtendedPropertyDateTimeValue tmpExtendProp = new ExtendedPropertyDateTimeValue();

            var propertyDefinitionId = GetPropertyDefinitionIdFromEntityProperty(connectName);

            var tmpCmsProp = (cmisPropertyDateTime)cmisProperties.Find(prop => prop.propertyDefinitionId == propertyDefinitionId);

            if (tmpCmsProp != null)
            {
                tmpExtendProp.Name = connectName;
                tmpExtendProp.Value = tmpCmsProp.value[0];
            }

            Logger.DebugFormat("Extended prop: {0} - Value: {1}", tmpExtendProp.Name, tmpExtendProp.Value);

            return tmpExtendProp;
        }

        /// <summary>
        /// Copies the first boolean value under the mapped Connect name. An absent id yields an
        /// entry with Name unset.
        /// </summary>
        public static ExtendedPropertyBooleanValue GetExtendedBooleanValue(List<cmisProperty> cmisProperties, string name)
        {
            ExtendedPropertyBooleanValue tmpExtendProp = new ExtendedPropertyBooleanValue();
            var connectName = GetConnectPropertyFromPropertyDefinitionId(name);

            var tmpCmsProp = (cmisPropertyBoolean)cmisProperties.Find(prop => prop.propertyDefinitionId == name);
            if (tmpCmsProp != null)
            {
                tmpExtendProp.Name = connectName;
                tmpExtendProp.Value = tmpCmsProp.value[0];
            }

            Logger.DebugFormat("Extended prop: {0} - Value: {1}", tmpExtendProp.Name, tmpExtendProp.Value);

            return tmpExtendProp;
        }

        /// <summary>
        /// Boolean variant driven by the Connect name: Name is the Connect name passed in, and the
        /// value comes from the property whose definition id the mapping assigns to that name.
        /// </summary>
        public static ExtendedPropertyBooleanValue GetExtendedBooleanValueFromConnectName(List<cmisProperty> cmisProperties, string connectName)
        {
            ExtendedPropertyBooleanValue tmpExtendProp = new ExtendedPropertyBooleanValue();

            var propertyDefinitionId = GetPropertyDefinitionIdFromEntityProperty(connectName);

            var tmpCmsProp = (cmisPropertyBoolean)cmisProperties.Find(prop => prop.propertyDefinitionId == propertyDefinitionId);

            if (tmpCmsProp != null)
            {
                tmpExtendProp.Name = connectName;
                tmpExtendProp.Value = tmpCmsProp.value[0];
            }

            Logger.DebugFormat("Extended prop: {0} - Value: {1}", tmpExtendProp.Name, tmpExtendProp.Value);

            return tmpExtendProp;
        }

        /// <summary>
        /// Converts the first value with Convert.ToInt32, which turns a null element into 0 and
        /// throws on text that is not a number.
        /// </summary>
        public static ExtendedPropertyIntegerValue GetExtendedIntegerValue(List<cmisProperty> cmisProperties, string name)
        {
            ExtendedPropertyIntegerValue tmpExtendProp = new ExtendedPropertyIntegerValue();
            var connectName = GetConnectPropertyFromPropertyDefinitionId(name);

            var tmpCmsProp = (cmisPropertyInteger)cmisProperties.Find(prop => prop.propertyDefinitionId == name);
            if (tmpCmsProp != null)
            {
                tmpExtendProp.Name = connectName;
                tmpExtendProp.Value = Convert.ToInt32(tmpCmsProp.value[0]);
            }

            Logger.DebugFormat("Extended prop: {0} - Value: {1}", tmpExtendProp.Name, tmpExtendProp.Value);

            return tmpExtendProp;
        }

        /// <summary>
        /// Integer variant driven by the Connect name, with the same conversion rules as
        /// GetExtendedIntegerValue.
        /// </summary>
        public static ExtendedPropertyIntegerValue GetExtendedIntegerValueFromConnectName(List<cmisProperty> cmisProperties, string connectName)
        {
            ExtendedPropertyIntegerValue tmpExtendProp = new ExtendedPropertyIntegerValue();

            var propertyDefinitionId = GetPropertyDefinitionIdFromEntityProperty(connectName);

            var tmpCmsProp = (cmisPropertyInteger)cmisProperties.Find(prop => prop.propertyDefinitionId == propertyDefinitionId);

            if (tmpCmsProp != null)
            {
                tmpExtendProp.Name = connectName;
                tmpExtendProp.Value = Convert.ToInt32(tmpCmsProp.value[0]);
            }

            Logger.DebugFormat("Extended prop: {0} - Value: {1}", tmpExtendProp.Name, tmpExtendProp.Value);

            return tmpExtendProp;
        }

        /// <summary>
        /// Determines which kind of identifier the CMIS object carries by testing a fixed list of
        /// definition ids in order and returning the type of the first one that has a value;
        /// addressIdentifier receives that value. The order matters when several are set: an object
        /// with zsdms:inp.bsn 123 and zsdms:vestigingsNummer "X" yields BSN and "123". When none is
        /// set, the result is NONE and addressIdentifier holds the last lookup's result, null or
        /// blank.
        /// </summary>
        public static InitiatorTypeEnum FetchAddressType(cmisObjectType cmisObject, ref string addressIdentifier)
        {
            var addressType = InitiatorTypeEnum.NONE;
            Logger.Debug("FetchAddressType: Start");
            // The integer getter reports a missing property as 0, so "0" is excluded along with
            // blank text.
            addressIdentifier = WSMappingHelper.GetIntegerValueFromCmisProperty(cmisObject.properties.Items.ToList(), "zsdms:inp.bsn").ToString();
            if (!string.IsNullOrWhiteSpace(addressIdentifier) && addressIdentifier != "0")
            {
                Logger.Debug("zsdms:inp.bsn :" + addressIdentifier);
                addressType = InitiatorTypeEnum.BSN;
                return addressType;
            }

            addressIdentifier = WSMappingHelper.GetStringValueFromCmisProperty(cmisObject.properties.Items.ToList(), "zsdms:anp.identificatie");
            if (!string.IsNullOrWhiteSpace(addressIdentifier))
            {
                Logger.Debug("zsdms:anp.identificatie :" + addressIdentifier);
                addressType = InitiatorTypeEnum.ANP;
                return addressType;
            }

            // Same zero-as-missing rule as the first check, applied to the integer NNP id.
            addressIdentifier = WSMappingHelper.GetIntegerValueFromCmisProperty(cmisObject.properties.Items.ToList(), "zsdms:inn.nnpId").ToString();
            if (!string.IsNullOrWhiteSpace(addressIdentifier) && addressIdentifier != "0")
            {
                Logger.Debug("zsdms:inn.nnpId :" + addressIdentifier);
                addressType = InitiatorTypeEnum.NNP;
                return addressType;
            }

            addressIdentifier = WSMappingHelper.GetStringValueFromCmisProperty(cmisObject.properties.Items.ToList(), "zsdms:ann.identificatie");
            if (!string.IsNullOrWhiteSpace(addressIdentifier))
            {
                Logger.Debug("zsdms:ann.identificatie :" + addressIdentifier);
                addressType = InitiatorTypeEnum.ANN;
                return addressType;
            }

            addressIdentifier = WSMappingHelper.GetStringValueFromCmisProperty(cmisObject.properties.Items.ToList(), "zsdms:medewerkeridentificatie");
            if (!string.IsNullOrWhiteSpace(addressIdentifier))
            {
                Logger.Debug("zsdms:medewerkeridentificatie :" + addressIdentifier);
                addressType = InitiatorTypeEnum.MDW;
                return addressType;
            }

            addressIdentifier = WSMappingHelper.GetStringValueFromCmisProperty(cmisObject.properties.Items.ToList(), "zsdms:organisatieidentificatie");
            if (!string.IsNullOrWhiteSpace(addressIdentifier))
            {
                Logger.Debug("zsdms:organisatieidentificatie :" + addressIdentifier);
                addressType = InitiatorTypeEnum.OEH;
                return addressType;
            }

            addressIdentifier = WSMappingHelper.GetStringValueFromCmisProperty(cmisObject.properties.Items.ToList(), "zsdms:vestigingsNummer");
            if (!string.IsNullOrWhiteSpace(addressIdentifier))
            {
                Logger.Debug("zsdms:vestigingsNummer :" + addressIdentifier);
                addressType = InitiatorTypeEnum.VES;
                return addressType;
            }

            Logger.Debug("FetchAddressType: End");

            return addressType;
        }

        /// <summary>
        /// Rebuilds the given extended properties from inbound CMIS values. Each input entry acts
        /// as a template: its runtime type selects the typed reader and its Name selects the
        /// mapping row. The result keeps the input order and holds one new entry per recognised
        /// template, even when no CMIS value was found; entries of any other type are skipped.
        /// </summary>
        public static List<ExtendedPropertyValue> FillDynamicExtendedPropertiesForConnect(List<cmisProperty> cmisProperties, List<ExtendedPropertyValue> extendedProperties)
        {
            List<ExtendedPropertyValue> retExtendedProps = new List<ExtendedPropertyValue>();
            foreach (ExtendedPropertyValue extendedProp in extendedProperties)
            {
                if (extendedProp is ExtendedPropertyBooleanValue)
                {
                    retExtendedProps.Add(GetExtendedBooleanValueFromConnectName(cmisProperties, extendedProp.Name));
                }
                else if (extendedProp is ExtendedPropertyStringValue)
                {
                    retExtendedProps.Add(GetExtendedStringValueFromConnectName(cmisProperties, extendedProp.Name));
                }
                else if (extendedProp is ExtendedPropertyIntegerValue)
                {
                    retExtendedProps.Add(GetExtendedIntegerValueFromConnectName(cmisProperties, extendedProp.Name));
                }
                else if (extendedProp is ExtendedPropertyDateTimeValue)
                {
                    retExtendedProps.Add(GetExtendedDateTimeValueFromConnectName(cmisProperties, extendedProp.Name));
                }

            }

            return retExtendedProps;
        }
       
        /// <summary>
        /// Outbound counterpart: for each template entry, it reads the extended property of the
        /// same name from the entity and wraps it as a CMIS property of the matching type. The
        /// string and DateTime builders return null for a missing value, and those nulls are added
        /// to the result as they are.
        /// </summary>
        public static List<cmisProperty> FillDynamicExtendedPropertiesForCMIS(Entity entity, List<ExtendedPropertyValue> extendedProperties)
        {
            List<cmisProperty> retExtendedProps = new List<cmisProperty>();
            foreach (ExtendedPropertyValue extendedProp in extendedProperties)
            {
                if (extendedProp is ExtendedPropertyBooleanValue)
                {
                    retExtendedProps.Add(CreateCmisPropertyAsBool(entity, extendedProp.Name, true));
                }
                else if (extendedProp is ExtendedPropertyStringValue)
                {
                    retExtendedProps.Add(CreateCmisPropertyAsString(entity, extendedProp.Name, true));
                }
                else if (extendedProp is ExtendedPropertyIntegerValue)
                {
                    retExtendedProps.Add(CreateCmisPropertyAsInt(entity, extendedProp.Name, true));
                }
                else if (extendedProp is ExtendedPropertyDateTimeValue)
                {
                    retExtendedProps.Add(CreateCmisPropertyAsDateTime(entity, extendedProp.Name, true));
                }

            }

            return retExtendedProps;
        }

        /// <summary>
        /// Creates a new entity with only Identifier and ExternalId filled from the CMIS
        /// properties. Every other member keeps the value set by T's parameterless constructor.
        /// </summary>
        public static T GetEmptyEntity<T>(cmisPropertiesType properties) where T : Entity, new()
        {
            T tmpRetEntity = new T();
            SetIdentifiers(tmpRetEntity, properties);
            return tmpRetEntity;
        }

        /// <summary>
        /// Uses the mapping rows whose ConnectPropertyName is "Identifier" and "ExternalId" to find
        /// which CMIS string properties to read, so a mapping must be loaded on this thread. If
        /// Identifier comes back null or whitespace, ExternalId is copied into it: for example, a
        /// missing Identifier and an ExternalId of "ABC" leave both as "ABC".
        /// </summary>
        public static void SetIdentifiers(Entity entity, cmisPropertiesType properties)
        {
            entity.Identifier = GetStringValueFromCmisProperty(properties.Items.ToList(), GetPropertyDefinitionIdFromEntityProperty(IDENTIFIER));
            entity.ExternalId = GetStringValueFromCmisProperty(properties.Items.ToList(), GetPropertyDefinitionIdFromEntityProperty(EXTERNALID));
            if (string.IsNullOrWhiteSpace(entity.Identifier))
            {
                entity.Identifier = entity.ExternalId;
            }
        }

        /// <summary>
        /// From here down, the factories build fixed-metadata properties without consulting the
        /// mapping document and need no loaded mapping. Each one stores the params array as its
        /// value by reference. Calling with no arguments therefore yields an empty array, and an
        /// array passed in directly stays shared with the caller.
        /// </summary>
        public static cmisPropertyId CreateCmisPropertyAllowedChildObjectTypeIds(params string[] value)
        {
            var tmpProp = new cmisPropertyId();
            tmpProp.displayName = "Allowed Child Object Type Ids";
            tmpProp.localName = "AllowedChildObjectTypeIds";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.AllowedChildObjectTypeIds;
            tmpProp.queryName = CmisPropertyDefinitionId.AllowedChildObjectTypeIds;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyId CreateCmisPropertyObjectTypeId(params string[] value)
        {
            var tmpProp = new cmisPropertyId();
            tmpProp.displayName = "ObjectType ID";
            tmpProp.localName = "objectTypeID";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.ObjectTypeId;
            tmpProp.queryName = CmisPropertyDefinitionId.ObjectTypeId;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyId CreateCmisPropertyBaseTypeId(params string[] value)
        {
            var tmpProp = new cmisPropertyId();
            tmpProp.displayName = "Basetype ID";
            tmpProp.localName = "basetypeID";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.BaseTypeId;
            tmpProp.queryName = CmisPropertyDefinitionId.BaseTypeId;
            tmpProp.value = value;
            return tmpProp;
        }

        /// <summary>
        /// Builds the name as an id-typed property with CmisPropertyDefinitionId.Name.
        /// CreateCmisPropertyName below builds a string-typed property with the literal "cmis:name"
        /// instead.
        /// </summary>
        public static cmisPropertyId CreateCmisPropertyValueName(params string[] value)
        {
            var tmpProp = new cmisPropertyId();
            tmpProp.displayName = "Name";
            tmpProp.localName = "Name";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.Name;
            tmpProp.queryName = CmisPropertyDefinitionId.Name;
            tmpProp.value = value;
            return tmpProp;
        }

        /// <summary>
        /// Takes a single string rather than params, so a null argument leaves the value array
        /// unset instead of producing a one-element array that holds null.
        /// </summary>
        public static cmisPropertyId CreateCmisPropertyAsObjectId(string value)
        {
            var tmpProp = new cmisPropertyId();
            tmpProp.displayName = "ObjectId";
            tmpProp.localName = "ObjectId";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.ObjectId;
            tmpProp.queryName = CmisPropertyDefinitionId.ObjectId;
            if (value != null) {
                tmpProp.value = new string[] { value };
            }
            return tmpProp;
        }

        public static cmisPropertyId CreateCmisPropertyParentId(params string[] value)
        {
            var tmpProp = new cmisPropertyId();
            tmpProp.displayName = "Parent Id";
            tmpProp.localName = "ParentId";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.ParentId;
            tmpProp.queryName = CmisPropertyDefinitionId.ParentId;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyString CreateCmisPropertyPath(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Path";
            tmpProp.localName = "Path";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.Path;
            tmpProp.queryName = CmisPropertyDefinitionId.Path;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyString CreateCmisPropertyName(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Name";
            tmpProp.localName = "Name";
            tmpProp.propertyDefinitionId = "cmis:name";
            tmpProp.queryName = "cmis:name";
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyId CreateCmisPropertyContentStreamId(params string[] value)
        {
            var tmpProp = new cmisPropertyId();
            tmpProp.displayName = "Content Stream ID";
            tmpProp.localName = "ContentStreamId";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.ContentStreamId;
            tmpProp.queryName = CmisPropertyDefinitionId.ContentStreamId;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyString CreateCmisPropertyContentStreamMimeType(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Content Stream MIME Type";
            tmpProp.localName = "ContentStreamMimeType";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.ContentStreamMimeType;
            tmpProp.queryName = CmisPropertyDefinitionId.ContentStreamMimeType;
            tmpProp.value = value;
            return tmpProp;
        }

        /// <summary>
        /// The boolean factories from here to CreateCmisPropertyIsVersionSeriesCheckedOut follow
        /// the same pattern with bool arrays; passing no arguments gives an empty array, not false.
        /// </summary>
        public static cmisPropertyBoolean CreateCmisPropertyIsImmutable(params bool[] value)
        {
            var tmpProp = new cmisPropertyBoolean();
            tmpProp.displayName = "Is Immutable";
            tmpProp.localName = "IsImmutable";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.IsImmutable;
            tmpProp.queryName = CmisPropertyDefinitionId.IsImmutable;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyBoolean CreateCmisPropertyIsLatestVersion(params bool[] value)
        {
            var tmpProp = new cmisPropertyBoolean();
            tmpProp.displayName = "Is Latest Version";
            tmpProp.localName = "IsLatestVersion";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.IsLatestVersion;
            tmpProp.queryName = CmisPropertyDefinitionId.IsLatestVersion;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyBoolean CreateCmisPropertyIsMajorVersion(params bool[] value)
        {
            var tmpProp = new cmisPropertyBoolean();
            tmpProp.displayName = "Is Major Version";
            tmpProp.localName = "IsMajorVersion";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.IsMajorVersion;
            tmpProp.queryName = CmisPropertyDefinitionId.IsMajorVersion;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyBoolean CreateCmisPropertyIsLatestMajorVersion(params bool[] value)
        {
            var tmpProp = new cmisPropertyBoolean();
            tmpProp.displayName = "Is Latest Major Version";
            tmpProp.localName = "IsLatestMajorVersion";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.IsLatestMajorVersion;
            tmpProp.queryName = CmisPropertyDefinitionId.IsLatestMajorVersion;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyBoolean CreateCmisPropertyIsVersionSeriesCheckedOut(params bool[] value)
        {
            var tmpProp = new cmisPropertyBoolean();
            tmpProp.displayName = "Is Version Series Checked Out";
            tmpProp.localName = "isVersionSeriesCheckedOut";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.IsVersionSeriesCheckedOut;
            tmpProp.queryName = CmisPropertyDefinitionId.IsVersionSeriesCheckedOut;
            tmpProp.value = value;
            return tmpProp;
        }

        /// <summary>
        /// The version label and checked-out factories are string-typed, including the checked-out
        /// id, which uses cmisPropertyString rather than cmisPropertyId.
        /// </summary>
        public static cmisPropertyString CreateCmisPropertyVersionLabel(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Version Label";
            tmpProp.localName = "versionLabel";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.VersionLabel;
            tmpProp.queryName = CmisPropertyDefinitionId.VersionLabel;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyString CreateCmisPropertyVersionSeriesCheckedOutBy(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Version Series Checked Out By";
            tmpProp.localName = "versionSeriesCheckedOutBy";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.VersionSeriesCheckedOutBy;
            tmpProp.queryName = CmisPropertyDefinitionId.VersionSeriesCheckedOutBy;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyString CreateCmisPropertyVersionSeriesCheckedOutId(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Version Series Checked Out ID";
            tmpProp.localName = "versionSeriesCheckedOutID";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.VersionSeriesCheckedOutId;
            tmpProp.queryName = CmisPropertyDefinitionId.VersionSeriesCheckedOutId;
            tmpProp.value = value;
            return tmpProp;
        }

        /// <summary>
        /// The three custom factories take their definition ids from the custom id class instead of
        /// CmisPropertyDefinitionId; otherwise they are built the same way as the standard
        /// factories.
        /// </summary>
        public static cmisPropertyString CreateCustomPropertyZaakniveau(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Zaakniveau";
            tmpProp.localName = "Zaakniveau";
            tmpProp.propertyDefinitionId = DornenoCustomPropertyDefinationId.Zaakniveau;
            tmpProp.queryName = DornenoCustomPropertyDefinationId.Zaakniveau;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyBoolean CreateCustomPropertyDeelzakenindicatie(params bool[] value)
        {
            var tmpProp = new cmisPropertyBoolean();
            tmpProp.displayName = "Deelzakenindicatie";
            tmpProp.localName = "Deelzakenindicatie";
            tmpProp.propertyDefinitionId = DornenoCustomPropertyDefinationId.Deelzakenindicatie;
            tmpProp.queryName = DornenoCustomPropertyDefinationId.Deelzakenindicatie;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyString CreateCustomPropertyZaakidentificatie(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Zaakidentificatie";
            tmpProp.localName = "Zaakidentificatie";
            tmpProp.propertyDefinitionId = DornenoCustomPropertyDefinationId.Zaakidentificatie;
            tmpProp.queryName = DornenoCustomPropertyDefinationId.Zaakidentificatie;
            tmpProp.value = value;
            return tmpProp;
        }

        /// <summary>
        /// Uses the same definition id as CreateCmisPropertyAsObjectId, but takes params and sets
        /// different display and local names.
        /// </summary>
        public static cmisPropertyId CreateCmisPropertyObjectId(params string[] value)
        {
            var tmpProp = new cmisPropertyId();
            tmpProp.displayName = "Object ID";
            tmpProp.localName = "objectID";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.ObjectId;
            tmpProp.queryName = CmisPropertyDefinitionId.ObjectId;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyString CreateCmisPropertyCreatedBy(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Created By";
            tmpProp.localName = "CreatedBy";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.CreatedBy;
            tmpProp.queryName = CmisPropertyDefinitionId.CreatedBy;
            tmpProp.value = value;
            return tmpProp;
        }

        /// <summary>
        /// The DateTime values are stored exactly as given, with whatever Kind the caller supplied.
        /// </summary>
        public static cmisPropertyDateTime CreateCmisPropertyCreationDate(params DateTime[] value)
        {
            var tmpProp = new cmisPropertyDateTime();
            tmpProp.displayName = "Creation Date";
            tmpProp.localName = "CreationDate";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.CreationDate;
            tmpProp.queryName = CmisPropertyDefinitionId.CreationDate;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyDateTime CreateCmisPropertyLastModificationDate(params DateTime[] value)
        {
            var tmpProp = new cmisPropertyDateTime();
            tmpProp.displayName = "Last Modification Date";
            tmpProp.localName = "LastModificationDate";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.LastModificationDate;
            tmpProp.queryName = CmisPropertyDefinitionId.LastModificationDate;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyString CreateCmisPropertyLastModifiedBy(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Last Modified By";
            tmpProp.localName = "LastModifiedBy";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.LastModifiedBy;
            tmpProp.queryName = CmisPropertyDefinitionId.LastModifiedBy;
            tmpProp.value = value;
            return tmpProp;
        }

        public static cmisPropertyString CreateCmisPropertyChangeToken(params string[] value)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = "Change Token";
            tmpProp.localName = "changeToken";
            tmpProp.propertyDefinitionId = CmisPropertyDefinitionId.ChangeToken;
            tmpProp.queryName = CmisPropertyDefinitionId.ChangeToken;
            tmpProp.value = value;
            return tmpProp;
        }

        /// <summary>
        /// Parses the text with DateTime.Parse under the current culture, so the same string can
        /// give a different date under other regional settings. Text that cannot be parsed throws
        /// FormatException, and null throws ArgumentNullException. DisplayName and LocalName both
        /// take localName, and QueryName repeats the definition id.
        /// </summary>
        public static cmisProperty createCmisDateTimeProperty(string localName, string propertyDefinitionName, string propertyValue)
        {
            var tmpProp = new cmisPropertyDateTime();
            tmpProp.displayName = localName;
            tmpProp.localName = localName;
            tmpProp.propertyDefinitionId = propertyDefinitionName;
            tmpProp.queryName = propertyDefinitionName;
            tmpProp.value = new DateTime[] {
                DateTime.Parse(propertyValue)
            };

            return tmpProp;
        }

        /// <summary>
        /// Wraps one string, which may be null, in a single-element value array, using the same
        /// naming scheme as createCmisDateTimeProperty.
        /// </summary>
        public static cmisProperty createCmisStringProperty(string localName, string propertyDefinitionName, string propertyValue)
        {
            var tmpProp = new cmisPropertyString();
            tmpProp.displayName = localName;
            tmpProp.localName = localName;
            tmpProp.propertyDefinitionId = propertyDefinitionName;
            tmpProp.queryName = propertyDefinitionName;
            tmpProp.value = new string[] { propertyValue };

            return tmpProp;
        }
    }
}
