/*
 * Defines the multi-filing contract (adding, listing unfiled and removing folder membership) and
 * loads its implementations from the 'MultiFilingProvider' configuration section.
 * MultiFilingProviderManager's static constructor instantiates the configured providers and
 * freezes the collection. It then publishes the one named by 'default' as Provider;
 * DornenoMultiFilingProvider is one class that can be configured this way. Any failure during this
 * setup makes the type initializer throw, so every later access to the manager fails as well.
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
    public abstract class MultiFilingProviderBase : ProviderBase
    {
        public abstract void AddObjectToFolder(string repositoryId, string objectId, string folderId, bool allVersions);

        public abstract CmisObjectList GetUnfiled(string repositoryId);

        public abstract void RemoveObjectFromFolder(string repositoryId, string objectId, string folderId);
    }

    public class MultiFilingProviderCollection : ProviderCollection
    {
        /// <summary>
        /// A typed view over the base collection; looking up an unregistered name returns null.
        /// </summary>
        public new MultiFilingProviderBase this[string name] => (MultiFilingProviderBase)base[name];
    }

    public class MultiFilingProviderConfiguration : ConfigurationSection
    {
        [ConfigurationProperty("providers")]
        public ProviderSettingsCollection Providers => (ProviderSettingsCollection)this["providers"];

        /// <summary>
        /// Falls back to a provider named SampleMultiFilingProvider when the configuration names
        /// none.
        /// </summary>
        [ConfigurationProperty("default", DefaultValue = "SampleMultiFilingProvider")]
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

    public static class MultiFilingProviderManager
    {
        static MultiFilingProviderManager()
        {
            Initialize();
        }

        private static void Initialize()
        {
            MultiFilingProviderConfiguration section;

            // Get the configuration data
            section = (MultiFilingProviderConfiguration)System.Configuration.ConfigurationManager.GetSection("MultiFilingProvider");
            // A missing section is detected before any provider is built, so an absent section and
            // a bad provider entry produce the same ConfigurationErrorsException text.
            if (section == null)
            {
                throw new ConfigurationErrorsException("MultifilingProvider configuration section is not set correctly.");
            }

            // Instantiate the provider
            providers = new MultiFilingProviderCollection();
            try
            {
                // Every entry must name a type deriving from MultiFilingProviderBase. Any
                // exception from instantiation is replaced, so the underlying cause is not kept.
                ProvidersHelper.InstantiateProviders(section.Providers, providers, typeof(MultiFilingProviderBase));
            }
            catch (System.Exception)
            {
                throw new ConfigurationErrorsException("MultifilingProvider configuration section is not set correctly.");
            }

            // Once read-only, the collection rejects changes for as long as the type is loaded.
            providers.SetReadOnly();

            // section.Default must match a name in the providers list exactly as registered;
            // otherwise the result is null and the exception message is 'defaultProvider'.
            defaultProvider = providers[section.Default];
            if (defaultProvider == null)
            {
                throw new System.Exception("defaultProvider");
            }
        }

        public static MultiFilingProviderBase Provider => defaultProvider;

        public static MultiFilingProviderCollection Providers => providers;
        private static MultiFilingProviderBase defaultProvider;
        private static MultiFilingProviderCollection providers;
    }
}
