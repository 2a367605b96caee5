/*
 * Declares a source of CMIS web service clients: multi-filing, discovery, versioning and
 * authentication services are properties taking no repository id, while repository, object and
 * navigation services are fetched by repository id.
 */
using Dorneno.Integrations.CMIS.CMISWSLibrary;
using Dorneno.Integrations.CMIS.Repositories;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    public interface IWSServiceFactory
    {
        IWSMultiFilingService WSMultiFilingService { get; }
        IWSDiscoveryService WSDiscoveryService { get; }
        IWSVersioningService WSVersioningService { get; }
        IWSAuthenticationService WSAuthenticationService { get; }

        IWSRepositoryService[] GetWSRepositoryServices();
        IWSRepositoryService GetWSRepositoryService(string repositoryId);
        IWSObjectService GetWSObjectService(string repositoryId);
        IWSNavigationService GetWSNavigationService(string repositoryId);
    }
}
