using ConnectWrapper.ConnectEntityService;

namespace Dorneno.Integrations.DornenoConnect
{
    /// <summary>
    /// The Connect entity service as the repositories use it.
    /// </summary>
    public interface IConnectEntityService : IEntityService
    {
    }
}
