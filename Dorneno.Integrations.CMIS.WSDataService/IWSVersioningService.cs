/*
 * Declares versioning calls against a repository: checking out, cancelling or completing a
 * checkout with new properties and content, and reading an object's latest version or all its
 * versions.
 */
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Dtos;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    public interface IWSVersioningService
    {
        /// <summary>
        /// Passing objectId and extension by ref lets the call overwrite the caller's variables.
        /// </summary>
        bool CheckOut(string repositoryId, ref string objectId, ref cmisExtensionType extension);

        void CancelCheckOut(string repositoryId, string objectId, ref cmisExtensionType extension);

        void CheckIn(string repositoryId, ref string objectId, cmisPropertiesType properties, cmisContentStreamType contentStream);

        cmisObjectType GetObjectOfLatestVersion(string repositoryId, string objectId);

        cmisPropertiesType GetPropertiesOfLatestVersion(string repositoryId, string objectId);

        cmisObjectType[] GetAllVersions(string repositoryId, string objectId);
    }
}
