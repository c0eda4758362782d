// Stand-in for Brimeto.Vce.Utility.UtilityLine of the host application's SDK: a utility (pipe or cable) line; nothing here makes one.
namespace Brimeto.Vce.Utility
{
    public class UtilityLine
    {
    }
}
