/*
 * Builds an ApplicationContext for the caller of the current WCF request. GetCredentials starts
 * from the values held by AuthenticationProvider and replaces them with the user and password
 * decoded from the request's Basic Authorization header when one is present. CreateAppcontext
 * copies these credentials into the entity service settings, requires the ConnectSystemIdentifier
 * setting, and only returns a context whose user passes IsValidUser. The generic cache helpers
 * store values in the ASP.NET cache with a 15-minute sliding expiration and need a live
 * HttpContext.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web;
using log4net;
using Dorneno.Integrations.CMIS.Common;
using Dorneno.Integrations.CMIS.AuthenticationService;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.DornenoConnect;

namespace Dorneno.Integrations.CMIS.CMISSVC
{
    public class ServiceContext
    {
        private static readonly ILog logger = LogManager.GetLogger(typeof(ServiceContext));
        private const string CONNECTSYSTEMIDENTIFIER = "ConnectSystemIdentifier";
        private const string CONNECTURL = "ConnectUrl";
        /// <summary>
        /// Throws instead of returning null, so the cache helpers fail with a clear message when
        /// they are called outside an ASP.NET request.
        /// </summary>
        private static HttpContext CurrentContext
        {
            get
            {
                if (HttpContext.Current == null)
                {
                    throw new InvalidOperationException("HttpContext is null");
                }
                return HttpContext.Current;
            }
        }

        /// <summary>
        /// Each read builds and validates a new context from the current request's credentials.
        /// </summary>
        public static ApplicationContext ApplicationContext
        {
            get
            {
                return GetAppcontext();
            }
        }

        static ApplicationContext GetAppcontext()
        {
            try
            {
                return CreateAppcontext(GetCredentials());
            }
            catch (System.ServiceModel.Security.MessageSecurityException ex)
            {
                throw ex;
            }
        }


        static ApplicationContext CreateAppcontext(Credential creadential)
        {
            EntityServiceSetting settings = EntityServiceSetting.GetSettingsInstance(AppSettingManager.ConfigurationSettingManager);
            settings.SystemPassword = creadential.Password;
            settings.User = creadential.UserName;

            // This check runs before the context is built, so a missing setting fails before any
            // authentication call is made.
            if (string.IsNullOrWhiteSpace(AppSettingManager.GetStringValue(CONNECTSYSTEMIDENTIFIER)))
            {
                throw new Exception(string.Format("'{0}' is not configured", CONNECTSYSTEMIDENTIFIER));
            }

            var ctx = new ApplicationContext(settings);
            // When the user is not valid an exception is thrown, so callers only receive a context
            // whose user has been validated.
            if (!ctx.WSServices.WSAuthenticationService.IsValidUser())
            {
                throw new Exception("Authentication failed. User is not valid.");
            }

            return ctx;
        }

        static Credential GetCredentials()
        {
            var cred = new Credential
            {
                UserName = AuthenticationProvider.UserName,
                Password = AuthenticationProvider.Password
            };

            // The credentials of this call's own request, not the ones last validated for any request.
            object property = null;
            // The header is null when there is no OperationContext or when the message carries no
            // HTTP request property.
            string header = OperationContext.Current != null && OperationContext.Current.IncomingMessageProperties.TryGetValue(HttpRequestMessageProperty.Name, out property)
                ? ((HttpRequestMessageProperty)property).Headers["Authorization"] : null;
            string[] own = BasicAuthenticationModule.DecodeBasic(header);
            // A null result keeps the provider's values. Otherwise element 0 is the user name and
            // element 1 is the password.
            if (own != null)
            {
                cred.UserName = own[0];
                cred.Password = own[1];
            }
            return cred;
        }

        /// <summary>
        /// For example, user name "u1" and password "p1" give the key "u1:p1".
        /// </summary>
        static string GetUserCacheKey(Credential creadential)
        {
            return string.Format("{0}:{1}", creadential.UserName, creadential.Password);
        }


        static void SetCache<T>(string key, T value)
        {
            // Cache.Add leaves an existing entry under the same key in place. Each access pushes
            // the 15-minute expiry further out.
            CurrentContext.Cache.Add(key,
                value,
                null,
                System.Web.Caching.Cache.NoAbsoluteExpiration,
                new TimeSpan(0, 15, 0),
                System.Web.Caching.CacheItemPriority.Normal, null);
        }

        static T GetCache<T>(string key)
        {
            T value = default(T);
            // When the key is missing, default(T) is returned, which is null for reference types
            // and an empty value for structs such as Credential.
            if (CurrentContext.Cache.Get(key) != null)
            {
                value = (T)CurrentContext.Cache.Get(key);
            }
            return value;
        }

        /// <summary>
        /// Because this is a struct, it is copied by value when it is passed to CreateAppcontext or
        /// GetUserCacheKey.
        /// </summary>
        public struct Credential
        {
            public string UserName { get; set; }
            public string Password { get; set; }
        }
    }
}
