using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Client.Scanning;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.PlanTemplates;
using Brimeto.Vce.UI.Reporter;

using Brimeto.Vce.ReportEngine;
using Brimeto.Sdk.Interfaces.Geometry;
using Brimeto.Sdk.Core.Units;
using Brimeto.Sdk.Interfaces.Core;


namespace GARTEBEX.UI.Commands
{
    public partial class TransformCrossSectionSheetTo3DCmdUI : Brimeto.Vce.UI.BaseCommands.HighlightingCommandUI
    {
        private void UpdateAutoDetectionSettings()
        {
            axi.StationTextLayer = aue.SelectedSerialNumber();
            axi.CLLayer = aud.SelectedSerialNumber();
            axi.DLLayer = auc.SelectedSerialNumber();
            axi.DLTextLayer = aub.SelectedSerialNumber();
            axi.StationTextPrefix = aug.Text;
            axi.DLTextPrefix = auf.Text;
        }

        private void InitializeControls()
        {
            ho = true;
            base.DisplayHighlightForEachSheet = true;

            vu.Groups[0].Expanded = !Brimeto.DiskIO.OptionsManager.GetBool("", false);
            vu.Groups[1].Expanded = !Brimeto.DiskIO.OptionsManager.GetBool("", false);
            awg.Checked = Brimeto.DiskIO.OptionsManager.GetBool("", true);
            awc.Checked = Brimeto.DiskIO.OptionsManager.GetBool("", true);
            awb.Text = string.Empty;

            axh = new Brimeto.Vce.UI.ConstructionCommands.Corridor.EntityNameCollection();
            aua.DisplayMember = "";
            aua.ValueMember = "";
            aua.DataSource = axh;

            aty.SetEntityType(typeof(Brimeto.Vce.Alignment.ProfileView), false);
            aty.RegisteredForModelEventsExceptAdded = true;
            aty.RegisteredForEntityAdded = true;
            aty.NewCmdCallback = new Brimeto.Sdk.UI.NewCmdDelegate(Brimeto.Vce.UI.ConstructionCommands.CreateHorizontalAlignmentCmd.RunThisCmd);

            Brimeto.Vce.UI.Client.SelectionContextMenuHandler contextMenuHandler = new Brimeto.Vce.UI.Client.SelectionContextMenuHandler();
            contextMenuHandler.ExcludedCommands = "";
            ava.ButtonContextMenu = contextMenuHandler;

            axv(string.Empty);
            LoadSettings();
            cd();
            kl();
            ho = false;
        }

        private void LoadSettings()
        {
            LoadAlignmentSettings();
            LoadAutoDetectionSettings();
        }

        private void LoadAlignmentSettings()
        {
            Brimeto.Vce.Core.Components.Project project = axr();
            if (project == null)
            {
                return;
            }

            Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings settings = Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.ProvideObject(project);

            aty.SelectBySerialNumber(settings.GetUInt32("", 0u));
            uint alignmentSerialNumber = aty.SelectedSerialNumber();
            if (alignmentSerialNumber.Equals(0u))
            {
                aty.SelectFirstEntity();
            }

            Brimeto.Vce.Alignment.ProfileView profileView = aty.SelectedEntity() as Brimeto.Vce.Alignment.ProfileView;
            axs(profileView);

            uint backgroundSerialNumber = settings.GetUInt32("");
            foreach (Brimeto.Vce.UI.ConstructionCommands.Corridor.EntityNameDetail detail in aua.Items)
            {
                if (detail.SerialNumber == backgroundSerialNumber)
                {
                    aua.SelectedIndex = aua.Items.IndexOf(detail);
                    break;
                }
            }

            bool useProfileView = settings.GetBoolean("", true);
            awf.Checked = !useProfileView;
            awe.Checked = useProfileView;
            atw.SelectBySerialNumber(settings.GetUInt32("", 8u), project);
            axt();
        }

        private void LoadAutoDetectionSettings()
        {
            Brimeto.Vce.Core.Components.Project project = axr();
            if (project == null)
            {
                return;
            }

            Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings settings = Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings.ProvideObject(project);

            aue.SelectBySerialNumber(settings.GetUInt32("", 8u), project);
            aug.Text = settings.GetString("", StrongTypedStringTable.AutoDetectionSettings_Default_StationPrefix);
            aud.SelectBySerialNumber(settings.GetUInt32("", 8u), project);
            auc.SelectBySerialNumber(settings.GetUInt32("", 8u), project);
            aub.SelectBySerialNumber(settings.GetUInt32("", 8u), project);
            auf.Text = settings.GetString("", StrongTypedStringTable.AutoDetectionSettings_Default_DatumLineTextPrefix);

            aut.Value = settings.GetDouble("", 1.0);
            aur.Value = settings.GetDouble("", 1.0);
            aup.Value = settings.GetInt32("", 1);
            aun.Value = settings.GetInt32("", 1);

            bool useHorizontalRange = settings.GetBoolean("", true);
            avq.Checked = useHorizontalRange;
            avp.Checked = !useHorizontalRange;
            avr.SetDistance(settings.GetDouble("", 0.0), project);
            avv.SetDistance(settings.GetDouble("", 0.0), project);
            avu.SetDistance(settings.GetDouble("", 0.0), project);
            avt.SetDistance(settings.GetDouble("", 0.0), project);
            avs.SetDistance(settings.GetDouble("", 0.0), project);

            axi.StationTextLayer = aue.SelectedSerialNumber();
            axi.StationTextPrefix = aug.Text;
            axi.CLLayer = aud.SelectedSerialNumber();
            axi.DLLayer = auc.SelectedSerialNumber();
            axi.DLTextPrefix = auf.Text;
            axi.DLTextLayer = aub.SelectedSerialNumber();
            axi.HorizontalScale = System.Convert.ToDouble(aut.Value);
            axi.VerticalScale = System.Convert.ToDouble(aur.Value);
            axi.NumOfColumn = System.Convert.ToInt32(aup.Value);
            axi.NumOfRow = System.Convert.ToInt32(aun.Value);

            ayr(avq.Checked);
        }

        private void SaveSettings()
        {
            axp();
            axq();
        }
    }
}
