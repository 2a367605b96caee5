/*
 * Stores the user name and password from each WCF credential check in static properties, logging
 * only the user name.
 */
using System.IdentityModel.Selectors;
using log4net;

namespace Dorneno.Integrations.CMIS.AuthenticationService
{
    public class AuthenticationProvider : UserNamePasswordValidator
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(AuthenticationProvider));

        /// <summary>
        /// Static, so each Validate call overwrites the previous caller's values.
        /// </summary>
        public static string UserName { get; set; }
        public static string Password { get; set; }

        /// <summary>
        /// Returning without throwing is how WCF accepts the credentials.
        /// </summary>
        public override void Validate(string userName, string password)
        {
            Logger.DebugFormat("UserName: {0}", userName);
            UserName = userName;
            Password = password;
        }
    }
}
