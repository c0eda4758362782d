/*
 * Builds a controller for a requested custom-control interface T. It first asks one of three
 * injected factory delegates for a view and its adapters, then wires those adapters into the
 * matching controller class. Combo-box pickers, the list-based entity picker and text-box edit
 * controls each take their own path. Every path returns the view, the controller and the main
 * adapter cast to IUIElementAdapter and IFocusable. The text-box path throws
 * NotImplementedException for a T it does not recognise.
 */
using System;
using System.Drawing;
using Brimeto.Sdk.UI.Command;
using Brimeto.Sdk.UI.StyleManager;
using Brimeto.Vce.Commands;
namespace Brimeto.Sdk.UI
{
    public class CustomControllerService
    {
        /// <summary>
        /// Passed to every controller built here, except NumericEditController, which receives only
        /// its InputSettings.
        /// </summary>
        private readonly IClientSupport clientSupport;
        /// <summary>
        /// Factory for text-box-backed controls, and the fallback for any T that is not a combo or
        /// list type.
        /// </summary>
        private readonly Func<Type, (object, ITextBoxAdapter, IShowHideMyIcon, IDisplayStatus, IPictureBoxAdapter, IValidate, Action)> createNewControlFunc;
        private readonly Func<Type, (object, IComboBoxAdapter, IDisplayStatus, Action, IValidate)> createNewComboboxControlFunc;
        private readonly Func<Type, (object, IControlWithListAdapter, IDisplayStatus, IHandleLoadedAndUnloaded, Action)> createListControlFunc;
        private readonly LayerManagerCmdDelegate newLayerManagerCmdDelegate;
        /// <summary>
        /// Receives the current color and the ColorPickerController that asked for the dialog; its
        /// bool result is handed back through ColorPickerDialogFunc.
        /// </summary>
        private readonly Func<Color, IColorPicker, bool> colorPickerFunc;
        private readonly TextStylelManagerCmdDelegate newTextStyleManagerCmdDelegate;

        public CustomControllerService(IClientSupport clientSupport, Func<Type, (object, ITextBoxAdapter, IShowHideMyIcon, IDisplayStatus, IPictureBoxAdapter, IValidate, Action)> createNewControlFunc,  Func<Type, (object, IComboBoxAdapter, IDisplayStatus, Action, IValidate)> createNewComboboxControlFunc, Func<Type, (object, IControlWithListAdapter, IDisplayStatus, IHandleLoadedAndUnloaded, Action)> createListControlFunc, LayerManagerCmdDelegate newLayerManagerCmdDelegate, Func<Color, IColorPicker, bool> colorPickerFunc,  TextStylelManagerCmdDelegate newTextStyleManagerCmdDelegate)
        {
            this.clientSupport = clientSupport;
            // Only this factory is checked for null. Leaving out any of the other delegates still
            // builds the service, and the error only appears once a path that calls that delegate
            // is used.
            this.createNewControlFunc = createNewControlFunc ?? throw new ArgumentNullException();
            this.createNewComboboxControlFunc = createNewComboboxControlFunc;
            this.createListControlFunc = createListControlFunc;
            this.newLayerManagerCmdDelegate = newLayerManagerCmdDelegate;
            this.colorPickerFunc = colorPickerFunc;
            this.newTextStyleManagerCmdDelegate = newTextStyleManagerCmdDelegate;
        }
        
        /// <summary>
        /// Dispatch compares typeof(T) for exact equality, so T must be the interface itself. For
        /// example, passing a derived interface of IColorPicker skips the combo path and ends in
        /// the text-box branch's NotImplementedException.
        /// </summary>
        public (object, T, IUIElementAdapter, IFocusable) CreateCustomController<T>() where T : class, ICustomControl
        {
            T controller = null;
            // These five picker types all share the combo-box factory and return from inside this
            // block.
            if (typeof(T) == typeof(ILayerPickerControl) || typeof(T) == typeof(ILineStylePickerControl) || typeof(T) == typeof(IColorPicker) || typeof(T) == typeof(ILeftRightEditControl) || typeof(T) == typeof(ITextStylePickerControl))
            {
                // The single comboBox adapter fills several constructor roles (for example both
                // adapter arguments of LayerPickerController), so it must implement every
                // interface those parameters expect.
                var (view, comboBox, displayStatus, action, validate) = this.createNewComboboxControlFunc(typeof(T));
                if (typeof(T) == typeof(ILayerPickerControl))
                {
                    controller = new LayerPickerController(view, displayStatus, comboBox, comboBox, action, () => null, clientSupport, this.newLayerManagerCmdDelegate) as T;
                }
                else if (typeof(T) == typeof(ILineStylePickerControl))
                {
                    controller = new LineStylePickerController(view, displayStatus, comboBox, comboBox, action, () => null, clientSupport) as T;
                }
                else if (typeof(T) == typeof(IColorPicker))
                {
                    // The explicit cast requires the combo adapter to also implement
                    // IHandleLoadedAndUnloaded, otherwise it throws InvalidCastException.
                    var colorPicker = new ColorPickerController(view, comboBox, displayStatus, (IHandleLoadedAndUnloaded)comboBox, action, clientSupport, null);
                    // The dialog function is assigned after construction because the lambda needs
                    // the finished colorPicker instance to pass to colorPickerFunc.
                    colorPicker.ColorPickerDialogFunc = color => colorPickerFunc(color, colorPicker);
                    controller = colorPicker as T;
                }
                else if (typeof(T) == typeof(ILeftRightEditControl))
                {
                    controller = new LeftRightEditController(view, comboBox, comboBox, displayStatus, action, comboBox, validate, clientSupport) as T;
                }
                else if (typeof(T) == typeof(ITextStylePickerControl))
                {
                    controller = new TextStylePickerController(view, comboBox, displayStatus, comboBox, comboBox, action, () => null, clientSupport, this.newTextStyleManagerCmdDelegate) as T;
                }
                // Both casts throw InvalidCastException if the adapter from the factory does not
                // implement IUIElementAdapter or IFocusable.
                return (view, controller, (IUIElementAdapter)comboBox, (IFocusable)comboBox);
            }
            if (typeof(T) == typeof(IEntityPickerFromListControl))
            {
                // The list factory's tuple order differs from the combo one: the loaded/unloaded
                // handler comes fourth and the action last.
                var (view, listAdapter, displayStatus, loadedHandler, action) = this.createListControlFunc(typeof(T));
                // The factory lambda builds a fresh CustomControlControllerImplementation on each
                // call, using the shared view and list adapter, an empty name and an empty-string
                // text provider.
                var controller1 = new EntityPickerFromListController(view, listAdapter, () => new CustomControlControllerImplementation(view, "", () => string.Empty, listAdapter, displayStatus), listAdapter, loadedHandler, clientSupport, action, null);
                return (view, controller1 as T, (IUIElementAdapter)listAdapter, (IFocusable)listAdapter);
            }
            // The text-box factory runs before T is matched, so an unsupported T still creates a
            // control before the exception below.
            var (control, textBox, showHideIcon, status, pictureBox, validator, onAction) = this.createNewControlFunc(typeof(T));
            if (typeof(T) == typeof(ICoordinateEditControl))
            {
                controller = new CoordinateEditController(control, textBox, showHideIcon, status, textBox, pictureBox, () => null, validator, onAction, clientSupport, null, null, null, null, null) as T;
            }
            else if (typeof(T) == typeof(IDistanceEditControl))
            {
                controller = new DistanceEditController(control, textBox, textBox, validator, status, onAction, showHideIcon, clientSupport, null) as T;
            }
            else if (typeof(T) == typeof(IElevationEditControl))
            {
                controller = new ElevationEditController(control, textBox, textBox, validator, status, onAction, showHideIcon, clientSupport, null) as T;
            }
            else if (typeof(T) == typeof(INameEditControl))
            {
                controller = new NameEditController(control, status, onAction, textBox, validator, textBox, showHideIcon, clientSupport) as T;
            }
            else if (typeof(T) == typeof(IAngularEditControl))
            {
                controller = new AngularEditController(control, textBox, textBox, validator, textBox, status, onAction, showHideIcon, clientSupport, null) as T;
            }
            else if (typeof(T) == typeof(ISelectEntityControl))
            {
                // A new ContextMenuService and a no-op callback are created per controller, so
                // menu state is not shared between instances.
                controller = new SelectEntityController(control, textBox, textBox, validator, textBox, status, showHideIcon, onAction, new ContextMenuService(), () => {}, clientSupport, null, null) as T;
            }
            else if (typeof(T) == typeof(IMemberSelectionControl))
            {
                controller = new MemberSelectionController(control, status, textBox, textBox, onAction, new ButtonAdapter(), textBox, clientSupport) as T;
            }
            else if (typeof(T) == typeof(INumericEditControl))
            {
                // Unlike its siblings, NumericEditController gets no action, icon or picture
                // adapter, only clientSupport.InputSettings.
                controller = new NumericEditController(control, textBox, validator, textBox, status, clientSupport.InputSettings) as T;
            }
            else if (typeof(T) == typeof(IStationEditControl))
            {
                controller = new StationEditController(control, textBox, showHideIcon, textBox, status, onAction, textBox, validator, clientSupport, null) as T;
            }
            else if (typeof(T) == typeof(IOffsetEditControl))
            {
                controller = new OffsetEditController(control, textBox, showHideIcon, textBox, status, onAction, textBox, validator, clientSupport, null) as T;
            }
            else if (typeof(T) == typeof(IVerticalAngleEditControl))
            {
                controller = new VerticalAngleEditController(control, textBox, textBox, validator, textBox, status, onAction, showHideIcon, clientSupport, null) as T;
            }
            // Reached when no branch matched, or when a branch's `as T` conversion produced null.
            if (controller == null)
            {
                throw new NotImplementedException(typeof(T).Name + " is not implemented");
            }
            // As on the combo path, the text box supplies both the UI element and the focus
            // target.
            return (control, controller, (IUIElementAdapter)textBox, (IFocusable)textBox);
        }
    }

}
