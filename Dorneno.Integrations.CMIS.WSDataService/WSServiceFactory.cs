/*
 * Hands out the CMIS web-service implementations. Each one is created on first request and reused
 * for the life of this factory. Services come in a default flavour and a Zsdms flavour, and each
 * default object is built around its Zsdms counterpart, so asking for a default service also
 * builds the Zsdms services it depends on. The three lookups by repository id validate the id,
 * return the default flavour only for "defaultRepository" and the Zsdms flavour for any other
 * valid id, and write the id into the shared Extension.Global.RepositoryId. The remaining services
 * are single instances built on the repository factory alone.
 */
using Dorneno.Integrations.CMIS.Repositories;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    public class WSServiceFactory : IWSServiceFactory
    {
        /// <summary>
        /// Cached instances behind the lazy properties below; each stays null until its property is
        /// first read.
        /// </summary>
        private IWSRepositoryService zsdmsRepositoryService;
        private IWSRepositoryService defaultRepositoryService;
        private IWSNavigationService zsdmsNavigationService;
        private IWSNavigationService defaultNavigationService;
        /// <summary>
        /// Passed to every service this factory constructs, so all of them share one repository
        /// factory.
        /// </summary>
        private readonly IRepositoryFactory repositoryFactory;
        private IWSObjectService zsdmsObjectService;
        private IWSObjectService defaultObjectService;
        private IWSMultiFilingService multiFilingService;
        private IWSDiscoveryService discoveryService;
        private IWSVersioningService versioningService;
        private IWSAuthenticationService authenticationService;
        private IWSDocumentService documentService;

        public WSServiceFactory(IRepositoryFactory repositoryFactory)
        {
            this.repositoryFactory = repositoryFactory;
        }

        private IWSRepositoryService WSZsdmsRepositoryService
        {
            get { return zsdmsRepositoryService ?? (zsdmsRepositoryService = new WSZsdmsRepositoryService()); }
        }

        private IWSRepositoryService WSDefaultRepositoryService
        {
            // The default repository service wraps the Zsdms one, so reading this property also
            // creates the Zsdms instance if it does not exist yet.
            get { return defaultRepositoryService ?? (defaultRepositoryService = new WSDefaultRepositoryService(WSZsdmsRepositoryService)); }
        }

        /// <summary>
        /// Gets the ws repository services
        /// </summary>
        /// <returns></returns>
        public IWSRepositoryService[] GetWSRepositoryServices()
        {
            // Returns both repository services, Zsdms first; unlike GetWSRepositoryService it
            // neither validates an id nor writes Extension.Global.RepositoryId.
            return new[] { WSZsdmsRepositoryService, WSDefaultRepositoryService };
        }

        public IWSRepositoryService GetWSRepositoryService(string repositoryId)
        {
            WSMessageValidator.ValidateRepositoryId(repositoryId);

            IWSRepositoryService repoService;
            // Ordinal, case-sensitive match: "DefaultRepository" or any other id that passes
            // validation gets the Zsdms service.
            if (repositoryId == "defaultRepository")
            {
                repoService = WSDefaultRepositoryService;
            }
            else
            {
                repoService = WSZsdmsRepositoryService;
            }
            // Written on every successful lookup, replacing the id left by the previous call to
            // any of the three lookup methods.
            Extension.Global.RepositoryId = repositoryId;
            return repoService;
        }

        private IWSNavigationService WSZsdmsNavigationService
        {
            get
            {
                return zsdmsNavigationService ?? (zsdmsNavigationService =
                           new WSZsdmsNavigationService(repositoryFactory, WSZsdmsObjectService, WSDocumentService));
            }
        }

        private IWSNavigationService WSDefaultNavigationService
        {
            get
            {
                // Building the default navigation service pulls in its whole dependency chain: a
                // first call with "defaultRepository" constructs both repository services, both
                // object services, the document service and both navigation services.
                return defaultNavigationService ?? (defaultNavigationService =
                           new WSDefaultNavigationService(repositoryFactory, WSDefaultObjectService, WSZsdmsNavigationService, WSDocumentService));
            }
        }

        public IWSNavigationService GetWSNavigationService(string repositoryId)
        {
            WSMessageValidator.ValidateRepositoryId(repositoryId);
            IWSNavigationService navigationSvc;
            if (repositoryId == "defaultRepository")
            {
                navigationSvc = WSDefaultNavigationService;
            }
            else
            {
                navigationSvc = WSZsdmsNavigationService;
            }
            Extension.Global.RepositoryId = repositoryId;
            return navigationSvc;
        }

        private IWSObjectService WSZsdmsObjectService
        {
            get { return zsdmsObjectService ?? (zsdmsObjectService = new WSZsdmsObjectService(repositoryFactory, WSZsdmsRepositoryService, WSDocumentService)); }
        }

        private IWSObjectService WSDefaultObjectService
        {
            // The default object service receives the default repository service and the Zsdms
            // object service, and both object flavours share one document service instance.
            get { return defaultObjectService ?? (defaultObjectService = new WSDefaultObjectService(repositoryFactory, WSDefaultRepositoryService, WSZsdmsObjectService, WSDocumentService)); }
        }

        public IWSObjectService GetWSObjectService(string repositoryId)
        {
            WSMessageValidator.ValidateRepositoryId(repositoryId);
            IWSObjectService objectService;
            if (repositoryId == "defaultRepository")
            {
                objectService = WSDefaultObjectService;
            }
            else
            {
                objectService = WSZsdmsObjectService;
            }
            Extension.Global.RepositoryId = repositoryId;
            return objectService;
        }

        /// <summary>
        /// These services depend only on the repository factory and are not chosen by repository
        /// id, so reading them never touches Extension.Global.RepositoryId.
        /// </summary>
        public IWSMultiFilingService WSMultiFilingService
        {
            get { return multiFilingService ?? (multiFilingService = new WSMultiFilingService(repositoryFactory)); }
        }

        public IWSDiscoveryService WSDiscoveryService
        {
            get { return discoveryService ?? (discoveryService = new WSDiscoveryService(repositoryFactory)); }
        }

        public IWSVersioningService WSVersioningService
        {
            get { return versioningService ?? (versioningService = new WSVersioningService(repositoryFactory)); }
        }

        public IWSAuthenticationService WSAuthenticationService
        {
            get { return authenticationService ?? (authenticationService = new WSAuthenticationService(repositoryFactory)); }
        }

        public IWSDocumentService WSDocumentService
        {
            // One instance is shared by the object and navigation services built above and by any
            // direct caller of this property.
            get { return documentService ?? (documentService = new WSDocumentService(repositoryFactory)); }
        }
    }
}
