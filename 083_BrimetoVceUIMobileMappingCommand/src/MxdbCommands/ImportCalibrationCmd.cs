/*
 * Imports external camera calibration from a JSON file into the mission that owns the currently
 * selected mission member. Execute first refuses to run while a mobile mapping job is busy. It
 * then asks for a file and runs CalibrationReader between transaction begin and end marks, so that
 * the import is grouped as one multi-edit step under the command caption. UpdateTool enables the
 * tool only when a project is open and the global selection contains a mission member.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.MobileMapping.CalibrationJson;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
	[Command]
	[Guid("2A15DDC0-A76A-430B-A80E-F7ADB7422911")]
	public class ImportCalibrationCmd : CommandBase, ICommandIconExtension, License.ILicense
	{
		/// <summary>
		/// This is only the file name that the open dialog suggests first; the user can choose any
		/// file.
		/// </summary>
		private const string fileName = "extcal.json";
		public override string Key
		{
			get { return "ImportCalibrationCmd"; }
		}

		public override string CommandName
		{
			get { return AssemblyContext.GetResourceString(Key + "_Name"); }
		}

		public override string Caption
		{
			get { return AssemblyContext.GetResourceString(Key + "_Caption"); }
		}

		public override string Category
		{
			get { return ToolCategoryStrings.Tools; }
		}

		public override IRasterBitmap ImageSmall
		{
			get { return GetCommandImage(); }
		}

		public override string HelpTopic { get { return "s_TMX_iec_importCalibration.htm"; } }

		public override void Execute(params object[] parameters)
		{
			string busyText;
			// The busy check runs before any dialog opens, so a running job blocks the import
			// without asking for a file.
			if (MobileMappingJobAdapter.IsJobBusy(out busyText))
			{
				VceMessageBox.ShowError(busyText);
				return;
			}

			var currentMember = GetCurrentMxDb<IMobileMappingMissionMember>();
			// The mission comes from the first selected member; with no such member it stays null.
			var containerMission = currentMember != null ? currentMember.ContainingMission : null;

			var dialog = new OpenFileDialog
			{
				Filter = StrongTable.JsonFiles,
				FileName = fileName,
				Title = StringTable.MobileMappingImportCalibration_Caption
			};

			// Cancelling the dialog leaves the transaction manager untouched, because no begin
			// mark is written.
			if (dialog.ShowDialog() == DialogResult.OK)
			{
				var transactionManager = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
				// The begin and end marks must come as a pair around the import, so that every
				// edit the reader makes falls inside one MultipleEdits group.
				transactionManager.AddBeginMark(CommandGranularity.MultipleEdits, Caption);
				ImportCalibrations(containerMission, dialog.FileName);
				transactionManager.AddEndMark(CommandGranularity.MultipleEdits);
			}
		}


		public override void UpdateTool(ToolBase tool, UIProject currentProject)
		{
			tool.SharedProps.Enabled = currentProject != null && GetCurrentMxDb<IMobileMappingMissionMember>() != null;
		}

		/// <summary>
		/// This declares the MobileMapping license feature for the command.
		/// </summary>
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
		/// Returns the first globally selected member of the current project that is a T, or
		/// default(T) (null for the interfaces used here) when none matches.
		/// </summary>
		private T GetCurrentMxDb<T>()
		{
			return GlobalSelection.SelectedMembers(BrimetoOffice.TheOffice.CurrentProject.VceCoreProject).OfType<T>().FirstOrDefault();
		}

		private void ImportCalibrations(MobileMappingMission mission, string path)
		{
			string error;
			var reader = new CalibrationReader(mission, path);
			// The reader gets the path both in its constructor and in this call. On failure it
			// reports its message through the out parameter.
			if (reader.ImportCalibration(path, out error))
			{
				VceMessageBox.ShowInformation(string.Format(StrongTable.ImportCalibration_Success, mission.Name, path));
			}
			else
			{
				VceMessageBox.ShowError(error);
			}
		}
	}
}
