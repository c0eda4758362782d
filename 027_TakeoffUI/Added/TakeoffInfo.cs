// The takeoff commands' help topics (the help file pages their HelpTopic names).
namespace Takeoff.UI
{
    internal static class TakeoffInfo
    {
        /// <summary>The help page of the strata command.</summary>
        internal const string InfoAreaStrataCmd_CHM_Filename = "InfoAreaStrataCmd.htm";
        /// <summary>The help page of the define-area-of-interest command.</summary>
        internal const string InfoAreaDefAreaOfInterestCmd_CHM_Filename = "InfoAreaDefAreaOfInterestCmd.htm";
    }
}
