/*
 * Wraps IConnectEntityService file operations: finding the files linked to a document or entity,
 * downloading, uploading, inserting, updating and deleting them. GetFiles builds its collection
 * list from both DOCUMENT and CASEDOCUMENT identifier tables via GetDocumentCollectionIds and
 * GetCollectionIds. It then queries the linked files in each collection and flattens them into
 * entity/file pairs. Insert, UploadFile and Update turn service exceptions into
 * CmisBusinessException codes, while Get and GetFiles log exceptions and return what they have.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using log4net;
using Dorneno.Integrations.CMIS.Extension;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.DornenoConnect;
using BusinessExceptions;
using File = ConnectWrapper.ConnectEntityService.File;

namespace Dorneno.Integrations.CMIS.Repositories
{
    public class FileRepository : IFileRepository
    {
        #region Declaration/Initialization

        private static readonly ILog Logger = LogManager.GetLogger(typeof(FileRepository));

        private readonly IConnectEntityService connectService;

        public FileRepository(IConnectEntityService connectService)
        {
            this.connectService = connectService;
        }
        #endregion

        #region Implementation of IFileService

        /// <summary>
        /// Document collections come before case-document collections, and an identifier present in
        /// both tables appears twice.
        /// </summary>
        private List<string> GetDocumentCollectionIds()
        {
            List<string> collectionIds = new List<string>();

            DataTable collectionIdsTable = connectService.GetCollectionIdentifiers("DOCUMENT");
            DataTable collectionCaseIdsTable = connectService.GetCollectionIdentifiers("CASEDOCUMENT");

            collectionIds.AddRange(GetCollectionIds(collectionIdsTable));
            collectionIds.AddRange(GetCollectionIds(collectionCaseIdsTable));

            return collectionIds;
        }

        /// <summary>
        /// Reads the Mark column of each row as a collection identifier; a null table yields an
        /// empty list and a DBNull cell becomes an empty string through ToString.
        /// </summary>
        private List<string> GetCollectionIds(DataTable collectionIdsTable)
        {
            List<string> collectionIds = new List<string>();
            if (collectionIdsTable != null && collectionIdsTable.Rows != null)
            {
                foreach (DataRow dataRow in collectionIdsTable.Rows)
                {
                    collectionIds.Add(dataRow["Mark"].ToString());
                }
            }
            return collectionIds;
        }

        /// <summary>
        /// Returns the first linked FILE entity of the document. It returns null when the document
        /// lacks a DornenoUniqueID or Identifier, has no linked files, or the service throws. Such
        /// exceptions are logged and not rethrown, so only a null document throws.
        /// </summary>
        public File Get(Document document)
        {
            Logger.DebugFormat("Get File: Start");
            File fileEntity = null;
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            try
            {
                if (!string.IsNullOrEmpty(document.DornenoUniqueID) && !string.IsNullOrEmpty(document.Identifier))
                {
                    // ToList materialises the linked files once, so Any and FirstOrDefault do not
                    // enumerate the service result twice.
                    var files = connectService.GetLinkedEntities(document, "FILE", string.Empty).OfType<File>().ToList();
                    if (files.Any())
                    {
                        fileEntity = files.FirstOrDefault();
                        Logger.DebugFormat("File Found.  ID :'{0}', Name: '{1}'", fileEntity.DornenoUniqueID, fileEntity.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            Logger.DebugFormat("Get File: End");
            return fileEntity;
        }



        /// <summary>
        /// Each pair holds a linked entity as Key and one of its files as Value. If a service call
        /// throws, the error is logged and the pairs gathered so far are returned unsorted. An
        /// empty list is returned if nothing was gathered.
        /// </summary>
        public List<KeyValuePair<Entity, File>>  GetFiles(Entity entity)
        {
            Logger.DebugFormat("Get File: Start");
            List <KeyValuePair<Entity, File>> fileEntites = new List<KeyValuePair<Entity, File>>();

            if (entity == null)
            {
                throw new ArgumentNullException("Entity");
            }
            try
            {
                
                {
                    foreach(string collectionId in GetDocumentCollectionIds())
                    {
                        var entityFilesMap = connectService.GetLinkedFiles(entity, collectionId);
                        // Each map entry is an entity with its files; SelectMany turns an entity
                        // with three files into three pairs that share that entity as Key.
                        fileEntites.AddRange(entityFilesMap.SelectMany(x => x.Value.Select(y => new KeyValuePair<Entity, File>(x.Key, y))).ToList());

                    }

                    // Sorts by the entity's DornenoSequence, then by the file's, so files of one
                    // entity stay together in their own order. OrderBy is stable, so full ties
                    // keep the order in which collections were queried.
                    fileEntites = fileEntites.OrderBy(x => x.Key.DornenoSequence).ThenBy(y=>y.Value.DornenoSequence).ToList();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            Logger.DebugFormat("Get File: End");
            return fileEntites;
        }

        /// <summary>
        /// The service stream is read to the end and then disposed by the using block. Exceptions
        /// from the download or the read propagate unchanged.
        /// </summary>
        public byte[] DownloadFile(File file)
        {
            Logger.DebugFormat("DownloadFile : Start");
            byte[] fileData = new byte[0];
            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            using (var stream = connectService.DownloadFile(file))
            {
                fileData = stream.ReadToEnd();
            }
            Logger.DebugFormat("DownloadFile : End");
            return fileData;

        }
        /// <summary>
        /// A null or id-less result is only logged, so callers receive it and must check
        /// DornenoUniqueID themselves. Only exceptions become CmisBusinessException BE103107.
        /// </summary>
        public File Insert(File file)
        {
            Logger.DebugFormat("Insert File : Start");

            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            File results = null;
            try
            {
                results = connectService.InsertFile(file);
                if (results == null || string.IsNullOrWhiteSpace(results.DornenoUniqueID))
                {
                    Logger.Debug("Failed to create file.");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new BusinessExceptions.CmisBusinessException("BE103107", new object[] { ex.Message });
            }
            Logger.DebugFormat("Insert File : End");
            return results;
        }

        /// <summary>
        /// Returns the service's FileMessage directly. Exceptions are turned into
        /// CmisBusinessException BE103107 and are not logged here.
        /// </summary>
        public FileMessage UploadFile(FileMessage fileMessage)
        {
            Logger.DebugFormat("UploadFile : Start");

            if (fileMessage == null)
            {
                throw new ArgumentNullException("fileMessage");
            }
            try
            {
               return  connectService.UploadFile(fileMessage);
            }
            catch (Exception ex)
            {
                throw new BusinessExceptions.CmisBusinessException("BE103107", new object[] { ex.Message });
            }
            
        }

        /// <summary>
        /// Unlike Get, a missing file or one without a DornenoUniqueID throws ArgumentNullException
        /// naming identifier, so callers never receive null.
        /// </summary>
        public File GetFile(string identifier)
        {
            Logger.DebugFormat("GetFile : Start");
            File file = null;
            Logger.DebugFormat("Identifier='{0}'", identifier);
            file = connectService.GetFile(identifier);
            if (file == null || string.IsNullOrEmpty(file.DornenoUniqueID))
            {
                throw new ArgumentNullException("identifier");
            }
            Logger.DebugFormat("GetFile : End");
            return file;
        }

        /// <summary>
        /// Returns true whenever the service call completes without throwing. Exceptions from
        /// DeleteFile propagate.
        /// </summary>
        public bool DeleteFile(File file)
        {
            Logger.DebugFormat("DeleteFile : Start");
            if (file == null || string.IsNullOrEmpty(file.DornenoUniqueID))
            {
                throw new ArgumentNullException("file");
            }
            connectService.DeleteFile(file);
            Logger.DebugFormat("DeleteFile : End");
            return true;
        }

        /// <summary>
        /// Has no argument checks or exception handling. The returned stream is handed to the
        /// caller unread, so the caller must dispose it.
        /// </summary>
        public Stream GetFileWithVersion(File fileEntity, FileVersion fileVersion)
        {
            Logger.DebugFormat("GetFileWithVersion : Start");            
            var fileStream = connectService.DownloadFileVersionByEntity(fileEntity, fileVersion);
            Logger.DebugFormat("GetFileWithVersion : End");
            return fileStream;
        }

        /// <summary>
        /// Follows the same pattern as Insert, but wraps exceptions with code BE10502.
        /// </summary>
        public File Update(File file)
        {
            Logger.DebugFormat("Update File : Start");

            if (file == null)
            {
                throw new ArgumentNullException("file");
            }
            File results = null;
            try
            {
                results = connectService.UpdateFile(file);
                if (results == null || string.IsNullOrWhiteSpace(results.DornenoUniqueID))
                {
                    Logger.Debug("Failed to update file.");
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new BusinessExceptions.CmisBusinessException("BE10502", new object[] { ex.Message });
            }
            Logger.DebugFormat("Update File : End");
            return results;
        }
        #endregion
    }
}
