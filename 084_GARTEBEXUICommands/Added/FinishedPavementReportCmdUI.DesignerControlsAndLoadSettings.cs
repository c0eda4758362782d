// The finished-pavement panel: its files named the same controls and methods under several sets of names. The designer
// (.Layout.Designer.cs) creates the controls and gives each the scrambled name of an older version as its Name property;
// .cs declares a readable field set of another version, of which the fields of the same kind and use are these controls
// (the settings keys .cs lists run in the order .Designer.cs saves the controls); the designer wires the readable handlers
// of .RestrictionHandlers and .ButtonHandlers (each works the control it is wired to). Here are the designer's controls no
// other file declares, and the members the pieces call that no other file holds.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using GARTEBEX.UI.Reports;
using static GARTEBEX.UI.Reports.FinishedPavementReport;

namespace GARTEBEX.UI.Commands
{
    public partial class FinishedPavementReportCmdUI
    {
        // The designer's controls no file declares.
        private Label inputLabel1, inputLabel2, inputLabel3, inputLabel4, inputLabel5, inputLabel6;
        private Label optionsLabel1, optionsLabel2, optionsLabel3, optionsLabel4;
        private Label stationLabel1, stationLabel2, stationLabel3, stationLabel4;
        private CustomComboBoxEntityPicker comboBoxUnderInspectionSurface, comboUnderInitialSurface;
        private ComboBox comboBoxToleranceSetting;
        private Button buttonEditColors;
        private RadioButton optionsRadioButton1, optionsRadioButton2;
        private NumericEdit numericEditGridSize;
        private CheckBox checkBoxTransverseGrid;
        private SelectEntity stationSelectEntity;

        // The panel's state.
        /// <summary>Whether the panel listens to the model's and the options' events (.ValidationAndLoad's OnHook).</summary>
        private bool isHooked;
        /// <summary>Whether the preview was accepted: set while .ButtonHandlers' preview re-enters the OK button, read there (.RestrictionHandlers).</summary>
        private bool _previewOk;
        /// <summary>The text of the tolerance setting chosen before the list was opened (.RestrictionHandlers).</summary>
        private string lastToleranceSettingName;
        /// <summary>The stationing length of the chosen profile (.RestrictionHandlers; none until one is chosen).</summary>
        private double profileStationingLength = double.NaN;

        /// <summary>Limits of the grid size and height offset edits (.RestrictionHandlers clamps to them). Choices: the report rounds both to
        /// 0.1, so 0.1 is the smallest size; at most 100 for the grid and +/-100 for the offset.</summary>
        private const double MinimumGridSize = 0.1;
        private const double NegativeMinimumGridSize = -MinimumGridSize;
        private const double MaximumPartitionSize = 100.0;
        private const double MaximumOffset = 100.0;
        private const double MinimumOffset = -100.0;

        // Methods under their other names.
        private bool HasInputErrors(bool showErrors) => HasInputErrors();

        /// <summary>Reads the tolerance settings again and refills their list (also when the settings object is edited).</summary>
        private void RefreshToleranceSettings()
        {
            LoadToleranceSettings();
            FillToleranceSettings();
        }

        /// <summary>Puts back the values SaveSettings keeps in the project's settings, under the same keys.</summary>
        private void LoadSettings()
        {
            ConstructionCommandsSettings s = ConstructionCommandsSettings.ProvideObject(project);
            SelectToleranceSetting(s.GetInt32(d.daw("2F7F01005F6557695E6B046D5B700978556A0D79B7DEA851D0A833FF0FA251DEA268CC71CD56C41DC2DD4BC3481F37DC5432F5081F4D5D79", 62534), comboBoxToleranceSetting.SelectedIndex));
            textBoxRouteName.Text = s.GetString(d.daw("6FC90100A73061005113853C593E3FD483455A515A135745CE04794A000F5A52", 58553), textBoxRouteName.Text);
            checkBoxUseUnderInspectionData.Checked = s.GetBoolean(d.daw("0C70010062DF81BC77E8250A1AE68863EB243EAFD669B381F43BBF8EEF86856C", 60817), checkBoxUseUnderInspectionData.Checked);
            numericEditGridSize.Value = s.GetDouble(d.daw("E312010073881A9C763BBF4F742399C3F0BE657355E1480948F7D749652F2910", 61285), numericEditGridSize.Value);
            optionsRadioButton2.Checked = s.GetBoolean(d.daw("DE9E010031F17C4FF91E1C1DEB6BA01DC174552F992B52629FCD016B447B79F1", 59381), optionsRadioButton2.Checked);
            optionsRadioButton1.Checked = !optionsRadioButton2.Checked;
            SelectInspectionValue(s.GetInt32(d.daw("255E0100BC1094A65933B275B13D7C7182D8F711C323A8B436DCB31E8D0F75B0", 59019), 0));
            numericEditOffsetHeight.Value = s.GetDouble(d.daw("9BF801004C8D30DE8065C1DE0AC168F078ADCE930B2DF95346DFCB6860A4DC85", 62115), numericEditOffsetHeight.Value);
            checkBoxTransverseGrid.Checked = s.GetBoolean(d.daw("03DF0100BDFF953F6659E4B132E61F52EC2AB8748A055E686DC5CA0B7FC7D410", 60219), checkBoxTransverseGrid.Checked);
            numericEditPartitionSize.Value = s.GetDouble(d.daw("E71901004E92B45900CFD1DAE89A46620CC973D53399F664AD8C89D6971FD845", 57579), numericEditPartitionSize.Value);
            checkBoxUseCenterAlignment.Checked = s.GetBoolean(d.daw("57EC0100B2BBF1DDCC3DD9CA9B1A09A800F8FFE6B3ADC03B3EAFA5A81DBDA8D4", 60998), checkBoxUseCenterAlignment.Checked);
            checkBoxUseBoundary.Checked = s.GetBoolean(d.daw("7AC8010032AAA0B028378F199056AF7F73E258E62773FD27557D53BFD230C9C9", 60026), checkBoxUseBoundary.Checked);
            checkBoxSpecifyRemoveArea.Checked = s.GetBoolean(d.daw("D396010002B0ACD420796833FBA4C8EC91693C4BB28A7563975D1B37677CE4AF", 62830), checkBoxSpecifyRemoveArea.Checked);
            checkBoxReview.Checked = s.GetBoolean(d.daw("88F00100FA52F80C46D48882FA9EC4A6415101E547E30102BD6171DB22879879", 61890), checkBoxReview.Checked);
            checkBoxDoNotShowGrid.Checked = s.GetBoolean(d.daw("7779010060DAF374ADE31C8B9DFDAB133D63ACC82BCF38DAECA49E6DBEC91AFC", 60511), checkBoxDoNotShowGrid.Checked);
        }

        /// <summary>The design and inspection data the report needs: a built initial surface and an inspection source.</summary>
        private bool HasCriteriaErrors()
        {
            if (!OnValidateSurfaceEntity(comboInitialSurface, GetInitialSurface()))
                return true;
            return IsEntityMissing(comboBoxInspectionSurface, comboBoxInspectionSurface.SelectedEntity() as ISnapIn);
        }

        /// <summary>After a report is made: the report's page, as the panel's go button opens it (.ButtonHandlers' ToolClick).</summary>
        private void DisplayReportPage()
        {
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Message.Command_ReportCaption, false, typeof(FinishedPavementReport).GUID);
        }

        /// <summary>A data picker's choice changed: the error shown on it is cleared.</summary>
        private void OnEntityPickerValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (sender is Control control)
                statusProvider.SetError(control, string.Empty);
        }
    }

    /// <summary>The texts the panel's go button reads (a string table like the panel's own): the report command's name.</summary>
    internal static class Message
    {
        public static string Command_ReportCaption => StrongTypedStringTable.ResourceManager.GetString("Command_ReportCaption", System.Globalization.CultureInfo.CurrentUICulture);
    }
}

namespace GARTEBEX.UI.Commands
{
    /// <summary>The common texts the panel's tolerance settings read (a string table like the panel's own): the key of the
    /// standard settings' "use the defaults" property.</summary>
    internal static class CommonMessageStrings
    {
        public static string StandardSettings_PropertyUseDefaults => StrongTypedStringTable.ResourceManager.GetString("StandardSettings_PropertyUseDefaults", System.Globalization.CultureInfo.CurrentUICulture);
    }
}
