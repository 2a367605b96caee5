/*
 * Drives the CMIS REST binding end to end over HTTP. A class fixture copies the test assemblies
 * and app.config into a temporary ASP.NET application and starts two WCF web hosts there: the REST
 * service and a small echo service. Each call gets a made-up HttpContext from a call-context
 * initializer. The tests send requests with Basic credentials and data-contract XML bodies, then
 * read the answers back with DataContractSerializer. They check repositories, types, objects,
 * paths, content, versions, paging and query parsing, and the editing tests first create their own
 * document through the SOAP class.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;
using Dorneno.Integrations.CMIS.AuthenticationService;
using Dorneno.Integrations.CMIS.CMISSVC;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.RestService.ServiceModel.Ra;
using NCMIS.ObjectModel;
using NCMIS.ObjectModel.MetaData;
using NCMIS.Produce;
using NCMIS.ServiceModel;
using Xunit;

namespace Dorneno.Integrations.CMIS.Tests
{
    /// <summary>
    /// The provider jobs through the REST service and the configured providers, self-hosted in-process.
    /// </summary>
    [Collection("Connect stand-in")]
    public class RestProviderTests : IClassFixture<RestProviderTests.RestHostFixture>
    {
        /// <summary>
        /// Both hosts listen under this address, the echo service at Url + echo/.
        /// WebContextBehavior also builds its made-up request from it.
        /// </summary>
        private const string Url = "http://127.0.0.1:18091/rest/";

        [Fact]
        public void GetRepositoriesListsBothRepositories()
        {
            // Assert.Equal compares in order, so zsdmsRepository must be listed before
            // defaultRepository.
            Assert.Equal(new[] { "zsdmsRepository", "defaultRepository" }, Get<RepositoryEntry[]>("").Select(r => r.Id));
        }

        [Fact]
        public void RequestsWithoutAValidUserFail()
        {
            // Without an Authorization header, the error body says the authentication data is
            // empty. An unknown user and a wrong password both answer with the same business
            // exception id.
            Assert.Equal("Authentication data is empty", Error("zsdmsRepository", null));
            Assert.StartsWith("Exception BE10101", Error("zsdmsRepository", "nobody:x"));
            Assert.StartsWith("Exception BE10101", Error("zsdmsRepository", "cmis:wrong"));
        }

        [Fact]
        public void GetRepositoryNamesTheRepository()
        {
            Assert.Equal("Default Repository", Get<RepositoryEntry>("defaultRepository").Name);
        }

        [Fact]
        public void GetRepositoryInfoGivesTheRootFolder()
        {
            // The default repository is rooted at JOIN, while the zsdms repository is rooted at
            // ZAKEN.
            Assert.Equal("JOIN", Get<RepositoryInfo>("defaultRepository/info").RootFolderId);
        }

        [Fact]
        public void GetTypeChildrenListsTheTypesUnderTheRoot()
        {
            // Type ids travel with an underscore in place of the colon, so join_root asks for the
            // children of join:root.
            var types = Get<TypeDefinitionList>("defaultRepository/types?typeId=join_root").Types.Select(t => t.Id).ToList();
            Assert.Contains("zsdms:zaken", types);
            Assert.Contains("join:vergadering", types);
        }

        [Fact]
        public void GetTypeDefinitionReadsTheTypeIdWithUnderscore()
        {
            // The path segment zsdms_zaakFolder comes back as the id zsdms:zaakFolder, and the
            // type deserializes as a TypeFolderDefinition.
            var type = Get<TypeDefinition>("zsdmsRepository/types/zsdms_zaakFolder");
            Assert.Equal("zsdms:zaakFolder", type.Id);
            Assert.IsType<TypeFolderDefinition>(type);
        }

        [Fact]
        public void GetTypeDefinitionDeclaresDatesAsDateTimeAndTimesAsString()
        {
            var meeting = Get<TypeDefinition>("defaultRepository/types/join_vergadering").PropertyDefinitions;
            // cmis:meetingDate is declared with the datetime type, while join:endTime is a string
            // property definition.
            Assert.Equal(CmisPropertyType.Datetime, meeting.Single(p => p.Id == "cmis:meetingDate").PropertyType);
            Assert.IsType<PropertyStringDefinition>(meeting.Single(p => p.Id == "join:endTime"));
        }

        [Fact]
        public void ToXElementWritesEachValueInItsOwnElement()
        {
            // Two values per property type show that each value gets its own cmis:value element
            // rather than being joined into one.
            var dates = new[] { new DateTime(2020, 1, 20, 19, 30, 0), new DateTime(2020, 1, 21) };
            var items = new CmisProperty[]
            {
                new CmisPropertyBoolean { PropertyDefinitionId = "b", Value = new[] { true, false } },
                new CmisPropertyDateTime { PropertyDefinitionId = "d", Value = dates },
                new CmisPropertyDecimal { PropertyDefinitionId = "m", Value = new[] { 1.5m, 2m } },
                new CmisPropertyHtml { PropertyDefinitionId = "h", Value = new[] { "<p>a</p>", "<p>b</p>" } },
                new CmisPropertyId { PropertyDefinitionId = "i", Value = new[] { "a", "b" } },
                new CmisPropertyInteger { PropertyDefinitionId = "n", Value = new[] { 1, 2 } },
                new CmisPropertyString { PropertyDefinitionId = "s", Value = new[] { "a", "b" } }
            };
            // Properties and values are looked up in the CMIS core namespace.
            XNamespace cmis = NCMIS.OriginalPredefine.Common.CmisCorePrefix;
            var properties = new CmisObject { Properties = new CmisProperties { Items = items } }.ToXElement().Element(cmis + "properties").Elements().ToList();
            // Property elements are named after their type and keep the order of Items.
            Assert.Equal(new[] { "propertyBoolean", "propertyDateTime", "propertyDecimal", "propertyHtml", "propertyId", "propertyInteger", "propertyString" }, properties.Select(p => p.Name.LocalName));
            var values = properties.Select(p => string.Join(" ", p.Elements(cmis + "value").Select(v => v.Value)));
            // Dates are expected in the text that ParseDateTime gives, and booleans are written in
            // lower case as true and false.
            Assert.Equal(new[] { "true false", string.Join(" ", CmisPropertyDateTime.ParseDateTime(dates)), "1.5 2", "<p>a</p> <p>b</p>", "a b", "1 2", "a b" }, values);
            // An object without properties still writes an empty properties element; if Element
            // returned null, Elements would throw instead.
            Assert.Empty(new CmisObject { Id = "x" }.ToXElement().Element(cmis + "properties").Elements());
        }

        [Fact]
        public void ConversionsAcceptMissingValuesItemsAndObjectId()
        {
            // A property without values gives a null SingleValue, and a property set without items
            // gives a null Name.
            Assert.Null(new CmisPropertyBoolean { PropertyDefinitionId = "b" }.SingleValue);
            Assert.Null(new CmisProperties().Name);
            var name = new cmisPropertyString { propertyDefinitionId = "cmis:name", value = new[] { "Z1" } };
            var filtered = NCMISExtension.ObjectTypeExtension.ToNCMISEntity(new cmisObjectType { properties = new cmisPropertiesType { Items = new cmisProperty[] { name } } });
            // A SOAP object without cmis:objectId converts with a null Id, while its name still
            // carries over. A folder list with numItems 0 and no objects converts to an empty
            // Objects list.
            Assert.Null(filtered.Id);
            Assert.Equal("Z1", filtered.Properties.Name.Value[0]);
            Assert.Empty(NCMISExtension.NavigationTypeExtensions.ToNCMISEntity(new cmisObjectInFolderListType { numItems = "0" }).Objects);
        }

        [Fact]
        public void GetObjectReadsACase()
        {
            var cmisObject = Get<CmisObject>("zsdmsRepository/objects/CASE_c1");
            Assert.Equal("CASE_c1", cmisObject.Id);
            Assert.Equal("Z1", cmisObject.Properties.Name.Value[0]);
        }

        [Fact]
        public void GetObjectByPathFindsTheCase()
        {
            // Path segments here are identifiers (ct1, c1), whereas the SOAP tests resolve the
            // same case by its names.
            Assert.Equal("CASE_c1", Get<CmisObject>("zsdmsRepository/path?path=/ZAKEN/ct1/c1").Id);
        }

        [Fact]
        public void GetContentStreamGivesTheLatestVersion()
        {
            // DOCUMENT_f1 has two versions, and the content comes from the latest one.
            var content = Get<ContentStream>("zsdmsRepository/objects/DOCUMENT_f1/content");
            Assert.Equal("application.txt", content.Filename);
            Assert.Equal("Application, signed.", Encoding.ASCII.GetString(content.Stream));
        }

        [Fact]
        public void UpdatePropertiesChangesTheDocument()
        {
            // Each editing test makes its own document under CASE_c1, so the seeded objects are
            // left as they are.
            var id = CreateDocument();
            var properties = new CmisProperties { Items = new CmisProperty[] { new CmisPropertyString { PropertyDefinitionId = "zsdms:documentbeschrijving", Value = new[] { "Changed" } } } };
            // A PUT with a CmisProperties body updates the properties and answers with the same
            // object id.
            Assert.Equal(id, Get<TokenedCmisObjectId>($"zsdmsRepository/objects/{id}", "PUT", properties).ObjectId);
            var changed = Get<CmisObject>($"zsdmsRepository/objects/{id}").Properties.Items.OfType<CmisPropertyString>().First(p => p.PropertyDefinitionId == "zsdms:documentbeschrijving");
            Assert.Equal("Changed", changed.Value[0]);
        }

        [Fact]
        public void DeleteObjectRemovesTheDocument()
        {
            var id = CreateDocument();
            // Close releases the DELETE response, whose body is not read.
            Send($"zsdmsRepository/objects/{id}", "DELETE").Close();
            Assert.DoesNotContain(id, Get<PathedCmisObjectList>("zsdmsRepository/objects/CASE_c1/children").Objects.Select(o => o.Object.Id));
        }

        [Fact]
        public void SetContentStreamUploadsANewVersion()
        {
            var id = CreateDocument();
            var content = new ContentStream { Filename = "new.txt", MimeType = "text/plain", Length = 3, Stream = Encoding.ASCII.GetBytes("new") };
            // Uploading content answers with the same document id, and reading the content
            // afterwards gives the new bytes.
            Assert.Equal(id, Get<TokenedDocumentId>($"zsdmsRepository/objects/{id}/content", "PUT", content).DocumentId);
            Assert.Equal("new", Encoding.ASCII.GetString(Get<ContentStream>($"zsdmsRepository/objects/{id}/content").Stream));
        }

        [Fact]
        public void GetChildrenPagesWithMaxItemsAndSkipCount()
        {
            // maxItems=1 gives one case type per page, and HasMoreItems says more follow. Adding
            // skipCount=1 moves on to the second case type.
            var first = Get<PathedCmisObjectList>("zsdmsRepository/objects/ZAKEN/children?maxItems=1");
            var second = Get<PathedCmisObjectList>("zsdmsRepository/objects/ZAKEN/children?maxItems=1&skipCount=1");
            Assert.Equal(new[] { "CASETYPE_ct1" }, first.Objects.Select(o => o.Object.Id));
            Assert.True(first.HasMoreItems);
            Assert.Equal(new[] { "CASETYPE_ct2" }, second.Objects.Select(o => o.Object.Id));
        }

        [Fact]
        public void GetFolderTreeReachesTheCases()
        {
            // The tree from ZAKEN has a single top container; the case types are its children and
            // the cases are theirs.
            var root = Get<PathedCmisObjectContainer[]>("zsdmsRepository/objects/ZAKEN/tree").Single();
            var caseType = root.Children.Single(c => c.ObjectInFolder.Object.Id == "CASETYPE_ct1");
            Assert.Contains("CASE_c1", caseType.Children.Select(c => c.ObjectInFolder.Object.Id));
        }

        [Fact]
        public void GetAllVersionsGivesOneObjectPerVersion()
        {
            var versions = Get<CmisObject[]>("zsdmsRepository/objects/DOCUMENT_f1/versions");
            // There is one object per stored version of DOCUMENT_f1, and every version carries the
            // same file name.
            Assert.Equal(2, versions.Length);
            Assert.All(versions, v => Assert.Equal("application.txt", v.Properties.Name.Value[0]));
        }

        [Fact]
        public void RequestParameterParsesTheQueryOptions()
        {
            // The echo service is called without credentials and joins the parsed values with
            // spaces. So maxItems=5, skipCount=2, depth=3 and the three flags read as 5 2 3 False
            // True Both, and typeId is passed on unchanged as cmis_folder.
            Assert.Equal("5 2 3 False True Both cmis_folder", Get<string>("echo/?maxItems=5&skipCount=2&depth=3&allVersions=false&includeAllowableActions=true&includeRelationships=both&typeId=cmis_folder", user: null));
            // With no query, MaxItems, Depth and TypeId join as empty strings, which leaves the
            // leading and doubled spaces. The defaults are SkipCount 0, AllVersions True,
            // IncludeAllowableActions False and IncludeRelationships None.
            Assert.Equal(" 0  True False None ", Get<string>("echo/", user: null));
        }

        /// <summary>
        /// Echoes what RequestParameter reads during a call, so its query parsing can be checked
        /// over HTTP without a repository.
        /// </summary>
        [ServiceContract]
        public class ParameterEcho
        {
            /// <summary>
            /// The empty UriTemplate maps the echo base address itself to this operation.
            /// </summary>
            [OperationContract, WebGet(UriTemplate = "")]
            public string Echo()
            {
                var parameter = new RequestParameter();
                return string.Join(" ", parameter.MaxItems, parameter.SkipCount, parameter.Depth, parameter.AllVersions,
                    parameter.IncludeAllowableActions, parameter.IncludeRelationships, parameter.TypeId);
            }
        }

        private static string CreateDocument()
        {
            // Logs the cmis user in before the direct Cmis call, which puts a new document under
            // CASE_c1.
            new AuthenticationProvider().Validate("cmis", "cmis-secret");
            return new Cmis().CreateDocument("zsdmsRepository", "CASE_c1", "old");
        }

        /// <summary>
        /// Sends with the default cmis credentials unless another user is given, then reads the
        /// body as T. Disposing the response closes its stream.
        /// </summary>
        private static T Get<T>(string path, string method = "GET", object body = null, string user = "cmis:cmis-secret")
        {
            using (var response = Send(path, method, body, user))
            {
                return (T)new DataContractSerializer(typeof(T)).ReadObject(response.GetResponseStream());
            }
        }

        private static string Error(string path, string user)
        {
            // GetResponse throws WebException for an error status; the error body is XML, and its
            // text content is returned.
            var error = Assert.Throws<WebException>(() => Send(path, "GET", null, user));
            return XElement.Load(error.Response.GetResponseStream()).Value;
        }

        /// <summary>
        /// user is the user:password pair for Basic authentication, and null sends no Authorization
        /// header at all.
        /// </summary>
        private static WebResponse Send(string path, string method, object body = null, string user = "cmis:cmis-secret")
        {
            var request = WebRequest.Create(Url + path);
            request.Method = method;
            if (user != null)
            {
                // Basic credentials are the Base64 of the ASCII text user:password.
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(user));
            }
            if (body != null)
            {
                request.ContentType = "application/xml";
                using (var stream = request.GetRequestStream())
                {
                    // The body is serialized by its runtime type, so the service receives the
                    // data-contract XML of CmisProperties or ContentStream.
                    new DataContractSerializer(body.GetType()).WriteObject(stream, body);
                }
            }
            // Any error status throws WebException here, which Error relies on.
            return request.GetResponse();
        }

        /// <summary>
        /// Runs RestHost in an ASP.NET application domain over a copy of the test assemblies and settings: once HttpContext
        /// is used, Mono reads the configuration through System.Web, which finds it only in a web application.
        /// </summary>
        public class RestHostFixture : IDisposable
        {
            /// <summary>
            /// Each fixture works in its own new directory under the temp path.
            /// </summary>
            private readonly string root = Path.Combine(Path.GetTempPath(), "rest-" + Guid.NewGuid().ToString("N"));
            private readonly RestHost host;

            public RestHostFixture()
            {
                // The ASP.NET host loads assemblies from bin, so every test dll is copied there.
                Directory.CreateDirectory(Path.Combine(root, "bin"));
                foreach (var file in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                {
                    File.Copy(file, Path.Combine(root, "bin", Path.GetFileName(file)));
                }
                // The test configuration becomes the web.config of the new application, where
                // System.Web looks for its settings.
                File.Copy(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile, Path.Combine(root, "web.config"));
                // CreateApplicationHost builds RestHost inside the new application domain and
                // returns a proxy to it, which is why RestHost derives from MarshalByRefObject.
                host = (RestHost)ApplicationHost.CreateApplicationHost(typeof(RestHost), "/", root);
            }

            public void Dispose()
            {
                // The hosts close before the directory is deleted, and Delete with true also
                // removes bin and web.config.
                host.Close();
                Directory.Delete(root, true);
            }
        }

        /// <summary>
        /// The REST service on Url and ParameterEcho on Url + "echo/", self-hosted with an HttpContext per call.
        /// </summary>
        public class RestHost : MarshalByRefObject
        {
            /// <summary>
            /// Both hosts open as soon as RestHost is constructed inside the application domain.
            /// </summary>
            private readonly WebServiceHost[] hosts = { Open(typeof(NCMIS.ServiceModel.RestService), Url), Open(typeof(ParameterEcho), Url + "echo/") };

            public override object InitializeLifetimeService()
            {
                // A null lease keeps the remote object alive for the whole run, so the proxy the
                // fixture holds does not expire between tests.
                return null;
            }

            public void Close()
            {
                Array.ForEach(hosts, h => h.Close());
            }

            private static WebServiceHost Open(Type service, string url)
            {
                var serviceHost = new WebServiceHost(service, new Uri(url));
                // RestServiceBehavior is the service's own behavior, and WebContextBehavior
                // supplies the per-call HttpContext.
                serviceHost.Description.Behaviors.Add(new RestServiceBehavior());
                serviceHost.Description.Behaviors.Add(new WebContextBehavior());
                serviceHost.Open();
                return serviceHost;
            }
        }

        /// <summary>
        /// Gives each call of the self-hosted service an HttpContext, as ASP.NET hosting does.
        /// </summary>
        private class WebContextBehavior : IServiceBehavior, ICallContextInitializer
        {
            public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
                // Every operation of every endpoint gets this initializer, so every call,
                // including the echo, runs with a context.
                foreach (var operation in serviceHostBase.ChannelDispatchers.Cast<ChannelDispatcher>().SelectMany(c => c.Endpoints).SelectMany(e => e.DispatchRuntime.Operations))
                {
                    operation.CallContextInitializers.Add(this);
                }
            }

            /// <summary>
            /// These two are required by IServiceBehavior; there are no binding parameters to add
            /// and nothing to validate.
            /// </summary>
            public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
            {
            }

            public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
            {
            }

            public object BeforeInvoke(InstanceContext instanceContext, IClientChannel channel, Message message)
            {
                // Each call sees a request for Url with an empty query string, and a response that
                // discards its output.
                HttpContext.Current = new HttpContext(new HttpRequest("", Url, ""), new HttpResponse(TextWriter.Null));
                return null;
            }

            public void AfterInvoke(object correlationState)
            {
                // The context is cleared after the call so that a later call on the same thread
                // doesn't inherit it.
                HttpContext.Current = null;
            }
        }
    }
}
