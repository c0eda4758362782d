/*
 * Collects a point-cloud region, a centerline polyseg, a station range, an offset and side, an
 * optional design surface, a survey date, a construction name and a list of closed polysegs to
 * exclude, then builds and runs a FlatnessInspectionReport from them. OnLoad sets up the pickers,
 * restores earlier values from the project's ConstructionCommandsSettings session and subscribes
 * to model events, which Dispose later unsubscribes. Value-changed handlers clear errors, clamp
 * stations, normalize the offset sign and refresh the highlight preview, which LoadHighlightBag
 * draws as the sampled, offset centerline. OK validates the input, fills the report, runs it under
 * a progress bar and, on success, writes the session inside a transaction. The bind flag silences
 * the handlers while the code itself is changing controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Commands.Controls;
using GARTEBEX.UI.Commands.Properties;
using GARTEBEX.UI.Reports;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.ReportEngine;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.ConstructionCommands;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Options;
using Brimeto.Vce.UI.UIManager;
using CursorStyle = Brimeto.Sdk.UI.CursorStyle;
using ICommand = Brimeto.Vce.UI.Interfaces.ICommand;
using Line = Brimeto.Vce.Geometry.PolySeg.Segment.Line;
using Node = Brimeto.Vce.Geometry.PolySeg.Node.Node;
using PolySeg = Brimeto.Vce.Geometry.PolySeg.PolySeg;
using Segment = Brimeto.Vce.Geometry.PolySeg.Segment.Segment;
using Side = Brimeto.Vce.Geometry.Side;
using ValueChangedEventArgs = Brimeto.Sdk.UI.ValueChangedEventArgs;
using WorldView = Brimeto.Vce.Core.Components.WorldView;
using SelectionContextMenuHandler = Brimeto.Vce.UI.Client.SelectionContextMenuHandler;

namespace GARTEBEX.UI.Commands
{
    /// <summary>
    /// Command panel that gathers the report inputs and previews the centerline segment. It is
    /// driven entirely by WinForms events from the designer-built controls and by the model events
    /// attached in StartTransaction.
    /// </summary>
    public class FlatnessInspectionReportCmdUI : HighlightingCommandUI
    {
        #region Fields

        /// <summary>
        /// Captured once in the constructor. When it is null, the constructor skips
        /// InitializeComponent, and OnLoad and both session methods return at once.
        /// </summary>
        private readonly Brimeto.Vce.Core.Components.Project activeProject;
        /// <summary>
        /// DataSource of removeAreaDataGridView, so adds and removes show in the grid directly. A
        /// grid row index is used as an index into this list by CellClick and LoadHighlightBag.
        /// </summary>
        private readonly BindingList<RemoveAreaEntry> removeAreaEntries = new BindingList<RemoveAreaEntry>();
        /// <summary>
        /// While false, every value-changed and model-event handler returns immediately. OnLoad and
        /// some handlers set it false around their own control updates so that restoring or
        /// clamping a value does not re-run clamping, focus moves or highlight refreshes.
        /// </summary>
        private bool bind = true;
        /// <summary>
        /// Tracks whether the model-event handlers are attached. It makes StartTransaction and
        /// FinishTransaction safe to call repeatedly, so a handler is never added twice or removed
        /// without having been added.
        /// </summary>
        private bool transact;
        /// <summary>
        /// Single tool published through Command.InternalTools; ToolClick identifies it by its key.
        /// </summary>
        private ButtonTool toolRegister;

        /// <summary>
        /// Maps a point-cloud serial to a survey date stored as an OLE Automation date. NaN means
        /// no date. It is loaded from the session, updated by SaveSession and consulted when the
        /// point-cloud selection changes.
        /// </summary>
        private Dictionary<uint, double> surveyDates = new Dictionary<uint, double>();
        /// <summary>
        /// Session keys carry the class name as a prefix so they stay distinct from other commands'
        /// keys in the shared settings object.
        /// </summary>
        private const string SESSION_POINTCLOUD = "FlatnessInspectionReportCmdUI_PointCloud";
        private const string SESSION_POINTCLOUD_AND_SURVEY_DATE = "FlatnessInspectionReportCmdUI_PointCloudAndSurveyDate";
        private const string SESSION_ALIGNMENT = "FlatnessInspectionReportCmdUI_Alignment";
        private const string SESSION_DESIGN_SURFACE = "FlatnessInspectionReportCmdUI_DesignSurface";
        private const string SESSION_START_STATION = "FlatnessInspectionReportCmdUI_StartStation";
        private const string SESSION_END_STATION = "FlatnessInspectionReportCmdUI_EndStation";
        private const string SESSION_OFFSET = "FlatnessInspectionReportCmdUI_Offset";
        private const string SESSION_SIDE = "FlatnessInspectionReportCmdUI_Side";
        private const string SESSION_REMOVE_AREA = "FlatnessInspectionReportCmdUI_RemoveArea";
        private const string SESSION_CONSTRUCTION_NAME = "FlatnessInspectionReportCmdUI_ConstructionName";
        private const string SESSION_CLOSE_COMMAND = "FlatnessInspectionReportCmdUI_CloseCommand";
        private const string SESSION_EXPAND_OPTIONS = "FlatnessInspectionReportCmdUI_ExpandOptions";

        /// <summary>
        /// Sampling step for non-line segments in CalculatedPoints. For example, a 1 m arc gives
        /// Math.Ceiling(1 / 0.02) = 50 samples.
        /// </summary>
        private const double CenterLineSampleIntervalInMeters = 0.02;

        /// <summary>
        /// delimChar separates entries in both session strings, and splitChar separates a serial
        /// from its date within one entry. This only works because SaveSession stores whole-day OA
        /// values, whose text contains no '.'.
        /// </summary>
        private const char delimChar = ',';
        private const char splitChar = '.';

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Returns before InitializeComponent when there is no current project, so in that case no
        /// controls are created and components stays null. Otherwise it builds one ButtonTool keyed
        /// command.Key + "_PointCloud", whose caption and small image are taken from the command
        /// looked up by key in the command list.
        /// </summary>
        public FlatnessInspectionReportCmdUI(ICommand command)
            : base(command)
        {
            activeProject = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            if (activeProject == null)
                return;

            InitializeComponent();

            var registerCommand = (ICommand) BrimetoOffice.TheOffice.CommandProcessor.CommandList["sss"];
            toolRegister = new ButtonTool(command.Key + "_PointCloud");
            toolRegister.SharedProps.Caption = registerCommand.CleanCaption();
            toolRegister.SharedProps.AppearancesSmall.Appearance.Image = registerCommand.ImageSmall.ToBitmap(false);

            var tools = new List<ButtonTool> { toolRegister };

            // The tool array holds only toolRegister, which is the key ToolClick checks for.
            Command.InternalTools = tools.ToArray();
        }

        #endregion

        #region Methods

        /// <summary>
        /// The order of steps matters here. bind is cleared before any control is touched, so
        /// restoring values from the session does not trigger clamping or focus changes.
        /// PropagateClosedPolyseg runs with prompt false so the restored stations are not
        /// overwritten by the polyseg's full extent. bind is set back only after the first
        /// highlight refresh.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (DesignMode || activeProject == null)
                return;

            bind = false;

            // Only regions accepted by PointCloudFeatureHelper.IsTargetPointCloudRegion are
            // offered by the point-cloud picker.
            cbPicker.ValidateSnapInCallback += PointCloudFeatureHelper.IsTargetPointCloudRegion;
            cbPicker.SetEntityType(typeof(IExposedPointCloudRegion), true);
            // Ensures a point cloud is chosen by default; InitializeFromSession may then replace
            // it with the last one used.
            cbPicker.SelectFirstEntity();
            designSurfaceToOffset.SetEntityType(SurfaceTypeLists.All, false);
            designSurfaceToOffset.AutoTab = true;
            designSurfaceToOffset.NewCmdCallback = CreateSurfaceCmd.RunThisCmd;
            selPolyseg.AddTypeFilter(typeof(IPolyseg));
            // With auto-generation off, the grid shows only the designer columns: nameColumn,
            // bound to RemoveAreaEntry.Name, and the Delete image column.
            removeAreaDataGridView.AutoGenerateColumns = false;
            removeAreaDataGridView.DataSource = removeAreaEntries;
            // The context menu for the member-selection button excludes the commands listed in the
            // semicolon-separated identifier string.
            var popup = new SelectionContextMenuHandler();
            ((Brimeto.Vce.UI.Client.SelectionContextMenuHandler) popup).ExcludedCommands =
                "0067B001-7BA9-4908-9065-45BF1612FC3A;87C9B976-D5B9-40bc-9924-F18B4F0DC6CB;5DAB06F5-3217-45cd-B3EC-3140D27C8836;9D2C9B70-F20C-48d1-8EE4-AD953C292023";
            membersToCalculate.ButtonContextMenu = popup;
            // Member selection is locked to the world view's coordinate system definition.
            membersToCalculate.LockedCoordinateSystem =
                ((WorldView)activeProject.GetMemberContainer(MandatoryContainers.World)).CoordinateSystemDefinition;
            InitializeFromSession();
            StartTransaction();
            PropagateClosedPolyseg((ISnapIn)selPolyseg.Entity, false);
            CalculateAlwaysOnTop();
            bind = true;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // FinishTransaction runs only when components exists, that is, when
            // InitializeComponent ran in the constructor. In every other case OnLoad returned
            // early and never attached the model handlers.
            if (disposing)
            {
                if (components != null)
                {
                    FinishTransaction();
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Reacts only to toolRegister. It runs the help-launch command, passing the report type's
        /// GUID as the command argument.
        /// </summary>
        internal void ToolClick(ToolClickEventArgs sender)
        {
            if (sender.Tool.Key == toolRegister.Key)
            {
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Brimeto.Vce.UI.Utility.UIUtility.LaunchHelpCmd,
                    false,
                    typeof(FlatnessInspectionReport).GUID);
            }
        }

        /// <summary>
        /// Every value is read with a default, and a serial of 0 is treated as "nothing stored".
        /// The point cloud is restored before the survey dates so the date lookup at the end can
        /// use the same serial.
        /// </summary>
        private void InitializeFromSession()
        {
            if (activeProject == null)
                return;

            var session =
                ConstructionCommandsSettings.ProvideObject(activeProject);
            if (session == null)
                return;

            var lastPointCloudSerial = session.GetUInt32(SESSION_POINTCLOUD, 0);

            if (lastPointCloudSerial != 0)
            {
                cbPicker.SelectBySerialNumber(lastPointCloudSerial);
            }


            // Loads the dates of every point cloud seen so far, not only the current one, so
            // SaveSession can write them all back.
            surveyDates = ParseSurveySession(session.GetString(SESSION_POINTCLOUD_AND_SURVEY_DATE, ""));

            var lastPolySegSerial = session.GetUInt32(SESSION_ALIGNMENT, 0);
            if (lastPolySegSerial != 0)
            {
                // The stored alignment is used only if the concordance still resolves it to an
                // IPolyseg, so a deleted or retyped entity is ignored.
                if (activeProject.Concordance.Lookup(lastPolySegSerial) is IPolyseg)
                {
                    selPolyseg.SetEntity(lastPolySegSerial, activeProject);
                }
            }


            designSurfaceToOffset.SelectBySerialNumber(session.GetUInt32(SESSION_DESIGN_SURFACE, 0));
            wzStationStart.SetStation(session.GetDouble(SESSION_START_STATION, 0.0), activeProject);
            wzStationEnd.SetStation(session.GetDouble(SESSION_END_STATION, 0.0), activeProject);
            // Unlike the other reads, the offset is read without an explicit default.
            wzOffset.SetOffset(session.GetDouble(SESSION_OFFSET), activeProject);
            // 左右标志
            wzSide.Side = session.GetBoolean(SESSION_SIDE, true) ? Side.LeftHand : Side.RightHand;
            wzConstructionName.Text = session.GetString(SESSION_CONSTRUCTION_NAME, "");
            // The survey date is restored only when the last point cloud has a stored entry that
            // is not NaN; otherwise the picker keeps its current value.
            if (surveyDates.Keys.Any(a => a == lastPointCloudSerial))
            {
                if (!double.IsNaN(surveyDates[lastPointCloudSerial]))
                {
                    surveyDatePicker.Value = DateTime.FromOADate(surveyDates[lastPointCloudSerial]);
                }
            }

            // ParseSessions returns only polysegs that still exist and are closed, so stale
            // exclusion areas are dropped on load.
            foreach (var serial in ParseSessions(activeProject, session.GetString(SESSION_REMOVE_AREA, "")))
            {
                removeAreaEntries.Add(serial);
            }

            checkBoxAreCloseTogether.Checked = session.GetBoolean(SESSION_CLOSE_COMMAND, true);
            // Restores whether the "Options" explorer-bar group was expanded; the key matches the
            // group key set in InitializeComponent.
            removeAreaExplorerBar.Groups["Options"].Expanded = session.GetBoolean(SESSION_EXPAND_OPTIONS, true);
        }

        /// <summary>
        /// Called only from ExecuteCommand after a successful report, inside a TransactMethodCall.
        /// It writes every control's current value back under the keys InitializeFromSession reads.
        /// </summary>
        private void SaveSession()
        {
            DateTime? dateMaybe;
            if (activeProject == null)
                return;
            var session =
                ConstructionCommandsSettings.ProvideObject(activeProject);
            if (session == null)
                return;
            var serial = cbPicker.SelectedSerialNumber();

            session.SetUInt32(SESSION_POINTCLOUD, serial);
            session.SetUInt32(SESSION_ALIGNMENT, selPolyseg.SerialNumber);
            session.SetUInt32(SESSION_DESIGN_SURFACE, designSurfaceToOffset.SelectedSerialNumber());
            session.SetDouble(SESSION_START_STATION, wzStationStart.Distance);
            session.SetDouble(SESSION_END_STATION, wzStationEnd.Distance);
            session.SetDouble(SESSION_OFFSET, wzOffset.Offset);
            session.SetBoolean(SESSION_SIDE, wzSide.Side == Side.LeftHand);
            session.SetString(SESSION_CONSTRUCTION_NAME, wzConstructionName.Text);

            //需要取得该段点云对应的日期时间
            dateMaybe = surveyDatePicker.NullableDateTime;
            // Taking .Date drops the time, so the OA value is a whole number of days, for example
            // 45000, with no '.' that would break the serial/date split. A null date is stored as
            // NaN, which InitializeFromSession and cbPicker_ValueChanged then skip.
            var dateDouble = dateMaybe?.Date.ToOADate() ?? double.NaN;

            // Updates or adds the date for the current point cloud while keeping the entries of
            // all other point clouds.
            if (surveyDates.Keys.Any(a => a == serial))
            {
                surveyDates[serial] = dateDouble;
            }
            else
            {
                surveyDates.Add(serial, dateDouble);
            }

            // The dictionary is serialized as serial.date pairs, each followed by a comma; for
            // example {12: 45000} becomes "12.45000,".
            session.SetString(SESSION_POINTCLOUD_AND_SURVEY_DATE,
                ConvertSurveySession(surveyDates));

            session.SetString(SESSION_REMOVE_AREA, ToSession(removeAreaEntries));
            session.SetBoolean(SESSION_CLOSE_COMMAND, checkBoxAreCloseTogether.Checked);
            session.SetBoolean(SESSION_EXPAND_OPTIONS, removeAreaExplorerBar.Groups["Options"].Expanded);
        }

        /// <summary>
        ///     load survey_date_yyyy_mm_dd sessions for last point cloud.
        /// </summary>
        /// <param name="session"></param>
        /// <returns></returns>
        private static Dictionary<uint, double> ParseSurveySession(string session)
        {
            // An empty string splits into one empty piece, which fails the two-part test, so the
            // result is an empty dictionary. The trailing comma written by ConvertSurveySession is
            // handled the same way.
            var sessionSplit =
                session.Split(delimChar);
            var surveyDates = new Dictionary<uint, double>();
            for (var i = 0; i < sessionSplit.Length; i++)
            {
                var content = sessionSplit[i];
                var dateSplit = content.Split(splitChar);
                // An entry is kept only if it has exactly two parts that both parse. For a
                // repeated serial the first entry wins. For example, "12.45000,abc,12.46000,"
                // gives {12: 45000}.
                if (dateSplit.Count() == 2)
                    if (uint.TryParse(dateSplit[0], out var pointCloudSerial))
                        if (double.TryParse(dateSplit[1], out var surveyDate))
                            if (!surveyDates.Keys.Any(a => a == pointCloudSerial))
                                surveyDates.Add(pointCloudSerial, surveyDate);
            }

            return surveyDates;
        }

        private static string ConvertSurveySession(Dictionary<uint, double> session)
        {
            // Every entry ends with delimChar, including the last one. ParseSurveySession ignores
            // the resulting empty piece.
            var surveyDates = string.Empty;

            foreach (var pair in session)
            {
                //持久化存储对应的点云的数据
                surveyDates += pair.Key + splitChar.ToString() + pair.Value + delimChar;
            }

            return surveyDates;
        }

        /// <summary>
        ///     Parse session
        /// </summary>
        /// <param name="activeProject"></param>
        /// <param name="content"></param>
        private static List<RemoveAreaEntry> ParseSessions(Brimeto.Vce.Core.Components.Project activeProject,
            string content)
        {
            // Each piece is kept only if it parses as a serial, resolves in the concordance to an
            // IPolyseg, and that polyseg is currently closed. Anything else is skipped without
            // notice, matching the closed-only rule in addSelectedPolyset. Repeated serials in the
            // string would each be added.
            var contents =
                content.Split(delimChar);
            var entries =
                new List<RemoveAreaEntry>();
            for (var i = 0; i < contents.Length; i++)
            {
                if (!uint.TryParse(contents[i], out var serial))
                    continue;

                if (!(activeProject.Concordance.Lookup(serial) is IPolyseg polyset))
                    continue;

                if (polyset.ComputePolySeg().IsClosed)
                {
                    entries.Add(new RemoveAreaEntry(polyset as ISnapIn));
                }
            }

            return entries;
        }

        /// <summary>
        /// For entries with serials 7 and 9 this yields "7,9,". The trailing comma becomes an empty
        /// piece that ParseSessions skips because it fails uint.TryParse.
        /// </summary>
        private static string ToSession(IReadOnlyCollection<RemoveAreaEntry> session)
        {
            var content = string.Empty;

            foreach (var entry in session)
            {
                content += entry.Serial + delimChar.ToString();
            }

            return content;
        }

        /// <summary>
        ///     Attaches the model events.
        /// </summary>
        private void StartTransaction()
        {
            // Guard so repeated calls attach each handler only once.
            if (transact)
                return;

            ModelEvents.EntityEdited += HandleEntityChanges;
            ModelEvents.EntityDeleting += HandleEntityDestruction;
            transact = true;
        }

        /// <summary>
        ///     Detaches the model events.
        /// </summary>
        private void FinishTransaction()
        {
            // Guard so handlers are only removed if StartTransaction attached them.
            if (!transact)
                return;

            ModelEvents.EntityEdited -= HandleEntityChanges;
            ModelEvents.EntityDeleting -= HandleEntityDestruction;
            transact = false;
        }

        // Listen for edits of the listed entities then update the
        // list if needed.
        private void HandleEntityChanges(object o, EntityEventArgs e)
        {
            // Ignored while bind is false.
            if (!bind)
                return;
            //更新名称
            var entry = removeAreaEntries.FirstOrDefault(a => a.Serial == e.EntitySerialNumber);
            // Only edits of listed serials matter. A rename updates the row and returns, so the
            // closed check below runs only for edits that leave the name unchanged.
            if (entry != null)
            {
                var snapIn = activeProject.Concordance.Lookup(e.EntitySerialNumber);
                var name = (snapIn as IName)?.Name ?? "";
                if (!string.Equals(entry.Name, name))
                {
                    entry.Name = name;
                    return;
                }

                var polySeg = (snapIn as IPolyseg)?.ComputePolySeg();
                // An exclusion area whose polyseg has become open is dropped, so the list keeps
                // holding only closed areas. A listed entity that no longer computes a polyseg is
                // left in place.
                if (polySeg != null && !polySeg.IsClosed)
                {
                    removeAreaEntries.Remove(entry);
                }
            }
        }

        /// <summary>
        ///     Listen for entities that are deleted. If this entity is
        ///     listed, remove it from the list.
        /// </summary>
        private void HandleEntityDestruction(object o, EntityEventArgs e)
        {
            // Removing the deleted entity's row ensures the grid, the highlight and
            // AbstractRemoveAreaEntries never look up a deleted serial from this list.
            if (!bind)
                return;

            var entry = removeAreaEntries.FirstOrDefault(a => a.Serial == e.EntitySerialNumber);
            if (entry != null)
            {
                removeAreaEntries.Remove(entry);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // OK is disabled while the report runs so a second click cannot start another run. It
            // is re-enabled unless the run succeeded and closing on success is checked.
            Ok.Enabled = false;
            if (ExecuteCommand())
            {
                if (checkBoxAreCloseTogether.Checked)
                {
                    CloseCommand();
                    return;
                }
            }

            Ok.Enabled = true;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            CloseCommand();
        }

        /// <summary>
        /// Cancels the collapse of any group whose ShowExpansionIndicator is not explicitly True.
        /// Neither designer group sets it to True ("Options" sets False, "Input" leaves the
        /// default), so the user cannot collapse either one.
        /// </summary>
        private void removeAreaExplorerBar_GroupCollapsing(object sender, CancelableGroupEventArgs e)
        {
            // 只允许折叠显示展开指示器的组
            if (e.Group.Settings.ShowExpansionIndicator != DefaultableBoolean.True)
            {
                e.Cancel = true;
            }
        }

        private void membersToCalculate_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            // 清除membersToCalculate控件上的错误
            statusProvider.SetError(membersToCalculate, "");
        }

        /// <summary>
        /// Adds each selected IPolyseg that is not already listed and whose computed polyseg is
        /// closed. The error appears only when nothing was added, which also happens when every
        /// selected closed polyseg was already in the list.
        /// </summary>
        private void addSelectedPolyset_Click(object sender, EventArgs e)
        {
            var flag = false;
            foreach (ISnapIn snapIn in membersToCalculate.SelectedMembers(activeProject))
            {
                if (!(snapIn is IPolyseg polySeg))
                {
                    continue;
                }

                if (removeAreaEntries.Any(a => a.Serial == snapIn.SerialNumber))
                {
                    continue;
                }

                //只能添加封闭的线段
                var polySeg1 = polySeg.ComputePolySeg();
                if (polySeg1.IsClosed)
                {
                    flag = true;
                    removeAreaEntries.Add(new RemoveAreaEntry(snapIn));
                }
            }

            if (!flag)
            {
                statusProvider.SetError(membersToCalculate,
                    StrongTypedStringTable.FlatnessInspectionReportCmd_SelectCloseLine);
            }
        }

        /// <summary>
        /// When the newly selected point cloud has a stored date that is not NaN, the picker shows
        /// it. Otherwise the previous date stays; it is not cleared.
        /// </summary>
        private void cbPicker_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!bind)
                return;

            statusProvider.SetError(cbPicker, "");

            // IsCurrentPointCloud compares each stored serial with the current selection, so the
            // index lookup below cannot miss.
            if (surveyDates.Keys.Any(IsCurrentPointCloud))
            {
                var val = surveyDates[cbPicker.SelectedSerialNumber()];
                if (!double.IsNaN(val))
                {
                    surveyDatePicker.Value = DateTime.FromOADate(val);
                }
            }
        }

        private void selPolyseg_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!bind)
                return;

            statusProvider.SetError(selPolyseg, "");

            // bind is cleared around PropagateClosedPolyseg so its SetStation calls do not run the
            // station handlers' clamping and focus moves; the highlight is then refreshed once
            // afterwards.
            bind = false;
            PropagateClosedPolyseg((ISnapIn)selPolyseg.Entity);
            bind = true;
            CalculateAlwaysOnTop();
        }

        /// <summary>
        /// A null entity unbinds all three station editors. A non-null entity that is not an
        /// IStationComputation leaves the editors as they were. One that computes no polyseg
        /// returns before binding. When prompt is true, the end and start stations are reset to the
        /// polyseg's full range (the ComputeStationing value and BeginStation), and the start field
        /// gets focus.
        /// </summary>
        private void PropagateClosedPolyseg(ISnapIn snapin, bool prompt = true)
        {
            if (snapin == null)
            {
                // when snapin is NULL, release binding
                wzStationStart.StationProvider = null;
                wzStationEnd.StationProvider = null;
                ((AnchoredAtAlignmentBase)wzOffset).StationProvider = null;
            }

            var sta = snapin as IStationComputation;
            if (sta != null)
            {
                var polySeg = (snapin as IPolyseg)?.ComputePolySeg();
                if (polySeg == null)
                {
                    return;
                }

                wzStationStart.StationProvider = sta;
                wzStationEnd.StationProvider = sta;
                ((AnchoredAtAlignmentBase)wzOffset).StationProvider = sta;
                wzStationStart.PolysegExtend = 0.0;
                wzStationEnd.PolysegExtend = 0.0;
                if (prompt)
                {
                    wzStationEnd.SetStation(polySeg.ComputeStationing(), activeProject);
                    wzStationStart.SetStation(polySeg.BeginStation, activeProject);
                    wzStationStart.Focus();
                }
            }
        }

        /// <summary>
        /// Custom painting for row-header cells only (column index -1, real rows). Everything
        /// except the content foreground is painted, then the 1-based row number is drawn
        /// right-aligned inside a 2-pixel inset; for example, row index 0 shows "1". Handled stops
        /// the default header painting.
        /// </summary>
        private void removeAreaDataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex < 0 && e.RowIndex >= 0)
            {
                e.Paint(e.ClipBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground);
                //给序号列赋值
                var rectangle = e.CellBounds;
                rectangle.Inflate(-2, -2);
                TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString(), e.CellStyle.Font, rectangle,
                    e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                e.Handled = true;
            }
        }

        private void removeAreaDataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The row-range check excludes the header row (-1) and any index beyond the bound
            // list.
            if (e.ColumnIndex == Delete.DisplayIndex)
            {
                //删除
                if (e.RowIndex >= 0 && e.RowIndex < removeAreaEntries.Count)
                {
                    removeAreaEntries.RemoveAt(e.RowIndex);
                }
            }
        }

        /// <summary>
        /// The preview highlights the selected grid row's area, so a selection change redraws it.
        /// </summary>
        private void removeAreaDataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (!bind)
                return;

            CalculateAlwaysOnTop();
        }

        /// <summary>
        /// An end station beyond the polyseg's end is clamped back to it; for example, with the
        /// polyseg ending at 500, an entry of 620 becomes 500. No lower bound is applied here.
        /// Focus then moves on to the offset.
        /// </summary>
        private void wzStationEnd_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!bind)
                return;

            statusProvider.SetError(wzStationEnd, "");

            if (!double.IsNaN(wzStationEnd.Distance))
            {
                var polyseg = selPolyseg.Entity as IPolyseg;
                if (polyseg != null)
                {
                    var polySeg = polyseg.ComputePolySeg();
                    var end = polySeg.ComputeStationing();
                    if (end < wzStationEnd.Distance)
                    {
                        wzStationEnd.SetStation(polySeg.ComputeStationing(), activeProject);
                    }
                }

                wzOffset.Focus();
                CalculateAlwaysOnTop();
            }
        }

        /// <summary>
        /// A start station before the polyseg's BeginStation is raised to it; for example, with
        /// BeginStation 100, an entry of 40 becomes 100. No upper bound is applied here. Focus then
        /// moves on to the end station.
        /// </summary>
        private void wzStationStart_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!bind)
                return;

            statusProvider.SetError(wzStationStart, "");

            if (!double.IsNaN(wzStationStart.Distance))
            {
                var polyseg = selPolyseg.Entity as IPolyseg;
                if (polyseg != null)
                {
                    var polySeg = polyseg.ComputePolySeg();
                    var start = polySeg.BeginStation;
                    if (start > wzStationStart.Distance)
                    {
                        wzStationStart.SetStation(polySeg.BeginStation, activeProject);
                    }
                }

                wzStationEnd.Focus();
                CalculateAlwaysOnTop();
            }
        }

        private void wzOffset_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!bind)
                return;
            statusProvider.SetError(wzOffset, "");

            if (double.IsNaN(wzOffset.Offset))
                return;

            // bind stays false through the SetOffset and side changes so neither this handler nor
            // wzSide_ValueChanged runs again.
            bind = false;
            //左右侧
            if (wzOffset.Offset < 0.0)
            {
                wzSide.Side = Side.RightHand;
                wzOffset.SetOffset(Math.Abs(wzOffset.Offset), activeProject);
            }
            else
            {
                wzSide.Side = Side.LeftHand;
            }

            membersToCalculate.Focus();
            CalculateAlwaysOnTop();
            bind = true;
        }

        /// <summary>
        /// A side change only moves focus and refreshes the preview; the side itself is read later
        /// by ComputeExtendedCenterLine.
        /// </summary>
        private void wzSide_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (!bind)
                return;

            membersToCalculate.Focus();
            CalculateAlwaysOnTop();
        }

        /// <summary>
        /// Draws only in world views. SerialsToHighlight is rebuilt from the selected grid rows on
        /// every call before the base class draws them. The centerline preview is added only when
        /// the centerline is valid, the start station lies on it and the offset is a number.
        /// IsValidCenterline also shows an error on selPolyseg when it fails, even here.
        /// </summary>
        protected override void LoadHighlightBag(ref OverlayBag bag, ViewWindowBase viewWindowBase,
            uint viewContainerSerialNumber)
        {
            if (!(ViewHelper.GetContainerForView(viewWindowBase) is WorldView))
            {
                return;
            }
            //被选中的区域将被高亮
            SerialsToHighlight.Clear();
            foreach (DataGridViewRow row in removeAreaDataGridView.SelectedRows)
            {
                SerialsToHighlight.Add(removeAreaEntries[row.Index].Serial);
            }

            base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);

            if (selPolyseg.Entity == null) return;
            if (!IsValidCenterline()) return;
            if (!IsValidStartStation()) return;

            if (double.IsNaN(wzOffset.Offset)) return;

            // Despite its name, offset holds the start station. The two stations are swapped so
            // the smaller comes first; for example, 300 and 120 become 120 and 300.
            var offset = wzStationStart.Distance;
            var previewStationEnd = wzStationEnd.Distance;
            if (offset > previewStationEnd)
            {
                var swap = previewStationEnd;
                previewStationEnd = offset;
                offset = swap;
            }

            var centerLine = ComputeExtendedCenterLine(
                selPolyseg.Entity as IPolyseg,
                offset,
                previewStationEnd,
                wzOffset.Offset,
                wzSide.Side);

            if (centerLine == null) return;
            // Orange is used unless it equals the command's HighlightColor, in which case red is
            // used, so the preview stays distinct from the highlighted areas.
            var color = Color.Orange;
            var currentHighlight = color.ToArgb();
            if (currentHighlight == HighlightColor.ToArgb())
            {
                color = Color.Red;
                currentHighlight = color.ToArgb();
            }

            bag.AddPolyline(CalculatedPoints(centerLine), currentHighlight,
                EnvironmentGeneral.LineThicknessScale);
        }

        /// <summary>
        /// Walks the segments in order and skips those not Visible, which is how the range cut made
        /// by BreakSegment takes effect. A line adds its two endpoints. Other segments are sampled
        /// at Math.Ceiling(Length2D / 0.02) points with undefined points dropped; for example, a
        /// 0.5 m arc gives 25 samples. If sampling yields one point or none, the two endpoints are
        /// used instead. Neighbouring segments each add their shared endpoint, so joint points can
        /// appear twice.
        /// </summary>
        private static Point3D[] CalculatedPoints(PolySeg polySeg)
        {
            var points = new List<Point3D>();

            var seg = polySeg.FirstSegment;
            while (seg != null)
            {
                //只计算可见的线段
                if (!seg.Visible)
                {
                    seg = polySeg.Next(seg);
                    continue;
                }

                if (seg is Line)
                {
                    points.Add(seg.BeginPoint);
                    points.Add(seg.EndPoint);
                    seg = polySeg.Next(seg);
                    continue;
                }

                var sample = (int) Math.Ceiling(seg.Length2D / CenterLineSampleIntervalInMeters);

                Point3D[] arrPnts;
                seg.ComputePoints(sample, out arrPnts);

                if (arrPnts.Count() > 1)
                {
                    points.AddRange(arrPnts.Where(x => x.IsUndefined == false).ToArray());
                    seg = polySeg.Next(seg);
                    continue;
                }

                points.Add(seg.BeginPoint);
                points.Add(seg.EndPoint);
                seg = polySeg.Next(seg);
            }

            return points.ToArray();
        }

        #endregion

        /// <summary>
        /// Works on a clone of the computed polyseg, so spiral linearization and the range cut are
        /// applied to the copy. The visible points are resampled into a new polyseg, rebuilt from X
        /// and Y only so the offset is computed in plan, and then offset to the requested side by
        /// the absolute offset. A zero offset returns the sampled centerline itself. Null means the
        /// centerline could not be built; callers treat that as failure.
        /// </summary>
        private PolySeg ComputeExtendedCenterLine(IPolyseg center,
            double start, double end, double offset, Side side)
        {
            //获取原始polyseg
            // 计算原始中线的端点站桩
            var polyseg = center.ComputePolySeg();
            // Called for its effect on the polyseg before cloning; its return value is not used.
            polyseg.ComputeStationing();
            var originalCenterline = polyseg.Clone() as PolySeg;
            var model3DCompSettings = Model3DCompSettings.ProvideSettingsObject(activeProject);
            // Spirals are linearized only when the project's Model3DCompSettings exist, using
            // their horizontal proximity tolerance.
            if (model3DCompSettings != null)
                originalCenterline?.LinearizeSpirals(model3DCompSettings.HorzProximityTolerance);

            // The cut is skipped when the requested range exactly equals the full station range.
            // BreakSegment's result is ignored, so a failed cut leaves the whole centerline in
            // use.
            if (originalCenterline != null && (originalCenterline.BeginStation != start ||
                                               originalCenterline.ComputeStationing() != end))
            {
                BreakSegment(originalCenterline, start, end);
            }

            // 采样得到的该段中线.
            var centerline = new PolySeg();

            var points = CalculatedPoints(originalCenterline);
            for (var index = 0; index < points.Length; index++)
            {
                var point = points[index];

                centerline.Add(point);
            }

            // A centerline whose Length() is below 2 is rejected with null.
            if (centerline.Length() < 2) return null;

            centerline.Transform((Point3D p, out Point3D newP) =>
            {
                newP = new Point3D(p.X, p.Y);
            });

            //转换offset到垂距
            PolySeg result = null;
            if (offset == 0)
            {
                result = centerline;
            }
            else
            {
                centerline.Offset(side, System.Math.Abs(offset), out result);
            }

            return result;
        }

        /// <summary>
        /// Returns false when start is not below end, or when a station can be neither found on the
        /// polyseg nor placed beyond the matching end node. Each found station is split into a new
        /// node; a station before the first node or after the last uses that end node instead.
        /// Nodes from beginNode up to, but not including, endNode are hidden, and then the
        /// visibility of every node except the last is flipped. For nodes A(0), B(50), C(100),
        /// D(150) with range 20–120, new nodes N1 and N2 are made; N1, B and C are hidden, and the
        /// flip leaves A and N2 hidden while N1, B and C become visible again.
        /// </summary>
        private bool BreakSegment(PolySeg polySeg, double start, double end)
        {
            if (start >= end)
            {
                return false;
            }

            Point3D bn;
            Segment Seg;
            Vector3D n;
            double p0;
            Node beginNode = null;
            Node endNode = null;
            var bTest = polySeg.FindPointFromStation(start, out Seg, out p0, out bn, out n);
            //打断开始点
            if (bTest)
            {
                polySeg.BreakSegment(false, Seg.Node, Seg.Node.Next, Seg, p0, bn, out beginNode);
            }

            if (beginNode != null)
            {
            }
            else if (start < polySeg.FirstNode.Station)
            {
                beginNode = polySeg.FirstNode;
            }
            else
            {
                return false;
            }

            bTest = polySeg.FindPointFromStation(end, out Seg, out p0, out bn, out n);
            if (bTest)
            {
                polySeg.BreakSegment(false, Seg.Node, Seg.Node.Next, Seg, p0, bn, out endNode);
            }

            if (endNode != null)
            {
            }
            else if (end > polySeg.LastNode.Station)
            {
                endNode = polySeg.LastNode;
            }
            else
            {
                return false;
            }

            //hide all
            while (beginNode != null && beginNode != endNode)
            {
                beginNode.Visible = false;
                beginNode = beginNode.Next;
            }

            beginNode = polySeg.FirstNode;

            while (beginNode != null && beginNode != polySeg.LastNode)
            {
                beginNode.Visible = !beginNode.Visible;
                beginNode = beginNode.Next;
            }

            return true;
        }

        /// <summary>
        /// Each listed serial is resolved again at report time. Entries that are gone, not polysegs
        /// or no longer closed are skipped, and each remaining polyseg is cloned so the report
        /// receives its own copies.
        /// </summary>
        private List<PolySeg> AbstractRemoveAreaEntries()
        {
            var polysets =
                new List<PolySeg>();
            foreach (var serial in removeAreaEntries.Select(x => x.Serial))
            {
                if (!(activeProject.Concordance.Lookup(serial) is IPolyseg))
                    continue;
                var polySeg = ((IPolyseg) activeProject.Concordance.Lookup(serial)).ComputePolySeg();
                if (polySeg == null)
                    continue;
                if (!polySeg.IsClosed)
                    continue;
                polysets.Add(polySeg.Clone() as PolySeg);
            }

            return polysets;
        }

        /// <summary>
        /// Copies the panel state into the report. It relies on IsValidToCalculate having run
        /// first, and the stations are ordered so BeginStation never exceeds EndStation.
        /// </summary>
        private void ExecuteReport(FlatnessInspectionReport report)
        {
            var offset = wzStationStart.Distance;
            var previewStationEnd = wzStationEnd.Distance;
            if (offset > previewStationEnd)
            {
                var swap = previewStationEnd;
                previewStationEnd = offset;
                offset = swap;
            }

            report.TargetRegion = cbPicker.SelectedEntity() as IPointCloudRegion;
            report.CenterLine = ComputeExtendedCenterLine(
                selPolyseg.Entity as IPolyseg,
                offset,
                previewStationEnd,
                wzOffset.Offset,
                wzSide.Side);
            report.DesignSurface = designSurfaceToOffset.SelectedEntity() as Model3D;
            report.BeginStation = offset;
            report.EndStation = previewStationEnd;
            report.SurveyDate = surveyDatePicker.NullableDateTime;
            report.ConstructionName = wzConstructionName.Text;
            report.RemoveArea = AbstractRemoveAreaEntries();
        }

        /// <summary>
        /// Checks run in a fixed order, and the first failure puts its message on the matching
        /// control and returns false. A point cloud with zero or fewer points is rejected. The
        /// range must be at least ten station intervals long: with StationInterval 5, stations 100
        /// and 140 fail because 40 is under 50. Using the absolute difference allows a reversed
        /// range, which is swapped afterwards.
        /// </summary>
        private bool IsValidToCalculate(FlatnessInspectionReport report)
        {
            var pointCloudRegion =
                cbPicker.SelectedEntity() as IPointCloudRegion;

            if (pointCloudRegion == null)
            {
                statusProvider.SetError(cbPicker, StrongTypedStringTable.FlatnessInspectionReportCmd_SelectPointCloud);
                return false;
            }

            if (((IPrimaryIntegratorHost<IPointCloudRegionIntegration>) pointCloudRegion).Integration.PointCount <= 0)
            {
                statusProvider.SetError(cbPicker, StrongTypedStringTable.FlatnessInspectionReportCmd_PointCloudNoPoint);
                return false;
            }

            if (!IsValidCenterline()) return false;

            var startStation = wzStationStart.Distance;
            if (double.IsNaN(startStation))
            {
                statusProvider.SetError(wzStationStart,
                    StrongTypedStringTable.FlatnessInspectionReportCmd_SpecifyStation);
                return false;
            }

            var endStation = wzStationEnd.Distance;
            if (double.IsNaN(endStation))
            {
                statusProvider.SetError(wzStationEnd,
                    StrongTypedStringTable.FlatnessInspectionReportCmd_SpecifyStation);
                return false;
            }

            if (Math.Abs(endStation - startStation) < report.StationInterval * 10)
            {
                statusProvider.SetError(wzStationEnd,
                    StrongTypedStringTable.FlatnessInspectionReportCmd_StationIsShort);
                return false;
            }

            if (double.IsNaN(wzOffset.Offset))
            {
                statusProvider.SetError(wzOffset, StrongTypedStringTable.FlatnessInspectionReportCmd_EnterOffset);
                return false;
            }

            if (startStation > endStation)
            {
                var swap = endStation;
                endStation = startStation;
                startStation = swap;
            }

            if (ComputeExtendedCenterLine(
                selPolyseg.Entity as IPolyseg,
                startStation,
                startStation,
                wzOffset.Offset,
                wzSide.Side) == null)
            {
                // 尝试求中心线,可以指示参数是否有效.
                statusProvider.SetError(wzStationEnd,
                    StrongTypedStringTable.FlatnessInspectionReportCmd_NotCreateCenterLine);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rejects a missing or non-polyseg alignment and one whose computed polyseg has length
        /// 0.0, setting the error on selPolyseg in both cases.
        /// </summary>
        private bool IsValidCenterline()
        {
            var polyseg =
                selPolyseg.Entity as IPolyseg;
            if (polyseg == null)
            {
                statusProvider.SetError(selPolyseg, StrongTypedStringTable.FlatnessInspectionReportCmd_SelectLine);
                return false;
            }

            var length = polyseg.ComputePolySeg().Length();
            if (length == 0.0)
            {
                statusProvider.SetError(selPolyseg, StrongTypedStringTable.FlatnessInspectionReportCmd_LineTooShort);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The start station must lie within [BeginStation, ComputeStationing()] of the alignment.
        /// No error is set, because this only gates the preview. The entity is cast without a null
        /// check, so it must be called after IsValidCenterline has succeeded, as LoadHighlightBag
        /// does.
        /// </summary>
        private bool IsValidStartStation()
        {
            if (double.IsNaN(wzStationStart.Distance))
                return false;

            var polySeg = (selPolyseg.Entity as IPolyseg).ComputePolySeg();
            if (polySeg == null)
                return false;

            if (polySeg.BeginStation > wzStationStart.Distance || polySeg.ComputeStationing() < wzStationStart.Distance)
                return false;

            return true;
        }

        private bool IsCurrentPointCloud(uint a)
        {
            return a == cbPicker.SelectedSerialNumber();
        }

        /// <summary>
        ///     Show the highlights when this command is the top command.
        /// </summary>
        private void CalculateAlwaysOnTop()
        {
            // Highlights are shown only while this command is the top command, so a command
            // stacked above it keeps control of the view.
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
            {
                ShowHighlights();
            }
        }

        /// <summary>
        ///     Hide the highlights when this command is the top command.
        /// </summary>
        private void RefreshViewFromBottomUp()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
            {
                HideHighlights();
            }
        }

        /// <summary>
        /// Runs the whole OK path: create the report, validate, fill, run, save. A missing report
        /// definition shows a message and returns false. Validation failures return false before
        /// the wait cursor appears. The session is written only on success, between a begin mark
        /// and an end mark carrying the command caption. Any report message is shown whether the
        /// run succeeded or not, and the wait cursor is disposed in every case.
        /// </summary>
        private bool ExecuteCommand()
        {
            var instance =
                ReportManager.CreateReport(typeof(FlatnessInspectionReport).GUID, activeProject) as
                    FlatnessInspectionReport;
            if (instance == null)
            {
                VceMessageBox.ShowInformation(StrongTypedStringTable.FlatnessInspectionReportCmd_ReportDefinitionNotExist);
                return false;
            }

            if (!IsValidToCalculate(instance))
                return false;

            ExecuteReport(instance);

            var wait = new PostWaitCursor();
            try
            {
                // CreateReport runs under the main window's progress bar, and the result is read
                // from Successed afterwards.
                BrimetoOffice.TheOffice.MainWindow.IProgressBar.RunWithProgressBar(instance.CreateReport, true);

                if (instance.Successed)
                {
                    activeProject.TransactionManager.AddBeginMark(CommandGranularity.FunctionKey, Command.Caption);
                    var transactionCollector = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
                    using (var m = new TransactMethodCall((ITransactionCollector) transactionCollector))
                    {
                        SaveSession();
                        m.Commit();
                    }

                    activeProject.TransactionManager.AddEndMark(CommandGranularity.FunctionKey);
                }

                if (!string.IsNullOrEmpty(instance.Message))
                    VceMessageBox.ShowInformation(instance.Message);
            }
            finally
            {
                wait?.Dispose();
            }

            return instance.Successed;
        }

        #region Component Designer generated code

        /// <summary>
        /// Besides owning the designer components, a non-null value tells Dispose that
        /// InitializeComponent ran.
        /// </summary>
        private IContainer components;
        private UltraExplorerBar removeAreaExplorerBar;
        private UltraExplorerBarContainerControl inputContainer;
        private StatusProvider statusProvider;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem1;
        private Label pointCloudLabel;
        private UltraExplorerBarContainerControl optionsContainer;
        private Label alignmentLabel;
        private SelectEntity selPolyseg;
        private StationEdit wzStationEnd;
        private Label endStationLabel;
        private StationEdit wzStationStart;
        private Label startStationLabel;
        private DataGridView removeAreaDataGridView;
        private Label removeAreaLabel;
        private MemberSelection membersToCalculate;
        private Label offsetLabel;
        private OffsetEdit wzOffset;
        private Label surveyDateLabel;
        private NullableDateTimePicker surveyDatePicker;
        private TextBox wzConstructionName;
        private Label constructionNameLabel;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewImageColumn Delete;
        private CheckBox checkBoxAreCloseTogether;
        private Button addSelectedPolyset;
        private ComboBoxEntityPicker designSurfaceToOffset;
        private Label designSurfaceLabel;
        private ComboBoxEntityPicker cbPicker;
        private Label sideLabel;
        private LeftRightEdit wzSide;

        /// <summary>
        /// Builds two explorer-bar groups. "Input" has its header hidden and holds the selection
        /// controls and the exclusion grid. "Options" has no expansion indicator and holds
        /// close-on-OK, survey date and construction name. The group key "Options" is looked up by
        /// InitializeFromSession and SaveSession.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(FlatnessInspectionReportCmdUI));
            var ultraExplorerBarGroup1 = new UltraExplorerBarGroup();
            var ultraExplorerBarGroup2 = new UltraExplorerBarGroup();
            inputContainer = new UltraExplorerBarContainerControl();
            wzSide = new LeftRightEdit();
            sideLabel = new Label();
            cbPicker = new ComboBoxEntityPicker();
            designSurfaceToOffset = new ComboBoxEntityPicker();
            designSurfaceLabel = new Label();
            addSelectedPolyset = new Button();
            removeAreaDataGridView = new DataGridView();
            nameColumn = new DataGridViewTextBoxColumn();
            Delete = new DataGridViewImageColumn();
            removeAreaLabel = new Label();
            membersToCalculate = new MemberSelection();
            offsetLabel = new Label();
            wzOffset = new OffsetEdit();
            wzStationEnd = new StationEdit();
            endStationLabel = new Label();
            wzStationStart = new StationEdit();
            startStationLabel = new Label();
            selPolyseg = new SelectEntity();
            alignmentLabel = new Label();
            pointCloudLabel = new Label();
            optionsContainer = new UltraExplorerBarContainerControl();
            checkBoxAreCloseTogether = new CheckBox();
            surveyDateLabel = new Label();
            surveyDatePicker = new NullableDateTimePicker();
            wzConstructionName = new TextBox();
            constructionNameLabel = new Label();
            statusProvider = new StatusProvider(components);
            contextMenuStrip = new ContextMenuStrip(components);
            toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            removeAreaExplorerBar = new UltraExplorerBar();
            ButtonPanel.SuspendLayout();
            inputContainer.SuspendLayout();
            ((ISupportInitialize) removeAreaDataGridView).BeginInit();
            optionsContainer.SuspendLayout();
            contextMenuStrip.SuspendLayout();
            ((ISupportInitialize) removeAreaExplorerBar).BeginInit();
            removeAreaExplorerBar.SuspendLayout();
            SuspendLayout();
            // 
            // ButtonPanel
            // 
            resources.ApplyResources(ButtonPanel, "ButtonPanel");
            // 
            // Cancel
            // 
            resources.ApplyResources(Cancel, "Cancel");
            Cancel.Click += cancelButton_Click;
            // 
            // Ok
            // 
            resources.ApplyResources(Ok, "Ok");
            Ok.Click += okButton_Click;
            // 
            // inputContainer
            // 
            inputContainer.Controls.Add(wzSide);
            inputContainer.Controls.Add(sideLabel);
            inputContainer.Controls.Add(cbPicker);
            inputContainer.Controls.Add(designSurfaceToOffset);
            inputContainer.Controls.Add(designSurfaceLabel);
            inputContainer.Controls.Add(addSelectedPolyset);
            inputContainer.Controls.Add(removeAreaDataGridView);
            inputContainer.Controls.Add(removeAreaLabel);
            inputContainer.Controls.Add(membersToCalculate);
            inputContainer.Controls.Add(offsetLabel);
            inputContainer.Controls.Add(wzOffset);
            inputContainer.Controls.Add(wzStationEnd);
            inputContainer.Controls.Add(endStationLabel);
            inputContainer.Controls.Add(wzStationStart);
            inputContainer.Controls.Add(startStationLabel);
            inputContainer.Controls.Add(selPolyseg);
            inputContainer.Controls.Add(alignmentLabel);
            inputContainer.Controls.Add(pointCloudLabel);
            resources.ApplyResources(inputContainer, "inputContainer");
            inputContainer.Name = "inputContainer";
            // 
            // wzSide
            // 
            resources.ApplyResources(wzSide, "wzSide");
            wzSide.BackColor = Color.Transparent;
            wzSide.Name = "wzSide";
            wzSide.Side = Side.None;
            wzSide.ValueChanged += wzSide_ValueChanged;
            // 
            // sideLabel
            // 
            resources.ApplyResources(sideLabel, "sideLabel");
            sideLabel.BackColor = Color.Transparent;
            sideLabel.Name = "sideLabel";
            // 
            // cbPicker
            // 
            cbPicker.AllowNone = false;
            resources.ApplyResources(cbPicker, "cbPicker");
            cbPicker.BackColor = Color.Transparent;
            cbPicker.Name = "cbPicker";
            cbPicker.SelectOnAdd = true;
            cbPicker.StatusProvider = null;
            cbPicker.UseSelectionEngine = true;
            cbPicker.ValueChanged += cbPicker_ValueChanged;
            // 
            // designSurfaceToOffset
            // 
            designSurfaceToOffset.AllowNone = true;
            resources.ApplyResources(designSurfaceToOffset, "designSurfaceToOffset");
            designSurfaceToOffset.BackColor = Color.Transparent;
            designSurfaceToOffset.Name = "designSurfaceToOffset";
            designSurfaceToOffset.SelectOnAdd = true;
            designSurfaceToOffset.StatusProvider = null;
            designSurfaceToOffset.UseSelectionEngine = true;
            // 
            // designSurfaceLabel
            // 
            resources.ApplyResources(designSurfaceLabel, "designSurfaceLabel");
            designSurfaceLabel.BackColor = Color.Transparent;
            designSurfaceLabel.Name = "designSurfaceLabel";
            // 
            // addSelectedPolyset
            // 
            resources.ApplyResources(addSelectedPolyset, "addSelectedPolyset");
            addSelectedPolyset.Name = "addSelectedPolyset";
            addSelectedPolyset.UseVisualStyleBackColor = true;
            addSelectedPolyset.Click += addSelectedPolyset_Click;
            // 
            // removeAreaDataGridView
            // 
            removeAreaDataGridView.AllowUserToAddRows = false;
            removeAreaDataGridView.AllowUserToDeleteRows = false;
            removeAreaDataGridView.AllowUserToResizeColumns = false;
            removeAreaDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(removeAreaDataGridView, "removeAreaDataGridView");
            removeAreaDataGridView.BackgroundColor = Color.White;
            removeAreaDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            removeAreaDataGridView.Columns.AddRange(new DataGridViewColumn[]
            {
                nameColumn,
                Delete
            });
            removeAreaDataGridView.MultiSelect = false;
            removeAreaDataGridView.Name = "removeAreaDataGridView";
            removeAreaDataGridView.RowTemplate.Height = 21;
            removeAreaDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            removeAreaDataGridView.CellClick += removeAreaDataGridView_CellClick;
            removeAreaDataGridView.CellPainting += removeAreaDataGridView_CellPainting;
            removeAreaDataGridView.SelectionChanged += removeAreaDataGridView_SelectionChanged;
            // 
            // nameColumn
            // 
            nameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            nameColumn.DataPropertyName = "Name";
            resources.ApplyResources(nameColumn, "nameColumn");
            nameColumn.Name = "nameColumn";
            nameColumn.ReadOnly = true;
            // 
            // Delete
            // 
            Delete.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(Delete, "Delete");
            Delete.Image = Resources.Delete;
            Delete.Name = "Delete";
            // 
            // removeAreaLabel
            // 
            resources.ApplyResources(removeAreaLabel, "removeAreaLabel");
            removeAreaLabel.BackColor = Color.Transparent;
            removeAreaLabel.Name = "removeAreaLabel";
            // 
            // membersToCalculate
            // 
            resources.ApplyResources(membersToCalculate, "membersToCalculate");
            membersToCalculate.BackColor = Color.Transparent;
            membersToCalculate.Name = "membersToCalculate";
            membersToCalculate.ProcessGlobalSelectionChanges = false;
            membersToCalculate.StatusProvider = null;
            membersToCalculate.UseLocalSelection = true;
            membersToCalculate.ValueChanged += membersToCalculate_ValueChanged;
            // 
            // offsetLabel
            // 
            resources.ApplyResources(offsetLabel, "offsetLabel");
            offsetLabel.BackColor = Color.Transparent;
            offsetLabel.Name = "offsetLabel";
            // 
            // wzOffset
            // 
            resources.ApplyResources(wzOffset, "wzOffset");
            wzOffset.BackColor = Color.Transparent;
            wzOffset.Name = "wzOffset";
            wzOffset.ValueChanged += wzOffset_ValueChanged;
            // 
            // wzStationEnd
            // 
            wzStationEnd.AllowEnterAsInputKey = false;
            resources.ApplyResources(wzStationEnd, "wzStationEnd");
            wzStationEnd.BackColor = Color.Transparent;
            wzStationEnd.Name = "wzStationEnd";
            wzStationEnd.StatusProvider = null;
            wzStationEnd.ValueChanged += wzStationEnd_ValueChanged;
            // 
            // endStationLabel
            // 
            resources.ApplyResources(endStationLabel, "endStationLabel");
            endStationLabel.BackColor = Color.Transparent;
            endStationLabel.Name = "endStationLabel";
            // 
            // wzStationStart
            // 
            wzStationStart.AllowEnterAsInputKey = false;
            resources.ApplyResources(wzStationStart, "wzStationStart");
            wzStationStart.BackColor = Color.Transparent;
            wzStationStart.Name = "wzStationStart";
            wzStationStart.StatusProvider = null;
            wzStationStart.ValueChanged += wzStationStart_ValueChanged;
            // 
            // startStationLabel
            // 
            resources.ApplyResources(startStationLabel, "startStationLabel");
            startStationLabel.BackColor = Color.Transparent;
            startStationLabel.Name = "startStationLabel";
            // 
            // selPolyseg
            // 
            resources.ApplyResources(selPolyseg, "selPolyseg");
            selPolyseg.AutoSelect = false;
            selPolyseg.AutoTabInGrid = false;
            selPolyseg.BackColor = Color.Transparent;
            selPolyseg.BackColorTextBox = SystemColors.Window;
            selPolyseg.CursorStyle = CursorStyle.Pick;
            selPolyseg.IncludeTypeDescription = true;
            selPolyseg.Name = "selPolyseg";
            selPolyseg.ReadOnly = true;
            selPolyseg.StatusProvider = null;
            selPolyseg.TabsNeeded = 0;
            selPolyseg.ValueChanged += selPolyseg_ValueChanged;
            // 
            // alignmentLabel
            // 
            resources.ApplyResources(alignmentLabel, "alignmentLabel");
            alignmentLabel.BackColor = Color.Transparent;
            alignmentLabel.Name = "alignmentLabel";
            // 
            // pointCloudLabel
            // 
            resources.ApplyResources(pointCloudLabel, "pointCloudLabel");
            pointCloudLabel.BackColor = Color.Transparent;
            pointCloudLabel.Name = "pointCloudLabel";
            // 
            // optionsContainer
            // 
            optionsContainer.Controls.Add(checkBoxAreCloseTogether);
            optionsContainer.Controls.Add(surveyDateLabel);
            optionsContainer.Controls.Add(surveyDatePicker);
            optionsContainer.Controls.Add(wzConstructionName);
            optionsContainer.Controls.Add(constructionNameLabel);
            resources.ApplyResources(optionsContainer, "optionsContainer");
            optionsContainer.Name = "optionsContainer";
            // 
            // checkBoxAreCloseTogether
            // 
            resources.ApplyResources(checkBoxAreCloseTogether, "checkBoxAreCloseTogether");
            checkBoxAreCloseTogether.BackColor = Color.Transparent;
            checkBoxAreCloseTogether.Checked = true;
            checkBoxAreCloseTogether.CheckState = CheckState.Checked;
            checkBoxAreCloseTogether.Name = "checkBoxAreCloseTogether";
            checkBoxAreCloseTogether.UseVisualStyleBackColor = false;
            // 
            // surveyDateLabel
            // 
            resources.ApplyResources(surveyDateLabel, "surveyDateLabel");
            surveyDateLabel.BackColor = Color.Transparent;
            surveyDateLabel.Name = "surveyDateLabel";
            // 
            // surveyDatePicker
            // 
            resources.ApplyResources(surveyDatePicker, "surveyDatePicker");
            surveyDatePicker.Name = "surveyDatePicker";
            // 
            // wzConstructionName
            // 
            resources.ApplyResources(wzConstructionName, "wzConstructionName");
            wzConstructionName.Name = "wzConstructionName";
            // 
            // constructionNameLabel
            // 
            resources.ApplyResources(constructionNameLabel, "constructionNameLabel");
            constructionNameLabel.BackColor = Color.Transparent;
            constructionNameLabel.Name = "constructionNameLabel";
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                toolStripMenuItem1,
                toolStripMenuItem2
            });
            contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(contextMenuStrip, "contextMenuStrip");
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // removeAreaExplorerBar
            // 
            removeAreaExplorerBar.AcceptsFocus = DefaultableBoolean.False;
            removeAreaExplorerBar.AnimationEnabled = false;
            removeAreaExplorerBar.BorderStyle = UIElementBorderStyle.None;
            removeAreaExplorerBar.Controls.Add(inputContainer);
            removeAreaExplorerBar.Controls.Add(optionsContainer);
            resources.ApplyResources(removeAreaExplorerBar, "removeAreaExplorerBar");
            ultraExplorerBarGroup1.Container = inputContainer;
            ultraExplorerBarGroup1.Key = "Input";
            ultraExplorerBarGroup1.Settings.ContainerHeight = 430;
            ultraExplorerBarGroup1.Settings.HeaderVisible = DefaultableBoolean.False;
            ultraExplorerBarGroup1.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBarGroup1, "ultraExplorerBarGroup1");
            ultraExplorerBarGroup1.ForceApplyResources = "";
            ultraExplorerBarGroup2.Container = optionsContainer;
            ultraExplorerBarGroup2.Key = "Options";
            ultraExplorerBarGroup2.Settings.ContainerHeight = 110;
            ultraExplorerBarGroup2.Settings.ShowExpansionIndicator = DefaultableBoolean.False;
            ultraExplorerBarGroup2.Settings.Style = GroupStyle.ControlContainer;
            resources.ApplyResources(ultraExplorerBarGroup2, "ultraExplorerBarGroup2");
            ultraExplorerBarGroup2.ForceApplyResources = "";
            removeAreaExplorerBar.Groups.AddRange(new[]
            {
                ultraExplorerBarGroup1,
                ultraExplorerBarGroup2
            });
            removeAreaExplorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            removeAreaExplorerBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            removeAreaExplorerBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            removeAreaExplorerBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            removeAreaExplorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            removeAreaExplorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            removeAreaExplorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            removeAreaExplorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            removeAreaExplorerBar.GroupSpacing = 4;
            removeAreaExplorerBar.Margins.Bottom = 4;
            removeAreaExplorerBar.Margins.Left = 4;
            removeAreaExplorerBar.Margins.Right = 4;
            removeAreaExplorerBar.Margins.Top = 4;
            removeAreaExplorerBar.Name = "removeAreaExplorerBar";
            removeAreaExplorerBar.SettingsKey = "FlatnessInspectionReportCmdUI.removeAreaExplorerBar";
            removeAreaExplorerBar.ShowDefaultContextMenu = false;
            removeAreaExplorerBar.TabStop = false;
            removeAreaExplorerBar.UseLargeGroupHeaderImages = DefaultableBoolean.False;
            removeAreaExplorerBar.GroupCollapsing += removeAreaExplorerBar_GroupCollapsing;
            // 
            // FlatnessInspectionReportCmdUI
            // 
            AcceptButton = Ok;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = Cancel;
            Controls.Add(removeAreaExplorerBar);
            Name = "FlatnessInspectionReportCmdUI";
            Controls.SetChildIndex(ButtonPanel, 0);
            Controls.SetChildIndex(removeAreaExplorerBar, 0);
            ButtonPanel.ResumeLayout(false);
            ((ISupportInitialize) removeAreaExplorerBar).EndInit();
            removeAreaExplorerBar.ResumeLayout(false);
            inputContainer.ResumeLayout(false);
            inputContainer.PerformLayout();
            ((ISupportInitialize) removeAreaDataGridView).EndInit();
            optionsContainer.ResumeLayout(false);
            optionsContainer.PerformLayout();
            contextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// One row of the exclusion grid. Serial is fixed when the entry is created, while Name can
        /// change through HandleEntityChanges. PropertyChanged lets the BindingList and grid
        /// refresh the row.
        /// </summary>
        private class RemoveAreaEntry : INotifyPropertyChanged
        {
            private string name;
            private readonly uint serial;

            public RemoveAreaEntry(ISnapIn snapIn)
            {
                serial = snapIn.SerialNumber;
                // An entity without IName gets an empty name.
                Name = (snapIn as IName)?.Name ?? "";
            }

            public uint Serial => serial;

            public string Name
            {
                get => name;
                // Raises PropertyChanged on every assignment, even when the value is unchanged;
                // HandleEntityChanges assigns only when the name actually differs.
                set
                {
                    name = value;
                    OnPropertyChanged(Name);
                }
            }

            public event PropertyChangedEventHandler PropertyChanged;

            private void OnPropertyChanged(string name = "")
            {
                // The handler is copied to a local before invoking so it is read only once.
                var handler = PropertyChanged;
                handler?.Invoke(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
