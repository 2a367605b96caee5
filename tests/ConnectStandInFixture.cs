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

        public ConnectStandInFixture()
        {
            // Mono's HttpRuntime, first used by the document cache, puts its web configuration system in place of the
            // tests' app.config: start it here and keep the app.config settings.
            FieldInfo configSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
            object appConfig = configSystem?.GetValue(null);
            HttpRuntime.Cache.Get(string.Empty);
            configSystem?.SetValue(null, appConfig);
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
