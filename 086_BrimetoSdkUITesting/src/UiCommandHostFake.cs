/*
 * Simulates a command host for tests. It keeps an ordered list of command/view pairs whose last
 * entry is the top command. CreateCommandViewWithTools wires each CommandViewFake's show and close
 * hooks to update that list and raise TopCommandChanged. Keyboard helpers act on the top view's
 * focused element, while mouse helpers send events through the client support's gesture
 * dispatcher. A view must be shown before TopCommand or the keyboard helpers are used, and
 * MoveMouse must run before any button helper.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Microsoft.Extensions.Logging;
using Moq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Logging;
using Brimeto.Sdk.Interfaces.Geometry;
using Brimeto.Sdk.Interfaces.UI;
using MouseButtons = Brimeto.Sdk.Interfaces.UI.eMouseButtons;

namespace Brimeto.Sdk.UI.Testing
{
    public class UiCommandHostFake : IUiCommandHost
    {
        private readonly ClientSupportFake m_ClientSupport;
        /// <summary>
        /// Last mouse event sent; the button helpers reuse its X, Y and Delta, so it stays null
        /// until MoveMouse runs.
        /// </summary>
        private MouseEventArgsAdapter m_MouseEventArgs;

        public IToolWindowAdapter CreateToolWindow(Func<ICommandControlsService, IUIElementAdapter> contentFunc,
            Point location)
        {
            return Mock.Of<IToolWindowAdapter>();
        }

        public IEnumerable<(IUiCommand command, ICommandView commandView)> CommandStack => m_Commands.Select(x =>
            (x.command, commandView: (ICommandView) x.view));

        public (IUiCommand command, ICommandView commandView) TopCommand
        {
            get
            {
                // With no command shown, Count - 1 is -1 and the indexer throws
                // ArgumentOutOfRangeException.
                var lastCommand = m_Commands[m_Commands.Count - 1];
                return (lastCommand.command, lastCommand.view);
            }
        }


        private void InvokeTopCommandChanged()
        {
            TopCommandChanged?.Invoke();
        }

        public bool IsTopCommand(IUiCommand command)
        {
            // Compares command instances, unlike Contains and CloseCommand, which match by Key.
            return TopCommand.command == command;

        }

        public event TopCommandChanged_Event TopCommandChanged;

        private List<(IUiCommand command, CommandViewFake view)> m_Commands =
            new List<(IUiCommand command, CommandViewFake view)>();

        public UiCommandHostFake(ClientSupportFake clientSupportFake)
        {
            m_ClientSupport = clientSupportFake;
        }

        public int CommandStackCount => m_Commands.Count;

        public bool Contains(IUiCommand command)
        {
            // Matches by Key, so a different instance with the same key counts as present.
            return m_Commands.Any(x => x.command.Key == command.Key);
        }

        public bool IsModalDialogOpen { get; set; }


        public Brimeto.Sdk.UserInterfaces.IMenuItemController[] GetCommandContextMenuItems()
        {
            return new Brimeto.Sdk.UserInterfaces.IMenuItemController[0];
        }

        public void CloseCommand(IUiCommand command)
        {
            // Looks up by Key; when nothing matches, the default tuple has both parts null, and
            // nothing is removed or raised.
            var (command1, commandView) = m_Commands.FirstOrDefault(x => x.command.Key == command.Key);
            if (command1 != null || commandView != null)
            {
                m_Commands.Remove((command1, commandView));
                InvokeTopCommandChanged();
            }
        }

        public ICommandView CreateCommandViewWithTools(IUiCommand command,
            Func<ICommandControlsService, IUIElementAdapter> commandControlsFunc,
            Func<ICommandControlsService, IButtonAdapter[]> actionButtonsFunc = null,
            Func<ICommandControlsService, ICommandTool>[] commandToolFuncs = null)
        {
            var view = new CommandViewFake(m_ClientSupport, commandControlsFunc, actionButtonsFunc, commandToolFuncs);
            // The pair is appended first, so the new view is already TopCommand when
            // TopCommandChanged handlers and OnLoadAction run.
            view.ShowInStackAction = () =>
            {
                m_Commands.Add((command, view));
                InvokeTopCommandChanged();
                view.OnLoadAction?.Invoke();
            };

            // TopCommandChanged is raised before OnUnloadAction, and handlers already see the
            // previous top command.
            view.CloseAction = () =>
            {
                m_Commands.Remove((command, view));
                InvokeTopCommandChanged();
                view.OnUnloadAction?.Invoke();
            };

            view.ShowInDialogAction = (modal) =>
            {
                // A modal show sets the flag and a non-modal show resets it to false; either way
                // the view joins the stack just as in ShowInStackAction.
                IsModalDialogOpen = modal;
                m_Commands.Add((command, view));
                InvokeTopCommandChanged();
                view.OnLoadAction?.Invoke();
            };
            return view;
        }

        public void PressTab()
        {
            (TopCommand.commandView as CommandViewFake)?.NextControl();
        }

        public void MoveMouse(int p0, int p1)
        {
            // Places the cursor at (p0, p1) with no button and zero delta, then dispatches a move
            // to the assumed cursor view.
            m_MouseEventArgs = new MouseEventArgsAdapter(MouseButtons.NoButton, 0, p0, p1, 0);
            m_ClientSupport.GestureDispatcherFake.DispatchMouseMove(
                m_ClientSupport.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        public void MouseDownAndUp()
        {
            // Keeps the last position and delta but switches to the left button, and sends down
            // before up to form one click.
            m_MouseEventArgs = new MouseEventArgsAdapter(MouseButtons.Left, 0, m_MouseEventArgs.X,
                m_MouseEventArgs.Y, m_MouseEventArgs.Delta);
            m_ClientSupport.GestureDispatcherFake.DispatchMouseDown(
                m_ClientSupport.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
            m_ClientSupport.GestureDispatcherFake.DispatchMouseUp(
                m_ClientSupport.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        public void MouseUp()
        {
            // Sends only the release at the stored position; MouseDown sends the matching press.
            m_MouseEventArgs = new MouseEventArgsAdapter(MouseButtons.Left, 0, m_MouseEventArgs.X,
                m_MouseEventArgs.Y, m_MouseEventArgs.Delta);
            m_ClientSupport.GestureDispatcherFake.DispatchMouseUp(
                m_ClientSupport.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        public void MouseDown()
        {
            m_MouseEventArgs = new MouseEventArgsAdapter(MouseButtons.Left, 0, m_MouseEventArgs.X,
                m_MouseEventArgs.Y, m_MouseEventArgs.Delta);
            m_ClientSupport.GestureDispatcherFake.DispatchMouseDown(
                m_ClientSupport.InputSettings.AssumedCursorSupportingView, m_MouseEventArgs);
        }

        public void MousePick(uint serialNumber)
        {
            // Builds a query cache whose every pick returns only serialNumber and whose filter
            // allows picking anything, then installs it on the view, which must be a ViewFake.
            var m_MockQueryCache = new Mock<IQueryCache>();
            m_MockQueryCache.Setup(x => x.Pick(It.IsAny<IPickAperature>())).Returns(new uint[] {serialNumber});
            var m_MockRenderingFilterProvider = new Mock<IRenderingFilterProvider>();
            m_MockRenderingFilterProvider.Setup(x => x.AllowPicking(It.IsAny<IRepresentGraphically>())).Returns(true);
            m_MockQueryCache.Setup(x => x.RenderingFilterProvider)
                .Returns(m_MockRenderingFilterProvider.Object);

            (m_ClientSupport.InputSettings.AssumedCursorSupportingView as ViewFake).QueryCache =
                m_MockQueryCache.Object;

            // The mocked cache ignores the aperture, so clicking at (0, 0) still picks
            // serialNumber.
            MoveMouse(0, 0);
            MouseDownAndUp();
        }

        public IUIElementAdapter FocusedControl =>
            (TopCommand.commandView as CommandViewFake)?.FocusedElementAdapter;

        public void PressEnter()
        {
            (TopCommand.commandView as CommandViewFake).PressEnter();
        }

        public void EnterText(string s)
        {
            // Only a focused text box takes text; otherwise nothing is typed and Enter is not
            // pressed.
            if ((TopCommand.commandView as CommandViewFake).CurrentFocusableElement is ITextBoxAdapter adapter)
            {

                TypeSomeText(s);
                PressEnter();
            }
        }

        public void TypeSomeText(string s)
        {
            if ((TopCommand.commandView as CommandViewFake).CurrentFocusableElement is ITextBoxAdapter adapter)
            {
                // OnKeyDownAction fires once for the whole string, not once per character, before
                // Text is assigned.
                adapter.OnKeyDownAction?.Invoke();
                adapter.Text = s;
            }
        }
    }
}
