/*
 * Builds a command panel with name, layer, elevation, center point and radius inputs plus Create
 * and Cancel buttons, and on Create validates those inputs and adds a circle through
 * CommandLine.CreateCircle.Create inside a project transaction. Execute creates a single command
 * view on first use, passing three callbacks: one builds the controls, one builds the buttons and
 * one hooks OnLoad. The control callbacks store each control in a field and attach value-changed
 * and focus handlers, so those fields stay null until the view has built them. Picking a center
 * point locks the radius and elevation inputs to its UCS, then either moves on to the radius or
 * creates a circle at once. The layer used for the last successful circle is saved in command
 * settings and restored when the picker is rebuilt.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI.Base;
using Brimeto.Sdk.UI.Commands.CommandLine;
using Brimeto.Sdk.UI.Commands.LinestringHelpers;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Tool;
using Brimeto.Vce.Interfaces.Transactions;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.UserInterface;
using Brimeto.Vce.License;
using Brimeto.Vce.Units;

namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    /// <summary>
    /// The same GUID literal is passed to the base implementation in the constructor, where it
    /// drives Key; keep both literals identical.
    /// </summary>
    [Guid("2C3E7A17-54B6-4E97-8F24-66BA0EEDDD8D")]
    [UiCommand]
    public class CreateCircle : IUiCommand
    {
        /// <summary>
        /// Command-settings key for the layer serial number: written after a successful create in
        /// TryCreateCircle and read back in CreateLayerAdapterCallback.
        /// </summary>
        private const string SETTING_NAME_LAYER = "CreateCircleCmdUI_Layer";

        private readonly IClientSupport clientSupport;
        private IButtonAdapter createButtonAdapter;
        private IButtonAdapter cancelButtonAdapter;
        /// <summary>
        /// Set in CreateCoordinateAdapterCallback when the view builds its controls; every handler
        /// that touches it is wired from those callbacks.
        /// </summary>
        private ICoordinateEditControl cordEditCtrl;
        private IUICustomControl<ICoordinateEditControl> cordEditCustomCtrl;
        private IElevationEditControl elevEditCtrl;
        private ILayerPickerControl pickerControl;
        /// <summary>
        /// Created once in Execute and kept; CancelButtonClicked closes it but does not reset the
        /// field, so a later Execute shows this same view again.
        /// </summary>
        private ICommandView commandView;
        /// <summary>
        /// Backs both CanExecute and CanExecuteChanged, driven by the assumed-project observable.
        /// </summary>
        private readonly IHandleCanExecuteForICommands projectNotNullCanExecuteImpl;
        /// <summary>
        /// Holds all the menu and tooltip metadata; the IUiCommandBase members below only forward
        /// to it.
        /// </summary>
        private readonly UiCommandBaseImplementation baseImpl;
        private INameEditControl nameEditControl;
        private IDistanceEditControl distanceEditControl;
        private IUICustomControl<IDistanceEditControl> distanceEditCustomControl;

        public CreateCircle(IClientSupport clientSupport)
        {
            this.clientSupport = clientSupport;
            baseImpl = new UiCommandBaseImplementation(guid: new Guid("2C3E7A17-54B6-4E97-8F24-66BA0EEDDD8D"))
            {
                ImageName = Brimeto.Sdk.UI.Commands.Properties.Resources.Commands32_CreateCircle_32,
                Caption = StringTable.CreateCircle_Caption,
                Category = ToolCategoryStrings.Line,
                CommandName = StringTable.CreateCircle_CommandName,
                Hidden = false,
                HelpTopic = @"49fea5e4-c2e6-11e7-08aa-00805fc9d53402",
                ShortCaption = StringTable.CreateCircle_Caption,
                ToolTipText = StringTable.CreateCircle_ToolTip_Text,
                ToolTipTitle = StringTable.CreateCircle_ToolTip_Title
            };
            // The helper receives this command and the observable so it can raise
            // CanExecuteChanged when the assumed project changes.
            this.projectNotNullCanExecuteImpl = new ProjectNotNullCanExecuteImplementation(this, clientSupport.InputSettings.AssumedProjectObservable);
        }

        #region implement ICommand

        public bool CanExecute(object parameter)
        {
            return projectNotNullCanExecuteImpl.CanExecute(parameter);
        }

        public void Execute(object commandParameters)
        {
            // If the view has already been created
            if (this.commandView != null)
            {
                // Showing the existing view keeps its controls and current values; the element and
                // button factories are not run again.
                this.commandView.ShowInStack();
                return;
            }

            // The host calls GetElements to lay out the inputs, GetElementButtons for Create and
            // Cancel, and CreateViewCallback to attach OnLoad.
            this.commandView = clientSupport.CommandHost.CreateCommandView(this, GetElements, GetElementButtons, CreateViewCallback);

            this.commandView.ShowInStack();
        }

        public event EventHandler CanExecuteChanged
        {
            // Subscribers are attached straight to the helper, so it alone decides when they are
            // notified.
            add { projectNotNullCanExecuteImpl.CanExecuteChanged += value; }
            remove { projectNotNullCanExecuteImpl.CanExecuteChanged -= value; }
        }

        #endregion

        #region implement ILicense

        public bool IsLicenseValid()
        {
            // Uses the IsLicenseValidExt extension method with this command's license codes.
            return this.IsLicenseValidExt();
        }

        public Feature[] LicenseCodes
        {
            // Reuses the feature list of the command-line CreateCircle, so both entry points share
            // licensing.
            get { return CommandLine.CreateCircle.LicenseFeatures; }
        }

        #endregion implement ILicense

        #region implement IUiCommandBase

        public string Key
        {
            get { return baseImpl.Key; }
        }

        public string Caption
        {
            get { return baseImpl.Caption; }
            set { baseImpl.Caption = value; }
        }

        public event EventHandler CaptionChanged
        {
            add { baseImpl.CaptionChanged += value; }
            remove { baseImpl.CaptionChanged -= value; }
        }

        public string Category
        {
            get { return baseImpl.Category; }
            set { baseImpl.Category = value; }
        }

        public string CommandName
        {
            get { return baseImpl.CommandName; }
            set { baseImpl.CommandName = value; }
        }

        public bool Hidden
        {
            get { return baseImpl.Hidden; }
            set { baseImpl.Hidden = value; }
        }

        public string HelpTopic
        {
            get { return baseImpl.HelpTopic; }
            set { baseImpl.HelpTopic = value; }
        }

        public ICommandTool[] InternalTools
        {
            get { return baseImpl.InternalTools; }
            set { baseImpl.InternalTools = value; }
        }

        public string ImageName
        {
            get { return baseImpl.ImageName; }
            set { baseImpl.ImageName = value; }
        }

        public event EventHandler ImageNameChanged
        {
            add { baseImpl.ImageNameChanged += value; }
            remove { baseImpl.ImageNameChanged -= value; }
        }

        public string ShortCaption
        {
            get { return baseImpl.ShortCaption; }
            set { baseImpl.ShortCaption = value; }
        }

        public string ToolTipTitle
        {
            get { return baseImpl.ToolTipTitle; }
            set { baseImpl.ToolTipTitle = value; }
        }

        public string ToolTipText
        {
            get { return baseImpl.ToolTipText; }
            set { baseImpl.ToolTipText = value; }
        }

        public string DescriptionOnMenu
        {
            get { return baseImpl.DescriptionOnMenu; }
            set { baseImpl.DescriptionOnMenu = value; }
        }

        #endregion implement IUiCommandBase

        /// <summary>
        /// Runs when the center point control gains focus; it clears the locks left by a previous
        /// pick in CenterPointChanged so the next point is not constrained to the old UCS.
        /// </summary>
        public void CenterPoint_Enter()
        {
            cordEditCtrl.LockedCoordinateSystem = null;
            cordEditCtrl.LockedUCS = null;

            elevEditCtrl.LockedCoordinateSystem = null;
            elevEditCtrl.LockedUCS = null;
        }

        /// <summary>
        /// Attached in CreateViewCallback; it starts elevation at zero in the assumed project and
        /// puts focus on the center point.
        /// </summary>
        public void OnLoad()
        {
            // Set initial elevation value.
            elevEditCtrl.SetElevation(0, clientSupport.InputSettings.AssumedProject);
            cordEditCtrl.Focus();
        }

        // Check if point input data is correct.
        private bool ValidatePoint()
        {
            // Cleared first so a message from an earlier failed attempt does not remain once the
            // input is fixed.
            cordEditCtrl.StatusMessage = string.Empty;

            if (cordEditCtrl.ClientAreaText == string.Empty)
            {
                cordEditCtrl.StatusMessage = StringTable.CreateCircle_Error_Point_Empty;
                cordEditCtrl.Focus();
                return false;
            }

            if (!cordEditCtrl.IsValid)
            {
                cordEditCtrl.StatusMessage = StringTable.CreateCircle_Error_Point_Invalid;
                cordEditCtrl.Focus();
                return false;
            }

            var enteredCoordinate = cordEditCtrl.Coordinate;
            // A coordinate with only one dimension filled in, such as a lone easting, fails here
            // even though the control reports it valid.
            if (enteredCoordinate.Dimensions < 2)
            {
                cordEditCtrl.StatusMessage = StringTable.Registered_Field_Missing;
                // Both branches return false; focus is moved back only when the point was not
                // typed on the keyboard.
                if (cordEditCtrl.InputMethod != InputMethod.Keyboard)
                {
                    cordEditCtrl.Focus();
                    return false;
                }
                return false;
            }
            return true;
        }

        // Check if radius input data is correct.
        private bool ValidateRadius()
        {
            distanceEditControl.StatusMessage = string.Empty;

            if (distanceEditControl.ClientAreaText == string.Empty)
            {
                distanceEditControl.StatusMessage = StringTable.CreateCircle_Error_Radius_Empty;
                distanceEditControl.Focus();
                return false;
            }

            // A NaN distance is rejected together with an invalid control state, using the same
            // message.
            if (double.IsNaN(distanceEditControl.Distance) || !distanceEditControl.IsValid)
            {
                distanceEditControl.StatusMessage = StringTable.CreateCircle_Error_Radius_Invalid;
                distanceEditControl.Focus();
                return false;
            }

            // Radii below the point-resolve tolerance are rejected, and the message shows that
            // tolerance in the project's linear units.
            if (distanceEditControl.Distance < Tolerance.PointsResolve)
            {
                var assumedUnits = clientSupport.InputSettings.AssumedProject.Units;
                // The format properties come from Copy(), so the decimal change below is applied
                // to that result and not to the project's units object.
                var properties = ((LinearFormatProperties)assumedUnits.Linear.Properties).Copy();
                // Guarantees at least six decimals: a project set to 3 decimals gets 6, one set to
                // 8 stays at 8, so a tiny tolerance does not print as zero.
                properties.NumberOfDecimals = Math.Max(6, properties.NumberOfDecimals);
                var formatted = assumedUnits.Linear.Format(Tolerance.PointsResolve, properties);
                distanceEditControl.StatusMessage = String.Format(StringTable.CreateCircle_Error_Radius_TooSmall, formatted);
                distanceEditControl.Focus();
                return false;
            }
            return true;
        }

        // Check if elevation input data is correct.
        private bool ValidateElevation()
        {
            elevEditCtrl.StatusMessage = string.Empty;

            // Only validity is checked; unlike the point and radius checks, there is no separate
            // test for empty text.
            if (!elevEditCtrl.IsValid)
            {
                elevEditCtrl.StatusMessage = StringTable.CreateCircle_Error_Elevation_Invalid;
                elevEditCtrl.Focus();
                return false;
            }
            return true;
        }

        // Create circle.
        private bool TryCreateCircle()
        {
            Point3D point;

            // Short-circuit order means only the first failing control gets a status message and
            // focus.
            if (!ValidatePoint() || !ValidateRadius() || !ValidateElevation())
            {
                return false;
            }

            var project = clientSupport.InputSettings.AssumedProject;
            var viewSupportingCursor = cordEditCtrl.ClickWindow;
            // Prefers the view the point was clicked in and falls back to the assumed
            // cursor-supporting view; with neither, no circle is created.
            IMemberManagement viewMemberManagement = viewSupportingCursor?.GetViewMemberManagement();
            viewMemberManagement = viewMemberManagement ?? clientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();
            if (viewMemberManagement == null)
            {
                cordEditCtrl.StatusMessage = StringTable.Pick_a_Point_In_Plan_View_or_Sheet_View;
                cordEditCtrl.Focus();
                return false;
            }

            // Listen for exceptions
            // Use begin/end mark pair over start/abort transaction to create a transaction undo point.
            project.TransactionManager.AddBeginMark(CommandGranularity.Transaction, StringTable.CreateCircle_Caption);
            using (ITransactMethodCall transaction = project.TransactionManager.StartTransaction())
            {
                try
                {
                    var circleCreationData = new CommandLine.CreateCircle.CircleInputData();
                    // Fully opaque black (alpha 255, RGB 0,0,0).
                    circleCreationData.Color = System.Drawing.Color.FromArgb(255, 0, 0, 0);
                    circleCreationData.MemberManagement = viewMemberManagement;
                    point = cordEditCtrl.Coordinate;
                    circleCreationData.Name = nameEditControl.SelectedName;
                    circleCreationData.Layer = pickerControl.SelectedSerialNumber;

                    // With a locked UCS, the point is moved into UCS-local space, its local Z is
                    // replaced by the elevation vector, and it is transformed back. For example,
                    // local (10,5,3) becomes (10,5,0) plus Elevation3D, so elevation is measured
                    // along the UCS axis, not along world Z.
                    if (cordEditCtrl.LockedUCS != null)
                    {
                        elevEditCtrl.LockedUCS = cordEditCtrl.LockedUCS;
                        point = Matrix4D.Inverse(cordEditCtrl.LockedUCS)
                            .TransformPoint(point);
                        // Discards the Z from the pick so only the elevation control sets height.
                        point.Z = 0.0;
                        point += elevEditCtrl.Elevation3D;
                        point = cordEditCtrl.LockedUCS.TransformPoint(point);
                    }
                    else
                    {
                        // Without a UCS, the world Z of the picked point is replaced by the scalar
                        // elevation.
                        point.Z = elevEditCtrl.Elevation;
                    }

                    circleCreationData.CenterPoint = point;
                    circleCreationData.Radius = distanceEditControl.Distance;
                    // The circle's plane follows the radius UCS only when it yields a valid
                    // projection-plane normal; otherwise Normal is left as the input data sets it.
                    if (distanceEditControl.LockedUCS != null)
                    {
                        var planeNormal = Matrix4D.GetProjectionPlaneNormal(distanceEditControl.LockedUCS);
                        if (!Vector3D.Equals(planeNormal, Vector3D.Invalid))
                        {
                            circleCreationData.Normal = planeNormal;
                        }
                    }

                    CommandLine.CreateCircle.Create(circleCreationData);
                    
                    // The layer is saved only after Create has returned, so a failed create does
                    // not change the remembered layer.
                    clientSupport.CommandSettings.SetUInt32(SETTING_NAME_LAYER, pickerControl.SelectedSerialNumber);
                    // Only this call commits; if an exception escapes before it, the using block
                    // disposes the transaction without committing.
                    transaction.Commit();
                }
                catch (Exception)
                {
                    clientSupport.MessageBoxService.ShowError(StringTable.CreateCircle_Error_Adding_to_ActiveView);
                    cordEditCtrl.Focus();
                    cordEditCtrl.Clear();
                    return false;
                }
            }

            // Reached only on success, closing the undo point opened before the transaction.
            project.TransactionManager.AddEndMark(CommandGranularity.Transaction);
            return true;
        }

        // Event handler fired on "Create" button click.
        private void CreateCircleClicked()
        {
            // On success, center point and elevation are cleared and unlocked for the next circle,
            // while name, layer and radius are kept so circles can be added in a series.
            if (TryCreateCircle())
            {
                cordEditCtrl.Clear();
                cordEditCtrl.LockedCoordinateSystem = null;
                cordEditCtrl.LockedUCS = null;

                elevEditCtrl.Clear();
                elevEditCtrl.LockedCoordinateSystem = null;
                elevEditCtrl.LockedUCS = null;

                cordEditCtrl.Focus();
                cordEditCtrl.StatusMessage = string.Empty;
            }
        }

        // Event handler fired on "Cancel" button click.
        private void CancelButtonClicked()
        {
            // Closes the view but leaves commandView set, so Execute later shows it again.
            commandView.Close();
        }

        // Lock the radius input to the coordinate system of the center point.
        private void Radius_Enter()
        {
            // Without an assumed project the radius locks and anchor are left unchanged.
            if (clientSupport.InputSettings.AssumedProject == null)
            {
                return;
            }

            // When the radius field gains focus, it is tied to the center point's coordinate
            // system so a cursor-drawn radius is measured from that center.
            var centerPoint = cordEditCtrl.Coordinate;
            var coordinateSystem = cordEditCtrl.ResultCoordinateSystem;
            if (coordinateSystem != null)
            {
                distanceEditControl.LockedCoordinateSystem = coordinateSystem;
                distanceEditControl.LockedUCS = cordEditCtrl.ResultUCS;

                // With fewer than two dimensions there is no usable center, so the anchor is
                // dropped but the coordinate system locks set above stay.
                if (centerPoint.Dimensions <= 1)
                {
                    distanceEditControl.AnchorPoint = null;
                    return;
                }

                // Projects the center onto the UCS plane (local Z = 0) so the rubber-band radius
                // starts in that plane.
                if (distanceEditControl.LockedUCS != null)
                {
                    centerPoint = Matrix4D.Inverse(distanceEditControl.LockedUCS).TransformPoint(centerPoint);
                    centerPoint.Z = 0.0;
                    centerPoint = distanceEditControl.LockedUCS.TransformPoint(centerPoint);
                }

                // The anchor carries the click window, so the circle cursor is drawn in the view
                // where the center was picked.
                distanceEditControl.AnchorPoint = new MousePosition(cordEditCtrl.ClickWindow, centerPoint, coordinateSystem);
                distanceEditControl.DisplayUnit = ISnapInHelpers.GetLinearTypeForCoordinateSystem(distanceEditControl.LockedCoordinateSystem);
                return;
            }

            // No resolved coordinate system: the radius is entered free, with no anchor or locks.
            distanceEditControl.AnchorPoint = null;
            distanceEditControl.LockedCoordinateSystem = null;
            distanceEditControl.LockedUCS = null;
        }

        // Center point was picked in a view.
        private void CenterPointChanged()
        {
            var inputMethod = cordEditCtrl.InputMethod;
            // Only cursor and snap picks are handled here; a typed center point waits for Tab or
            // the Create button.
            if (inputMethod == InputMethod.Cursor || inputMethod == InputMethod.Snap)
            {
                var viewSupportingCursor = cordEditCtrl.ClickWindow;
                IMemberManagement viewMemberManagement = viewSupportingCursor?.GetViewMemberManagement();
                viewMemberManagement = viewMemberManagement ?? clientSupport.InputSettings.AssumedCursorSupportingView.GetViewMemberManagement();
                // Same view lookup as TryCreateCircle; without a plan or sheet view the pick is
                // rejected before any locks are set.
                if (viewMemberManagement == null)
                {
                    cordEditCtrl.StatusMessage = StringTable.Pick_a_Point_In_Plan_View_or_Sheet_View;
                    cordEditCtrl.Focus();
                    return;
                }

                // Locks the center, radius and elevation inputs to the UCS of this pick;
                // CenterPoint_Enter clears the center and elevation locks when the center field is
                // entered again.
                cordEditCtrl.LockedUCS = cordEditCtrl.ResultUCS;
                var coordinateSystem = cordEditCtrl.ResultCoordinateSystem;
                distanceEditControl.LockedCoordinateSystem = coordinateSystem;
                distanceEditControl.LockedUCS = cordEditCtrl.ResultUCS;
                elevEditCtrl.LockedUCS = cordEditCtrl.ResultUCS;
                // The radius display unit follows the picked coordinate system.
                distanceEditControl.DisplayUnit = ISnapInHelpers.GetLinearTypeForCoordinateSystem(distanceEditControl.LockedCoordinateSystem);

                // With the skip option on and a usable radius already present, for example 2.5
                // left from the last circle, picking a center creates the circle at once. A NaN
                // radius or one below the tolerance turns skipping off.
                bool skipRadius = distanceEditCustomControl.AutoTabExtSkip;
                if (skipRadius)
                {
                    if (double.IsNaN(distanceEditControl.Distance) || Math.Abs(distanceEditControl.Distance) < Tolerance.PointsResolve)
                    {
                        skipRadius = false;
                    }
                }

                if (skipRadius)
                {
                    CreateCircleClicked();
                    // Auto-tab is switched off and focus kept on the center point, so the next
                    // pick starts another circle with the same radius.
                    cordEditCtrl.AutoTab = false;
                    cordEditCtrl.Focus();
                    return;
                }

                // Otherwise auto-tab is switched on and focus moves to the radius field for the
                // radius to be entered or picked.
                cordEditCtrl.AutoTab = true;
                distanceEditControl.Focus();
            }
        }

        // Radius was picked in a view.
        private void RadiusChanged()
        {
            // A typed radius does not create anything; it waits for the Create button.
            if (distanceEditControl.InputMethod == InputMethod.Keyboard)
            {
                return;
            }

            if (!ValidateRadius())
            {
                return;
            }

            // A cursor-picked radius creates the circle only when the skip option is off; with it
            // on, CenterPointChanged does the creating.
            if (!distanceEditCustomControl.AutoTabExtSkip && distanceEditControl.InputMethod == InputMethod.Cursor)
            {
                CreateCircleClicked();
                cordEditCtrl.Focus();
            }
        }

        private void OnElevEditCtrlValueChanged(object sender, ValueChangedEventArgs e)
        {
            // Validation here only updates the status message and focus; its result is not used.
            ValidateElevation();
        }

        private void OnCursorControlValueChanged(object sender, ValueChangedEventArgs e)
        {
            CenterPointChanged();
        }

        private void OnDistanceEditControlValueChanged(object sender, ValueChangedEventArgs e)
        {
            RadiusChanged();
        }

        #region Fill UI elements

        /// <summary>
        /// Null until Execute has created the view.
        /// </summary>
        public IEnumerable<IButtonAdapter> ActionButtons => this.commandView?.ActionButtons;

        private IUIElementAdapter GetElements(ICommandControlsService controlsService)
        {
            // Labels and input controls alternate in one vertical stack; each control factory also
            // stores its control in a field used by the handlers above.
            return controlsService.CreateStackLayout(CuiOrientation.Vertical,
               service => service.CreateLabel(StringTable.CreateCircle_Execute_Name, null),
               this.GetNameInputField,
               service => service.CreateLabel(StringTable.CreateCircle_Execute_Layer, null),
               this.GetLayerAdapter,
               service => service.CreateLabel(StringTable.CreateCircle_Execute_Elevation, null),
               this.GetElevationAdapter,
               service => service.CreateLabel(StringTable.CreateCircle_Execute_Center_point, null),
               this.GetCoordinateAdapter,
               service => service.CreateLabel(StringTable.CreateCircle_Execute_Radius, null),
               this.GetRadiusAdapter
               );
        }

        private IUIElementAdapter GetNameInputField(ICommandControlsService service)
        {
            return service.CreateCustomControl<INameEditControl>(adapter =>
            {
                // Only stored; SelectedName is read when a circle is created.
                this.nameEditControl = adapter.Control;
            });
        }

        private IUIElementAdapter GetLayerAdapter(ICommandControlsService service)
        {
            return service.CreateCustomControl<ILayerPickerControl>(CreateLayerAdapterCallback);
        }

        private void CreateLayerAdapterCallback(IUICustomControl<ILayerPickerControl> adapter)
        {
            this.pickerControl = adapter.Control;
            // Restores the last saved layer as if it had been chosen on the keyboard.
            this.pickerControl.SetSelectedSerialNumber(this.clientSupport.CommandSettings.GetUInt32(SETTING_NAME_LAYER), InputMethod.Keyboard);
            this.pickerControl.UseUndoMarkers = true;
            this.pickerControl.AutoTab = true;
        }

        private IUIElementAdapter GetElevationAdapter(ICommandControlsService service)
        {
            return service.CreateCustomControl<IElevationEditControl>(CreateCustomAdapterCallback);
        }

        private void CreateCustomAdapterCallback(IUICustomControl<IElevationEditControl> adapter)
        {
            this.elevEditCtrl = adapter.Control;

            // Initialize various properties of control
            elevEditCtrl.ClientAreaText = "";
            // Floating cursor style for elevation input, while the radius control uses the normal
            // style.
            elevEditCtrl.CursorStyle = CursorStyle.Floating;
            // Like the coordinate and radius controls, elevation is converted through the
            // projection plane on input and output.
            elevEditCtrl.ProjectionPlaneTransform_Input = true;
            elevEditCtrl.ProjectionPlaneTransform_Output = true;
            elevEditCtrl.FormatProperty.SingleRevolutionMode = true;
            elevEditCtrl.AutoTab = true;
            elevEditCtrl.ValueChanged += OnElevEditCtrlValueChanged;
        }

        private IUIElementAdapter GetCoordinateAdapter(ICommandControlsService service)
        {
            return service.CreateCustomControl<ICoordinateEditControl>(CreateCoordinateAdapterCallback);
        }

        private void CreateCoordinateAdapterCallback(IUICustomControl<ICoordinateEditControl> adapter)
        {
            adapter.Name = "Center point editing custom control";
            this.cordEditCtrl = adapter.Control;

            // Auto-tab starts off; CenterPointChanged turns it on or off after each pick.
            this.cordEditCtrl.AutoTab = false;
            this.cordEditCtrl.DisplayPointID = false;
            this.cordEditCtrl.UseVisualSnaps = true;
            this.cordEditCtrl.ProjectionPlaneTransform_Input = true;
            this.cordEditCtrl.ProjectionPlaneTransform_Output = true;
            this.cordEditCtrl.FormatProperty.SingleRevolutionMode = true;
            // Cursor and snap picks reach CenterPointChanged through this handler.
            this.cordEditCtrl.ValueChanged += OnCursorControlValueChanged;

            // Restricts which coordinate system types may be used to enter the center point.
            this.cordEditCtrl.AllowedCStypes = new List<CoordinateSystemtype>
            {
                CoordinateSystemtype.Cartesian,
                CoordinateSystemtype.Polar,
                CoordinateSystemtype.Grid,
                CoordinateSystemtype.Local,
                CoordinateSystemtype.CoordinateGeometry
            };
            // An array of one element holding the default CoordinateType value.
            this.cordEditCtrl.CoordinateType = new CoordinateType[1];
            this.cordEditCtrl.AngleCursorStyle = AngleStyle.AzimuthNorth;
            this.cordEditCtrl.RubberBoxCursorAngle = 0.0;
            this.cordEditCtrl.ShowElevationIf3D = false;

            this.cordEditCustomCtrl = adapter;

            IUICustomControl<ICoordinateEditControl> customControl = this.cordEditCustomCtrl;
            // CenterPoint_Enter runs each time the center field gains focus, clearing the locks
            // from the last pick.
            customControl.OnGotFocusAction += this.CenterPoint_Enter;
        }

        private IUIElementAdapter GetRadiusAdapter(ICommandControlsService service)
        {
            return service.CreateCustomControl<IDistanceEditControl>(CreateDistanceEditAdapterCallback);
        }

        private void CreateDistanceEditAdapterCallback(IUICustomControl<IDistanceEditControl> adapter)
        {
            this.distanceEditControl = adapter.Control;

            // Initialize various properties of control
            this.distanceEditControl.DistanceType = DistanceType.Arc;
            this.distanceEditControl.ShowCircleCursor = true;
            // Auto-tab stays off so focus does not leave the radius after input; the handlers
            // decide where focus goes.
            this.distanceEditControl.AutoTab = false;
            this.distanceEditControl.CursorStyle = CursorStyle.Normal;
            this.distanceEditControl.UseVisualSnaps = true;
            this.distanceEditControl.ClientAreaText = "";
            this.distanceEditControl.ProjectionPlaneTransform_Input = true;
            this.distanceEditControl.ProjectionPlaneTransform_Output = true;
            this.distanceEditControl.ValueChanged += OnDistanceEditControlValueChanged;

            this.distanceEditCustomControl = adapter;
            // Shows the auto-tab extension whose AutoTabExtSkip value decides in
            // CenterPointChanged and RadiusChanged which pick creates the circle.
            this.distanceEditCustomControl.AutoTabExtVisible = true;
            IUICustomControl<IDistanceEditControl> customControl = this.distanceEditCustomControl;
            // Radius_Enter runs when the radius gains focus, locking it to the center point's
            // coordinate system and setting the anchor.
            customControl.OnGotFocusAction += this.Radius_Enter;
        }

        // Buttons
        private IButtonAdapter[] GetElementButtons(ICommandControlsService controlsService)
        {
            var result = new IButtonAdapter[2];
            // Create is the default button and Cancel the cancel button; each handler is wrapped
            // in a ReactiveCommand, and the adapter callbacks only store the adapters.
            result[0] = controlsService.CreateDefaultButton(StringTable.CreateCircle_Execute_Create,
                ReactiveUI.ReactiveCommand.Create(this.CreateCircleClicked), this.CreateButtonAdapterCallback);
            result[1] = controlsService.CreateCancelButton(StringTable.CreateCircle_Execute_Cancel,
                ReactiveUI.ReactiveCommand.Create(this.CancelButtonClicked), this.CancelButtonAdapterCallback);
            return result;
        }

        private void CreateButtonAdapterCallback(IButtonAdapter adapter)
        {
            this.createButtonAdapter = adapter;
        }

        private void CancelButtonAdapterCallback(IButtonAdapter adapter)
        {
            this.cancelButtonAdapter = adapter;
        }

        private void CreateViewCallback(ICommandView adapter)
        {
            // OnLoad runs when the view loads and depends on the elevation and coordinate controls
            // that GetElements created.
            adapter.OnLoadAction += this.OnLoad;
        }
        #endregion Fill UI elements
    }
}
