/*
 * Checks that a client built from the configured settings logs in and reads the case collection
 * identifiers, and that the same settings with a wrong password fail.
 */
using System;
using System.Data;
using System.Linq;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DornenoConnect;
using Xunit;

namespace Dorneno.Integrations.CMIS.Tests
{
    [Collection("Connect stand-in")]
    public class ConnectTests
    {
        [Fact]
        public void ConfiguredClientLogsInToConnectAndWrongPasswordIsRefused()
        {
            // The Mark column of the returned table must hold exactly one value, the configured
            // case collection identifier.
            var marks = CmisTestCalls.Connect().GetCollectionIdentifiers("CASE").Rows.Cast<DataRow>().Select(row => (string)row["Mark"]);
            Assert.Equal(new[] { AppSettingManager.GetStringValue("CaseCollectionIdentifier") }, marks);

            var wrong = EntityServiceSetting.GetSettingsInstance(AppSettingManager.ConfigurationSettingManager);
            wrong.User = "cmis";
            wrong.SystemPassword = "wrong";
            // ThrowsAny accepts any exception type, because either creating the client or the
            // first call may refuse the login.
            Assert.ThrowsAny<Exception>(() => ConnectEntityServiceFactory.Instance.Create(wrong).GetCollectionIdentifiers("CASE"));
        }
    }
}
