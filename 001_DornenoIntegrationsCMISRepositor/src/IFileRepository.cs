namespace Dorneno.Integrations.CMIS.Repositories
{
    using Dorneno.Connect.Entities;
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
        Dorneno.Connect.Entities.File Get(Document document);

        /// <summary>
        /// Gets the file.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>File Entity</returns>
        Dorneno.Connect.Entities.File GetFile(string identifier);

        /// <summary>
        /// Gets the files.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>File Entities</returns>
        List<KeyValuePair<Entity, Dorneno.Connect.Entities.File>> GetFiles(Dorneno.Connect.Entities.Entity entity);

        /// <summary>
        /// Downloads the file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>FileEntity</returns>
        byte[] DownloadFile(Dorneno.Connect.Entities.File file);

        /// <summary>
        /// Deletes the file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>Sucess/Failure</returns>
        bool DeleteFile(Dorneno.Connect.Entities.File file);

        /// <summary>
        /// Inserts the file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>inserted file</returns>
        Dorneno.Connect.Entities.File Insert(Dorneno.Connect.Entities.File file);

        /// <summary>
        /// Inserts the file.
        /// </summary>
        /// <param name="fileMessage">The file message.</param>
        /// <returns>Inserted File</returns>
        FileMessage UploadFile(FileMessage fileMessage);
        Stream GetFileWithVersion(Dorneno.Connect.Entities.File fileEntity, FileVersion fileVersion);
        
        /// <summary>
        /// Updates the specified file.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>Updated File</returns>
        Dorneno.Connect.Entities.File Update(Dorneno.Connect.Entities.File file);
    }
}
