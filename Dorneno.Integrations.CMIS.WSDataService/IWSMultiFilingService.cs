namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// CMIS Multi Filing Service Operations
    /// </summary>
    public interface IWSMultiFilingService
    {
        /// <summary>
        /// Adds the object to folder.
        /// </summary>
        /// <param name="repositoryId">The repository id.</param>
        /// <param name="objectId">The object id.</param>
        /// <param name="folderId">The folder id.</param>
        void AddObjectToFolder(string repositoryId, string objectId, string folderId);
        /// <summary>
        /// Removes the object from folder.
        /// </summary>
        /// <param name="repositoryId">The repository id.</param>
        /// <param name="objectId">The object id.</param>
        /// <param name="folderId">The folder id.</param>
        void RemoveObjectFromFolder(string repositoryId, string objectId, string folderId);
    }
}
