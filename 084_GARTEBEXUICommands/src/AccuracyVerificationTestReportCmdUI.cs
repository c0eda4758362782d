/*
 * Builds an accuracy verification test report from a command panel whose report type is fixed by
 * the GUID passed to the constructor. On load, a throw-away report of that type supplies the
 * picture slots and picks one of six target-input controls; saved tolerances and settings are
 * pushed into that control and its callbacks are wired back to this panel. The report-definition
 * combo is then filled and previously saved maker, device, definition and extraction order are
 * restored. Apply or OK validates the control, builds a fresh report from the chosen definition,
 * fills it, and runs the layout-create command inside one transaction. A separate extraction
 * dialog and a point-cloud routine share three rank fields that decide which target shape is tried
 * first, and both feed markers drawn in world views while this command is on top.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using GARTEBEX.UI.Commands.TargetAssignment;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.GraphicsEngine;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.Report;
using Brimeto.Vce.Interfaces.SnapIn;
using GARTEBEX.UI.Commands.AccuracyVerificationTestReportControl;
using GARTEBEX.UI.Commands.Controls;
using GARTEBEX.UI.Commands.Properties;
using GARTEBEX.UI.Commands.SubDialogs;
using GARTEBEX.UI.Commands.TargetExtraction;
using GARTEBEX.UI.Reports.AccuracyVerificationTestReport;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.ConstructionCommands.Tunnel;
using Brimeto.Vce.UI.HoopsControls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ReportEngine;
using InfragisticsTb = Infragistics.Win.UltraWinToolbars;
using WinForm = System.Windows.Forms;

namespace GARTEBEX.UI.Commands
{
    public partial class AccuracyVerificationTestReportCmdUI : HighlightingCommandUI
    {
        /// <summary>
        /// Members after Corner are aliases that share values with the first five, e.g. ByTS and TS
        /// both equal DistaceByTSPoints (1), and Center equals CenterOfSurface (3).
        /// </summary>
        internal enum MeasurementMethod
        {
            Tape,
            DistaceByTSPoints,
            CoordianteByTSPoints,
            CenterOfSurface,
            CornerOfSurface,
            // The names the panels give the methods.
            ByTape = Tape,
            ByTS = DistaceByTSPoints,
            TS = DistaceByTSPoints,
            Center = CenterOfSurface,
            Corner = CornerOfSurface,
        }

        /// <summary>
        /// Pairs a measurement method with its display text, so a list control can hold the method
        /// and show the caption.
        /// </summary>
        internal class MeasurementMethodItem
        {
            public MeasurementMethodItem(MeasurementMethod method, string caption)
            {
                Method = method;
                Caption = caption;
            }

            /// <summary>
            /// List and combo controls call ToString to render items, so returning Caption is what
            /// makes the caption appear.
            /// </summary>
            public override string ToString()
            {
                return Caption;
            }

            public MeasurementMethod Method { get; set; }
            public string Caption { get; set; }
        }

        /// <summary>
        /// Null when no project is open; the constructor and OnLoad both stop early in that case,
        /// so no controls or settings are touched.
        /// </summary>
        private Brimeto.Vce.Core.Components.Project _project;
        /// <summary>
        /// Guard flag raised while the panel changes controls or closes the extraction dialog
        /// itself, so TextChanged and FormClosing handlers ignore those self-made events.
        /// </summary>
        private bool _onShowing;
        /// <summary>
        /// True once the command-host and MDI events are subscribed; it keeps Subscribe and
        /// UnSubscribe from adding or removing the handlers twice.
        /// </summary>
        private bool _firstIdle;
        private InfragisticsTb::ButtonTool _configDisplayButton;
        private InfragisticsTb::ButtonTool _newReportButton;
        private InfragisticsTb::ButtonTool _openConfigPropertyButton;
        private readonly Guid _reportGuid;
        /// <summary>
        /// The report-type specific input control chosen in MyInitializeComponent; most of the
        /// apply path delegates validation and data transfer to it.
        /// </summary>
        private IAccuracyVerificationControl _targetControl;
        /// <summary>
        /// The open extraction dialog, or null; it is cleared both when this panel closes it and
        /// when the user closes it.
        /// </summary>
        private TargetExtractionDialog _targetExtraction;
        /// <summary>
        /// Rank of TargetCircle in the extraction order, 0 meaning tried first. Together with the
        /// next two fields it is expected to hold 0, 1 and 2 once each, because
        /// ExtractTargetByCoordinate uses all three as array indices.
        /// </summary>
        private int _extractTypeback;
        /// <summary>
        /// Rank of TargetSphere1 in the same 0..2 ordering.
        /// </summary>
        private int _extractTypefore;
        /// <summary>
        /// Rank of TapeSurface in the same 0..2 ordering.
        /// </summary>
        private int _extractTypeSurface;
        /// <summary>
        /// Images the user attached to picture slots; bound to the result grid, so adding or
        /// removing here updates the grid at once.
        /// </summary>
        private readonly BindingList<PictureInfo> _items = new BindingList<PictureInfo>();
        /// <summary>
        /// Used both as the Z value of the point-cloud search rectangle corners and as the size
        /// argument of the highlight markers.
        /// </summary>
        private const double ExtractZLength = 0.25;
        /// <summary>
        /// Base marker line width before scaling by the environment line-thickness option.
        /// </summary>
        private const double HighLightWidth = 1.5;

        /// <summary>
        /// Suffix appended to Command.Key, so the saved maker text is kept per command.
        /// </summary>
        private const string _lastSelectKey = "AccuracyVerificationTestReportCmdUI_Maker";
        private const string _deviceNameKey = "AccuracyVerificationTestReportCmdUI_Device";
        private const string _reportGuidKey = "AccuracyVerificationTestReportCmdUI_ReportGuid";
        /// <summary>
        /// The three extraction-order keys below are stored without the Command.Key prefix, so all
        /// commands using this panel share one order.
        /// </summary>
        private const string _extarctOrderKeyCircle = "AccuracyVerificationTestReportCmdUI_ExtractOrderCircle";
        private const string _extarctOrderKeyRectangle = "AccuracyVerificationTestReportCmdUI_ExtractOrderRectangle";
        private const string _extarctOrderKeySphere = "AccuracyVerificationTestReportCmdUI_ExtractOrderSphere";


        /// <summary>
        /// The GUID selects the report type and therefore which target control is created later.
        /// _extractTypeback keeps its default 0, so the initial ranks are circle 0, sphere 1,
        /// surface 2.
        /// </summary>
        public AccuracyVerificationTestReportCmdUI(Brimeto.Vce.UI.Interfaces.ICommand command, Guid guid)
            : base(command)
        {
            _extractTypefore = 1;
            _extractTypeSurface = 2;
            _project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            _reportGuid = guid;
            // Without a project neither the designer layout nor the toolbar buttons are created.
            if (_project == null)
                return;
            InitializeComponent();
            InitializeToolButtons();
        }

        /// <summary>
        /// Highlights, event subscriptions and the extraction dialog are released before the
        /// designer components, so no handler can reach a disposed control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                StopShowHighlights();
                UnSubscribeCommandHost();
                StopExtrcation();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called at the end of OnLoad; the flag makes a repeated call a no-op.
        /// </summary>
        void SubscribeCommandHost()
        {
            if (_firstIdle)
                return;
            // A change of top command closes any open extraction dialog, see
            // MyOnTopCommandChanged.
            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += MyOnTopCommandChanged;
            // Switching MDI child windows re-requests the highlights so they appear in the newly
            // active view.
            BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate += Form_MdiChildActivate;
            _firstIdle = true;
        }

        /// <summary>
        /// Removes the two handlers only if they were added; called from Dispose.
        /// </summary>
        void UnSubscribeCommandHost()
        {
            if (_firstIdle == false)
                return;
            BrimetoOffice.TheOffice.MainWindow.Form.MdiChildActivate -= Form_MdiChildActivate;
            BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= MyOnTopCommandChanged;
            _firstIdle = false;
        }

        private void Form_MdiChildActivate(object sender, EventArgs e)
        {
            UpdateHighlight();
        }

        /// <summary>
        /// Creates up to three toolbar buttons that mirror existing layout commands, taking caption
        /// and small icon from each. A button exists only when its command is found, and only
        /// existing buttons are put into Command.InternalTools.
        /// </summary>
        private void InitializeToolButtons()
        {
            // The image service may be absent, in which case buttons are created without images.
            var service = ((Brimeto.Vce.Core.IManageLifetimeScope)Brimeto.Vce.Core.Server.TheServer).ServiceProvider.GetService(typeof(Brimeto.Sdk.UI.IImageService)) as Brimeto.Sdk.UI.IImageService;
            var cmd = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.CommandList["LayoutElevationDisplayCmd"];
            if (cmd != null)
            {
                // Keys are derived from Command.Key plus a fixed suffix, which is how ToolClick
                // tells the three buttons apart.
                _configDisplayButton = new InfragisticsTb::ButtonTool(Command.Key + "_ImageCommand");
                _configDisplayButton.SharedProps.Caption = Brimeto.Sdk.UI.IUiCommandExtensions.CleanCaption(cmd);
                _configDisplayButton.SharedProps.AppearancesSmall.Appearance.Image = service != null
                        ? Brimeto.Vce.GraphicsEngine.Extensions.RasterBitmapExtensions.ToBitmap(Brimeto.Sdk.UI.IUiCommandExtensions.GetCommandImage(service, cmd, Brimeto.Sdk.UI.IconSize.small, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.ToolsManager.IconSetName), false)
                        : null;
            }
            var cmd2 = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("LayoutCreateCmd");
            if (cmd2 != null)
            {
                _newReportButton = new InfragisticsTb::ButtonTool(Command.Key + "_ImageCommand2");
                _newReportButton.SharedProps.Caption = Brimeto.Sdk.UI.IUiCommandExtensions.CleanCaption(cmd2);
                _newReportButton.SharedProps.AppearancesSmall.Appearance.Image = service != null
                    ? Brimeto.Vce.GraphicsEngine.Extensions.RasterBitmapExtensions.ToBitmap(Brimeto.Sdk.UI.IUiCommandExtensions.GetCommandImage(service, cmd2, Brimeto.Sdk.UI.IconSize.small, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.ToolsManager.IconSetName), false)
                    : null;
            }

            var cmd3 = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.CreateCommand("LayoutModifyCmd");
            if (cmd3 != null)
            {
                _openConfigPropertyButton = new InfragisticsTb::ButtonTool(Command.Key + "_ImageCommand3");
                _openConfigPropertyButton.SharedProps.Caption = Brimeto.Sdk.UI.IUiCommandExtensions.CleanCaption(cmd3);
                _openConfigPropertyButton.SharedProps.AppearancesSmall.Appearance.Image = service != null
                    ? Brimeto.Vce.GraphicsEngine.Extensions.RasterBitmapExtensions.ToBitmap(Brimeto.Sdk.UI.IUiCommandExtensions.GetCommandImage(service, cmd3, Brimeto.Sdk.UI.IconSize.small, Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.ToolsManager.IconSetName), false)
                    : null;
            }

            // Collected in display order: display configuration, new report, then modify
            // configuration.
            var buttons = new List<InfragisticsTb::ButtonTool>();
            if (cmd != null)
                buttons.Add(_configDisplayButton);
            if (cmd2 != null)
                buttons.Add(_newReportButton);
            if (cmd3 != null)
                buttons.Add(_openConfigPropertyButton);
            Command.InternalTools = buttons.ToArray();
        }

        /// <summary>
        /// Creates a report of the command's type only to read its picture slots and confirm the
        /// type; any GUID outside the six known report types throws. Picture slots fill the picture
        /// combo with the first selected. Tolerances are loaded and filtered to this report GUID,
        /// settings are passed to the control, and the control's callbacks are bound to this panel.
        /// The target container is resized by the height difference between the placeholder panel
        /// and the control, e.g. a 100-pixel panel and a 160-pixel control make the container 60
        /// pixels taller.
        /// </summary>
        private void MyInitializeComponent()
        {
            //----------------------------------------------
            // control create
            ConstructionCommandsSettings settings;
            WinForm.UserControl control;
            var report = Brimeto.Vce.ReportEngine.ReportManager.CreateReport(_reportGuid, _project) as AccuracyVerificationTestReportBase;
            if (report == null)
                throw new Exception(StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_InvalidArgument);

            var list = report.PictureInfomations;
            if (list != null)
            {
                if (list.Any())
                {
                    _pictureFileList.Items.AddRange(list.ToArray());
                    _pictureFileList.SelectedIndex = 0;
                }
            }

            if (_reportGuid == typeof(AccuracyVerificationTestReportEarthWork).GUID)
                _targetControl = new AccuracyVerificationTestReportControl.EarthworkAccuracyVerification();
            else if (_reportGuid == typeof(AccuracyVerificationTestReportPavement).GUID)
                _targetControl = new AccuracyVerificationTestReportControl.PavementAccuracyVerification();
            else if (_reportGuid == typeof(AccuracyVerificationTestReportMMSEarthwork).GUID)
                _targetControl = new AccuracyVerificationTestReportControl.MMSEarthworkAccuracyVerification();
            else if (_reportGuid == typeof(AccuracyVerificationTestReportMMSPavement).GUID)
                _targetControl = new AccuracyVerificationTestReportControl.MMSPavementAccuracyVerification();
            else if (_reportGuid == typeof(AccuracyVerificationTestReportResult).GUID)
                _targetControl = new AccuracyVerificationTestReportControl.ResultAccuracyVerification();
            else if (_reportGuid == typeof(AccuracyVerificationTestReportEarthworkResult).GUID)
                _targetControl = new AccuracyVerificationTestReportControl.EarthworkResultAccuracyVerification();
            else
                throw new Exception(StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_InvalidArgument);

            var tolerances = AccuracyVerificationTestTolerances.DeserializeSettings(null);
            _targetControl.SetTolerances(tolerances.Tolerances.Where(tolerance => tolerance.ReportGuid == _reportGuid));

            settings = ConstructionCommandsSettings.ProvideObject(_project);
            if (settings != null)
            {
                _targetControl.LoadSettings(settings);
            }
            _targetControl.ShowExtractDialog = ShowExtactDialog;

            control = _targetControl as WinForm::UserControl;
            _explorerbarTarget.Height -=  (_panelTarget.Height - control.Height);
            _panelTarget.Controls.Add(control);
            _panelTarget.Height = control.Height;
            control.Size = new System.Drawing.Size(_panelTarget.Width, control.Height);
            control.Anchor = WinForm::AnchorStyles.Top | WinForm::AnchorStyles.Left | WinForm::AnchorStyles.Right;
            _targetControl.SetErrorMessage = SetControlErrorMessage;
            _targetControl.ShowHighlight = OnShowHightLightChanged;
            _targetControl.ExtractTargetByCoordinate = ExtractTargetByCoordinate;
        }

        /// <summary>
        /// Dispatches toolbar clicks by comparing the tool key with each button key. The first
        /// button runs the create-from-modified layout command for the selected definition, falling
        /// back to the first combo item when none is selected and doing nothing when the combo is
        /// empty.
        /// </summary>
        internal void ToolClick(InfragisticsTb::ToolClickEventArgs e)
        {
            if (e.Tool.Key == _configDisplayButton.Key)
            {
                var selection = _reportComboBox.SelectedItem as ReportDefinition;
                if (selection == null)
                {
                    if (_reportComboBox.Items.Count == 0)
                        return;
                    _reportComboBox.SelectedIndex = 0;
                    selection = _reportComboBox.SelectedItem as ReportDefinition;
                }
                BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Brimeto.Vce.Core.Commands.ObjectRedefinitionByApply.LayoutCreateFromModifiedCmd.CommandKey,
                    false,
                    selection.ReportDefinitionGuid);
            }
            else if (e.Tool.Key == _newReportButton.Key)
            {
                ToolClickHelper(Brimeto.Vce.Core.Commands.Construction.LayoutCreateCmd.CommandKey);
            }
            else if (e.Tool.Key == _openConfigPropertyButton.Key)
            {
                ToolClickHelper(Brimeto.Vce.Core.Commands.ObjectModification.LayoutModifyCmd.CommandKey);
            }
        }

        /// <summary>
        /// Runs the given layout command and then rebuilds the definition combo, since the command
        /// may add or change definitions. The previous selection is captured first and reselected
        /// afterwards by its GUID.
        /// </summary>
        private void ToolClickHelper(string commandkey)
        {
            if (
           !string.Equals(commandkey, Brimeto.Vce.Core.Commands.ObjectRedefinitionByApply.LayoutCreateFromModifiedCmd.CommandKey) &&
           !string.Equals(commandkey, Brimeto.Vce.Core.Commands.ObjectModification.LayoutModifyCmd.CommandKey))
            {
                return;
            }
            var selection = _reportComboBox.SelectedItem as ReportDefinition;
            // The command list is looked up by the lower-case key; when not registered, a new
            // command instance is created instead.
            var command = BrimetoOffice.TheOffice.CommandProcessor.CommandList[commandkey.ToLowerInvariant()];
            if (command == null)
                command = BrimetoOffice.TheOffice.CommandProcessor.CreateCommand(commandkey);
            if (command != null)
                ((System.Windows.Input.ICommand)command).Execute(null);
            SetReportRDFOption();
            SelectCondition(selection?.ReportDefinitionGuid);
        }

        /// <summary>
        /// Setup order matters: the grid is bound first, the target control is created before the
        /// combo is filled, and saved values are restored after the combo exists so a saved
        /// definition GUID can be selected. _onShowing suppresses image-path validation during
        /// setup.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (DesignMode || _project == null)
                return;
            // Columns come from the designer and bind to PictureInfo's Type and Name, so automatic
            // columns are turned off.
            _listResult.AutoGenerateColumns = false;
            _onShowing = true;
            _listResult.DataSource = _items;
            MyInitializeComponent();
            SetReportRDFOption();
            LoadDefaultMaker();
            _imageFileSelect.AddFileFilter(StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_ImageFileFilter);
            SubscribeCommandHost();
            _onShowing = false;
        }

        /// <summary>
        /// Restores maker text (with a localized default), device name and, when the command
        /// carries no definition of its own, the last definition GUID, then the three extraction
        /// ranks with defaults 0, 1, 2.
        /// </summary>
        private void LoadDefaultMaker()
        {
            if (_project == null)
                return;
            var settings = ConstructionCommandsSettings.ProvideObject(_project);
            if (settings == null)
                return;
            _measurementMaker.Text = settings.GetString(Command.Key + _lastSelectKey, StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_DefaultMaker);
            _deviceName.Text = settings.GetString(Command.Key + _deviceNameKey, string.Empty);
            var command = Command as AccuracyVerificationTestReportCmd;
            var rdf = command?.ReportDefinition;
            Guid key;
            if (rdf == null)
            {
                var lastRDFKey = settings.GetString(Command.Key + _reportGuidKey, string.Empty);
                // An empty or unparsable stored GUID leaves the combo selection set by
                // SetReportRDFOption.
                if (string.IsNullOrEmpty(lastRDFKey) || !Guid.TryParse(lastRDFKey, out key))
                    return;
                SelectCondition(key);
            }
            _extractTypeback = settings.GetInt32(_extarctOrderKeyCircle, 0);
            _extractTypefore = settings.GetInt32(_extarctOrderKeyRectangle, 1);
            _extractTypeSurface = settings.GetInt32(_extarctOrderKeySphere, 2);
        }

        /// <summary>
        /// Writes back what LoadDefaultMaker reads, plus the target control's own settings. Called
        /// only after a report was laid out successfully.
        /// </summary>
        private void SaveDefaultMaker()
        {
            if (_project == null)
                return;
            var settings = ConstructionCommandsSettings.ProvideObject(_project);
            if (settings == null)
                return;
            settings.SetString(Command.Key + _lastSelectKey, _measurementMaker.Text);
            settings.SetString(Command.Key + _deviceNameKey, _deviceName.Text);
            // The definition GUID is stored only when a definition is selected, so the previous
            // value survives otherwise.
            var rdf = _reportComboBox.SelectedItem as ReportDefinition;
            if (rdf != null)
            {
                var rdfKey = rdf.ReportDefinitionGuid;
                var strGuidRDF = rdfKey.ToString();
                settings.SetString(Command.Key + _reportGuidKey, strGuidRDF);
            }
            settings.SetInt32(_extarctOrderKeyCircle, _extractTypeback);
            settings.SetInt32(_extarctOrderKeyRectangle, _extractTypefore);
            settings.SetInt32(_extarctOrderKeySphere, _extractTypeSurface);
            _targetControl.SaveSettings(settings);
        }

        /// <summary>
        /// Refills the combo with definitions of this report type whose active layout file exists
        /// on disk. It then tries to select the command's own definition; if that fails, the first
        /// item is selected when any exist.
        /// </summary>
        internal void SetReportRDFOption()
        {
            _reportComboBox.Items.Clear();
            var reports = Brimeto.Vce.ReportEngine.ReportManager.GetReportDefinitions(_project);
            // GetReportDefinitions may return null; the null-conditional keeps reports null and
            // the next check returns with an empty combo.
            reports = reports?.Where(rep => rep.ReportGuid == _reportGuid).ToList();
            if (reports == null || reports.Count == 0)
                return;
            foreach (var report in reports)
            {
                // Definitions whose layout file is missing are left out of the combo.
                if (!File.Exists(report.ActiveLayoutFile))
                    continue;
                _reportComboBox.Items.Add(report);
            }
            var command = Command as AccuracyVerificationTestReportCmd;
            var report2 = command?.ReportDefinition ?? reports.FirstOrDefault(rep =>rep.ReportDefinitionGuid == _reportGuid);
            if (SelectCondition(report2?.ReportDefinitionGuid))
                return;
            if (_reportComboBox.Items.Count > 0)
                _reportComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// One grid row: the picture slot key, the image file path, the slot caption shown as Type,
        /// and the file name shown as Name.
        /// </summary>
        private class PictureInfo
        {
            public PictureInfo(string key, string path, string type)
            {
                Key = key;
                Name = System.IO.Path.GetFileName(path);
                Type = type;
                Path = path;
            }
            public string Key { get; set; }
            public string Name { get; set; }
            public string Type { get; set; }
            public string Path { get; set; }
        }

        /// <summary>
        /// Another command becoming top would leave the extraction dialog working for a command
        /// that is no longer active, so it is closed.
        /// </summary>
        private void MyOnTopCommandChanged()
        {
            if (_targetExtraction != null)
                StopExtrcation();
        }

        /// <summary>
        /// Cancels collapsing for every group that does not show an expansion indicator; all three
        /// designer groups set it to False, so none can be collapsed.
        /// </summary>
        private void ExplorerBar_GroupCollapsing(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableGroupEventArgs e)
        {
            if (e.Group.Settings.ShowExpansionIndicator != Infragistics.Win.DefaultableBoolean.True)
                e.Cancel = true;
        }

        /// <summary>
        /// Both buttons are disabled while the report is built so a second click cannot start
        /// another build, and re-enabled afterwards whatever the outcome.
        /// </summary>
        private void Apply_Click(object sender, EventArgs e)
        {
            StopExtrcation();
            _applyButton.Enabled = false;
            Ok.Enabled = false;
            UpdateControleEnableState();
            _applyButton.Enabled = true;
            Ok.Enabled = true;
        }

        /// <summary>
        /// Same as Apply, but closes the command only when the report was actually laid out; on
        /// validation failure the panel stays open.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            StopExtrcation();
            _applyButton.Enabled = false;
            Ok.Enabled = false;
            if (UpdateControleEnableState())
                this.CloseCommand();
            _applyButton.Enabled = true;
            Ok.Enabled = true;
        }

        /// <summary>
        /// The extraction dialog is closed first so it does not outlive the command.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            StopExtrcation();
            this.CloseCommand();
        }

        //----------------------------------------------
        // event settings group

        private void InsertFile_Click(object sender, EventArgs e)
        {
            // The picture slot chosen in the combo; without one the error is shown on the combo
            // and nothing is added.
            var selectedPictureInfo = _pictureFileList.SelectedItem as AccuracyVerificationTestReportBase.PictureInfomation;
            if (selectedPictureInfo == null)
            {
                _statusProvider.SetError(_pictureFileList, StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_ImageFileFilter);
                return;
            }
            var file = _imageFileSelect.Text;
            if (GetImageFileIsValid(file))
            {
                // Each slot holds at most one image: an existing row with the same key is replaced
                // after the user confirms, and answering No keeps the old row.
                var item2 = _items.FirstOrDefault(picture => string.Equals(picture.Key, selectedPictureInfo.Key));
                if (item2 != null)
                {
                    var result = VceMessageBox.ShowQuestionYesNo(this, StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_ConfirmDuplicate, StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_ConfirmDuplicateTitle);
                    if (result == WinForm::DialogResult.No)
                        return;
                    _items.Remove(item2);
                }
                _items.Add(new PictureInfo(selectedPictureInfo.Key, file, selectedPictureInfo.Caption));
                // Clearing the path raises TextChanged; the flag keeps that from showing a "select
                // image" error on the empty box.
                _onShowing = true;
                _imageFileSelect.ResetText();
                _onShowing = false;
            }
            else
            {
                _statusProvider.SetError(_imageFileSelect, StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_InvalidImageFile);
            }
        }

        /// <summary>
        /// Draws the 1-based row number into row header cells only (column index -1, row index 0 or
        /// more), e.g. row index 0 shows "1". The bounds are shrunk by 2 pixels on every side
        /// before centering the text, and Handled stops default painting.
        /// </summary>
        private void DataGrid_CellPainting(object sender, WinForm::DataGridViewCellPaintingEventArgs e)
        {
            if (e.ColumnIndex >= 0 || e.RowIndex < 0)
                return;
            e.Paint(e.ClipBounds, WinForm::DataGridViewPaintParts.None);
            Rectangle layoutSize = e.CellBounds;
            layoutSize.Inflate(-2, -2);
            var graphics = e.Graphics;
            var value = e.RowIndex + 1;
            WinForm::TextRenderer.DrawText(graphics, value.ToString(), e.CellStyle.Font, layoutSize, e.CellStyle.ForeColor, WinForm::TextFormatFlags.HorizontalCenter);
            e.Handled = true;
        }

        /// <summary>
        /// A click in the delete column removes that row; header clicks and indices past the end of
        /// the list are ignored.
        /// </summary>
        private void DataGridList_OnCellClick(object sender, WinForm::DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            if (e.RowIndex >= _items.Count ||
                e.ColumnIndex != _deleteButton.DisplayIndex)
                return;
            _items.RemoveAt(e.RowIndex);
        }

        /// <summary>
        /// Shows or clears the file error as the path changes, except while the panel itself
        /// changes the text.
        /// </summary>
        private void PictureSelect_OnTextChanged(object sender, EventArgs e)
        {
            if (_onShowing)
                return;
            // Concatenating with the empty string turns a null Text into "", so validation always
            // gets a string.
            var text = string.Empty + _imageFileSelect.Text;
            if (GetImageFileIsValid(text) == false)
                _statusProvider.SetError(_imageFileSelect, StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_SelectImageFile);
            else
                _statusProvider.SetError(_imageFileSelect, string.Empty);
        }
        //----------------------------------------------

        protected override void LoadHighlightBag(ref OverlayBag bag, ViewWindowBase viewWindowBase, uint viewContainerSerialNumber)
        {
            // Width used for the markers, computed from the line-thickness option below.
            double num;
            System.Drawing.Color highlightColor;

            // Nothing is drawn unless the target control has at least one 3D highlight point or
            // the extraction dialog holds a 3D coordinate.
            if ((_targetControl == null || !_targetControl.HighlightPoints.Any(x => x.Is3D)) && (_targetExtraction == null || _targetExtraction.ExtractedCoordinate.Is3D == false))
                return;

            // Markers are added only for views whose container is the world view.
            if (!(ViewHelper.GetContainerForView(viewWindowBase) is Brimeto.Vce.Core.Components.WorldView))
                return;

            base.LoadHighlightBag(ref bag, viewWindowBase, viewContainerSerialNumber);

            highlightColor = HighlightColor;
            var integerColor = highlightColor.ToArgb();
            // Scaled width with a floor of 1.5, e.g. scale 2 gives 3.0 while scale 0.5 gives 0.75
            // and is raised to 1.5.
            num = Brimeto.Vce.UI.Options.EnvironmentGeneral.LineThicknessScale * HighLightWidth;
            if (num < 1.5)
                num = 1.5;

            // Points without a Z value are skipped because the markers are placed in 3D.
            foreach (var targetPoint in _targetControl.HighlightPoints.Where(x => x.Is3D))
            {
                bag.AddMarker(targetPoint, GraphicMarkerTypes.PlusCircle, integerColor, string.Empty, integerColor, ExtractZLength, num);
            }

            // The dialog's last extracted coordinate gets the same marker style as the control's
            // points.
            if (_targetExtraction != null && _targetExtraction.ExtractedCoordinate.Is3D)
                bag.AddMarker(_targetExtraction.ExtractedCoordinate, GraphicMarkerTypes.PlusCircle, integerColor, string.Empty, integerColor, ExtractZLength, num);

        }

        /// <summary>
        /// Callback for the target control: true shows highlights, false hides them.
        /// </summary>
        private void OnShowHightLightChanged(bool show)
        {
            if (show)
                UpdateHighlight();
            else
                StopShowHighlights();
        }

        /// <summary>
        /// Highlights are shown only while this command is top, so a command stacked above keeps
        /// its own display.
        /// </summary>
        private void UpdateHighlight()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
                base.ShowHighlights();
        }

        /// <summary>
        /// Hiding is likewise limited to when this command is top.
        /// </summary>
        private void StopShowHighlights()
        {
            if (BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(Command))
                base.HideHighlights();
        }

        /// <summary>
        /// A file counts as valid only if it exists and decodes as an image; any exception while
        /// opening or decoding yields false, as do null or empty names since File.Exists is false
        /// for them.
        /// </summary>
        private bool GetImageFileIsValid(string name)
        {
            try
            {
                if (File.Exists(name) == false)
                    return false;
                using (var stream = new FileStream(name, FileMode.Open, FileAccess.Read))
                {
                    using (var target = System.Drawing.Image.FromStream(stream))
                    {
                        return true;
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Returns the control's ValidateInput(true) unchanged; UpdateControleEnableState stops
        /// without building a report when this returns true.
        /// </summary>
        private bool IsInputInvalid()
        {
            return _targetControl.ValidateInput(true);
        }

        /// <summary>
        /// Builds and lays out a report from the panel's inputs and returns true only when the
        /// layout-create command ran. A null report or a false from the control's SetDataToReport
        /// ends it with false.
        /// </summary>
        private bool UpdateControleEnableState()
        {
            if (IsInputInvalid())
            {
                return false;
            }
            if (_reportComboBox.SelectedItem as ReportDefinition == null)
                _statusProvider.SetError(_reportComboBox, StrongTypedStringTable.AccuracyVerificationTestReportCmdUI_SelectRDF);

            // A fresh report is created from the selected definition, separate from the one used
            // in MyInitializeComponent.
            var report = Brimeto.Vce.ReportEngine.ReportManager.CreateReport(_reportComboBox.SelectedItem as ReportDefinition, _project) as AccuracyVerificationTestReportBase;
            if (report == null)
                return false;

            report.DeviceMaker = _measurementMaker.Text;
            DateTime? result;
            // SurveyDate is assigned only when the picker holds a date, so an empty picker leaves
            // the report's own value.
            if (_surveyDate.NullableDateTime.HasValue == false)
                result = null;
            else
            {
                result = _surveyDate.NullableDateTime;
            }
            report.DeviceName = _deviceName.Text;
            if (result != null) report.SurveyDate = result.Value;
            var world = _project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.World) as Brimeto.Vce.Core.Components.WorldView;
            try
            {
                // Begin and end marks bracket everything so the work is grouped as one command in
                // the transaction manager; the end mark is added in finally even on an early
                // return or exception.
                _project.TransactionManager.AddBeginMark(CommandGranularity.Command, Command.Caption);
                var trans = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.TransactionManager;
                using (new PostWaitCursor())
                {
                    using (var method = new Brimeto.Vce.Core.TransactMethodCall((Brimeto.Vce.Interfaces.Core.ITransactionCollector)trans))
                    {
                        try
                        {
                            // Graphics caching is paused during the changes and resumed in the
                            // inner finally on every exit path.
                            world.PauseGraphicsCache(true);
                            if (_targetControl.SetDataToReport(report) == false)
                                return false;
                            if (_items.Any())
                                SetReportPicture(report);

                            // Commit and saving of settings follow only a completed layout-create
                            // call, so a failed fill saves nothing.
                            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(Brimeto.Vce.Core.Commands.Construction.LayoutCreateCmd.CommandKey, false, report);
                            method.Commit();
                            SaveDefaultMaker();
                        }
                        finally
                        {
                            world.PauseGraphicsCache(false);
                        }
                    }
                }
            }
            finally
            {
                _project.TransactionManager.AddEndMark(CommandGranularity.Command);
            }
            return true;
        }

        /// <summary>
        /// Copies image paths onto the report's picture slots by matching keys; grid rows without a
        /// matching slot are ignored.
        /// </summary>
        private void SetReportPicture(AccuracyVerificationTestReportBase report)
        {
            var infoList = report.PictureInfomations;
            foreach (var picture in _items)
            {
                var target = infoList.FirstOrDefault(info => string.Equals(info.Key, picture.Key));
                if (target != null)
                    target.Path = picture.Path;
            }
        }

        /// <summary>
        /// Opens the non-modal extraction dialog for one coordinate editor, closing any previous
        /// dialog first. Each extraction writes the point into the editor and moves the chosen
        /// shape to rank 0, raising the other two by one but not past 2.
        /// </summary>
        private void ShowExtactDialog(CoordinateEdit target)
        {
            if (_targetExtraction != null)
                StopExtrcation();
            var csd = ((ISpacialContainer)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.GetMemberContainer(MandatoryContainers.World)).CoordinateSystemDefinition;
            var project = BrimetoOffice.TheOffice.CurrentProject?.VceCoreProject;
            // Worked case: with ranks circle 0, sphere 1, surface 2, choosing TapeSurface gives
            // surface 0, circle 1, sphere 2. If the three ranks are 0, 1 and 2 in some order,
            // every choice keeps them so; choosing the shape already at 0 changes nothing.
            _targetExtraction = new TargetExtractionDialog(_project, (point, mode) =>
            {
                target.SetCoordinate(point, project, csd);
                switch (mode)
                {
                    case ExtractType.TargetCircle:
                        if (_extractTypeback != 0)
                        {
                            _extractTypeback = 0;
                            if (_extractTypefore < 2)
                                _extractTypefore = _extractTypefore + 1;
                            if (_extractTypeSurface < 2)
                                _extractTypeSurface = _extractTypeSurface + 1;
                        }
                        break;
                    case ExtractType.TargetSphere1:
                        if (_extractTypefore != 0)
                        {
                            _extractTypefore = 0;
                            if (_extractTypeback < 2)
                                _extractTypeback = _extractTypeback + 1;
                            if (_extractTypeSurface < 2)
                                _extractTypeSurface = _extractTypeSurface + 1;
                        }
                        break;
                    case ExtractType.TapeSurface:
                        if (_extractTypeSurface != 0)
                        {
                            _extractTypeSurface = 0;
                            if (_extractTypeback < 2)
                                _extractTypeback = _extractTypeback + 1;
                            if (_extractTypefore < 2)
                                _extractTypefore = _extractTypefore + 1;
                        }
                        break;
                }
            });
            // The dialog starts with the shape ranked 0; if no rank is 0, the enum's default value
            // is used.
            _targetExtraction.DefaultExtractType = _extractTypeback == 0
            ? ExtractType.TargetCircle
            : _extractTypefore == 0
                ? ExtractType.TargetSphere1
                : _extractTypeSurface == 0
                    ? ExtractType.TapeSurface
                    : default(ExtractType);
            _targetExtraction.ShowHighlight = UpdateHighlight;
            _targetExtraction.Show(BrimetoOffice.TheOffice.MainWindow);
            // The handler is attached after Show; it clears the field when the user closes the
            // dialog.
            _targetExtraction.FormClosing += OnFormClosing;
        }

        /// <summary>
        /// Finds, for each input point, a target in the point clouds near it and returns an array
        /// of the same length, holding Point3D.Undefined where the input was undefined, no cloud
        /// was selected, or extraction failed. Returns null when the scanning service or a view
        /// cannot be found.
        /// </summary>
        private IEnumerable<Point3D> ExtractTargetByCoordinate(IEnumerable<Point3D> target)
        {
            if (!((Brimeto.Vce.Core.IManageLifetimeScope)Brimeto.Vce.Core.Server.TheServer).TryResolveService<IScanningWorkflowsAdapter>(out var scanningService))
            {
                Brimeto.Vce.UI.Controls.VceMessageBox.ShowInformation(StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_CannotFindPointCloud);
                return null;
            }

            var pointCloudDatabase = scanningService.Provide(_project);
            var view = SelectEntityHelper.FindView();
            if (view == null)
            {
                Brimeto.Vce.UI.Controls.VceMessageBox.ShowInformation(StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Error_CannotFindPointCloud);
                return null;
            }

            // index starts at -1 and is pre-incremented, so each input point owns exactly one slot
            // in result.
            var result = new Point3D[target.Count()];
            var index = -1;

            var world = _project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.World) as Brimeto.Vce.Core.Components.WorldView;
            try
            {
                world.PauseGraphicsCache(true);
                // Turns the ranks into a try order, e.g. ranks circle 1, sphere 2, surface 0
                // produce TapeSurface, TargetCircle, TargetSphere1.
                var extractTypeOrder = new ExtractType[3];
                extractTypeOrder[_extractTypeback] = ExtractType.TargetCircle;
                extractTypeOrder[_extractTypefore] = ExtractType.TargetSphere1;
                extractTypeOrder[_extractTypeSurface] = ExtractType.TapeSurface;
                // Selection is cleared before the loop and after each point so one point's search
                // range does not add to the next.
                Brimeto.Vce.Core.GlobalSelection.Clear();

                foreach (var p in target)
                {
                    result[++index] = Point3D.Undefined;
                    if (!p.IsUndefined)
                    {
                        var extractor = new TargetCoordinateExtractor(_project);
                        var distance = extractor.DistanceToExtractPointCloseToExpectingCoordinate;

                        // Square search range of side 2 × distance around the point, corners
                        // clockwise from top-left, e.g. point (10, 20) with distance 0.5 gives
                        // (9.5, 20.5), (10.5, 20.5), (10.5, 19.5) and (9.5, 19.5).
                        var p1 = new Point3D(p.X - distance, p.Y + distance, ExtractZLength);
                        var p2 = new Point3D(p.X + distance, p.Y + distance, ExtractZLength);
                        var p3 = new Point3D(p.X + distance, p.Y - distance, ExtractZLength);
                        var p4 = new Point3D(p.X - distance, p.Y - distance, ExtractZLength);

                        SelectEntityHelper.SelectSearchRange(view, p1, p2, p3, p4);

                        // Point clouds caught by the range selection; if none, the slot stays
                        // Undefined.
                        var cloudIds = PointCloudFeatureHelper.GetSelectedCloudIds(_project, 0);

                        extractor.ExtractTypeOrder = extractTypeOrder;

                        if (!cloudIds.Any())
                            continue;

                        // Streams every point of each selected cloud into the extractor with its
                        // luminance.
                        Action<Brimeto.Vce.Interfaces.PointCloudIntegration.PointInfo> appendAction = (info) =>
                        {
                            var point3D = new Point3D(info.Coordinates.X, info.Coordinates.Y, info.Coordinates.Z);
                            extractor.AppendPoint(ref point3D, info.Luminance);
                        };

                        foreach (var cloudId in cloudIds)
                        {
                            pointCloudDatabase.Integration.GetPointInfos(cloudId, appendAction);
                        }

                        // An expected coordinate is given to the extractor only when the input
                        // point has a Z value.
                        if (p.Is3D)
                            extractor.ExpectingCoordinate = p;

                        if (extractor.ExtractCoordinate(out Point3D extractCenter))
                            result[index] = extractCenter;

                        Brimeto.Vce.Core.GlobalSelection.Clear();
                    }
                }
            }
            finally
            {
                world.PauseGraphicsCache(false);
            }
            return result;
        }

        /// <summary>
        /// _onShowing is raised while closing so OnFormClosing leaves the field alone, and the
        /// field is then cleared here.
        /// </summary>
        private void StopExtrcation()
        {
            if (_targetExtraction == null)
                return;
            _onShowing = true;
            _targetExtraction.Close();
            _targetExtraction = null;
            _onShowing = false;
        }

        /// <summary>
        /// When the user closes the dialog, the reference is dropped so later calls do not use a
        /// closed form.
        /// </summary>
        private void OnFormClosing(object sender, WinForm::FormClosingEventArgs e)
        {
            if (_onShowing)
                return;
            _targetExtraction = null;
        }

        /// <summary>
        /// Callback for the target control, routing its validation messages to this panel's status
        /// provider.
        /// </summary>
        private void SetControlErrorMessage(WinForm::Control control, string message)
        {
            _statusProvider.SetError(control, message);
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button _applyButton;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar _explorerBar;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl _explorerbarReport;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl _explorerbarTarget;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl _explorerbarPicture;
        private Brimeto.Vce.UI.Controls.StatusProvider _statusProvider;
        private System.Windows.Forms.ComboBox _reportComboBox;
        private GARTEBEX.UI.Commands.Controls.NullableDateTimePicker _surveyDate;
        private System.Windows.Forms.Label _surveyDateLabel;
        private System.Windows.Forms.Panel _panelTarget;
        private System.Windows.Forms.DataGridView _listResult;
        private System.Windows.Forms.Button _insertFileButton;
        private Brimeto.Vce.UI.Controls.BrowseFile _imageFileSelect;
        private System.Windows.Forms.ComboBox _pictureFileList;
        private System.Windows.Forms.Label _pictureFileLabel;
        private System.Windows.Forms.TextBox _deviceName;
        private System.Windows.Forms.Label _deviceNameLabel;
        private System.Windows.Forms.TextBox _measurementMaker;
        private System.Windows.Forms.Label _measurementMakerLabel;
        private System.Windows.Forms.DataGridViewTextBoxColumn _typeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn _nameColumn;
        private System.Windows.Forms.DataGridViewImageColumn _deleteButton;

        /// <summary>
        /// Designer layout: three explorer-bar groups for report, target and pictures, a grid whose
        /// Type and Name columns bind to PictureInfo plus an image column used as the delete
        /// button, and the wiring of all button, grid and text-change handlers. The target group's
        /// container is later resized in MyInitializeComponent.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccuracyVerificationTestReportCmdUI));
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup reportGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup targetGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup pictureGroup = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            this._explorerbarReport = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this._reportComboBox = new System.Windows.Forms.ComboBox();
            this._explorerbarTarget = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this._deviceName = new System.Windows.Forms.TextBox();
            this._deviceNameLabel = new System.Windows.Forms.Label();
            this._measurementMaker = new System.Windows.Forms.TextBox();
            this._measurementMakerLabel = new System.Windows.Forms.Label();
            this._panelTarget = new System.Windows.Forms.Panel();
            this._surveyDateLabel = new System.Windows.Forms.Label();
            this._surveyDate = new GARTEBEX.UI.Commands.Controls.NullableDateTimePicker();
            this._explorerbarPicture = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this._pictureFileList = new System.Windows.Forms.ComboBox();
            this._pictureFileLabel = new System.Windows.Forms.Label();
            this._listResult = new System.Windows.Forms.DataGridView();
            this._insertFileButton = new System.Windows.Forms.Button();
            this._imageFileSelect = new Brimeto.Vce.UI.Controls.BrowseFile();
            this._statusProvider = new Brimeto.Vce.UI.Controls.StatusProvider(this.components);
            this._applyButton = new System.Windows.Forms.Button();
            this._explorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this._typeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this._deleteButton = new System.Windows.Forms.DataGridViewImageColumn();
            this.ButtonPanel.SuspendLayout();
            this._explorerbarReport.SuspendLayout();
            this._explorerbarTarget.SuspendLayout();
            this._explorerbarPicture.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._explorerBar)).BeginInit();
            this._explorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ButtonPanel
            // 
            this.ButtonPanel.Controls.Add(this._applyButton);
            resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
            this.ButtonPanel.Controls.SetChildIndex(this.Ok, 0);
            this.ButtonPanel.Controls.SetChildIndex(this.Cancel, 0);
            this.ButtonPanel.Controls.SetChildIndex(this._applyButton, 0);
            // 
            // Cancel
            // 
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Ok
            // 
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // _explorerbarReport
            // 
            this._explorerbarReport.Controls.Add(this._reportComboBox);
            resources.ApplyResources(this._explorerbarReport, "_explorerbarReport");
            this._explorerbarReport.Name = "_explorerbarReport";
            // 
            // _reportComboBox
            // 
            resources.ApplyResources(this._reportComboBox, "_reportComboBox");
            this._reportComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._reportComboBox.FormattingEnabled = true;
            this._reportComboBox.Name = "_reportComboBox";
            // 
            // _explorerbarTarget
            // 
            this._explorerbarTarget.Controls.Add(this._deviceName);
            this._explorerbarTarget.Controls.Add(this._deviceNameLabel);
            this._explorerbarTarget.Controls.Add(this._measurementMaker);
            this._explorerbarTarget.Controls.Add(this._measurementMakerLabel);
            this._explorerbarTarget.Controls.Add(this._panelTarget);
            this._explorerbarTarget.Controls.Add(this._surveyDateLabel);
            this._explorerbarTarget.Controls.Add(this._surveyDate);
            resources.ApplyResources(this._explorerbarTarget, "_explorerbarTarget");
            this._explorerbarTarget.Name = "_explorerbarTarget";
            // 
            // _deviceName
            // 
            resources.ApplyResources(this._deviceName, "_deviceName");
            this._deviceName.BackColor = System.Drawing.Color.White;
            this._deviceName.Name = "_deviceName";
            // 
            // _deviceNameLabel
            // 
            resources.ApplyResources(this._deviceNameLabel, "_deviceNameLabel");
            this._deviceNameLabel.BackColor = System.Drawing.Color.Transparent;
            this._deviceNameLabel.Name = "_deviceNameLabel";
            // 
            // _measurementMaker
            // 
            resources.ApplyResources(this._measurementMaker, "_measurementMaker");
            this._measurementMaker.BackColor = System.Drawing.Color.White;
            this._measurementMaker.Name = "_measurementMaker";
            // 
            // _measurementMakerLabel
            // 
            resources.ApplyResources(this._measurementMakerLabel, "_measurementMakerLabel");
            this._measurementMakerLabel.BackColor = System.Drawing.Color.Transparent;
            this._measurementMakerLabel.Name = "_measurementMakerLabel";
            // 
            // _panelTarget
            // 
            resources.ApplyResources(this._panelTarget, "_panelTarget");
            this._panelTarget.BackColor = System.Drawing.Color.Transparent;
            this._panelTarget.Name = "_panelTarget";
            // 
            // _surveyDateLabel
            // 
            resources.ApplyResources(this._surveyDateLabel, "_surveyDateLabel");
            this._surveyDateLabel.BackColor = System.Drawing.Color.Transparent;
            this._surveyDateLabel.Name = "_surveyDateLabel";
            // 
            // _surveyDate
            // 
            resources.ApplyResources(this._surveyDate, "_surveyDate");
            this._surveyDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this._surveyDate.Name = "_surveyDate";
            // 
            // _explorerbarPicture
            // 
            this._explorerbarPicture.Controls.Add(this._pictureFileList);
            this._explorerbarPicture.Controls.Add(this._pictureFileLabel);
            this._explorerbarPicture.Controls.Add(this._listResult);
            this._explorerbarPicture.Controls.Add(this._insertFileButton);
            this._explorerbarPicture.Controls.Add(this._imageFileSelect);
            resources.ApplyResources(this._explorerbarPicture, "_explorerbarPicture");
            this._explorerbarPicture.Name = "_explorerbarPicture";
            // 
            // _pictureFileList
            // 
            resources.ApplyResources(this._pictureFileList, "_pictureFileList");
            this._pictureFileList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._pictureFileList.FormattingEnabled = true;
            this._pictureFileList.Name = "_pictureFileList";
            // 
            // _pictureFileLabel
            // 
            resources.ApplyResources(this._pictureFileLabel, "_pictureFileLabel");
            this._pictureFileLabel.BackColor = System.Drawing.Color.Transparent;
            this._pictureFileLabel.Name = "_pictureFileLabel";
            // 
            // _listResult
            // 
            this._listResult.AllowDrop = true;
            this._listResult.AllowUserToAddRows = false;
            this._listResult.AllowUserToDeleteRows = false;
            this._listResult.AllowUserToResizeColumns = false;
            this._listResult.AllowUserToResizeRows = false;
            resources.ApplyResources(this._listResult, "_listResult");
            this._listResult.BackgroundColor = System.Drawing.Color.White;
            this._listResult.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this._listResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this._typeColumn,
            this._nameColumn,
            this._deleteButton});
            this._listResult.Name = "_listResult";
            this._listResult.RowTemplate.Height = 24;
            this._listResult.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridList_OnCellClick);
            this._listResult.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DataGrid_CellPainting);
            // 
            // _insertFileButton
            // 
            resources.ApplyResources(this._insertFileButton, "_insertFileButton");
            this._insertFileButton.Name = "_insertFileButton";
            this._insertFileButton.UseVisualStyleBackColor = true;
            this._insertFileButton.Click += new System.EventHandler(this.InsertFile_Click);
            // 
            // _imageFileSelect
            // 
            resources.ApplyResources(this._imageFileSelect, "_imageFileSelect");
            this._imageFileSelect.BackColor = System.Drawing.Color.Transparent;
            this._imageFileSelect.Name = "_imageFileSelect";
            this._imageFileSelect.StatusProvider = null;
            this._imageFileSelect.TextChanged += new System.EventHandler(this.PictureSelect_OnTextChanged);
            // 
            // _applyButton
            // 
            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.Name = "_applyButton";
            this._applyButton.UseVisualStyleBackColor = true;
            this._applyButton.Click += new System.EventHandler(this.Apply_Click);
            // 
            // _explorerBar
            // 
            this._explorerBar.AcceptsFocus = Infragistics.Win.DefaultableBoolean.False;
            this._explorerBar.AnimationEnabled = false;
            this._explorerBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._explorerBar.Controls.Add(this._explorerbarTarget);
            this._explorerBar.Controls.Add(this._explorerbarReport);
            this._explorerBar.Controls.Add(this._explorerbarPicture);
            resources.ApplyResources(this._explorerBar, "_explorerBar");
            reportGroup.Container = this._explorerbarReport;
            reportGroup.Key = "Report";
            reportGroup.Settings.ContainerHeight = 30;
            reportGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.False;
            reportGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            reportGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(reportGroup, "reportGroup");
            reportGroup.ForceApplyResources = "";
            targetGroup.Container = this._explorerbarTarget;
            targetGroup.Key = "Target";
            targetGroup.Settings.ContainerHeight = 210;
            targetGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            targetGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            targetGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(targetGroup, "targetGroup");
            targetGroup.ForceApplyResources = "";
            pictureGroup.Container = this._explorerbarPicture;
            pictureGroup.Key = "Picture";
            pictureGroup.Settings.ContainerHeight = 200;
            pictureGroup.Settings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            pictureGroup.Settings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            pictureGroup.Settings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            resources.ApplyResources(pictureGroup, "pictureGroup");
            pictureGroup.ForceApplyResources = "";
            this._explorerBar.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            reportGroup,
            targetGroup,
            pictureGroup});
            this._explorerBar.GroupSettings.ItemAreaInnerMargins.Bottom = 0;
            this._explorerBar.GroupSettings.ItemAreaInnerMargins.Left = 0;
            this._explorerBar.GroupSettings.ItemAreaInnerMargins.Right = 0;
            this._explorerBar.GroupSettings.ItemAreaInnerMargins.Top = 0;
            this._explorerBar.GroupSettings.ItemAreaOuterMargins.Bottom = 0;
            this._explorerBar.GroupSettings.ItemAreaOuterMargins.Left = 0;
            this._explorerBar.GroupSettings.ItemAreaOuterMargins.Right = 0;
            this._explorerBar.GroupSettings.ItemAreaOuterMargins.Top = 0;
            this._explorerBar.GroupSpacing = 4;
            this._explorerBar.Margins.Bottom = 4;
            this._explorerBar.Margins.Left = 4;
            this._explorerBar.Margins.Right = 4;
            this._explorerBar.Margins.Top = 4;
            this._explorerBar.Name = "_explorerBar";
            this._explorerBar.SettingsKey = "AccuracyVerificationTestReportCmdUI._explorerBar";
            this._explorerBar.ShowDefaultContextMenu = false;
            this._explorerBar.TabStop = false;
            this._explorerBar.UseLargeGroupHeaderImages = Infragistics.Win.DefaultableBoolean.False;
            this._explorerBar.GroupCollapsing += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsingEventHandler(this.ExplorerBar_GroupCollapsing);
            // 
            // _typeColumn
            // 
            this._typeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._typeColumn.DataPropertyName = "Type";
            this._typeColumn.FillWeight = 50F;
            resources.ApplyResources(this._typeColumn, "_typeColumn");
            this._typeColumn.Name = "_typeColumn";
            this._typeColumn.ReadOnly = true;
            // 
            // _nameColumn
            // 
            this._nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this._nameColumn.DataPropertyName = "Name";
            this._nameColumn.FillWeight = 50F;
            resources.ApplyResources(this._nameColumn, "_nameColumn");
            this._nameColumn.Name = "_nameColumn";
            this._nameColumn.ReadOnly = true;
            // 
            // _deleteButton
            // 
            this._deleteButton.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            resources.ApplyResources(this._deleteButton, "_deleteButton");
            this._deleteButton.Image = GARTEBEX.UI.Commands.Properties.Resources.Delete;
            this._deleteButton.Name = "_deleteButton";
            this._deleteButton.ReadOnly = true;
            // 
            // AccuracyVerificationTestReportCmdUI
            // 
            this.AcceptButton = this.Ok;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.Cancel;
            this.Controls.Add(this._explorerBar);
            this.Name = "AccuracyVerificationTestReportCmdUI";
            this.Controls.SetChildIndex(this.ButtonPanel, 0);
            this.Controls.SetChildIndex(this._explorerBar, 0);
            this.ButtonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._explorerBar)).EndInit();
            this._explorerBar.ResumeLayout(false);
            this._explorerbarReport.ResumeLayout(false);
            this._explorerbarTarget.ResumeLayout(false);
            this._explorerbarTarget.PerformLayout();
            this._explorerbarPicture.ResumeLayout(false);
            this._explorerbarPicture.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._listResult)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
