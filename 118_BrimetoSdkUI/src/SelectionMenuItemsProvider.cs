/*
 * Builds the context-menu entries for a member selection. Each call to
 * GetSelectionContextMenuItems asks the supplied function which commands are allowed at that
 * moment, maps each enum value through a fixed table to a command id, and wraps the id in a
 * private controller. That controller resolves the id to set the item's caption, enabled state and
 * tag, and on click passes the same id to the command processor. Nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI
{
    public class SelectionMenuItemsProvider : IProvideSelectionMenuItems
    {
        private readonly Func<eMemberSelectionCommands[]> _allowedCommandsFunc;
        private readonly IExecuteCommandProcessor _commandProcessor;
        private readonly ICommandResolver _commandResolver;
        private readonly IDictionary<eMemberSelectionCommands, string> _commandNames;

        public SelectionMenuItemsProvider(Func<eMemberSelectionCommands[]> allowedCommandsFunc, IExecuteCommandProcessor commandProcessor, ICommandResolver commandResolver)
        {
            this._allowedCommandsFunc = allowedCommandsFunc;
            this._commandProcessor = commandProcessor;
            this._commandResolver = commandResolver;
            // Maps each selection command to the id used by both the resolver and the processor.
            // An enum value missing from this table makes CreateMenuItemController throw
            // KeyNotFoundException.
            this._commandNames = new Dictionary<eMemberSelectionCommands, string>
            {
                {eMemberSelectionCommands.MeasureLength, "measure.member-length"},
                {eMemberSelectionCommands.AddLoad, "add.load.member"},
                {eMemberSelectionCommands.MemberPropertiesEditor, "member.properties.editor"},
                {eMemberSelectionCommands.EditMember, "edit.member"},
                {eMemberSelectionCommands.Design, "steel.member-design"},
                {eMemberSelectionCommands.Direction, "segment.labels.direction"},
                {eMemberSelectionCommands.Identify, "member.identify"},
                {eMemberSelectionCommands.Plan, "member.plan"},
                {eMemberSelectionCommands.Select, "select"}
            };
        }

        public IMenuItemController[] GetSelectionContextMenuItems()
        {
            // The function runs on every request, so the menu follows whatever it returns at that
            // moment. An empty array yields an empty menu, and the returned order is kept.
            return _allowedCommandsFunc()
                .Select(CreateMenuItemController)
                .ToArray();
        }

        private IMenuItemController CreateMenuItemController(eMemberSelectionCommands command)
        {
            return new MemberSelectionMenuItemController(_commandNames[command], _commandProcessor, _commandResolver);
        }

        private class MemberSelectionMenuItemController : IMenuItemController
        {

            private readonly string _command;
            private readonly IExecuteCommandProcessor _commandProcessor;
            private readonly ICommandResolver _commandResolver;

            public MemberSelectionMenuItemController(string command, IExecuteCommandProcessor commandProcessor, ICommandResolver commandResolver)
            {
                // The id is lower-cased once here, so the resolver and the processor always
                // receive the same form of it.
                this._command = command.ToLowerInvariant();
                this._commandProcessor = commandProcessor;
                this._commandResolver = commandResolver;
            }

            public void SetMenuItem(IMenuItemAdapter item)
            {
                var commandForId = _commandResolver.GetCommand<IUiCommand>(_command);
                item.DisplayName = commandForId.Caption;
                // Reading Enabled resolves the command a second time and asks CanExecute(null).
                // The result is a snapshot taken when the item is set up.
                item.IsEnabled = Enabled;
                item.Checked = false;
                item.Tag = commandForId;
                item.OnClickedAction = OnClicked;

            }

            public bool Enabled
            {
                get { return _commandResolver.GetCommand<IUiCommand>(_command).CanExecute(null); }
                // Assignments have no effect, because each read recomputes the value from the
                // resolved command.
                set { }
            }


            private void OnClicked()
            {
                // The command runs by its id through the processor, not through the command object
                // stored in the item's Tag.
                _commandProcessor.ExecuteCommand(_command);
            }
        }
    }
}
