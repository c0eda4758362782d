/*
 * Holds the settings-type key for CYRAREX monitoring project settings.
 */
namespace Brimeto.MonSol.ClientLib.Constants
{
    internal class MonitoringProjectSettingsTypes
    {
        public const string CYRAREXMonitoringProjectSettings = "CYRAREXMonitoringProject";
    }
}
