/*
 * Extension methods that assemble ready-to-use editing controls (feature codes, a graphics bag,
 * distance, area and resolution) from an ICommandControlsService. Each builder lays out adapters
 * with a grid, dock layout or single combo box, and captures the adapters it creates in local
 * variables through the factory lambdas it passes in. It then wraps those adapters in a
 * controller, runs the optional postCreationAction on the finished control and returns it. Feature
 * code editing is routed through a helper command launched from IInputSettings, and the area
 * control also tracks unit changes of whichever project is currently assumed.
 */
using Autofac;
using System;
using System.Reactive.Disposables;
using System.Runtime.InteropServices;
using Brimeto.Sdk;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.NETStandard;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.Controllers;
using Brimeto.Vce.Features.CodeSets;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Features;
using Brimeto.Vce.Interfaces.Geometry;
using Brimeto.Vce.Interfaces.Settings;
using Brimeto.Vce.Interfaces.Storage;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Interfaces.UserInterfaces;
using Brimeto.Vce.Nailhead;
using Brimeto.Vce.Settings;
using Brimeto.Vce.Settings.Preferences;
using Brimeto.Vce.Storage.Utilities;
using Brimeto.Vce.UI;
using Brimeto.Vce.UI.Controllers;
using Brimeto.Vce.UI.TextControl;
using Brimeto.Vce.UI.UserControlChrome;
using Brimeto.Vce.Units;
using Brimeto.Vce.Validation.UI;
using Brimeto.Vce.Work;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Extensions on an ICommandControlsService
    /// </summary>
    public static class CommandControlsServiceExtensions
    {
        /// <summary>
        /// Create a FeatureCodesEditorCallback that works with Nailhead tools
        /// </summary>
        /// <param name="inputSettings"></param>
        /// <returns></returns>
        public static FeatureCodesEditorCallback GetFeatureCodeEditorCallback(this IInputSettings inputSettings)
        {
            // The callback sends a as the only command argument when b is false, and appends the
            // extra argument "F" when b is true.
            return (a, b) =>
            {
                // Captured by the event handler below; it stays null unless the command raises its
                // handler before LaunchHelperCommand returns.
                FeatureCodeEditData resultData = null;
                // The handler casts the event args to FeatureCodeChangedEventArgs, so any other
                // args type raises an InvalidCastException inside the command's callback.
                inputSettings.LaunchHelperCommand(
                    Brimeto.Vce.Nailhead.StringTable.Command_EditFeatureCode,
                    (sender, e) => resultData = ((FeatureCodeChangedEventArgs)e).FeatureCodeEditData,
                    !b ? new object[] { a } : new object[] { a, "F" });
                // Returns whatever the handler stored by the time the launch call came back, or
                // null if it never ran.
                return resultData;
            };
        }

        /// <summary>
        /// Create an editor control for feature codes
        /// </summary>
        /// <param name="service"></param>
        /// <param name="project"></param>
        /// <param name="editorCallback">The callback needs to perform the actual editing that will take place</param>
        /// <param name="imageService"></param>
        /// <param name="initialFco">Optional: Specify if you would like the control to open up while editing an existing feature or to start a new one</param>
        /// <param name="minWidth"></param>
        /// <param name="postCreationAction"></param>
        /// <returns>An editor control that integrates with the 'tab' key and other keyboard shortcuts</returns>
        public static IFeatureCodesEditControl CreateFeatureCodesEditControl(
            this ICommandControlsService service,
            IProject project,
            FeatureCodesEditorCallback editorCallback,
            IImageService imageService,
            FeatureCodeObservation initialFco = null,
            int minWidth = 200,
            Action<IFeatureCodesEditControl> postCreationAction = null)
        {
            // creates a Rich Text Box with inline images for each code.
            // proividing 'Validate' and 'Edit' buttons.
            IRichTextBoxAdapter textBox = null;
            // Like textBox and displayStatus, this local is filled in by a factory lambda passed
            // to CreateGrid rather than by a direct assignment.
            IButtonAdapter button = null;
            StatusDisplayer displayStatus = null;

            // Post-construct the FeatureCodesEditController after the grid
            var gridAdapter = service.CreateGrid(
                new[]
                {
                    (1, CuiGridDistanceUnit.Star),
                    (1, CuiGridDistanceUnit.Auto)
                },
                new[]
                {
                    (1, CuiGridDistanceUnit.Auto)
                },
                new (int, int, Func<ICommandControlsService, IUIElementAdapter>)[]
                {

                    (0, 0, s => textBox = s.CreateRichTextBox()),
                    (0,0,  s => displayStatus = new StatusDisplayer(s, imageService)),
                    (0, 1,   s => button = s.CreateButton(
                        StringTable.DropFeatureCodeEditControl_EditFeatureCode,
                        s1 => s1.CreateImage(imageService.GetImage("NHIcon_drop_feature_code_set", IconUsage.Button)),
                        null))
                });

            // These adapters were set inside the CreateGrid factories, so these lines assume
            // CreateGrid has already run every factory before it returns.
            textBox.Height = CuiHeight.Lines8;
            textBox.MinSizeWidth = minWidth;
            button.Style = CuiButtonStyle.Vertical;

            // The controller is created after the grid so that it receives the already-built grid,
            // button, text box and status displayer; the text box and status displayer share cell
            // (0,0) of the grid, and the button sits in column 1.
            var editController = new FeatureCodesEditController(
                gridAdapter,
                button,
                textBox,
                editorCallback,
                displayStatus);
            // With no initialFco, editing starts on a new FeatureCodeObservation for the project
            // instead of an existing feature.
            editController.Data = new FeatureCodeEditData(
                initialFco ?? new FeatureCodeObservation(project),
                project);
            // Runs only after Data is set, so the caller's action sees the control already loaded
            // with its initial feature code.
            postCreationAction?.Invoke(editController);
            return editController;
        }

        /// <summary>
        /// Create an editor control for feature codes
        /// Validation is done through the specified InputSettings which knows how to call through to Nailhead validation code.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="project"></param>
        /// <param name="inputSettings"></param>
        /// <param name="imageService"></param>
        /// <param name="initialFco">Optional: Specify if you would like the control to open up while editing an existing feature or to start a new one</param>
        /// <param name="minWidth"></param>
        /// <param name="postCreationAction"></param>
        /// <returns></returns>
        public static IFeatureCodesEditControl CreateFeatureCodesEditControl(
            this ICommandControlsService service,
            IProject project,
            IInputSettings inputSettings,
            IImageService imageService,
            FeatureCodeObservation initialFco = null,
            int minWidth = 200,
            Action<IFeatureCodesEditControl> postCreationAction = null)
        {
            // Builds the Nailhead-backed callback from inputSettings and delegates to the
            // callback-based overload with every other argument unchanged.
            return CreateFeatureCodesEditControl(
                service,
                project,
                inputSettings.GetFeatureCodeEditorCallback(),
                imageService,
                initialFco,
                minWidth,
                postCreationAction);
        }

        /// <summary>
        /// Create an instance of the Crystal Graphics Bag Control
        /// </summary>
        /// <param name="service"></param>
        /// <param name="project"></param>
        /// <param name="postCreationAction">The creation action to run after the HOOPS panel view is created in the Graphics Bag Control. Tip: Use this for connecting to models</param>
        /// <returns></returns>
        public static IUIElementAdapter CreateGraphicsBagControl(this ICommandControlsService service, Func<IProject> project, Action<IGraphicsBagControlAdapter> postCreationAction)
        {
            // The order matters: the HOOPS panel view must exist before postCreationAction runs,
            // since that action is meant to connect models to it.
            IGraphicsBagControlAdapter resultAdapter = service.CreateCustomUserControl<IGraphicsBagControlAdapter>();
            // The project factory is invoked once, at creation time, so later changes to what it
            // would return are not picked up here.
            resultAdapter.CreateHoopsPanelView(project());
            // postCreationAction is invoked without a null check, unlike in the other builders in
            // this class.
            postCreationAction(resultAdapter);
            return resultAdapter;
        }

        /// <summary>
        /// Create a distance edit control
        /// </summary>
        /// <param name="service"></param>
        /// <param name="clientSupport"></param>
        /// <param name="postCreationAction"></param>
        /// <returns></returns>
        public static IUICustomControl<IDistanceEditControl> CreateDistanceEditControl(this ICommandControlsService service, IClientSupport clientSupport, Action<IUICustomControl<IDistanceEditControl>> postCreationAction = null)
        {
            IImageElementAdapter iconImage = null;
            IImageService imageService = clientSupport.ImageService;
            IToggleButtonAdapter autoAdvance = null;
            ITextBoxAdapter textBox = null;
            StatusDisplayer displayStatus = null;
            // The dock layout holds three parts: the tape icon on the left, then the auto-advance
            // toggle and a grid holding the text box, both docked right.
            var dockLayoutAdapter = service.CreateDockLayout(true,
                (
                    CuiDock.Left,
                    s =>
                    {
                        return iconImage = s.CreateImage(imageService.GetImage("NHIcon_tape_measurement_23px", IconSize.Auto));
                    }
                ),
                (
                    CuiDock.Right,
                    s =>
                    {
                        // The toggle is kept so that AutoTabExt can be built on it below.
                        return autoAdvance = s.CreateToggleButton(
                            s1 => s1.CreateImage(imageService.GetImage("NHIcon_autoAdvance", IconSize.Auto)),
                            adapter => adapter.Height = CuiHeight.Lines8);
                    }
                 ),
                 (
                     CuiDock.Right,
                     s =>
                     {
                         // The text box and the status displayer share cell (0,0) of a single-cell
                         // grid, so the status is drawn over the text box area.
                         return s.CreateGrid(
                             new[]
                             {
                                 (1, CuiGridDistanceUnit.Star)
                             },
                             new[]
                             {
                                 (1, CuiGridDistanceUnit.Auto)
                             },
                             new (int, int, Func<ICommandControlsService, IUIElementAdapter>)[]
                             {
                                 (0, 0, s1 => s1.CreateTextBox(t => textBox = t)),
                                 (0, 0, s1 => displayStatus = new StatusDisplayer(s, imageService))
                             });
                     }
                 )
                 );

            // ShowHideIcon receives a lookup that turns an icon name into an auto-sized image, so
            // it can swap the icon image by name.
            var showHideIcon = new ShowHideIcon(iconImage, name => imageService.GetImage(name, IconSize.Auto));
            var autoTab = new AutoTabExt(autoAdvance);
            // The auto-advance toggle is created but hidden by default.
            autoTab.AutoTabExtVisible = false;
            // The no-op action and the null first argument are passed as they stand; the text box
            // and status displayer come from the grid factories above.
            var controller = new DistanceEditController(null, dockLayoutAdapter, textBox, new UIValidator(), displayStatus, () => { }, showHideIcon, clientSupport);

            // The tooltip is built lazily from controller.IconToolTip each time it is needed,
            // which is why it can only be wired once the controller exists.
            showHideIcon.ToolTipFunc = s => s.CreateTextBlock(controller.IconToolTip);
            // The controller is wrapped together with the layout, auto-tab handling and text box
            // to form the returned custom control.
            var controlsController = new UICustomControlController<IDistanceEditControl>(controller, dockLayoutAdapter, autoTab, new EmbeddableAutoTabControl(), textBox);
            postCreationAction?.Invoke(controlsController);
            return controlsController;
        }

        /// <summary>
        /// Create an area edit control
        /// </summary>
        /// <param name="service"></param>
        /// <param name="inputSettings"></param>
        /// <param name="imageService"></param>
        /// <param name="postCreationAction"></param>
        /// <returns></returns>
        public static IUICustomControl<UnitsEditController<AreaType>> CreateAreaEditControl(this ICommandControlsService service, IInputSettings inputSettings, IImageService imageService, Action<IUICustomControl<UnitsEditController<AreaType>>> postCreationAction = null)
        {
            ITextBoxAdapter textBox = null;
            StatusDisplayer displayStatus = null;
            var assumedProject = inputSettings.AssumedProject;
            // Uses the assumed project's area unit if there is one; otherwise it falls back to a
            // new Area for the current culture.
            var defaultInputType = assumedProject?.Units.Area ?? new Brimeto.Vce.Units.Area(System.Globalization.CultureInfo.CurrentCulture);
            var gridAdapter = service.CreateGrid(
                new[]
                {
                    (1, CuiGridDistanceUnit.Star)
                },
                new[]
                {
                    (1, CuiGridDistanceUnit.Auto)
                },
                new (int, int, Func<ICommandControlsService, IUIElementAdapter>)[]
                {
                    (0, 0, s => textBox = s.CreateTextBox()),
                    (0, 0, s => displayStatus = new StatusDisplayer(s, imageService))
                });

            // Declared before the event lambdas so HandleUnitChange can capture it; the assignment
            // further down happens before any unit change event can reach the handler.
            UnitsEditController<AreaType> controller = null;
            // Collects the Dispose of the project subscription made on each load, so that unload
            // can end it.
            Action disposeAction = null;
            Action unhandleAction = null;
            // Subscriptions are made on load and torn down on unload, so a control that is
            // reloaded subscribes again rather than leaking its old handlers.
            textBox.LoadedAction += () =>
            {
                // On a project unit change, the handler copies the area's DisplayType into the
                // controller's input type so the text box follows the project's units.
                void HandleUnitChange(object o)
                {
                    var area = o as IArea;
                    controller.InputType = area.DisplayType;
                }

                // Each emission of the assumed-project observable moves the unit-change handler
                // from the previous project onto the new one.
                disposeAction += inputSettings.AssumedProjectObservable.Subscribe(o =>
                {
                    // Detaches from the previous project's Area before attaching to the new one,
                    // so at most one project's event ever points at this handler.
                    unhandleAction?.Invoke();
                    unhandleAction = null;
                    // A null project leaves the handler detached until a non-null project is
                    // emitted.
                    if (o != null)
                    {
                        ((Brimeto.Vce.Units.Area)o.Units.Area).UnitChangeEvent += HandleUnitChange;
                        // Remembers how to unhook this exact project's Area, since o changes with
                        // the next emission.
                        unhandleAction = () => ((Brimeto.Vce.Units.Area)o.Units.Area).UnitChangeEvent -= (HandleUnitChange);
                    }
                }).Dispose;
            };
            textBox.UnloadedAction += () =>
            {
                // Ends the project subscription first so that no new emission can re-attach the
                // handler after it has been unhooked below.
                disposeAction?.Invoke();
                disposeAction = null;
                unhandleAction?.Invoke();
                unhandleAction = null;
            };
            // Values are stored as square metres while they are displayed in defaultInputType; the
            // text box is passed in two of the adapter slots.
            controller = new UnitsEditController<AreaType>(
                null,
                AreaType.SquareM,
                defaultInputType,
                textBox,
                new UIValidator(),
                textBox,
                displayStatus,
                StringTable.AreaEdit_Name,
                StringTable.AreaEdit_Tooltip,
                inputSettings);

            // The object initializer sets AppendUnits on the wrapped controller through the nested
            // Control property, so the units text is shown alongside the value; AutoTabExt
            // receives no toggle here.
            var controlsController = new UICustomControlController<UnitsEditController<AreaType>>(controller, gridAdapter, new AutoTabExt(null), new EmbeddableAutoTabControl(), textBox)
            {
                Control =
                {
                    AppendUnits = true
                }
            };
            // Invoked after AppendUnits is set, so the caller's action can override it.
            postCreationAction?.Invoke(controlsController);
            return controlsController;
        }

        /// <summary>
        /// Create an instance of a resolution edit control.
        /// </summary>
        /// <param name="service"></param>
        /// <param name="clientSupport"></param>
        /// <param name="postCreationAction"></param>
        /// <returns></returns>
        public static IUICustomControl<IResolutionEditControl> CreateResolutionEditControl(this ICommandControlsService service, IClientSupport clientSupport, Action<IUICustomControl<IResolutionEditControl>> postCreationAction = null)
        {
            var comboBoxAdapter = service.CreateComboBox();
            // The one combo box adapter serves as the edit surface, the layout element and the
            // focus target, and no auto-tab objects are supplied.
            var controller = new UICustomControlController<IResolutionEditControl>(new ResolutionEditController(null, comboBoxAdapter, clientSupport, comboBoxAdapter, comboBoxAdapter), comboBoxAdapter, null, null, comboBoxAdapter);
            // Like the other builders, this returns the same control instance that the
            // post-creation action received.
            postCreationAction?.Invoke(controller);
            return controller;
        }
    }
}
