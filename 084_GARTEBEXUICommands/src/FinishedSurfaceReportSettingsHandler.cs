/*
 * Registers a settings handler through its attribute and GUID, and gives the settings manager to
 * the base class. For earlier-version settings files it asks the base class to search under an
 * empty name, labelled with the report's description.
 */
using System.Runtime.InteropServices;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
    [UserSettingsHandler]
    [Guid("CF32D70C-BD96-44D9-AAED-15D57C5EFBCA")]
    internal class FinishedSurfaceReportSettingsHandler : UserSettingsHandlerBase
	{
        /// <summary>
        /// Constructor
        /// </summary>
        public FinishedSurfaceReportSettingsHandler(IUserSettingsManager setting) : base(setting)
        {
        }

		public override Brimeto.Vce.UI.Interfaces.ISettingsFileInfo[] GetPreviousVersionFiles()
		{
            return base.GetFiles("", StrongTypedStringTable.FinishedSurfaceReport_SettingsHandlerDescription);
        }
    }
}
