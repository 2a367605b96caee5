using System.Linq;
using Dorneno.Integrations.CMIS.AuthenticationService;
using Dorneno.Integrations.CMIS.CMISSVC;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Xunit;

namespace Dorneno.Integrations.CMIS.Tests
{
    [Collection("Connect stand-in")]
    public class SoapReadingTests
    {
        private readonly Cmis cmis = new Cmis();

        public SoapReadingTests()
        {
            new AuthenticationProvider().Validate("cmis", "cmis-secret");
        }

        [Fact]
        public void GetRepositoriesListsBothRepositories()
        {
            var response = cmis.getRepositories(new getRepositoriesRequest());
            Assert.Equal(new[] { "zsdmsRepository", "defaultRepository" }, response.repositories.Select(r => r.repositoryId));
        }
    }
}
