// Stand-in for Brimeto.Vce.Interfaces.Services.ExternalServiceLocation of the host application's SDK: a place in a connected service
// an export can go to instead of a local folder (its name and its path there).
namespace Brimeto.Vce.Interfaces.Services
{
    public class ExternalServiceLocation
    {
        public string Name { get; set; }
        public string Path { get; set; }
    }
}
