/*
 * Defines a hidden, exclusive command that opens a manual calibration panel for a selected mobile
 * mapping camera. Execute records the first selected capture device as SelectedCamera and builds
 * the UI only if none exists or the old one was disposed. The UI then reads SelectedCamera from
 * this command. UpdateTool and the static CanBeExecuted enable the tool only while the active
 * project's selection includes a telescopic or panoramic camera.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.MobileMapping.CameraCalibration;
using Brimeto.Vce.MobileMapping.Properties;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.ContractServices.EquipmentSettings.Contract;
using System.Linq;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
	[Command]
	[Guid("346E8C96-BC77-4CDB-87DE-0AC415E2FDEE")]
	public class ManualCameraCalibrationMxdbCmd : CommandBase
	{
		private ManualCameraCalibrationMxdbCmdUI _ui;
		public const string CommandKey = "ManualCameraCalibrationMxdb";

		private MobileMappingCaptureDevice selectedCamera;

		private uint _currentRun;

		public ManualCameraCalibrationMxdbCmd()
		{
			// This sets the base-class exclusivity flag at construction, before the command can
			// first run.
			IsExclusive = true;
		}

		public MobileMappingCaptureDevice SelectedCamera
		{
			get { return selectedCamera; }
            private set { selectedCamera = value; }
		}

		public override ContainerControl CommandUI
		{
			get { return _ui; }
		}

		public uint CurrentRun
		{
            get { return _currentRun; }
            private set { _currentRun = value; }
		}

		public override string Key
		{
            get { return CommandKey; }
		}

		public override string CommandName
		{
			get { return AssemblyContext.GetResourceString(Key + "_Name"); }
		}

        /// <summary>
        /// The getter always returns true, so a value passed to the setter reaches the base class
        /// but is never reported by this property.
        /// </summary>
        public override bool Hidden { get => true; set => base.Hidden = value; }

		public override string Caption
		{
			get { return AssemblyContext.GetResourceString(Key + "_Caption"); }
		}

		public override string Category
		{
			get { return ToolCategoryStrings.View; }
		}

		public override IRasterBitmap ImageSmall
		{
			get { return GetCommandImage(); }
		}

		public override string HelpTopic { get { return "s_TMX_cameraEditor.htm"; } }

		public override void Execute(params object[] parameters)
		{
			// SelectedCamera is refreshed on every run. A panel that still exists is reused,
			// though, and that panel keeps the camera it read when it was built.
			SelectedCamera = GetCurrentMxDb();
            if (_ui == null || _ui.IsDisposed)
			{
				_ui = new ManualCameraCalibrationMxdbCmdUI(this);
			}
			ShowCommand();
		}

		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			var canBeExecuted = CanBeExecuted(CurrentProject);
			// Enabled is written only when it changes, so repeated tool updates leave the shared
			// property alone while the state is steady.
			if (Tool.SharedProps.Enabled != canBeExecuted)
			{
				Tool.SharedProps.Enabled = canBeExecuted;
			}
		}

		public override License.Feature[] LicenseCodes
		{
			get
			{
				var featureCodes = new License.Feature[2];
				featureCodes[0] = License.Feature.MobileMapping;
				return featureCodes;
			}
		}

		/// <summary>
		/// This returns false with no project, and false when the selected capture devices are all
		/// of other device types.
		/// </summary>
		public static bool CanBeExecuted(UIProject currentProject)
		{
            // We can execute if at least one camera is selected in the active project
            return currentProject != null
                   && GlobalSelection
                   .SelectedMembers(currentProject.VceCoreProject)
                   .OfType<MobileMappingCaptureDevice>()
                   .Any(d => d.DeviceType == MobilMappingDeviceTypeEn.MxTelescopicCamera ||
                             d.DeviceType == MobilMappingDeviceTypeEn.PanoramicCamera);;
		}

		/// <summary>
		/// This returns the first selected capture device of any device type. It need not be the
		/// telescopic or panoramic camera that enabled the tool in CanBeExecuted. It returns null
		/// when no project or core project is open.
		/// </summary>
		private MobileMappingCaptureDevice GetCurrentMxDb()
		{
			var project = BrimetoOffice.TheOffice.CurrentProject;
			var coreProject = project == null ? null : project.VceCoreProject;
			if (coreProject == null)
				return null;
			return GlobalSelection
				.SelectedMembers(coreProject)
				.OfType<MobileMappingCaptureDevice>()
				.FirstOrDefault();
		}
	}
}
