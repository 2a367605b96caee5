using System;
using System.Linq;
using System.Text;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.AuthenticationService;
using Dorneno.Integrations.CMIS.CMISSVC;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Extension;
using Xunit;

namespace Dorneno.Integrations.CMIS.Tests
{
    [Collection("Connect stand-in")]
    public class SoapVersioningTests
    {
        private const string Zsdms = "zsdmsRepository";
        private readonly Cmis cmis = new Cmis();

        public SoapVersioningTests()
        {
            new AuthenticationProvider().Validate("cmis", "cmis-secret");
        }

        [Fact]
        public void CheckOutAndCancelCheckOutMarkTheDocument()
        {
            var documentId = CreateDocument(CreateCase(), "first");

            Assert.True(cmis.checkOut(new checkOutRequest { repositoryId = Zsdms, objectId = documentId }).contentCopied);
            Assert.True(CheckedOut(documentId));
            cmis.cancelCheckOut(new cancelCheckOutRequest { repositoryId = Zsdms, objectId = documentId });
            Assert.False(CheckedOut(documentId));
        }

        [Fact]
        public void CheckInStoresTheNewContent()
        {
            var documentId = CreateDocument(CreateCase(), "first");
            cmis.checkOut(new checkOutRequest { repositoryId = Zsdms, objectId = documentId });

            cmis.checkIn(new checkInRequest { repositoryId = Zsdms, objectId = documentId, contentStream = Content("second") });

            Assert.False(CheckedOut(documentId));
            var content = cmis.getContentStream(new getContentStreamRequest { repositoryId = Zsdms, objectId = documentId }).contentStream;
            Assert.Equal("second", Encoding.UTF8.GetString(content.stream));
            Assert.Equal(2, cmis.getAllVersions(new getAllVersionsRequest { repositoryId = Zsdms, objectId = documentId }).objects.Length);
        }

        [Fact]
        public void LatestVersionOfTheSeedDocument()
        {
            var latest = cmis.getObjectOfLatestVersion(new getObjectOfLatestVersionRequest { repositoryId = Zsdms, objectId = "DOCUMENT_f1" }).@object;
            var properties = cmis.getPropertiesOfLatestVersion(new getPropertiesOfLatestVersionRequest { repositoryId = Zsdms, objectId = "DOCUMENT_f1" }).properties;

            Assert.Equal("DOCUMENT_f1", Id(latest.properties, "cmis:objectId"));
            Assert.Equal("CASE_c1", Id(latest.properties, "cmis:parentId"));
            Assert.Equal("DOCUMENT_f1", Id(properties, "cmis:objectId"));
        }

        [Fact]
        public void AllVersionsGiveOneObjectPerVersion()
        {
            var versions = cmis.getAllVersions(new getAllVersionsRequest { repositoryId = Zsdms, objectId = "DOCUMENT_f1" }).objects;

            Assert.Equal(new[] { "DOCUMENT_f1", "DOCUMENT_f1" }, versions.Select(v => Id(v.properties, "cmis:objectId")));
        }

        [Fact]
        public void QueryParserReadsTypeConditionsAndPaging()
        {
            var filter = QueryParser.ProcessQuery("SELECT * FROM zsdms:zaakFolder WHERE zsdms:zaakidentificatie = 'Z1' AND cmis:objectId = 'CASE_c1'", "10", "5");

            Assert.Equal("zsdms:zaakFolder", QueryParser.ObjectType);
            Assert.Equal(new[] { ("ExternalId", "= 'RGBZ_Z1'"), ("DornenoUniqueID", "= 'c1'") },
                filter.FilterConditions.Cast<FilterConditionSQL>().Select(c => (c.PropertyName, c.PropertyFilter)));
            Assert.Equal(5, filter.StartRecord);
            Assert.Equal(16, filter.EndRecord);
        }

        [Fact]
        public void QueryFindsCasesCaseTypesAndDocuments()
        {
            Assert.Equal(new[] { "CASE_c1" }, Query("SELECT * FROM zsdms:zaakFolder WHERE zsdms:zaakidentificatie = 'Z1'", "10"));
            Assert.Equal(new[] { "CASETYPE_ct2" }, Query("SELECT * FROM zsdms:zaaktype", "1", "1"));
            Assert.Contains("DOCUMENT_f2", Query("SELECT * FROM zsdms:edc WHERE zsdms:dct.omschrijving = 'Decision'", "10"));
            Assert.Equal(new[] { "DOCUMENT_f1" }, Query("SELECT * FROM zsdms:edc WHERE zsdms:documentIdentificatie = 'D1'", "10"));
            Assert.Empty(Query("SELECT * FROM zsdms:unknown", "10"));
        }

        [Fact]
        public void ContentChangesListWhatWasCreatedUpdatedAndDeleted()
        {
            var token = DateTime.Now.ToString("yyyyMMddHHmmss");
            var caseId = CreateCase();
            var kept = CreateDocument(caseId, "kept");
            var deleted = CreateDocument(caseId, "deleted");
            cmis.updateProperties(new updatePropertiesRequest { repositoryId = Zsdms, objectId = caseId, properties = Properties(new cmisPropertyString { propertyDefinitionId = "zsdms:zaakomschrijving", value = new[] { "changed" } }) });
            cmis.deleteObject(new deleteObjectRequest { repositoryId = Zsdms, objectId = deleted });

            var request = new getContentChangesRequest { repositoryId = Zsdms, changeLogToken = token };
            var changes = cmis.getContentChanges(request);

            var seen = changes.objects.objects.Select(o => (Id(o.properties, "cmis:objectId"), o.changeEventInfo.changeType)).ToList();
            Assert.Contains((caseId, enumTypeOfChanges.created), seen);
            Assert.Contains((caseId, enumTypeOfChanges.updated), seen);
            Assert.Contains((kept, enumTypeOfChanges.created), seen);
            Assert.Contains((deleted, enumTypeOfChanges.deleted), seen);
            Assert.DoesNotContain((deleted, enumTypeOfChanges.created), seen);
            Assert.True(string.CompareOrdinal(changes.changeLogToken, token) > 0);
        }

        private string[] Query(string statement, string maxItems, string skipCount = null)
        {
            var objects = cmis.query(new queryRequest { repositoryId = Zsdms, statement = statement, maxItems = maxItems, skipCount = skipCount }).objects.objects;
            return objects.Select(o => Id(o.properties, "cmis:objectId")).ToArray();
        }

        private string CreateCase()
        {
            var name = "V" + Guid.NewGuid().ToString("N").Substring(0, 8);
            return cmis.createFolder(new createFolderRequest
            {
                repositoryId = Zsdms,
                folderId = "CASETYPE_ct2",
                properties = Properties(
                    new cmisPropertyId { propertyDefinitionId = "cmis:objectTypeId", value = new[] { "zsdms:zaakFolder" } },
                    new cmisPropertyString { propertyDefinitionId = "cmis:name", value = new[] { name } },
                    new cmisPropertyString { propertyDefinitionId = "zsdms:zaakidentificatie", value = new[] { name } })
            }).objectId;
        }

        private string CreateDocument(string caseId, string text)
        {
            return cmis.createDocument(new createDocumentRequest
            {
                repositoryId = Zsdms,
                folderId = caseId,
                properties = Properties(
                    new cmisPropertyId { propertyDefinitionId = "cmis:objectTypeId", value = new[] { "zsdms:edc" } },
                    new cmisPropertyString { propertyDefinitionId = "cmis:name", value = new[] { text + ".txt" } },
                    new cmisPropertyString { propertyDefinitionId = "zsdms:documentIdentificatie", value = new[] { "V" + Guid.NewGuid().ToString("N").Substring(0, 8) } }),
                contentStream = Content(text)
            }).objectId;
        }

        private bool CheckedOut(string documentId)
        {
            var properties = cmis.getObject(new getObjectRequest { repositoryId = Zsdms, objectId = documentId }).@object.properties;
            return properties.Items.OfType<cmisPropertyBoolean>().Single(p => p.propertyDefinitionId == "cmis:isVersionSeriesCheckedOut").value[0];
        }

        private static cmisContentStreamType Content(string text) =>
            new cmisContentStreamType { filename = "v.txt", mimeType = "text/plain", stream = Encoding.UTF8.GetBytes(text) };

        private static cmisPropertiesType Properties(params cmisProperty[] items) => new cmisPropertiesType { Items = items };

        private static string Id(cmisPropertiesType properties, string id) =>
            properties.Items.OfType<cmisPropertyId>().First(p => p.propertyDefinitionId == id).value[0];
    }
}
