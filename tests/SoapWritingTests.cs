/*
 * Drives the CMIS SOAP write calls (create, update, set content, delete, multi-filing) for cases,
 * case types, documents, meetings and folders across two repository ids. Objects are created
 * through the CreateFolder and CreateDocument helpers, then read back through getObject,
 * getChildren, getObjectParents and getContentStream to confirm the backend state. Several checks
 * go straight to the backend via Connect(). Ids made in the default repository are read and
 * changed through the zsdms repository id, so objects are addressed by id whichever repository
 * created them. The last test covers refusals, matching each fault message against one built from
 * the expected business error code.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using BusinessExceptions;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.AuthenticationService;
using Dorneno.Integrations.CMIS.CMISSVC;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.Configuration;
using Xunit;
using static Dorneno.Integrations.CMIS.Tests.CmisTestCalls;

namespace Dorneno.Integrations.CMIS.Tests
{
    [Collection("Connect stand-in")]
    public class SoapWritingTests
    {
        /// <summary>
        /// Both repository ids reach the same objects: documents created under Default are read,
        /// updated and deleted through Zsdms below.
        /// </summary>
        private const string Zsdms = "zsdmsRepository", Default = "defaultRepository";
        private readonly Cmis cmis = new Cmis();

        public SoapWritingTests()
        {
            new AuthenticationProvider().Validate("cmis", "cmis-secret");
        }

        [Fact]
        public void CreateFolderMakesCasesMeetingsAndFolders()
        {
            string name = Unique("Z");
            string caseId = cmis.CreateFolder(Zsdms, "CASETYPE_ct2", "zsdms:zaakFolder", Text("cmis:name", name), Text("zsdms:zaakidentificatie", "RGBZ_" + name));
            Assert.Equal("RGBZ_" + name, Value(GetObject(Zsdms, caseId), "zsdms:zaakidentificatie"));
            // A second create with the same name and no identification returns the existing case's
            // id instead of a new one.
            Assert.Equal(caseId, cmis.CreateFolder(Zsdms, "CASETYPE_ct2", "zsdms:zaakFolder", Text("cmis:name", name)));
            string defaultCaseId = cmis.CreateFolder(Default, "CASETYPE_ct2", "zsdms:zaakFolder", Text("cmis:name", Unique("Z")));
            Assert.Contains(defaultCaseId, Children(Default, "CASETYPE_ct2"));
            // An identification property with no value is accepted and still yields a new case id.
            Assert.StartsWith("CASE_", cmis.CreateFolder(Zsdms, "CASETYPE_ct2", "zsdms:zaakFolder", Text("cmis:name", Unique("Z")), new cmisPropertyString { propertyDefinitionId = "zsdms:anp.identificatie" }));

            string meetingId = cmis.CreateFolder(Default, "MEETINGTYPE_COMMITTEE", "join:meetingobject", Text("cmis:name", Unique("M")), Text("join:secretary", "Ms. Smit"));
            Assert.Contains(meetingId, Children(Default, "MEETINGTYPE_COMMITTEE"));
            Assert.Equal("Ms. Smit", Value(GetObject(Default, meetingId), "join:secretary"));
            var culture = CultureInfo.CurrentCulture;
            // Under en-US, plain time formatting would use a 12-hour clock with AM/PM, so this
            // checks that start and end times are stored as 24-hour strings whatever the culture.
            CultureInfo.CurrentCulture = new CultureInfo("en-US");
            try
            {
                string afternoonId = cmis.CreateFolder(Default, "MEETINGTYPE_COMMITTEE", "join:meetingobject", Text("cmis:name", Unique("M")),
                    new cmisPropertyDateTime { propertyDefinitionId = "cmis:startDate", value = new[] { new DateTime(2020, 6, 1, 14, 0, 0) } },
                    new cmisPropertyDateTime { propertyDefinitionId = "cmis:endDate", value = new[] { new DateTime(2020, 6, 1, 16, 30, 0) } });
                // The backend meeting id is the object id with its MEETINGOBJECT_ prefix removed.
                var stored = Connect().GetMeeting(afternoonId.Substring("MEETINGOBJECT_".Length));
                Assert.Equal(new[] { "14:00:00", "16:30:00" }, new[] { "StartTime", "EndTime" }.Select(name => ((ExtendedPropertyStringValue)stored.ExtendedProperties.First(p => p.Name == name)).Value));
            }
            finally
            {
                // Restored in finally so a failed assertion cannot leave the changed culture
                // behind for later tests.
                CultureInfo.CurrentCulture = culture;
            }

            string folderId = cmis.CreateFolder(Default, "FOLDERTYPE_ARCHIVE", "join:folderobject", Text("cmis:name", Unique("F")), Text("cmis:folderNumber", "77"));
            Assert.Contains(folderId, Children(Default, "FOLDERTYPE_ARCHIVE"));
            Assert.Equal("77", Value(GetObject(Default, folderId), "cmis:folderNumber"));
        }

        [Fact]
        public void CreateDocumentStoresItsContentInCasesMeetingsAndFolders()
        {
            // One document per parent kind, each with content naming its parent, so a mix-up
            // between parents would show up in the content check.
            foreach (string parent in new[] { NewCase(), NewMeeting(), NewFolder() })
            {
                string documentId = cmis.CreateDocument(Default, parent, "content of " + parent);
                Assert.Contains(documentId, Children(Default, parent));
                Assert.Equal("content of " + parent, Content(documentId));
            }
        }

        [Fact]
        public void UpdatePropertiesChangesCasesCaseTypesDocumentsMeetingsAndFolders()
        {
            // Adds a fresh case type straight into the backend; its object id is CASETYPE_
            // followed by the backend unique id.
            var caseType = Connect().Insert(new CaseType { CollectionIdentifier = AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier"), Identifier = Unique("T") });
            string caseId = NewCase();
            // Each entry gives the repository, the object and the property that is set to
            // "changed" and read back.
            var changes = new[]
            {
                (Zsdms, caseId, "zsdms:zaakomschrijving"),
                (Zsdms, "CASETYPE_" + caseType.DornenoUniqueID, "zsdms:zkt.omschrijving"),
                (Zsdms, cmis.CreateDocument(Default, caseId, "x"), "zsdms:documentbeschrijving"),
                (Default, NewMeeting(), "cmis:title"),
                (Default, NewFolder(), "cmis:folderNumber"),
                (Zsdms, "DOCUMENT_f1", "zsdms:dct.omschrijving")
            };
            foreach (var (repository, objectId, property) in changes)
            {
                cmis.updateProperties(new updatePropertiesRequest { repositoryId = repository, objectId = objectId, properties = Properties(Text(property, "changed")) });
                Assert.Equal("changed", Value(GetObject(repository, objectId), property));
            }
            // Updating one property of the seed document must leave its other properties, such as
            // the author, unchanged.
            Assert.Equal("J. Jansen", Value(GetObject(Zsdms, "DOCUMENT_f1"), "zsdms:documentauteur"));
        }

        [Fact]
        public void SetContentStreamReplacesTheContent()
        {
            string documentId = cmis.CreateDocument(Default, NewCase(), "first");
            cmis.setContentStream(new setContentStreamRequest { repositoryId = Zsdms, objectId = documentId, contentStream = Stream("second") });
            Assert.Equal("second", Content(documentId));
        }

        [Fact]
        public void DeleteObjectRemovesDocumentsCasesMeetingsAndFolders()
        {
            string documentId = cmis.CreateDocument(Default, NewCase(), "x");
            cmis.deleteObject(new deleteObjectRequest { repositoryId = Zsdms, objectId = documentId });
            // Reading a deleted object raises a CMIS fault.
            Assert.Throws<CmisExceptions>(() => GetObject(Zsdms, documentId));

            // Each empty case, meeting or folder, once deleted, must vanish from its type's
            // children.
            foreach (var (repository, objectId, parent) in new[] { (Zsdms, NewCase(), "CASETYPE_ct2"), (Default, NewMeeting(), "MEETINGTYPE_COMMITTEE"), (Default, NewFolder(), "FOLDERTYPE_ARCHIVE") })
            {
                cmis.deleteObject(new deleteObjectRequest { repositoryId = repository, objectId = objectId });
                Assert.DoesNotContain(objectId, Children(repository, parent));
            }
        }

        [Fact]
        public void AddAndRemoveObjectFromFolderLinkADocumentToASecondCase()
        {
            string first = NewCase(), second = NewCase(), documentId = cmis.CreateDocument(Default, first, "x");
            cmis.addObjectToFolder(new addObjectToFolderRequest { repositoryId = Zsdms, objectId = documentId, folderId = second });
            // OrderBy is stable and false sorts before true, so the first case precedes the second
            // whatever order the service returns them in.
            Assert.Equal(new[] { first, second }, Parents(documentId).OrderBy(id => id == second));
            cmis.removeObjectFromFolder(new removeObjectFromFolderRequest { repositoryId = Zsdms, objectId = documentId, folderId = second });
            Assert.Equal(new[] { first }, Parents(documentId));
        }

        [Fact]
        public void RefusedWritesAnswerTheirBusinessErrors()
        {
            string caseWithDocument = NewCase();
            cmis.CreateDocument(Default, caseWithDocument, "x");
            var refusals = new (string, Action)[]
            {
                ("VE10204", () => cmis.deleteObject(new deleteObjectRequest { repositoryId = Zsdms, objectId = caseWithDocument })),
                ("VE102108", () => cmis.deleteObject(new deleteObjectRequest { repositoryId = Zsdms, objectId = "CASETYPE_ct2" })),
                ("VE102111", () => cmis.deleteObject(new deleteObjectRequest { repositoryId = Default, objectId = "MEETINGTYPE_COMMITTEE" })),
                ("VE102112", () => cmis.deleteObject(new deleteObjectRequest { repositoryId = Default, objectId = "FOLDERTYPE_ARCHIVE" })),
                ("VE102107", () => cmis.CreateFolder(Zsdms, "ZAKEN", "zsdms:zaaktype", Text("cmis:name", Unique("X"))))
            };
            foreach (var (id, refused) in refusals)
            {
                var fault = Assert.Throws<CmisExceptions>(refused);
                // Compares only the message text, built from the same business error code.
                Assert.Equal(new CmisExceptions(new CmisBusinessException(id)).Detail.message, fault.Detail.message);
            }
            // The refused delete must leave the case in place.
            Assert.Contains(caseWithDocument, Children(Zsdms, "CASETYPE_ct2"));
            // A meeting under a folder type is not thrown as a fault: this helper call gives back
            // the string "failed".
            Assert.Equal("failed", cmis.CreateFolder(Default, "FOLDERTYPE_ARCHIVE", "join:meetingobject", Text("cmis:name", Unique("X"))));
        }

        private string NewCase() => cmis.CreateFolder(Zsdms, "CASETYPE_ct2", "zsdms:zaakFolder", Text("cmis:name", Unique("Z")));

        private string NewMeeting() => cmis.CreateFolder(Default, "MEETINGTYPE_COMMITTEE", "join:meetingobject", Text("cmis:name", Unique("M")));

        private string NewFolder() => cmis.CreateFolder(Default, "FOLDERTYPE_ARCHIVE", "join:folderobject", Text("cmis:name", Unique("F")));

        private cmisObjectType GetObject(string repository, string objectId) => cmis.getObject(new getObjectRequest { repositoryId = repository, objectId = objectId }).@object;

        private string[] Children(string repository, string folderId) =>
            cmis.getChildren(new getChildrenRequest { repositoryId = repository, folderId = folderId }).objects.objects.Select(child => Value(child.@object, "cmis:objectId")).ToArray();

        private string[] Parents(string objectId) =>
            cmis.getObjectParents(new getObjectParentsRequest { repositoryId = Zsdms, objectId = objectId }).parents.Select(parent => Value(parent.@object, "cmis:objectId")).ToArray();

        private string Content(string documentId) =>
            Encoding.UTF8.GetString(cmis.getContentStream(new getContentStreamRequest { repositoryId = Zsdms, objectId = documentId }).contentStream.stream);
    }
}
