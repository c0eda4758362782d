// Stand-in for the host application's SDK: the sign-in details of a profile on the connected file service.
namespace Brimeto.Vce.Services.Tcc
{
    public class TccSettings : ITccSettings
    {
        public string UserName { get; set; } = string.Empty;
        public string Organization { get; set; } = string.Empty;
        public string Password { get; set; } = string.Empty;
        public string WorkGroup { get; set; } = string.Empty;

        public object Clone() => MemberwiseClone();
    }
}
