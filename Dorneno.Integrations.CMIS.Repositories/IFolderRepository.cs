namespace Dorneno.Integrations.CMIS.Repositories
{
    using ConnectWrapper.ConnectEntityService;
    using System.Collections.Generic;

    /// <summary>
    /// Interface
    /// </summary>
    public interface IFolderRepository
    {
        /// <summary>
        /// Get folder data
        /// </summary>
        /// <param name="collectionIdentifier">collection identifier</param>
        /// <param name="maxItems">max Items</param>
        /// <param name="skipCount">skip count</param>
        /// <returns>returns folder object</returns>
        IEnumerable<Folder> GetFolders(string collectionIdentifier, int maxItems, int skipCount);

        /// <summary>
        /// Gets the Folder.
        /// </summary>
        /// <param name="identifier">externalid.</param>
        /// <returns>Folder.</returns>
        Folder GetFolder(string identifier);       

        /// <summary>
        /// Updates the specified folder Type.
        /// </summary>
        /// <param name="folderEntity">The folderEntity.</param>
        /// <returns>updated folder entity.</returns>
        Folder Update(Folder folderEntity);

        /// <summary>
        /// Adresses the linked child exists.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>False is there is no record.</returns>
        bool ChildExists(string identifier);

        /// <summary>
        /// Deletes the folder Type.
        /// </summary>
        /// <param name="identifier">Id to identify folder type.</param>
        /// <returns>true(success) or false(faliure).</returns>
        bool Delete(string identifier);

        /// <summary>
        /// Creates the folder Type.
        /// </summary>
        /// <param name="folder">folder entity.</param>
        /// <returns>Created folder Type or throws exception.</returns>
        Folder Insert(Entity folder);
    }
}
