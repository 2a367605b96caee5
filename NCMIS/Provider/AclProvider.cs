/*
 * Defines the ACL provider contract and loads its implementations from the 'AclProvider'
 * configuration section. The static constructor of AclProviderManager reads the section and
 * instantiates each configured provider as an AclProviderBase. It then freezes the collection and
 * exposes the provider named by 'default' as Provider. Because this runs in a type initializer,
 * any failure surfaces as a TypeInitializationException on first use of the manager.
 */
using NCMIS.AccessControl;
using NCMIS.ObjectModel;
using NCMIS.ObjectModel.MetaData;
using NCMIS.Produce;
using System;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Configuration.Provider;
using System.Runtime.ExceptionServices;
using System.Web.Configuration;

namespace NCMIS.Provider
{
    public abstract class AclProviderBase : ProviderBase
    {
        public abstract Acl GetAcl(string repositoryId, string objectId, bool onlyBasicPermissions);

        public abstract Acl ApplyAcl(string repositoryId, string objectId, AccessControlList addACEs,
            AccessControlList removeACEs, AclPropagation aclPropagation);
    }

    public class AclProviderCollection : ProviderCollection
    {
        /// <summary>
        /// Hides the base indexer to return the typed provider; a name that is not in the
        /// collection gives null.
        /// </summary>
        public new AclProviderBase this[string name] => (AclProviderBase)base[name];
    }

    public class AclProviderConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers => (ProviderSettingsCollection)this["providers"];

        /// <summary>
        /// When the attribute is absent, the manager looks for a provider named SampleAclProvider.
        /// </summary>
        [ConfigurationProperty("default", DefaultValue = "SampleAclProvider")]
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

    public static class AclProviderManager
    {
        static AclProviderManager()
        {
            Initialize();
        }

        private static void Initialize()
        {
            AclProviderConfiguration section;

            // Get the configuration data
            section = (AclProviderConfiguration)System.Configuration.ConfigurationManager.GetSection("AclProvider");
            if (section == null)
            {
                throw new ConfigurationErrorsException("AclProvider configuration section is not set correctly.");
            }

            // Instantiate the provider
            providers = new AclProviderCollection();
            try
            {
                // Each configured type must derive from AclProviderBase. Any exception here
                // becomes the same ConfigurationErrorsException as a missing section, and the
                // original is not kept.
                ProvidersHelper.InstantiateProviders(section.Providers, providers, typeof(AclProviderBase));
            }
            catch (System.Exception)
            {
                throw new ConfigurationErrorsException("AclProvider configuration section is not set correctly.");
            }

            // After this, entries can no longer be added to or removed from Providers.
            providers.SetReadOnly();

            // A default name with no matching provider yields null and stops initialization with
            // the message 'defaultProvider'.
            defaultProvider = providers[section.Default];
            if (defaultProvider == null)
            {
                throw new System.Exception("defaultProvider");
            }
        }

        public static AclProviderBase Provider => defaultProvider;

        public static AclProviderCollection Providers => providers;
        private static AclProviderBase defaultProvider;
        private static AclProviderCollection providers;
    }
}
