/*
 * Handles the identify-site-regions panel's OK. ApplyIdentification validates the inputs, then in
 * one transaction either adds a site improvement or removes the one whose region surrounds the
 * picked point, and afterwards steps the name boxes on. groupExpanded is the state of the explorer
 * bar's fourth group: it picks the point edit (ptBroadSurface or ptOriginal) and the combo that
 * are checked. ClearTopsoilReplacement works on its own, on the takeoff settings' topsoil
 * replacement selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Takeoff.Reports;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Construction;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;

namespace Takeoff.UI
{
	public partial class IdentifySiteRegionsUI : CommandUI
	{
		/// <summary>
		/// Returns early when the settings hold no replacement selection or the project's static
		/// selections lack it. Otherwise it strips both topsoil depth attributes from each member,
		/// removes the selection from the container and clears the setting.
		/// </summary>
		private void ClearTopsoilReplacement()
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.CurrentProject);
			UserSelection topsoilReplacementObjects = (UserSelection)takeoffSettings.TopsoilReplacementObjects;
			if (topsoilReplacementObjects == null)
			{
				return;
			}
			StaticSelectionCollection staticSelectionCollection = this.CurrentProject.GetMemberContainer(MandatoryContainers.UserSelectionStatic) as StaticSelectionCollection;
			// A selection not registered among the static selections is left as it is, attributes
			// included.
			if (!staticSelectionCollection.Contains(topsoilReplacementObjects.SerialNumber))
			{
				return;
			}
			foreach (ISnapIn snapIn in topsoilReplacementObjects)
			{
				IDictionary<string, object> dictionary = snapIn.UserAttributes();
				if (dictionary.ContainsKey(TopsoilSurface.TopsoilStripDepthAttributeKey))
				{
					dictionary.Remove(TopsoilSurface.TopsoilStripDepthAttributeKey);
				}
				if (dictionary.ContainsKey(TopsoilSurface.TopsoilDepthAttributeKey))
				{
					dictionary.Remove(TopsoilSurface.TopsoilDepthAttributeKey);
				}
			}
			staticSelectionCollection.Remove(topsoilReplacementObjects.SerialNumber);
			// The setting is cleared together with the removal, so it does not keep pointing at a
			// selection the project no longer holds.
			takeoffSettings.TopsoilReplacementObjects = null;
		}

		/// <summary>
		/// Finds the region around the point edit's coordinate among the builder's regions and asks
		/// SISupport for the site improvement tied to it. If one is found and project container 0
		/// holds it, the improvement is removed there and the regions are refreshed. With no
		/// improvement, it sets msgError9033 when no region surrounds the point or the region has a
		/// non-zero area-of-interest ID, and msgError7606 otherwise.
		/// </summary>
		private void RemoveSiteImprovementAt(CoordinateEdit coordinateEdit)
		{
			if (this.CurrentProject == null)
			{
				return;
			}
			Point3D coordinate = coordinateEdit.Coordinate;
			if (this.builder == null)
			{
				return;
			}
			LayerSurfaceCategory layerSurfaceCategory = this.GetSelectedCategory();
			this.GetSurfaceMember(layerSurfaceCategory);
			SISupport sISupport = new SISupport(this.CurrentProject);
			// sISupport is filled from the builder before FindSiteI is asked for the region's
			// improvement.
			sISupport.BuildRegionList(this.builder);
			Brimeto.Vce.Geometry.Region.Region region = SISupport.FindSurroundingRegion(this.builder.Regions(), coordinate);
			TakeoffSiteImprovement siteImprovement = sISupport.FindSiteI(region);
			if (siteImprovement == null)
			{
				if (region == null)
				{
					this.statusProvider.SetError(coordinateEdit, AssemblyContext.GetResourceString("msgError9033", true));
					return;
				}
				// In the designer, a region without an improvement sets no error.
				if (!base.DesignMode)
				{
					if (RegionAOI.GetID(region) != 0U)
					{
						this.statusProvider.SetError(coordinateEdit, AssemblyContext.GetResourceString("msgError9033", true));
					}
					else
					{
						this.statusProvider.SetError(coordinateEdit, AssemblyContext.GetResourceString("msgError7606", true));
					}
				}
				return;
			}
			string name = siteImprovement.Name;
			// An unnamed improvement is reported under its topsoil material's name when that
			// material has one; otherwise the message gets an empty name.
			if (name.Length <= 0)
			{
				ISiteImprovementMaterial topsoilMaterial = this.GetSiteImprovementMaterial(siteImprovement, out int materialIndex, out bool isStripped);
				if (topsoilMaterial != null && topsoilMaterial.Name.Length > 0)
				{
					name = topsoilMaterial.Name;
				}
			}
			string message = string.Format(AssemblyContext.GetResourceString("msgPlanarStripMessageFormat", true), name);
			this.label1.Text = message;
			this.ranIdentifyUntilUnanimous = true;
			IMemberManagement memberContainer = this.CurrentProject.GetMemberContainer(0);
			if (memberContainer.Contains(siteImprovement.SerialNumber))
			{
				// The builder is dropped with the removal. Until something sets it again, a later
				// call returns at the builder check above.
				this.builder = null;
				memberContainer.Remove(siteImprovement.SerialNumber);
				this.RefreshRegions(this.layerSurfaceCategory);
			}
		}

		/// <summary>
		/// Runs under a wait cursor and clears label1 first. A failed validation returns before
		/// anything is saved and before any transaction mark is written. Otherwise SaveOptions and
		/// the add or remove run between begin and end marks carrying the command's caption.
		/// </summary>
		private void ApplyIdentification(bool groupExpanded)
		{
			ITransactionControl currentTransactionControl;
			using (new PostWaitCursor())
			{
				this.label1.ForeColor = SystemColors.ControlText;
				this.label1.Text = "";
				if (!this.ValidateInput(groupExpanded))
				{
					return;
				}
				// overlaysDrawn is true only while the edit runs and is reset at the end of the
				// method.
				this.overlaysDrawn = true;
				currentTransactionControl = this.CurrentProject.TransactionManager;
				currentTransactionControl.AddBeginMark(CommandGranularity.Operation, base.Command.Caption);
				using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)currentTransactionControl))
				{
					this.SaveOptions();
					if (this.showCreated.Checked)
					{
						this.AddSiteImprovement(groupExpanded);
						if (groupExpanded)
						{
							this.FocusTopSoilEdit();
						}
					}
					else
					{
						// The same point edit that ValidateInput checked is used for the removal.
						this.RemoveSiteImprovementAt(groupExpanded ? this.ptBroadSurface : this.ptOriginal);
					}
					transactMethodCall.Commit();
				}
				currentTransactionControl.AddEndMark(CommandGranularity.Operation);
				// Names are stepped on only after an add, so the next identification starts from a
				// fresh name.
				if (this.showCreated.Checked)
				{
					this.IncrementNames(true, groupExpanded);
				}
				this.overlaysDrawn = false;
			}
		}

		/// <summary>
		/// Steps one name box with Helpers.Increment: surfaceName when the group is open and that
		/// box is non-empty, else designSurfaceName if it is non-empty; an empty box stays empty.
		/// Focus then goes to predominantSlopeHeight when the group is open and auto-tab does not
		/// skip it, even when incrementNames is false.
		/// </summary>
		private void IncrementNames(bool incrementNames, bool groupExpanded)
		{
			if (incrementNames)
			{
				if (groupExpanded && this.surfaceName.Text.Length > 0)
				{
					this.surfaceName.Text = Brimeto.Vce.Interfaces.Point.Helpers.Increment(this.surfaceName.Text, null);
				}
				else if (this.designSurfaceName.Text.Length > 0)
				{
					this.designSurfaceName.Text = Brimeto.Vce.Interfaces.Point.Helpers.Increment(this.designSurfaceName.Text, null);
				}
			}
			if (groupExpanded && !this.predominantSlopeHeight.AutoTabExtSkip)
			{
				this.predominantSlopeHeight.Focus();
			}
		}

		/// <summary>
		/// Fails when PointID is empty, there is no result coordinate system and the coordinate has
		/// zero dimensions. It also fails when PointSerialNumber is 0 and the coordinate has zero
		/// dimensions. Example: a typed three-dimensional point with serial 0 passes both checks.
		/// The event argument is not read, and the caller passes null.
		/// </summary>
		private bool HasCoordinate(CoordinateEdit coordinateEdit, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			Point3D coordinate;
			if (coordinateEdit.PointID.Length == 0 && coordinateEdit.ResultCoordinateSystem == null)
			{
				coordinate = coordinateEdit.Coordinate;
				if (coordinate.Dimensions == 0)
				{
					return false;
				}
			}
			if (coordinateEdit.PointSerialNumber == 0U)
			{
				coordinate = coordinateEdit.Coordinate;
				if (coordinate.Dimensions == 0)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Only these three controls are cleared; an error set earlier on selectMakeLabelByCombo or
		/// predominantSlopeHeight stays until set again.
		/// </summary>
		private void ClearErrors()
		{
			this.statusProvider.SetError(this.originalSurface, string.Empty);
			this.statusProvider.SetError(this.ptBroadSurface, string.Empty);
			this.statusProvider.SetError(this.ptOriginal, string.Empty);
		}

		/// <summary>
		/// Stops at the first failure, in this order: at least one of four option buttons must be
		/// checked, then the showCreated choices, then the active point edit's status message and
		/// coordinate, and last the region check at that coordinate.
		/// </summary>
		private bool ValidateInput(bool groupExpanded)
		{
			this.ClearErrors();
			if (!this.other.Checked && !this.design.Checked && !this.original.Checked && !this.noUtilities.Checked)
			{
				this.statusProvider.SetError(groupExpanded ? this.ptBroadSurface : this.ptOriginal, AssemblyContext.GetResourceString("msgError1248", true));
				return false;
			}
			if (this.showCreated.Checked)
			{
				if (groupExpanded)
				{
					ValueListItem valueListItem = (ValueListItem)this.selectMakeLabelByCombo.SelectedItem;
					// A selected item whose DataValue is zero is refused like no selection at all.
					if (valueListItem == null || (uint)valueListItem.DataValue == 0U)
					{
						this.statusProvider.SetError(this.selectMakeLabelByCombo, AssemblyContext.GetResourceString("msgError1928", true));
						return false;
					}
					// NaN is tested separately because NaN < 0.0 is false, so a NaN height would
					// pass the negative test. 0.0 passes, and -0.5 fails with msgError6486.
					if (double.IsNaN(this.predominantSlopeHeight.Distance))
					{
						this.statusProvider.SetError(this.predominantSlopeHeight, AssemblyContext.GetResourceString("msgError3502", true));
						return false;
					}
					if (this.predominantSlopeHeight.Distance < 0.0)
					{
						this.statusProvider.SetError(this.predominantSlopeHeight, AssemblyContext.GetResourceString("msgError6486", true));
						return false;
					}
				}
				else
				{
					ValueListItem valueListItem2 = (ValueListItem)((ComboBox)this.originalSurface).SelectedItem;
					if (valueListItem2 == null || (uint)valueListItem2.DataValue == 0U)
					{
						this.statusProvider.SetError(this.originalSurface, AssemblyContext.GetResourceString("msgError1928", true));
						return false;
					}
				}
			}
			// A point edit that already shows a status message only gets focus; no new error is
			// set over its own message.
			if (groupExpanded && this.ptBroadSurface.StatusMessage != string.Empty)
			{
				this.ptBroadSurface.Focus();
				return false;
			}
			if (!groupExpanded && this.ptOriginal.StatusMessage != string.Empty)
			{
				this.ptOriginal.Focus();
				return false;
			}
			if (!this.HasCoordinate(groupExpanded ? this.ptBroadSurface : this.ptOriginal, null))
			{
				this.statusProvider.SetError(groupExpanded ? this.ptBroadSurface : this.ptOriginal, AssemblyContext.GetResourceString("msgError2875", true));
				return false;
			}
			if (!this.ValidateRegionAtCoordinate(groupExpanded))
			{
				return false;
			}
			return true;
		}

		private void Ok_Click(object sender, EventArgs e)
		{
			// The fourth explorer bar group's expanded state decides which inputs apply.
			this.ApplyIdentification(this.explorerBar.Groups[3].Expanded);
		}

		private void Cancel_Click(object sender, EventArgs e)
		{
			this.CloseCommand();
		}

		/// <summary>
		/// Returns the item whose DataValue equals value, else the first item, else null when the
		/// list is empty. For example, asking for 7 in a list holding 3 and 5 gives the item for 3.
		/// </summary>
		private ValueListItem FindOriginalSurfaceItem(uint value)
		{
			foreach (ValueListItem valueListItem in ((ComboBox)this.originalSurface).Items)
			{
				if ((uint)valueListItem.DataValue == value)
				{
					return valueListItem;
				}
			}
			if (((ComboBox)this.originalSurface).Items.Count > 0)
			{
				return (ValueListItem)((ComboBox)this.originalSurface).Items[0];
			}
			return null;
		}

		/// <summary>
		/// Same lookup over selectMakeLabelByCombo: match by DataValue, fall back to the first
		/// item, null on an empty list.
		/// </summary>
		private ValueListItem FindMakeLabelByItem(uint value)
		{
			foreach (ValueListItem valueListItem in this.selectMakeLabelByCombo.Items)
			{
				if ((uint)valueListItem.DataValue == value)
				{
					return valueListItem;
				}
			}
			if (this.selectMakeLabelByCombo.Items.Count > 0)
			{
				return (ValueListItem)this.selectMakeLabelByCombo.Items[0];
			}
			return null;
		}
	}
}
