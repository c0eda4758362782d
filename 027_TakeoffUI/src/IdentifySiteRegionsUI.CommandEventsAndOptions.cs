using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Construction;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Units;
namespace Takeoff.UI
{
	public partial class IdentifySiteRegionsUI : CommandUI
	{
		private void b()
		{
			if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
			{
				c();
				if (tm)
				{
					tm = false;
					return;
				}
				if (bp)
				{
					sv = null;
				}
				ba(sx);
				o(sx);
				return;
			}
			d();
			aw();
			bp = false;
		}

		private void c()
		{
			if (!tn)
			{
				BrimetoOffice.TheOffice.CommandProcessor.AfterCommand += new CommandUiEventHandler(e);
				tn = true;
			}
		}

		private void d()
		{
			if (tn)
			{
				BrimetoOffice.TheOffice.CommandProcessor.AfterCommand -= new CommandUiEventHandler(e);
				tn = false;
			}
		}

		private void e(IUiCommand command)
		{
			if (ReferenceEquals(command, Command))
			{
				return;
			}
			if (bu == null)
			{
				return;
			}
			if (!to)
			{
				sv = null;
				o(sx);
				if (bp)
				{
					x();
					y();
				}
			}
			to = false;
			TakeoffSettings takeoffSettings = TakeoffSettings.ProvideObject(bu);
			if (sy == takeoffSettings.RegionBuilderGapTolerance)
			{
				return;
			}
			sy = takeoffSettings.RegionBuilderGapTolerance;
			j(sy);
		}

		private void f(object sender, EntityEventArgs e)
		{
			bp = true;
		}

		private void g(object sender, EntityEventArgs e)
		{
			bp = true;
		}

		private void h(object sender, EntityEventArgs e)
		{
			bp = true;
		}

		private void i(object sender, EventArgs e)
		{
			ba(sx);
		}

		private void j(double value)
		{
			Project project = bu;
			if (project == null)
			{
				return;
			}
			Linear linear = (Linear)project.Units.Linear;
			LinearFormatProperties linearFormatProperties = ((LinearFormatProperties)((IUnitBase)project.Units.Linear).Properties).Copy();
			linearFormatProperties.NumberOfDecimals = 6;
			string text = linear.Format(value, linearFormatProperties);
			rt.Text = text;
		}

		internal void ToolClick(ToolClickEventArgs e)
		{
			if (e.Tool.Key == tf.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 60659), typeof(TakeoffProjectSettings));
			}
			else if (e.Tool.Key == tg.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 59325));
			}
			else if (e.Tool.Key == th.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 60736));
			}
			else if (e.Tool.Key == ti.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 58898));
			}
			else if (e.Tool.Key == tj.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 61046));
			}
			else if (e.Tool.Key == tl.Key)
			{
				BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(global::d.l("", 61327));
			}
		}

		private void k()
		{
			rs.Checked = OptionsManager.GetBool(global::d.l("", 59935), false);
			uint serialNumber = OptionsManager.GetUint(global::d.l("", 63724), 0u);
			if (serialNumber > 0)
			{
				rx.SelectBySerialNumber(serialNumber, bu);
			}
			ry.Checked = true;
			uint index = OptionsManager.GetUint(global::d.l("", 62104), 0u);
			((ComboBox)rm).SelectedItem = ar(index);
			index = OptionsManager.GetUint(global::d.l("", 59807), 0u);
			sd.SelectedItem = @as(index);
			rs.Checked = te.GetBoolean(global::d.l("", 59742));
			string text = base.DesignMode ? global::d.l("", 57771) : ThicknessUtilities.SetThicknessUnits(bu, so);
			string resourceString = AssemblyContext.GetResourceString(global::d.l("", 61490), true);
			resourceString = resourceString + global::d.l("", 59924) + text + global::d.l("", 57567);
			sn.Text = resourceString;
			((AnchoredMouseInputContainerDefault)so).AutoTabExtSkip = OptionsManager.GetBool(global::d.l("", 59488), false);
		}

		private void l()
		{
			bq = true;
			ra.SetError((Control)rj, string.Empty);
			ra.SetError((Control)ri, string.Empty);
			ra.SetError((Control)rh, string.Empty);
			ra.SetError((Control)rk, string.Empty);
			rj.Checked = false;
			ri.Checked = false;
			rh.Checked = false;
			rk.Checked = false;
			Font font = sg.Font;
			sg.Font = new Font(font, FontStyle.Bold);
			sg.Text = AssemblyContext.GetResourceString(global::d.l("", 60642), true);
			bq = false;
		}

		private void m()
		{
			int category = 0;
			if (ri.Checked)
			{
				category = 1;
			}
			else if (rh.Checked)
			{
				category = 4;
			}
			else if (rk.Checked)
			{
				category = 5;
			}
			OptionsManager.SetValue(global::d.l("", 63447), category);
			OptionsManager.SetValue(global::d.l("", 58040), rs.Checked);
			OptionsManager.SetValue(global::d.l("", 61811), rx.SelectedSerialNumber());
			ValueListItem valueListItem = ((ComboBox)rm).SelectedItem as ValueListItem;
			if (valueListItem != null)
			{
				OptionsManager.SetValue(global::d.l("", 58606), valueListItem.DataValue);
			}
			valueListItem = sd.SelectedItem as ValueListItem;
			if (valueListItem != null)
			{
				OptionsManager.SetValue(global::d.l("", 59305), valueListItem.DataValue);
			}
			OptionsManager.SetValue(global::d.l("", 62541), ((AnchoredMouseInputContainerDefault)so).AutoTabExtSkip);
			az(sx, LayerSurfaceCategory.Removals);
			te.SetBoolean(global::d.l("", 63125), rs.Checked);
		}

		private LayerSurfaceCategory n()
		{
			LayerSurfaceCategory result = LayerSurfaceCategory.Removals;
			if (rj.Checked)
			{
				result = LayerSurfaceCategory.Fill;
			}
			else if (ri.Checked)
			{
				result = LayerSurfaceCategory.Cut;
			}
			else if (rh.Checked)
			{
				result = LayerSurfaceCategory.Topsoil;
			}
			else if (rk.Checked)
			{
				result = LayerSurfaceCategory.ExistingLandscape;
			}
			return result;
		}

		private void o(LayerSurfaceCategory category)
		{
			using (new PostWaitCursor())
			{
				an();
				q(category);
			}
		}

		private void p(Guid id)
		{
			BrimetoOffice.TheOffice.MainWindow.AppViewManager.RemoveOverlayGeometry(id);
		}
	}
}
