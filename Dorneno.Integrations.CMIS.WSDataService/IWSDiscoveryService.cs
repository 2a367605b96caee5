namespace Dorneno.Integrations.CMIS.WSDataService
{
    using CMISSVC = Dorneno.Integrations.CMIS.CMISSVCLibrary;
    /// <summary>
    /// IWSDiscoveryService
    /// </summary>
    public interface IWSDiscoveryService
    {
        #region Query

        /// <summary>
        /// Query is used to search for CMIS objects using the Query Language (CMIS 
        /// Query Language) Within the CMIS domain model
        /// 
        /// Returns a list of objects of the object-type (base objects) specified in the
        /// query and a set of meta-data for each object.
        /// </summary>
        /// <param name="repositoryId">The repository id.</param>
        /// <param name="statement">The statement.</param>
        /// <param name="maxItems">The max items.</param>
        /// <param name="skipCount">The skip count.</param>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        CMISSVC.cmisObjectListType Query(
            string repositoryId,
            string statement,
            string maxItems,
            string skipCount,
            CMISSVC.cmisExtensionType extension);

        #endregion Query

        #region GetContentChanges

        /// <summary>
        /// Gets the content changes.
        /// </summary>
        /// <param name="repositoryId">The repository id.</param>
        /// <param name="changeLogToken">The change log token (INOUT).</param>
        /// <param name="maxItems">The max items.</param>
        /// <returns></returns>
        CMISSVC.cmisObjectListType GetContentChanges(string repositoryId, ref string changeLogToken, string maxItems);

        #endregion GetContentChanges
    }
}
