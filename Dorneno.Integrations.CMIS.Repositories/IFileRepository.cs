namespace Dorneno.Integrations.CMIS.Repositories
{
    using ConnectWrapper.ConnectEntityService;
    using Dorneno.Integrations.DornenoConnect;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// Interface Methods declarations to interact with File entities.
    /// </summary>
    public interface IFileRepository
    {
        /// <summary>
        /// Gets the file.
        /// </summary>
        /// <param name="document">The document.</param>
        /// <returns>File.</returns>
        ConnectWrapper.ConnectEntityService.File Get(Document document);

        /// <summary>
        /// Gets the file.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>File Entity</returns>
        ConnectWrapper.ConnectEntityService.File GetFile(string identifier);

        /// <summary>
        /// Gets the files.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>File Entities</returns>
        List<KeyValuePair<Entity, ConnectWrapper.ConnectEntityService.File>> GetFiles(ConnectWrapper.ConnectEntityService.Entity entity);

        /// <summary>
        /// Downloads the file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>FileEntity</returns>
        byte[] DownloadFile(ConnectWrapper.ConnectEntityService.File file);

        /// <summary>
        /// Deletes the file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>Sucess/Failure</returns>
        bool DeleteFile(ConnectWrapper.ConnectEntityService.File file);

        /// <summary>
        /// Inserts the file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>inserted file</returns>
        ConnectWrapper.ConnectEntityService.File Insert(ConnectWrapper.ConnectEntityService.File file);

        /// <summary>
        /// Inserts the file.
        /// </summary>
        /// <param name="fileMessage">The file message.</param>
        /// <returns>Inserted File</returns>
        FileMessage UploadFile(FileMessage fileMessage);
        Stream GetFileWithVersion(ConnectWrapper.ConnectEntityService.File fileEntity, FileVersion fileVersion);
        
        /// <summary>
        /// Updates the specified file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>Updated File</returns>
        ConnectWrapper.ConnectEntityService.File Update(ConnectWrapper.ConnectEntityService.File file);
    }
}
