// Stand-in for Brimeto.Vce.ManagementServices.Core.ManagementServerHelpers of the host application: its protected-string look-up.
// The strings stay hidden: MustNotModifyString decodes nothing and gives back the key it is handed.
namespace Brimeto.Vce.ManagementServices.Core
{
    public static class ManagementServerHelpers
    {
        public static string MustNotModifyString(string key) => key;
    }
}
