using System;
using System.Configuration;
using System.Reflection;
using System.ServiceModel;
using System.Web;
using Dorneno.Integrations.Configuration;
using Stubs.Connect;
using Xunit;

namespace Dorneno.Integrations.CMIS.Tests
{
    /// <summary>
    /// The Connect stand-in with its seed data, on the port of the tests' ConnectUrl, shared by the tests of the collection.
    /// </summary>
    public class ConnectStandInFixture : IDisposable
    {
        private readonly ServiceHost host = ConnectStandIn.Start(new Uri(AppSettingManager.GetStringValue("ConnectUrl")).Port);

        /// <summary>
        /// Mono's HttpRuntime (the document cache) swaps in its web configuration system, which outside a web host reads
        /// machine.config only: the tests' settings are put back after it has started.
        /// </summary>
        public ConnectStandInFixture()
        {
            var configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object settings = configSystem.GetValue(null);
            HttpRuntime.Cache.Remove(string.Empty);
            configSystem.SetValue(null, settings);
        }

        public void Dispose()
        {
            host.Close();
        }
    }

    [CollectionDefinition("Connect stand-in")]
    public class ConnectStandInCollection : ICollectionFixture<ConnectStandInFixture>
    {
    }
}
