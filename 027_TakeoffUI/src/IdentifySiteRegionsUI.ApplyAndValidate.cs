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
		private void ai()
		{
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(this.bu);
			UserSelection topsoilReplacementObjects = (UserSelection)takeoffSettings.TopsoilReplacementObjects;
			if (topsoilReplacementObjects == null)
			{
				return;
			}
			StaticSelectionCollection staticSelectionCollection = this.bu.GetMemberContainer(MandatoryContainers.UserSelectionStatic) as StaticSelectionCollection;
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
			takeoffSettings.TopsoilReplacementObjects = null;
		}

		private void aj(CoordinateEdit coordinateEdit)
		{
			if (this.bu == null)
			{
				return;
			}
			Point3D coordinate = coordinateEdit.Coordinate;
			if (this.sv == null)
			{
				return;
			}
			LayerSurfaceCategory layerSurfaceCategory = this.n();
			this.v(layerSurfaceCategory);
			SISupport sISupport = new SISupport(this.bu);
			sISupport.BuildRegionList(this.sv);
			Brimeto.Vce.Geometry.Region.Region region = SISupport.FindSurroundingRegion(this.sv.Regions(), coordinate);
			TakeoffSiteImprovement siteImprovement = sISupport.FindSiteI(region);
			if (siteImprovement == null)
			{
				if (region == null)
				{
					this.ra.SetError(coordinateEdit, AssemblyContext.GetResourceString("msgError9033", true));
					return;
				}
				if (!base.DesignMode)
				{
					if (RegionAOI.GetID(region) != 0U)
					{
						this.ra.SetError(coordinateEdit, AssemblyContext.GetResourceString("msgError9033", true));
					}
					else
					{
						this.ra.SetError(coordinateEdit, AssemblyContext.GetResourceString("msgError7606", true));
					}
				}
				return;
			}
			string text = siteImprovement.Name;
			if (text.Length <= 0)
			{
				ISiteImprovementMaterial topsoilMaterial = this.ag(siteImprovement, out int materialIndex, out bool isStripped);
				if (topsoilMaterial != null && topsoilMaterial.Name.Length > 0)
				{
					text = topsoilMaterial.Name;
				}
			}
			string text2 = string.Format(AssemblyContext.GetResourceString("msgPlanarStripMessageFormat", true), text);
			this.rp.Text = text2;
			this.sw = true;
			IMemberManagement memberContainer = this.bu.GetMemberContainer(0);
			if (memberContainer.Contains(siteImprovement.SerialNumber))
			{
				this.sv = null;
				memberContainer.Remove(siteImprovement.SerialNumber);
				this.o(this.sx);
			}
		}

		private void ak(bool groupExpanded)
		{
			ITransactionControl currentTransactionControl;
			using (new PostWaitCursor())
			{
				this.rp.ForeColor = SystemColors.ControlText;
				this.rp.Text = "";
				if (!this.ao(groupExpanded))
				{
					return;
				}
				this.to = true;
				currentTransactionControl = this.bu.TransactionManager;
				currentTransactionControl.AddBeginMark(CommandGranularity.Operation, base.Command.Caption);
				using (TransactMethodCall transactMethodCall = new TransactMethodCall((ITransactionCollector)currentTransactionControl))
				{
					this.m();
					if (this.ry.Checked)
					{
						this.ah(groupExpanded);
						if (groupExpanded)
						{
							this.bd();
						}
					}
					else
					{
						this.aj(groupExpanded ? this.sf : this.rg);
					}
					transactMethodCall.Commit();
				}
				currentTransactionControl.AddEndMark(CommandGranularity.Operation);
				if (this.ry.Checked)
				{
					this.al(true, groupExpanded);
				}
				this.to = false;
			}
		}

		private void al(bool incrementNames, bool groupExpanded)
		{
			if (incrementNames)
			{
				if (groupExpanded && this.sm.Text.Length > 0)
				{
					this.sm.Text = Brimeto.Vce.Interfaces.Point.Helpers.Increment(this.sm.Text, null);
				}
				else if (this.sk.Text.Length > 0)
				{
					this.sk.Text = Brimeto.Vce.Interfaces.Point.Helpers.Increment(this.sk.Text, null);
				}
			}
			if (groupExpanded && !this.so.AutoTabExtSkip)
			{
				this.so.Focus();
			}
		}

		private bool am(CoordinateEdit coordinateEdit, Brimeto.Sdk.UI.ValueChangedEventArgs e)
		{
			Point3D coordinate;
			if (coordinateEdit.PointID.Length == 0 && coordinateEdit.ResultCoordinateSystem == null)
			{
				coordinate = coordinateEdit.Coordinate;
				if (coordinate.Dimensions > 0)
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

		private void an()
		{
			this.ra.SetError(this.rm, string.Empty);
			this.ra.SetError(this.sf, string.Empty);
			this.ra.SetError(this.rg, string.Empty);
		}

		private bool ao(bool groupExpanded)
		{
			this.an();
			if (!this.rj.Checked && !this.ri.Checked && !this.rh.Checked && !this.rk.Checked)
			{
				this.ra.SetError(groupExpanded ? this.sf : this.rg, AssemblyContext.GetResourceString("msgError1248", true));
				return false;
			}
			if (this.ry.Checked)
			{
				if (groupExpanded)
				{
					ValueListItem valueListItem = (ValueListItem)this.sd.SelectedItem;
					if (valueListItem == null || (uint)valueListItem.DataValue == 0U)
					{
						this.ra.SetError(this.sd, AssemblyContext.GetResourceString("msgError1928", true));
						return false;
					}
					if (double.IsNaN(this.so.Distance))
					{
						this.ra.SetError(this.so, AssemblyContext.GetResourceString("msgError3502", true));
						return false;
					}
					if (this.so.Distance < 0.0)
					{
						this.ra.SetError(this.so, AssemblyContext.GetResourceString("msgError6486", true));
						return false;
					}
				}
				else
				{
					ValueListItem valueListItem2 = (ValueListItem)((ComboBox)this.rm).SelectedItem;
					if (valueListItem2 == null || (uint)valueListItem2.DataValue == 0U)
					{
						this.ra.SetError(this.rm, AssemblyContext.GetResourceString("msgError1928", true));
						return false;
					}
				}
			}
			if (groupExpanded && this.sf.StatusMessage != string.Empty)
			{
				this.sf.Focus();
				return false;
			}
			if (!groupExpanded && this.rg.StatusMessage != string.Empty)
			{
				this.rg.Focus();
				return false;
			}
			if (!this.am(groupExpanded ? this.sf : this.rg, null))
			{
				this.ra.SetError(groupExpanded ? this.sf : this.rg, AssemblyContext.GetResourceString("msgError2875", true));
				return false;
			}
			if (!this.aa(groupExpanded))
			{
				return false;
			}
			return true;
		}

		private void ap(object sender, EventArgs e)
		{
			this.ak(this.rc.Groups[3].Expanded);
		}

		private void aq(object sender, EventArgs e)
		{
			this.CloseCommand();
		}

		private ValueListItem ar(uint value)
		{
			foreach (ValueListItem valueListItem in ((ComboBox)this.rm).Items)
			{
				if ((uint)valueListItem.DataValue == value)
				{
					return valueListItem;
				}
			}
			if (((ComboBox)this.rm).Items.Count > 0)
			{
				return (ValueListItem)((ComboBox)this.rm).Items[0];
			}
			return null;
		}

		private ValueListItem @as(uint value)
		{
			foreach (ValueListItem valueListItem in this.sd.Items)
			{
				if ((uint)valueListItem.DataValue == value)
				{
					return valueListItem;
				}
			}
			if (this.sd.Items.Count > 0)
			{
				return (ValueListItem)this.sd.Items[0];
			}
			return null;
		}
	}
}
