/*
 * Declares CMIS navigation reads: a folder's children with paging, folder trees to a given depth,
 * and an object's parents, each optionally narrowed by a property filter.
 */
namespace Dorneno.Integrations.CMIS.WSDataService
{
    using CMISSVC = Dorneno.Integrations.CMIS.CMISSVCLibrary;
    /// <summary>
    /// Implementation of the CMIS Navigation Service operations
    /// </summary>
    public interface IWSNavigationService
    {
        #region GetChildren

        CMISSVC.cmisObjectInFolderListType GetChildren(
            string folderId,
             string filter,
             string maxItems,
             string skipCount);

        #endregion GetChildren

        #region GetFolderTree
        CMISSVC.cmisObjectInFolderContainerType[] GetFolderTree(
            string folderId,
             string depth,
             string filter,
             CMISSVC.cmisExtensionType extension);
        #endregion GetFolderTree

        #region GetObjectParents

        CMISSVC.cmisObjectParentsType[] GetObjectParents(
            string objectId,
             string filter);

        #endregion GetObjectParents

        /// <summary>
        /// This GetFolderTree overload returns one container rather than an array, and takes an
        /// optional already-built cmisObject that defaults to null.
        /// </summary>
        CMISSVC.cmisObjectInFolderContainerType GetFolderTree(string folderId, CMISSVC.cmisObjectType cmisObject = null);

    }
}
