/*
 * Builds a command's UI entirely in code by handing factory delegates to ICommandControlsService,
 * which calls each one to create a child element; overloaded method pairs split each control into
 * a creator and a setup callback. Setup callbacks store the created controls and text blocks in
 * fields so that later handlers can reach them: the buttons set the numeric edit's value, a
 * coordinate change expands a panel and anchors the distance control, and
 * SetSampleStationEditControls copies station-edit results into five text blocks. Those fields are
 * filled only when the service runs the setup callbacks, so each control must be built before any
 * handler that reads its field fires. Several pickers draw their text label as the mouse cursor
 * when ShowGdiCursor is raised.
 */
using System;
using ReactiveUI;
using Brimeto.Vce.UiInterfaces;
using Brimeto.Vce.Interfaces.Input.Classifier;
using Brimeto.Vce.Drawing;
using Brimeto.Vce.Construction;
using Brimeto.Vce.Features;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Messaging;
using Brimeto.Vce.Units;
using Brimeto.Vce.UiInterfaces.WindowsUserInterfaces;
using Brimeto.Vce.Interfaces.Input;
using Brimeto.Vce.Interfaces.SnapIn;
using System.Reactive.Subjects;

namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    /// <summary>
    /// A sample command class for creating a CUI based completely in code.
    /// </summary>
    public partial class CreateCodeBasedUiSample : IUiCommand
    {
        /// <summary>
        /// Builds a CUI based completely in code
        /// </summary>
        /// <param name="controlsService">the controls service being used to build the CUI</param>
        /// <returns>A CUI core object</returns>
        private IUIElementAdapter BuildCuiByCode(ICommandControlsService controlsService)
        {
            // The grid receives three child factories that the service invokes in order: the
            // numeric edit, a distance edit custom control, and a text box whose status message
            // gets a left-only margin. The method group CreateNumericEditControl resolves to the
            // overload that takes ICommandControlsService.
            return controlsService.CreateUniformGrid(1, CuiFlowDirection.Vertical, CuiHorizontalAlignment.Stretch,
                CreateNumericEditControl,
                s1 => s1.CreateCustomControl<IDistanceEditControl>(),
                s1 => s1.CreateTextBoxWithStatusMessage(message => message.MarginConfig = CuiMarginConfig.LeftOnly));
        }

        /// <summary>
        /// Function that creates a numeric edit control. Note that the numeric edit
        /// control is a numeric type control only.
        /// </summary>
        /// <param name="controlsService">the controls service being used to build the CUI</param>
        /// <returns>A numeric edit control</returns>
        private IUIElementAdapter CreateNumericEditControl(ICommandControlsService controlsService)
        {
            // Here the same method name resolves to the overload taking
            // IUICustomControl<INumericEditControl>, because C# picks the overload that matches
            // the setup delegate's signature.
            return controlsService.CreateCustomControl<INumericEditControl>(CreateNumericEditControl);
        }

        /// <summary>
        /// action that sets up the numeric edit control, its tooltip and its status message
        /// </summary>
        private void CreateNumericEditControl(IUICustomControl<INumericEditControl> control)
        {
            // The three SetNumericEditTo methods read va, so this setup must run before any of
            // those buttons executes.
            va = control;
            va.Control.AllowEmptyString = false;
            va.ToolTipFunc = controlsService => controlsService.CreateTextBlock("Tooltip for custom localized message");
            // On every change the status message is recomputed. For example, Value = NaN shows the
            // custom message, while Value = 42 sets an empty message.
            va.Control.ValueChanged += (o, args) =>
            {
                va.Control.StatusMessage = double.IsNaN(va.Control.Value)
                                                                       ? "Custom control custom message"
                                                                       : string.Empty;
            };
        }

        private IUIElementAdapter CreateSampleLabeledControl(ICommandControlsService a)
        {
            return a.CreateLabeledControl("", o);
        }

        private IUIElementAdapter GetNumericEditObservedOutput(ICommandControlsService a)
        {
            return a.CreateLabeledControl("Numeric edit observed text", CreateNumericEditObservedOutput);
        }

        private IUIElementAdapter CreateNumericEditObservedOutput(ICommandControlsService service)
        {
            return service.CreateCustomControl<ISelectEntityControl>(CreateNumericEditObservedOutput);
        }

        /// <summary>
        /// AutoSelect is turned on. Every emitted value change copies the control's Value,
        /// converted to a string, into ObservedValue, so the observed text always follows the
        /// latest value.
        /// </summary>
        private void CreateNumericEditObservedOutput(IUICustomControl<ISelectEntityControl> control)
        {
            control.Control.AutoSelect = true;
            control.ToolTipFunc = controlsService => controlsService.CreateTextBlock("Tooltip for Numeric edit Observed text");
            control.Control
                   .ValueChangedObservable()
                   .Subscribe(args => { control.Control.ObservedValue = control.Control.Value.ToString(); });
        }

        private IUIElementAdapter CreateSecondSampleLabeledControl(ICommandControlsService a)
        {
            return a.CreateLabeledControl("", n);
        }

        private IUIElementAdapter CoordinateControlLabel(ICommandControlsService a)
        {
            return a.CreateLabeledControl("Coordinates", CoordinateControlSample);
        }

        private IUIElementAdapter CoordinateControlSample(ICommandControlsService a)
        {
            return a.CreateCustomControl<ICoordinateEditControl>(CreateCoordinateControl);
        }

        /// <summary>
        /// The control is kept in ux because the ValueChanged handler below reads its ClickWindow
        /// and ClickLocation.
        /// </summary>
        private void CreateCoordinateControl(IUICustomControl<ICoordinateEditControl> pickerCustomControl)
        {
            ux = pickerCustomControl;

            ux.Control.ShowGdiCursor += 
                delegate(object o, GdiCursorEventArgs args)
                    {
                        // Despite its name, this variable holds the gesture dispatcher taken from
                        // uv, and it receives the cursor collection below.
                        var mousePosition = uv.GestureDispatcher;
                        var messagingView = args.MessagingView;
                        var drawingInstruction = new TextDrawingInstruction(
                            messagingView, 
                            args.MousePosition, 
                            "CreateCoordinateControl");
                        var visibleCursor = new DrawingInstructionHidingCollection();
                        // The XOR form of the text instruction is wrapped in a hiding collection
                        // and pushed as the visible cursor, so the text is drawn at
                        // args.MousePosition.
                        visibleCursor.PushInstruction(drawingInstruction.Xor());
                        mousePosition.PushVisibleCursor(visibleCursor);
                    };
            ux.Control.ValueChanged += (a, b) =>
                {
                    // Only changes caused by a coordinate react here. They expand vd, add a
                    // handler that focuses uy once it becomes visible, and anchor uy at the
                    // clicked window and location.
                    if (b.Cause == ValueChangedEventArgs.ValueChangedCause.Coordinate)
                    {
                        vd.IsExpanded = true;
                        uy.OnIsVisibleChangedAction += adapter =>
                            {
                                if (adapter.Visibility == CuiVisibility.Visible)
                                {
                                    uy.Focus();
                                }
                            };
                        // uy is assigned in InternalCreateDistanceEditControl, so that control
                        // must be created before a coordinate change arrives.
                        uy.Control.AnchorPoint = new MousePosition(ux.Control.ClickWindow, ux.Control.ClickLocation);
                    }
                };
        }

        private IUIElementAdapter CreateLayerPickerControl(ICommandControlsService a)
        {
            // The assignment expression both stores the adapter in uz and returns it to the
            // caller.
            return uz = a.CreateCustomControl<ILayerPickerControl>(layerPickerCustomControl =>
            {
                layerPickerCustomControl.Control.ShowGdiCursor += (o, args) =>
                    {
                        var mousePosition = uv.GestureDispatcher;
                        var messagingView = args.MessagingView;
                        var drawingInstruction = new TextDrawingInstruction(
                            messagingView,
                            args.MousePosition,
                            "");
                        var visibleCursor = new DrawingInstructionHidingCollection();
                        visibleCursor.PushInstruction(drawingInstruction.Xor());
                        mousePosition.PushVisibleCursor(visibleCursor);
                    };
            });
        }

        private IUIElementAdapter EntityPickerSampleLabel(ICommandControlsService a)
        {
            return a.CreateLabeledControl("Entity Picker", EntityPickerSample);
        }

        private IUIElementAdapter EntityPickerSample(ICommandControlsService a)
        {
            return a.CreateCustomControl<IMemberSelectionControl>(EntityPickerSample);
        }

        private void EntityPickerSample(IUICustomControl<IMemberSelectionControl> control)
        {
            // The options button is made visible and given vh as its context menu. The cursor
            // handler repeats the coordinate control's pattern with a different label text.
            control.Control.OptionsButtonVisibility = true;
            control.Control.ButtonContextMenu = vh;
            control.Control.ShowGdiCursor += (o, args) =>
                {
                    var mousePosition = uv.GestureDispatcher;
                    var messagingView = args.MessagingView;
                    var drawingInstruction = new TextDrawingInstruction(
                        messagingView, 
                        args.MousePosition,
                        "EntityPickerSample");
                    var visibleCursor = new DrawingInstructionHidingCollection();
                    visibleCursor.PushInstruction(drawingInstruction.Xor());
                    mousePosition.PushVisibleCursor(visibleCursor);
                };
        }

        private IUIElementAdapter CreateNumericEditControlLabel(ICommandControlsService a)
        {
            // The text block is passed out through the callback and kept in vi.
            return a.CreateLabel(sampleService => sampleService.CreateTextBlock(
                "Numeric edit numeric:",
                s => vi = s));
        }

        private IUIElementAdapter CreateStationEditControl(ICommandControlsService a)
        {
            return a.CreateCustomControl<IStationEditControl>(SetupStationEditControls);
        }

        private void SetupStationEditControls(IUICustomControl<IStationEditControl> customControl)
        {
            // Kept so that SetSampleStationEditControls can read Distance, Offset, SnappedPoint,
            // SnapUsed and SnappedToEntity.
            vj = customControl;
        }

        private IUIElementAdapter CreateSampleDataTextBlock(ICommandControlsService a)
        {
            // This and the next four factories each capture their text block in a field.
            // SetSampleStationEditControls writes to all five, so every one must exist before it
            // runs.
            return a.CreateTextBlock("", obj => vk = obj);
        }

        private IUIElementAdapter CreateSampleOffsetWithToolServicesTextBlock(ICommandControlsService a)
        {
            return a.CreateTextBlock("",  s => vl = s);
        }

        private IUIElementAdapter CreateSampleDataWithDrawingCursorTextBlock(ICommandControlsService a)
        {
            return a.CreateTextBlock("",  s => vm = s);
        }

        private IUIElementAdapter CreateSampleUsedOfSnappedProvidersTextBlock(ICommandControlsService a)
        {
            return a.CreateTextBlock("",  s => vn = s);
        }

        private IUIElementAdapter CreateSnappedToEntityTextBlock(ICommandControlsService a)
        {
            return a.CreateTextBlock("",  s => vo = s);
        }

        /// <summary>
        /// Copies the station edit control's current results into the five captured text blocks. It
        /// reads vj, so SetupStationEditControls must have run first.
        /// </summary>
        private void SetSampleStationEditControls(ValueChangedEventArgs args)
        {
            vk.Text = vj.Control.Distance.ToString();
            
            vl.Text = vj.Control.Offset.ToString();
            
            // The 0.## format keeps at most two decimals and drops trailing zeros. For example, X
            // = 1.2345 gives "1.23", X = 2.5 gives "2.5", and X = 3 gives "3".
            vm.Text = string.Format(
                "X={0:0.##}, Y={1:0.##}, Z={2:0.##} [projected]"
              , vj.Control.SnappedPoint.X
              , vj.Control.SnappedPoint.Y
              , vj.Control.SnappedPoint.Z);

            vn.Text = vj.Control.SnapUsed.ToString();

            // Composite formatting writes an empty string for a null argument, so a null
            // SnappedToEntity gives empty text instead of throwing as ToString would.
            vo.Text = string.Format("{0}", vj.Control.SnappedToEntity);
        }

        private IUIElementAdapter btnSetToNegative1(ICommandControlsService a)
        {
            // ReactiveCommand.Create<double> wraps a parameterless function whose result is the
            // command's output. Here that result is the value just assigned.
            return a.CreateButton("Set to -1", ReactiveCommand.Create<double>(SetNumericEditToNegative1));
        }

        private double SetNumericEditToNegative1()
        {
            // The assignment expression evaluates to the assigned value, so the command both sets
            // the numeric edit and returns -1.
            return va.Control.Value = -1;
        }

        private IUIElementAdapter btnSetToNegative6_667(ICommandControlsService a)
        {
            // The button caption rounds the value for display, while the setter assigns -6.66667
            // exactly as written.
            return a.CreateButton("Set to -6.66667", ReactiveCommand.Create<double>(SetNumericEditToNegative6_667));
        }

        private double SetNumericEditToNegative6_667()
        {
            return va.Control.Value = -6.66667;
        }

        private IUIElementAdapter btnSetTo42(ICommandControlsService a)
        {
            return a.CreateButton("Set to 42", ReactiveCommand.Create<double>(SetNumericEditTo42));
        }

        private double SetNumericEditTo42()
        {
            return va.Control.Value = 42;
        }

        private IUIElementAdapter LayerPickerLabel(ICommandControlsService a)
        {
            return a.CreateLabeledControl("Layer Picker controls",
                                controlsService =>
                                    {
                                        // The horizontal stack places a combo box first and then
                                        // the layer picker. Creating the picker also stores its
                                        // adapter in uz.
                                        var stack = controlsService.CreateStackLayout(CuiOrientation.Horizontal,
                                                                 ser => ser.CreateComboBox(),
                                                                 CreateLayerPickerControl);
                                        return stack;
                                    });
        }

        private IUIElementAdapter CreateDistanceEditControl(ICommandControlsService a)
        {
            return a.CreateLabeledControl("Distance", InternalCreateDistanceEditControl);
        }

        private IUIElementAdapter InternalCreateDistanceEditControl(ICommandControlsService service)
        {
            // The service builds a distance edit control from uv. The setup callback keeps the
            // control in uy, enables it and shows its auto-tab extension; uy is later read by the
            // coordinate control's handler.
            return service.CreateDistanceEditControl(uv, control =>
                                                             {
                                                                 uy = control;
                                                                 uy.IsEnabled = true;
                                                                 uy.AutoTabExtVisible = true;
                                                             });
        }

        private IUIElementAdapter btnCheckBoxEnabled(ICommandControlsService a)
        {
            // The toggle button's state is bound to de.
            return a.CreateToggleButton("Toggle numeric edit enabled", de);
        }
    }
}
