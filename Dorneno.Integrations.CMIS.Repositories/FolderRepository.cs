/*
 * Wraps IConnectEntityService folder operations: fetching one folder or a page of a collection,
 * inserting, updating, deleting, and testing for linked child folders. ChildExists and Delete
 * first resolve the identifier through GetFolder. GetFolder throws a plain Exception when no
 * folder with a DornenoUniqueID comes back, so both methods fail on an unknown identifier instead
 * of returning false. Paging uses a filter from Utility.CreateCountFilter.
 */
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.DornenoConnect;
using log4net;
using BusinessExceptions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.CMIS.Repositories
{
    public class FolderRepository : IFolderRepository
    {
        #region Declaration/Initialization
        private static readonly ILog Logger = LogManager.GetLogger(typeof(FolderRepository));

        private readonly IConnectEntityService ConnectService;

        public FolderRepository(IConnectEntityService connectService)
        {
            ConnectService = connectService;
        }
        #endregion
        #region Implementation of IFolderService

        /// <summary>
        /// Looks for linked FOLDER entities in the parent's own collection. It returns true when at
        /// least one exists and false for a null or empty result.
        /// </summary>
        public bool ChildExists(string identifier)
        {
            bool result = false;
            var folderEntity = GetFolder(identifier);
            var entities = ConnectService.GetLinkedEntities(folderEntity, "FOLDER", folderEntity.CollectionIdentifier);
            if(entities != null && entities.Any())
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Returns the service's success flag as is, so a failed delete gives false rather than an
        /// exception.
        /// </summary>
        public bool Delete(string identifier)
        {
            Logger.Debug("Delete Entity : Start");
            if (string.IsNullOrWhiteSpace(identifier))
            {
                throw new ArgumentNullException("identifier");
            }
            var folderEntity = GetFolder(identifier);
            bool isSuccess = ConnectService.Delete(folderEntity);
            Logger.Debug("Delete Entity : End");
            return isSuccess;
        }

        public Folder GetFolder(string identifier)
        {
            Logger.Debug("GetFolder: Start");
            Folder folderEntity = ConnectService.GetFolder(identifier);
            if (folderEntity == null || string.IsNullOrEmpty(folderEntity.DornenoUniqueID))
            {
                throw new Exception("Failed to retrive Folder.");
            }
            Logger.Debug("GetFolder: End");
            return folderEntity;
        }

        /// <summary>
        /// Only a null collectionIdentifier is rejected; an empty string passes. maxItems and
        /// skipCount go to CreateCountFilter unvalidated.
        /// </summary>
        public IEnumerable<Folder> GetFolders(string collectionIdentifier, int maxItems, int skipCount)
        {
            Logger.Debug("GetFolders: Start");
            if (collectionIdentifier != null)
            {
                Logger.Debug("Identifier: " + collectionIdentifier);
            }
            else
            {
                throw new ArgumentNullException("Identifier");
            }
            Filter filter = Utility.CreateCountFilter(maxItems, skipCount);
            var folderEntity = ConnectService.GetFoldersFromCollection(collectionIdentifier, filter);
            Logger.Debug("GetFolders: End");
            return folderEntity;
        }

        public Folder Update(Folder folderEntity)
        {
            Logger.DebugFormat("Update : Start"); 
            Logger.DebugFormat("Identifier :{0}", folderEntity.CollectionIdentifier);
            // The as cast yields null when the service returns an entity that is not a Folder.
            Folder result = ConnectService.Update(folderEntity) as Folder;
            Logger.DebugFormat("Update : End");
            return result;
        }

        /// <summary>
        /// Accepts any Entity but returns the result as a Folder, or null through the as cast for
        /// any other type. Service exceptions are logged and become CmisBusinessException BE103107.
        /// </summary>
        public Folder Insert(Entity folder)
        {
            Logger.Debug("Insert Folder: Start");
            if (folder == null)
            {
                throw new ArgumentNullException("Folder");
            }
            Folder result = null;
            Logger.DebugFormat("Identifier: {0}",folder.Identifier);
            Logger.DebugFormat("ExternalID: {0}",folder.ExternalId);
            try
            {
                result = ConnectService.Insert(folder) as Folder;
                
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw new CmisBusinessException("BE103107", new object[] { ex.Message });
            }
            Logger.Debug("Insert Folder: End");
            return result;
        }
        #endregion
        
    }
}
