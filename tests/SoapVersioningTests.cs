/*
 * Exercises the CMIS SOAP versioning calls (check-out, cancel, check-in, version listing) plus the
 * query parser, query paging and the content-change log. It runs against a repository seeded with
 * objects such as DOCUMENT_f1, CASE_c1 and CASETYPE_ct2. Each test builds its own case with
 * CreateCase where it needs fresh data, and reads results back through the small Query and
 * CheckedOut helpers.
 */
using System;
using System.Linq;
using System.Text;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.AuthenticationService;
using Dorneno.Integrations.CMIS.CMISSVC;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Extension;
using Xunit;
using static Dorneno.Integrations.CMIS.Tests.CmisTestCalls;

namespace Dorneno.Integrations.CMIS.Tests
{
    /// <summary>
    /// xUnit runs classes that share a collection name one after another, never in parallel with
    /// each other.
    /// </summary>
    [Collection("Connect stand-in")]
    public class SoapVersioningTests
    {
        private const string Zsdms = "zsdmsRepository";
        /// <summary>
        /// xUnit creates a new class instance per test, so every test gets its own service object.
        /// </summary>
        private readonly Cmis cmis = new Cmis();

        public SoapVersioningTests()
        {
            // Because of the per-test instance, this credential check runs ahead of each test's
            // service calls.
            new AuthenticationProvider().Validate("cmis", "cmis-secret");
        }

        [Fact]
        public void CheckOutAndCancelCheckOutMarkTheDocument()
        {
            var documentId = cmis.CreateDocument(Zsdms, CreateCase(), "first");

            // Check-out must report that the content was copied and must set the checked-out flag;
            // cancelling clears the flag again.
            Assert.True(cmis.checkOut(new checkOutRequest { repositoryId = Zsdms, objectId = documentId }).contentCopied);
            Assert.True(CheckedOut(documentId));
            cmis.cancelCheckOut(new cancelCheckOutRequest { repositoryId = Zsdms, objectId = documentId });
            Assert.False(CheckedOut(documentId));
        }

        [Fact]
        public void CheckInStoresTheNewContent()
        {
            var documentId = cmis.CreateDocument(Zsdms, CreateCase(), "first");
            cmis.checkOut(new checkOutRequest { repositoryId = Zsdms, objectId = documentId });

            // Checking in with new content ends the check-out, so the flag reads false afterwards.
            cmis.checkIn(new checkInRequest { repositoryId = Zsdms, objectId = documentId, contentStream = Stream("second") });

            Assert.False(CheckedOut(documentId));
            var content = cmis.getContentStream(new getContentStreamRequest { repositoryId = Zsdms, objectId = documentId }).contentStream;
            Assert.Equal("second", Encoding.UTF8.GetString(content.stream));
            // Two versions are expected: the one created with "first" and the one checked in with
            // "second".
            Assert.Equal(2, cmis.getAllVersions(new getAllVersionsRequest { repositoryId = Zsdms, objectId = documentId }).objects.Length);
        }

        [Fact]
        public void LatestVersionOfTheSeedDocument()
        {
            // Reads seed data: the latest version keeps the id DOCUMENT_f1 and still sits under
            // CASE_c1.
            var latest = cmis.getObjectOfLatestVersion(new getObjectOfLatestVersionRequest { repositoryId = Zsdms, objectId = "DOCUMENT_f1" }).@object;
            var properties = cmis.getPropertiesOfLatestVersion(new getPropertiesOfLatestVersionRequest { repositoryId = Zsdms, objectId = "DOCUMENT_f1" }).properties;

            Assert.Equal("DOCUMENT_f1", Value(latest.properties, "cmis:objectId"));
            Assert.Equal("CASE_c1", Value(latest.properties, "cmis:parentId"));
            Assert.Equal("DOCUMENT_f1", Value(properties, "cmis:objectId"));
        }

        [Fact]
        public void AllVersionsGiveOneObjectPerVersion()
        {
            var versions = cmis.getAllVersions(new getAllVersionsRequest { repositoryId = Zsdms, objectId = "DOCUMENT_f1" }).objects;

            // Every version of a series carries the same object id, so both entries read
            // DOCUMENT_f1.
            Assert.Equal(new[] { "DOCUMENT_f1", "DOCUMENT_f1" }, versions.Select(v => Value(v.properties, "cmis:objectId")));
        }

        [Fact]
        public void QueryParserReadsTypeConditionsAndPaging()
        {
            // skipCount "5" with maxItems "10" must give StartRecord 5 and EndRecord 16.
            var filter = QueryParser.ProcessQuery("SELECT * FROM zsdms:zaakFolder WHERE zsdms:zaakidentificatie = 'Z1' AND cmis:objectId = 'CASE_c1'", "10", "5");

            // ObjectType is static state set by the latest ProcessQuery call, so it is checked
            // before the next parse overwrites it.
            Assert.Equal("zsdms:zaakFolder", QueryParser.ObjectType);
            // Conditions come out in statement order: zaakidentificatie becomes ExternalId with an
            // RGBZ_ prefix added, and a CASE_c1 object id becomes DornenoUniqueID with the CASE_
            // prefix removed.
            Assert.Equal(new[] { ("ExternalId", "= 'RGBZ_Z1'"), ("DornenoUniqueID", "= 'c1'") },
                filter.FilterConditions.Cast<FilterConditionSQL>().Select(c => (c.PropertyName, c.PropertyFilter)));
            Assert.Equal(5, filter.StartRecord);
            Assert.Equal(16, filter.EndRecord);

            // Keywords in mixed case and null paging are accepted, and the ORDER BY clause adds no
            // filter condition.
            filter = QueryParser.ProcessQuery("select * From zsdms:zaakFolder Where zsdms:zaakomschrijving = 'Shed somewhere in town' ORDER BY zsdms:zaakidentificatie", null, null);
            Assert.Equal("zsdms:zaakFolder", QueryParser.ObjectType);
            Assert.Equal(("Description", "= 'Shed somewhere in town'"), filter.FilterConditions.Cast<FilterConditionSQL>().Select(c => (c.PropertyName, c.PropertyFilter)).Single());
            // Conditions joined with OR are refused with NotSupportedException.
            Assert.Throws<NotSupportedException>(() => QueryParser.ProcessQuery("SELECT * FROM zsdms:zaakFolder WHERE zsdms:zaakidentificatie = 'Z1' OR zsdms:zaakidentificatie = 'Z2'", "10", "0"));
        }

        [Fact]
        public void QueryFindsCasesCaseTypesAndDocuments()
        {
            Assert.Equal(new[] { "CASE_c1" }, Query("SELECT * FROM zsdms:zaakFolder WHERE zsdms:zaakidentificatie = 'Z1'", "10"));
            // With maxItems 1 and skipCount 1, the second case type, CASETYPE_ct2, is expected.
            Assert.Equal(new[] { "CASETYPE_ct2" }, Query("SELECT * FROM zsdms:zaaktype", "1", "1"));
            // Contains rather than Equal, because other documents may share this document type
            // description.
            Assert.Contains("DOCUMENT_f2", Query("SELECT * FROM zsdms:edc WHERE zsdms:dct.omschrijving = 'Decision'", "10"));
            Assert.Equal(new[] { "DOCUMENT_f1" }, Query("SELECT * FROM zsdms:edc WHERE zsdms:documentIdentificatie = 'D1'", "10"));
            // An unknown type gives an empty result rather than a fault.
            Assert.Empty(Query("SELECT * FROM zsdms:unknown", "10"));
        }

        [Fact]
        public void ContentChangesListWhatWasCreatedUpdatedAndDeleted()
        {
            // The token is taken before any change, as a fixed-width digit string, so every change
            // below falls after it.
            var token = DateTime.Now.ToString("yyyyMMddHHmmss");
            var caseId = CreateCase();
            var kept = cmis.CreateDocument(Zsdms, caseId, "kept");
            var deleted = cmis.CreateDocument(Zsdms, caseId, "deleted");
            cmis.updateProperties(new updatePropertiesRequest { repositoryId = Zsdms, objectId = caseId, properties = Properties(new cmisPropertyString { propertyDefinitionId = "zsdms:zaakomschrijving", value = new[] { "changed" } }) });
            cmis.deleteObject(new deleteObjectRequest { repositoryId = Zsdms, objectId = deleted });

            var request = new getContentChangesRequest { repositoryId = Zsdms, changeLogToken = token };
            var changes = cmis.getContentChanges(request);

            var seen = changes.objects.objects.Select(o => (Value(o.properties, "cmis:objectId"), o.changeEventInfo.changeType)).ToList();
            Assert.Contains((caseId, enumTypeOfChanges.created), seen);
            Assert.Contains((caseId, enumTypeOfChanges.updated), seen);
            Assert.Contains((kept, enumTypeOfChanges.created), seen);
            Assert.Contains((deleted, enumTypeOfChanges.deleted), seen);
            // A document created and deleted inside the window is reported only as deleted, never
            // as created.
            Assert.DoesNotContain((deleted, enumTypeOfChanges.created), seen);
            // With fixed-width digit tokens, an ordinal comparison orders them by time, so the
            // returned token must be later than the one sent.
            Assert.True(string.CompareOrdinal(changes.changeLogToken, token) > 0);
        }

        private string[] Query(string statement, string maxItems, string skipCount = null)
        {
            // maxItems and skipCount go to the service as strings; a null skipCount is passed
            // through unchanged.
            var objects = cmis.query(new queryRequest { repositoryId = Zsdms, statement = statement, maxItems = maxItems, skipCount = skipCount }).objects.objects;
            return objects.Select(o => Value(o.properties, "cmis:objectId")).ToArray();
        }

        private string CreateCase()
        {
            var name = Unique("V");
            // The unique name is used both as cmis:name and as zaakidentificatie, under the seeded
            // case type CASETYPE_ct2.
            return cmis.CreateFolder(Zsdms, "CASETYPE_ct2", "zsdms:zaakFolder", Text("cmis:name", name), Text("zsdms:zaakidentificatie", name));
        }

        private bool CheckedOut(string documentId)
        {
            var properties = cmis.getObject(new getObjectRequest { repositoryId = Zsdms, objectId = documentId }).@object.properties;
            // Single throws if the object lacks the cmis:isVersionSeriesCheckedOut property or has
            // it twice.
            return properties.Items.OfType<cmisPropertyBoolean>().Single(p => p.propertyDefinitionId == "cmis:isVersionSeriesCheckedOut").value[0];
        }
    }
}
