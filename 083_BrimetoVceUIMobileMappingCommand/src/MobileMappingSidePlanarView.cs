/*
 * Provides two view commands, side planar and backward planar. Each one creates the navigation
 * command that sets the camera operator and runs it with a camera slot, side-right for one and
 * backward for the other. Both commands belong to the View category and return null for
 * LicenseCodes. Only the backward command overrides UpdateTool. It enables its tool when the first
 * selected MobileMappingRun2 has single-strip side-left device data whose raw file exists on disk.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.EPM;
using Brimeto.Vce.License;
using Brimeto.Vce.MobileMapping.Graphics;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands
{
	[Command]
	[Guid("DA25D78E-274F-4E34-B9A6-D3EB79E5753B")]
	public partial class MobileMappingSidePlanarView : CommandBase, ILicense, ICommandIconExtension
	{
		public override string Key
		{
			get
			{
				return CommandKeyString;
			}
		}

		public override string Caption
		{
			get
			{
				return StrongTable.MobileMappingSidePlanarView_Caption;
			}
		}

		public override string Category
		{
			get { return ToolCategoryStrings.View; }
		}

		public override string CommandName
		{
			get
			{
				return StrongTable.MobileMappingSidePlanarView_CommandName;
			}
		}

		public override IRasterBitmap ImageSmall
		{
			get
			{
				return GetCommandImage((string)null, false);
			}
		}

		public override string HelpTopic
		{
			get
			{
				return HelpTopicString;
			}
		}

		public override void Execute(params object[] Parameters)
		{
			// A new command is created on each execution and replaces the one stored before. The
			// cast to ICommand allows the camera slot to be passed as the parameter.
			m_cmd = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("Brimeto.Vce.Navigation.SetCameraOperator");
			((System.Windows.Input.ICommand)m_cmd).Execute(CameraSlot_SideRight);
		}

		public override Feature[] LicenseCodes
		{
			get
			{
				return null;
			}
		}

		private IUiCommand m_cmd;
	}

	[Command]
	[Guid("C8313D6B-FA96-440D-AF3B-D8EEB2DA03E9")]
	public partial class MobileMappingBackwardPlanarView : CommandBase, ILicense, ICommandIconExtension
	{
		public override string Key
		{
			get
			{
				return CommandKeyString;
			}
		}

		public override string Caption
		{
			get
			{
				return StrongTable.MobileMappingBackwardPlanarView_Caption;
			}
		}

		public override string Category
		{
			get { return ToolCategoryStrings.View; }
		}

		public override string CommandName
		{
			get
			{
				return StrongTable.MobileMappingBackwardPlanarView_CommandName;
			}
		}

		public override IRasterBitmap ImageSmall
		{
			get
			{
				return GetCommandImage((string)null, false);
			}
		}

		public override string HelpTopic
		{
			get
			{
				return HelpTopicString;
			}
		}

		public override void Execute(params object[] Parameters)
		{
			// As with the side view, the created command is executed with the backward camera
			// slot.
			m_cmd = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("Brimeto.Vce.Navigation.SetCameraOperator");
			((System.Windows.Input.ICommand)m_cmd).Execute(CameraSlot_Backward);
		}

		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			// The tool stays disabled when there is no project, no selected run, no device data,
			// no raw file, or unloaded raw data.
			bool enabled = false;
			if (CurrentProject != null)
			{
				// Only the first MobileMappingRun2 in the selection is checked.
				var mobileMappingRun = GlobalSelection.SelectedMembers(CurrentProject.VceCoreProject).OfType<Brimeto.Vce.Data.MobileMapping.MobileMappingRun2>().FirstOrDefault();
				if (mobileMappingRun != null)
				{
					try
					{
						var rd = mobileMappingRun.GetDeviceData(Brimeto.Vce.Data.MobileMapping.Visualization.MobileMappingRunVisualizationMode.SingleStrip, Brimeto.Vce.Data.MobileMapping.Visualization.ObliqueCameraOrientation.SideLeft);
						// When rd is null, File.Exists gets null and returns false instead of
						// throwing.
						enabled = System.IO.File.Exists(rd != null ? rd.RawFilePath : null);
					}
					catch (Brimeto.Vce.Data.MobileMapping.Exceptions.RawDataNotLoadedException)
					{
						// Only RawDataNotLoadedException is caught, so any other exception from
						// GetDeviceData propagates.
						enabled = false;
					}
				}
			}
			// Enabled is written only when it changes, which leaves the tool untouched on repeated
			// updates.
			if (Tool.SharedProps.Enabled != enabled)
			{
				Tool.SharedProps.Enabled = enabled;
			}
		}

		public override Feature[] LicenseCodes
		{
			get
			{
				return null;
			}
		}

		private IUiCommand m_cmd;
	}
}
