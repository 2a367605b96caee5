// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
using NCMIS.ObjectModel;
using System.Configuration;
using System.Configuration.Provider;
using System.Web.Configuration;

namespace NCMIS.Provider
{
    public abstract class PolicyProviderBase : ProviderBase
    {
        public abstract void ApplyPolicy(string repositoryId, string policyId, string objectId);

        public abstract void RemovePolicy(string repositoryId, string policyId, string objectId);

        public abstract CmisObjects GetAppliedPolicies(string repositoryId, string objectId, string filter);
    }

    public class PolicyProviderCollection : ProviderCollection
    {
        public new PolicyProviderBase this[string name] => (PolicyProviderBase)base[name];
    }

    public class PolicyProviderConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers => (ProviderSettingsCollection)this["providers"];

        [ConfigurationProperty("default", DefaultValue = "SamplePolicyProvider")]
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

    public static class PolicyProviderManager
    {
        static PolicyProviderManager()
        {
            Initialize();
        }

        private static void Initialize()
        {
            PolicyProviderConfiguration section;

            // Get the configuration data
            section = (PolicyProviderConfiguration)System.Configuration.ConfigurationManager.GetSection("PolicyProvider");
            if (section == null)
            {
                throw new ConfigurationErrorsException("PolicyProvider configuration section is not set correctly.");
            }

            // Instantiate the provider
            providers = new PolicyProviderCollection();
            try
            {
                ProvidersHelper.InstantiateProviders(section.Providers, providers, typeof(PolicyProviderBase));
            }
            catch (System.Exception)
            {
                throw new ConfigurationErrorsException("PolicyProvider configuration section is not set correctly.");
            }

            providers.SetReadOnly();

            defaultProvider = providers[section.Default];
            if (defaultProvider == null)
            {
                throw new System.Exception("defaultProvider");
            }
        }

        public static PolicyProviderBase Provider => defaultProvider;

        public static PolicyProviderCollection Providers => providers;
        private static PolicyProviderBase defaultProvider;
        private static PolicyProviderCollection providers;
    }
}
