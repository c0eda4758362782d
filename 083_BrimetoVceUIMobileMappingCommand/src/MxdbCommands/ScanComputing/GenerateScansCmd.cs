/*
 * Concrete command keyed "generateScansCmd" that opens the processing dialog over the main window
 * in GenerateNewScans mode. It inherits enabling from the base class and adds its image and help
 * topic.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
	[Command]
	[Guid("F4AC6384-7073-45a4-81DD-5463096EFBAA")]
	public class GenerateScansCmd : BaseProcessScansCmd, ILicense
	{
		public override string Key => "generateScansCmd";

		public override string CommandName => AssemblyContext.GetResourceString(Key + ":Name");

		public override string Caption => AssemblyContext.GetResourceString(Key + ":Caption");

		public override string Category => ToolCategoryStrings.Edit;

		public override IRasterBitmap ImageSmall => GetCommandImage();

		public override string HelpTopic => "processScansCmd";

		/// <summary>
		/// Does nothing without a current project. The dialog result is not used.
		/// </summary>
		public override void Execute(params object[] parameters)
		{
			if (BrimetoOffice.TheOffice.CurrentProject == null)
			{
				return;
			}
			ShowProcessingForm((Form)BrimetoOffice.TheOffice.MainWindow, ScanGenerationType.GenerateNewScans);
		}
	}
}
