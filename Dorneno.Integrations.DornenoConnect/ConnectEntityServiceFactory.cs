/*
 * Builds WCF clients for the Connect entity service. Create turns an EntityServiceSetting into a
 * client that logs in with HTTP Basic credentials, and returns it typed as IConnectEntityService.
 * The shared Instance holds no state, so every call builds an independent client.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using ConnectWrapper.ConnectEntityService;

namespace Dorneno.Integrations.DornenoConnect
{
    /// <summary>
    /// Creates clients of the Connect entity service.
    /// </summary>
    public class ConnectEntityServiceFactory
    {
        public static ConnectEntityServiceFactory Instance { get; } = new ConnectEntityServiceFactory();

        /// <summary>
        /// A client for the setting's address that logs in with the setting's user and system password (HTTP Basic).
        /// </summary>
        public IConnectEntityService Create(EntityServiceSetting setting)
        {
            // Raising the message size, buffer size and reader quotas to their maximums stops
            // large entity replies from being rejected at WCF's much smaller default limits.
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;

            var client = new ConnectEntityServiceClient(binding, new EndpointAddress(setting.ConnectUrl));
            client.ClientCredentials.UserName.UserName = setting.User;
            client.ClientCredentials.UserName.Password = setting.SystemPassword;
            return client;
        }

        /// <summary>
        /// Adds the IConnectEntityService interface to the generated EntityServiceClient so that
        /// Create can return the interface type; it only passes the binding and address on to the
        /// base constructor.
        /// </summary>
        private class ConnectEntityServiceClient : EntityServiceClient, IConnectEntityService
        {
            public ConnectEntityServiceClient(Binding binding, EndpointAddress remoteAddress)
                : base(binding, remoteAddress)
            {
            }
        }
    }
}
