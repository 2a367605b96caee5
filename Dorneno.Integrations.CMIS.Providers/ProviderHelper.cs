/*
 * Turns the Base64 user:password in the caller's Authorization header into a per-user
 * ApplicationContext, which is kept in the ASP.NET cache. Each read of ApplicationContext parses
 * the header and looks up the cache under a key built from the user name and password. Only on a
 * miss does it build a context from configuration, check the user with the authentication service
 * and store the result. Entries expire after 15 minutes without access, and all cache access goes
 * through HttpContext.Current, so the helper only works inside a web request.
 */
using Dorneno.Integrations.CMIS.Common;
using static Dorneno.Integrations.Configuration.AppSettingManager;
using Dorneno.Integrations.DornenoConnect;
using log4net;
using System;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.ServiceModel.Web;
using System.Web;
using System.Web.Caching;

namespace Dorneno.Integrations.CMIS.Providers
{
    public static class ProviderHelper
    {
        public struct Credential
        {
            public string UserName { get; set; }
            public string Password { get; set; }
        }

        private const string CONNECTSYSTEMIDENTIFIER = "ConnectSystemIdentifier";
        private const string CONNECTURL = "ConnectUrl";
        private static readonly ILog logger = LogManager.GetLogger(typeof(ProviderHelper));

        private static HttpContext CurrentContext
        {
            get
            {
                // Outside a request there is no HttpContext, and throwing here gives a named
                // InvalidOperationException in place of a NullReferenceException on Cache.
                if (HttpContext.Current == null)
                {
                    throw new InvalidOperationException("HttpContext is null");
                }
                return HttpContext.Current;
            }
        }

        public static ApplicationContext ApplicationContext
        {
            get
            {
                return GetAppcontext();
            }
        }

        private static Credential GetCreadentials()
        {
            Credential credential = new Credential();

            // Without a web operation context the header is not read, and a Credential with null
            // user name and password is returned.
            if (WebOperationContext.Current != null)
            {
                string headerValue = WebOperationContext.Current.IncomingRequest.Headers["Authorization"];
                if (string.IsNullOrWhiteSpace(headerValue))
                {
                    string message = "Authentication data is empty";
                    throw new Exception(message);
                }

                // Only the last space-separated part is decoded, so 'Basic <data>' and a bare
                // '<data>' are handled alike. Invalid Base64 makes FromBase64String throw
                // FormatException.
                var headerSections = headerValue.Split(' ');
                var encodedPart = headerSections[headerSections.Length - 1];
                var authenticationHeaderPart = System.Text.Encoding.GetEncoding("iso-8859-1").GetString(Convert.FromBase64String(encodedPart));
                // The split is at the first colon, so the decoded text 'user:a:b' gives user
                // 'user' and password 'a:b'. A leading colon yields an empty user name; no colon,
                // or a colon as the last character, is rejected.
                var seperatorIndex = authenticationHeaderPart.IndexOf(':');
                if (seperatorIndex >= 0 && seperatorIndex < authenticationHeaderPart.Length - 1)
                {
                    credential.UserName = authenticationHeaderPart.Substring(0, seperatorIndex);
                    credential.Password = authenticationHeaderPart.Substring(seperatorIndex + 1);
                }
                else
                {
                    string message = "Authentication data is invalid";
                    throw new Exception(message);
                }
            }
            return credential;
        }

        private static ApplicationContext GetAppcontext()
        {
            try
            {
                Credential creadential = GetCreadentials();
                // A cached context for the same user name and password is reused until it expires.
                // With no operation context, both parts are null and the key is ':'.
                return GetCache<ApplicationContext>(GetUserCacheKey(creadential)) ?? CreateAppcontext(creadential);
            }
            catch (MessageSecurityException ex)
            {
                throw ex;
            }
        }

        private static ApplicationContext CreateAppcontext(Credential credentials)
        {
            ConfigurationSettingManager.Initialize();

            // A blank ConnectSystemIdentifier stops context creation before any service is
            // contacted.
            if (string.IsNullOrWhiteSpace(ConfigurationSettingManager.GetValue(CONNECTSYSTEMIDENTIFIER)))
            {
                string message = string.Format($"'{CONNECTSYSTEMIDENTIFIER}' is not configured");
                throw new Exception(message);
            }

            EntityServiceSetting entityServiceSetting = EntityServiceSetting.GetSettingsInstance(ConfigurationSettingManager);
            entityServiceSetting.User = credentials.UserName;
            entityServiceSetting.SystemPassword = credentials.Password;
            string dornenoLogin = $"{entityServiceSetting.SystemId}\\{entityServiceSetting.User}";
            ApplicationContext applicationContext = new ApplicationContext(entityServiceSetting);

            // The context is cached only after this check passes, so a rejected login is sent to
            // the service again on every request.
            if (!applicationContext.WSServices.WSAuthenticationService.IsValidUser())
            {
                string message = string.Format($"Authentication failed. User is not valid.");
                throw new Exception(message);
            }

            SetCache(GetUserCacheKey(credentials), applicationContext);
            return applicationContext;
        }

        private static void SetCache<T>(string key, T value)
        {
            // Cache.Add leaves any existing entry under the same key in place; the sliding
            // expiration restarts on each access.
            CurrentContext.Cache.Add(
                key: key,
                value: value,
                dependencies: null,
                absoluteExpiration: Cache.NoAbsoluteExpiration,
                slidingExpiration: new TimeSpan(0, 15, 0),
                priority: CacheItemPriority.Normal,
                onRemoveCallback: null);
        }

        private static T GetCache<T>(string key)
        {
            T value = default(T);

            // A missing entry yields default(T), which is null for ApplicationContext, so the ??
            // in GetAppcontext falls through to creation.
            if (CurrentContext.Cache.Get(key) != null)
            {
                value = (T)CurrentContext.Cache.Get(key);
            }

            return value;
        }

        private static string GetUserCacheKey(Credential creadential)
        {
            return $"{creadential.UserName}:{creadential.Password}";
        }
    }
}
