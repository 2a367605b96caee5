/*
 * Exercises the library layers under the SOAP service against the shared collection fixture. It
 * covers splitting object ids into a type prefix and an identifier, and mapping prefixes to parent
 * types. It also writes and reads a case through the repositories and mapping extensions, and uses
 * the repositories for citizens, linked companies and document deletes.
 */
using System.Linq;
using BusinessExceptions;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.CMIS.WSDataService;
using Xunit;

namespace Dorneno.Integrations.CMIS.Tests
{
    [Collection("Connect stand-in")]
    public class CoreTests
    {
        [Fact]
        public void ObjectIdPrefixesNameTheParentTypeWhoseFirstChildIsCreated()
        {
            string prefix;
            // An object id splits at an underscore: CASE_c1 gives the prefix CASE and the
            // identifier c1.
            Assert.Equal("c1", "CASE_c1".GetIdentifierFromObject(out prefix));
            Assert.Equal("CASE", prefix);
            // Only the first underscore splits, so MEETINGTYPE_COUNCIL_2020 keeps COUNCIL_2020
            // whole as the identifier.
            Assert.Equal("COUNCIL_2020", Utility.GetIdentifierFromObject("MEETINGTYPE_COUNCIL_2020", out prefix));
            Assert.Equal("MEETINGTYPE", prefix);
            "ZAKEN".GetIdentifierFromObject(out prefix);
            // With no underscore, the whole id (here ZAKEN) becomes the prefix.
            Assert.Equal("ZAKEN", prefix);

            // The default type service wraps the zsdms one. Each prefix's parent type is checked
            // through its first child type, and the DOCUMENT prefix has no parent type at all.
            var types = new WSDefaultRepositoryService(new WSZsdmsRepositoryService());
            Assert.Equal("zsdms:zaakFolder", types.GetTypeChildren(Utility.GetParentTypeByObjectPrefix("CASETYPE")).types[0].id);
            Assert.Equal("join:meetingobject", types.GetTypeChildren(Utility.GetParentTypeByObjectPrefix("MEETINGTYPE")).types[0].id);
            Assert.Equal("join:folderobject", types.GetTypeChildren(Utility.GetParentTypeByObjectPrefix("FOLDERTYPE")).types[0].id);
            Assert.Null(Utility.GetParentTypeByObjectPrefix("DOCUMENT"));
        }

        [Fact]
        public void CaseInsertedThroughTheRepositoryReadsBackThroughTheMapping()
        {
            var repositories = new RepositoryFactory(new RepositoryContext { ConnectService = CmisTestCalls.Connect() });
            var cmisCase = new cmisObjectType
            {
                properties = new cmisPropertiesType
                {
                    Items = new cmisProperty[]
                    {
                        new cmisPropertyString { propertyDefinitionId = "cmis:name", value = new[] { "ROUNDTRIP" } },
                        new cmisPropertyString { propertyDefinitionId = "zsdms:zaakomschrijving", value = new[] { "Round trip" } }
                    }
                }
            };

            // The insert only creates an empty case; the name and description arrive through the
            // update of the inserted entity.
            Case inserted = repositories.CaseRepository.Insert(cmisCase.ToWSEmptyCase());
            repositories.CaseRepository.Update(cmisCase.ToWSCase(inserted));
            // Null entries are dropped before the lookups. The object id read back must be CASE_
            // followed by the unique id the insert returned.
            var properties = repositories.CaseRepository.GetCase(inserted.DornenoUniqueID).ToWSCmisEntity(string.Empty).properties.Items.Where(p => p != null).ToList();

            Assert.Equal("CASE_" + inserted.DornenoUniqueID, properties.OfType<cmisPropertyId>().Single(p => p.propertyDefinitionId == "cmis:objectId").value[0]);
            Assert.Equal("ROUNDTRIP", properties.OfType<cmisPropertyString>().Single(p => p.propertyDefinitionId == "cmis:name").value[0]);
            Assert.Equal("Round trip", properties.OfType<cmisPropertyString>().Single(p => p.propertyDefinitionId == "zsdms:zaakomschrijving").value[0]);
        }

        [Fact]
        public void RepositoriesStoreCitizensFindLinkedCompaniesAndReportFailedDeletes()
        {
            var connect = CmisTestCalls.Connect();

            // The citizen is stored in the CITIZENS collection and must be found there again by
            // its identifier, with the same unique id.
            Citizen citizen = new AddressRepository(connect).InsertCitizen(new Citizen { CollectionIdentifier = "CITIZENS", Identifier = "111222333" }, "CITIZENS");
            Assert.Equal(citizen.DornenoUniqueID, connect.GetCitizenFromCollection("111222333", "CITIZENS").DornenoUniqueID);
            // Case c3 of the seed data is linked to the company co1.
            Assert.Equal("co1", new CaseRepository(connect).GetLinkedEntity(new CaseRepository(connect).GetCase("c3")).DornenoUniqueID);
            // Deleting a document that does not exist raises CmisBusinessException.
            Assert.Throws<CmisBusinessException>(() => new DocumentRepository(connect).Delete(new CaseDocument { DornenoUniqueID = "missing" }));
        }
    }
}
