/*
 * View model for a text prompt with OK and Cancel commands. Each change to EnteredText
 * re-evaluates whether OK may run, which it may only with non-empty text. OK runs ValidationFunc
 * through ValidateProperty, pushes the outcome to ErrorsObservable, and only on success marks the
 * input valid and calls the close action. Cancel clears the text and closes without setting
 * IsValidInput.
 */
using System;
using System.Collections.Generic;
using Brimeto.Sdk.Localize.Properties;
using System.ComponentModel;
using System.Reactive.Subjects;

namespace Brimeto.Sdk.UI
{
    public class TextInputWindowViewModel : ViewModelBase, IHaveAnErrorsObservable
    {
        private string _enteredText;
        private readonly Subject<KeyValuePair<string, string[]>> _errorsObservable;
        private INotifyDataErrorInfo _validator;
        private string _labelText;
        private string _okButtonText;
        private string _cancelButtonText;
        private bool _validInput;
        private readonly BindableCommand _okCommand;
        private readonly BindableCommand _cancelCommand;
        private Func<string, string> _validationFunc;

        public TextInputWindowViewModel() : this(null)
        {
        }

        public TextInputWindowViewModel(Action closeWindowAction)
        {
            // The button texts are set before the commands are built because their current values
            // become the command captions. Changing OkButtonText or CancelButtonText later leaves
            // those captions unchanged.
            OkButtonText = StringTable.OK;

            CancelButtonText = StringTable.Cancel;

            _errorsObservable = new Subject<KeyValuePair<string, string[]>>();

            _validator = new DataErrorInfoNotifier(this);

            IsValidInput = false;

            _cancelCommand = new BindableCommand(CancelButtonText, true, () =>
            {
                // Assigning null goes through the setter, so OK is disabled again along with the
                // cleared text.
                EnteredText = null;

                // With the parameterless constructor the action is null, so neither command closes
                // anything.
                closeWindowAction?.Invoke();
            });

            _okCommand = new BindableCommand(OkButtonText, false, () =>
            {
                // Validation runs only when OK is pressed, not on each keystroke. If
                // ValidateProperty returns false, the window stays open and IsValidInput keeps its
                // earlier value.
                if (this.ValidateProperty(nameof(EnteredText), viewModel => ValidationFunc?.Invoke(viewModel.EnteredText)).NotifyOn(_errorsObservable))
                {
                    IsValidInput = true;

                    closeWindowAction?.Invoke();
                }
            }, ()=> !string.IsNullOrEmpty(EnteredText));
        }

        public string LabelText
        {
            get { return _labelText; }
            set { _labelText = value; }
        }

        public string OkButtonText
        {
            get { return _okButtonText; }
            set { _okButtonText = value; }
        }

        public string CancelButtonText
        {
            get { return _cancelButtonText;  }
            set { _cancelButtonText = value; }
        }

        public bool IsValidInput
        {
            get { return _validInput; }
            set { _validInput = value; }
        }


        public string EnteredText

        {
            get { return _enteredText; }

            set
            {
                _enteredText = value;
                // Keeps OK in step with the text: "" or null disables it, and any other text, even
                // a single space, enables it.
                OkCommand.Enabled = OkCommand.CanExecute(null);
            }
        }

        public BindableCommand OkCommand
        {
            get { return _okCommand; }
        }

        public BindableCommand CancelCommand
        {
            get { return _cancelCommand; }
        }

        public Func<string, string> ValidationFunc
        {
            get { return _validationFunc; }
            set { _validationFunc = value; }
        }

        public IObservable<KeyValuePair<string, string[]>> ErrorsObservable
        {
            get { return _errorsObservable; }
        }

        protected override void OnDispose()
        {
            _errorsObservable?.Dispose();
        }
    }
}
