/*
 * Simulates a command tool's UI in tests by building real edit and picker controllers on top of
 * fake text boxes, combo boxes and list controls that all share one focus manager. Each Add method
 * follows the same steps: it creates a loaded/unloaded fake, hooks focus handlers that record the
 * controller and adapter pair in FocusedControlAndAdapter, fires the loaded action at once, and
 * queues the unloaded action for Dispose. EnterText acts only on the adapter that last got focus,
 * so a control must be focused first with ResetFocusToFirstControl, PressTab or the adapter's
 * Focus. The mouse button methods reuse the position stored by MoveMouse, so MoveMouse must run
 * before them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reactive.Subjects;
using JetBrains.Annotations;
using NUnit.Framework;
using ReactiveUI;
using Brimeto.Sdk.DiskIO.SyncProvider;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Interfaces.UIService;
using Brimeto.Sdk.Models;
using Brimeto.Sdk.UI.Controls;
using Brimeto.Sdk.UI.Wrappers;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Dictionaries;
using Brimeto.Vce.Environment.Units;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Command;
using Brimeto.Vce.Interfaces.DrawingControl;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI.Testing
{
    /// <summary>
    /// This class is responsible for simulating a command tool's UI.
    /// </summary>
    public class CommandUiFake : ReactiveObject, IDisposable
    {
        /// <summary>
        /// Multicast delegate that collects the unloaded action of every controller added. Dispose
        /// runs them in the order the controls were added.
        /// </summary>
        private Action m_DisposeAction;

        /// <summary>
        /// Last mouse event sent. MoveMouse sets it, and the button methods replace it while
        /// copying its X, Y and Delta.
        /// </summary>
        private MouseEventArgsAdapter m_MouseEventArgs;
        /// <summary>
        /// One focus manager shared by every fake adapter created here. Each adapter registers
        /// itself with it in its base constructor, so it holds every control added.
        /// </summary>
        private readonly UiElementFocusManager m_FocusManager;
        /// <summary>
        /// Passed to every controller as its client support. It also supplies the gesture
        /// dispatcher and input settings used by the mouse methods.
        /// </summary>
        private ClientSupportFake m_ClientSupportFake;
        public IClientSupport ClientSupport => m_ClientSupportFake;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public CommandUiFake(Type[] typesToLoad = null)
        {
            m_FocusManager = new UiElementFocusManager();
            m_ClientSupportFake = new ClientSupportFake(typesToLoad, new WrapperManagerFake());
            // A project is created in the fake input settings before any controller is built
            // against this client support.
            m_ClientSupportFake.InputSettingsFake.CreateNewProject();
        }

        /// <summary>
        /// Set only by the got-focus handlers hooked in the Add methods. It stays (null, null)
        /// until some control receives focus. For AddCheckBox and AddTextBox both items are the
        /// same fake.
        /// </summary>
        public (object Control, object Adapter) FocusedControlAndAdapter
        {
            get;
            private set;
        }
        
        /// <summary>
        /// Focuses the first registered focusable, which is the first control added. It assumes at
        /// least one control has been added.
        /// </summary>
        public void ResetFocusToFirstControl()
        {
            m_FocusManager.FocusableUiElements[0].Focus();
        }

        /// <summary>
        /// Wires a coordinate edit controller to a fake text box, passing mocks for icon, picture
        /// box, smart picking and validation. The next-element callback lets the controller move
        /// focus past this text box through the shared focus manager.
        /// </summary>
        public ICoordinateEditControl AddCoordinateEditControl()
        {
            var loadedAndUnloadedFake = new LoadedAndUnloadedFake();
            var textbox = new TextBoxFake(m_FocusManager);
            var controller = new CoordinateEditController(null,
                loadedAndUnloadedFake, Moq.Mock.Of<IShowHideMyIcon>(),
                new DisplayStatusFake(), textbox, Moq.Mock.Of<IPictureBoxAdapter>(), () => Moq.Mock.Of<ISmartPickingParameters>(), Moq.Mock.Of<IValidate>(), () => m_FocusManager.NextElement(textbox),
                ClientSupport);

            // Turns the fake's lost-focus event into its leave action, so whatever leave handler
            // is assigned runs as it would when a real box loses focus.
            textbox.OnLostFocusAction += () =>
                {
                    textbox.OnLeaveAction?.Invoke();
                };

            // On focus, the pair is recorded first so EnterText targets this box, and then the
            // enter action runs.
            textbox.OnGotFocusAction += () =>
                {
                    FocusedControlAndAdapter = (controller, textbox);
                    textbox.OnEnterAction?.Invoke();
                };
            // Fires the loaded handling immediately, as if the control had just been shown.
            loadedAndUnloadedFake.LoadedAction();

            // Unloading is deferred until Dispose.
            m_DisposeAction += loadedAndUnloadedFake.UnloadedAction;

            return controller;
        }

        /// <summary>
        /// Same wiring as AddCoordinateEditControl, for an angular edit controller that receives
        /// the text box in two adapter parameters.
        /// </summary>
        public IAngularEditControl AddAngularEditControl()
        {
            var loadedAndUnloadedFake = new LoadedAndUnloadedFake();
            var textbox = new TextBoxFake(m_FocusManager);
            var controller = new AngularEditController(null, loadedAndUnloadedFake, textbox, Moq.Mock.Of<IValidate>(), textbox, new DisplayStatusFake(),
                () => m_FocusManager.NextElement(textbox), Moq.Mock.Of<IShowHideMyIcon>(), m_ClientSupportFake);

            textbox.OnLostFocusAction += () =>
                {
                    textbox.OnLeaveAction?.Invoke();
                };

            textbox.OnGotFocusAction += () =>
                {
                    FocusedControlAndAdapter = (controller, textbox);
                    textbox.OnEnterAction?.Invoke();
                };
            loadedAndUnloadedFake.LoadedAction();

            m_DisposeAction += loadedAndUnloadedFake.UnloadedAction;

            return controller;
        }

        /// <summary>
        /// Same wiring as AddAngularEditControl, but it builds a bearing edit controller.
        /// </summary>
        public IBearingEditControl AddBearingEditControl()
        {
            var loadedAndUnloadedFake = new LoadedAndUnloadedFake();
            var textbox = new TextBoxFake(m_FocusManager);
            var controller = new BearingEditController(null, loadedAndUnloadedFake, textbox, Moq.Mock.Of<IValidate>(), textbox, new DisplayStatusFake(),
                () => m_FocusManager.NextElement(textbox), Moq.Mock.Of<IShowHideMyIcon>(), m_ClientSupportFake);

            textbox.OnLostFocusAction += () =>
                {
                    textbox.OnLeaveAction?.Invoke();
                };

            textbox.OnGotFocusAction += () =>
                {
                    FocusedControlAndAdapter = (controller, textbox);
                    textbox.OnEnterAction?.Invoke();
                };
            loadedAndUnloadedFake.LoadedAction();

            m_DisposeAction += loadedAndUnloadedFake.UnloadedAction;

            return controller;
        }

        /// <summary>
        /// Same wiring as AddCoordinateEditControl, for a distance edit controller with no picture
        /// box or smart picking arguments.
        /// </summary>
        public IDistanceEditControl AddDistanceEditControl()
        {
            var loadedAndUnloadedFake = new LoadedAndUnloadedFake();
            var textbox = new TextBoxFake(m_FocusManager);
            var controller = new DistanceEditController(null, loadedAndUnloadedFake, textbox, Moq.Mock.Of<IValidate>(), new DisplayStatusFake(),
                () => m_FocusManager.NextElement(textbox), Moq.Mock.Of<IShowHideMyIcon>(), ClientSupport);

            textbox.OnLostFocusAction += () =>
                {
                    textbox.OnLeaveAction?.Invoke();
                };

            textbox.OnGotFocusAction += () =>
                {
                    FocusedControlAndAdapter = (controller, textbox);
                    textbox.OnEnterAction?.Invoke();
                };
            loadedAndUnloadedFake.LoadedAction();

            m_DisposeAction += loadedAndUnloadedFake.UnloadedAction;

            return controller;
        }

        /// <summary>
        /// Same wiring as AddCoordinateEditControl, for a name edit controller.
        /// </summary>
        public INameEditControl AddNameEditControl()
        {
            var loadedAndUnloadedFake = new LoadedAndUnloadedFake();
            var textbox = new TextBoxFake(m_FocusManager);
            var controller = new NameEditController(null, new DisplayStatusFake(),()=>m_FocusManager.NextElement(textbox), textbox, Moq.Mock.Of<IValidate>(),
                loadedAndUnloadedFake, Moq.Mock.Of<IShowHideMyIcon>(), ClientSupport);

            textbox.OnLostFocusAction += () =>
                {
                    textbox.OnLeaveAction?.Invoke();
                };

            textbox.OnGotFocusAction += () =>
                {
                    FocusedControlAndAdapter = (controller, textbox); 
                    textbox.OnEnterAction?.Invoke();
                };
            loadedAndUnloadedFake.LoadedAction();

            m_DisposeAction += loadedAndUnloadedFake.UnloadedAction;

            return controller;
        }

        /// <summary>
        /// Layer picker over a fake combo box. Only got-focus is hooked, so there is no enter or
        /// leave forwarding. The controller gets a factory that returns null and a callback that
        /// does nothing.
        /// </summary>
        public INamedSnapInPickerControl AddLayerPickerControl()
        {
            var loadedAndUnloadedFake = new LoadedAndUnloadedFake();
            var combobox = new ComboBoxFake(m_FocusManager);
            var controller = new LayerPickerController(null, new DisplayStatusFake(), combobox,
                loadedAndUnloadedFake, () => m_FocusManager.NextElement(combobox), () => null,
                ClientSupport, (callback, parameters) => { });

            combobox.OnGotFocusAction += () =>
                {
                    FocusedControlAndAdapter = (controller, combobox);
                };
            loadedAndUnloadedFake.LoadedAction();

            m_DisposeAction += loadedAndUnloadedFake.UnloadedAction;

            return controller;
        }

        /// <summary>
        /// Color picker over a fake combo box, whose validator accepts every color.
        /// </summary>
        public IColorPicker AddColorPickerControl()
        {
            var loadedAndUnloadedFake = new LoadedAndUnloadedFake();
            var combobox = new ComboBoxFake(m_FocusManager);
            var controller = new ColorPickerController(null, combobox,
                new DisplayStatusFake(), loadedAndUnloadedFake,
                () => m_FocusManager.NextElement(combobox), ClientSupport, (color)=> true);

            combobox.OnGotFocusAction += () =>
            {
                FocusedControlAndAdapter = (controller, combobox);
            };
            loadedAndUnloadedFake.LoadedAction();

            m_DisposeAction += loadedAndUnloadedFake.UnloadedAction;

            return controller;
        }

        /// <summary>
        /// Does nothing unless the focused adapter is a text box. Key down fires on every call, but
        /// text changed fires only when the text differs. For example, entering "12" twice fires
        /// text changed once and key down twice.
        /// </summary>
        public void EnterText([NotNull]string text)
        {
            if (FocusedControlAndAdapter.Adapter is ITextBoxAdapter textBoxAdapter)
            {
                // The comparison is taken before the assignment, because afterwards the old text
                // is gone.
                var stringEqual = string.Equals(textBoxAdapter.Text, text);

                textBoxAdapter.Text = text;
                textBoxAdapter.OnKeyDownAction?.Invoke();

                if (!stringEqual) //if the new text is different from the the previous text, then fire the event. 
                    textBoxAdapter.OnTextChangedAction?.Invoke();
            }
        }

        /// <summary>
        /// Moves focus on from whichever element the shared manager reports as focused.
        /// </summary>
        public void PressTab()
        {
            this.m_FocusManager.NextElement(m_FocusManager.FocusedUiElement);
        }

        /// <summary>
        /// Sends a move with no button pressed at (x, y) to the input settings' assumed cursor
        /// view. It also stores the position for the button methods.
        /// </summary>
        public void MoveMouse(int x, int y)
        {
            m_MouseEventArgs = new MouseEventArgsAdapter(eMouseButtons.mbNone, 0, x, y, 0);
            m_ClientSupportFake.GestureDispatcherFake.DispatchMouseMove(ClientSupport.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }
        /// <summary>
        /// Left click at the last position: down and then up, dispatched in that order.
        /// </summary>
        public void MouseDownAndUp()
        {
            m_MouseEventArgs = new MouseEventArgsAdapter(eMouseButtons.mbLeft, 0, m_MouseEventArgs.X, m_MouseEventArgs.Y, m_MouseEventArgs.Delta);
            m_ClientSupportFake.GestureDispatcherFake.DispatchMouseDown(ClientSupport.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
            m_ClientSupportFake.GestureDispatcherFake.DispatchMouseUp(ClientSupport.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        /// <summary>
        /// Left button release at the last position, without a press.
        /// </summary>
        public void MouseUp()
        {
            m_MouseEventArgs = new MouseEventArgsAdapter(eMouseButtons.mbLeft, 0, m_MouseEventArgs.X, m_MouseEventArgs.Y, m_MouseEventArgs.Delta);
            m_ClientSupportFake.GestureDispatcherFake.DispatchMouseUp(ClientSupport.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        /// <summary>
        /// Left button press at the last position, without a release.
        /// </summary>
        public void MouseDown()
        {
            m_MouseEventArgs = new MouseEventArgsAdapter(eMouseButtons.mbLeft, 0, m_MouseEventArgs.X, m_MouseEventArgs.Y, m_MouseEventArgs.Delta);
            m_ClientSupportFake.GestureDispatcherFake.DispatchMouseDown(ClientSupport.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        /// <summary>
        /// Runs every queued unloaded action, then clears the queue so a second Dispose does not
        /// run them again, and finally disposes the client support.
        /// </summary>
        public void Dispose()
        {
            m_DisposeAction?.Invoke();
            m_DisposeAction = null;
            m_ClientSupportFake.Dispose();
        }

        /// <summary>
        /// Entity picker over one list fake, which serves as both list adapter and control adapter.
        /// Each call of the factory builds a custom control controller over that same fake.
        /// </summary>
        public IEntityPickerFromListControl AddComboBoxEntityPickerControl()
        {
            var loadedAndUnloadedFake = new LoadedAndUnloadedFake();
            var controlWithListAdapter = new ControlWithListFake(m_FocusManager);
            var controller = new EntityPickerFromListController(null,
                controlWithListAdapter,
                () => new CustomControlControllerImplementation(null, "", ()=> "", controlWithListAdapter, new DisplayStatusFake()),
                controlWithListAdapter,
                loadedAndUnloadedFake, ClientSupport,  () => m_FocusManager.NextElement(controlWithListAdapter), null);

            controlWithListAdapter.OnGotFocusAction += () =>
                {
                    FocusedControlAndAdapter = (controller, controlWithListAdapter);
                };
            loadedAndUnloadedFake.LoadedAction();

            m_DisposeAction += loadedAndUnloadedFake.UnloadedAction;

            return controller;
        }

        /// <summary>
        /// A bare checkbox with no controller and no loaded or unloaded handling, so Dispose does
        /// nothing for it. On focus, both items of the pair are the checkbox.
        /// </summary>
        public ICheckBoxAdapter AddCheckBox()
        {
            var checkbox = new CheckBoxFake(m_FocusManager);

            checkbox.OnGotFocusAction += () =>
            {
                FocusedControlAndAdapter = (checkbox, checkbox);
            };
            return checkbox;
        }

        /// <summary>
        /// A bare text box with no controller. It gets the same enter and leave forwarding as the
        /// edit controls, but nothing is queued for Dispose.
        /// </summary>
        public ITextBoxAdapter AddTextBox()
        {
            var textbox = new TextBoxFake(m_FocusManager);

            textbox.OnGotFocusAction += () =>
            {
                FocusedControlAndAdapter = (textbox, textbox);
                textbox.OnEnterAction?.Invoke();
            };

            textbox.OnLostFocusAction += () =>
            {
                    textbox.OnLeaveAction?.Invoke();
            };
            return textbox;
        }

        /// <summary>
        /// Same as AddTextBox, but it uses the text box fake that carries a status message.
        /// </summary>
        public ITextBoxAdapterWithStatusMessage AddTextBoxWithStatusMessage()
        {
            var textbox = new TextBoxWithStatusMessageFake(m_FocusManager);

            textbox.OnGotFocusAction += () =>
            {
                FocusedControlAndAdapter = (textbox, textbox);
                textbox.OnEnterAction?.Invoke();
            };

            textbox.OnLostFocusAction += () =>
            {
                textbox.OnLeaveAction?.Invoke();
            };
            return textbox;
        }
    }
}
