/*
 * Reads the zsdms and default repositories through the SOAP service class called in process,
 * against the seeded data of the shared fixture. Each test instance logs the cmis user in before
 * its calls. The tests walk type trees, folder children with paging, folder trees, parents, single
 * objects, paths and content. They also check that bad credentials or arguments come back as CMIS
 * faults with a type and a message. Children, Object and Id shorten the requests and read object
 * ids through CmisTestCalls.Value.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Dorneno.Integrations.CMIS.AuthenticationService;
using Dorneno.Integrations.CMIS.CMISSVC;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Xunit;
using static Dorneno.Integrations.CMIS.Tests.CmisTestCalls;

namespace Dorneno.Integrations.CMIS.Tests
{
    [Collection("Connect stand-in")]
    public class SoapReadingTests
    {
        private const string Zsdms = "zsdmsRepository";
        private const string Default = "defaultRepository";
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets its own Cmis and the
        /// constructor's login runs before it.
        /// </summary>
        private readonly Cmis cmis = new Cmis();

        public SoapReadingTests()
        {
            new AuthenticationProvider().Validate("cmis", "cmis-secret");
        }

        [Fact]
        public void GetRepositoriesListsBothRepositories()
        {
            var response = cmis.getRepositories(new getRepositoriesRequest());
            // The order is checked: zsdmsRepository comes before defaultRepository.
            Assert.Equal(new[] { "zsdmsRepository", "defaultRepository" }, response.repositories.Select(r => r.repositoryId));
        }

        [Fact]
        public void GetRepositoryInfoNamesTheRootOfEachRepository()
        {
            // Each repository has its own root, ZAKEN for zsdms and JOIN for default.
            Assert.Equal("ZAKEN", cmis.getRepositoryInfo(new getRepositoryInfoRequest { repositoryId = Zsdms }).repositoryInfo.rootFolderId);
            Assert.Equal("JOIN", cmis.getRepositoryInfo(new getRepositoryInfoRequest { repositoryId = Default }).repositoryInfo.rootFolderId);
        }

        [Fact]
        public void GetTypeChildrenFollowsTheTypeTree()
        {
            var joinTypes = cmis.getTypeChildren(new getTypeChildrenRequest { repositoryId = Default, typeId = "join:root" }).types.types.Select(t => t.id);
            Assert.Contains("zsdms:zaken", joinTypes);
            Assert.Contains("join:vergadering", joinTypes);
            // join:dossier must appear exactly once among the children of join:root.
            Assert.Single(joinTypes, id => id == "join:dossier");
            var caseTypes = cmis.getTypeChildren(new getTypeChildrenRequest { repositoryId = Zsdms, typeId = "zsdms:zaken" }).types.types;
            // zsdms:zaken has one child type only.
            Assert.Equal(new[] { "zsdms:zaaktype" }, caseTypes.Select(t => t.id));
        }

        [Fact]
        public void GetTypeDefinitionDescribesTheCaseFolder()
        {
            var type = cmis.getTypeDefinition(new getTypeDefinitionRequest { repositoryId = Zsdms, typeId = "zsdms:zaakFolder" }).type;
            // The case folder type sits under zsdms:zaaktype and has cmis:folder as its base; the
            // cmis:folder type itself is fileable.
            Assert.Equal("zsdms:zaaktype", type.parentId);
            Assert.Equal(enumBaseObjectTypeIds.cmisfolder, type.baseId);
            Assert.True(cmis.getTypeDefinition(new getTypeDefinitionRequest { repositoryId = Zsdms, typeId = "cmis:folder" }).type.fileable);
        }

        [Fact]
        public void GetChildrenWalksCaseTypesCasesAndDocuments()
        {
            Assert.Contains("CASETYPE_ct2", Children(Zsdms, "ZAKEN").Select(Id));
            // skipCount is a string in the SOAP request. Skipping one must give the full list
            // without its first entry, so the order has to stay the same between calls.
            var skipped = cmis.getChildren(new getChildrenRequest { repositoryId = Zsdms, folderId = "ZAKEN", skipCount = "1" }).objects.objects;
            Assert.Equal(Children(Zsdms, "ZAKEN").Skip(1).Select(Id), skipped.Select(o => Id(o.@object)));
            var cases = Children(Zsdms, "CASETYPE_ct1");
            Assert.Contains("CASE_c1", cases.Select(Id));
            // Only the cases of case type ct1 are listed, and c3 is not among them.
            Assert.DoesNotContain("CASE_c3", cases.Select(Id));
            Assert.Equal("Z1", Value(cases.First(c => Id(c) == "CASE_c1"), "cmis:name"));
            // The default repository reaches the same case and lists its documents.
            Assert.Contains("DOCUMENT_f2", Children(Default, "CASE_c1").Select(Id));
        }

        [Fact]
        public void GetChildrenWalksMeetingsAndFoldersAndPages()
        {
            // JOIN has exactly these three folders, in this order.
            Assert.Equal(new[] { "ZAKEN", "MEETINGS", "FOLDERS" }, Children(Default, "JOIN").Select(Id));
            Assert.Contains("MEETINGTYPE_COUNCIL", Children(Default, "MEETINGS").Select(Id));
            Assert.Contains("MEETINGOBJECT_m1", Children(Default, "MEETINGTYPE_COUNCIL").Select(Id));
            Assert.Contains("DOCUMENT_mf1", Children(Default, "MEETINGOBJECT_m1").Select(Id));
            Assert.Contains("FOLDERTYPE_ARCHIVE", Children(Default, "FOLDERS").Select(Id));
            Assert.Contains("DOCUMENT_ff1", Children(Default, "FOLDEROBJECT_fo1").Select(Id));

            // Adding a folder object under the archive gives it children beyond the first for the
            // paging check.
            cmis.createFolder(new createFolderRequest
            {
                repositoryId = Default,
                folderId = "FOLDERTYPE_ARCHIVE",
                properties = new cmisPropertiesType
                {
                    Items = new cmisProperty[]
                    {
                        new cmisPropertyId { propertyDefinitionId = "cmis:objectTypeId", value = new[] { "join:folderobject" } },
                        new cmisPropertyString { propertyDefinitionId = "cmis:name", value = new[] { "READING-PAGE" } }
                    }
                }
            });
            var all = Children(Default, "FOLDERTYPE_ARCHIVE").Select(Id).ToList();
            Assert.Contains("FOLDEROBJECT_fo2", all);
            // maxItems=1 with skipCount=1 must return the second entry of the full list, with
            // hasMoreItems set.
            var page = cmis.getChildren(new getChildrenRequest { repositoryId = Default, folderId = "FOLDERTYPE_ARCHIVE", maxItems = "1", skipCount = "1" }).objects;
            Assert.Equal(new[] { all[1] }, page.objects.Select(o => Id(o.@object)));
            Assert.True(page.hasMoreItems);
        }

        [Fact]
        public void GetFolderTreeReachesTheCases()
        {
            // The tree from ZAKEN has a single top container, whose children are the case types.
            var tree = cmis.getFolderTree(new getFolderTreeRequest { repositoryId = Zsdms, folderId = "ZAKEN" }).objects.Single();
            var permit = tree.children.Single(c => Id(c.objectInFolder.@object) == "CASETYPE_ct1");
            Assert.Contains("CASE_c1", permit.children.Select(c => Id(c.objectInFolder.@object)));
        }

        [Fact]
        public void GetObjectParentsOfADocumentIsItsCase()
        {
            // A document's only parent is the case that holds it.
            var parents = cmis.getObjectParents(new getObjectParentsRequest { repositoryId = Zsdms, objectId = "DOCUMENT_f1" }).parents;
            Assert.Equal(new[] { "CASE_c1" }, parents.Select(p => Id(p.@object)));
        }

        [Fact]
        public void GetObjectMapsEachKindOfObject()
        {
            // Each object kind maps its own properties: a case type's name, a case's parent case
            // type, a document's parent case, a meeting's start date (only the year 2020 is
            // checked) and a folder object's path.
            Assert.Equal("PERMIT", Value(Object(Zsdms, "CASETYPE_ct1"), "cmis:name"));
            Assert.Equal("CASETYPE_ct1", Value(Object(Zsdms, "CASE_c1"), "cmis:parentId"));
            Assert.Equal("CASE_c1", Value(Object(Default, "DOCUMENT_f1"), "cmis:parentId"));
            Assert.Contains("2020", Value(Object(Default, "MEETINGOBJECT_m1"), "cmis:startDate"));
            Assert.Equal("/JOIN/FOLDERS/ARCHIVE/DOSSIER-1", Value(Object(Default, "FOLDEROBJECT_fo1"), "cmis:path"));
            // Items can hold null entries, and every other property of case c2 must carry a
            // definition id.
            Assert.All(Object(Zsdms, "CASE_c2").properties.Items.Where(p => p != null), p => Assert.NotNull(p.propertyDefinitionId));
        }

        [Fact]
        public void GetObjectByPathFollowsTheBasePath()
        {
            // Paths in the zsdms repository start at ZAKEN and those in the default repository
            // start at JOIN. Segments are names such as PERMIT and Z1, and a document is addressed
            // below its case.
            var paths = new[]
            {
                (Zsdms, "/ZAKEN/PERMIT/Z1", "CASE_c1"),
                (Zsdms, "/ZAKEN/PERMIT/Z1/D1", "DOCUMENT_f1"),
                (Default, "/JOIN/ZAKEN/PERMIT", "CASETYPE_ct1"),
                (Default, "/JOIN/MEETINGS/COUNCIL/COUNCIL-2020-01", "MEETINGOBJECT_m1"),
                (Default, "/JOIN/FOLDERS/ARCHIVE", "FOLDERTYPE_ARCHIVE"),
                (Default, "/JOIN/FOLDERS/ARCHIVE/DOSSIER-1", "FOLDEROBJECT_fo1")
            };
            foreach (var (repository, path, id) in paths)
            {
                Assert.Equal(id, Id(cmis.getObjectByPath(new getObjectByPathRequest { repositoryId = repository, path = path }).@object));
            }
        }

        [Fact]
        public void GetContentStreamReturnsTheLatestVersion()
        {
            // DOCUMENT_f1 has more than one version, and the content returned is that of the
            // latest.
            var content = cmis.getContentStream(new getContentStreamRequest { repositoryId = Zsdms, objectId = "DOCUMENT_f1" }).contentStream;
            Assert.Equal("application.txt", content.filename);
            Assert.Equal("Application, signed.", Encoding.UTF8.GetString(content.stream));
        }

        [Fact]
        public void BadRequestsAnswerAsCmisFaults()
        {
            // Each entry gives the login to use, the request arguments, and the fault type and
            // message expected back.
            var faults = new (string user, string password, string repositoryId, string folderId, enumServiceException type, string message)[]
            {
                ("cmis", "wrong", Zsdms, "ZAKEN", enumServiceException.permissionDenied, "Authentication failed: the user could not log in to Connect."),
                ("cmis", "cmis-secret", "", "ZAKEN", enumServiceException.invalidArgument, "The mandatory parameter 'RepositoryId' is missing."),
                ("cmis", "cmis-secret", Zsdms, "", enumServiceException.invalidArgument, "The mandatory parameter 'FolderId' is missing."),
                ("cmis", "cmis-secret", "noRepository", "ZAKEN", enumServiceException.invalidArgument, "The repository id is not valid.")
            };
            foreach (var f in faults)
            {
                // Validate does not fail on a wrong password; the refusal shows up as
                // permissionDenied on the next call. Each entry logs in again, so the first
                // entry's wrong password doesn't carry over to the rest.
                new AuthenticationProvider().Validate(f.user, f.password);
                var fault = Assert.Throws<CmisExceptions>(() => Children(f.repositoryId, f.folderId));
                Assert.Equal(f.type, fault.Detail.type);
                Assert.Equal(f.message, fault.Detail.message);
            }
        }

        private List<cmisObjectType> Children(string repositoryId, string folderId)
        {
            var request = new getChildrenRequest { repositoryId = repositoryId, folderId = folderId };
            // Unwraps each objectInFolder entry to its object.
            return cmis.getChildren(request).objects.objects.Select(o => o.@object).ToList();
        }

        private cmisObjectType Object(string repositoryId, string objectId)
        {
            return cmis.getObject(new getObjectRequest { repositoryId = repositoryId, objectId = objectId }).@object;
        }

        private static string Id(cmisObjectType cmisObject)
        {
            // The id is the first value of cmis:objectId, which is an id property.
            return Value(cmisObject, "cmis:objectId");
        }
    }
}
