/*
 * Fake command view that builds its content, action buttons and command tools from caller-supplied
 * factories run against a CommandControlsServiceFake, which shares this view's focus manager.
 * While the factories run, each element the service emits is appended to a flat list. Elements
 * that handle loading are also chained onto OnLoadAction and OnUnloadAction. The subscription ends
 * when the constructor finishes, so elements emitted later are not tracked. NextControl,
 * PressEnter and PressESC simulate Tab, Enter and Escape through the focus manager and the default
 * and cancel buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UI.Testing
{
    public class CommandViewFake : ICommandView, IHaveContent, IHaveActionButtons
    {
        private readonly UiElementFocusManager m_FocusManager = new UiElementFocusManager();
        private readonly IList<IUIElementAdapter> m_FlatListOfElements = new List<IUIElementAdapter>();
        private readonly IButtonAdapter[] m_ActionButtons;
        public IList<IUIElementAdapter> FlatListOfElements => m_FlatListOfElements;
        private Action m_ShowInStackAction;
        private Action m_CloseAction;

        public CommandViewFake(ClientSupportFake clientSupport, Func<ICommandControlsService, IUIElementAdapter> commandControlsFunc, Func<ICommandControlsService, IButtonAdapter[]> actionButtonsFunc, Func<ICommandControlsService, ICommandTool>[] commandToolFuncs)
        {
            var commandControlsService = new CommandControlsServiceFake(clientSupport, m_FocusManager);
            // The subscription is live only inside this using block, which covers every factory
            // call below.
            using (commandControlsService.ElementObservable.Subscribe(x =>
            {
                m_FlatListOfElements.Add(x);
                if (x is IHandleLoadedAndUnloaded loadedAndUnload)
                {
                    // Handlers are chained with +=, so each element's loaded and unloaded actions
                    // run in the order the elements were emitted.
                    OnLoadAction += loadedAndUnload.LoadedAction;
                    OnUnloadAction += loadedAndUnload.UnloadedAction;
                }
            }))
            {

                // Content is built before the buttons and tools, so its elements come first in the
                // flat list.
                Content = commandControlsFunc.Invoke(commandControlsService);
                m_ActionButtons = actionButtonsFunc.Invoke(commandControlsService);
                CommandTools = new Dictionary<string, ICommandTool>();
                // A null tool array leaves CommandTools empty. A duplicate Key makes
                // Dictionary.Add throw ArgumentException.
                if (commandToolFuncs != null)
                {
                    foreach (var commandTool in commandToolFuncs.Select(x => x(commandControlsService)))
                    {
                        CommandTools.Add(commandTool.Key, commandTool);
                    }
                }
            }
        }

        public Action<bool> ShowInDialogAction { get; set; }

        public Action ShowInStackAction
        {
            set => m_ShowInStackAction = value;
        }

        public Action CloseAction
        {
            set => m_CloseAction = value;
        }

        public IUIElementAdapter Content { get; }

        /// <summary>
        /// Replacing content is not simulated, so any call throws NotSupportedException.
        /// </summary>
        public IUIElementAdapter UpdateContent(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
        {
            throw new NotSupportedException();
        }

        public void Close()
        {
            m_CloseAction?.Invoke();
        }

        public void ShowInStack()
        {
            m_ShowInStackAction?.Invoke();
        }

        /// <summary>
        /// Ignores the location function and the owner id. It only forwards the modal flag and
        /// always reports true.
        /// </summary>
        public bool? ShowDialog(bool modal = true, Func<(int, int, int, int), (int, int, int, int, int, int)> setWindowLocationFunc = null,
            Guid ownerViewGuid = new Guid())
        {
            ShowInDialogAction?.Invoke(modal);
            return true;
        }

        public Action OnLoadAction { get; set; }
        public Action OnUnloadAction { get; set; }

        public Guid Id { get; private set; }
        public IDictionary<string,ICommandTool> CommandTools { get; }

        public IEnumerable<IButtonAdapter> ActionButtons => m_ActionButtons;

        public void NextControl()
        {
            m_FocusManager.NextElement(m_FocusManager.FocusedUiElement);
        }

        /// <summary>
        /// Returns the first element in the flat list that is focusable and reports Focused. It
        /// returns null when none does, or when the match is not an IUIElementAdapter.
        /// </summary>
        public IUIElementAdapter FocusedElementAdapter => m_FlatListOfElements.OfType<IFocusable>().FirstOrDefault(x => x.Focused) as IUIElementAdapter;

        public IFocusable CurrentFocusableElement => m_FocusManager.FocusedUiElement;

        /// <summary>
        /// Simulates a user pressing Enter while the command UI has focus. This will execute the command control's default button.
        /// </summary>
        public void PressEnter()
        {
            // The focused text box handles Enter first, and then the default button is clicked
            // whether or not a text box was focused.
            if (m_FocusManager.FocusedUiElement is ITextBoxAdapter textBoxAdapter)
            {
                textBoxAdapter.OnEnterKeyPressedAction?.Invoke();
            }
            DefaultButton?.OnClickAction?.Invoke();
        }

        /// <summary>
        /// Simulates a user pressing Escape while the command UI has focus. This will execute the command control's cancel button.
        /// </summary>
        public void PressESC()
        {
            // When there is no cancel button, or it has no click action, nothing happens.
            CancelButton?.OnClickAction?.Invoke();
        }

        /// <summary>
        /// Picks the first button flagged as default, or null if none is flagged.
        /// </summary>
        private IButtonAdapter DefaultButton => m_ActionButtons.FirstOrDefault(x => x.IsDefault);
        private IButtonAdapter CancelButton => m_ActionButtons.FirstOrDefault(x => x.IsCancel);
      
    }
}
