using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTabControl;
using GARTEBEX.UI.Reports;
using GARTEBEX.UI.Reports.CrossSection2dDrawing;
using GARTEBEX.UI.Reports.CrossSectionDTM;
using System;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Core.ObjectsInterfaces;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Controller.Core;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Controller;
using Brimeto.Vce.Core.Drawing;
using Brimeto.Vce.Core.Managers.CoordinateSystem;
using Brimeto.Vce.Core.ModelEntities;
using Brimeto.Vce.Core.Serialization;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.GraphicsEngine2D;
using Brimeto.Vce.GraphicsEngine2D.DrawingData;
using Brimeto.Vce.GraphicsEngine2D.DrawingPrimatives;
using Brimeto.Vce.Hoops;
using Brimeto.Vce.ModelBehavior.Abstractions.Interfaces;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Layer = Brimeto.Vce.UI.Controls.Layer;
using TextStyle = Brimeto.Vce.UI.Controls.TextStyle;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    public partial class CreateSurfaceCrossSectionFiguresCmdUI : CommandUI
    {
		private void LoadSettings()
		{
			if (an == null)
			{
				return;
			}
			ConstructionCommandsSettings ConstructionCommandsSettings = ConstructionCommandsSettings.ProvideObject(an);
			if (ConstructionCommandsSettings == null)
			{
				return;
			}
			bool num = ho;
			ho = true;
			brf.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 59402), global::a.daw(1) != 0);
			bre.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 57527), global::a.daw(0) != 0);
			brd.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 59601), global::a.daw(0) != 0);
			string @string = ConstructionCommandsSettings.GetString(d.daw("", 59368), "");
			if (!string.IsNullOrEmpty(@string))
			{
				bsr.LoadSetting(@string);
			}
			string string2 = ConstructionCommandsSettings.GetString(d.daw("", 58199), "");
			if (!string.IsNullOrEmpty(string2))
			{
				bsz.LoadSetting(string2);
			}
			btf();
			if (Enumerable.Any(bsz.GetAllEntities()))
			{
				bj.Groups[d.daw("", 60064)].Expanded = ConstructionCommandsSettings.GetBoolean(d.daw("", 62650), global::a.daw(1) != 0);
			}
			else
			{
				bj.Groups[d.daw("", 60064)].Expanded = global::a.daw(0) != 0;
			}
			nd.SetDistance(ConstructionCommandsSettings.GetDouble(d.daw("", 58120), global::a.daz(63)), an);
			bsx.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 59447), global::a.daw(1) != 0);
			bool flag2 = ConstructionCommandsSettings.GetBoolean(d.daw("", 62430), global::a.daw(0) != 0);
			bsy.Checked = flag2;
			bss.Checked = ((flag2 ? 1 : 0) == global::a.daw(0));
			bsv.SetDistance(ConstructionCommandsSettings.GetDouble(d.daw("", 59524), global::a.daz(22)), an);
			bsu.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 61404), global::a.daw(0) != 0);
			SelectLayerFromSettings(bst, ConstructionCommandsSettings, d.daw("", 61027));
			btk();
			brm.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 63663), global::a.daz(7));
			brl.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 63708), global::a.daz(7));
			bj.Groups[d.daw("", 59263)].Expanded = ConstructionCommandsSettings.GetBoolean(d.daw("", 58635), global::a.daw(0) != 0);
			bool flag3 = ConstructionCommandsSettings.GetBoolean(d.daw("", 62982), global::a.daw(1) != 0);
			brr.Checked = flag3;
			brs.Checked = ((flag3 ? 1 : 0) == global::a.daw(0));
			bool flag = ConstructionCommandsSettings.GetBoolean(d.daw("", 63179), global::a.daw(0) != 0);
			brt.Checked = flag;
			bth();
			brn.Text = ConstructionCommandsSettings.GetString(d.daw("", 59232), d.daw("", 59646));
			brq.Text = ConstructionCommandsSettings.GetString(d.daw("", 58638), d.daw("", 60965));
			bsg.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 60084), global::a.daz(7));
			bse.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 61843), global::a.daz(78));
			bsc.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 57485), global::a.daz(7));
			bsa.Value = ConstructionCommandsSettings.GetDouble(d.daw("", 61809), global::a.daz(78));
			SelectLayerFromSettings(bsk, ConstructionCommandsSettings, d.daw("", 63517));
			SelectTextStyleFromSettings(bsm, ConstructionCommandsSettings, d.daw("", 59006));
			bsq.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 60012), global::a.daw(1) != 0);
			SelectLayerFromSettings(bsi, ConstructionCommandsSettings, d.daw("", 62915));
			SelectTextStyleFromSettings(bsn, ConstructionCommandsSettings, d.daw("", 59501));
			brz.Checked = ConstructionCommandsSettings.GetBoolean(d.daw("", 58699), global::a.daw(1) != 0);
			SelectLayerFromSettings(brp, ConstructionCommandsSettings, d.daw("", 57769));
			SelectTextStyleFromSettings(bro, ConstructionCommandsSettings, d.daw("", 62648));
			bti();
			ho = num;
		}

		private void SubscribeEntityEdited()
		{
			if (!ap)
			{
				ModelEvents.EntityEdited += OnEntityEdited;
				ap = global::a.daw(1) != 0;
			}
		}

		private void UnsubscribeEntityEdited()
		{
			if (ap)
			{
				ModelEvents.EntityEdited -= OnEntityEdited;
				ap = global::a.daw(0) != 0;
			}
		}

		private void OnEntityEdited(object sender, EntityEventArgs e)
		{
			ConstructionCommandsSettings ConstructionCommandsSettings = an.Concordance.Lookup(e.EntitySerialNumber) as ConstructionCommandsSettings;
			if (ConstructionCommandsSettings != null)
			{
				string @string = ConstructionCommandsSettings.GetString(d.daw("", 62379), d.daw("", 61920));
				if (string.Equals(brn.Text, bul(@string)))
				{
					brn.Text = @string;
				}
				string string2 = ConstructionCommandsSettings.GetString(d.daw("", 59402), d.daw("", 63287));
				if (string.Equals(brq.Text, bul(string2)))
				{
					brq.Text = string2;
				}
			}
		}

		private void SelectLayerFromSettings(Layer layer, ConstructionCommandsSettings settings, string key)
		{
			uint uInt = settings.GetUInt32(key, (uint)global::a.daw(0));
			if (uInt != 0)
			{
				layer.SelectBySerialNumber(uInt, an);
			}
		}

		private void SelectTextStyleFromSettings(TextStyle textStyle, ConstructionCommandsSettings settings, string key)
		{
			uint uInt = settings.GetUInt32(key, (uint)global::a.daw(0));
			if (uInt != 0)
			{
				textStyle.SelectBySerialNumber(uInt, an);
			}
		}
	}
}
