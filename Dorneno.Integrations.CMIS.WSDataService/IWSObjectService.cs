namespace Dorneno.Integrations.CMIS.WSDataService
{
    using CMISSVC = Dorneno.Integrations.CMIS.CMISSVCLibrary;
    /// <summary>
    /// This Web service does:
    /// - Delete the given Document, if it’s not linked to any CaseDocuments
    /// - Returns a CaseType or Case (with metadata)Represents the CMIS "Object" return type for read operations
    /// - Represents the CMIS "Object" type in write operations
    /// - Returns the metadata and contents of a case document
    /// - Creates the CaseType as well as the Case in Dorneno
    /// - Updates the Property
    /// - Create a new document in the database
    /// - Deletes the Object
    /// - Create a new folder in the database
    /// </summary>
    public interface IWSObjectService
    {
        #region Interface Functons

        /// <summary>
        /// Inserts the folder.
        /// </summary>
        /// <param name="repositoryId">The repository id.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="folderId">The folder id.</param>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        string CreateFolder(string repositoryId, CMISSVC.cmisPropertiesType properties, string folderId, ref CMISSVC.cmisExtensionType extension);

        /// <summary>
        /// Creates the document.
        /// </summary>
        /// <param name="repositoryId">The repository id.</param>
        /// <param name="properties">The properties.</param>
        /// <param name="folderId">The folder id.</param>
        /// <param name="contentStream">The content stream.</param>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        string CreateDocument(string repositoryId, CMISSVC.cmisPropertiesType properties, string folderId, CMISSVC.cmisContentStreamType contentStream, ref CMISSVC.cmisExtensionType extension);

        /// <summary>
        /// Gets the content stream.
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="streamId"></param>
        /// <param name="offset"></param>
        /// <param name="length"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        CMISSVC.cmisContentStreamType GetContentStream(string objectId, string streamId, string offset, string length, CMISSVC.cmisExtensionType extension);

        /// <summary>
        /// Deletes the object.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="allVersions">All versions.</param>
        void DeleteObject(string objectId, bool? allVersions);

        /// <summary>
        /// Gets the object.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        CMISSVC.cmisObjectType GetObject(string objectId, CMISSVC.cmisExtensionType extension);

        /// <summary>
        /// Updates the properties.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="changeToken">The change token.</param>
        /// <param name="properties">The properties.</param>
        void UpdateProperties(ref string objectId, ref string changeToken, CMISSVC.cmisPropertiesType properties);

        /// <summary>
        /// Sets the content stream.
        /// </summary>
        /// <param name="objectId">The object id.</param>
        /// <param name="contentStream">The content stream.</param>
        void SetContentStream(ref string objectId, CMISSVC.cmisContentStreamType contentStream);
        /// <summary>
        /// Gets the object by path.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns></returns>
        CMISSVC.cmisObjectType GetObjectByPath(string path, CMISSVC.cmisExtensionType extension);

        /// <summary>
        /// Creates the folder.
        /// </summary>
        /// <param name="properties">The properties.</param>
        /// <param name="parentFolderId">The parent folder id.</param>
        /// <returns></returns>
        string CreateFolder(CMISSVC.cmisPropertiesType properties, string parentFolderId);

        #endregion Interface Functons
    }
}
