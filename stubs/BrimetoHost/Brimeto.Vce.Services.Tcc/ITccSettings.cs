// Stand-in for the host application's SDK: the sign-in details of a profile on the connected file service.
using Brimeto.Vce.Interfaces.Services;

namespace Brimeto.Vce.Services.Tcc
{
    public interface ITccSettings : IExternalServiceSettings
    {
        string UserName { get; set; }
        string Organization { get; set; }
        string Password { get; set; }
        string WorkGroup { get; set; }
    }
}
