/*
 * Provides the CMIS discovery services, query and content-change listing, by overriding
 * DiscoveryProviderBase; both methods ignore their arguments and return null.
 */
using NCMIS.ObjectModel;
using NCMIS.Produce;
using NCMIS.Provider;

namespace Dorneno.Integrations.CMIS.Providers
{
    public class DornenoDiscoveryProvider : DiscoveryProviderBase
    {
        /// <summary>
        /// The paging values maxItems and skipCount arrive as strings, but none of the arguments
        /// are read.
        /// </summary>
        public override CmisObjectList Query(string repositoryId, string statement, bool searchAllVersions, bool includeAllowableActions, IncludeRelationships includeRelationships, string renditionFilter, string maxItems, string skipCount)
        {
            return null;
        }

        /// <summary>
        /// Callers get null rather than a token, so they cannot page on from a change token.
        /// </summary>
        public override TokenedCmisObjectList GetContentChanges(string repositoryId, string changeToken, bool includeProperties, bool includePolicyIds, string filter, bool includeAcl, string maxItems)
        {
            return null;
        }
    }
}
