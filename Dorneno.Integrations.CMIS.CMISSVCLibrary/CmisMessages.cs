/*
 * Declares the WCF message contracts for the CMIS messaging operations, one request class and one
 * response class per operation. WCF uses WrapperName and WrapperNamespace to name the SOAP body
 * wrapper element. Each MessageBodyMember becomes a child element in the messaging namespace,
 * written in ascending Order; the other side reads those children in that sequence, so renumbering
 * or reordering members changes the wire format. Request classes carry the repository id first and
 * plain parameters after it, while payloads such as properties, content streams and objects use
 * the CMIS schema types. Paging and range values such as maxItems, skipCount, depth, offset and
 * length are strings, so the caller formats the number and the service parses it.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace Dorneno.Integrations.CMIS.CMISSVCLibrary
{
    /// <summary>
    /// Request for a CMIS query; the wrapper element is named query and holds the members below in
    /// Order 0 to 4.
    /// </summary>
    [MessageContract(WrapperName = "query", WrapperNamespace = CmisNamespace.Messaging)]
    public class queryRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        /// <summary>
        /// The statement is plain text that the repository evaluates as its query language; this
        /// contract carries it as is.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string statement;
        /// <summary>
        /// maxItems and skipCount page the result: for example, maxItems "10" with skipCount "20"
        /// asks for up to ten results after the first twenty.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string maxItems;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 3)]
        public string skipCount;
        /// <summary>
        /// The extension sits last, at Order 4, after all standard parameters.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 4)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "queryResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class queryResponse
    {
        /// <summary>
        /// Results arrive as a single cmisObjectListType element named objects.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisObjectListType objects;
    }

    /// <summary>
    /// Request for the change log; changeLogToken says where in the log to start reading.
    /// </summary>
    [MessageContract(WrapperName = "getContentChanges", WrapperNamespace = CmisNamespace.Messaging)]
    public class getContentChangesRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string changeLogToken;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string maxItems;
    }

    [MessageContract(WrapperName = "getContentChangesResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getContentChangesResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisObjectListType objects;
        /// <summary>
        /// Token returned with a batch of changes; sending it in the next getContentChangesRequest
        /// continues from where this batch ended, so callers keep it between polls.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string changeLogToken;
    }

    /// <summary>
    /// Files an existing object into one more folder; the response carries only an extension
    /// element.
    /// </summary>
    [MessageContract(WrapperName = "addObjectToFolder", WrapperNamespace = CmisNamespace.Messaging)]
    public class addObjectToFolderRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string folderId;
    }

    [MessageContract(WrapperName = "addObjectToFolderResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class addObjectToFolderResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisExtensionType extension;
    }

    /// <summary>
    /// Unfiles the object from the folder named by folderId; the object itself stays in the
    /// repository.
    /// </summary>
    [MessageContract(WrapperName = "removeObjectFromFolder", WrapperNamespace = CmisNamespace.Messaging)]
    public class removeObjectFromFolderRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string folderId;
    }

    [MessageContract(WrapperName = "removeObjectFromFolderResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class removeObjectFromFolderResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisExtensionType extension;
    }

    /// <summary>
    /// Lists the direct children of one folder; filter limits which properties come back for each
    /// child.
    /// </summary>
    [MessageContract(WrapperName = "getChildren", WrapperNamespace = CmisNamespace.Messaging)]
    public class getChildrenRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string folderId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string filter;
        /// <summary>
        /// maxItems and skipCount page the listing the same way as in queryRequest.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 3)]
        public string maxItems;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 4)]
        public string skipCount;
    }

    [MessageContract(WrapperName = "getChildrenResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getChildrenResponse
    {
        /// <summary>
        /// Children arrive in a cmisObjectInFolderListType, a different list type from the query
        /// result.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisObjectInFolderListType objects;
    }

    /// <summary>
    /// Requests the folder hierarchy below folderId, down to the given depth.
    /// </summary>
    [MessageContract(WrapperName = "getFolderTree", WrapperNamespace = CmisNamespace.Messaging)]
    public class getFolderTreeRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string folderId;
        /// <summary>
        /// Depth is text: "1" returns only direct subfolders, and CMIS uses "-1" for all levels.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string depth;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 3)]
        public string filter;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 4)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "getFolderTreeResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getFolderTreeResponse
    {
        /// <summary>
        /// When the contract is serialized with XmlSerializer, XmlElement makes each array entry a
        /// separate objects element directly under the wrapper, with no enclosing array element;
        /// there is one top-level subtree per entry.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)] [XmlElement("objects")]
        public cmisObjectInFolderContainerType[] objects;
    }

    /// <summary>
    /// Returns the folders that contain objectId; with multi-filing there can be more than one.
    /// </summary>
    [MessageContract(WrapperName = "getObjectParents", WrapperNamespace = CmisNamespace.Messaging)]
    public class getObjectParentsRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string filter;
    }

    [MessageContract(WrapperName = "getObjectParentsResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getObjectParentsResponse
    {
        /// <summary>
        /// Same repeated-element layout as getFolderTreeResponse: one parents element per
        /// containing folder.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)] [XmlElement("parents")]
        public cmisObjectParentsType[] parents;
    }

    /// <summary>
    /// Creates a document in folderId from the given properties and optional content; the new
    /// object's id comes back in createDocumentResponse.objectId.
    /// </summary>
    [MessageContract(WrapperName = "createDocument", WrapperNamespace = CmisNamespace.Messaging)]
    public class createDocumentRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        /// <summary>
        /// Properties sit at Order 1 before folderId at Order 2, following the sequence of the
        /// createDocument element.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public cmisPropertiesType properties;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string folderId;
        /// <summary>
        /// In CMIS the content stream is optional, so a document can be created from properties
        /// alone.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 3)]
        public cmisContentStreamType contentStream;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 4)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "createDocumentResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class createDocumentResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string objectId;
    }

    /// <summary>
    /// Creates a folder under folderId; unlike createDocumentRequest, it has no content stream
    /// member.
    /// </summary>
    [MessageContract(WrapperName = "createFolder", WrapperNamespace = CmisNamespace.Messaging)]
    public class createFolderRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public cmisPropertiesType properties;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string folderId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 3)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "createFolderResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class createFolderResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string objectId;
    }

    [MessageContract(WrapperName = "getObject", WrapperNamespace = CmisNamespace.Messaging)]
    public class getObjectRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "getObjectResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getObjectResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisObjectType @object;
    }

    /// <summary>
    /// Works like getObjectRequest, but looks the object up by its repository path.
    /// </summary>
    [MessageContract(WrapperName = "getObjectByPath", WrapperNamespace = CmisNamespace.Messaging)]
    public class getObjectByPathRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        /// <summary>
        /// The path runs from the root folder and is separated by slashes, for example
        /// "/Reports/Archive".
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string path;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "getObjectByPathResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getObjectByPathResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisObjectType @object;
    }

    /// <summary>
    /// Reads a document's content, either whole or as a byte range.
    /// </summary>
    [MessageContract(WrapperName = "getContentStream", WrapperNamespace = CmisNamespace.Messaging)]
    public class getContentStreamRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        /// <summary>
        /// When streamId is set, it picks a rendition's stream instead of the main content.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string streamId;
        /// <summary>
        /// offset and length select a byte range: offset "100" with length "50" asks for bytes 100
        /// through 149.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 3)]
        public string offset;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 4)]
        public string length;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 5)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "getContentStreamResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getContentStreamResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisContentStreamType contentStream;
    }

    /// <summary>
    /// Updates properties of objectId; only the properties present in the properties member are
    /// sent.
    /// </summary>
    [MessageContract(WrapperName = "updateProperties", WrapperNamespace = CmisNamespace.Messaging)]
    public class updatePropertiesRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        /// <summary>
        /// A changeToken from the object's last read lets the repository detect a concurrent
        /// change, and the response returns a new token for the next update.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public string changeToken;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 3)]
        public cmisPropertiesType properties;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 4)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "updatePropertiesResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class updatePropertiesResponse
    {
        /// <summary>
        /// The returned objectId can differ from the request's when the repository creates a new
        /// version on update.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string objectId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string changeToken;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public cmisExtensionType extension;
    }

    /// <summary>
    /// Deletes one object; allVersions decides whether the whole version series goes with it.
    /// </summary>
    [MessageContract(WrapperName = "deleteObject", WrapperNamespace = CmisNamespace.Messaging)]
    public class deleteObjectRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        /// <summary>
        /// Nullable, so leaving it unset is distinct from an explicit false.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public bool? allVersions;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 3)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "deleteObjectResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class deleteObjectResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisExtensionType extension;
    }

    /// <summary>
    /// Replaces the content of objectId; this contract has no overwrite flag or change token
    /// member.
    /// </summary>
    [MessageContract(WrapperName = "setContentStream", WrapperNamespace = CmisNamespace.Messaging)]
    public class setContentStreamRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public cmisContentStreamType contentStream;
    }

    [MessageContract(WrapperName = "setContentStreamResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class setContentStreamResponse
    {
        /// <summary>
        /// The returned id can name a new version when setting content creates one.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string objectId;
    }

    /// <summary>
    /// Lists repositories; the only body member is the extension.
    /// </summary>
    [MessageContract(WrapperName = "getRepositories", WrapperNamespace = CmisNamespace.Messaging)]
    public class getRepositoriesRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "getRepositoriesResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getRepositoriesResponse
    {
        /// <summary>
        /// One repositories element per entry; pass an id from here to getRepositoryInfo to read
        /// that repository's details.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)] [XmlElement("repositories")]
        public cmisRepositoryEntryType[] repositories;
    }

    [MessageContract(WrapperName = "getRepositoryInfo", WrapperNamespace = CmisNamespace.Messaging)]
    public class getRepositoryInfoRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "getRepositoryInfoResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getRepositoryInfoResponse
    {
        /// <summary>
        /// repositoryInfo carries the capabilities and rootFolderId, the starting id for
        /// getChildren and getFolderTree.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisRepositoryInfoType repositoryInfo;
    }

    /// <summary>
    /// Lists the subtypes of typeId; this contract has no paging or extension members.
    /// </summary>
    [MessageContract(WrapperName = "getTypeChildren", WrapperNamespace = CmisNamespace.Messaging)]
    public class getTypeChildrenRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string typeId;
    }

    [MessageContract(WrapperName = "getTypeChildrenResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getTypeChildrenResponse
    {
        /// <summary>
        /// Types arrive as one cmisTypeDefinitionListType element.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisTypeDefinitionListType types;
    }

    [MessageContract(WrapperName = "getTypeDefinition", WrapperNamespace = CmisNamespace.Messaging)]
    public class getTypeDefinitionRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string typeId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "getTypeDefinitionResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getTypeDefinitionResponse
    {
        /// <summary>
        /// type serializes as the element type and maps to cmisTypeDefinitionType, whose baseId
        /// uses the XmlEnum names.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisTypeDefinitionType type;
    }

    /// <summary>
    /// Checks out a document, which in CMIS creates a private working copy.
    /// </summary>
    [MessageContract(WrapperName = "checkOut", WrapperNamespace = CmisNamespace.Messaging)]
    public class checkOutRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "checkOutResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class checkOutResponse
    {
        /// <summary>
        /// objectId is the private working copy's id, the one to pass to checkIn or cancelCheckOut.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string objectId;
        /// <summary>
        /// contentCopied tells whether the working copy received the original content stream.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public bool contentCopied;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public cmisExtensionType extension;
    }

    /// <summary>
    /// Cancels a checkout; objectId here is the private working copy id returned by checkOut.
    /// </summary>
    [MessageContract(WrapperName = "cancelCheckOut", WrapperNamespace = CmisNamespace.Messaging)]
    public class cancelCheckOutRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "cancelCheckOutResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class cancelCheckOutResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisExtensionType extension;
    }

    /// <summary>
    /// Checks in a working copy, optionally with new properties and content; the id of the
    /// resulting version comes back in checkInResponse.
    /// </summary>
    [MessageContract(WrapperName = "checkIn", WrapperNamespace = CmisNamespace.Messaging)]
    public class checkInRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 2)]
        public cmisPropertiesType properties;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 3)]
        public cmisContentStreamType contentStream;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 4)]
        public cmisExtensionType extension;
    }

    [MessageContract(WrapperName = "checkInResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class checkInResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string objectId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public cmisExtensionType extension;
    }

    /// <summary>
    /// Resolves objectId to the newest version in its series and returns the full object.
    /// </summary>
    [MessageContract(WrapperName = "getObjectOfLatestVersion", WrapperNamespace = CmisNamespace.Messaging)]
    public class getObjectOfLatestVersionRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
    }

    [MessageContract(WrapperName = "getObjectOfLatestVersionResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getObjectOfLatestVersionResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisObjectType @object;
    }

    /// <summary>
    /// Same lookup as getObjectOfLatestVersionRequest, but the response holds only the properties.
    /// </summary>
    [MessageContract(WrapperName = "getPropertiesOfLatestVersion", WrapperNamespace = CmisNamespace.Messaging)]
    public class getPropertiesOfLatestVersionRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
    }

    [MessageContract(WrapperName = "getPropertiesOfLatestVersionResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getPropertiesOfLatestVersionResponse
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public cmisPropertiesType properties;
    }

    /// <summary>
    /// Lists every version in the series that objectId belongs to.
    /// </summary>
    [MessageContract(WrapperName = "getAllVersions", WrapperNamespace = CmisNamespace.Messaging)]
    public class getAllVersionsRequest
    {
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)]
        public string repositoryId;
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 1)]
        public string objectId;
    }

    [MessageContract(WrapperName = "getAllVersionsResponse", WrapperNamespace = CmisNamespace.Messaging)]
    public class getAllVersionsResponse
    {
        /// <summary>
        /// When XmlSerializer handles the contract, each version becomes its own objects element
        /// directly under the wrapper.
        /// </summary>
        [MessageBodyMember(Namespace = CmisNamespace.Messaging, Order = 0)] [XmlElement("objects")]
        public cmisObjectType[] objects;
    }
}
