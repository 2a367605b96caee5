using System;
using System.ServiceModel;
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
