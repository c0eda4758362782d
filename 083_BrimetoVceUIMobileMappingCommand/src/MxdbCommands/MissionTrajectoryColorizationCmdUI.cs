/*
 * Lets the user choose how mission trajectories are coloured: mixed mode, which uses a real-time
 * and a processed colour, or process mode, which colours by RMS threshold bands. The constructor
 * builds the controls from the project's shared MobileMappingContainer, and OnLoad then selects
 * the combo entry that matches the missions' current mode. The combo box and the tab control are
 * kept in step through each tab page's Tag. On OK, the selected tab decides what is written back
 * to the container before every mission is colorized and the command closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brimeto.Properties;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Visualization;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.MobileMappingCommands.UserControls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    /// <summary>
    /// RMS processing coloration method selection interface
    /// </summary>
    public partial class MissionTrajectoryColorizationCmdUI : CommandUI
    {
        /// <summary>
        /// Shared per-project container that supplies the RMS intervals, trajectory colours and
        /// missions, and receives the new RMS colour line on OK.
        /// </summary>
        private MobileMappingContainer m_mobileMappingContainer;

        private Project m_vceProject;

        private MissionTrajectoryColorizationCmd _cmd;

        /// <summary>
        /// One entry control per RMS interval, in IntervalList order; rebuilt on every
        /// UpdateObnofenRMSTab call and read by GetObnofenRMSColorRanges.
        /// </summary>
        private List<ObnofenRMSEntryControl> obnofenMixedModeSeuils;

        /// <summary>
        /// Starts as Mixed, is overwritten from the missions in UpdateUIAsPerContext and by
        /// OnCmdOk, and is sent to ColorizeAllMissions as an int.
        /// </summary>
        private TrajectoryColorizationMode selectedColorizationMode;

        /// <summary>
        /// Pairs every enum value except None with its invariant display string; it is bound to the
        /// combo and also titles the tab pages.
        /// </summary>
        private List<KeyValuePair<TrajectoryColorizationMode, string>> availableColorizationModeList;

        private bool IsContextAvailable => DesignMode || BrimetoOffice.Initialized;

        public Color ColorOfRealTimeTrajectory => cPickRealTimeColor.Color;

        public Color ColorOfProcessedTrajectory => cPickProcessedColor.Color;

        public MissionTrajectoryColorizationCmdUI(ICommand cmd) : base(cmd)
        {
            // Must run first, since every later step touches designer controls.
            InitializeComponent();

            _cmd = (MissionTrajectoryColorizationCmd)cmd;
            m_vceProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            m_mobileMappingContainer = MobileMappingContainer.GetUniqueInstance(m_vceProject);
            selectedColorizationMode = TrajectoryColorizationMode.Mixed;
            availableColorizationModeList = new List<KeyValuePair<TrajectoryColorizationMode, string>>();

            // Only builds content here; choosing the current mode waits for OnLoad.
            UpdateUIAsPerModel();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            UpdateUIAsPerContext();
        }

        private void UpdateRTKPostProcessColorSelector()
        {
            // Cleared so that rebuilding after a restore does not duplicate entries.
            availableColorizationModeList.Clear();
            var enumConverter = new EnumConverter(typeof(TrajectoryColorizationMode));
            foreach (TrajectoryColorizationMode mode in Enum.GetValues(typeof(TrajectoryColorizationMode)))
            {
                if (mode == TrajectoryColorizationMode.None)
                    continue;

                availableColorizationModeList.Add(new KeyValuePair<TrajectoryColorizationMode, string>(mode, enumConverter.ConvertToInvariantString(mode)));
            }

            // With ValueMember set to Key, SelectedValue yields the enum value that
            // OnColorModeChanged casts.
            cbxColorization.DataSource = new BindingSource(availableColorizationModeList, null);
            cbxColorization.DisplayMember = "Value";
            cbxColorization.ValueMember = "Key";
            tpgObnofen.Text = availableColorizationModeList.FirstOrDefault(i => i.Key == TrajectoryColorizationMode.Process).Value;
            // These Tags are the only link between a page and its mode; both event handlers cast
            // Tag, so every page needs one.
            tpgObnofen.Tag = TrajectoryColorizationMode.Process;
            tpgMissionTime.Text = availableColorizationModeList.FirstOrDefault(i => i.Key == TrajectoryColorizationMode.Mixed).Value;
            tpgMissionTime.Tag = TrajectoryColorizationMode.Mixed;

            // Fixed one-pixel flat headers hide the tab strip, so switching pages is done through
            // the combo box.
            tabCtrlHightlightTypes.Appearance = TabAppearance.FlatButtons;
            tabCtrlHightlightTypes.ItemSize = new Size(0, 1);
            tabCtrlHightlightTypes.SizeMode = TabSizeMode.Fixed;
        }

        private void UpdateObnofenRMSTab()
        {
            pnlObnofen.Controls.Clear();
            // Numbers only the defined intervals, because i advances only when the template label
            // is used.
            int i = 1;
            obnofenMixedModeSeuils = new List<ObnofenRMSEntryControl>();
            foreach (var range in m_mobileMappingContainer.ObnofenRMSColorLine.IntervalList)
            {
                DistanceTypeDescriptor.RelationalOperators? relationOperator = null;
                double rmsValue = 0;
                // NaN bound gives an undefined row with rms -1. Two finite bounds, e.g. [0.05,
                // 0.10], give Less 0.10. Finite min with +∞ max gives GreaterEqual min. Any other
                // mix, such as -∞ min, keeps a null operator with rms 0.
                if (double.IsNaN(range.MaxValue) ||
                   double.IsNaN(range.MinValue))
                {
                    rmsValue = -1;
                }
                else if (range.MaxValue.IsInfinityOrNaN() == false &&
                         range.MinValue.IsInfinityOrNaN() == false)
                {
                    relationOperator = DistanceTypeDescriptor.RelationalOperators.Less;
                    rmsValue = range.MaxValue;
                }
                else if (range.MinValue.IsInfinityOrNaN() == false &&
                         double.IsPositiveInfinity(range.MaxValue))
                {
                    relationOperator = DistanceTypeDescriptor.RelationalOperators.GreaterEqual;
                    rmsValue = range.MinValue;
                }
                string labelText = relationOperator == null ? Brimeto.Properties.Strings.Miscellaneous.ObnofenRMS_NotDefined : string.Format(Brimeto.Properties.Strings.Visualization.ObnofenIntervalLabelTextTemplate, i++); // Brimeto.Properties. written where the stand-in's Brimeto.Vce.UI.Strings namespace hides Strings

                var rmsEntryControl = new ObnofenRMSEntryControl(range.Color,
                                                                  rmsValue,
                                                                  relationOperator,
                                                                  labelText,
                                                                  m_vceProject);
                // The list and the panel hold the same controls in the same order.
                obnofenMixedModeSeuils.Add(rmsEntryControl);
                pnlObnofen.Controls.Add(rmsEntryControl);
            }
        }

        private void UpdateRealTimeAndProcessedColorPickers()
        {
            // Replaces the designer's red and green defaults with the container's stored colours.
            cPickProcessedColor.Color = m_mobileMappingContainer.ColorOfProcessedTrajectory;
            cPickRealTimeColor.Color = m_mobileMappingContainer.ColorOfRealTimeTrajectory;
        }

        private void UpdateUIAsPerModel()
        {
            UpdateObnofenRMSTab();
            UpdateRTKPostProcessColorSelector();
            UpdateRealTimeAndProcessedColorPickers();
        }

        /// <summary>
        /// Update the UI as per mission data
        /// </summary>
        private void UpdateUIAsPerContext()
        {
            if (!IsContextAvailable)
                return;

            selectedColorizationMode = GetAppliedColorizationMode();

            // KeyValuePair compares by value, so this finds the matching bound pair; the change
            // raises OnColorModeChanged.
            cbxColorization.SelectedItem = availableColorizationModeList.FirstOrDefault(
                i => i.Key == selectedColorizationMode);
        }

        /// <summary>
        /// Builds a color range object from the UI elements
        /// </summary>
        /// <returns></returns>
        private ColorRanges GetObnofenRMSColorRanges()
        {
            // Only Less rows keep their own thresholds; at most one GreaterEqual row and one
            // undefined row are added below.
            var rmsRanges = obnofenMixedModeSeuils.Where(rmsControl => rmsControl.RelationOperator == DistanceTypeDescriptor.RelationalOperators.Less)
                                              .Select(rmsControl => new RmsColorRange(rmsControl.Color,
                                                                                      rmsControl.RelationOperator,
                                                                                      rmsControl.Rms))
                                              .ToList();
            // Largest Less threshold, or the default value when there are no Less rows; used as
            // the start of the fallback top band.
            var maxRms = rmsRanges.Select(i => i.Range).OrderByDescending(i => i).FirstOrDefault();
            var validGreaterEqualColor = obnofenMixedModeSeuils.FirstOrDefault(i => i.RelationOperator == DistanceTypeDescriptor.RelationalOperators.GreaterEqual);
            // Without a GreaterEqual row, a default-coloured band starts at maxRms; e.g.
            // thresholds 0.05 and 0.10 yield a band of >= 0.10.
            rmsRanges.Add(validGreaterEqualColor != null ? new RmsColorRange(validGreaterEqualColor.Color, DistanceTypeDescriptor.RelationalOperators.GreaterEqual, validGreaterEqualColor.Rms)
                                                         : new RmsColorRange(RmsColorRange.RmsObnofenMaxValueColorDefault, DistanceTypeDescriptor.RelationalOperators.GreaterEqual, maxRms));

            var invalidLessThanColor = obnofenMixedModeSeuils.FirstOrDefault(rmsControl => rmsControl.RelationOperator.HasValue == false);
            // The undefined band always gets -1, so it sorts first.
            rmsRanges.Add(invalidLessThanColor != null ? new RmsColorRange(invalidLessThanColor.Color, null, -1) :
                                                         new RmsColorRange(RmsColorRange.RmsObnofenUndifinedValueColorDefault, null, -1));

            // OrderBy is stable, so a GreaterEqual band that ties with the last Less threshold
            // stays after it.
            return new ColorRanges(rmsRanges.OrderBy(i => i.Range));
        }

        /// <summary>
        /// Determines the Obnofen RMS Control to select as per mission properties
        /// </summary>
        /// <returns></returns>
        private TrajectoryColorizationMode GetAppliedColorizationMode()
        {
            var missions = m_mobileMappingContainer.OfType<MobileMappingMission>();

            var modes = missions.Select(i => i.ColorizationMode).Distinct();

            // Missions in different modes are shown as Mixed.
            if (modes.Count() > 1)
            {
                return TrajectoryColorizationMode.Mixed;
            }

            // With no missions this is the enum's zero value, which maps to Mixed only if that
            // value is None.
            var firstMode = modes.FirstOrDefault();

            return firstMode == TrajectoryColorizationMode.None ? TrajectoryColorizationMode.Mixed : firstMode;
        }

        private void OnCmdOk(object sender, EventArgs e)
        {
            // Branches on the visible tab, not on the combo value.
            if (tabCtrlHightlightTypes.SelectedTab == tpgObnofen)
            {
                selectedColorizationMode = TrajectoryColorizationMode.Process;
                // The container is updated before the RMS-file dialog, so cancelling that dialog
                // keeps the new ranges but skips colorization and leaves the command open.
                m_mobileMappingContainer.ObnofenRMSColorLine = GetObnofenRMSColorRanges();

                var runsWithoutRMS = m_mobileMappingContainer.OfType<MobileMappingMission>()
                                                              .Where(m => string.IsNullOrEmpty(m.NavigationRmsFile)).ToList();
                if (runsWithoutRMS.Any())
                {
                    // Lets the user supply RMS files for missions that lack one before process
                    // colouring runs.
                    var form = new SetRMSFileForMissionColorizationCmd(runsWithoutRMS.ToList());
                    if (form.ShowDialog() != DialogResult.OK)
                        return;
                }

            }
            else if (tabCtrlHightlightTypes.SelectedTab == tpgMissionTime)
            {
                _cmd.ApplyRealTimeAndProcessedColors();
                selectedColorizationMode = TrajectoryColorizationMode.Mixed;
            }

            // If neither tab is selected, the mode read from the missions is used unchanged.
            _cmd.ColorizeAllMissions((int)selectedColorizationMode, m_mobileMappingContainer);

            CloseCommand();
        }

        private void OnCmdCancel(object sender, EventArgs e)
        {
            CloseCommand();
        }

        private void OnColorModeChanged(object sender, EventArgs e)
        {
            var comboxBox = sender as ComboBox;
            // Skips changes raised before the combo has been created, such as those caused by data
            // binding during construction.
            if (comboxBox == null || comboxBox.Created == false)
                return;
           
            var mode = (TrajectoryColorizationMode)comboxBox.SelectedValue;
                      
            foreach (TabPage tab in tabCtrlHightlightTypes.TabPages)
            {
                // Pages whose Tag holds another mode are skipped, and the loop stops at the first
                // match.
                if ((TrajectoryColorizationMode)tab.Tag != mode)
                    continue;

                tabCtrlHightlightTypes.SelectTab(tab);
                break;
            }            
        }

        private void tabCtrlHightlightTypes_Selected(object sender, TabControlEventArgs e)
        {
           var colorizationMode = (TrajectoryColorizationMode) tabCtrlHightlightTypes.SelectedTab.Tag;

            // Syncs the combo back to the page; this raises OnColorModeChanged, which looks up the
            // same page again.
            cbxColorization.SelectedValue = colorizationMode;
        }

        private void OnClearMissionParameters(object sender, EventArgs e)
        {
            if (m_mobileMappingContainer == null)
                return;

            // The container restores its own settings, then the mode is re-read from the missions
            // and the controls are rebuilt from the restored model.
            m_mobileMappingContainer.RestoreMissionColorizationSettings();
            UpdateUIAsPerContext();
            UpdateUIAsPerModel();
        }

        /// <summary>
        /// Global search predicate in order to find what colorization mode is currently being applied
        /// </summary>
        /// <param name="a"></param>
        /// <returns></returns>
        private bool ColorrizationModeSearchPredicate(KeyValuePair<TrajectoryColorizationMode, string> a)
        {
            return a.Key == selectedColorizationMode;
        }
    }
}
