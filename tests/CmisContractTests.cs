using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using BusinessExceptions;
using Dorneno.Integrations.CMIS.CMISSVC;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.CMISSVCLibrary.CustomDispatcher;
using Xunit;

namespace Dorneno.Integrations.CMIS.Tests
{
    public class CmisContractTests
    {
        [Fact]
        public void BusinessExceptionIdsBecomeFaultsOfTheirFamily()
        {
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
                Assert.Equal(business.Message, "Exception " + id + ":" + fault.Detail.message);
                Assert.Equal(fault.Detail.message, fault.Reason.ToString());
            }

            var other = new CmisExceptions(new InvalidOperationException("boom"));
            Assert.Equal(enumServiceException.runtime, other.Detail.type);
            Assert.Equal("runtime", other.Code.Name);
            Assert.Contains("An unexpected error occurred.", other.Detail.message);
        }

        [Fact]
        public void BodyElementChoosesTheOperationOfARequestWithEmptySoapAction()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/cmis";
            listener.Stop();
            var host = new ServiceHost(typeof(CmisContractService), new Uri(url));
            host.AddServiceEndpoint(typeof(IDornenoCmisService), new BasicHttpBinding(), "");
            host.Description.Behaviors.Add(new DispatchByBodyElementServiceBehaviorAttribute());
            host.Open();
            try
            {
                const string m = "xmlns=\"http://docs.oasis-open.org/ns/cmis/messaging/200908/\"";
                string info = Post(url, "<getRepositoryInfo " + m + "><repositoryId>r1</repositoryId></getRepositoryInfo>");
                Assert.Contains("<getRepositoryInfoResponse", info);
                Assert.Contains(">r1</repositoryId>", info);

                string type = Post(url, "<getTypeDefinition " + m + "><repositoryId>r1</repositoryId><typeId>t1</typeId></getTypeDefinition>");
                Assert.Contains("<getTypeDefinitionResponse", type);
                Assert.Contains(">t1</id>", type);

                string fault = Post(url, "<getObject " + m + "><repositoryId>r1</repositoryId><objectId>o1</objectId></getObject>");
                Assert.Contains("<cmisFault", fault);
                Assert.Contains("<type>objectNotFound</type>", fault);
                Assert.DoesNotContain("mustUnderstand", fault);
            }
            finally
            {
                host.Close();
            }
        }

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

    /// <summary>
    /// Answers the three operations the dispatch test calls; the others are never reached.
    /// </summary>
    public class CmisContractService : IDornenoCmisService
    {
        public getRepositoryInfoResponse getRepositoryInfo(getRepositoryInfoRequest request) => new getRepositoryInfoResponse { repositoryInfo = new cmisRepositoryInfoType { repositoryId = request.repositoryId } };
        public getTypeDefinitionResponse getTypeDefinition(getTypeDefinitionRequest request) => new getTypeDefinitionResponse { type = new cmisTypeDefinitionType { id = request.typeId } };
        public getObjectResponse getObject(getObjectRequest request) => throw new CmisExceptions(new CmisBusinessException("BE10201"));
        public queryResponse query(queryRequest request) => throw new NotSupportedException();
        public getContentChangesResponse getContentChanges(getContentChangesRequest request) => throw new NotSupportedException();
        public addObjectToFolderResponse addObjectToFolder(addObjectToFolderRequest request) => throw new NotSupportedException();
        public removeObjectFromFolderResponse removeObjectFromFolder(removeObjectFromFolderRequest request) => throw new NotSupportedException();
        public getChildrenResponse getChildren(getChildrenRequest request) => throw new NotSupportedException();
        public getFolderTreeResponse getFolderTree(getFolderTreeRequest request) => throw new NotSupportedException();
        public getObjectParentsResponse getObjectParents(getObjectParentsRequest request) => throw new NotSupportedException();
        public createDocumentResponse createDocument(createDocumentRequest request) => throw new NotSupportedException();
        public createFolderResponse createFolder(createFolderRequest request) => throw new NotSupportedException();
        public getObjectByPathResponse getObjectByPath(getObjectByPathRequest request) => throw new NotSupportedException();
        public getContentStreamResponse getContentStream(getContentStreamRequest request) => throw new NotSupportedException();
        public updatePropertiesResponse updateProperties(updatePropertiesRequest request) => throw new NotSupportedException();
        public deleteObjectResponse deleteObject(deleteObjectRequest request) => throw new NotSupportedException();
        public setContentStreamResponse setContentStream(setContentStreamRequest request) => throw new NotSupportedException();
        public getRepositoriesResponse getRepositories(getRepositoriesRequest request) => throw new NotSupportedException();
        public getTypeChildrenResponse getTypeChildren(getTypeChildrenRequest request) => throw new NotSupportedException();
        public checkOutResponse checkOut(checkOutRequest request) => throw new NotSupportedException();
        public cancelCheckOutResponse cancelCheckOut(cancelCheckOutRequest request) => throw new NotSupportedException();
        public checkInResponse checkIn(checkInRequest request) => throw new NotSupportedException();
        public getObjectOfLatestVersionResponse getObjectOfLatestVersion(getObjectOfLatestVersionRequest request) => throw new NotSupportedException();
        public getPropertiesOfLatestVersionResponse getPropertiesOfLatestVersion(getPropertiesOfLatestVersionRequest request) => throw new NotSupportedException();
        public getAllVersionsResponse getAllVersions(getAllVersionsRequest request) => throw new NotSupportedException();
    }
}
