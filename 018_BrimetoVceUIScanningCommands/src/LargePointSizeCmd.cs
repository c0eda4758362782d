/*
 * Defines a toolbar command that, when run, sends the "CLOUD.BIG_POINTS" command to the office
 * command processor with the arguments false and 2. Its caption and name come from resources keyed
 * by its full type name. Its tool is enabled only while a project is open, and it asks for the UI
 * license feature.
 */
using System;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Interfaces;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;

using Infragistics.Win.UltraWinToolbars;

namespace Brimeto.Vce.UI.ScanningCommands
{
	/// <summary>
	/// Summary description for LargePointSizeCmd.
	/// </summary>
	[Command]
	[System.Runtime.InteropServices.Guid("EB0FB633-5E8C-4C3D-A5AC-062AE5F50F40")]
	public class LargePointSizeCmd : BaseCommands.CommandBase, Brimeto.Sdk.UI.ICommandIconExtension, Brimeto.Vce.License.ILicense
	{
		public LargePointSizeCmd()
		{
		}
		#region ICommand implementation 
		
		public override string Key
		{
			get
			{
				return AssemblyInfo.LocalCommandLookUpKey;
			}
		}


		public override string Caption
		{
			get
			{
				// The resource key is the full type name plus ".Caption", here
				// "Brimeto.Vce.UI.ScanningCommands.LargePointSizeCmd.Caption", so renaming or
				// moving the class changes which string is found.
				return AssemblyContext.GetResourceString(this.GetType().FullName+".Caption");
			}
		}


		public override string Category
		{
			get
			{
				return Sdk.UI.ToolCategoryStrings.Hidden;
			}
		}


		public override string CommandName
		{
			get
			{
				return AssemblyContext.GetResourceString(this.GetType().FullName+".Name");
			}
		}


		public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
		{
			get
			{
				return GetImage(TheOffice.ToolsManager.IconSetName, Brimeto.Sdk.UI.IconSize.small);
			}
		}


		/// <summary>
		/// The work is forwarded to the command processor by name, and the Parameters given to this
		/// command are not used.
		/// </summary>
		public override void Execute(params object[] Parameters)
		{
            //VCE-35901 -  ExecuteCommand is async and the change of the point size is reflected in the client consistently.
            TheOffice.CommandProcessor.ExecuteCommand("CLOUD.BIG_POINTS", false, 2);
		}
		
		#endregion
		
		#region ITBCTool implementation
		/// <summary>
		/// Enabled simply mirrors whether CurrentProject is null, so any open project enables the
		/// tool.
		/// </summary>
		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			// only visible when there is a current project
			if (CurrentProject == null)
				Tool.SharedProps.Enabled =  false;
			else
				Tool.SharedProps.Enabled =  true;
		}

		public override bool Hidden
		{
			get
			{
				return false;
			}
		}

		#endregion

		public override Feature[] LicenseCodes
		{
			get
			{
				// A new one-entry array is built on every read, so no caller shares an array with
				// another.
				var Codes = new Feature[1];
				Codes[0] = Feature.License_UI;
				return Codes;
			}
		}
	}
}
