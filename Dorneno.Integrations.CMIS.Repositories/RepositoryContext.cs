namespace Dorneno.Integrations.CMIS.Repositories
{
    using Dorneno.Integrations.DornenoConnect;
    /// <summary>
    /// Repository Context
    /// </summary>
    public class RepositoryContext
    {
        /// <summary>
        /// Gets or sets the connect service.
        /// </summary>
        /// <value>
        /// The connect service.
        /// </value>
        public IConnectEntityService ConnectService { get; set; }
    }
}
