// Stand-in for Brimeto.Vce.Resources.StandardCommandIconType of the host application's SDK: the host's standard command icons
// a command can show instead of its own.
namespace Brimeto.Vce.Resources
{
    public enum StandardCommandIconType
    {
        Report = 1
    }
}
