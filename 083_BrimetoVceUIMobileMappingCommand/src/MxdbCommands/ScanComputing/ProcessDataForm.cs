/*
 * Drives a tabbed wizard with data, process and results pages for processing scans of
 * mobile-mapping runs. The constructor collects the runs in the current global selection that pass
 * the availability and generation-type filters, sets up the trajectory picker, maps each wizard
 * tab to its step label and then fills the pages. Filter controls take their allowed ranges from
 * the noise filter value ranges. Change and validation handlers are attached per device type:
 * MX8/MX9 use the amplitude, reflectance, deviation and range controls, while MX50/MX60 use their
 * own range controls and surface options. Next checks each page before moving on: leaving the data
 * page needs checked runs and narrows the trajectory picker to versions those runs can share, and
 * leaving the process page needs CheckSelectedRuns to pass.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinTabControl;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
    public partial class ProcessDataForm : Form
    {

        private const string __STATE_CHECKED = "__STATE_CHECKED__";
        private const string __STATE_UNCHECKED = "__STATE_UNCHECKED__";
        private const string __STATE_INTERMEDIATE = "__STATE_INTERMEDIATE__";
        /// <summary>
        /// Links each wizard tab to the label that marks its step; the constructor fills it for the
        /// data, process and results tabs.
        /// </summary>
        private readonly Dictionary<UltraTab, UltraLabel> tabStepLabelMap;
        private UltraTreeColumnSet treeColumnSet;
        private readonly MobileMappingMission mission;
        private readonly ScanGenerationType scanGenerationType;
        /// <summary>
        /// Created with the form; InitCalibrationPage writes the device's default filter preset
        /// into its TmxProcessing settings.
        /// </summary>
        private readonly ScanProcessorOptions scanProcessorOptions =
            new ScanProcessorOptions();
        /// <summary>
        /// Runs from the global selection that passed IsRunAvailable and
        /// FilterRunsByGenerationType; set once in the constructor.
        /// </summary>
        private readonly IEnumerable<MobileMappingRun2> selectedRuns;
        private NoiseFilterPresets filterPresets;
        private MobileMappingDeviceType phDeviceType;
        private uint? mShiftedLatestWorkingTrajSNId;
        private uint? mCurrentTrajSNId;

        private IContainer components;
        private UltraTabControl wizardTabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl dataPageControl;
        private UltraTabPageControl processPageControl;
        private UltraTabPageControl resultsPageControl;
        private Button back_button;
        private Button next_button;
        private ComboBoxEntityPicker TrajectoryCombobox;
        private Label label1;
        private Button process_button;
        private UltraTree scanned_runs;
        private BindingSource bindingSource1;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Label label2;
        private UltraPanel ultraPanel1;
        private UltraLabel resultsPageLabel;
        private UltraLabel calibrationPageLabel;
        private UltraLabel dataPageLabel;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private GroupBox groupBox1;
        private NumericUpDown ReflectanceMin;
        private NumericUpDown ReflectanceMax;
        private NumericUpDown AmplitudeMax;
        private NumericUpDown AmplitudeMin;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private CheckBox ApplyGlobalFilter;
        private Button apply_button;
        private CheckBox checkBox1;
        private Button button1;
        private Button button2;
        private TextBox textBox1;
        private ComboBox comboBox1;
        private Label label7;
        private Label label8;
        private Label label9;
        private GroupBox groupBox2;
        private Label label10;
        private ComboBox comboBox2;
        private Label label11;
        private Label label12;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private ComboBox comboBox3;
        private Button button3;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private DistanceEdit RangeMin;
        private Label label17;
        private NumericUpDown DeviationMax;
        private NumericUpDown DeviationMin;
        private Label label18;
        private Label label19;
        private DistanceEdit RangeMax;
        private Label label20;
        private UltraPanel ultraPanel2;
        private GroupBox groupBox3;
        private DistanceEdit Mx50RangeMax;
        private Label label21;
        private DistanceEdit Mx50RangeMin;
        private Label label22;
        private Button button4;
        private Button button5;
        private ComboBox comboBox4;
        private UltraPanel ultraPanel3;
        private UltraPanel ultraPanel4;
        private CheckBox FilterTargetSurfaces;
        private CheckBox CalculateIncidenceAngle;
        private CheckBox applyGlobalFilterCheckBoxBottom;

        public ProcessDataForm(MobileMappingMission mission, ScanGenerationType scanGenerationType)
        {
            InitializeComponent();

            this.scanGenerationType = scanGenerationType;
            this.phDeviceType = mission.DeviceType;
            this.mission = mission;

            // Only MobileMappingRun2 members of the current project's selection are considered,
            // and those for which IsRunAvailable returns false are dropped before the
            // generation-type filter.
            IEnumerable<MobileMappingRun2> runs =
                GlobalSelection.SelectedMembers((IProject)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject)
                    .OfType<MobileMappingRun2>()
                    .Where(IsRunAvailable);
            selectedRuns = FilterRunsByGenerationType(runs, this.scanGenerationType);

            // Limits the picker to TrajectoryVersion entities and sets the mission's serial number
            // as the container it searches.
            TrajectoryCombobox.SetEntityType(typeof(TrajectoryVersion), true);
            TrajectoryCombobox.SearchContainer =
                        (this.mission as SnapInTransact).SerialNumber;

            tabStepLabelMap = new Dictionary<UltraTab, UltraLabel>
            {
                {dataPageControl.Tab, dataPageLabel},
                {processPageControl.Tab, calibrationPageLabel},
                {resultsPageControl.Tab, resultsPageLabel}
            };

            CalculateIncidenceAngle.Visible = true;
            FilterTargetSurfaces.Visible = true;
            applyGlobalFilterCheckBoxBottom.Visible = true;

            // LoadFilterPreset sets the numeric controls' Minimum and Maximum before
            // LoadDefaultFilterSettings runs; this order matters because NumericUpDown throws when
            // Value is assigned outside that range. InitCalibrationPage comes last, so value
            // changes made by the earlier calls do not raise FormulaChanged.
            InitDataPage();
            InitRunsTree();
            InitProcessPage();
            InitResultsPage();
            InitOutputOptions();
            LoadFilterPreset();
            InitTrajectoryOptions();
            // ApplyGlobalFilter is usable only when LoadDefaultFilterSettings returns true.
            ApplyGlobalFilter.Enabled = LoadDefaultFilterSettings(true);
            InitCalibrationPage();
        }

        /// <summary>
        /// Picks the default filter preset for the device type and attaches handlers only to the
        /// controls that device uses. For any other device type nothing is attached and the preset
        /// keeps its earlier value.
        /// </summary>
        private void InitCalibrationPage()
        {
            switch (phDeviceType)
            {
                case MobileMappingDeviceType.MX8:
                case MobileMappingDeviceType.MX9:
                    // MX8 and MX9 share the MX8 default preset.
                    scanProcessorOptions.TmxProcessing.FilterPreset = FilterPreset.DefaultMx8;
                    // Each value control gets FormulaChanged on change and
                    // FilterConstraintValidating on validation. The range editors also get
                    // RangeMinChanged or RangeMaxChanged, subscribed after FormulaChanged, so
                    // FormulaChanged runs first on every change because an event calls its
                    // handlers in subscription order.
                    ApplyGlobalFilter.CheckedChanged += FormulaChanged;
                    AmplitudeMin.ValueChanged += FormulaChanged;
                    AmplitudeMin.Validating += FilterConstraintValidating;
                    AmplitudeMax.ValueChanged += FormulaChanged;
                    AmplitudeMax.Validating += FilterConstraintValidating;
                    ReflectanceMax.ValueChanged += FormulaChanged;
                    ReflectanceMax.Validating += FilterConstraintValidating;
                    ReflectanceMin.ValueChanged += FormulaChanged;
                    ReflectanceMin.Validating += FilterConstraintValidating;
                    DeviationMin.ValueChanged += FormulaChanged;
                    DeviationMin.Validating += FilterConstraintValidating;
                    DeviationMax.ValueChanged += FormulaChanged;
                    DeviationMax.Validating += FilterConstraintValidating;
                    ((ContainerControlDefault)RangeMin).ValueChanged += FormulaChanged;
                    ((Control)RangeMin).Validating += FilterConstraintValidating;
                    ((ContainerControlDefault)RangeMax).ValueChanged += FormulaChanged;
                    ((Control)RangeMax).Validating += FilterConstraintValidating;
                    ((ContainerControlDefault)RangeMin).ValueChanged += RangeMinChanged;
                    ((ContainerControlDefault)RangeMax).ValueChanged += RangeMaxChanged;
                    break;
                case MobileMappingDeviceType.MX50:
                case MobileMappingDeviceType.MX60:
                    // MX50 and MX60 each get their own default preset.
                    scanProcessorOptions.TmxProcessing.FilterPreset =
                        phDeviceType == MobileMappingDeviceType.MX50
                            ? FilterPreset.DefaultMx50
                            : FilterPreset.DefaultMx60;
                    ((ContainerControlDefault)Mx50RangeMin).ValueChanged += FormulaChanged;
                    ((Control)Mx50RangeMin).Validating += FilterConstraintValidating;
                    ((ContainerControlDefault)Mx50RangeMax).ValueChanged += FormulaChanged;
                    ((Control)Mx50RangeMax).Validating += FilterConstraintValidating;
                    ((ContainerControlDefault)Mx50RangeMin).ValueChanged += RangeMinChanged;
                    ((ContainerControlDefault)Mx50RangeMax).ValueChanged += RangeMaxChanged;
                    // The incidence-angle and target-surface options raise FormulaChanged only in
                    // this branch, and ApplyGlobalFilter is not wired here.
                    CalculateIncidenceAngle.CheckedChanged += FormulaChanged;
                    FilterTargetSurfaces.CheckedChanged += FormulaChanged;
                    ((Control)calibrationPageLabel).Text = StrongTable.ProcessDataForm_FilterMX50_Title_Override;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads the permitted value ranges from NoiseFilterPresets and gives the min and max
        /// control of each pair the same bounds. For example, if the amplitude range were 0 to 100,
        /// both AmplitudeMin and AmplitudeMax would accept any value from 0 to 100.
        /// </summary>
        private void LoadFilterPreset()
        {
            NoiseFilter filter = NoiseFilterPresets.GetFilterValueRanges();

            IFilterReflectance reflectanceFilter = filter.GetFilter<IFilterReflectance>();
            IFilterAmplitude amplitudeFilter = filter.GetFilter<IFilterAmplitude>();
            IFilterDeviation deviationFilter = filter.GetFilter<IFilterDeviation>();

            // The casts are needed because NumericUpDown bounds are decimal.
            AmplitudeMin.Minimum = (decimal)amplitudeFilter.AmplitudeMin;
            AmplitudeMin.Maximum = (decimal)amplitudeFilter.AmplitudeMax;

            AmplitudeMax.Minimum = (decimal)amplitudeFilter.AmplitudeMin;
            AmplitudeMax.Maximum = (decimal)amplitudeFilter.AmplitudeMax;

            ReflectanceMax.Minimum = (decimal)reflectanceFilter.ReflectanceMin;
            ReflectanceMax.Maximum = (decimal)reflectanceFilter.ReflectanceMax;

            ReflectanceMin.Minimum = (decimal)reflectanceFilter.ReflectanceMin;
            ReflectanceMin.Maximum = (decimal)reflectanceFilter.ReflectanceMax;

            DeviationMin.Minimum = (decimal)deviationFilter.DeviationMin;
            DeviationMin.Maximum = (decimal)deviationFilter.DeviationMax;

            DeviationMax.Minimum = (decimal)deviationFilter.DeviationMin;
            DeviationMax.Maximum = (decimal)deviationFilter.DeviationMax;
        }

        /// <summary>
        /// Runs when the form loads: if the runs tree holds no available run, it shows an error and
        /// closes the form. The message differs for TMX and for other generation types.
        /// </summary>
        private void Page_Load(object sender, EventArgs e)
        {
            if (!HasAvailableRuns(scanned_runs.Nodes))
            {
                VceMessageBox.ShowError(scanGenerationType == ScanGenerationType.TMX
                                            ? StrongTable.NoRunsAvailableForProcessing
                                            : StrongTable.NoRunsAvailableForUpdate);
                Close();
            }
        }

        private void Back_Button_Click(object sender, EventArgs e)
        {
            ChangeWizardPage(UltraTabControlAction.SelectPreviousTab);
        }

        /// <summary>
        /// Validation depends on which tab is selected; a failed check returns without changing
        /// page.
        /// </summary>
        private void Next_Button_Click(object sender, EventArgs e)
        {
            // On the process page, the wizard stays put when CheckSelectedRuns fails.
            if (processPageControl.Tab.Selected)
            {
                if (!CheckSelectedRuns())
                {
                    return;
                }
            }
            else if (dataPageControl.Tab.Selected)
            {
                // Clears exclusions left from an earlier pass through this page before the new
                // list is worked out.
                TrajectoryCombobox.SetExcludedEntities(new List<uint>());
                var checkedRuns = GetCheckedRuns();
                // Both a null and an empty result stop here with an error.
                if (checkedRuns == null || checkedRuns.Count == 0)
                {
                    VceMessageBox.ShowError(StrongTable.NoRunsSelectedForProcessing);
                    return;
                }

                IEnumerable<TrajectoryVersion> allAvailableTrajs = GetAllTrajectoriesInComboBox();

                // Keeps the versions whose FileName equals the trajectory FileName of every
                // checked run, then keeps one per file name, the first in combo order. Example:
                // with two checked runs on file X and a combo holding X v1, X v2 and Y v1, Y fails
                // the All test, and X v1 and X v2 collapse to X v1. A run with no trajectory gives
                // a null file name, which fails against any version that has a file name.
                IEnumerable<TrajectoryVersion> usableTrajs = allAvailableTrajs
                    .Where(trajVersion => checkedRuns.All(run => run.Trajectory?.FileName == trajVersion.FileName))
                    .GroupBy(x => x.FileName)
                    .Select(x => x.FirstOrDefault());

                // With more than one checked run, registration-origin versions other than the
                // highest registration Version are dropped, while non-registration versions stay.
                if (checkedRuns.Count > 1 && usableTrajs.Any(x => x.Origin == TrajectoryOrigin.Registration))
                {
                    int latestRegistered = usableTrajs
                        .Where(x => x.Origin == TrajectoryOrigin.Registration)
                        .Select(x => x.Version)
                        .Max();
                    usableTrajs = usableTrajs.Where(x => x.Origin != TrajectoryOrigin.Registration
                                                         || x.Version == latestRegistered);
                }

                // Every version not kept as usable is excluded by its serial number; Distinct
                // lists each serial only once.
                TrajectoryCombobox.SetExcludedEntities(allAvailableTrajs
                    .Except(usableTrajs)
                    .Select(x => ((SnapInTransact)x).SerialNumber)
                    .Distinct()
                    .ToList());

                // After the exclusions are set, the highest Version returned by
                // GetAllTrajectoriesInComboBox is selected; if none is returned, the selection is
                // left unchanged.
                TrajectoryVersion latestTrajectory = GetAllTrajectoriesInComboBox()
                    .OrderByDescending(x => x.Version)
                    .FirstOrDefault();
                if (latestTrajectory != null)
                {
                    TrajectoryCombobox.SelectBySerialNumber(((SnapInTransact)latestTrajectory).SerialNumber);
                }
            }

            // Pages other than data and process advance without any check.
            ChangeWizardPage(UltraTabControlAction.SelectNextTab);
        }

    }
}
