namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// interface to authenticate the webservice user 
    /// </summary>
    public interface IWSAuthenticationService
    {
        /// <summary>
        /// Determines whether [is valid user].
        /// </summary>
        /// <returns></returns>
        bool IsValidUser();
    }
}
