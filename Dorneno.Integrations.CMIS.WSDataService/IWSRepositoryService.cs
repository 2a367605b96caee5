using System.Collections.Generic;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    using CMISSVC = Dorneno.Integrations.CMIS.CMISSVCLibrary;
    /// <summary>
    /// IWSRepositoryService
    /// </summary>
    public interface IWSRepositoryService
    {
        #region Interface Functons

        /// <summary>
        /// Gets the repository.
        /// </summary>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        CMISSVC.cmisRepositoryEntryType GetRepository(CMISSVC.cmisExtensionType extension);

        /// <summary>
        /// Gets the repository info.
        /// </summary>
        /// <param name="extension">The extension.</param>
        /// <returns></returns>
        CMISSVC.cmisRepositoryInfoType GetRepositoryInfo(CMISSVC.cmisExtensionType extension);

        /// <summary>
        /// Gets the type children
        /// </summary>
        /// <param name="typeId"></param>
        /// <returns></returns>
        CMISSVC.cmisTypeDefinitionListType GetTypeChildren(string typeId);
        /// <summary>
        /// Gets the type definition.
        /// </summary>
        /// <param name="typeId">The object ID of the requested object.</param>
        /// <param name="extension">There are no extensions defined for GetPropertiesResponse OK.</param>
        /// <returns></returns>
        CMISSVC.cmisTypeDefinitionType GetTypeDefinition(
            string typeId,
            CMISSVC.cmisExtensionType extension);

        IEnumerable<CMISSVC.cmisTypeDefinitionType> GetObjectTypes(); 
        #endregion Interface Functons
    }
}
