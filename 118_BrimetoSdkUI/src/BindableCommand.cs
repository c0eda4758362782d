/*
 * Implements a bindable ICommand that runs a parameterless action, optionally guarded by a
 * parameterless predicate, and reports state changes to UI bindings. Setting Name, Enabled or the
 * private IsExecuting raises PropertyChanged only when the value actually changes, and changing
 * Enabled also raises CanExecuteChanged so bound controls query CanExecute again. Execute checks
 * CanExecute first and sets IsExecuting around the action. In a finally block it clears the flag
 * and raises ExecutionCompleted, so listeners are notified even when the action throws.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace Brimeto.Sdk.UI
{
    /// <inheritdoc />
    public class BindableCommand : IBindableCommand, ICommand, INotifyPropertyChanged
    {
        private string name;
        private bool enabled;
        /// <summary>
        /// Command parameters are ignored: the constructor adapts the parameterless delegates to
        /// these object-taking forms.
        /// </summary>
        private readonly Action<object> m_Action;
        /// <summary>
        /// Stays null when no predicate is given, in which case CanExecute returns true for any
        /// parameter.
        /// </summary>
        private readonly Func<object, bool> m_CanExecuteAction;

        // ReSharper disable once InconsistentNaming
        private bool isExecuting;
        private PropertyChangedEventHandler propertyChangedHandlers;
        private EventHandler canExecuteChangedHandlers;
        private EventHandler executionCompletedHandlers;

        public BindableCommand(string name, bool enabled,
            Action action, Func<bool> canExecuteAction = null)
        {
            this.Name = name;
            this.Enabled = enabled;
            // The parameter passed to Execute is discarded, and action itself is only invoked when
            // Execute runs.
            this.m_Action = _ => action();
            if (canExecuteAction != null)
                this.m_CanExecuteAction = _ => canExecuteAction();
        }

        public string Name
        {
            get => name;
            set
            {
                if (value == name) return;
                name = value;
                OnPropertyChanged();
            }
        }

        public bool Enabled
        {
            get => enabled;
            set
            {
                if (value.Equals(enabled)) return;
                enabled = value;
                OnPropertyChanged();
                FireCanExecuteChangedEvent();
            }
        }

        public bool IsExecuting
        {
            get => isExecuting;
            private set
            {
                if (Equals(value, isExecuting)) return;
                isExecuting = value;
                OnPropertyChanged();
            }
        }

        private void FireCanExecuteChangedEvent()
        {
            if (canExecuteChangedHandlers == null)
                return;
            canExecuteChangedHandlers(this, new EventArgs());

        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add => propertyChangedHandlers += value;
            remove => propertyChangedHandlers -= value;
        }

        /// <summary>
        /// CallerMemberName fills propertyName with the calling member's name, e.g. "Enabled" when
        /// invoked from the Enabled setter.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName]string propertyName = null)
        {
            if (propertyChangedHandlers == null)
                return;
            propertyChangedHandlers(this, new PropertyChangedEventArgs(propertyName));

        }

        public bool CanExecute(object parameter)
        {
            if (m_CanExecuteAction != null)
                return m_CanExecuteAction(parameter);

            return true;
        }

        public void Execute(object parameter)
        {
            // A rejected parameter returns silently, with no IsExecuting change and no
            // ExecutionCompleted event.
            if (!CanExecute(parameter))
                return;

            IsExecuting = true;
            try
            {
                this.m_Action(parameter);
            }
            finally
            {
                IsExecuting = false;
                OnExecutionCompleted();
            }
        }

        public event EventHandler CanExecuteChanged
        {
            add => canExecuteChangedHandlers += value;
            remove => canExecuteChangedHandlers -= value;
        }

        public event EventHandler ExecutionCompleted
        {
            add => executionCompletedHandlers += value;
            remove => executionCompletedHandlers -= value;
        }

        protected virtual void OnExecutionCompleted()
        {
            if (executionCompletedHandlers == null)
                return;
            // Passes the shared EventArgs.Empty, whereas CanExecuteChanged is raised with a new
            // EventArgs instance each time.
            executionCompletedHandlers(this, EventArgs.Empty);
        }
    }
}
