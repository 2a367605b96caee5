// Stand-in for the Connect server: hosts the entity service on 127.0.0.1 with HTTP Basic logins checked against
// the users of seed.xml.
using System;
using System.IdentityModel.Selectors;
using System.IdentityModel.Tokens;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Stubs.Connect
{
    public static class ConnectStandIn
    {
        /// <summary>
        /// Opens a new stand-in with fresh seed data at http://127.0.0.1:port/Connect/EntityService; Close() the host to stop it.
        /// </summary>
        public static ServiceHost Start(int port)
        {
            var service = new EntityService(XElement.Load(typeof(ConnectStandIn).Assembly.GetManifestResourceStream("ConnectStandIn.seed.xml")));
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.TransportCredentialOnly)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;

            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IEntityServiceStandIn), binding, $"http://127.0.0.1:{port}/Connect/EntityService");
            var credentials = new ServiceCredentials();
            credentials.UserNameAuthentication.UserNamePasswordValidationMode = System.ServiceModel.Security.UserNamePasswordValidationMode.Custom;
            credentials.UserNameAuthentication.CustomUserNamePasswordValidator = new UserValidator(service);
            host.Description.Behaviors.Remove<ServiceCredentials>();
            host.Description.Behaviors.Add(credentials);
            host.Open();
            return host;
        }

        /// <summary>
        /// ConnectStandIn.exe [port] (default 8090): runs until stopped.
        /// </summary>
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            Start(port);
            Console.WriteLine($"Connect stand-in listening on http://127.0.0.1:{port}/Connect/EntityService");
            Thread.Sleep(Timeout.Infinite);
        }

        private class UserValidator : UserNamePasswordValidator
        {
            private readonly EntityService service;

            public UserValidator(EntityService service)
            {
                this.service = service;
            }

            public override void Validate(string userName, string password)
            {
                string own;
                if (userName == null || !service.Users.TryGetValue(userName, out own) || (password != own && password != service.SystemPassword))
                {
                    throw new SecurityTokenException("Unknown user or wrong password.");
                }
            }
        }
    }
}
