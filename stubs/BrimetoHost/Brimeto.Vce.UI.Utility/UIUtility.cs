// Stand-in for Brimeto.Vce.UI.Utility.UIUtility of the host application: the keys of the host's own UI commands.
namespace Brimeto.Vce.UI.Utility
{
    public static class UIUtility
    {
        /// <summary>The key of the host's help command (shows the help topic of the type whose GUID it is given).</summary>
        public const string LaunchHelpCmd = "LaunchHelpCmd";
    }
}
