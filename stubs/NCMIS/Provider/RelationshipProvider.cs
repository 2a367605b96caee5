// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
using NCMIS.ObjectModel;
using NCMIS.Produce;
using System.Configuration;
using System.Configuration.Provider;
using System.Web.Configuration;

namespace NCMIS.Provider
{
    public abstract class RelationshipProviderBase : ProviderBase
    {
        public abstract CmisObjectList GetObjectRelationships(string repositoryId, string objectId, bool includeSubRelationshipTypes, RelationshipDirection relationshipDirection, string typeId,
            string filter, bool includeAllowableActions, int? maxItems, int skipCount);
    }

    public class RelationshipProviderCollection : ProviderCollection
    {
        public new RelationshipProviderBase this[string name] => (RelationshipProviderBase)base[name];
    }

    public class RelationshipProviderConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers => (ProviderSettingsCollection)this["providers"];

        [ConfigurationProperty("default", DefaultValue = "SampleRelationshipProvider")]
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

    public static class RelationshipProviderManager
    {
        static RelationshipProviderManager()
        {
            Initialize();
        }

        private static void Initialize()
        {
            RelationshipProviderConfiguration section;

            // Get the configuration data
            section = (RelationshipProviderConfiguration)System.Configuration.ConfigurationManager.GetSection("RelationshipProvider");
            if (section == null)
            {
                throw new ConfigurationErrorsException("RelationshipProvider configuration section is not set correctly.");
            }

            // Instantiate the provider
            providers = new RelationshipProviderCollection();
            try
            {
                ProvidersHelper.InstantiateProviders(section.Providers, providers, typeof(RelationshipProviderBase));
            }
            catch (System.Exception)
            {
                throw new ConfigurationErrorsException("RelationshipProvider configuration section is not set correctly.");
            }

            providers.SetReadOnly();

            defaultProvider = providers[section.Default];
            if (defaultProvider == null)
            {
                throw new System.Exception("defaultProvider");
            }
        }

        public static RelationshipProviderBase Provider => defaultProvider;

        public static RelationshipProviderCollection Providers => providers;
        private static RelationshipProviderBase defaultProvider;
        private static RelationshipProviderCollection providers;
    }
}
