/*
 * Drives a dialog that turns a chosen image station and a rectangle on a projection plane into an
 * orthorectified image. The station picker and the plane definition control feed a shared state:
 * the station's averaged lens position sets the default rectangle on the plane, and that rectangle
 * steers the active station view. Model edits, deletions, picker changes and rectangle changes all
 * end by refreshing the world view's transient graphics. On Ok, validated input is turned into a
 * corner set and a pixel size, and the image is created and imported. OnLoad wires the events and
 * Dispose releases them together with the rectify engine.
 */
namespace Brimeto.Vce.UI.ScanningCommands;

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.TemporaryGraphics;
using Brimeto.Vce.Data.ProjectionPlanes;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.GE.TemporaryGraphics;
using Brimeto.Vce.Interfaces.MobileMapping;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.ParallelComputer;
using Brimeto.Vce.UI.BaseCommands.ProjectionPlanes;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Utils;
using Brimeto.Vis.Tools;
using WorldViewTransientGraphics = Brimeto.Vce.Interfaces.GE.PrimitiveProviders.WorldViewTransientGraphics;
using DirectRefresh = Brimeto.Vce.Interfaces.GE.PrimitiveProviders.DirectRefresh;

[Brimeto.Vce.UI.UIManager.Command(KeyRoot = "OrthorectifiedImage", Key = "Cmd", CanHaveKeyboardShortcut = false, ExclusiveProjectType = nameof(Brimeto.Vce.Core.Data.FieldBook))]
[System.Runtime.InteropServices.Guid("09B207F6-1873-47AB-BBE2-BF7A2B0EE4CF")]
public partial class OrthorectifiedImageCmdUI : Brimeto.Vce.UI.BaseCommands.CommandUI
{
    /// <summary>
    /// Null when the command passed to the constructor is not an OrthorectifiedImageCmd, and OnLoad
    /// then throws.
    /// </summary>
    private OrthorectifiedImageCmd orthorectifiedImageCmd;

    /// <summary>
    /// Created in the constructor from the default factory, checked in OnLoad for
    /// orthorectification support, and disposed in Dispose if it implements IDisposable.
    /// </summary>
    private IImageRectifyEngine imageRectifyEngine;

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;

    private System.Windows.Forms.Label labelStation;

    private Brimeto.Vce.UI.Controls.ComboBoxEntityPicker comboBoxStations;

    /// <summary>
    /// Owns the plane choice, the selection rectangle, the resolution and the image name that
    /// Generate reads.
    /// </summary>
    private PlaneProjectionDefinition planeProjectionDefinition;

    private StatusProvider statusProvider;

    private System.ComponentModel.IContainer components;

    private Microsoft.Extensions.Logging.ILoggerFactory loggerFactory;

    /// <summary>
    /// Static, so a change through DEFAULT_IMAGE_FORMAT applies to every instance and to the
    /// derived transparent colour.
    /// </summary>
    private static System.Drawing.Imaging.ImageFormat defaultImageFormat = System.Drawing.Imaging.ImageFormat.Png;

    /// <summary>Gets the default image format.</summary>
    /// <value>The default image format.</value>
    public static System.Drawing.Imaging.ImageFormat DEFAULT_IMAGE_FORMAT
    {
        get
        {
            return defaultImageFormat;
        }

        set
        {
            defaultImageFormat = value;
        }
    }

    /// <summary>Gets the color of the default transparent.</summary>
    /// <value>The color of the default transparent.</value>
    public static System.Drawing.Color DEFAULT_COLOR_TRANSPARENT
    {
        get
        {
            // Recomputed on each read, so it always follows the current DEFAULT_IMAGE_FORMAT; with
            // the Png default this yields Color.Transparent.
            return GetDefaultColorTransparent(DEFAULT_IMAGE_FORMAT);
        }
    }

    /// <summary>Gets the default color transparent.</summary>
    /// <returns>color</returns>
    public static System.Drawing.Color GetDefaultColorTransparent(System.Drawing.Imaging.ImageFormat imageFormat)
    {
        // Formats in this first group get an opaque black background.
        if (object.Equals(imageFormat, System.Drawing.Imaging.ImageFormat.MemoryBmp) || object.Equals(imageFormat, System.Drawing.Imaging.ImageFormat.Bmp) || object.Equals(imageFormat, System.Drawing.Imaging.ImageFormat.Jpeg)
            || object.Equals(imageFormat, System.Drawing.Imaging.ImageFormat.Exif))
        {
            return System.Drawing.Color.Black;
        }

        // Formats in this group get Color.Transparent; the first group is tested first, so a
        // format is never in both.
        if (object.Equals(imageFormat, System.Drawing.Imaging.ImageFormat.Emf) || object.Equals(imageFormat, System.Drawing.Imaging.ImageFormat.Wmf) || object.Equals(imageFormat, System.Drawing.Imaging.ImageFormat.Png)
            || object.Equals(imageFormat, System.Drawing.Imaging.ImageFormat.Gif) || object.Equals(imageFormat, System.Drawing.Imaging.ImageFormat.Tiff) || object.Equals(imageFormat, System.Drawing.Imaging.ImageFormat.Icon))
        {
            return System.Drawing.Color.Transparent;
        }

        // Any other format, including null, gets Color.Empty.
        return System.Drawing.Color.Empty;
    }

    public static Brimeto.Vce.Core.Components.Project Project
    {
        get
        {
            var office = Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice;

            // Returns null when there is no office or no open project, so callers must allow for a
            // null project.
            if (office == null)
            {
                return null;
            }

            UIProject project = office.CurrentProject;

            if (project == null)
            {
                return null;
            }

            return project.VceCoreProject;
        }
    }

    /// <summary>
    /// Designer-style layout: the label sits in row 0, the station picker in row 1 and the plane
    /// definition in row 2; the Ok and Cancel click handlers are wired only here, and HostCommand
    /// stays null until OnLoad sets it.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Brimeto.Vce.UI.ScanningCommands.OrthorectifiedImageCmdUI));
        this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
        this.labelStation = new System.Windows.Forms.Label();
        this.planeProjectionDefinition = new PlaneProjectionDefinition();
        this.comboBoxStations = new Brimeto.Vce.UI.Controls.ComboBoxEntityPicker();
        this.statusProvider = new StatusProvider(this.components);
        this.ButtonPanel.SuspendLayout();
        this.tableLayoutPanel.SuspendLayout();
        this.SuspendLayout();
        //
        // ButtonPanel
        //
        resources.ApplyResources(this.ButtonPanel, "ButtonPanel");
        //
        // Cancel
        //
        resources.ApplyResources(this.Cancel, "Cancel");
        this.Cancel.Click += this.Cancel_Click;
        //
        // Ok
        //
        resources.ApplyResources(this.Ok, "Ok");
        this.Ok.Click += this.Ok_Click;
        //
        // tableLayoutPanel
        //
        resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
        this.tableLayoutPanel.BackColor = System.Drawing.Color.Transparent;
        this.tableLayoutPanel.Controls.Add(this.labelStation, 0, 0);
        this.tableLayoutPanel.Controls.Add(this.planeProjectionDefinition, 0, 2);
        this.tableLayoutPanel.Controls.Add(this.comboBoxStations, 0, 1);
        this.tableLayoutPanel.Name = "tableLayoutPanel";
        //
        // labelStation
        //
        resources.ApplyResources(this.labelStation, "labelStation");
        this.labelStation.Name = "labelStation";
        //
        // planeDefinition
        //
        resources.ApplyResources(this.planeProjectionDefinition, "planeDefinition");
        this.planeProjectionDefinition.HostCommand = null;
        this.planeProjectionDefinition.Name = "planeDefinition";
        this.planeProjectionDefinition.TransientGraphics = true;
        //
        // comboBoxStations
        //
        this.comboBoxStations.BackColor = System.Drawing.Color.Transparent;
        this.comboBoxStations.CustomNewEntityText = null;
        this.comboBoxStations.CustomNoEntityText = string.Empty;
        resources.ApplyResources(this.comboBoxStations, "comboBoxStations");
        this.comboBoxStations.Name = "comboBoxStations";
        this.comboBoxStations.UseSelectionEngine = true;
        //
        // OrthorectifiedImageCmdUI
        //
        resources.ApplyResources(this, "$this");
        this.Controls.Add(this.tableLayoutPanel);
        this.Name = "OrthorectifiedImageCmdUI";
        this.Controls.SetChildIndex(this.ButtonPanel, 0);
        this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
        this.ButtonPanel.ResumeLayout(false);
        this.tableLayoutPanel.ResumeLayout(false);
        this.tableLayoutPanel.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    /// <summary>
    /// Starts true and is recomputed on every top-command change of the command host.
    /// </summary>
    public bool IsTopCommand { get; private set; }

    /// <summary>
    /// Saved and restored around the temporary forced refresh in
    /// planeProjectionDefinition_SelectedPlaneChanged.
    /// </summary>
    public bool TransientGraphics { get; set; }

    public RDImageStation SelectedStation
    {
        get { return this.comboBoxStations.SelectedEntity() as RDImageStation; }
    }

    public Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle SelectionRectangle
    {
        get { return this.planeProjectionDefinition.SelectionRectangle; }
    }

    public Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle SelectionRectangleFitResolution
    {
        get { return this.planeProjectionDefinition.SelectionRectangleFitResolution; }
    }

    public OrthorectifiedImageCmdUI(Microsoft.Extensions.Logging.ILoggerFactory loggerFactory, Brimeto.Vce.UI.Interfaces.ICommand cmd)
        : base(cmd)
    {
        this.IsTopCommand = true;
        this.TransientGraphics = true;
        this.loggerFactory = loggerFactory;
        this.InitializeComponent();
        // The engine is built before OnLoad, so its support check there can disable Ok before the
        // user acts.
        this.imageRectifyEngine = new DefaultImageRectifyEngineFactory().CreateEngine(new ImageRectifySetting());
        this.orthorectifiedImageCmd = cmd as OrthorectifiedImageCmd;
    }

    protected override void OnLoad(System.EventArgs e)
    {
        base.OnLoad(e);

        // In the designer no command or office exists, so all runtime wiring is skipped.
        if (this.DesignMode == true)
        {
            return;
        }

        if (this.orthorectifiedImageCmd == null)
        {
            throw new System.ArgumentException(BrimetoRes.OrthorectifiedImageCmd_Load_Resources_Missing);
        }

        // HostCommand must be set before the first change handlers run, because they drive the
        // plane definition.
        this.planeProjectionDefinition.HostCommand = this;
        // Runs the station handler once by hand with the Init input method; the picker's
        // ValueChanged is subscribed only at the end of PopulateListOfStations.
        this.comboBoxStations_ValueChanged(this, new ValueChangedEventArgs(InputMethod.Init));

        this.planeProjectionDefinition.textBoxImageName.Text = StrongTypedStringTable.OrthorectifiedImageCmdUI_OrthorectifiedImageCmdUI_OrthorectifiedImage;

        // Any selection made while the list is filled happens before the picker handler is
        // attached, so it does not run the station handler.
        this.PopulateListOfStations();
        ModelEvents.EntityAdded += this.OnModelBase_Entity_Added;
        ModelEvents.EntityDeleted += this.OnModelBase_Entity_Deleted;

        this.SetFocus(this.planeProjectionDefinition.coordinateEditCornerOne);
        // The plane handler is also invoked once by hand before it is subscribed, so the initial
        // plane gets its default rectangle.
        this.planeProjectionDefinition_SelectedPlaneChanged(this, Tuple.Create(this.planeProjectionDefinition.ProjectionPlane, InputMethod.Init));
        BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged += this.CommandHost_TopCommandChanged;

        ModelEvents.EntityEdited += this.OnEntity_Edited;
        this.planeProjectionDefinition.SelectedPlaneChanged += this.planeProjectionDefinition_SelectedPlaneChanged;
        this.planeProjectionDefinition.SelectionRectangleChanged += this.planeProjectionDefinition_SelectionRectangleChanged;
        this.Ok.BringToFront();
        this.Cancel.SendToBack();

        // Loads the last resolution used, falling back to 0.050 in project units; Generate writes
        // the value back, so it carries over between runs.
        this.planeProjectionDefinition.distanceEditResolution.SetDistance(Brimeto.DiskIO.OptionsManager.GetDouble("OrthorectifiedImages.DefaultResolution", 0.050), Project);

        // When the engine cannot orthorectify, Ok stays disabled and shows the reason through the
        // status provider.
        if (this.imageRectifyEngine.CanOrthoRectifyImages() == false)
        {
            this.statusProvider.SetError(this.Ok, StrongTypedStringTable.OrthorectifiedImageCmdUI_OnLoad_Orthorectification_is_not_supported);
            this.Ok.Enabled = false;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Removes the overlay first, while Project can still resolve the transient graphics
        // instance.
        this.RemoveOverlayGraphics();

        // The engine is only known as IImageRectifyEngine, so it is disposed only if it also
        // implements IDisposable.
        var disposableImageRectifyEngine = this.imageRectifyEngine as System.IDisposable;
        if (disposableImageRectifyEngine != null)
        {
            disposableImageRectifyEngine.Dispose();
        }

        this.imageRectifyEngine = null;

        ModelEvents.EntityEdited -= this.OnEntity_Edited;
        this.planeProjectionDefinition.SelectionRectangleChanged -= this.planeProjectionDefinition_SelectionRectangleChanged;
        base.Dispose(disposing);
        ModelEvents.EntityDeleted -= this.OnModelBase_Entity_Deleted;
        ModelEvents.EntityAdded -= this.OnModelBase_Entity_Added;
        BrimetoOffice.TheOffice.MainWindow.CommandHost.TopCommandChanged -= this.CommandHost_TopCommandChanged;
        this.comboBoxStations.ValueChanged -= this.comboBoxStations_ValueChanged;
    }

    private void CommandHost_TopCommandChanged()
    {
        this.IsTopCommand = BrimetoOffice.TheOffice.MainWindow.CommandHost.IsTopCommand(this.Command);
    }

    private void OnModelBase_Entity_Added(object sender, EntityEventArgs eventArgs)
    {
    }

    private void OnModelBase_Entity_Deleted(object sender, EntityEventArgs eventArgs)
    {
        // With no selected station or plane, the null-conditional gives null and that side of the
        // test is false, so only changes to the entities in use trigger a refresh.
        if (eventArgs.EntitySerialNumber == this.SelectedStation?.SerialNumber || eventArgs.EntitySerialNumber == this.planeProjectionDefinition.ProjectionPlane?.SerialNumber)
        {
            this.UpdateTransientGraphics();
            return;
        }
    }

    private void OnEntity_Edited(object sender, EntityEventArgs eventArgs)
    {
        if (eventArgs.EntitySerialNumber == this.SelectedStation?.SerialNumber || eventArgs.EntitySerialNumber == this.planeProjectionDefinition.ProjectionPlane?.SerialNumber)
        {
            this.UpdateTransientGraphics();
            return;
        }
    }

    private void comboBoxStations_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs eventArgs)
    {
        // Acts only when no command is active or the active command is this one, so station
        // changes made while another command runs do not move the views.
        if (string.IsNullOrEmpty(BrimetoOffice.TheOffice?.CommandProcessor?.ActiveCommand) == true
            || string.Equals(BrimetoOffice.TheOffice?.CommandProcessor?.ActiveCommand, this.orthorectifiedImageCmd?.Key) == true)
        {
            if (this.ValidateInput() == true)
            {
                RDImageStation rdImageStation = this.SelectedStation;
                if (rdImageStation != null)
                {
                    // If the active view is a station view, it is switched to the station
                    // directly; otherwise a core command is run to make a view for that station
                    // active.
                    if (BrimetoOffice.TheOffice?.MainWindow?.AppViewManager?.ActiveView is IStationViewForm activeViewForm)
                    {
                        activeViewForm.StationSerial = this.SelectedStation.SerialNumber;
                    }
                    else
                    {
#pragma warning disable CA2100
                        Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CommandProcessor
                            ?.ExecuteCommand("Brimeto.Vce.Core.SetActiveViewCurrentProject", false, rdImageStation);
#pragma warning restore CA2100
                    }

                    // Re-aims the view at the plane using the new station's lens position.
                    this.ResetActiveViewTarget();
                }

                this.SetFocus(this.planeProjectionDefinition.coordinateEditCornerOne);
            }
        }

        // Runs whether or not the input was valid, so the overlay always matches the current
        // picker state.
        this.UpdateTransientGraphics();
    }

    private void planeProjectionDefinition_SelectedPlaneChanged(object sender, System.Tuple<ProjectionPlane, InputMethod> eventArgs)
    {
        // Ignored while the projection plane manager is open.
        if (ProjectionPlaneManagerCommand.IsProjectionPlaneManagerOpened == true)
        {
            return;
        }

        ProjectionPlane projectionPlane = eventArgs.Item1;
        Brimeto.Vce.Geometry.Point3D position = Brimeto.Vce.Geometry.Point3D.Undefined;
        // For a null plane the default rectangle is stored, which clears the plane rectangle and
        // the selection.
        Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle rectangle = default;

        if (projectionPlane != null)
        {
            position = GetStationLensePosition(this.SelectedStation);
            rectangle = Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle.Undefined;

            if (position.Is3D == true)
            {
                // With a known lens position the default is a square centred on the foot of the
                // perpendicular from the lens to the plane; 78.5 is passed as the field-of-view
                // angle.
                rectangle = GetPlaneDefaultRectangle(projectionPlane.PlaneWithLocalOffset, position, 78.5d);
            }
            else
            {
                // Without a lens position the rectangle is taken from the world limits projected
                // on the plane; transient graphics are forced on and refreshed for this, then the
                // saved flag is restored and the overlay refreshed again.
                bool transientGraphics = this.TransientGraphics;
                this.TransientGraphics = true;
                this.UpdateTransientGraphics();
                Brimeto.Vce.Geometry.Plane3D plane = projectionPlane.PlaneWithLocalOffset;
                Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle projectedPlaneBoundsOnPlane = PlaneProjectionDefinition.GetPlaneRectangleFromWorldLimits(plane);
                System.Tuple<Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle, Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle> result = Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.GetRectangleOnPlane(plane, projectedPlaneBoundsOnPlane.UpperLeft, projectedPlaneBoundsOnPlane.LowerRight);
                // A null result from GetRectangleOnPlane falls back to an undefined rectangle.
                rectangle = result?.Item1 ?? Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle.Undefined;
                this.TransientGraphics = transientGraphics;
                this.UpdateTransientGraphics();
            }
        }

        // PlaneRectangle is set before ResetActiveViewTarget, which reads its origin to aim the
        // view.
        this.planeProjectionDefinition.PlaneRectangle = rectangle;
        this.ResetActiveViewTarget();
        this.planeProjectionDefinition.SetSelectionRectangle(rectangle);
    }

    private void planeProjectionDefinition_SelectionRectangleChanged(object sender, Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle eventArgs)
    {
        this.UpdateTransientGraphics();
    }

    private void RemoveOverlayGraphics()
    {
        var project = Project;
        if (project == null)
        {
            return;
        }

        // The same DirectRefresh callback is passed as when adding, so the refresh registered by
        // UpdateTransientGraphics is the one removed.
        WorldViewTransientGraphics.Instance(project).EnsureRemovedAndInvalidate(new DirectRefresh(this.UpdateTransientGraphics), true);
    }

    private void UpdateTransientGraphics()
    {
        // Registers this dialog's refresh with the project's transient graphics and invalidates
        // the view; unlike RemoveOverlayGraphics it does not check Project for null.
        WorldViewTransientGraphics.Instance(Project).EnsureAddedAndInvalidate(new DirectRefresh(this.UpdateTransientGraphics), true);
    }

    private void Cancel_Click(object sender, System.EventArgs e)
    {
        this.CloseCommand();
    }

    private void Ok_Click(object sender, System.EventArgs e)
    {
        this.Generate();
    }

    private bool Generate()
    {
        // Both the plane definition and the station must validate, otherwise nothing is written or
        // created.
        if (this.DoValidateInput() == false)
        {
            return false;
        }

        // Saved before generation, so the resolution is kept even if the user then cancels at the
        // CPU warning.
        Brimeto.DiskIO.OptionsManager.SetValue("OrthorectifiedImages.DefaultResolution", this.planeProjectionDefinition.Resolution);

        RDImageStation rdImageStation = this.SelectedStation;
        // The corners are reordered when the lens lies behind the plane normal, so the output
        // image is not mirrored; see GetInLocalSpace.
        var selectionRectangleFitResolution = GetInLocalSpace(this.planeProjectionDefinition.SelectionRectangleFitResolution, GetStationLensePosition(this.SelectedStation));
        int selectionFitResolutionPixelsWidth = this.planeProjectionDefinition.SelectionFitResolutionPixelsWidth;
        int selectionFitResolutionPixelsHeight = this.planeProjectionDefinition.SelectionFitResolutionPixelsHeight;
        // The pixel size comes from the resolution-fitted selection, for example a 10 x 5 area at
        // 0.05 per pixel gives 200 x 100.
        System.Drawing.Size outputImageSize = new System.Drawing.Size(selectionFitResolutionPixelsWidth, selectionFitResolutionPixelsHeight);
        string outputFolder = Brimeto.DiskIO.SearchPath.DownloadedFileArchiveAppDataPath;
        string outputFileName = this.planeProjectionDefinition.ImageName;
        System.Drawing.Imaging.ImageFormat outputImageFormat = DEFAULT_IMAGE_FORMAT;
        System.Drawing.Color backgroundColor = DEFAULT_COLOR_TRANSPARENT;

        // On the CPU backend the user must confirm a warning; anything other than OK aborts and
        // returns false.
        if (BackendExtensions.BackendPreferred == Backend.Cpu)
        {
            if (System.Windows.Forms.MessageBox.Show(StrongTypedStringTable.OrthorectifiedImageCmdUI_WarningCpu, StrongTypedStringTable.OrthorectifiedImageCmd_Caption, System.Windows.Forms.MessageBoxButtons.OKCancel, System.Windows.Forms.MessageBoxIcon.Warning) != System.Windows.Forms.DialogResult.OK)
            {
                return false;
            }
        }

        return OrthorectifiedImageCmd.CreateAndImportOrthorectifiedImage(this.loggerFactory, rdImageStation, selectionRectangleFitResolution.Corners, outputImageSize, outputFolder, outputFileName, outputImageFormat, backgroundColor);
    }

    private void PopulateListOfStations()
    {
        var rawDataContainer = RawDataContainer.ProvideRawDataContainer(Project);
        IEnumerable<RDPhotoStation> stationsThatAreCameras = rawDataContainer.AllRawData.OfType<RDPhotoStation>().Where(x => x.InstrumentType == InstrumentType.PhotoCamera);

        // If the concordance does not expose its internals, the method returns before the picker
        // is configured or its ValueChanged handler is attached.
        if (Project.Concordance is not IConcordanceInternals concordanceInternal)
        {
            return;
        }

        // Point cloud scans that belong to mobile mapping scans, taken in calculation order.
        var pointCloudScansWithAssociatedMobileMappingScans = concordanceInternal.GetCalculationOrder().OfType<IMobileMappingScan>().SelectMany(mms => mms.PointCloudScans);
        // Total stations sharing any scan with those mobile mapping scans are excluded, as are
        // photo-camera stations.
        var lidarStationsWithRGB = rawDataContainer.AllRawData.OfType<RDTotalStation>().Where(a => pointCloudScansWithAssociatedMobileMappingScans.Intersect(a.Scans).Count() > 0);

        var excludedStations = new List<uint>();
        excludedStations.AddRange(lidarStationsWithRGB.Select(i => i.SerialNumber));
        excludedStations.AddRange(stationsThatAreCameras.Select(i => i.SerialNumber));

        this.comboBoxStations.SetExcludedEntities(excludedStations);
        // Restricts the picker to RDImageStation entities, less the excluded serial numbers.
        this.comboBoxStations.SetEntityType(typeof(RDImageStation), true);

        var activeViewForm = BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as IStationViewForm;
        // Prefers the station of the active view, then the station of the first station view; a
        // null result fails the greater-than-zero test and the first entity is selected instead.
        uint? currentActiveStation = activeViewForm?.StationSerial ?? BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views.OfType<IStationViewForm>().FirstOrDefault()?.StationSerial;
        if (currentActiveStation > 0)
        {
            this.comboBoxStations.SelectBySerialNumber(currentActiveStation.GetValueOrDefault());
        }
        else
        {
            this.comboBoxStations.SelectFirstEntity();
        }

        this.comboBoxStations.ValueChanged += this.comboBoxStations_ValueChanged;
    }

    private bool DoValidateInput()
    {
        // Plane checks run first and short-circuit, so station errors are only refreshed when the
        // plane input is valid.
        if (this.planeProjectionDefinition.ValidateInput() == true)
        {
            return this.ValidateInput();
        }

        return false;
    }

    private bool ValidateInput()
    {
        // Clears any earlier station error before re-checking, so a corrected choice loses its
        // error mark.
        this.statusProvider.SetError(this.comboBoxStations, string.Empty);

        RDImageStation rdImageStation = this.SelectedStation;
        if (rdImageStation == null)
        {
            this.SetFocus(this.comboBoxStations);
            this.statusProvider.SetError(this.comboBoxStations, StrongTypedStringTable.OrthorectifiedImageCmdUI_ValidateInput_Invalid_station);
            return false;
        }
        else if (rdImageStation.ImagesDefined == false)
        {
            this.statusProvider.SetError(this.comboBoxStations, StrongTypedStringTable.OrthorectifiedImageCmdUI_ValidateInput_Station_does_not_have_images);
            this.SetFocus(this.comboBoxStations);
            return false;
        }

        return true;
    }

    private static bool StationsFilter(IPointLocation arg)
    {
        // True only for photo stations whose instrument type is PhotoCamera; any other location
        // returns false.
        if (arg is RDPhotoStation rdPhotoStation)
        {
            return rdPhotoStation.InstrumentType == InstrumentType.PhotoCamera;
        }

        return false;
    }

    /// <summary>
    /// Gets the center approximated position of the camera when all images where taken.
    /// </summary>
    /// <returns>3D point</returns>
    public static Brimeto.Vce.Geometry.Point3D GetStationLensePosition(RDImageStation rdImageStation)
    {
        // Only RDReferencedImage images count; other image types are ignored.
        IEnumerable<RDReferencedImage> referencedImages = rdImageStation != null ? rdImageStation.Images.OfType<RDReferencedImage>() : null;

        if (referencedImages != null && referencedImages.Any() == true)
        {
            // Averages each axis of the pivot positions separately: images at (0,0,0) and (2,4,6)
            // give (1,2,3).
            IEnumerable<Brimeto.Vce.Geometry.Point3D> listOfPositions = referencedImages.Select(a => a.PivotPosition);
            return new Brimeto.Vce.Geometry.Point3D(
                listOfPositions.Average(a => a.X),
                listOfPositions.Average(a => a.Y),
                listOfPositions.Average(a => a.Z));
        }

        // A null station or one without referenced images gives an undefined point, which callers
        // test through Is3D.
        return Brimeto.Vce.Geometry.Point3D.Undefined;
    }

    public static Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle GetPlaneDefaultRectangle(Brimeto.Vce.Geometry.Plane3D plane, Brimeto.Vce.Geometry.Point3D position, double angleFieldOfView)
    {
        if (plane.IsValid == false || position.Is3D == false)
        {
            return Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle.Undefined;
        }

        // Foot of the perpendicular from the position to the plane; the square is centred there.
        Brimeto.Vce.Geometry.Point3D positionPlaneIntersection = Plane3D.IntersectWithRayPerpendicular(plane, position);
        if (positionPlaneIntersection.Is3D == false)
        {
            return Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle.Undefined;
        }

        // Half the square's side is tan(angle) times the distance to the plane: at distance 10 and
        // 78.5 degrees, tan is about 4.915, so the square spans about 98.3 each way.
        double angleFieldOfViewInRadians = angleFieldOfView * System.Math.PI / 180d;
        // Maps plane-local coordinates to world, using the plane normal and the point d times
        // normal; its inverse takes the centre into plane space, where the square is axis-aligned.
        Matrix4D transformation = Plane3D.GetTransformMatrix(plane.normal, new Brimeto.Vce.Geometry.Point3D(plane.d * plane.normal));

        Brimeto.Vce.Geometry.Point3D positionPlaneIntersectionInPlanSpace = Matrix4D.Inverse_Full(transformation).TransformPoint(positionPlaneIntersection);
        double innerPlaneRadius = System.Math.Sin(angleFieldOfViewInRadians) * (positionPlaneIntersection - position).Length / System.Math.Cos(angleFieldOfViewInRadians);

        // border of the picture on the panel
        Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle rectangleOnPlane = new Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle(
            new Vce.Geometry.Point3D(positionPlaneIntersectionInPlanSpace.X - innerPlaneRadius, positionPlaneIntersectionInPlanSpace.Y - innerPlaneRadius, positionPlaneIntersectionInPlanSpace.Z),
            new Vce.Geometry.Point3D(positionPlaneIntersectionInPlanSpace.X - innerPlaneRadius, positionPlaneIntersectionInPlanSpace.Y + innerPlaneRadius, positionPlaneIntersectionInPlanSpace.Z),
            new Vce.Geometry.Point3D(positionPlaneIntersectionInPlanSpace.X + innerPlaneRadius, positionPlaneIntersectionInPlanSpace.Y + innerPlaneRadius, positionPlaneIntersectionInPlanSpace.Z),
            new Vce.Geometry.Point3D(positionPlaneIntersectionInPlanSpace.X + innerPlaneRadius, positionPlaneIntersectionInPlanSpace.Y - innerPlaneRadius, positionPlaneIntersectionInPlanSpace.Z));

        // Corners are built in plane space in the order (-,-), (-,+), (+,+), (+,-) and mapped back
        // to world coordinates.
        return new Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle(transformation.TransformPoints(rectangleOnPlane.Corners).ToArrayCast<Brimeto.Vce.Geometry.Point3D>());
    }

    public static void SetActiveViewTarget(HoopsStationView hoopsStationView, Brimeto.Vce.Geometry.Point3D target)
    {
        // Does nothing without a station view or with a target that is not 3D.
        if (hoopsStationView == null || target.Is3D == false)
        {
            return;
        }

        hoopsStationView.CenterView(target);

        // Sends one wheel notch forward and then one back (+120, then -120) at the view centre
        // after centring on the target.
        hoopsStationView.ForwardWheelEvent(null, new MouseEventArgsAdapter(Brimeto.Sdk.Interfaces.UI.eMouseButtons.Middle, 1, hoopsStationView.Width / 2, hoopsStationView.Height / 2, 120));
        hoopsStationView.ForwardWheelEvent(null, new MouseEventArgsAdapter(Brimeto.Sdk.Interfaces.UI.eMouseButtons.Middle, 1, hoopsStationView.Width / 2, hoopsStationView.Height / 2, -120));
    }

    private void ResetActiveViewTarget()
    {
        Brimeto.Vce.Geometry.Point3D location = GetStationLensePosition(this.SelectedStation);
        Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle planeRectangle = this.planeProjectionDefinition.PlaneRectangle;
        // Aims along the line from the lens position to the plane rectangle's origin.
        Brimeto.Vce.Geometry.Vector3D direction = (planeRectangle.Origin - location).Normalized();
        // The target lies 100 units from the lens along that direction, whatever the distance to
        // the plane.
        Brimeto.Vce.Geometry.Point3D standardTarget = location + direction * 100;

        SetActiveViewTarget(BrimetoOffice.TheOffice.MainWindow.AppViewManager.ActiveView as HoopsStationView, standardTarget);
    }

    private static Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle GetInLocalSpace(Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle planeBoundsRectangle, Vce.Geometry.Point3D referencePosition)
    {
        var plane = Plane3D.Construct(planeBoundsRectangle.Corners);
        // Angle between the plane normal and the direction from the plane to the reference
        // position; it stays within 0 to pi.
        var camAngle = Vector3D.ThreeDimensionsAngleBetween(plane.normal, (referencePosition - Plane3D.IntersectWithRayPerpendicular(plane, referencePosition)).Normalized());

        // We need to return with the rectangle upside down, so we test if align the
        // normal of the plane with the camera.
        if (camAngle > System.Math.PI / 2d)
        {
            return new Brimeto.Sdk.Interfaces.UI.PlaneBoxCursor.Rectangle(
            planeBoundsRectangle.LowerRight,
            planeBoundsRectangle.UpperRight,
            planeBoundsRectangle.UpperLeft,
            planeBoundsRectangle.LowerLeft);
        }

        // Otherwise the rectangle is returned in its original corner order.
        return planeBoundsRectangle;
    }
}
