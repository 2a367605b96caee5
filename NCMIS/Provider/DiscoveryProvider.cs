/*
 * Defines the discovery contract (query and content changes) and loads its implementations from
 * the 'DiscoveryProvider' configuration section. On first use of DiscoveryProviderManager, its
 * static constructor builds the provider collection from the section and makes it read-only. It
 * then resolves the default provider by name. A missing section, a provider that cannot be
 * instantiated or an unknown default name makes the type initializer fail, which the caller sees
 * as a TypeInitializationException.
 */
using NCMIS;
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
    public abstract class DiscoveryProviderBase : ProviderBase
    {
        /// <summary>
        /// maxItems and skipCount arrive as strings in both methods, so implementations must parse
        /// them and handle null or non-numeric text.
        /// </summary>
        public abstract CmisObjectList Query(string repositoryId, string statement, bool searchAllVersions, bool includeAllowableActions, IncludeRelationships includeRelationships, string renditionFilter, string maxItems, string skipCount);

        public abstract TokenedCmisObjectList GetContentChanges(string repositoryId, string changeToken, bool includeProperties, bool includePolicyIds, string filter, bool includeAcl, string maxItems);
    }

    public class DiscoveryProviderCollection : ProviderCollection
    {
        /// <summary>
        /// Casts the base lookup to DiscoveryProviderBase; an unknown name returns null rather than
        /// throwing.
        /// </summary>
        public new DiscoveryProviderBase this[string name] => (DiscoveryProviderBase)base[name];
    }

    public class DiscoveryProviderConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers => (ProviderSettingsCollection)this["providers"];

        /// <summary>
        /// With no 'default' attribute, the manager looks for a provider named
        /// SampleDiscoveryProvider.
        /// </summary>
        [ConfigurationProperty("default", DefaultValue = "SampleDiscoveryProvider")]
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

    public static class DiscoveryProviderManager
    {
        static DiscoveryProviderManager()
        {
            Initialize();
        }

        private static void Initialize()
        {
            DiscoveryProviderConfiguration section;

            // Get the configuration data
            section = (DiscoveryProviderConfiguration)System.Configuration.ConfigurationManager.GetSection("DiscoveryProvider");
            if (section == null)
            {
                throw new ConfigurationErrorsException("DiscoveryProvider configuration section is not set correctly.");
            }

            // Instantiate the provider
            providers = new DiscoveryProviderCollection();
            try
            {
                // Types that do not derive from DiscoveryProviderBase fail here. Every failure is
                // reported with the missing-section message, and the inner exception is dropped.
                ProvidersHelper.InstantiateProviders(section.Providers, providers, typeof(DiscoveryProviderBase));
            }
            catch (System.Exception)
            {
                throw new ConfigurationErrorsException("DiscoveryProvider configuration section is not set correctly.");
            }

            // Freezing the collection keeps Providers fixed once startup is complete.
            providers.SetReadOnly();

            // If no provider has the configured name, the indexer gives null and initialization
            // throws with the message 'defaultProvider'.
            defaultProvider = providers[section.Default];
            if (defaultProvider == null)
            {
                throw new System.Exception("defaultProvider");
            }
        }

        public static DiscoveryProviderBase Provider => defaultProvider;

        public static DiscoveryProviderCollection Providers => providers;
        private static DiscoveryProviderBase defaultProvider;
        private static DiscoveryProviderCollection providers;
    }
}
