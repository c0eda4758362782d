// The key the scan registration command runs its panel under, which the command names on its panel (the command's own
// key).
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    public partial class RegisterScansCmdUI
    {
        internal const string Key = "MX_RegisterRuns";
    }
}
