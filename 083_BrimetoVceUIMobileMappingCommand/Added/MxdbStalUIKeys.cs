// The endings of the string keys of the part's mission database command panels, which their callers name.
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    internal static class MxdbStalUIKeys
    {
        internal static class MissionTrajectoryColorization
        {
            public const string Caption = ".Caption";
        }
    }
}
