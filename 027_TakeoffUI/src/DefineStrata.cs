using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Construction.UIServices;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Constants;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Dialogs;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Entities;
using Brimeto.Vce.Reporting.Core;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Gem;
using Takeoff.Reports;
using Brimeto.Vce.Construction.EntityService;
using Takeoff.Resources;
using Takeoff.Strings;
using Infragistics.Win;
using Microsoft.Extensions.Logging;
using Brimeto.Vce.License;
using Infragistics.Win.UltraWinGrid;
using Brimeto.Vce.Geometry;
using Brimeto.Sdk.Geometry;
using Brimeto.Vce.Constants;
using Takeoff.Common.Helpers;
using Takeoff.Dtm.Common.UserInterfaces.ViewModels;
using Brimeto.Vce.ViewModel.Ext;
using Brimeto.Vce.UI.UserControls.Colors;
using Brimeto.Vce.UserInterfaces;
using Takeoff.Dtm.Common.Constants;
using Brimeto.Vce.UI.UserControls.Common;
using Brimeto.Vce.UI.UserControls.TakeoffGrids;
using Brimeto.Sdk.Core.Enums;
using Takeoff.Dtm.Common.Gem;
using Brimeto.Vce.ViewModel;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.Construction.Gem;

namespace Takeoff.UI
{
	/// <summary>
	/// This command is for adding surface material.
	/// </summary>
	[CommandAttribute]
	[Guid("5815501d-2b48-11de-a882-001c231647e0")]
	public class DefineStrata:CommandBase, ILicense, ICommandIconExtension
	{
		public override string HelpTopic
		{
			get { return TakeoffInfo.InfoAreaStrataCmd_CHM_Filename; }
		}

		private static string _key = "C120C7C0-3DF1-4B8F-B0D6-CAEFD0DF9B57";

		/// <summary>
		/// Key for executing this command from another command.
		/// </summary>
		public override string Key
		{
			get
			{
				return _key;
			}
		}

		/// <summary>
		/// The command name is used in a few places. In menus and in dialogs where the user picks a tool
		/// </summary>
		public override string CommandName
		{
			get
			{
				return AssemblyContext.GetResourceString(Key + Constants.CommandNameSuffix);
			}
		}
		
		/// <summary>
		/// The caption is what is displayed on a button.
		/// </summary>
		public override string Caption
		{
			get
			{
				return AssemblyContext.GetResourceString(Key + Constants.CaptionSuffix);
			}
		}
		
		/// <summary>
		/// Category used for tool groupings
		/// </summary>
		public override string Category
		{
			get
			{
				return ToolCategoryStrings.Takeoff;
			}
		}

		/// <summary>
		/// Bitmap used on ribbons and submenus.
		/// </summary>
		public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
		{
			get
			{
				return GetCommandImage(Resource1.SurfMatStrata32x32);
			}
		}

		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			Tool.SharedProps.Enabled = CurrentProject != null;
		}

		/// <summary>
		/// This static function is accessible from other commands so that they can execute the command in "slow-motion"
		/// so to speak, because the execution flow goes through the Command Processor, where all sorts of good stuff is
		/// taken care of with regards to things like updating the UI correctly and so forth.
		/// </summary>
		public static void RunThisCmd()
		{
			((IExecuteCommandProcessor)BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(_key);
		}

		/// <summary>
		/// This method is called when somebody tries to run the command by clicking a Menu or Tool of some kind.
		/// </summary>
		public override void Execute(params object[] Parameters)
		{
            Brimeto.Vce.Core.DataFormat.ConstructionMaterialDataFormat dataFormat = Brimeto.Vce.Gem.TakeoffSettings.ProvideConstructionMaterialCollection(VCE_CurrentProject);

            if (dataFormat.Count <= 0)
            {
                VceMessageBox.Show(TakeoffResources.StrataMissingEchoesOrTopsText, CleanCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (StrataSettings vceStrataSettingsDlg = new StrataSettings())
            {
                if (!vceStrataSettingsDlg.Display)
                {
                    VceMessageBox.Show(TakeoffResources.StrataSettingsNotAvailableText, CleanCaption(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    vceStrataSettingsDlg.Close();
                    return;
                }

                vceStrataSettingsDlg.ShowDialog(BrimetoOffice.TheOffice.MainWindow);
            }
        }

		public override Feature[] LicenseCodes
		{
			get
			{
				return new Feature[] {Feature.VceTools};
			}
		}
	}
}
