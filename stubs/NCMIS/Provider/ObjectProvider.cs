// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
using NCMIS.AccessControl;
using NCMIS.ObjectModel;
using NCMIS.Produce;
using System.Configuration;
using System.Configuration.Provider;
using System.Web.Configuration;

namespace NCMIS.Provider
{
    public abstract class ObjectProviderBase : ProviderBase
    {
        public abstract CmisObject CreateDocument(string repositoryId, CmisProperties properties, string folderId,
            ContentStream contentStream, VersioningState versioningState, string[] policies, AccessControlList addACEs, AccessControlList removeACEs);

        public abstract string CreateDocumentFromSource(string repositoryId, string sourceId, CmisProperties properties, string folderId,
            VersioningState? versioningState, string[] policies, AccessControlList addACEs, AccessControlList removeACEs);

        public abstract CmisObject CreateFolder(string repositoryId, CmisProperties properties, string folderId, string[] policies, AccessControlList addACEs, AccessControlList removeACEs);

        public abstract string CreateRelationship(string repositoryId, CmisProperties properties, string[] policies, AccessControlList addACEs, AccessControlList removeACEs);

        public abstract CmisObject GetObject(string repositoryId, string objectId, string filter, bool includeAllowableActions,
            IncludeRelationships includeRelationships, string renditionFilter, bool includePolicyIds, bool includeAcl);

        public abstract CmisObject GetObjectByPath(string repositoryId, string path, string filter, bool? includeAllowableActions,
            IncludeRelationships? includeRelationships,
            string renditionFilter, bool? includePolicyIds, bool? includeACL);

        public abstract ContentStream GetContentStream(string repositoryId, string objectId, string streamId);

        public abstract TokenedCmisObjectId UpdateProperties(string repositoryId, string objectId, CmisProperties properties, string changeToken);

        public abstract void DeleteObject(string repositoryId, string objectId, bool allVersions);

        public abstract TokenedDocumentId SetContentStream(string repositoryId, string documentId, ContentStream contentStream,
            bool? overwriteFlag, string changeToken);
    }

    public class ObjectProviderCollection : ProviderCollection
    {
        public new ObjectProviderBase this[string name] => (ObjectProviderBase)base[name];
    }

    public class ObjectProviderConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers => (ProviderSettingsCollection)this["providers"];

        [ConfigurationProperty("default", DefaultValue = "SampleObjectProvider")]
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

    public static class ObjectProviderManager
    {
        static ObjectProviderManager()
        {
            Initialize();
        }

        private static void Initialize()
        {
            ObjectProviderConfiguration section;

            // Get the configuration data
            section = (ObjectProviderConfiguration)System.Configuration.ConfigurationManager.GetSection("ObjectProvider");
            if (section == null)
            {
                throw new ConfigurationErrorsException("ObjectProvider configuration section is not set correctly.");
            }

            // Instantiate the provider
            providers = new ObjectProviderCollection();
            try
            {
                ProvidersHelper.InstantiateProviders(section.Providers, providers, typeof(ObjectProviderBase));
            }
            catch (System.Exception)
            {
                throw new ConfigurationErrorsException("ObjectProvider configuration section is not set correctly.");
            }

            providers.SetReadOnly();

            defaultProvider = providers[section.Default];
            if (defaultProvider == null)
            {
                throw new System.Exception("defaultProvider");
            }
        }

        public static ObjectProviderBase Provider => defaultProvider;

        public static ObjectProviderCollection Providers => providers;
        private static ObjectProviderBase defaultProvider;
        private static ObjectProviderCollection providers;
    }
}
