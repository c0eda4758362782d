/*
 * Event handlers for a site-region identification panel. Each of four surface option buttons saves
 * the current layer selection for the outgoing category, restores the saved one for the incoming
 * category, recounts boundary lines, then either removes the overlays or refreshes the regions
 * before reloading layers. The line count is shown in a label that turns red above 51. Keyboard
 * entry in the two point edits triggers ApplyIdentification. Explorer bar groups 2 and 3 are
 * linked, and overlaysDrawn is set around programmatic Expanded changes so the nested expand and
 * collapse events return early.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Brimeto.Sdk;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Materials;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ConstructionCommands.MaterialSiteManager;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
	public partial class IdentifySiteRegionsUI : CommandUI
	{
		/// <summary>
		/// Passes the selected site improvement to the modal manager dialog, or null when nothing
		/// is selected or the id is 0. After the dialog closes, it reselects the item matching the
		/// dialog's SiteImprovement, then reloads layers and location controls.
		/// </summary>
		private void SiteImprovementComboBox_ValueChanged(Object sender, EventArgs e)
		{
			uint siteImprovementId = 0;
			Brimeto.Vce.Data.Construction.Materials.MaterialBase siteImprovement = null;
			ValueListItem valueListItem = (ValueListItem)this.originalSurface.SelectedItem;
			if (valueListItem != null)
			{
				Brimeto.Vce.Gem.SiteImprovementMaterialCollection siMaterialCollection = Brimeto.Vce.Gem.TakeoffSettings.ProvideSiteImprovementMaterialCollection(this.CurrentProject);
				siteImprovementId = (uint)valueListItem.DataValue;
				// An id of 0 means no material, so the lookup is skipped and the dialog opens with
				// null.
				if (siteImprovementId > 0)
				{
					siteImprovement = (Brimeto.Vce.Data.Construction.Materials.MaterialBase)((EntityContainerBase)siMaterialCollection)[siteImprovementId];
				}
			}
			MaterialSiteManagerDlg materialSiteManagerDlg = new MaterialSiteManagerDlg(siteImprovement);
			materialSiteManagerDlg.ShowDialog((IWin32Window)BrimetoOffice.TheOffice.MainWindow);
			this.originalSurface.SelectedItem = FindOriginalSurfaceItem(materialSiteManagerDlg.SiteImprovement);
			LoadLayers();
			UpdateLocationControls();
		}

		/// <summary>
		/// Handles the TopSoilLandscape category. The early return on unchecked means the work runs
		/// only for the button that became checked.
		/// </summary>
		private void LandscapeOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			ClearErrors();
			if (!other.Checked) return;
			// Must run before layerSurfaceCategory is overwritten, because SwapSurfaceLayer saves
			// the selection under the old category's key.
			SwapSurfaceLayer(this.layerSurfaceCategory, Brimeto.Vce.Gem.LayerSurfaceCategory.TopSoilLandscape);
			this.layerSurfaceCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.TopSoilLandscape;
			// While closing, the layer selection is still saved above, but regions, layers and
			// controls are not rebuilt.
			if(!this.closing)
			{
				// The builder is reset on every category change.
				this.builder = null;
				// With no boundary lines, the overlays are removed instead of refreshed.
				if (CountBoundaryLines(this.layerSurfaceCategory) <= 0)
				{
					ClearRegions();
				}
				else
				{
					RefreshRegions(this.layerSurfaceCategory);
				}
				AddLayerNonSubgradeIfNotExist();
				LoadLayers();
				UpdateLocationControls();
			}
		}

		/// <summary>
		/// Same sequence as the landscape handler, for the FinishedGrade category.
		/// </summary>
		private void FinishedGradeOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			ClearErrors();
			if (!design.Checked) return;
			SwapSurfaceLayer(this.layerSurfaceCategory, Brimeto.Vce.Gem.LayerSurfaceCategory.FinishedGrade);
			this.layerSurfaceCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.FinishedGrade;
			if(!this.closing)
			{
				this.builder = null;
				if (CountBoundaryLines(this.layerSurfaceCategory) <= 0)
				{
					ClearRegions();
				}
				else
				{
					RefreshRegions(this.layerSurfaceCategory);
				}
				AddLayerNonSubgradeIfNotExist();
				LoadLayers();
				UpdateLocationControls();
			}
		}

		/// <summary>
		/// Removes the three overlays for selected entities, mouse-position highlighting and text
		/// that follows the mouse.
		/// </summary>
		private void ClearRegions()
		{
			RemoveOverlay(this.ConstructionCommands_OverlayBag_IDforSelectedEntities);
			RemoveOverlay(this.ConstructionCommands_OverlayBag_IDforHighlightingMousePosition);
			RemoveOverlay(this.ConstructionCommands_OverlayBag_IDforTextAlongMouseMove);
		}

		/// <summary>
		/// Same sequence for Vegetative. SwapSurfaceLayer has no key for this category, so no layer
		/// selection is saved or restored for it.
		/// </summary>
		private void VegetativeOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			ClearErrors();
			if (!original.Checked) return;
			SwapSurfaceLayer(this.layerSurfaceCategory, Brimeto.Vce.Gem.LayerSurfaceCategory.Vegetative);
			this.layerSurfaceCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.Vegetative;
			if(!this.closing)
			{
				this.builder = null;
				if (CountBoundaryLines(this.layerSurfaceCategory) <= 0)
				{
					ClearRegions();
				}
				else
				{
					RefreshRegions(this.layerSurfaceCategory);
				}
				AddLayerNonSubgradeIfNotExist();
				LoadLayers();
				UpdateLocationControls();
			}
		}

		/// <summary>
		/// Same sequence for SiteImprovement, which also has no key in SwapSurfaceLayer.
		/// </summary>
		private void SiteImprovementOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			ClearErrors();
			if (!noUtilities.Checked) return;
			SwapSurfaceLayer(this.layerSurfaceCategory, Brimeto.Vce.Gem.LayerSurfaceCategory.SiteImprovement);
			this.layerSurfaceCategory = Brimeto.Vce.Gem.LayerSurfaceCategory.SiteImprovement;
			if(!this.closing)
			{
				this.builder = null;
				if (CountBoundaryLines(this.layerSurfaceCategory) <= 0)
				{
					ClearRegions();
				}
				else
				{
					RefreshRegions(this.layerSurfaceCategory);
				}
				AddLayerNonSubgradeIfNotExist();
				LoadLayers();
				UpdateLocationControls();
			}
		}

		/// <summary>
		/// a is the outgoing category and b the incoming one. For example, going from
		/// TopSoilLandscape to FinishedGrade stores the selected serial number under
		/// SurfaceData_TopSoil_LayerSN, then selects the serial number stored under
		/// SurfaceData_Finished_LayerSN.
		/// </summary>
		private void SwapSurfaceLayer(Brimeto.Vce.Gem.LayerSurfaceCategory a, Brimeto.Vce.Gem.LayerSurfaceCategory b)
		{
			string serialNumber = string.Empty;
			switch (a)
			{
				case Brimeto.Vce.Gem.LayerSurfaceCategory.TopSoilLandscape:
					serialNumber = "SurfaceData_TopSoil_LayerSN";
					break;
				case Brimeto.Vce.Gem.LayerSurfaceCategory.FinishedGrade:
					serialNumber = "SurfaceData_Finished_LayerSN";
					break;
				case Brimeto.Vce.Gem.LayerSurfaceCategory.BuryDepth:
					serialNumber = "SurfaceData_BuryDepth_LayerSN";
					break;
				case Brimeto.Vce.Gem.LayerSurfaceCategory.ExistingGrade:
					serialNumber = "SurfaceData_Existing_LayerSN";
					break;
			}
			// An empty key means the category has no case in the switch, so that half of the swap
			// is skipped.
			if( serialNumber.Length > 0 )
			{
				this.constructionCommandsSettings.SetUInt32( serialNumber, this.ptLayerIdentified.SelectedSerialNumber() );
			}
			serialNumber = string.Empty;
			switch (b)
			{
				case Brimeto.Vce.Gem.LayerSurfaceCategory.TopSoilLandscape:
					serialNumber = "SurfaceData_TopSoil_LayerSN";
					break;
				case Brimeto.Vce.Gem.LayerSurfaceCategory.FinishedGrade:
					serialNumber = "SurfaceData_Finished_LayerSN";
					break;
				case Brimeto.Vce.Gem.LayerSurfaceCategory.BuryDepth:
					serialNumber = "SurfaceData_BuryDepth_LayerSN";
					break;
				case Brimeto.Vce.Gem.LayerSurfaceCategory.ExistingGrade:
					serialNumber = "SurfaceData_Existing_LayerSN";
					break;
			}
			if( serialNumber.Length > 0 ) {
				this.ptLayerIdentified.SelectBySerialNumber( this.constructionCommandsSettings.GetUInt32( serialNumber ), this.CurrentProject );
			}
		}

		/// <summary>
		/// Counts contextual members that are view members on one of the category's surface layers
		/// and also implement both IPolyseg and IInfluenceDTM. It also updates the count label and
		/// sets ranIdentifyUntilUnanimous to true, so every call has UI side effects.
		/// </summary>
		private int CountBoundaryLines(Brimeto.Vce.Gem.LayerSurfaceCategory a)
		{
			int lineCount = 0;
			Brimeto.Vce.Core.Components.Project project = this.CurrentProject;
			IMemberManagement contextualMembers = project.GetMemberContainer( Brimeto.Vce.Interfaces.Client.MandatoryContainers.Contextual );
			Dictionary<uint, uint> surfaceLayers = Brimeto.Vce.Gem.LayerSurface.GetSurfaceLayers(project, a, true);
			foreach (ISnapIn snapIn in contextualMembers)
			{
				if (!(snapIn is IViewMember)) continue;
				IViewMember viewMember = (IViewMember)snapIn;
				// A layer belongs to the category only if its id is a key in the surface layer
				// dictionary.
				if (!surfaceLayers.ContainsKey( viewMember.Layer )) continue;
				if (!(snapIn is IPolyseg)) continue;
				if (!(snapIn is IInfluenceDTM)) continue;
				lineCount++;
			}
			string text = string.Format(AssemblyContext.GetResourceString("IDSR_LINECOUNT", true), lineCount);
			System.Drawing.Font font = this.broadSurfaceXYLabel.Font;
			// A bold label font is reset to regular on each count.
			if (font.Style == System.Drawing.FontStyle.Bold)
			{
				broadSurfaceXYLabel.Font = new System.Drawing.Font(font, System.Drawing.FontStyle.Regular);
			}
			// A count of 52 turns the label red and appends the not-valid note. A count of 51
			// shows in the normal text color.
			if (lineCount > 51)
			{
				broadSurfaceXYLabel.ForeColor = System.Drawing.Color.Red;
				text = text + StringUtilities.NEWLINE_STRING + AssemblyContext.GetResourceString("IDSR_NOTEVALID", true);
			}
			else
			{
				broadSurfaceXYLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			}
			broadSurfaceXYLabel.Text = text;
			this.broadSurfaceXYLabel.Refresh();
			this.ranIdentifyUntilUnanimous = true;
			return lineCount;
		}

		/// <summary>
		/// A value with no coordinate sets an error on ptOriginal and stops. Only keyboard entry
		/// applies the identification, passing false. Other input methods are validated but applied
		/// nowhere here.
		/// </summary>
		private void DepthEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			if (!HasCoordinate(this.ptOriginal, e))
			{
				this.statusProvider.SetError(this.ptOriginal, AssemblyContext.GetResourceString("IDSR_INVALIDDEPTH", true));
				return;
			}
			if (sender == this.ptOriginal)
			{
				if (this.ptOriginal.InputMethod == ContainerControlDefault.InputMethodCode.Keyboard)
				{
					this.ApplyIdentification(false);
				}
			}
		}

		/// <summary>
		/// Mirrors DepthEdit_ValueChanged for ptBroadSurface, passing true to ApplyIdentification.
		/// </summary>
		private void TopSoilEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			if (!HasCoordinate(this.ptBroadSurface, e))
			{
				this.statusProvider.SetError(this.ptBroadSurface, AssemblyContext.GetResourceString("IDSR_INVALIDTOPSOIL", true));
				return;
			}
			if (sender == this.ptBroadSurface)
			{
				if (this.ptBroadSurface.InputMethod == ContainerControlDefault.InputMethodCode.Keyboard)
				{
					this.ApplyIdentification(true);
				}
			}
		}

		private void FocusTopSoilEdit()
		{
			this.ptBroadSurface.Focus();
		}

		/// <summary>
		/// Enables or disables every site placement control from showCreated. Focus then goes to
		/// the top-soil edit when group 3 is expanded, and to ptOriginal otherwise.
		/// </summary>
		private void UpdateSitePlacementControls()
		{
			bool sitePlacementControlsEnabled = this.showCreated.Checked;
			this.surfaceName.Enabled = sitePlacementControlsEnabled;
			this.makeOthers.Enabled = sitePlacementControlsEnabled;
			this.labelExisting.Enabled = sitePlacementControlsEnabled;
			this.ptLayerIdentified.Enabled = sitePlacementControlsEnabled;
			this.label3.Enabled = sitePlacementControlsEnabled;
			this.labelStationingAligmentsWarning.Enabled = sitePlacementControlsEnabled;
			this.designSurfaceName.Enabled = sitePlacementControlsEnabled;
			this.selectMakeLabelByCombo.Enabled = sitePlacementControlsEnabled;
			this.labelExistingWarning.Enabled = sitePlacementControlsEnabled;
			this.label4.Enabled = sitePlacementControlsEnabled;
			this.xyCoordLabel.Enabled = sitePlacementControlsEnabled;
			this.originalSurface.Enabled = sitePlacementControlsEnabled;
			this.predominantSlopeHeight.Enabled = sitePlacementControlsEnabled;
			if (this.explorerBar.Groups[3].Expanded)
			{
				this.FocusTopSoilEdit();
			}
			else
			{
				this.ptOriginal.Focus();
			}
		}

		private void SitePlacementOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			this.ClearErrors();
			this.UpdateSitePlacementControls();
		}

		/// <summary>
		/// Shares the same refresh as the site placement button.
		/// </summary>
		private void NoSitePlacementOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			this.ClearErrors();
			this.UpdateSitePlacementControls();
		}

		private void DepthEdit_FocusRequested(object sender, EventArgs e)
		{
			this.ptOriginal.Focus();
		}

		private void TopSoilEdit_FocusRequested(object sender, EventArgs e)
		{
			this.FocusTopSoilEdit();
		}

		private void FirstActionButton_Click(object sender, EventArgs e)
		{
			this.CreatePolylinesOnFace();
		}

		private void SecondActionButton_Click(object sender, EventArgs e)
		{
			this.CreatePolylinesOnReference();
		}

		/// <summary>
		/// Returns early during programmatic changes made under overlaysDrawn. Groups without an
		/// expansion indicator cannot be collapsed. Only while design is checked does collapsing
		/// one linked group expand the other.
		/// </summary>
		private void ExplorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e)
		{
			if (this.overlaysDrawn) return;
			if (!e.Group.SettingsResolved.ShowExpansionIndicator)
			{
				e.Cancel = true;
				return;
			}

			if (design.Checked)
			{
				this.ToggleLinkedGroup(false, e);
			}
		}

		private void ExplorerBar_GroupExpanding(object sender, CancelableGroupEventArgs e)
		{
			if (this.overlaysDrawn) return;
			// Expansion is refused until one of the four category buttons is checked.
			if (other.Checked == false && design.Checked == false && original.Checked == false && noUtilities.Checked == false)
			{
				e.Cancel = true;
				return;
			}

			if (design.Checked)
			{
				this.ToggleLinkedGroup(true, e);
			}
			else
			{
				// Without design checked, group 3 never expands. The request is cancelled and
				// group 2 is expanded instead, if it is not already.
				if (e.Group == this.explorerBar.Groups[3])
				{
					e.Cancel = true;

					if (this.explorerBar.Groups[2].Expanded == false)
					{
						// The flag makes the nested expanding event for group 2 return at its
						// first check instead of rerunning this logic.
						this.overlaysDrawn = true;
						this.explorerBar.Groups[2].Expanded = true;
						this.overlaysDrawn = false;
					}
				}
			}
		}

		/// <summary>
		/// a is true when the triggering group is expanding. For example, expanding group 3 sets
		/// group 2 to collapsed, and collapsing group 2 sets group 3 to expanded, so the two groups
		/// end in opposite states.
		/// </summary>
		private void ToggleLinkedGroup(bool a, CancelableGroupEventArgs b)
		{
			if (b.Group == this.explorerBar.Groups[3])
			{
				// overlaysDrawn stays set only around the assignment, so the collapse or expand
				// event it raises returns early.
				this.overlaysDrawn = true;
				this.explorerBar.Groups[2].Expanded = (a == false);
				this.overlaysDrawn = false;
			}

			if (b.Group == this.explorerBar.Groups[2])
			{
				this.overlaysDrawn = true;
				this.explorerBar.Groups[3].Expanded = (a == false);
				this.overlaysDrawn = false;
			}
		}
	}
}
