/*
 * A licensed toolbar command that builds takeoff surfaces from the existing and design surfaces
 * chosen in TakeoffSettings. Execute stops and shows the lock reasons when either surface carries
 * edit locks. Otherwise it creates and builds the surfaces through TakeoffSurface. Unless the
 * first parameter is true, it may then warn about the design surface edges. UpdateTool enables the
 * tool when some layer maps to a surface category, and CanBuildTakeoffSurface is a static check
 * that both chosen surfaces resolve to LayerSurface objects.
 */
using Layer = Brimeto.Vce.Core.Components.Layer;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Gem.Utilities;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.License;
using Brimeto.Vce.EditLocking;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Utils.Localization;
using Takeoff.Reports;
using Brimeto.Vce.Utils;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;


namespace Takeoff.UI
{
	[Brimeto.Vce.UI.UIManager.Command]
	[Guid("58155016-2b48-11de-a882-001c231647e0")]
	public class BuildTakeoffSurfaces : CommandBase, ILicense, ICommandIconExtension
	{
		/// <summary>
		/// Serves both as the command key and as the prefix for resource lookups such as
		/// "_CommandName", "_Caption" and "_16".
		/// </summary>
		private static readonly string KeyMain = "BuildTakeoffSurfaces";

		public override string Key
		{
			get { return KeyMain; }
		}

		public override string CommandName
		{
			get { return AssemblyContext.GetResourceString(this.Key + "_CommandName"); }
		}

		public override string Caption
		{
			get { return AssemblyContext.GetResourceString(this.Key + "_Caption"); }
		}

		public override string Category
		{
			get { return ToolCategoryStrings.Takeoff; }
		}

		public override string HelpTopic
		{
			get { return "WS_for_Civil_Engineers_Help.chm::/ReportMC.htm#Takeoff"; }
		}

		/// <summary>
		/// Runs through the command processor by key, so the call reaches the same Execute path as
		/// a toolbar click.
		/// </summary>
		public static void RunThisCmd()
		{
			BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(KeyMain);
		}

		private Project CoreProject
		{
			get { return BrimetoOffice.TheOffice.CurrentProject.VceCoreProject; }
		}

		/// <summary>
		/// Returns true only when the settings exist, both surface ids are nonzero, the world view
		/// exists, and both ids look up as LayerSurface objects. A zero id counts as not set.
		/// </summary>
		public static bool CanBuildTakeoffSurface(Project coreProject)
		{
			if (coreProject == null)
			{
				return false;
			}

			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(coreProject);
			if (takeoffSettings == null || takeoffSettings.ExistingSurface == 0 || takeoffSettings.DesignSurface == 0)
			{
				return false;
			}

			WorldView worldView = (WorldView)coreProject.GetMemberContainer(MandatoryContainers.WorldView);
			if (worldView == null)
			{
				return false;
			}

			LayerSurface existingSurface = worldView.Lookup(takeoffSettings.ExistingSurface) as LayerSurface;
			if (existingSurface == null)
			{
				return false;
			}

			LayerSurface designSurface = worldView.Lookup(takeoffSettings.DesignSurface) as LayerSurface;
			if (designSurface == null)
			{
				return false;
			}

			return true;
		}

		public override void Execute(params object[] Parameters)
		{
			if (this.CoreProject == null)
				return;

			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.CoreProject);

			// Check for lock in case settings are pointing to invalid surface
			WorldView worldView = (WorldView)this.CoreProject.GetMemberContainer(MandatoryContainers.WorldView);
			// The lock check is skipped when the world view, the settings or the surface is
			// missing. Only a resolved surface with at least one lock stops the command.
			if (worldView != null)
			{
				if (takeoffSettings != null)
				{
					if (takeoffSettings.ExistingSurface != 0)
					{
						LayerSurface existingSurface = worldView.Lookup(takeoffSettings.ExistingSurface) as LayerSurface;
						if (existingSurface != null)
						{
							IEditLockReasonCollection locks = EditLockingManager.GetAllLocks((IProject)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, existingSurface);
							if (locks.IsEmpty == false)
							{
								// The reasons are joined one per line. Returning here means
								// nothing is built.
								VceMessageBox.ShowError(string.Join(Environment.NewLine, locks.GetReasons().ToArrayCast<string>()));
								return;
							}
						}
					}
				}
			}

			// Check for lock in case settings are pointing to invalid surface
			if (worldView != null)
			{
				if (takeoffSettings != null)
				{
					if (takeoffSettings.DesignSurface != 0)
					{
						LayerSurface designSurface = worldView.Lookup(takeoffSettings.DesignSurface) as LayerSurface;
						if (designSurface != null)
						{
							IEditLockReasonCollection locks = EditLockingManager.GetAllLocks((IProject)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject, designSurface);
							if (locks.IsEmpty == false)
							{
								VceMessageBox.ShowError(string.Join(Environment.NewLine, locks.GetReasons().ToArrayCast<string>()));
								return;
							}
						}
					}
				}
			}

			// Building happens only after both lock checks pass, and CreateSurfaces is called
			// before BuildSurfaces.
			TakeoffSurface takeoffSurface = new TakeoffSurface(this.CoreProject);
			takeoffSurface.CreateSurfaces();
			takeoffSurface.BuildSurfaces();

			// Only a bool in Parameters[0] is read. For example, Execute(true) skips CheckEdges,
			// while Execute(), Execute(null) or Execute("x") leave this false and run it.
			bool isOneSurfaceType = false;

			if (Parameters != null)
			{
				if (Parameters.Length > 0)
				{
					if (Parameters[0] is bool)
						isOneSurfaceType = (bool)Parameters[0];
				}
			}

			if (!isOneSurfaceType)
			{
				CheckEdges();
			}
		}

		/// <summary>
		/// Warns only when all of these hold: the design surface has no model boundaries, its edge
		/// is defined by breaklines, and it is a LayerSurface whose categorized boundary is used.
		/// Any other case returns silently.
		/// </summary>
		private void CheckEdges()
		{
			uint designSurfaceId = TakeoffSettings.ProvideObject(this.CoreProject).DesignSurface;
			ModelBoundaries edgeSelection = ModelBoundaries.GetModelBoundaries(this.CoreProject, designSurfaceId, true);

			// Existing model boundaries mean the edge is already defined, so no warning is needed.
			if ((edgeSelection != null && edgeSelection.Count > 0))
				return;


			Model3D designSurface = this.CoreProject.GetMemberContainer(MandatoryContainers.WorldView)[designSurfaceId] as Model3D;
			if (designSurface == null || !designSurface.IsEdgeDefinedByBreaklines())
				return;

			LayerSurface layerSurface = designSurface as LayerSurface;
			if (layerSurface == null || !layerSurface.CategorizedBoundaryUsed)
			{
				return;
			}

			VceMessageBox.ShowWarning(BrimetoOffice.TheOffice.MainWindow.Form,
			                          AssemblyContext.GetResourceString("BTS_Edges_Warning"),
			                          this.CleanCaption());
		}

		public override IRasterBitmap ImageSmall
		{
			get
			{
				return this.GetCommandImage(KeyMain + "_16");
			}
		}

		/// <summary>
		/// Disables the tool when there is no current project. Otherwise the loop stops at the
		/// first layer whose surface category is not None, and the tool is enabled only if such a
		/// layer exists.
		/// </summary>
		public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
		{
			if (CurrentProject == null)
			{
				Tool.SharedProps.Enabled = false;
				return;
			}

			LayerCollection layers = (LayerCollection)this.CoreProject.GetMemberContainer(MandatoryContainers.LayerCollection);

			EntityKey layerAttributeKey = LayerSurface.LayerAttributeKey; 
			bool enabled = false;
			foreach (Layer layer in layers)
			{
				LayerSurfaceCategory surfaceCategory = MapLayers.GetSurfaceCategory(this.CoreProject, layer);

				if (surfaceCategory != LayerSurfaceCategory.None)
					enabled = true;
				else if (surfaceCategory == LayerSurfaceCategory.Unknown)
					enabled = true;

				if (enabled)
					break;
			}

			Tool.SharedProps.Enabled = enabled;
		}

		/// <summary>
		/// Builds a new one-element array on each read, holding only the TakeoffQuantity feature
		/// that licenses this command.
		/// </summary>
		public override Feature[] LicenseCodes
		{
			get
			{
				Feature[] featureCodes = new Feature[1];
				featureCodes[0] = Feature.TakeoffQuantity;
				return featureCodes;
			}
		}
	}
}
