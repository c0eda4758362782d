/*
 * Drives a command line window view model from tests by simulating typing, key presses, modifier
 * keys and mouse gestures against fakes and mocks. When CommandRunning is true, text and key input
 * go through the control service's current text box adapter and raise its key-down and change
 * callbacks. Otherwise they edit the view model's CurrentInputString directly. Modifier keys are
 * set on the fake view. Mouse moves convert pixel coordinates before dispatching through the fake
 * gesture dispatcher, and later button calls reuse the last position. Dispose raises the unloaded
 * action before disposing the fakes, view model, control service and subjects.
 */
namespace Brimeto.Sdk.UI.Testing
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reactive.Linq;
    using System.Reactive.Subjects;
    using System.Reactive.Threading.Tasks;
    using FlexBuilders;
    using ReactiveUI;
    using Moq;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Sdk.Numerics;
    using Brimeto.Vce.Classic;
    using Brimeto.Vce.Interfaces.Units;
    using Brimeto.Vce.License;
    using Brimeto.Vce.Interfaces.Command;
    using Brimeto.Vce.Modules.GraphicsHardware;
    using Brimeto.Vce.Modules.Main;
    using Brimeto.Vce.Utilities;

    public class CommandLinePlatformWrapper : ReactiveObject, IDisposable
    {
        /// <summary>
        /// Backs GetControlKeyObservable; the subject itself is handed out, so anything pushed into
        /// it reaches every subscriber.
        /// </summary>
        private Subject<Boolean> m_ControlKeySubject;
        private readonly ClientSupportFake m_ClientSupportFake;
        private readonly UiElementFocusManager m_FocusManager;
        private CommandLineControlService m_ControlService;
        private Subject<Int32> m_TopCommandChangedObservable;
        private IHandleLoadedAndUnloaded m_LoadedAndUnloaded;
        private IFocusable m_FocusableForMainCommandLineInput;
        private IMouseEventArgsAdapter m_MouseEventArgs;
        private ObservableAsPropertyHelper<ICommandLineControl<ICustomControl>> m_CurrentCommandLineControl;
        private Subject<String> m_AnotherCommandStartedObservable;


        public CommandLineWindowViewModel CommandLineWindowViewModel { get; private set; }

        public void CreateNewProject()
        {
            m_ClientSupportFake.InputSettingsFake.CreateNewProject();
        }

        public void SetLinearTypeOnAssumedProject(LinearType linearType)
        {
            // Changes the display unit type on the assumed project the view model reads, so later
            // formatting and parsing of lengths follow it.
            CommandLineWindowViewModel.ClientSupport.InputSettings.AssumedProject.Units.Linear.DisplayType = linearType;
        }

        public ICommandLineCommandPlatform Platform => CommandLineWindowViewModel;

        public IObservable<ICommandLineControl<ICustomControl>> CommandLineControlObservable { get; private set; }

        public IObservable<object> OutputChanged { get; }

        public Color CurrentBackgroundColor { get; set; }

        public IList<ICommandLine> CommandLineHistory { get; }

        public Mock<IValidateLicenses> LicenseMock { get; private set; }

        public String CurrentHelpTopic { get; private set; }

        public ClientSupportFake ClientSupportFake => m_ClientSupportFake;

        /// <summary>
        /// The last requested topic is kept so tests can assert which help page the command line
        /// asked for.
        /// </summary>
        private void OnOpenHelpTopicRequested( String topic )
        {
            this.CurrentHelpTopic = topic;
        }

        private void OnCloseHelpTopicRequested()
        {
            // Closing resets to an empty string rather than null, so assertions can compare
            // against String.Empty.
            this.CurrentHelpTopic = String.Empty;
        }

        private IObservable<Boolean> GetControlKeyObservable()
        {
            return m_ControlKeySubject;
        }

        private void AddToCommandLineHistory( ICommandLine commandLine )
        {
            this.CommandLineHistory.Add( commandLine );
        }

        /// <summary>
        /// Runs the lost-focus callback first, then reprograms the mock so Focused reads false,
        /// then tells the control service. Mock.Get requires the focusable to be a Moq mock object.
        /// </summary>
        public void RemoveFocusFromCommandLine()
        {
            m_FocusableForMainCommandLineInput.OnLostFocusAction?.Invoke();
            Mock.Get( m_FocusableForMainCommandLineInput ).SetupGet( x => x.Focused ).Returns( false );
            m_ControlService.RemoveFocus();
        }

        public ICommandLineControl<ICustomControl> CurrentCommandLineControl => m_CurrentCommandLineControl.Value;

        /// <summary>
        /// With a command running, a key-down is raised, the text is appended to the adapter and a
        /// text-changed is raised, so the active control reacts as if typed; typing "LI" then "NE"
        /// leaves "LINE". Otherwise the text is appended to the view model's input string.
        /// </summary>
        public void EnterText(String text)
        {
            if ( this.CommandLineWindowViewModel.CommandRunning )
            {
                m_ControlService.CurrentTextBoxAdapter.OnKeyDownAction?.Invoke();
                m_ControlService.CurrentTextBoxAdapter.Text += text;
                m_ControlService.CurrentTextBoxAdapter.OnTextChangedAction?.Invoke();
            }
            else
            {
                this.CommandLineWindowViewModel.CurrentInputString += text;
            }
        }

        public void PressSpace()
        {
            // A running command gets the dedicated space bar callback instead of a space character
            // in its text box.
            if ( this.CommandLineWindowViewModel.CommandRunning )
            {
                m_ControlService.CurrentTextBoxAdapter.OnKeyDownAction?.Invoke();
                m_ControlService.CurrentTextBoxAdapter.OnSpaceBarPressed?.Invoke();
            }
            else
            {
                this.CommandLineWindowViewModel.CurrentInputString += " ";
            }
        }

        /// <summary>
        /// Preview-enter is raised before enter, matching the order a real key press would deliver
        /// them.
        /// </summary>
        public void PressEnter()
        {
            if (this.CommandLineWindowViewModel.CommandRunning)
            {
                m_ControlService.CurrentTextBoxAdapter.OnKeyDownAction?.Invoke();
                m_ControlService.CurrentTextBoxAdapter.OnPreviewEnterKeyPressed?.Invoke();
                m_ControlService.CurrentTextBoxAdapter.OnEnterKeyPressedAction?.Invoke();
            }
            else
            {
                // Without a running command, Enter is appended as a carriage-return/line-feed pair
                // for the view model's input string to handle.
                this.CommandLineWindowViewModel.CurrentInputString += "\r\n";
            }
        }

        public void PressEsc()
        {
            // Escape is routed to the view model's cancel regardless of whether a command is
            // running.
            CommandLineWindowViewModel.CancelCurrentInput();
        }

        public ITextBoxAdapter CurrentTextBoxAdapter => m_ControlService.CurrentTextBoxAdapter;

        public void PressCtrlDown()
        {
            m_ClientSupportFake.InputSettingsFake.ViewFake.VceModifierKeys |= Brimeto.Sdk.Interfaces.UI.VceModifierKeys.Control;
        }

        /// <summary>
        /// Release toggles the flag with XOR, so it clears Control only if it was set; calling it
        /// without a matching press sets Control instead.
        /// </summary>
        public void ReleaseCtrl()
        {
            m_ClientSupportFake.InputSettingsFake.ViewFake.VceModifierKeys ^= Brimeto.Sdk.Interfaces.UI.VceModifierKeys.Control;
        }

        public void PressShiftDown()
        {
            m_ClientSupportFake.InputSettingsFake.ViewFake.VceModifierKeys |= Brimeto.Sdk.Interfaces.UI.VceModifierKeys.Shift;
        }

        /// <summary>
        /// Same XOR toggle as ReleaseCtrl, so pair each release with a PressShiftDown.
        /// </summary>
        public void ReleaseShift()
        {
            m_ClientSupportFake.InputSettingsFake.ViewFake.VceModifierKeys ^= Brimeto.Sdk.Interfaces.UI.VceModifierKeys.Shift;
        }

        /// <summary>
        /// Pixel coordinates are converted to the project's default display units and truncated to
        /// int. No button and zero delta are set, and the args are kept for later button calls.
        /// </summary>
        public void MoveMouseInViewTo(Int32 x, Int32 y)
        {
            m_MouseEventArgs = new MouseEventArgsAdapter(Brimeto.Sdk.Interfaces.UI.eMouseButtons.None, 0, (int)ClientSupportFake.InputSettings.AssumedProject.Units.Linear.Convert(LinearType.Pixel, x, LinearType.DefaultDisplay), (int)ClientSupportFake.InputSettings.AssumedProject.Units.Linear.Convert(LinearType.Pixel, y, LinearType.DefaultDisplay), 0);
            m_ClientSupportFake.GestureDispatcherFake.DispatchMouseMove(m_ClientSupportFake.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        /// <summary>
        /// Reuses X, Y and Delta from the last MoveMouseInViewTo, so a move must come first; a down
        /// then an up is dispatched at that point.
        /// </summary>
        public void MouseLeftClick()
        {
            m_MouseEventArgs = new MouseEventArgsAdapter(Brimeto.Sdk.Interfaces.UI.eMouseButtons.Left, 0, m_MouseEventArgs.X, m_MouseEventArgs.Y, m_MouseEventArgs.Delta);
            m_ClientSupportFake.GestureDispatcherFake.DispatchMouseDown(m_ClientSupportFake.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
            m_ClientSupportFake.GestureDispatcherFake.DispatchMouseUp(m_ClientSupportFake.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        public void MouseLeftButtonUp()
        {
            m_MouseEventArgs = new MouseEventArgsAdapter(Brimeto.Sdk.Interfaces.UI.eMouseButtons.Left, 0, m_MouseEventArgs.X, m_MouseEventArgs.Y, m_MouseEventArgs.Delta);
            m_ClientSupportFake.GestureDispatcherFake.DispatchMouseUp(m_ClientSupportFake.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        public void MouseLeftButtonDown()
        {
            m_MouseEventArgs = new MouseEventArgsAdapter(Brimeto.Sdk.Interfaces.UI.eMouseButtons.Left, 0, m_MouseEventArgs.X, m_MouseEventArgs.Y, m_MouseEventArgs.Delta);
            m_ClientSupportFake.GestureDispatcherFake.DispatchMouseDown(m_ClientSupportFake.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        /// <summary>
        /// The unloaded callback is invoked without a null check before anything is disposed, so it
        /// must be set.
        /// </summary>
        public void Dispose()
        {
            m_LoadedAndUnloaded.UnloadedAction.Invoke();
            this.m_ClientSupportFake.Dispose();
            this.CommandLineWindowViewModel.Dispose();
            this.m_ControlService.Dispose();
            this.m_TopCommandChangedObservable.Dispose();
            this.m_AnotherCommandStartedObservable.Dispose();
        }

        /// <summary>
        /// A replaced subject is the one Dispose disposes.
        /// </summary>
        public Subject<String> AnotherCommandStartedObservable
        {
            get { return m_AnotherCommandStartedObservable; }
            set { m_AnotherCommandStartedObservable = value; }
        }

        /// <summary>
        /// The mock reports every license as valid for any license and string, so license checks
        /// never block commands under test.
        /// </summary>
        private static Mock<IValidateLicenses> GetLicenseMock()
        {
            var licenseMock = new Mock<IValidateLicenses>();
            licenseMock.Setup( x => x.IsLicenseValid( It.IsAny<ILicense>(), It.IsAny<String>() ) ).Returns( true );
            return licenseMock;
        }


        /// <summary>
        /// Actions share one counter between the subscription and the loop. Each emitted control
        /// first increments the counter, then receives the action at the new index. The loop passes
        /// null to the action at the current index. With three actions, where action 0 makes a
        /// control appear during its call: action 1 gets that control, the loop then skips to 2 and
        /// calls it with null. A control emitted after the last action indexes past the array.
        /// </summary>
        public void DoTheseActionsInOrder( params Action<ICommandLineControl<ICustomControl>>[] actions )
        {
            var i = 0;
            CommandLineControlObservable.Subscribe(
                control =>
                    {
                        i++;

                        // A handler is added per emitted control and prints the formatted input
                        // with the error message.
                        control.Control.ErrorMessageEvent += ( sender, args ) =>
                        {
                            Console.WriteLine( "The input = " + control.Control.GetFormattedValue() + " resulted in an error => " + args.ErrorMessage );
                        };

                        actions[i].Invoke( control );
                    } );
            while ( i < actions.Length )
            {
                actions[i].Invoke( null );
                i++;
            }
        }

        public void ClearText()
        {
            // Mirrors EnterText but replaces the text with empty, still raising key-down and
            // text-changed for a running command.
            if ( this.CommandLineWindowViewModel.CommandRunning )
            {
                m_ControlService.CurrentTextBoxAdapter.OnKeyDownAction?.Invoke();
                m_ControlService.CurrentTextBoxAdapter.Text = string.Empty;
                m_ControlService.CurrentTextBoxAdapter.OnTextChangedAction?.Invoke();
            }
            else
            {
                this.CommandLineWindowViewModel.CurrentInputString = string.Empty;
            }
        }

        /// <summary>
        /// Like EnterText but overwrites instead of appending, so "LINE" then SetText("CIRCLE")
        /// leaves "CIRCLE".
        /// </summary>
        public void SetText( String setText )
        {
            if ( this.CommandLineWindowViewModel.CommandRunning )
            {
                m_ControlService.CurrentTextBoxAdapter.OnKeyDownAction?.Invoke();
                m_ControlService.CurrentTextBoxAdapter.Text = setText;
                m_ControlService.CurrentTextBoxAdapter.OnTextChangedAction?.Invoke();
            }
            else
            {
                this.CommandLineWindowViewModel.CurrentInputString = setText;
            }
        }
    }
}
