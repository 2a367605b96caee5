/*
 * Checks that business exceptions draw their messages from resources by id, and how the settings
 * reader answers for missing and non-boolean keys.
 */
using BusinessExceptions;
using Dorneno.Integrations.Configuration;
using Xunit;

namespace Dorneno.Integrations.CMIS.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void BusinessExceptionIdReachesItsResourceMessage()
        {
            var withArgs = new CmisBusinessException("VE10101", new object[] { "CASE", "DOCUMENT" });
            Assert.Equal("VE10101", withArgs.ExceptionId);
            // The message leads with the exception id and puts each argument in single quotes.
            Assert.StartsWith("Exception VE10101:", withArgs.Message);
            Assert.Contains("'CASE'", withArgs.Message);
            Assert.Contains("'DOCUMENT'", withArgs.Message);

            var withoutArgs = new CmisBusinessException("VE10103");
            Assert.Contains("repository id", withoutArgs.Message);
        }

        [Fact]
        public void SettingsReaderAnswersMissingKeysAndBooleans()
        {
            // A missing key reads as null for strings and as false for booleans. A value that is
            // not a boolean, such as the URL under ConnectUrl, also reads as false rather than
            // throwing.
            Assert.Null(AppSettingManager.GetStringValue("NoSuchKey"));
            Assert.False(AppSettingManager.GetBoolValue("NoSuchKey"));
            Assert.True(AppSettingManager.GetBoolValue("ExposeZaken"));
            Assert.False(AppSettingManager.GetBoolValue("ConnectUrl"));
        }
    }
}
