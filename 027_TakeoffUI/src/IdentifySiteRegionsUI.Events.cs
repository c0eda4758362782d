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
		private void SiteImprovementComboBox_ValueChanged(Object sender, EventArgs e)
		{
			uint siteImprovementId = 0;
			Brimeto.Vce.Data.Construction.Materials.MaterialBase siteImprovement = null;
			ValueListItem valueListItem = (ValueListItem)this.rm.SelectedItem;
			if (valueListItem != null)
			{
				Brimeto.Vce.Gem.SiteImprovementMaterialCollection siMaterialCollection = Brimeto.Vce.Gem.TakeoffSettings.ProvideSiteImprovementMaterialCollection(this.bu);
				siteImprovementId = (uint)valueListItem.DataValue;
				if (siteImprovementId > 0)
				{
					siteImprovement = (Brimeto.Vce.Data.Construction.Materials.MaterialBase)((EntityContainerBase)siMaterialCollection)[siteImprovementId];
				}
			}
			MaterialSiteManagerDlg materialSiteManagerDlg = new MaterialSiteManagerDlg(siteImprovement);
			materialSiteManagerDlg.ShowDialog((IWin32Window)BrimetoOffice.TheOffice.MainWindow);
			this.rm.SelectedItem = ar(materialSiteManagerDlg.SiteImprovement);
			x();
			y();
		}

		private void LandscapeOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			an();
			if (!rj.Checked) return;
			SwapSurfaceLayer(this.sx, Brimeto.Vce.Gem.LayerSurfaceCategory.TopSoilLandscape);
			this.sx = Brimeto.Vce.Gem.LayerSurfaceCategory.TopSoilLandscape;
			if(!this.bq)
			{
				this.sv = null;
				if (CountBoundaryLines(this.sx) <= 0)
				{
					ClearRegions();
				}
				else
				{
					o(this.sx);
				}
				bo();
				x();
				y();
			}
		}

		private void FinishedGradeOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			an();
			if (!ri.Checked) return;
			SwapSurfaceLayer(this.sx, Brimeto.Vce.Gem.LayerSurfaceCategory.FinishedGrade);
			this.sx = Brimeto.Vce.Gem.LayerSurfaceCategory.FinishedGrade;
			if(!this.bq)
			{
				this.sv = null;
				if (CountBoundaryLines(this.sx) <= 0)
				{
					ClearRegions();
				}
				else
				{
					o(this.sx);
				}
				bo();
				x();
				y();
			}
		}

		private void ClearRegions()
		{
			p(this.sp);
			p(this.sq);
			p(this.sr);
		}

		private void VegetativeOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			an();
			if (!rh.Checked) return;
			SwapSurfaceLayer(this.sx, Brimeto.Vce.Gem.LayerSurfaceCategory.Vegetative);
			this.sx = Brimeto.Vce.Gem.LayerSurfaceCategory.Vegetative;
			if(!this.bq)
			{
				this.sv = null;
				if (CountBoundaryLines(this.sx) <= 0)
				{
					ClearRegions();
				}
				else
				{
					o(this.sx);
				}
				bo();
				x();
				y();
			}
		}

		private void SiteImprovementOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			an();
			if (!rk.Checked) return;
			SwapSurfaceLayer(this.sx, Brimeto.Vce.Gem.LayerSurfaceCategory.SiteImprovement);
			this.sx = Brimeto.Vce.Gem.LayerSurfaceCategory.SiteImprovement;
			if(!this.bq)
			{
				this.sv = null;
				if (CountBoundaryLines(this.sx) <= 0)
				{
					ClearRegions();
				}
				else
				{
					o(this.sx);
				}
				bo();
				x();
				y();
			}
		}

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
			if( serialNumber.Length > 0 )
			{
				this.te.SetUInt32( serialNumber, this.rx.SelectedSerialNumber() );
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
				this.rx.SelectBySerialNumber( this.te.GetUInt32( serialNumber ), this.bu );
			}
		}

		private int CountBoundaryLines(Brimeto.Vce.Gem.LayerSurfaceCategory a)
		{
			int lineCount = 0;
			Brimeto.Vce.Core.Components.Project project = this.bu;
			IMemberManagement contextualMembers = project.GetMemberContainer( Brimeto.Vce.Interfaces.Client.MandatoryContainers.Contextual );
			Dictionary<uint, uint> surfaceLayers = Brimeto.Vce.Gem.LayerSurface.GetSurfaceLayers(project, a, true);
			foreach (ISnapIn snapIn in contextualMembers)
			{
				if (!(snapIn is IViewMember)) continue;
				IViewMember viewMember = (IViewMember)snapIn;
				if (!surfaceLayers.ContainsKey( viewMember.Layer )) continue;
				if (!(snapIn is IPolyseg)) continue;
				if (!(snapIn is IInfluenceDTM)) continue;
				lineCount++;
			}
			string text = string.Format(AssemblyContext.GetResourceString("IDSR_LINECOUNT", true), lineCount);
			System.Drawing.Font font = this.sg.Font;
			if (font.Style == System.Drawing.FontStyle.Bold)
			{
				sg.Font = new System.Drawing.Font(font, System.Drawing.FontStyle.Regular);
			}
			if (lineCount > 51)
			{
				sg.ForeColor = System.Drawing.Color.Red;
				text = text + StringUtilities.NEWLINE_STRING + AssemblyContext.GetResourceString("IDSR_NOTEVALID", true);
			}
			else
			{
				sg.ForeColor = System.Drawing.SystemColors.ControlText;
			}
			sg.Text = text;
			this.sg.Refresh();
			this.sw = true;
			return lineCount;
		}

		private void DepthEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			if (!am(this.rg, e))
			{
				this.ra.SetError(this.rg, AssemblyContext.GetResourceString("IDSR_INVALIDDEPTH", true));
				return;
			}
			if (sender == this.rg)
			{
				if (this.rg.InputMethod == ContainerControlDefault.InputMethodCode.Keyboard)
				{
					this.ak(false);
				}
			}
		}

		private void TopSoilEdit_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			if (!am(this.sf, e))
			{
				this.ra.SetError(this.sf, AssemblyContext.GetResourceString("IDSR_INVALIDTOPSOIL", true));
				return;
			}
			if (sender == this.sf)
			{
				if (this.sf.InputMethod == ContainerControlDefault.InputMethodCode.Keyboard)
				{
					this.ak(true);
				}
			}
		}

		private void FocusTopSoilEdit()
		{
			this.sf.Focus();
		}

		private void UpdateSitePlacementControls()
		{
			bool sitePlacementControlsEnabled = this.ry.Checked;
			this.sm.Enabled = sitePlacementControlsEnabled;
			this.rl.Enabled = sitePlacementControlsEnabled;
			this.rn.Enabled = sitePlacementControlsEnabled;
			this.rx.Enabled = sitePlacementControlsEnabled;
			this.sj.Enabled = sitePlacementControlsEnabled;
			this.sn.Enabled = sitePlacementControlsEnabled;
			this.sk.Enabled = sitePlacementControlsEnabled;
			this.sd.Enabled = sitePlacementControlsEnabled;
			this.rz.Enabled = sitePlacementControlsEnabled;
			this.sl.Enabled = sitePlacementControlsEnabled;
			this.sc.Enabled = sitePlacementControlsEnabled;
			this.rm.Enabled = sitePlacementControlsEnabled;
			this.so.Enabled = sitePlacementControlsEnabled;
			if (this.rc.Groups[3].Expanded)
			{
				this.FocusTopSoilEdit();
			}
			else
			{
				this.rg.Focus();
			}
		}

		private void SitePlacementOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			this.an();
			this.UpdateSitePlacementControls();
		}

		private void NoSitePlacementOptionButton_CheckedChanged(object sender, EventArgs e)
		{
			this.an();
			this.UpdateSitePlacementControls();
		}

		private void DepthEdit_FocusRequested(object sender, EventArgs e)
		{
			this.rg.Focus();
		}

		private void TopSoilEdit_FocusRequested(object sender, EventArgs e)
		{
			this.FocusTopSoilEdit();
		}

		private void FirstActionButton_Click(object sender, EventArgs e)
		{
			this.r();
		}

		private void SecondActionButton_Click(object sender, EventArgs e)
		{
			this.s();
		}

		private void ExplorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e)
		{
			if (this.to) return;
			if (!e.Group.SettingsResolved.ShowExpansionIndicator)
			{
				e.Cancel = true;
				return;
			}

			if (ri.Checked)
			{
				this.ToggleLinkedGroup(false, e);
			}
		}

		private void ExplorerBar_GroupExpanding(object sender, CancelableGroupEventArgs e)
		{
			if (this.to) return;
			if (rj.Checked == false && ri.Checked == false && rh.Checked == false && rk.Checked == false)
			{
				e.Cancel = true;
				return;
			}

			if (ri.Checked)
			{
				this.ToggleLinkedGroup(true, e);
			}
			else
			{
				if (e.Group == this.rc.Groups[3])
				{
					e.Cancel = true;

					if (this.rc.Groups[2].Expanded == false)
					{
						this.to = true;
						this.rc.Groups[2].Expanded = true;
						this.to = false;
					}
				}
			}
		}

		private void ToggleLinkedGroup(bool a, CancelableGroupEventArgs b)
		{
			if (b.Group == this.rc.Groups[3])
			{
				this.to = true;
				this.rc.Groups[2].Expanded = (a == false);
				this.to = false;
			}

			if (b.Group == this.rc.Groups[2])
			{
				this.to = true;
				this.rc.Groups[3].Expanded = (a == false);
				this.to = false;
			}
		}
	}
}
