/*
 * Checks two things. The first is how CmisExceptions turns a CmisBusinessException, or any other
 * exception, into a CMIS fault type, code, reason and message. The second hosts the Cmis service
 * over SOAP 1.1 and sends it raw envelopes whose SOAPAction is empty, so only the body element can
 * pick the operation, with faults read back from the error response.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using BusinessExceptions;
using Dorneno.Integrations.CMIS.AuthenticationService;
using Dorneno.Integrations.CMIS.CMISSVC;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.CMISSVCLibrary.CustomDispatcher;
using Xunit;

namespace Dorneno.Integrations.CMIS.Tests
{
    /// <summary>
    /// xUnit never runs test classes that share this collection name in parallel with each other.
    /// </summary>
    [Collection("Connect stand-in")]
    public class CmisContractTests
    {
        [Fact]
        public void BusinessExceptionIdsBecomeFaultsOfTheirFamily()
        {
            // These pairs are worked examples of IDs and the fault type each must give. A prefix
            // outside the shown ones, such as "XX", must fall back to runtime.
            var families = new[]
            {
                ("BE10101", enumServiceException.permissionDenied),
                ("BE10201", enumServiceException.objectNotFound),
                ("VE10103", enumServiceException.invalidArgument),
                ("XX10101", enumServiceException.runtime)
            };
            foreach (var (id, type) in families)
            {
                var business = new CmisBusinessException(id);
                var fault = new CmisExceptions(business);
                Assert.Equal(type, fault.Detail.type);
                Assert.Equal(type.ToString(), fault.Code.Name);
                // The business message must be "Exception " plus the ID plus a colon, then the
                // detail message. For example, for BE10101 the detail holds only what follows
                // "Exception BE10101:".
                Assert.Equal(business.Message, "Exception " + id + ":" + fault.Detail.message);
                Assert.Equal(fault.Detail.message, fault.Reason.ToString());
            }

            // An exception that is not a business exception gets runtime and a generic text, and
            // its own message "boom" is not required to appear.
            var other = new CmisExceptions(new InvalidOperationException("boom"));
            Assert.Equal(enumServiceException.runtime, other.Detail.type);
            Assert.Equal("runtime", other.Code.Name);
            Assert.Contains("An unexpected error occurred.", other.Detail.message);
        }

        [Fact]
        public void BodyElementChoosesTheOperationOfARequestWithEmptySoapAction()
        {
            // Port 0 makes the OS assign a free port. The listener is stopped again so that the
            // ServiceHost can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/cmis";
            listener.Stop();
            new AuthenticationProvider().Validate("cmis", "cmis-secret");
            var host = new ServiceHost(typeof(Cmis), new Uri(url));
            // BasicHttpBinding speaks SOAP 1.1, which matches the envelope namespace that Post
            // writes. The empty address puts the endpoint at the base URL itself.
            host.AddServiceEndpoint(typeof(IDornenoCmisService), new BasicHttpBinding(), "");
            host.Description.Behaviors.Add(new DispatchByBodyElementServiceBehaviorAttribute());
            host.Open();
            try
            {
                const string m = "xmlns=\"http://docs.oasis-open.org/ns/cmis/messaging/200908/\"";
                string info = Post(url, "<getRepositoryInfo " + m + "><repositoryId>zsdmsRepository</repositoryId></getRepositoryInfo>");
                Assert.Contains("<getRepositoryInfoResponse", info);
                Assert.Contains(">zsdmsRepository</repositoryId>", info);

                string type = Post(url, "<getTypeDefinition " + m + "><repositoryId>zsdmsRepository</repositoryId><typeId>zsdms:zaakFolder</typeId></getTypeDefinition>");
                Assert.Contains("<getTypeDefinitionResponse", type);
                Assert.Contains(">zsdms:zaakFolder</id>", type);

                // An unknown repository must come back as a cmisFault of type invalidArgument,
                // without a mustUnderstand header.
                string fault = Post(url, "<getObject " + m + "><repositoryId>nowhere</repositoryId><objectId>CASE_c1</objectId></getObject>");
                Assert.Contains("<cmisFault", fault);
                Assert.Contains("<type>invalidArgument</type>", fault);
                Assert.DoesNotContain("mustUnderstand", fault);
            }
            finally
            {
                // This runs even when an assertion fails, so the host is always closed and its
                // port is freed.
                host.Close();
            }
        }

        /// <summary>
        /// This wraps the body in a SOAP 1.1 envelope and posts it with an empty quoted SOAPAction.
        /// An HTTP error that carries a response, such as a fault, is returned as text. Errors with
        /// no response still throw.
        /// </summary>
        private static string Post(string url, string body)
        {
            var client = new WebClient();
            client.Headers["Content-Type"] = "text/xml; charset=utf-8";
            client.Headers["SOAPAction"] = "\"\"";
            try
            {
                return client.UploadString(url, "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + body + "</s:Body></s:Envelope>");
            }
            catch (WebException error) when (error.Response != null)
            {
                return new StreamReader(error.Response.GetResponseStream()).ReadToEnd();
            }
        }
    }
}
