/*
 * Provides an interactive command panel for drawing one arc in one of five ways: start-middle-end,
 * start-center-end, center-start-angle, start-end-angle and start-end-radius. Execute builds the
 * view once. Layout callbacks store every created control in a field, then CreateArcCommandLoad
 * wires the value-changed handlers and InitializeControls fills the mode combo box with Wrapper
 * items. Choosing a mode calls ActivateInputGroup, which shows only that mode's group box and
 * clears its inputs. As points arrive, the handlers pass each point's coordinate system and UCS on
 * to the next control through AnchorNextControl. A mouse pick on a mode's last input runs that
 * mode's error check and, if it is clean, ValidateAndBuildGeometry, which builds ArcInputData and
 * creates the arc inside a project transaction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using ReactiveUI;
using Brimeto.Sdk.Interfaces.Client;
using Brimeto.Sdk.Interfaces.Core;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI.UI.Properties;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.License;
using ArcInputData = Brimeto.Sdk.UI.Commands.CommandLine.CreateArc.ArcInputData;
using CommandLineCreateArc = Brimeto.Sdk.UI.Commands.CommandLine.CreateArc;

namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    /// <summary>
    /// Command class for arc creation. Display metadata is delegated to a
    /// UiCommandBaseImplementation and can-execute state to a check on the assumed project; the
    /// class itself owns the panel's controls and input logic.
    /// </summary>
    [Guid("D0308988-BF49-41D9-85B2-241A9F1827F0")]
    [UiCommand]
    public class CreateArc : IUiCommand, ILicensedCommand, IHaveActionButtons
    {
        #region Fields

        /// <summary>
        /// Source of the assumed project, the command host, the input settings and the fallback
        /// view, all read throughout the command's lifetime.
        /// </summary>
        readonly IClientSupport clientSupport;

        /// <summary>
        /// Every control field is null until its creation callback in the layout methods runs. The
        /// numeric suffix ties a control to its group: 3 is start-middle-end, 2 start-center-end, 1
        /// center-start-angle, 5 start-end-angle and 4 start-end-radius.
        /// </summary>
        IElevationEditControl elevationControl;
        ILayerPickerControl layerPicker;
        ITextBoxAdapter arcNameBox;
        IGroupBoxAdapter centerStartAngleGroupBox;
        ICoordinateEditControl centerCoordControl1;
        ICoordinateEditControl startCoordControl1;
        IGroupBoxAdapter startCenterEndGroupBox;
        ICoordinateEditControl endCoordControl2;
        ICoordinateEditControl centreCoordControl2;
        ICoordinateEditControl startCoordControl2;
        IGroupBoxAdapter startMiddleEndGroupBox;
        ICoordinateEditControl endCoordControl3;
        ICoordinateEditControl middleCoordControl3;
        ICoordinateEditControl startCoordControl3;
        IComboBoxAdapter createArcOptions;
        IGroupBoxAdapter startEndRadiusGroupBox;
        IDistanceEditControl radiusControl4;
        ICoordinateEditControl endCoordControl4;
        ICoordinateEditControl startCoordControl4;
        IGroupBoxAdapter startEndAngleGroupBox;
        IAngularEditControl angleControl5;
        ICoordinateEditControl endCoordControl5;
        ICoordinateEditControl startCoordControl5;
        IAngularEditControl angleControl1;
        ILeftRightEditControl sideControl4;
        /// <summary>
        /// Holds the five mode group boxes, filled in Execute's view callback in the same order as
        /// the combo items. ActivateInputGroup collapses all of them before it shows the chosen
        /// one.
        /// </summary>
        List<IGroupBoxAdapter> inputAreaList;
        /// <summary>
        /// Set by ActivateInputGroup to the active group's first control when that control is a
        /// coordinate control, otherwise null. ValidateAndBuildGeometry writes its own error
        /// messages and focus here.
        /// </summary>
        ICoordinateEditControl currentControl;

        /// <summary>
        /// View used to build the arc data. It is written by the start handlers of the
        /// start-center-end, start-end-angle and start-end-radius modes and by the center handler
        /// of center-start-angle. ValidateAndBuildGeometry falls back to the assumed
        /// cursor-supporting view when it is still null.
        /// </summary>
        Brimeto.Sdk.Interfaces.UI.IViewSupportsCursor clickWindow;
        /// <summary>
        /// Answers CanExecute and carries CanExecuteChanged subscriptions for this command.
        /// </summary>
        IHandleCanExecuteForICommands handleCanExecute;
        UiCommandBaseImplementation utbi;
        /// <summary>
        /// Created on the first Execute and reused afterwards. It stays null before then, so
        /// ActionButtons yields null until the command has run once.
        /// </summary>
        ICommandView ICommandView;

        #endregion

        #region Properties

        /// <summary>
        /// Exposes the mode combo box; the private setter is used only by the combo's creation
        /// callback.
        /// </summary>
        public IComboBoxAdapter CreateArcOptions
        {
            get => createArcOptions;

            private set => createArcOptions = value;
        }

        #endregion

        #region Ctors

        /// <summary>
        /// Stores the client support and builds the two helpers that the interface members forward
        /// to. No controls are created here; that waits for Execute.
        /// </summary>
        public CreateArc(IClientSupport clientSupport)
        {
            this.clientSupport = clientSupport;
            {
                // The can-execute helper observes the assumed project, so the command's
                // availability follows whether a project is present.
                handleCanExecute = new ProjectNotNullCanExecuteImplementation(this, clientSupport.InputSettings.AssumedProjectObservable);
                // The key comes from the string table and is fixed here; the remaining metadata
                // can be changed later through the property setters below.
                utbi = new UiCommandBaseImplementation(StringTable.CreateArc_Key)
                {
                    Caption = StringTable.CreateArc_Caption,
                    Category = ToolCategoryStrings.Line,
                    CommandName = StringTable.CreateArc_CommandName,
                    Hidden = false,
                    HelpTopic = StringTable.CreateArc_HelpTopic,
                    ImageName = StringTable.CreateArc_ImageName,
                    ShortCaption = StringTable.CreateArc_ShortCaption,
                    DescriptionOnMenu = StringTable.CreateArc_Caption,
                    ToolTipText = StringTable.CreateArc_ToolTip_Text,
                    ToolTipTitle = StringTable.CreateArc_ToolTip_Title
                };
            }
        }

        #endregion

        #region IUiCommand

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="commandParameters"></param>
        public void Execute(object commandParameters)
        {
            // A second Execute only brings the existing view back into the stack, so the controls,
            // handlers and combo items are never built twice.
            if (ICommandView != null)
            {
                ICommandView.ShowInStack();
                return;
            }

            // The callback relies on CreateArcCommandControls having already built the controls,
            // because CreateArcCommandLoad dereferences the fields that those creation callbacks
            // assign.
            ICommandView = clientSupport.CommandHost.CreateCommandView(this, CreateArcCommandControls, CreateArcCommandButtons, cv =>
            {
                CreateArcCommandLoad();

                // Kept in the same order as the Wrapper items that InitializeControls adds,
                // although ActivateInputGroup finds groups by reference rather than by index.
                inputAreaList = new List<IGroupBoxAdapter>();
                inputAreaList.Add(startMiddleEndGroupBox);
                inputAreaList.Add(startCenterEndGroupBox);
                inputAreaList.Add(centerStartAngleGroupBox);
                inputAreaList.Add(startEndAngleGroupBox);
                inputAreaList.Add(startEndRadiusGroupBox);

                // Coordinate-system types, limits, auto-tab and the combo items are deferred until
                // the view's load action runs.
                cv.OnLoadAction += InitializeControls;
            });

            ICommandView.ShowInStack();
        }

        public bool CanExecute(object parameter)
        {
            // Delegates entirely to the project-not-null helper built in the constructor.
            return handleCanExecute.CanExecute(parameter);
        }

        #endregion

        #region ILicensedCommand

        /// <summary>
        /// Both the base and CAD features are required. A new array is allocated on every read.
        /// </summary>
        public Feature[] LicenseCodes => new[] { Feature.Base, Feature.Cad };

        public bool IsLicenseValid()
        {
            // Delegates to the IsLicenseValidExt extension, called on this command.
            return this.IsLicenseValidExt();
        }

        #endregion

        #region IUiCommandBase Members

        /// <summary>
        /// Subscriptions are stored on the helper, so the helper decides when the event is raised.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => handleCanExecute.CanExecuteChanged += value;
            remove => handleCanExecute.CanExecuteChanged -= value;
        }

        /// <summary>
        /// The key has no setter; it is the value given to UiCommandBaseImplementation in the
        /// constructor.
        /// </summary>
        public string Key => utbi.Key;

        public string Caption
        {
            get => utbi.Caption;
            set => utbi.Caption = value;
        }

        public event EventHandler CaptionChanged
        {
            add => utbi.CaptionChanged += value;
            remove => utbi.CaptionChanged -= value;
        }

        public string Category
        {
            get => utbi.Category;
            set => utbi.Category = value;
        }

        public string CommandName
        {
            get => utbi.CommandName;
            set => utbi.CommandName = value;
        }

        public bool Hidden
        {
            get => utbi.Hidden;
            set => utbi.Hidden = value;
        }

        public string HelpTopic
        {
            get => utbi.HelpTopic;
            set => utbi.HelpTopic = value;
        }

        public ICommandTool[] InternalTools
        {
            get => utbi.InternalTools;
            set => utbi.InternalTools = value;
        }

        public string ImageName
        {
            get => utbi.ImageName;
            set => utbi.ImageName = value;
        }

        public event EventHandler ImageNameChanged
        {
            add => utbi.ImageNameChanged += value;
            remove => utbi.ImageNameChanged -= value;
        }

        public string ShortCaption
        {
            get => utbi.ShortCaption;
            set => utbi.ShortCaption = value;
        }

        public string ToolTipTitle
        {
            get => utbi.ToolTipTitle;
            set => utbi.ToolTipTitle = value;
        }

        public string ToolTipText
        {
            get => utbi.ToolTipText;
            set => utbi.ToolTipText = value;
        }

        public string DescriptionOnMenu
        {
            get => utbi.DescriptionOnMenu;
            set => utbi.DescriptionOnMenu = value;
        }

        #endregion

        #region ICuiActionButtons

        /// <summary>
        /// Forwards to the view's buttons, which are the two built by CreateArcCommandButtons.
        /// </summary>
        public IEnumerable<IButtonAdapter> ActionButtons => ICommandView?.ActionButtons;

        #endregion

        #region Supporting Functions

        /// <summary>
        /// Stacks four label and control pairs for name, layer, elevation and mode, followed by all
        /// five mode group boxes. Every group is created here, and ActivateInputGroup later decides
        /// which one is visible.
        /// </summary>
        IUIElementAdapter CreateArcCommandControls(ICommandControlsService service)
        {
            return service.CreateStackLayout(
                CuiOrientation.Vertical,
                service1 => service1.CreateLabel(StringTable.CreateArc_Execute_Name),
                CreateArcLayout1_Name,
                service2 => service2.CreateLabel(StringTable.CreateArc_Execute_Layer),
                CreateArcLayout1_Layer,
                service3 => service3.CreateLabel(StringTable.CreateArc_Execute_Elevation),
                CreateArcLayout1_Elevation,
                service4 => service4.CreateLabel(StringTable.CreateArc_Execute_Create_arc_using),
                CreateArcLayout1_CreateArcUsing,
                CreateStartMiddleEndLayout,
                CreateStartCenterEndLayout,
                CreateCenterStartAngleLayout,
                CreateStartEndAngleLayout,
                CreateStartEndRadiusLayout
                );
        }

        /// <summary>
        /// Apply runs CreateArcAndReset with the current inputs. Close calls Close on the view,
        /// which exists by the time either button can be clicked.
        /// </summary>
        IButtonAdapter[] CreateArcCommandButtons(ICommandControlsService service)
        {
            return new IButtonAdapter[]
            {
                service.CreateDefaultButton(StringTable.CreateArc_Execute_Apply, ReactiveCommand.Create(CreateArcAndReset)),
                service.CreateCancelButton(StringTable.CreateArc_Execute_Close, ReactiveCommand.Create(() => ICommandView.Close()))
            };
        }

        /// <summary>
        /// Each creation callback stores the control it receives, and later methods use these
        /// fields rather than searching the layout.
        /// </summary>
        IUIElementAdapter CreateArcLayout1_Name(ICommandControlsService service)
        {
            return service.CreateTextBox(a => { arcNameBox = a; });
        }

        IUIElementAdapter CreateArcLayout1_Layer(ICommandControlsService service)
        {
            // The callback receives a wrapper and keeps only its Control, which is the interface
            // the rest of the command uses.
            return service.CreateCustomControl<ILayerPickerControl>(a => { layerPicker = a.Control; });
        }

        IUIElementAdapter CreateArcLayout1_Elevation(ICommandControlsService service)
        {
            return service.CreateCustomControl<IElevationEditControl>(a => { elevationControl = a.Control; });
        }

        IUIElementAdapter CreateArcLayout1_CreateArcUsing(ICommandControlsService service)
        {
            // Goes through the property's private setter.
            return service.CreateComboBox(a => { CreateArcOptions = a; });
        }

        /// <summary>
        /// The header factory returns null, so the group box has no header element. The content
        /// builder supplies the controls, and the last callback captures the box itself.
        /// </summary>
        IUIElementAdapter CreateStartMiddleEndLayout(ICommandControlsService service)
        {
            return service.CreateGroupBox(
                gbService => null,
                StartMiddleEndContent,
                a => { startMiddleEndGroupBox = a; }
                );
        }

        IUIElementAdapter CreateStartCenterEndLayout(ICommandControlsService service)
        {
            return service.CreateGroupBox(
                gbService => null,
                StartCenterEndContent,
                a => { startCenterEndGroupBox = a; }
                );
        }

        IUIElementAdapter CreateCenterStartAngleLayout(ICommandControlsService service)
        {
            return service.CreateGroupBox(
                gbService => null,
                CenterStartAngleContent,
                a => { centerStartAngleGroupBox = a; }
                );
        }

        IUIElementAdapter CreateStartEndAngleLayout(ICommandControlsService service)
        {
            return service.CreateGroupBox(
                gbService => null,
                StartEndAngleContent,
                a => { startEndAngleGroupBox = a; }
                );
        }

        IUIElementAdapter CreateStartEndRadiusLayout(ICommandControlsService service)
        {
            return service.CreateGroupBox(
                gbService => null,
                StartEndRadiusContent,
                a => { startEndRadiusGroupBox = a; }
                );
        }

        /// <summary>
        /// Child order matters here. ActivateInputGroup treats the first custom control as the
        /// group's lead, which here is the start point. Labels are skipped by its OfType filter,
        /// and the side control is the last child.
        /// </summary>
        IUIElementAdapter StartEndRadiusContent(ICommandControlsService service)
        {
            return service.CreateStackLayout(
                CuiOrientation.Vertical,
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_Start_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a =>
                {
                    // Only the lead coordinate control of each group is given this name.
                    a.Name = StringTable.NameStart;
                    startCoordControl4 = a.Control;
                }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_End_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a => { endCoordControl4 = a.Control; }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_Radius),
                s => s.CreateCustomControl<IDistanceEditControl>(a => { radiusControl4 = a.Control; }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_Left_Right),
                s => s.CreateCustomControl<ILeftRightEditControl>(a => { sideControl4 = a.Control; })
                );
        }

        /// <summary>
        /// Start point leads, followed by the end point and then the sweep angle control.
        /// </summary>
        IUIElementAdapter StartEndAngleContent(ICommandControlsService service)
        {
            return service.CreateStackLayout(
                CuiOrientation.Vertical,
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_Start_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a =>
                {
                    a.Name = StringTable.NameStart;
                    startCoordControl5 = a.Control;
                }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_End_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a => { endCoordControl5 = a.Control; }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSEA_Angle),
                s => s.CreateCustomControl<IAngularEditControl>(a => { angleControl5 = a.Control; })
                );
        }

        /// <summary>
        /// The center point comes first here, so it is this group's lead control and becomes
        /// currentControl once the group is activated.
        /// </summary>
        IUIElementAdapter CenterStartAngleContent(ICommandControlsService service)
        {
            return service.CreateStackLayout(
                CuiOrientation.Vertical,
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxCSA_Center_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a =>
                {
                    a.Name = StringTable.NameStart;
                    centerCoordControl1 = a.Control;
                }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_Start_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a => { startCoordControl1 = a.Control; }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSEA_Angle),
                s => s.CreateCustomControl<IAngularEditControl>(a => { angleControl1 = a.Control; })
                );
        }

        /// <summary>
        /// Start point leads, followed by the center point and then the end point.
        /// </summary>
        IUIElementAdapter StartCenterEndContent(ICommandControlsService service)
        {
            return service.CreateStackLayout(
                CuiOrientation.Vertical,
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_Start_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a =>
                {
                    a.Name = StringTable.NameStart;
                    startCoordControl2 = a.Control;
                }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxCSA_Center_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a => { centreCoordControl2 = a.Control; }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_End_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a => { endCoordControl2 = a.Control; })
                );
        }

        /// <summary>
        /// Start point leads, followed by the middle point and then the end point.
        /// </summary>
        IUIElementAdapter StartMiddleEndContent(ICommandControlsService service)
        {
            return service.CreateStackLayout(
                CuiOrientation.Vertical,
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_Start_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a =>
                {
                    a.Name = StringTable.NameStart;
                    startCoordControl3 = a.Control;
                }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSME_Middle_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a => { middleCoordControl3 = a.Control; }),
                s => s.CreateLabel(StringTable.CreateArc_GroupBoxSer_End_point),
                s => s.CreateCustomControl<ICoordinateEditControl>(a => { endCoordControl3 = a.Control; })
                );
        }

        #endregion

        #region Elements

        /// <summary>
        /// Items are Wrapper objects. A null selection, or one of any other type, changes nothing.
        /// </summary>
        void CreateArc_CreateArcOptions_Changed()
        {
            Wrapper selected = CreateArcOptions.SelectedItem as Wrapper;
            if (selected != null)
                ActivateInputGroup(selected.GroupBox);
        }

        /// <summary>
        /// Runs once per view, from the view callback. It dereferences every control field, so all
        /// creation callbacks must already have run. Each handler is subscribed once here, which
        /// keeps value changes from firing twice.
        /// </summary>
        void CreateArcCommandLoad()
        {
            CreateArcOptions.OnSelectedIndexChangedAction += CreateArc_CreateArcOptions_Changed;

            elevationControl.CursorStyle = CursorStyle.Distance;
            ((Brimeto.Sdk.Interfaces.UI.AngularDesignerProperties)elevationControl.FormatProperty).SingleRevolutionMode = 2;
            layerPicker.UseUndoMarkers = true;

            ConfigureCoordinateControl(endCoordControl3, EndCoordControl3_ValueChanged);
            ConfigureCoordinateControl(middleCoordControl3, MiddleCoordControl3_ValueChanged);
            ConfigureCoordinateControl(startCoordControl3, StartCoordControl3_ValueChanged);

            // The radius control gets a distance cursor without the circle preview and is
            // revalidated on every value change.
            radiusControl4.CursorStyle = CursorStyle.Distance;
            radiusControl4.ShowCircleCursor = false;
            radiusControl4.ValueChanged += RadiusControl4_ValueChanged;

            ConfigureCoordinateControl(endCoordControl4, EndCoordControl4_ValueChanged);
            ConfigureCoordinateControl(startCoordControl4, StartCoordControl4_ValueChanged);

            // Survey polarity inversion is switched off for both angle controls.
            angleControl5.InvertSurveyPolarity = false;
            angleControl5.ValueChanged += AngleControl5_ValueChanged;

            ConfigureCoordinateControl(endCoordControl5, EndCoordControl5_ValueChanged);
            ConfigureCoordinateControl(startCoordControl5, StartCoordControl5_ValueChanged);

            angleControl1.InvertSurveyPolarity = false;
            angleControl1.ValueChanged += AngleControl1_ValueChanged;

            ConfigureCoordinateControl(centerCoordControl1, CenterCoordControl1_ValueChanged);
            ConfigureCoordinateControl(startCoordControl1, StartCoordControl1_ValueChanged);
            ConfigureCoordinateControl(endCoordControl2, EndCoordControl2_ValueChanged);
            ConfigureCoordinateControl(centreCoordControl2, CentreCoordControl2_ValueChanged);
            ConfigureCoordinateControl(startCoordControl2, StartCoordControl2_ValueChanged);
        }

        /// <summary>
        /// Applies the settings shared by all twelve coordinate controls and subscribes the given
        /// handler. Calling it again on the same control would subscribe the handler a second time.
        /// </summary>
        void ConfigureCoordinateControl(ICoordinateEditControl control, ValueChangedEventHandler valueChanged)
        {
            control.AngleCursorStyle = AngleStyle.Azimuth;
            control.AutoTabInGrid = false;
            control.ClientAreaText = string.Empty;
            // This is a one-element array holding the enum's default value.
            control.CoordinateType = new CoordinateType[1];
            control.DisplayPointID = false;
            ((Brimeto.Sdk.Interfaces.UI.AngularDesignerProperties)control.FormatProperty).SingleRevolutionMode = 2;
            control.KeyboardOnlyInput = false;
            control.RubberBoxCursorAngle = 0;
            control.ShowElevationIf3D = false;
            control.TabsNeeded = 1;
            control.UseVisualSnaps = true;
            control.ValueChanged += valueChanged;
        }

        /// <summary>
        /// Called by the view's load action. Each coordinate control receives the same five
        /// coordinate-system types and projection-plane transforms on input and output. The section
        /// ends by filling the combo and selecting its first mode.
        /// </summary>
        void InitializeControls()
        {
            List<CoordinateSystemtype> allowedTypes = new List<CoordinateSystemtype>
            {
                CoordinateSystemtype.Design, CoordinateSystemtype.North_East, CoordinateSystemtype.North_East_Unprojected, CoordinateSystemtype.Display, CoordinateSystemtype.Block
            };

            elevationControl.ProjectionPlaneTransform_Input = true;
            elevationControl.ProjectionPlaneTransform_Output = true;
            // Elevation starts at 0 and is interpreted against the assumed project.
            elevationControl.SetElevation(0, clientSupport.InputSettings.AssumedProject);

            startCoordControl3.AllowedCStypes = allowedTypes;
            middleCoordControl3.AllowedCStypes = allowedTypes;
            endCoordControl3.AllowedCStypes = allowedTypes;
            EnableProjectionPlaneTransform(startCoordControl3);
            EnableProjectionPlaneTransform(middleCoordControl3);
            EnableProjectionPlaneTransform(endCoordControl3);

            centreCoordControl2.AllowedCStypes = allowedTypes;
            endCoordControl2.AllowedCStypes = allowedTypes;
            startCoordControl2.AllowedCStypes = allowedTypes;
            EnableProjectionPlaneTransform(startCoordControl2);
            EnableProjectionPlaneTransform(centreCoordControl2);
            EnableProjectionPlaneTransform(endCoordControl2);

            angleControl1.FormatProperty.SingleRevolutionMode = 3;
            // These two controls read the list back from startCoordControl3 instead of using
            // allowedTypes directly.
            startCoordControl1.AllowedCStypes = startCoordControl3.AllowedCStypes;
            centerCoordControl1.AllowedCStypes = startCoordControl3.AllowedCStypes;
            EnableProjectionPlaneTransform(startCoordControl1);
            EnableProjectionPlaneTransform(centerCoordControl1);
            // The angle control of center-start-angle is the only control here with
            // projection-plane transform turned off; the start-end-angle angle control below has
            // it on.
            angleControl1.ProjectionPlaneTransform_Input = false;
            angleControl1.ProjectionPlaneTransform_Output = false;

            angleControl5.FormatProperty.SingleRevolutionMode = 3;
            endCoordControl5.AllowedCStypes = allowedTypes;
            startCoordControl5.AllowedCStypes = allowedTypes;
            EnableProjectionPlaneTransform(startCoordControl5);
            EnableProjectionPlaneTransform(endCoordControl5);
            angleControl5.ProjectionPlaneTransform_Input = true;
            angleControl5.ProjectionPlaneTransform_Output = true;

            // Sets a lower bound of zero on the radius. ValidateRadius still judges the value
            // against the start and end points before an arc is built.
            radiusControl4.DistanceMin = 0;
            endCoordControl4.AllowedCStypes = allowedTypes;
            startCoordControl4.AllowedCStypes = allowedTypes;
            EnableProjectionPlaneTransform(startCoordControl4);
            EnableProjectionPlaneTransform(endCoordControl4);
            EnableProjectionPlaneTransform(radiusControl4);

            // Auto-tab is set only after every control exists, since it touches controls from all
            // five groups.
            AutoTabSettingSynchronization();

            // Each item ties a group box to its caption, its error check and its ArcInputData
            // builder. ValidateAndBuildGeometry calls the last two through the selected item.
            CreateArcOptions.Items.Add(new Wrapper(startMiddleEndGroupBox, StringTable.CreateArcOptions_3Points, HasStartMiddleEndErrors, CreateArcThreePointsInput));
            CreateArcOptions.Items.Add(new Wrapper(startCenterEndGroupBox, StringTable.CreateArcOptions_SCE, HasStartCenterEndErrors, CreateArcStartCenterEndInput));
            CreateArcOptions.Items.Add(new Wrapper(centerStartAngleGroupBox, StringTable.CreateArcOptions_SCA, HasCenterStartAngleErrors, CreateArcCenterStartAngleInput));
            CreateArcOptions.Items.Add(new Wrapper(startEndAngleGroupBox, StringTable.CreateArcOptions_SEA, HasStartEndAngleErrors, CreateArcStartEndAngleInput));
            CreateArcOptions.Items.Add(new Wrapper(startEndRadiusGroupBox, StringTable.CreateArcOptions_SER, HasStartEndRadiusErrors, CreateArcEndStartRadiusInput));

            // Selects start-middle-end. The group becomes visible if the adapter raises
            // OnSelectedIndexChangedAction for this assignment, which runs
            // CreateArc_CreateArcOptions_Changed.
            CreateArcOptions.SelectedIndex = 0;

            // Sets the default side for the start-end-radius mode.
            sideControl4.Side = Side.Right;
        }

        /// <summary>
        /// Shows one mode's group and clears its inputs. It also runs after every created arc, so
        /// the next arc starts fresh. The group's content must implement IHaveChildren and hold at
        /// least one custom control, because neither the cast nor controls[0] is guarded.
        /// </summary>
        void ActivateInputGroup(IGroupBoxAdapter groupBox)
        {
            IUICustomControl<ICustomControl>[] controls = ((IHaveChildren)groupBox.Content).Children.OfType<IUICustomControl<ICustomControl>>().ToArray();

            // If the lead control reports no input method, the switch stops here, and visibility,
            // values and focus stay as they were.
            if (controls[0].Control.InputMethod == mouseInputMethod.NoInput)
                return;
            controls[0].Control.StatusMessage = string.Empty;
            // All five groups are collapsed and then the chosen one is shown, so exactly one group
            // is visible afterwards.
            inputAreaList.ForEach(x => x.Visibility = CuiVisibility.Collapsed);
            groupBox.Visibility = CuiVisibility.Visible;

            for (int i = 0; i < controls.Length; ++i)
            {
                IUICustomControl<ICustomControl> control = controls[i];

                // Coordinate controls lose their value together with all the anchoring state that
                // AnchorNextControl and the handlers set on them.
                if (control is IUICustomControl<ICoordinateEditControl> coordinateControl)
                {
                    coordinateControl.Control.Clear();
                    coordinateControl.Control.PreviousAnchorPoint = Point3D.Undefined;
                    coordinateControl.Control.LockedUCS = null;
                    coordinateControl.Control.LockedCoordinateSystem = null;
                    coordinateControl.Control.AnchorPoint = null;
                }
                else
                {
                    if (control is IUICustomControl<IAngularEditControl> angleControl)
                    {
                        angleControl.Control.Clear();
                        // The zero direction is reset to (0, 1), the same default that
                        // StartCoordControl5_ValueChanged uses when no UCS is locked.
                        angleControl.Control.ZeroDirection = new Vector3D(0, 1);
                        angleControl.Control.ArcSegmentStart = Point3D.Undefined;
                        angleControl.Control.LockedUCS = null;
                    }

                    // A control can match both tests only by implementing both interfaces; each
                    // match clears its own state.
                    if (control is IUICustomControl<IDistanceEditControl> distanceControl)
                    {
                        distanceControl.Control.Clear();
                        distanceControl.Control.AnchorPoint = null;
                        distanceControl.Control.LockedUCS = null;
                    }
                }
            }

            // This is the center control for center-start-angle and the start control for the
            // other four modes.
            currentControl = controls[0].Control as ICoordinateEditControl;

            currentControl?.Focus();
        }

        /// <summary>
        /// Returns the point's coordinate system only when the point was picked in a view. A value
        /// with no click window, or with no resulting coordinate system, shows a pick prompt,
        /// focuses the control and returns null. A null control or a control with no input also
        /// returns null, but without a message.
        /// </summary>
        ICoordinateSystemDefinition ReturnValidStartPoint(ICoordinateEditControl coordinateEdit)
        {
            if (coordinateEdit == null)
                return null;
            if (coordinateEdit.InputMethod == mouseInputMethod.NoInput)
                return null;

            ICoordinateSystemDefinition startCS = coordinateEdit.ResultCoordinateSystem;
            if (coordinateEdit.ClickWindow != null && startCS != null)
                return startCS;

            coordinateEdit.StatusMessage = StringTable.Pick_a_Point_In_Plan_View_or_Sheet_View;
            coordinateEdit.Focus();
            return null;
        }

        /// <summary>
        /// Auto-tab is turned on for every input except the name box, the side control and the
        /// combo box.
        /// </summary>
        void AutoTabSettingSynchronization()
        {
            layerPicker.AutoTab = true;
            elevationControl.AutoTab = true;
            startCoordControl3.AutoTab = true;
            middleCoordControl3.AutoTab = true;
            endCoordControl3.AutoTab = true;
            startCoordControl2.AutoTab = true;
            centreCoordControl2.AutoTab = true;
            endCoordControl2.AutoTab = true;
            startCoordControl1.AutoTab = true;
            centerCoordControl1.AutoTab = true;
            angleControl1.AutoTab = true;
            startCoordControl5.AutoTab = true;
            endCoordControl5.AutoTab = true;
            angleControl5.AutoTab = true;
            startCoordControl4.AutoTab = true;
            endCoordControl4.AutoTab = true;
            radiusControl4.AutoTab = true;
        }

        /// <summary>
        /// A start point that fails ReturnValidStartPoint stops here, so neither the end nor the
        /// middle control is anchored to it.
        /// </summary>
        void StartCoordControl3_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;
            if (ReturnValidStartPoint(startCoordControl3) == null)
                return;

            // The end point gets the rubber band from the start, while the middle point only
            // inherits the start's coordinate system and UCS.
            AnchorNextControl(startCoordControl3, endCoordControl3, true);
            AnchorNextControl(startCoordControl3, middleCoordControl3, false);
            // PreviousAnchorPoint becomes the start coordinate only when the start came from a
            // view click; otherwise it is Undefined.
            endCoordControl3.PreviousAnchorPoint = startCoordControl3.ClickWindow != null ? startCoordControl3.Coordinate : Point3D.Undefined;
        }

        /// <summary>
        /// The middle point re-anchors the start with a rubber band and locks the end point to its
        /// coordinate system without giving it an anchor.
        /// </summary>
        void MiddleCoordControl3_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;

            AnchorNextControl(middleCoordControl3, startCoordControl3, true);
            AnchorNextControl(middleCoordControl3, endCoordControl3, false);
        }

        /// <summary>
        /// Both the middle and start controls are re-anchored from the end point; with mouse input
        /// each call moves focus, so focus ends on the start control.
        /// </summary>
        void EndCoordControl3_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;

            AnchorNextControl(endCoordControl3, middleCoordControl3, true);
            AnchorNextControl(endCoordControl3, startCoordControl3, true);

            // Only a mouse pick on the end point creates the arc automatically; typed input waits
            // for Apply.
            if (e.Cause != mouseInputMethod.Mouse)
                return;

            // HasStartMiddleEndErrors returns false only when all checks pass. CreateArcAndReset
            // then builds the arc and clears the group.
            if (!HasStartMiddleEndErrors())
                CreateArcAndReset();
        }

        /// <summary>
        /// Follows the start-middle-end pattern, and also clears the start's message and records
        /// its view.
        /// </summary>
        void StartCoordControl2_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;
            if (ReturnValidStartPoint(startCoordControl2) == null)
                return;

            startCoordControl2.StatusMessage = string.Empty;
            AnchorNextControl(startCoordControl2, endCoordControl2, true);
            AnchorNextControl(startCoordControl2, centreCoordControl2, false);
            // Recorded so that ValidateAndBuildGeometry builds in the view where the start was
            // picked.
            clickWindow = startCoordControl2.ClickWindow;
        }

        /// <summary>
        /// The center point re-anchors the start with a rubber band and locks the end point to its
        /// coordinate system.
        /// </summary>
        void CentreCoordControl2_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;

            centreCoordControl2.StatusMessage = string.Empty;
            AnchorNextControl(centreCoordControl2, startCoordControl2, true);
            AnchorNextControl(centreCoordControl2, endCoordControl2, false);

            // For a mouse pick AnchorNextControl has just focused the start control, so this line
            // moves focus on to the end point instead.
            if (e.Cause == mouseInputMethod.Mouse)
                endCoordControl2.Focus();
        }

        /// <summary>
        /// The end point re-anchors both the start and center controls, then auto-creates the arc
        /// on a mouse pick.
        /// </summary>
        void EndCoordControl2_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;

            endCoordControl2.StatusMessage = string.Empty;
            AnchorNextControl(endCoordControl2, startCoordControl2, true);
            AnchorNextControl(endCoordControl2, centreCoordControl2, true);

            if (e.Cause != mouseInputMethod.Mouse)
                return;

            // The arc is created only when the start, center and end points pass every check.
            if (!HasStartCenterEndErrors())
                CreateArcAndReset();
        }

        /// <summary>
        /// The center point leads this mode. It locks the angle control to the center's UCS and
        /// coordinate system and passes its coordinate system to the start control without
        /// anchoring it.
        /// </summary>
        void CenterCoordControl1_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;
            if (ReturnValidStartPoint(centerCoordControl1) == null)
                return;

            centerCoordControl1.StatusMessage = string.Empty;
            AnchorNextControl(centerCoordControl1, startCoordControl1, false);
            angleControl1.LockedUCS = centerCoordControl1.ResultUCS;
            angleControl1.LockedCoordinateSystem = centerCoordControl1.ResultCoordinateSystem;
            clickWindow = centerCoordControl1.ClickWindow;
            // The angle control is anchored at the center only for a view click; a typed center
            // clears the anchor.
            angleControl1.AnchorPoint = centerCoordControl1.ClickWindow != null
                ? new MousePosition(centerCoordControl1.ClickWindow, centerCoordControl1.Coordinate, centerCoordControl1.ResultCoordinateSystem)
                : null;

            // The zero direction is built from the center and start only when both are valid and
            // pass the two-point distance check, so the sweep angle is measured from the line
            // through them. With a null callback any failure stays silent.
            if (CommandLineCreateArc.ValidateCoordinate(centerCoordControl1.Coordinate, null)
                && CommandLineCreateArc.ValidateCoordinate(startCoordControl1.Coordinate, null)
                && CommandLineCreateArc.ValidateTwoPointDistance(centerCoordControl1.Coordinate, startCoordControl1.Coordinate, startCoordControl1.LockedUCS, null, false))
                angleControl1.ZeroDirection = new Vector3D(centerCoordControl1.Coordinate, startCoordControl1.Coordinate);

            // For a mouse pick focus ends on the start point. AnchorNextControl was called with
            // setAnchor false, so it did not move focus itself.
            if (e.Cause == mouseInputMethod.Mouse)
                startCoordControl1.Focus();
        }

        /// <summary>
        /// The start point re-anchors the center, locks the angle control to the start's UCS and
        /// gives the angle control the center as ArcSegmentStart.
        /// </summary>
        void StartCoordControl1_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;

            startCoordControl1.StatusMessage = string.Empty;
            AnchorNextControl(startCoordControl1, centerCoordControl1, true);
            angleControl1.LockedUCS = startCoordControl1.ResultUCS;
            angleControl1.ArcSegmentStart = centerCoordControl1.Coordinate;

            // Without a valid center no zero direction can be built. The callback is null, so
            // nothing is shown.
            if (!CommandLineCreateArc.ValidateCoordinate(centerCoordControl1.Coordinate, null))
                return;

            // Unlike the center handler, this check reports a distance problem on the start
            // control. Focus moves to the angle only when the direction was set and the input came
            // from the mouse.
            if (CommandLineCreateArc.ValidateCoordinate(startCoordControl1.Coordinate, null)
                && CommandLineCreateArc.ValidateTwoPointDistance(centerCoordControl1.Coordinate, startCoordControl1.Coordinate, startCoordControl1.LockedUCS, s => startCoordControl1.StatusMessage = s, false))
            {
                angleControl1.ZeroDirection = new Vector3D(centerCoordControl1.Coordinate, startCoordControl1.Coordinate);
                if (e.Cause == mouseInputMethod.Mouse)
                    angleControl1.Focus();
            }
        }

        /// <summary>
        /// The sweep angle is the last input of this mode, so a mouse pick with no errors creates
        /// the arc.
        /// </summary>
        void AngleControl1_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;

            angleControl1.StatusMessage = string.Empty;
            if (e.Cause == mouseInputMethod.Mouse && !HasCenterStartAngleErrors())
                CreateArcAndReset();
        }

        /// <summary>
        /// The start point locks the end control's coordinate system without an anchor and prepares
        /// the angle control's UCS, zero direction and anchor.
        /// </summary>
        void StartCoordControl5_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;
            if (ReturnValidStartPoint(startCoordControl5) == null)
                return;

            startCoordControl5.StatusMessage = string.Empty;
            AnchorNextControl(startCoordControl5, endCoordControl5, false);
            angleControl5.LockedUCS = startCoordControl5.ResultUCS;

            // The zero direction is taken from row 1 of the locked UCS; without a UCS it falls
            // back to (0, 1), the same default ActivateInputGroup sets.
            if (angleControl5.LockedUCS != null)
                angleControl5.ZeroDirection = angleControl5.LockedUCS.Row(1);
            else
                angleControl5.ZeroDirection = new Vector3D(0, 1);

            angleControl5.LockedCoordinateSystem = startCoordControl5.ResultCoordinateSystem;
            clickWindow = startCoordControl5.ClickWindow;

            // The anchor changes only for a valid start. A valid typed start clears it, and an
            // invalid start leaves any earlier anchor in place.
            if (CommandLineCreateArc.ValidateCoordinate(startCoordControl5.Coordinate, null))
                angleControl5.AnchorPoint = startCoordControl5.ClickWindow != null
                    ? new MousePosition(startCoordControl5.ClickWindow, startCoordControl5.Coordinate, startCoordControl5.ResultCoordinateSystem)
                    : null;
        }

        /// <summary>
        /// The end point must be valid before focus moves on to the angle.
        /// </summary>
        void EndCoordControl5_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;

            endCoordControl5.StatusMessage = string.Empty;
            // For a mouse pick AnchorNextControl focuses the start first, and the line below then
            // moves focus to the angle.
            if (!AnchorNextControl(endCoordControl5, startCoordControl5, true))
                return;

            if (e.Cause == mouseInputMethod.Mouse)
                angleControl5.Focus();
        }

        /// <summary>
        /// The angle is this mode's last input, so a mouse pick with no errors creates the arc.
        /// </summary>
        void AngleControl5_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;

            angleControl5.StatusMessage = string.Empty;
            if (e.Cause == mouseInputMethod.Mouse && !HasStartEndAngleErrors())
                CreateArcAndReset();
        }

        /// <summary>
        /// The start point clears both messages, locks the end control's coordinate system and
        /// gives the radius control its UCS and coordinate system.
        /// </summary>
        void StartCoordControl4_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;
            if (ReturnValidStartPoint(startCoordControl4) == null)
                return;

            startCoordControl4.StatusMessage = string.Empty;
            radiusControl4.StatusMessage = string.Empty;
            AnchorNextControl(startCoordControl4, endCoordControl4, false);
            // This reads the start's LockedUCS, which AnchorNextControl has just set from
            // ResultUCS whenever that was non-null.
            radiusControl4.LockedUCS = startCoordControl4.LockedUCS;
            radiusControl4.LockedCoordinateSystem = startCoordControl4.ResultCoordinateSystem;

            // The radius gets an anchor at the start only when the start was picked in a view;
            // otherwise any earlier anchor is kept.
            if (startCoordControl4.ClickWindow != null)
                radiusControl4.AnchorPoint = new MousePosition(startCoordControl4.ClickWindow, startCoordControl4.Coordinate, startCoordControl4.ResultCoordinateSystem);

            clickWindow = startCoordControl4.ClickWindow;
        }

        /// <summary>
        /// The end point re-anchors the start with a rubber band.
        /// </summary>
        void EndCoordControl4_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;

            endCoordControl4.StatusMessage = string.Empty;
            radiusControl4.StatusMessage = string.Empty;
            AnchorNextControl(endCoordControl4, startCoordControl4, true);
            // The radius now follows the end's UCS and coordinate system, replacing what the start
            // handler set.
            radiusControl4.LockedUCS = endCoordControl4.LockedUCS;
            radiusControl4.LockedCoordinateSystem = endCoordControl4.ResultCoordinateSystem;
        }

        /// <summary>
        /// Rechecks the radius as it changes, only to refresh its status message; this handler
        /// never creates an arc.
        /// </summary>
        void RadiusControl4_ValueChanged(object sender, ValueChangedEventArgs e)
        {
            if (e.Cause == mouseInputMethod.NoInput)
                return;

            radiusControl4.StatusMessage = string.Empty;

            Point3D startPoint = startCoordControl4.Coordinate;
            Point3D endPoint = endCoordControl4.Coordinate;
            // LockedUCS is preferred, and ResultUCS is the fallback when nothing is locked yet.
            // Every builder and error check below uses the same rule.
            Matrix4D lockedUcs = startCoordControl4.LockedUCS ?? startCoordControl4.ResultUCS;

            // The radius is judged only after both points are valid and pass the two-point
            // distance check; otherwise the message stays empty.
            if (CommandLineCreateArc.ValidateCoordinate(startPoint, null)
                && CommandLineCreateArc.ValidateCoordinate(endPoint, null)
                && CommandLineCreateArc.ValidateTwoPointDistance(startPoint, endPoint, lockedUcs, null, false))
                CommandLineCreateArc.ValidateRadius(clientSupport.InputSettings.AssumedProject, radiusControl4.Distance, startPoint, endPoint, s => radiusControl4.StatusMessage = s);
        }

        /// <summary>
        /// Passes the anchor's coordinate system and UCS on to nextControl and reports whether the
        /// anchor coordinate is valid. Example: a start picked in a view with setAnchor true gives
        /// the next control the start's coordinate system and UCS, a rubber-band cursor anchored at
        /// the start, and focus. The same start typed in passes the coordinate system and UCS but
        /// no anchor and no focus. With setAnchor false only the coordinate system and UCS pass.
        /// </summary>
        bool AnchorNextControl(ICoordinateEditControl anchorControl, ICoordinateEditControl nextControl, bool setAnchor)
        {
            // An invalid anchor coordinate shows its reason on the anchor control itself.
            if (!CommandLineCreateArc.ValidateCoordinate(anchorControl.Coordinate, s => anchorControl.StatusMessage = s))
            {
                // With setAnchor the next control drops any old rubber band, so it is not left
                // tied to an earlier point.
                if (setAnchor)
                {
                    nextControl.CursorStyle = CursorStyle.Crosshair;
                    nextControl.AnchorPoint = null;
                }
                return false;
            }

            // The anchor is locked to its result UCS when it has one and otherwise keeps its old
            // lock; the next control then receives that same lock.
            anchorControl.LockedUCS = anchorControl.ResultUCS ?? anchorControl.LockedUCS;
            nextControl.LockedCoordinateSystem = anchorControl.ResultCoordinateSystem;
            nextControl.LockedUCS = anchorControl.LockedUCS;

            // A rubber band needs a view to draw in, so a typed anchor never gets one.
            if (setAnchor && anchorControl.ClickWindow != null)
            {
                nextControl.CursorStyle = CursorStyle.RubberBand;
                nextControl.AnchorPoint = new MousePosition(anchorControl.ClickWindow, anchorControl.Coordinate, anchorControl.ResultCoordinateSystem);
            }

            // Focus moves only when the anchor itself came from the mouse, which keeps keyboard
            // entry on the control being typed in.
            if (setAnchor && anchorControl.InputMethod == mouseInputMethod.Mouse)
                nextControl.Focus();

            return true;
        }

        /// <summary>
        /// Reads the three points as they are and asks ArcInputData to build the data in
        /// clickWindow's view. clickWindow must be non-null, which ValidateAndBuildGeometry ensures
        /// before calling through the Wrapper.
        /// </summary>
        ArcInputData CreateArcThreePointsInput()
        {
            Point3D startPoint = startCoordControl3.Coordinate;
            Point3D middlePoint = middleCoordControl3.Coordinate;
            Point3D endPoint = endCoordControl3.Coordinate;

            Matrix4D lockedUcs = startCoordControl3.LockedUCS ?? startCoordControl3.ResultUCS;

            ArcInputData.CreateDataByStartMiddleEnd(clickWindow.GetViewMemberManagement(), startPoint, middlePoint, endPoint, elevationControl.Elevation, lockedUcs,
                out ArcInputData arcInput);

            return arcInput;
        }

        /// <summary>
        /// Same pattern for start, center and end, using the start control's UCS.
        /// </summary>
        ArcInputData CreateArcStartCenterEndInput()
        {
            Point3D startPoint = startCoordControl2.Coordinate;
            Point3D centerPoint = centreCoordControl2.Coordinate;
            Point3D endPoint = endCoordControl2.Coordinate;

            Matrix4D lockedUcs = startCoordControl2.LockedUCS ?? startCoordControl2.ResultUCS;

            ArcInputData.CreateDataByStartCenterEnd(clickWindow.GetViewMemberManagement(), startPoint, centerPoint, endPoint, elevationControl.Elevation, lockedUcs,
                out ArcInputData arcInput);

            return arcInput;
        }

        /// <summary>
        /// The center is passed before the start in the factory call; the angle comes from
        /// angleControl1.
        /// </summary>
        ArcInputData CreateArcCenterStartAngleInput()
        {
            Point3D startPoint = startCoordControl1.Coordinate;
            Point3D centerPoint = centerCoordControl1.Coordinate;
            double angle = angleControl1.Angle;

            Matrix4D lockedUcs = startCoordControl1.LockedUCS ?? startCoordControl1.ResultUCS;

            ArcInputData.CreateDataByCenterStartAngle(clickWindow.GetViewMemberManagement(), centerPoint, startPoint, angle, elevationControl.Elevation, lockedUcs,
                out ArcInputData arcInput);

            return arcInput;
        }

        /// <summary>
        /// Start, end and angle from group 5, using the start control's UCS.
        /// </summary>
        ArcInputData CreateArcStartEndAngleInput()
        {
            Point3D startPoint = startCoordControl5.Coordinate;
            Point3D endPoint = endCoordControl5.Coordinate;
            double angle = angleControl5.Angle;

            Matrix4D lockedUcs = startCoordControl5.LockedUCS ?? startCoordControl5.ResultUCS;

            ArcInputData.CreateDataByStartEndAngle(clickWindow.GetViewMemberManagement(), startPoint, endPoint, angle, elevationControl.Elevation, lockedUcs, out ArcInputData arcInput);

            return arcInput;
        }

        /// <summary>
        /// Also passes the radius and the chosen side; the side tells apart the two arcs that share
        /// the same start, end and radius.
        /// </summary>
        ArcInputData CreateArcEndStartRadiusInput()
        {
            Point3D startPoint = startCoordControl4.Coordinate;
            Point3D endPoint = endCoordControl4.Coordinate;
            double radius = radiusControl4.Distance;
            Side side = sideControl4.Side;

            Matrix4D lockedUcs = startCoordControl4.LockedUCS ?? startCoordControl4.ResultUCS;

            ArcInputData.CreateDataByStartEndRadius(clickWindow.GetViewMemberManagement(), startPoint, endPoint, radius, side, elevationControl.Elevation, lockedUcs,
                out ArcInputData arcInput);

            return arcInput;
        }

        /// <summary>
        /// Returns true at the first failure, after the failing check has written its message
        /// through its callback. The checks run in input order, so only the earliest problem is
        /// shown.
        /// </summary>
        bool HasStartMiddleEndErrors()
        {
            Point3D startPoint = startCoordControl3.Coordinate;
            Point3D middlePoint = middleCoordControl3.Coordinate;
            Point3D endPoint = endCoordControl3.Coordinate;

            Matrix4D lockedUcs = startCoordControl3.LockedUCS ?? startCoordControl3.ResultUCS;

            if (!CommandLineCreateArc.ValidateCoordinate(startPoint, s => startCoordControl3.StatusMessage = s))
                return true;

            // The middle point must be valid and must pass ValidateTwoPointDistance against the
            // start under the locked UCS.
            if (!CommandLineCreateArc.ValidateCoordinate(middlePoint, s => middleCoordControl3.StatusMessage = s)
                    || !CommandLineCreateArc.ValidateTwoPointDistance(startPoint, middlePoint, lockedUcs, s => middleCoordControl3.StatusMessage = s, true))
                return true;

            // Finally, the three points together must pass ValidateStartMiddleEnd.
            if (!CommandLineCreateArc.ValidateCoordinate(endPoint, s => middleCoordControl3.StatusMessage = s)
                    || !CommandLineCreateArc.ValidateStartMiddleEnd(startPoint, middlePoint, endPoint, lockedUcs, s => middleCoordControl3.StatusMessage = s))
                return true;

            return false;
        }

        /// <summary>
        /// Same order as the three-point check: start, then center with distance, then end with the
        /// start-center-end geometry check.
        /// </summary>
        bool HasStartCenterEndErrors()
        {
            Point3D startPoint = startCoordControl2.Coordinate;
            Point3D centerPoint = centreCoordControl2.Coordinate;
            Point3D endPoint = endCoordControl2.Coordinate;

            Matrix4D lockedUcs = startCoordControl2.LockedUCS ?? startCoordControl2.ResultUCS;

            if (!CommandLineCreateArc.ValidateCoordinate(startPoint, s => startCoordControl2.StatusMessage = s))
                return true;

            if (!CommandLineCreateArc.ValidateCoordinate(centerPoint, s => centreCoordControl2.StatusMessage = s)
                || !CommandLineCreateArc.ValidateTwoPointDistance(startPoint, centerPoint, lockedUcs, s => centreCoordControl2.StatusMessage = s, false))
                return true;

            if (!CommandLineCreateArc.ValidateCoordinate(endPoint, s => endCoordControl2.StatusMessage = s)
                || !CommandLineCreateArc.ValidateStartCenterEnd(startPoint, centerPoint, endPoint, lockedUcs, s => endCoordControl2.StatusMessage = s))
                return true;

            return false;
        }

        /// <summary>
        /// Checks the start, then the center with its distance from the start, then the angle.
        /// </summary>
        bool HasCenterStartAngleErrors()
        {
            Point3D startPoint = startCoordControl1.Coordinate;
            Point3D centerPoint = centerCoordControl1.Coordinate;
            double angle = angleControl1.Angle;

            Matrix4D lockedUcs = startCoordControl1.LockedUCS ?? startCoordControl1.ResultUCS;

            if (!CommandLineCreateArc.ValidateCoordinate(startPoint, s => startCoordControl1.StatusMessage = s))
                return true;

            if (!CommandLineCreateArc.ValidateCoordinate(centerPoint, s => centerCoordControl1.StatusMessage = s)
                || !CommandLineCreateArc.ValidateTwoPointDistance(startPoint, centerPoint, lockedUcs, s => centerCoordControl1.StatusMessage = s, false))
                return true;

            // The angle is judged against the assumed project.
            if (!CommandLineCreateArc.ValidateAngle(clientSupport.InputSettings.AssumedProject, angle, s => angleControl1.StatusMessage = s))
                return true;

            return false;
        }

        /// <summary>
        /// Checks the start, then the end with its distance from the start, then the angle.
        /// </summary>
        bool HasStartEndAngleErrors()
        {
            Point3D startPoint = startCoordControl5.Coordinate;
            Point3D endPoint = endCoordControl5.Coordinate;
            double angle = angleControl5.Angle;

            Matrix4D lockedUcs = startCoordControl5.LockedUCS ?? startCoordControl5.ResultUCS;

            if (!CommandLineCreateArc.ValidateCoordinate(startPoint, s => startCoordControl5.StatusMessage = s))
                return true;

            if (!CommandLineCreateArc.ValidateCoordinate(endPoint, s => endCoordControl5.StatusMessage = s)
                || !CommandLineCreateArc.ValidateTwoPointDistance(startPoint, endPoint, lockedUcs, s => endCoordControl5.StatusMessage = s, false))
                return true;

            if (!CommandLineCreateArc.ValidateAngle(clientSupport.InputSettings.AssumedProject, angle, s => startCoordControl5.StatusMessage = s))
                return true;

            return false;
        }

        /// <summary>
        /// Checks the start, then the end with its distance from the start, then the radius, which
        /// ValidateRadius measures against both points.
        /// </summary>
        bool HasStartEndRadiusErrors()
        {
            Point3D startPoint = startCoordControl4.Coordinate;
            Point3D endPoint = endCoordControl4.Coordinate;
            double radius = radiusControl4.Distance;

            Matrix4D lockedUcs = startCoordControl4.LockedUCS ?? startCoordControl4.ResultUCS;

            if (!CommandLineCreateArc.ValidateCoordinate(startPoint, s => startCoordControl4.StatusMessage = s))
                return true;

            if (!CommandLineCreateArc.ValidateCoordinate(endPoint, s => endCoordControl4.StatusMessage = s)
                || !CommandLineCreateArc.ValidateTwoPointDistance(startPoint, endPoint, lockedUcs, s => endCoordControl4.StatusMessage = s, false))
                return true;

            if (!CommandLineCreateArc.ValidateRadius(clientSupport.InputSettings.AssumedProject, radius, startPoint, endPoint, s => radiusControl4.StatusMessage = s))
                return true;

            return false;
        }

        #endregion

        #region Functions

        /// <summary>
        /// On success the same group is reactivated, which clears its inputs for the next arc. On
        /// failure the inputs stay so they can be corrected.
        /// </summary>
        void CreateArcAndReset()
        {
            if (ValidateAndBuildGeometry())
                ActivateInputGroup(((Wrapper)CreateArcOptions.SelectedItem).GroupBox);
        }

        /// <summary>
        /// Returns true only after an arc is created. The steps run in order: resolve a view, run
        /// the mode's error check, build ArcInputData, then create the arc in a transaction. Any
        /// earlier failure returns false with a message on a control.
        /// </summary>
        bool ValidateAndBuildGeometry()
        {
            Wrapper cmd = CreateArcOptions.SelectedItem as Wrapper;

            // Falls back to the assumed cursor-supporting view when no handler has recorded one,
            // and that view then stays in the field for later calls.
            clickWindow = clickWindow ?? clientSupport.InputSettings.AssumedCursorSupportingView;

            // With no view the arc can't be built, so a pick prompt is placed on the lead control.
            if (clickWindow == null)
            {
                currentControl.Focus();
                currentControl.StatusMessage = StringTable.Pick_a_Point_In_Plan_View_or_Sheet_View;
                return false;
            }

            // The error checks return true when they find a problem, so true aborts here; their
            // messages are already on the controls.
            if (cmd.ValidateInput())
                return false;

            ArcInputData arcInput = cmd.CreateArcInput();
            // A null result from the builder is reported on the lead control as invalid data.
            if (arcInput == null)
            {
                currentControl.StatusMessage = StringTable.CreateArcCmdUI_InvalidData;
                return false;
            }

            // Begin and end marks bracket the change at project granularity, labelled with this
            // command's cleaned caption.
            clientSupport.InputSettings.AssumedProject.TransactionManager.AddBeginMark(Brimeto.Vce.Interfaces.Client.CommandGranularity.Project, this.CleanCaption());
            // Commit runs only if Create returns normally. Otherwise the transaction is disposed
            // uncommitted and the exception leaves before AddEndMark.
            using (TransactMethodCall transaction = new TransactMethodCall((ITransactionCollector)clientSupport.InputSettings.AssumedProject.TransactionManager))
            {
                // A fixed opaque black colour and a fixed serial number are passed to Create.
                Color color = Color.FromArgb(255, 0, 0, 0);
                uint serialNumber = 7;

                // The arc name is the text box content as it stands, and the layer is the picker's
                // selected serial number.
                CommandLineCreateArc.Create(arcInput, arcNameBox.Text, layerPicker.SelectedSerialNumber, color, serialNumber);

                transaction.Commit();
            }
            clientSupport.InputSettings.AssumedProject.TransactionManager.AddEndMark(Brimeto.Vce.Interfaces.Client.CommandGranularity.Project);

            return true;
        }

        /// <summary>
        /// Takes the shared mouse-input interface, so coordinate and distance controls can both go
        /// through it.
        /// </summary>
        void EnableProjectionPlaneTransform(IAllowCoordinateMouseInput controlTerm)
        {
            controlTerm.ProjectionPlaneTransform_Input = true;
            controlTerm.ProjectionPlaneTransform_Output = true;
        }

        #endregion

        #region Wrapper class

        /// <summary>
        /// Combo item for one arc mode, holding its group box, display caption, error check and
        /// ArcInputData builder. The delegates read the outer command's control values when they
        /// are called, not when the item is built.
        /// </summary>
        class Wrapper
        {
            readonly string name;
            readonly Func<ArcInputData> arcInput;
            readonly Func<bool> validator;

            public IGroupBoxAdapter GroupBox { get; }

            public Wrapper(IGroupBoxAdapter groupBox, string data, Func<bool> validate, Func<ArcInputData> input)
            {
                GroupBox = groupBox;
                name = data;
                validator = validate;
                arcInput = input;
            }

            /// <summary>
            /// Supplies the item's display text, which is the caption given to the constructor.
            /// </summary>
            public override string ToString()
            {
                return name;
            }

            /// <summary>
            /// Returns whatever the mode's builder returns, null included.
            /// </summary>
            public ArcInputData CreateArcInput()
            {
                return arcInput();
            }

            /// <summary>
            /// True means the mode's check found an error.
            /// </summary>
            public bool ValidateInput()
            {
                return validator();
            }
        }

        #endregion
    }
}
