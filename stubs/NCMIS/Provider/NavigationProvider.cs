// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
using System.Configuration;
using System.Configuration.Provider;
using System.Web.Configuration;

namespace NCMIS.Provider
{
    public class NavigationProviderCollection : ProviderCollection
    {
        public new NavigationProviderBase this[string name] => (NavigationProviderBase)base[name];
    }

    public class NavigationProviderConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers => (ProviderSettingsCollection)this["providers"];

        [ConfigurationProperty("default", DefaultValue = "SampleNavigationProvider")]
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

    public static class NavigationProviderManager
    {
        static NavigationProviderManager()
        {
            Initialize();
        }

        private static void Initialize()
        {
            NavigationProviderConfiguration section;

            // Get the configuration data
            section = (NavigationProviderConfiguration)System.Configuration.ConfigurationManager.GetSection("NavigationProvider");
            if (section == null)
            {
                throw new ConfigurationErrorsException("NavigationProvider configuration section is not set correctly.");
            }

            // Instantiate the provider
            providers = new NavigationProviderCollection();
            try
            {
                ProvidersHelper.InstantiateProviders(section.Providers, providers, typeof(NavigationProviderBase));
            }
            catch (System.Exception)
            {
                throw new ConfigurationErrorsException("NavigationProvider configuration section is not set correctly.");
            }

            providers.SetReadOnly();

            defaultProvider = providers[section.Default];
            if (defaultProvider == null)
            {
                throw new System.Exception("defaultProvider");
            }
        }

        public static NavigationProviderBase Provider => defaultProvider;

        public static NavigationProviderCollection Providers => providers;
        private static NavigationProviderBase defaultProvider;
        private static NavigationProviderCollection providers;
    }
}
