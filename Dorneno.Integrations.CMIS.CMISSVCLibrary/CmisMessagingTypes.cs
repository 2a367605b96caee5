/*
 * Defines how the XmlSerializer writes CMIS messaging elements, all in the messaging namespace.
 * They cover paged lists of objects or type definitions, folder children with their path segments,
 * recursive folder trees, content streams, repository entries and fault details.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dorneno.Integrations.CMIS.CMISSVCLibrary
{
    [XmlType(Namespace = CmisNamespace.Messaging)]
    public class cmisExtensionType
    {
    }

    [XmlType(Namespace = CmisNamespace.Messaging)]
    public class cmisObjectListType
    {
        /// <summary>
        /// XmlElement writes each array item as its own repeated objects element, with no wrapper
        /// element around them; a null or empty array writes none.
        /// </summary>
        [XmlElement("objects")]
        public cmisObjectType[] objects;

        public bool hasMoreItems;
        /// <summary>
        /// numItems is a string, so whatever text it holds is written without any numeric check.
        /// </summary>
        public string numItems;
    }

    [XmlType(Namespace = CmisNamespace.Messaging)]
    public class cmisObjectInFolderListType
    {
        [XmlElement("objects")]
        public cmisObjectInFolderType[] objects;

        public bool hasMoreItems;
        public string numItems;
    }

    [XmlType(Namespace = CmisNamespace.Messaging)]
    public class cmisObjectInFolderType
    {
        /// <summary>
        /// The @ lets the C# keyword serve as the field name, so the element is written as object.
        /// </summary>
        public cmisObjectType @object;
        public string pathSegment;
    }

    [XmlType(Namespace = CmisNamespace.Messaging)]
    public class cmisObjectInFolderContainerType
    {
        public cmisObjectInFolderType objectInFolder;

        /// <summary>
        /// Each child nests this same type again, so a tree of any depth becomes nested children
        /// elements.
        /// </summary>
        [XmlElement("children")]
        public cmisObjectInFolderContainerType[] children;
    }

    [XmlType(Namespace = CmisNamespace.Messaging)]
    public class cmisObjectParentsType
    {
        public cmisObjectType @object;
    }

    [XmlType(Namespace = CmisNamespace.Messaging)]
    public class cmisContentStreamType
    {
        public string length, mimeType, filename;
        /// <summary>
        /// The byte array is written as base64 text; length is a separate string and is not checked
        /// against it.
        /// </summary>
        public byte[] stream;
    }

    [XmlType(Namespace = CmisNamespace.Messaging)]
    public class cmisRepositoryEntryType
    {
        public string repositoryId, repositoryName;
    }

    [XmlType(Namespace = CmisNamespace.Messaging)]
    public class cmisTypeDefinitionListType
    {
        [XmlElement("types")]
        public cmisTypeDefinitionType[] types;

        public bool hasMoreItems;
        public string numItems;
    }

    [XmlType(Namespace = CmisNamespace.Messaging)]
    public class cmisTypeContainer
    {
    }

    /// <summary>
    /// Detail of every CMIS fault (Mono writes fault details with the DataContractSerializer, hence its attributes).
    /// </summary>
    [XmlType(Namespace = CmisNamespace.Messaging), DataContract(Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
    public class cmisFaultType
    {
        [DataMember(Order = 0)]
        public enumServiceException type;

        [DataMember(Order = 1)]
        public string message;
    }

    [XmlType(Namespace = CmisNamespace.Messaging)]
    public enum enumServiceException
    {
        /// <summary>
        /// Member names are written as the element text, so renaming a member changes the value
        /// sent.
        /// </summary>
        constraint, invalidArgument, notSupported, objectNotFound, permissionDenied, runtime, storage, updateConflict, versioning
    }
}
