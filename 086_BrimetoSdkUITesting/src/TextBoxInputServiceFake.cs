/*
 * Answers input prompts without a window. Text queued by EnterText is pushed into a shared view
 * model, and then its OK command runs. EnterText must therefore be called before GetInputFromUser.
 */
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Testing;
using System;

namespace Brimeto.Sdk.UI.Testing
{
    public class TextBoxInputServiceFake : ITextBoxInputService
    {
        private Action m_EnterTextAction;

        public void EnterText(string text)
        {
            m_EnterTextAction = () => m_ViewModel.EnteredText = text;
        }

        public string GetInputFromUser(string caption, string prompt, Func<string, string> validationFunc, Guid ownerViewGuid = new Guid())
        {
            m_ViewModel.ValidationFunc = validationFunc;

            // The queued action is never cleared, so later prompts reuse the same text; caption,
            // prompt and owner are ignored.
            m_EnterTextAction?.Invoke();

            m_ViewModel.OkCommand.Execute(null);
            return m_ViewModel.EnteredText;
        }

        private TextInputWindowViewModel m_ViewModel =
            new TextInputWindowViewModel(() => { });
    }
}
