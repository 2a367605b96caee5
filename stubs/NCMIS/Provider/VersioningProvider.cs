// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
using NCMIS.AccessControl;
using NCMIS.ObjectModel;
using NCMIS.Produce;
using System.Configuration;
using System.Configuration.Provider;
using System.Web.Configuration;

namespace NCMIS.Provider
{
    public abstract class VersioningProviderBase : ProviderBase
    {
        public abstract CopyFlaggedDocumentId CheckOut(string repositoryId, string documentId);

        public abstract void CancelCheckOut(string repositoryId, string documentId);

        public abstract string CheckIn(string repositoryId, string documentId, bool? major, CmisProperties properties, ContentStream contentStream,
            string checkinComment, string[] policies, AccessControlList addACEs, AccessControlList removeACEs);

        public abstract CmisObject GetObjectOfLatestVersion(string repositoryId, string objectId, bool major, string filter, bool includeAllowableActions,
            IncludeRelationships includeRelationships, string renditionFilter, bool includePolicyIds, bool includeAcl);

        public abstract CmisProperties GetPropertiesOfLatestVersion(string repositoryId, string objectId, bool major, string filter);

        public abstract CmisObject[] GetAllVersions(string repositoryId, string objectId, string filter, bool includeAllowableActions);
    }

    public class VersioningProviderCollection : ProviderCollection
    {
        public new VersioningProviderBase this[string name] => (VersioningProviderBase)base[name];
    }

    public class VersioningProviderConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers => (ProviderSettingsCollection)this["providers"];

        [ConfigurationProperty("default", DefaultValue = "SampleVersioningProvider")]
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

    public static class VersioningProviderManager
    {
        static VersioningProviderManager()
        {
            Initialize();
        }

        private static void Initialize()
        {
            VersioningProviderConfiguration section;

            // Get the configuration data
            section = (VersioningProviderConfiguration)System.Configuration.ConfigurationManager.GetSection("VersioningProvider");
            if (section == null)
            {
                throw new ConfigurationErrorsException("VersioningProvider configuration section is not set correctly.");
            }

            // Instantiate the provider
            providers = new VersioningProviderCollection();
            try
            {
                ProvidersHelper.InstantiateProviders(section.Providers, providers, typeof(VersioningProviderBase));
            }
            catch (System.Exception)
            {
                throw new ConfigurationErrorsException("VersioningProvider configuration section is not set correctly.");
            }

            providers.SetReadOnly();

            defaultProvider = providers[section.Default];
            if (defaultProvider == null)
            {
                throw new System.Exception("defaultProvider");
            }
        }

        public static VersioningProviderBase Provider => defaultProvider;

        public static VersioningProviderCollection Providers => providers;
        private static VersioningProviderBase defaultProvider;
        private static VersioningProviderCollection providers;
    }
}
