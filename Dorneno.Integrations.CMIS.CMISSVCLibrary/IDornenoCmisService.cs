/*
 * Declares the CMIS web-service operations, each taking one request message and returning one
 * response message. Every operation is serialized with the XmlSerializer, faults included, and
 * names cmisFaultType as its fault detail, written as a cmisFault element in the messaging
 * namespace. The contract namespace sets the namespace of the default actions. Where the
 * dispatch-by-body-element behavior in this document is applied, a request whose action header
 * names no operation can still reach an operation through the qualified name of that operation's
 * request wrapper element.
 */
using System.ServiceModel;

namespace Dorneno.Integrations.CMIS.CMISSVCLibrary
{
    /// <summary>
    /// The CMIS 1.0 web-services operations the repository serves.
    /// </summary>
    [ServiceContract(Namespace = CmisNamespace.Service)]
    public interface IDornenoCmisService
    {
        /// <summary>
        /// query runs a CMIS query statement against a repository and returns the matching objects.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        queryResponse query(queryRequest request);

        /// <summary>
        /// getContentChanges reports the changes recorded after a change log token.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getContentChangesResponse getContentChanges(getContentChangesRequest request);

        /// <summary>
        /// addObjectToFolder and removeObjectFromFolder file an existing object into a further
        /// folder, or unfile it from one, without creating or deleting the object.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        addObjectToFolderResponse addObjectToFolder(addObjectToFolderRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        removeObjectFromFolderResponse removeObjectFromFolder(removeObjectFromFolderRequest request);

        /// <summary>
        /// getChildren lists a single folder level; getFolderTree returns nested descendants, the
        /// shape that cmisObjectInFolderContainerType can carry.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getChildrenResponse getChildren(getChildrenRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getFolderTreeResponse getFolderTree(getFolderTreeRequest request);

        /// <summary>
        /// getObjectParents returns the folders that hold an object.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getObjectParentsResponse getObjectParents(getObjectParentsRequest request);

        /// <summary>
        /// createDocument and createFolder each add a new object under a folder.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        createDocumentResponse createDocument(createDocumentRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        createFolderResponse createFolder(createFolderRequest request);

        /// <summary>
        /// getObject finds an object by id and getObjectByPath finds one by folder path.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getObjectResponse getObject(getObjectRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getObjectByPathResponse getObjectByPath(getObjectByPathRequest request);

        /// <summary>
        /// getContentStream returns a document's content, and setContentStream replaces it.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getContentStreamResponse getContentStream(getContentStreamRequest request);

        /// <summary>
        /// updateProperties changes an object's property values without touching its content.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        updatePropertiesResponse updateProperties(updatePropertiesRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        deleteObjectResponse deleteObject(deleteObjectRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        setContentStreamResponse setContentStream(setContentStreamRequest request);

        /// <summary>
        /// getRepositories lists an id and name for each repository; in CMIS, the other operations
        /// then name a repository by that id.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getRepositoriesResponse getRepositories(getRepositoriesRequest request);

        /// <summary>
        /// getRepositoryInfo describes one repository and its capabilities.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getRepositoryInfoResponse getRepositoryInfo(getRepositoryInfoRequest request);

        /// <summary>
        /// getTypeChildren and getTypeDefinition walk the repository's object type hierarchy.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getTypeChildrenResponse getTypeChildren(getTypeChildrenRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getTypeDefinitionResponse getTypeDefinition(getTypeDefinitionRequest request);

        /// <summary>
        /// In CMIS, checkOut creates a private working copy of a document, cancelCheckOut discards
        /// it, and checkIn saves it as a new version.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        checkOutResponse checkOut(checkOutRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        cancelCheckOutResponse cancelCheckOut(cancelCheckOutRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        checkInResponse checkIn(checkInRequest request);

        /// <summary>
        /// getObjectOfLatestVersion and getPropertiesOfLatestVersion resolve any version to the
        /// newest one in its series, and getAllVersions lists the whole series.
        /// </summary>
        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getObjectOfLatestVersionResponse getObjectOfLatestVersion(getObjectOfLatestVersionRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getPropertiesOfLatestVersionResponse getPropertiesOfLatestVersion(getPropertiesOfLatestVersionRequest request);

        [OperationContract, XmlSerializerFormat(SupportFaults = true), FaultContract(typeof(cmisFaultType), Name = "cmisFault", Namespace = CmisNamespace.Messaging)]
        getAllVersionsResponse getAllVersions(getAllVersionsRequest request);
    }
}
