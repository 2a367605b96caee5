/*
 * Maps the CMIS core schema onto plain classes and enums for XmlSerializer: repository objects
 * with their properties, allowable actions, change events and access control lists, plus
 * repository information, capabilities and type definitions. Every type is placed in the core
 * namespace through XmlType. Each public field becomes a child element named after the field
 * unless an attribute on it says otherwise. Properties are polymorphic: the element name decides
 * which cmisProperty subclass is read, and the runtime subclass decides which name is written.
 * Enum members are matched against element text by name, so text that matches no member fails
 * deserialization.
 */
using System;
using System.Xml.Serialization;

namespace Dorneno.Integrations.CMIS.CMISSVCLibrary
{
    /// <summary>
    /// XML namespaces of the CMIS 1.0 web-services schemas.
    /// </summary>
    internal static class CmisNamespace
    {
        /// <summary>
        /// Core namespace used by every XmlType in this file; changing it changes the qualified
        /// name of each serialized type, so documents in the standard namespace would no longer
        /// bind.
        /// </summary>
        internal const string Core = "http://docs.oasis-open.org/ns/cmis/core/200908/";
        /// <summary>
        /// Namespace of the wrapper elements and body members in the message contracts.
        /// </summary>
        internal const string Messaging = "http://docs.oasis-open.org/ns/cmis/messaging/200908/";
        internal const string Service = "http://docs.oasis-open.org/ns/cmis/ws/200908/";
    }

    /// <summary>
    /// One repository object. Reference fields left null are omitted by XmlSerializer, while
    /// exactACL is a bool and so is always written, false included.
    /// </summary>
    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisObjectType
    {
        public cmisPropertiesType properties;
        public cmisAllowableActionsType allowableActions;
        public cmisChangeEventType changeEventInfo;
        public cmisAccessControlListType acl;
        public bool exactACL;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisPropertiesType
    {
        /// <summary>
        /// Each XmlElement maps one element name to one subclass, so &lt;propertyId&gt; reads as
        /// cmisPropertyId and a cmisPropertyString writes as &lt;propertyString&gt;; all properties
        /// stay in document order in one array. An element with any other name is not bound into
        /// Items.
        /// </summary>
        [XmlElement("propertyBoolean", typeof(cmisPropertyBoolean))]
        [XmlElement("propertyId", typeof(cmisPropertyId))]
        [XmlElement("propertyInteger", typeof(cmisPropertyInteger))]
        [XmlElement("propertyDateTime", typeof(cmisPropertyDateTime))]
        [XmlElement("propertyString", typeof(cmisPropertyString))]
        public cmisProperty[] Items;
    }

    /// <summary>
    /// XmlInclude registers the five subclasses for places where cmisProperty is the declared type,
    /// letting the serializer write and read them through xsi:type.
    /// </summary>
    [XmlType(Namespace = CmisNamespace.Core)]
    [XmlInclude(typeof(cmisPropertyBoolean)), XmlInclude(typeof(cmisPropertyId)), XmlInclude(typeof(cmisPropertyInteger))]
    [XmlInclude(typeof(cmisPropertyDateTime)), XmlInclude(typeof(cmisPropertyString))]
    public class cmisProperty
    {
        /// <summary>
        /// The four naming fields are XML attributes on the property element rather than child
        /// elements.
        /// </summary>
        [XmlAttribute]
        public string propertyDefinitionId;

        [XmlAttribute]
        public string localName;

        [XmlAttribute]
        public string displayName;

        [XmlAttribute]
        public string queryName;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisPropertyBoolean : cmisProperty
    {
        /// <summary>
        /// XmlElement on an array writes each entry as a sibling &lt;value&gt; element with no
        /// wrapper; a multi-valued property with three entries yields three value elements.
        /// </summary>
        [XmlElement("value")]
        public bool[] value;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisPropertyId : cmisProperty
    {
        [XmlElement("value")]
        public string[] value;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisPropertyInteger : cmisProperty
    {
        /// <summary>
        /// Integer values are kept as strings, so the text is stored as received and any range or
        /// format check is left to the caller.
        /// </summary>
        [XmlElement("value")]
        public string[] value;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisPropertyDateTime : cmisProperty
    {
        /// <summary>
        /// Values are parsed with XmlSerializer's xs:dateTime rules; text it cannot parse fails
        /// deserialization.
        /// </summary>
        [XmlElement("value")]
        public DateTime[] value;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisPropertyString : cmisProperty
    {
        [XmlElement("value")]
        public string[] value;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisAllowableActionsType
    {
        /// <summary>
        /// Each flag is its own element in declaration order; being bools, they are all written,
        /// false included.
        /// </summary>
        public bool canDeleteObject, canUpdateProperties, canGetFolderTree, canGetProperties, canGetObjectRelationships,
            canGetObjectParents, canGetFolderParent, canGetDescendants, canMoveObject, canDeleteContentStream, canCheckOut,
            canCancelCheckOut, canCheckIn, canSetContentStream, canGetAllVersions, canAddObjectToFolder,
            canRemoveObjectFromFolder, canGetContentStream, canApplyPolicy, canGetAppliedPolicies, canRemovePolicy,
            canGetChildren, canCreateDocument, canCreateFolder, canCreateRelationship, canDeleteTree, canGetRenditions,
            canGetACL, canApplyACL;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisChangeEventType
    {
        /// <summary>
        /// changeType text must be exactly created, updated or deleted; any other value fails
        /// deserialization.
        /// </summary>
        public enumTypeOfChanges changeType;
        public DateTime changeTime;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisAccessControlListType
    {
        /// <summary>
        /// Each permission element directly under the list becomes one access control entry.
        /// </summary>
        [XmlElement("permission")]
        public cmisAccessControlEntryType[] permission;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisAccessControlEntryType
    {
        public cmisAccessControlPrincipalType principal;

        /// <summary>
        /// Inside an entry the same element name repeats once per permission string, so one
        /// principal can hold several permissions.
        /// </summary>
        [XmlElement("permission")]
        public string[] permission;

        public bool direct;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisAccessControlPrincipalType
    {
        public string principalId;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisRepositoryInfoType
    {
        public string repositoryId, repositoryName, repositoryDescription, vendorName, productName, productVersion,
            rootFolderId, latestChangeLogToken;
        public cmisRepositoryCapabilitiesType capabilities;
        public string cmisVersionSupported;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisRepositoryCapabilitiesType
    {
        /// <summary>
        /// Capability enums read element text by member name; for example
        /// &lt;capabilityACL&gt;manage&lt;/capabilityACL&gt; becomes enumCapabilityACL.manage.
        /// </summary>
        public enumCapabilityACL capabilityACL;
        public bool capabilityAllVersionsSearchable;
        public enumCapabilityChanges capabilityChanges;
        public bool capabilityGetDescendants, capabilityGetFolderTree, capabilityMultifiling, capabilityPWCSearchable,
            capabilityPWCUpdatable;
        public enumCapabilityQuery capabilityQuery;
        public enumCapabilityRendition capabilityRenditions;
        public bool capabilityUnfiling, capabilityVersionSpecificFiling;
        public enumCapabilityJoin capabilityJoin;
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public class cmisTypeDefinitionType
    {
        public string id, localName, localNamespace, displayName, queryName, description;
        /// <summary>
        /// baseId uses the XmlEnum names on enumBaseObjectTypeIds, so its wire text is
        /// cmis:document or cmis:folder.
        /// </summary>
        public enumBaseObjectTypeIds baseId;
        public string parentId;
        public bool creatable, fileable, queryable, fulltextIndexed, includedInSupertypeQuery, controllablePolicy,
            controllableACL;
    }

    /// <summary>
    /// Base object types. Callers write both spellings; the lower-case names carry the CMIS values.
    /// </summary>
    [XmlType(Namespace = CmisNamespace.Core)]
    public enum enumBaseObjectTypeIds
    {
        /// <summary>
        /// XmlEnum supplies the wire text because a colon cannot appear in a C# member name.
        /// </summary>
        [XmlEnum("cmis:document")] cmisdocument,
        [XmlEnum("cmis:folder")] cmisfolder,
        /// <summary>
        /// The aliases share the numeric values of the lower-case members, so either spelling
        /// produces the same enum value.
        /// </summary>
        [XmlIgnore] cmisDocument = cmisdocument,
        [XmlIgnore] cmisFolder = cmisfolder
    }

    [XmlType(Namespace = CmisNamespace.Core)]
    public enum enumCapabilityACL { none, discover, manage }

    [XmlType(Namespace = CmisNamespace.Core)]
    public enum enumCapabilityChanges { none, objectidsonly, properties, all }

    [XmlType(Namespace = CmisNamespace.Core)]
    public enum enumCapabilityQuery { none, metadataonly, fulltextonly, bothseparate, bothcombined }

    [XmlType(Namespace = CmisNamespace.Core)]
    public enum enumCapabilityRendition { none, read }

    [XmlType(Namespace = CmisNamespace.Core)]
    public enum enumCapabilityJoin { none, inneronly, innerandouter }

    [XmlType(Namespace = CmisNamespace.Core)]
    public enum enumTypeOfChanges { created, updated, deleted }

    /// <summary>
    /// The @ prefix lets the keyword string serve as a member name; its wire text is string.
    /// </summary>
    [XmlType(Namespace = CmisNamespace.Core)]
    public enum enumPropertyType { boolean, id, integer, datetime, @string }

    [XmlType(Namespace = CmisNamespace.Core)]
    public enum enumIncludeRelationships { none, source, target, both }
}
