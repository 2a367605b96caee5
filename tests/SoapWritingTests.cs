using System;
using System.Linq;
using System.Text;
using BusinessExceptions;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.AuthenticationService;
using Dorneno.Integrations.CMIS.CMISSVC;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DornenoConnect;
using Xunit;

namespace Dorneno.Integrations.CMIS.Tests
{
    [Collection("Connect stand-in")]
    public class SoapWritingTests
    {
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
            string caseId = CreateFolder(Zsdms, "CASETYPE_ct2", "zsdms:zaakFolder", Text("cmis:name", name), Text("zsdms:zaakidentificatie", "RGBZ_" + name));
            Assert.Equal("RGBZ_" + name, Value(GetObject(Zsdms, caseId), "zsdms:zaakidentificatie"));
            Assert.Equal(caseId, CreateFolder(Zsdms, "CASETYPE_ct2", "zsdms:zaakFolder", Text("cmis:name", name)));
            string defaultCaseId = CreateFolder(Default, "CASETYPE_ct2", "zsdms:zaakFolder", Text("cmis:name", Unique("Z")));
            Assert.Contains(defaultCaseId, Children(Default, "CASETYPE_ct2"));

            string meetingId = CreateFolder(Default, "MEETINGTYPE_COMMITTEE", "join:meetingobject", Text("cmis:name", Unique("M")), Text("join:secretary", "Ms. Smit"));
            Assert.Contains(meetingId, Children(Default, "MEETINGTYPE_COMMITTEE"));
            Assert.Equal("Ms. Smit", Value(GetObject(Default, meetingId), "join:secretary"));

            string folderId = CreateFolder(Default, "FOLDERTYPE_ARCHIVE", "join:folderobject", Text("cmis:name", Unique("F")), Text("cmis:folderNumber", "77"));
            Assert.Contains(folderId, Children(Default, "FOLDERTYPE_ARCHIVE"));
            Assert.Equal("77", Value(GetObject(Default, folderId), "cmis:folderNumber"));
        }

        [Fact]
        public void CreateDocumentStoresItsContentInCasesMeetingsAndFolders()
        {
            foreach (string parent in new[] { NewCase(), NewMeeting(), NewFolder() })
            {
                string documentId = CreateDocument(parent, "content of " + parent);
                Assert.Contains(documentId, Children(Default, parent));
                Assert.Equal("content of " + parent, Content(documentId));
            }
        }

        [Fact]
        public void UpdatePropertiesChangesCasesCaseTypesDocumentsMeetingsAndFolders()
        {
            var setting = EntityServiceSetting.GetSettingsInstance(AppSettingManager.ConfigurationSettingManager);
            setting.User = "cmis";
            var caseType = ConnectEntityServiceFactory.Instance.Create(setting).Insert(new CaseType { CollectionIdentifier = AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier"), Identifier = Unique("T") });
            string caseId = NewCase();
            var changes = new[]
            {
                (Zsdms, caseId, "zsdms:zaakomschrijving"),
                (Zsdms, "CASETYPE_" + caseType.DornenoUniqueID, "zsdms:zkt.omschrijving"),
                (Zsdms, CreateDocument(caseId, "x"), "zsdms:documentbeschrijving"),
                (Default, NewMeeting(), "cmis:title"),
                (Default, NewFolder(), "cmis:folderNumber")
            };
            foreach (var (repository, objectId, property) in changes)
            {
                cmis.updateProperties(new updatePropertiesRequest { repositoryId = repository, objectId = objectId, properties = Properties(Text(property, "changed")) });
                Assert.Equal("changed", Value(GetObject(repository, objectId), property));
            }
        }

        [Fact]
        public void SetContentStreamReplacesTheContent()
        {
            string documentId = CreateDocument(NewCase(), "first");
            cmis.setContentStream(new setContentStreamRequest { repositoryId = Zsdms, objectId = documentId, contentStream = Stream("second") });
            Assert.Equal("second", Content(documentId));
        }

        [Fact]
        public void DeleteObjectRemovesDocumentsCasesMeetingsAndFolders()
        {
            string documentId = CreateDocument(NewCase(), "x");
            cmis.deleteObject(new deleteObjectRequest { repositoryId = Zsdms, objectId = documentId });
            Assert.Throws<CmisExceptions>(() => GetObject(Zsdms, documentId));

            foreach (var (repository, objectId, parent) in new[] { (Zsdms, NewCase(), "CASETYPE_ct2"), (Default, NewMeeting(), "MEETINGTYPE_COMMITTEE"), (Default, NewFolder(), "FOLDERTYPE_ARCHIVE") })
            {
                cmis.deleteObject(new deleteObjectRequest { repositoryId = repository, objectId = objectId });
                Assert.DoesNotContain(objectId, Children(repository, parent));
            }
        }

        [Fact]
        public void AddAndRemoveObjectFromFolderLinkADocumentToASecondCase()
        {
            string first = NewCase(), second = NewCase(), documentId = CreateDocument(first, "x");
            cmis.addObjectToFolder(new addObjectToFolderRequest { repositoryId = Zsdms, objectId = documentId, folderId = second });
            Assert.Equal(new[] { first, second }, Parents(documentId).OrderBy(id => id == second));
            cmis.removeObjectFromFolder(new removeObjectFromFolderRequest { repositoryId = Zsdms, objectId = documentId, folderId = second });
            Assert.Equal(new[] { first }, Parents(documentId));
        }

        [Fact]
        public void RefusedWritesAnswerTheirBusinessErrors()
        {
            string caseWithDocument = NewCase();
            CreateDocument(caseWithDocument, "x");
            var refusals = new (string, Action)[]
            {
                ("VE10204", () => cmis.deleteObject(new deleteObjectRequest { repositoryId = Zsdms, objectId = caseWithDocument })),
                ("VE102108", () => cmis.deleteObject(new deleteObjectRequest { repositoryId = Zsdms, objectId = "CASETYPE_ct2" })),
                ("VE102111", () => cmis.deleteObject(new deleteObjectRequest { repositoryId = Default, objectId = "MEETINGTYPE_COMMITTEE" })),
                ("VE102112", () => cmis.deleteObject(new deleteObjectRequest { repositoryId = Default, objectId = "FOLDERTYPE_ARCHIVE" })),
                ("VE102107", () => CreateFolder(Zsdms, "ZAKEN", "zsdms:zaaktype", Text("cmis:name", Unique("X"))))
            };
            foreach (var (id, refused) in refusals)
            {
                var fault = Assert.Throws<CmisExceptions>(refused);
                Assert.Equal(new CmisExceptions(new CmisBusinessException(id)).Detail.message, fault.Detail.message);
            }
            Assert.Contains(caseWithDocument, Children(Zsdms, "CASETYPE_ct2"));
            Assert.Equal("failed", CreateFolder(Default, "FOLDERTYPE_ARCHIVE", "join:meetingobject", Text("cmis:name", Unique("X"))));
        }

        private static string Unique(string prefix) => prefix + "-" + Guid.NewGuid().ToString("N").Substring(0, 8);

        private static cmisPropertyString Text(string id, string value) => new cmisPropertyString { propertyDefinitionId = id, value = new[] { value } };

        private static cmisPropertiesType Properties(params cmisProperty[] items) => new cmisPropertiesType { Items = items };

        private static cmisContentStreamType Stream(string text) => new cmisContentStreamType { filename = "w.txt", mimeType = "text/plain", stream = Encoding.UTF8.GetBytes(text) };

        private static string Value(cmisObjectType cmisObject, string id)
        {
            var property = cmisObject.properties.Items.First(p => p != null && p.propertyDefinitionId == id);
            return ((property as cmisPropertyString)?.value ?? ((cmisPropertyId)property).value)[0];
        }

        private string NewCase() => CreateFolder(Zsdms, "CASETYPE_ct2", "zsdms:zaakFolder", Text("cmis:name", Unique("Z")));

        private string NewMeeting() => CreateFolder(Default, "MEETINGTYPE_COMMITTEE", "join:meetingobject", Text("cmis:name", Unique("M")));

        private string NewFolder() => CreateFolder(Default, "FOLDERTYPE_ARCHIVE", "join:folderobject", Text("cmis:name", Unique("F")));

        private string CreateFolder(string repository, string parent, string typeId, params cmisProperty[] properties)
        {
            var items = properties.Prepend(new cmisPropertyId { propertyDefinitionId = "cmis:objectTypeId", value = new[] { typeId } }).ToArray();
            return cmis.createFolder(new createFolderRequest { repositoryId = repository, folderId = parent, properties = Properties(items) }).objectId;
        }

        private string CreateDocument(string parent, string content)
        {
            var properties = Properties(new cmisPropertyId { propertyDefinitionId = "cmis:objectTypeId", value = new[] { "zsdms:edc" } }, Text("cmis:name", "w.txt"), Text("zsdms:documentIdentificatie", Unique("D")));
            return cmis.createDocument(new createDocumentRequest { repositoryId = Default, folderId = parent, properties = properties, contentStream = Stream(content) }).objectId;
        }

        private cmisObjectType GetObject(string repository, string objectId) => cmis.getObject(new getObjectRequest { repositoryId = repository, objectId = objectId }).@object;

        private string[] Children(string repository, string folderId) =>
            cmis.getChildren(new getChildrenRequest { repositoryId = repository, folderId = folderId }).objects.objects.Select(child => Value(child.@object, "cmis:objectId")).ToArray();

        private string[] Parents(string objectId) =>
            cmis.getObjectParents(new getObjectParentsRequest { repositoryId = Zsdms, objectId = objectId }).parents.Select(parent => Value(parent.@object, "cmis:objectId")).ToArray();

        private string Content(string documentId) =>
            Encoding.UTF8.GetString(cmis.getContentStream(new getContentStreamRequest { repositoryId = Zsdms, objectId = documentId }).contentStream.stream);
    }
}
