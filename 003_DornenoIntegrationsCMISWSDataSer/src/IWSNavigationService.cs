namespace Dorneno.Integrations.CMIS.WSDataService
{
    using CMISSVC = Dorneno.Integrations.CMIS.CMISSVCLibrary;
    /// <summary>
    /// Implementation of the CMIS Navigation Service operations
    /// </summary>
    public interface IWSNavigationService
    {
        #region GetDescendants

        CMISSVC.cmisObjectInFolderContainerType[] GetDescendants(
                 string folderId,
                 string depth,
                 string filter,
                 bool? includeAllowableActions,
                 bool includeAllowableActionsSpecified,
                 CMISSVC.enumIncludeRelationships? includeRelationships,
                 bool includeRelationshipsSpecified,
                 string renditionFilter,
                 bool? includePathSegment,
                 bool includePathSegmentSpecified,
                 CMISSVC.cmisExtensionType extension);

        #endregion GetDescendants

        #region GetChildren

        CMISSVC.cmisObjectInFolderListType GetChildren(
            string folderId,
             string filter,
             string maxItems,
             string skipCount);

        #endregion GetChildren

        #region GetFolderParent

        CMISSVC.cmisObjectType GetFolderParent(
            string folderId,
            string filter,
            CMISSVC.cmisExtensionType extension);
            
        
        #endregion GetFolderParent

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

        #region GetCheckedOutDocs

        CMISSVC.cmisObjectListType GetCheckedOutDocs(
            string folderId,
             string filter,
             string orderBy,
            bool? includeAllowableActions,
            bool includeAllowableActionsSpecified,
            CMISSVC.enumIncludeRelationships? includeRelationships,
            bool includeRelationshipsSpecified,
            string renditionFilter,
             string maxItems,
             string skipCount,
             CMISSVC.cmisExtensionType extension);

        #endregion GetCheckedOutDocs

        CMISSVC.cmisObjectInFolderContainerType GetFolderTree(string folderId, CMISSVC.cmisObjectType cmisObject = null);

    }
}
