/*
 * Gives every monitoring command a shared help topic and a license gate, so a command is usable
 * only while the license server grants the monitoring-analysis feature.
 */
using Brimeto.Vce.Core;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;

namespace Brimeto.Vce.UI.MonitoringCommands.Commands
{
    public abstract class MonitoringCommandBase : CommandBase
    {
        public override string HelpTopic => "MonitoringCommands.chm::/MonitoringCommandBase.htm";

        /// <summary>
        /// A new one-element array is built on each read, so changes a caller makes to it never
        /// reach other callers.
        /// </summary>
        public override Feature[] LicenseCodes
        {
            get => new[]
            {
                Feature.MonitoringAnalysis
            };
        }

        public override bool IsLicenseValid()
        {
            // The cast throws InvalidCastException if the global server does not implement
            // ILicenseServer.
            return ((ILicenseServer)Server.TheServer).CanUseFeature(LicenseCodes);
        }
    }
}
