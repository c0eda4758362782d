// Part of scan generation's form in the version of ProcessDataForm.cs: its designer (the controls that file
// declares and uses) and the steps its constructor and handlers call: the runs offered are the selected ones of the
// mission that fit the kind of processing; the wizard goes data page (runs and trajectory), filter page, results page,
// where the processing starts as a job.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTree;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Traceability;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
    public partial class ProcessDataForm
    {
        private void InitializeComponent()
        {
            components = new Container();
            wizardTabControl = new UltraTabControl();
            dataPageControl = new UltraTabPageControl();
            processPageControl = new UltraTabPageControl();
            resultsPageControl = new UltraTabPageControl();
            var dataTab = new UltraTab { Key = "data", TabPage = dataPageControl };
            var processTab = new UltraTab { Key = "process", TabPage = processPageControl };
            var resultsTab = new UltraTab { Key = "results", TabPage = resultsPageControl };
            wizardTabControl.Tabs.AddRange(new[] { dataTab, processTab, resultsTab });
            back_button = new Button { Name = "back_button" };
            next_button = new Button { Name = "next_button" };
            process_button = new Button { Name = "process_button" };
            TrajectoryCombobox = new ComboBoxEntityPicker();
            scanned_runs = new UltraTree();
            dataPageLabel = new UltraLabel();
            calibrationPageLabel = new UltraLabel();
            resultsPageLabel = new UltraLabel();
            AmplitudeMin = new NumericUpDown();
            AmplitudeMax = new NumericUpDown();
            ReflectanceMin = new NumericUpDown();
            ReflectanceMax = new NumericUpDown();
            DeviationMin = new NumericUpDown();
            DeviationMax = new NumericUpDown();
            RangeMin = new DistanceEdit();
            RangeMax = new DistanceEdit();
            Mx50RangeMin = new DistanceEdit();
            Mx50RangeMax = new DistanceEdit();
            ApplyGlobalFilter = new CheckBox();
            CalculateIncidenceAngle = new CheckBox();
            FilterTargetSurfaces = new CheckBox();
            applyGlobalFilterCheckBoxBottom = new CheckBox();
            groupBox1 = new GroupBox();
            groupBox3 = new GroupBox();
            dataPageControl.Controls.AddRange(new Control[] { TrajectoryCombobox, scanned_runs });
            groupBox1.Controls.AddRange(new Control[] { AmplitudeMin, AmplitudeMax, ReflectanceMin, ReflectanceMax, DeviationMin, DeviationMax, RangeMin, RangeMax, ApplyGlobalFilter });
            groupBox3.Controls.AddRange(new Control[] { Mx50RangeMin, Mx50RangeMax, CalculateIncidenceAngle, FilterTargetSurfaces });
            processPageControl.Controls.AddRange(new Control[] { groupBox1, groupBox3, applyGlobalFilterCheckBoxBottom });
            Controls.AddRange(new Control[] { wizardTabControl, dataPageLabel, calibrationPageLabel, resultsPageLabel, back_button, next_button, process_button });
            back_button.Click += Back_Button_Click;
            next_button.Click += Next_Button_Click;
            process_button.Click += Process_Button_Click;
            Load += Page_Load;
        }

        /// <summary>A run is offered when it is one of this mission's and of a known system.</summary>
        private bool IsRunAvailable(MobileMappingRun2 run)
        {
            return run.ContainingMission == mission && !run.IsGeneric;
        }

        /// <summary>New scans are generated for runs without scans; a refresh is of runs that have some.</summary>
        private static IEnumerable<MobileMappingRun2> FilterRunsByGenerationType(IEnumerable<MobileMappingRun2> runs, ScanGenerationType scanGenerationType)
        {
            switch (scanGenerationType)
            {
                case ScanGenerationType.GenerateNewScans:
                    return runs.Where(run => !run.OfType<MobileMappingScan>().Any()).ToList();
                case ScanGenerationType.Refresh:
                    return runs.Where(run => run.OfType<MobileMappingScan>().Any()).ToList();
                default:
                    throw new InvalidEnumArgumentException(nameof(scanGenerationType), (int)scanGenerationType, typeof(ScanGenerationType));
            }
        }

        private void InitDataPage()
        {
            Text = scanGenerationType == ScanGenerationType.TMX ? StrongTable.MobileMappingGenerateScans : StrongTable.MobileMappingUpdateScans;
            wizardTabControl.ActiveTab = dataPageControl.Tab;
        }

        /// <summary>The mission with its runs offered, all ticked.</summary>
        private void InitRunsTree()
        {
            var missionNode = new UltraTreeNode { Tag = mission, Text = mission.Name, CheckedState = CheckState.Checked };
            foreach (var run in selectedRuns)
                missionNode.Nodes.Add(new UltraTreeNode { Tag = run, Text = run.Name, CheckedState = CheckState.Checked });
            scanned_runs.Nodes.Add(missionNode);
        }

        /// <summary>The filter controls of the mission's system are shown.</summary>
        private void InitProcessPage()
        {
            bool mx50 = phDeviceType == MobileMappingDeviceType.MX50 || phDeviceType == MobileMappingDeviceType.MX60;
            groupBox1.Visible = !mx50;
            groupBox3.Visible = mx50;
        }

        /// <summary>The processing starts from the results page.</summary>
        private void InitResultsPage()
        {
            process_button.Enabled = selectedRuns.Any();
        }

        private void InitOutputOptions()
        {
            scanProcessorOptions.ScanGenerationType = scanGenerationType;
            scanProcessorOptions.Project = Helper.GetHostProject(mission);
        }

        /// <summary>The active trajectory version of the first run offered is picked first.</summary>
        private void InitTrajectoryOptions()
        {
            var active = selectedRuns.FirstOrDefault()?.ActiveTrajectoryVersion;
            if (active != null)
                TrajectoryCombobox.SelectBySerialNumber(active.SerialNumber);
        }

        /// <summary>Sets the filter controls to the filters' widest values; false when the defaults hold no range filter.</summary>
        private bool LoadDefaultFilterSettings(bool applyToControls)
        {
            NoiseFilter defaults = NoiseFilterPresets.GetFilterValueRanges();
            IFilterRange range = defaults.GetFilter<IFilterRange>();
            if (range == null)
                return false;
            if (applyToControls)
            {
                IFilterAmplitude amplitude = defaults.GetFilter<IFilterAmplitude>();
                IFilterReflectance reflectance = defaults.GetFilter<IFilterReflectance>();
                IFilterDeviation deviation = defaults.GetFilter<IFilterDeviation>();
                AmplitudeMin.Value = (decimal)amplitude.AmplitudeMin;
                AmplitudeMax.Value = (decimal)amplitude.AmplitudeMax;
                ReflectanceMin.Value = (decimal)reflectance.ReflectanceMin;
                ReflectanceMax.Value = (decimal)reflectance.ReflectanceMax;
                DeviationMin.Value = deviation.DeviationMin;
                DeviationMax.Value = deviation.DeviationMax;
                var project = Helper.GetHostProject(mission);
                foreach (var edit in new[] { RangeMin, Mx50RangeMin })
                    edit.SetDistance(range.RangeMin, project);
                foreach (var edit in new[] { RangeMax, Mx50RangeMax })
                    edit.SetDistance(range.RangeMax, project);
            }
            return true;
        }

        /// <summary>The filter values on the form go to the processing options.</summary>
        private void FormulaChanged(object sender, EventArgs e)
        {
            NoiseFilter filter = scanProcessorOptions.TmxProcessing.FilterOptions;
            bool mx50 = phDeviceType == MobileMappingDeviceType.MX50 || phDeviceType == MobileMappingDeviceType.MX60;
            filter.GetFilter<IFilterRange>().RangeMin = mx50 ? Mx50RangeMin.Distance : RangeMin.Distance;
            filter.GetFilter<IFilterRange>().RangeMax = mx50 ? Mx50RangeMax.Distance : RangeMax.Distance;
            if (mx50)
                return;
            filter.GetFilter<IFilterAmplitude>().AmplitudeMin = (float)AmplitudeMin.Value;
            filter.GetFilter<IFilterAmplitude>().AmplitudeMax = (float)AmplitudeMax.Value;
            filter.GetFilter<IFilterReflectance>().ReflectanceMin = (float)ReflectanceMin.Value;
            filter.GetFilter<IFilterReflectance>().ReflectanceMax = (float)ReflectanceMax.Value;
            filter.GetFilter<IFilterDeviation>().DeviationMin = Convert.ToInt32(DeviationMin.Value);
            filter.GetFilter<IFilterDeviation>().DeviationMax = Convert.ToInt32(DeviationMax.Value);
        }

        /// <summary>A filter's lower bound may not pass its upper bound.</summary>
        private void FilterConstraintValidating(object sender, CancelEventArgs e)
        {
            e.Cancel = AmplitudeMin.Value > AmplitudeMax.Value || ReflectanceMin.Value > ReflectanceMax.Value
                       || DeviationMin.Value > DeviationMax.Value || RangeMin.Distance > RangeMax.Distance
                       || Mx50RangeMin.Distance > Mx50RangeMax.Distance;
        }

        /// <summary>The upper range may not go below the lower one.</summary>
        private void RangeMinChanged(object sender, EventArgs e)
        {
            var min = (DistanceEdit)sender;
            (min == Mx50RangeMin ? Mx50RangeMax : RangeMax).DistanceMin = min.Distance;
        }

        /// <summary>The lower range may not go above the upper one.</summary>
        private void RangeMaxChanged(object sender, EventArgs e)
        {
            var max = (DistanceEdit)sender;
            (max == Mx50RangeMax ? Mx50RangeMin : RangeMin).DistanceMax = max.Distance;
        }

        /// <summary>Whether a run is among the nodes or their children.</summary>
        private static bool HasAvailableRuns(TreeNodesCollection nodes)
        {
            return nodes.Any(node => node.Tag is MobileMappingRun2 || HasAvailableRuns(node.Nodes));
        }

        /// <summary>Goes to the next or previous page; back is off on the first, next gives way to process on the last.</summary>
        private void ChangeWizardPage(UltraTabControlAction action)
        {
            int index = wizardTabControl.Tabs.IndexOf(wizardTabControl.ActiveTab) + (action == UltraTabControlAction.SelectNextTab ? 1 : -1);
            index = Math.Max(0, Math.Min(wizardTabControl.Tabs.Count - 1, index));
            wizardTabControl.ActiveTab = wizardTabControl.Tabs[index];
            back_button.Enabled = index > 0;
            next_button.Visible = index < wizardTabControl.Tabs.Count - 1;
            process_button.Visible = !next_button.Visible;
            foreach (var pair in tabStepLabelMap)
                pair.Value.Enabled = pair.Key == wizardTabControl.ActiveTab;
        }

        /// <summary>The filters must hold (lower bounds not above upper ones) and some run be ticked.</summary>
        private bool CheckSelectedRuns()
        {
            var validating = new CancelEventArgs();
            FilterConstraintValidating(this, validating);
            if (validating.Cancel)
                return false;
            if (GetCheckedRuns().Count == 0)
            {
                VceMessageBox.ShowError(StrongTable.NoRunsSelectedForProcessing);
                return false;
            }
            return true;
        }

        /// <summary>The runs whose nodes are ticked.</summary>
        private List<MobileMappingRun2> GetCheckedRuns()
        {
            return scanned_runs.Nodes.SelectMany(node => node.Nodes.Prepend(node))
                .Where(node => node.CheckedState == CheckState.Checked)
                .Select(node => node.Tag).OfType<MobileMappingRun2>().Distinct().ToList();
        }

        /// <summary>The trajectory versions the picker lists.</summary>
        protected IEnumerable<TrajectoryVersion> GetAllTrajectoriesInComboBox()
        {
            var project = Helper.GetHostProject(mission);
            return TrajectoryCombobox.EntitySerialNumbers.Values.Select(serialNumber => project?[serialNumber]).OfType<TrajectoryVersion>().ToList();
        }

        /// <summary>Starts the processing of the ticked runs on the picked trajectory as a job; the form closes once it started.</summary>
        private void Process_Button_Click(object sender, EventArgs e)
        {
            scanProcessorOptions.Runs = GetCheckedRuns();
            scanProcessorOptions.TrajectoryVersion = TrajectoryCombobox.SelectedEntity() as TrajectoryVersion ?? scanProcessorOptions.Runs.FirstOrDefault()?.ActiveTrajectoryVersion;
            var processor = new ScanProcessor(scanProcessorOptions);
            ScanGenerationCallbacks.SetDefaultCallbacks(processor);
            if (!ScanGenerationCallbacks.StartJob(processor, scanProcessorOptions))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
