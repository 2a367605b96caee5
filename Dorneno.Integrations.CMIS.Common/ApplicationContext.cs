/*
 * Builds the chain of services for one entity-service setting: a connect service from the shared
 * factory, a repository factory whose context holds that service, and a web-service factory over
 * those repositories. The constructor initializes configuration and then builds the chain. The
 * WSServices getter rebuilds the chain from the stored setting when its factory is null.
 */
using System;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.CMIS.WSDataService;
using log4net;
using Dorneno.Integrations.DornenoConnect;
using static Dorneno.Integrations.Configuration.AppSettingManager;

namespace Dorneno.Integrations.CMIS.Common
{

    public interface IApplicationContext
    {
        IWSServiceFactory WSServices { get; }
    }

    public class ApplicationContext : IApplicationContext
    {
        private IWSServiceFactory wsservices;

        private readonly string userName;

        private readonly string password;
        private IRepositoryFactory repositoryFactory;
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ApplicationContext));
        private EntityServiceSetting setting;
        /// <summary>
        /// Starts at construction time and is reset to the current time on each WSServices read.
        /// </summary>
        private DateTime lastRetrievalDate = DateTime.Now;

        public ApplicationContext(EntityServiceSetting setting)
        {
            this.setting = setting;
            ConfigurationSettingManager.Initialize();
            InitializeServices(setting);
        }

        private IConnectEntityService ConnectService { get;  set; }

        public IWSServiceFactory WSServices
        {
            get
            {
                if (wsservices == null)
                {
                    // Rebuilds the whole chain, including a new connect service, from the setting
                    // captured at construction.
                    InitializeServices(setting);
                }

                lastRetrievalDate = DateTime.Now;
                return wsservices;
            }

        }

        /// <summary>
        /// The steps must run in this order. The repository context takes ConnectService when it is
        /// built, and the web-service factory wraps repositoryFactory, so either step run early
        /// would receive null.
        /// </summary>
        private void InitializeServices(EntityServiceSetting setting)
        {
            InitializeConnectService(setting);
            InitializeDataServiceContext();
            wsservices = new WSServiceFactory(repositoryFactory);
        }

        private void InitializeConnectService(EntityServiceSetting setting)
        {
            Logger.Debug("InitializeConnectService: Start");
            ConnectService = ConnectEntityServiceFactory.Instance.Create(setting);
            Logger.Debug("InitializeConnectService: End");

        }

        private void InitializeDataServiceContext()
        {
            Logger.Debug("InitializeDataServiceContext: Start");
            repositoryFactory = new RepositoryFactory(new RepositoryContext()
            {
                ConnectService = ConnectService
            });
            Logger.Debug("InitializeDataServiceContext: End");
        }
    }
}
