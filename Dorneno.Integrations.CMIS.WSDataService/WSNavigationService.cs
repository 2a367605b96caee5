using System.Collections.Generic;
using System.Linq;
using log4net;
using BusinessExceptions;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.CMIS.Extension;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// This class provides services in navigation area
    /// </summary>
    public abstract class WSNavigationService : IWSNavigationService
    {
        //create obj for logger 
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSNavigationService));

        protected IRepositoryFactory RepositoryFactory { get; private set; }
        
        protected IWSObjectService ObjectService { get; private set; }
        
        public WSNavigationService(IRepositoryFactory repositoryFactory, IWSObjectService objectService)
        {
            this.RepositoryFactory = repositoryFactory;
            this.ObjectService = objectService;
}

        public abstract cmisObjectInFolderListType GetChildren(string folderId, string filter, string maxItems, string skipCount);
        
        /// <summary>
        /// get the folder tree from dccwcf.
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="cmisObject"></param>
        /// <returns></returns>
        public abstract cmisObjectInFolderContainerType GetFolderTree(string folderId, cmisObjectType cmisObject = null);
        
        public abstract cmisObjectParentsType[] GetObjectParents(string objectId, string filter);

        /// <summary>
        /// get the folder tree
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="depth"></param>
        /// <param name="filter"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public cmisObjectInFolderContainerType[] GetFolderTree(string folderId, string depth, string filter, cmisExtensionType extension)
        {
            var containerTypes = new List<cmisObjectInFolderContainerType> { GetFolderTree(folderId) };

            return containerTypes.ToArray();
        }
    }
}
