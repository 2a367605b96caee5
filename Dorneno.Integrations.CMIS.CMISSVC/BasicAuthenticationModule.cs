using System;
using System.Text;
using System.Web;
using Dorneno.Integrations.CMIS.AuthenticationService;

namespace Dorneno.Integrations.CMIS.CMISSVC
{
    /// <summary>
    /// Hands the Basic credentials of a request for Cmis.svc to the AuthenticationProvider (Mono's WCF never passes
    /// a password to it under ASP.NET); a request without them is answered 401.
    /// </summary>
    public class BasicAuthenticationModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.AuthenticateRequest += (sender, e) => Authenticate(((HttpApplication)sender).Context);
        }

        public void Dispose()
        {
        }

        private static void Authenticate(HttpContext context)
        {
            if (!context.Request.FilePath.EndsWith("/Cmis.svc", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }

            string[] credentials = DecodeBasic(context.Request.Headers["Authorization"]);
            if (credentials != null)
            {
                new AuthenticationProvider().Validate(credentials[0], credentials[1]);
                return;
            }

            context.Response.StatusCode = 401;
            context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"CMIS\"");
            context.ApplicationInstance.CompleteRequest();
        }

        /// <summary>
        /// The user name and password of a Basic Authorization header, or null when it carries none.
        /// </summary>
        internal static string[] DecodeBasic(string header)
        {
            if (header != null && header.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string credentials = Encoding.GetEncoding("iso-8859-1").GetString(Convert.FromBase64String(header.Substring(6).Trim()));
                int separator = credentials.IndexOf(':');
                if (separator > 0)
                {
                    return new[] { credentials.Substring(0, separator), credentials.Substring(separator + 1) };
                }
            }

            return null;
        }
    }
}
