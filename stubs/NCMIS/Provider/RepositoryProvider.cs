// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
using NCMIS.ObjectModel.MetaData;
using NCMIS.Produce;
using System.Configuration;
using System.Configuration.Provider;
using System.Web.Configuration;

namespace NCMIS.Provider
{
    public abstract class RepositoryProviderBase : ProviderBase
    {
        public abstract RepositoryEntry[] GetRepositories();

        public abstract RepositoryEntry GetRepository(string repositoryId);

        public abstract RepositoryInfo GetRepositoryInfo(string repositoryId);

        public abstract TypeDefinitionList GetTypeChildren(string repositoryId, string typeId, bool includePropertyDefinitions, int? maxItems, int skipCount);

        public abstract TypeDefinition GetTypeDefinition(string repositoryId, string typeId);
    }

    public class RepositoryProviderCollection : ProviderCollection
    {
        public new RepositoryProviderBase this[string name] => (RepositoryProviderBase)base[name];
    }

    public class RepositoryProviderConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers => (ProviderSettingsCollection)this["providers"];

        [ConfigurationProperty("default", DefaultValue = "SampleRepositoryProvider")]
        public string Default
        {
            get
            {
                return (string)this["default"];
            }
            set
            {
                this["default"] = value;
            }
        }
    }

    public static class RepositoryProviderManager
    {
        static RepositoryProviderManager()
        {
            Initialize();
        }

        private static void Initialize()
        {
            RepositoryProviderConfiguration section;

            // Get the configuration data
            section = (RepositoryProviderConfiguration)System.Configuration.ConfigurationManager.GetSection("RepositoryProvider");
            if (section == null)
            {
                throw new ConfigurationErrorsException("RepositoryProvider configuration section is not set correctly.");
            }

            // Instantiate the provider
            providers = new RepositoryProviderCollection();
            try
            {
                ProvidersHelper.InstantiateProviders(section.Providers, providers, typeof(RepositoryProviderBase));
            }
            catch (System.Exception)
            {
                throw new ConfigurationErrorsException("RepositoryProvider configuration section is not set correctly.");
            }

            providers.SetReadOnly();

            defaultProvider = providers[section.Default];
            if (defaultProvider == null)
            {
                throw new System.Exception("defaultProvider");
            }
        }

        public static RepositoryProviderBase Provider => defaultProvider;

        public static RepositoryProviderCollection Providers => providers;
        private static RepositoryProviderBase defaultProvider;
        private static RepositoryProviderCollection providers;
    }
}
