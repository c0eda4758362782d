/*
 * Keeps the running UI commands as a stack of command and view pairs. It builds their views and
 * tool windows from functions that receive an ICommandControlsService. It raises
 * TopCommandChanged, whose handler takes no arguments.
 */
using System.Collections.Generic;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    public interface IUiCommandHost
    {
        #region Commands and ICommandView

        (IUiCommand command, ICommandView commandView) TopCommand { get; }

        /// <summary>
        /// The controls, the action buttons and each tool are each built by a function that
        /// receives the host's ICommandControlsService.
        /// </summary>
        ICommandView CreateCommandViewWithTools(IUiCommand command,
             System.Func<ICommandControlsService, IUIElementAdapter> commandControlsFunc,
             System.Func<ICommandControlsService, IButtonAdapter[]> actionButtonsFunc,
             System.Func<ICommandControlsService, ICommandTool>[] commandToolFuncs);
        IToolWindowAdapter CreateToolWindow(System.Func<ICommandControlsService, IUIElementAdapter> contentFunc, System.Drawing.Point location);

        /// <summary>
        /// Gets the current command stack. Nested first
        /// </summary>
        IEnumerable<(IUiCommand command, ICommandView commandView)> CommandStack { get; }
        int CommandStackCount { get; }
        bool Contains(IUiCommand command);
        event TopCommandChanged_Event TopCommandChanged;
        bool IsTopCommand(IUiCommand command);
        bool IsModalDialogOpen { get; }
        IMenuItemController[] GetCommandContextMenuItems();
        #endregion
    }
}
