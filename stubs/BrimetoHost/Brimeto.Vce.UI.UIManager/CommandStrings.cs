// Stand-in for Brimeto.Vce.UI.UIManager.CommandStrings of the host application: the keys of host commands the parts run.
namespace Brimeto.Vce.UI.UIManager
{
    public static class CommandStrings
    {
        /// <summary>Shows a report (the report is its parameter).</summary>
        public const string Show_Report = "ShowReport";

        /// <summary>The scan registration engine command.</summary>
        public const string Registration = "1D66EB7F-96F3-4A10-8486-DAD640A2A386";
    }
}
