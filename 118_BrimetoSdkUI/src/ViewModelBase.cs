using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This class is the base class for the majority of the SDK ViewModels. It extends functionality found
    /// in the .net framework classes and adds the ability to track errors, validate property changes, and
    /// commit changes.
    /// </summary>
    public class ViewModelBase : INotifyDataErrorInfo, IViewModelBase
    {
        #region DataMembers 

        /// <summary>
        /// This is a dictionary of error lists for each property name that has had validation error/s.
        /// </summary>
        protected Dictionary<string, List<string>> m_PropertyErrors = new Dictionary<string, List<string>>();

        private bool _hasErrors;

        /// <summary>
        /// Returns true if the object has been disposed.
        /// </summary>
        protected bool IsDisposed;
        /// <summary>
        /// Disposing will return true if the object is in the process of being disposed.
        /// </summary>
        protected bool IsDisposing;

        private string _lastPropertyChanged;

        /// <summary>
        /// LastPropertyChanged returns the name of the last property changed.
        /// </summary>
        protected string LastPropertyChanged
        {
            get => this._lastPropertyChanged;
            private set => this._lastPropertyChanged = value;
        }

        private bool _validateOnPropertyChanged;
        /// <summary>
        /// This will return true if validation has been requested. This ensures that validation
        /// is performed on the properties being validated.  Setting ValidateOnPropertyChanged to false
        /// allows the user to manually call Validate when desired.
        /// </summary>
        public bool ValidateOnPropertyChanged
        {
            get => this._validateOnPropertyChanged;
            set => this._validateOnPropertyChanged = value;
        }

        private string _displayName;

        /// <summary>
        /// Returns the name that can be used for displaying the object.
        /// </summary>
        public virtual string DisplayName
        {
            get => this._displayName;
            protected set => this._displayName = value;
        }
        #endregion

        #region Construction

        /// <summary>
        /// Initializes a new instance of the ViewModelBase class.
        /// </summary>
        public ViewModelBase()
        {
            this.ValidateOnPropertyChanged = true;
            this.LastPropertyChanged = String.Empty;
        }
        #endregion 

        #region INPC Implementation

        /// <summary>
        /// Event raised when any property of an instance of a class changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Automatically calls Validate at the end if ValidateOnPropertyChanged is true.
        /// </summary>
        /// <typeparam name="T">The type of the property being changed.</typeparam>
        /// <param name="field">The field holding the value for the property being changed.</param>
        /// <param name="newValue">The new value for the property.</param>
        /// <param name="propertyName">The name of the property being changed.  This should not be set.</param>  
        protected virtual void OnPropertyChanged<T>(ref T field, ref T newValue, [CallerMemberName] string propertyName = null)
        {
            // Changes are ignored while or after disposing; the field keeps its old value and no
            // event is raised.
            if (!this.IsDisposed && !this.IsDisposing)
            {
                // Equal values are a no-op, so setting a property to its current value neither
                // validates nor raises PropertyChanged.
                if (!EqualityComparer<T>.Default.Equals(field, newValue))
                {
                    field = newValue;

                    this.LastPropertyChanged = propertyName;

                    // Validation runs before PropertyChanged, so handlers of the event already see
                    // the updated error state.
                    if (this.ValidateOnPropertyChanged)
                    {
                        this.Validate(propertyName);
                    }

                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

        /// <inheritdoc />
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Unlike the generic overload this always raises, with no equality check, for computed
            // or externally stored properties.
            if (!this.IsDisposed && !this.IsDisposing)
            {
                this.LastPropertyChanged = propertyName;

                if (this.ValidateOnPropertyChanged)
                {
                    this.Validate(propertyName);
                }

                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region INotifyDataErrorInfo Implementation

        /// <summary>
        /// Rasied when any data errors have changed.
        /// </summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        /// <summary>
        /// Triggers the ErrorsChanged event.
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void OnErrorsChanged(string propertyName)
        {
            this.ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }
        /// <summary>
        /// Called by Validate when there are no validation errors. This can be overridden by the derived
        /// class to provide handling of the validation completion.
        /// </summary>
        protected virtual void OnValidated()
        {
        }
        /// <summary>
        /// Triggers creation of errors and sets HasErrors. If property name value, then it will update the HasErrors regardless, but
        /// not reporting any property errors.
        /// </summary>
        public void Validate(string propertyName = null)
        {
            // Only IsDisposing is checked, so Validate still runs after Dispose has finished.
            if (this.IsDisposing) return;

            ValidationContext context = new ValidationContext(this, null, null) { MemberName = propertyName };
            List<ValidationResult> results = new List<ValidationResult>();

            if (!string.IsNullOrEmpty(propertyName))
            {
                // The property is found by reflection by name; a name with no public property here
                // makes GetProperty return null and the call throws.
                Validator.TryValidateProperty(this.GetType().GetProperty(propertyName).GetValue(this, null), context, results);
            }
            else
            {
                // Passing true validates every attribute, not only Required, across the whole
                // object.
                Validator.TryValidateObject(this, context, results, true);
            }

            // ToList copies the entries so they can be removed while looping. A property is
            // cleared when no new result names it; on a single-property validation only that
            // property is considered, so other properties keep their errors.
            foreach (var kv in this.m_PropertyErrors.ToList())
            {
                if ((string.IsNullOrEmpty(propertyName) || kv.Key == propertyName) && results.All(a => a.MemberNames.All(s => s != kv.Key)))
                {
                    this.m_PropertyErrors.Remove(kv.Key);
                    this.OnErrorsChanged(kv.Key);
                }
            }

            // Flattens each result into one pair per member name and groups by name, so a result
            // naming two properties adds its message to both.
            var propNamesWithErrors = results.SelectMany(r => r.MemberNames, (r, m) => new { r, m }).GroupBy(q => q.m, q => q.r);

            foreach (IGrouping<string, ValidationResult> prop in propNamesWithErrors.Select(g => g))
            {
                List<string> errors = prop.Select(r => r.ErrorMessage).ToList();

                // The old list is replaced, not merged, so stale messages for the property drop
                // out.
                if (this.m_PropertyErrors.ContainsKey(prop.Key))
                {
                    this.m_PropertyErrors.Remove(prop.Key);
                }

                this.m_PropertyErrors.Add(prop.Key, errors);

                this.OnErrorsChanged(prop.Key);
            }

            // OnValidated fires only when no errors remain anywhere, not just for the validated
            // property.
            if (!this.HasErrors)
            {
                this.OnValidated();
            }
        }

        #endregion

        #region IDataErrorInfo Implementation

        /// <summary>
        /// This function will return the error collection for the specified property name.
        /// </summary>
        /// <param name="propertyName">The property name for which to obtain errors.</param>
        /// <returns>Returns the error collection for the specified property name.</returns>
        public virtual IEnumerable GetErrors(string propertyName)
        {
            // An empty list is returned during disposal so bindings reading errors do not touch
            // the dictionary.
            if (this.IsDisposing) return new List<string>();

            if (string.IsNullOrEmpty(propertyName))
            {
                // A null or empty name gives all messages from every property flattened into one
                // list, as INotifyDataErrorInfo uses for object-level errors.
                return this.m_PropertyErrors.Select(kvp => kvp.Value).SelectMany(x => x).ToList();
            }

            if (m_PropertyErrors.ContainsKey(propertyName))
            {
                // The stored list itself is returned, so a later Validate replaces it rather than
                // changing what a caller holds.
                return m_PropertyErrors[propertyName];
            }

            return new List<string>();
        }
        /// <summary>
        /// Returns the error names
        /// </summary>
        /// <returns></returns>
        public virtual IList<string> GetPropertyNamesWithErrors()
        {
            return this.m_PropertyErrors.Select(kvp => kvp.Key).ToList();
        }
        /// <summary>
        /// Returns true if there are any errors.
        /// </summary>
        public virtual bool HasErrors
        {
            // Worked out from the dictionary on every read; any property with an entry, even an
            // empty list, counts as an error.
            get => this.m_PropertyErrors.Count > 0;
            private set => this._hasErrors = value;
        }

        /// <summary>
        /// Allows for overriding methods to add errors to the error list.
        /// </summary>
        /// <param name="propertyName">The name of the property changed.</param>
        /// <param name="errorMessage">The error message.</param>
        protected void AddError(string propertyName, string errorMessage)
        {
            // Dictionary.Add throws if the property already has errors; a call to Validate for this
            // property or the whole object whose results don't name it will also clear this entry.
            this.m_PropertyErrors.Add(propertyName, new List<string> { errorMessage });
            this.OnErrorsChanged(propertyName);
        }
        #endregion

        #region IDisposable Implementation

        /// <summary>
        /// This will dispose the class. IsDisposing is true on entry and IsDisposed is true on exit.
        /// </summary>
        public void Dispose()
        {
            // IsDisposing stays true after Dispose, which keeps Validate and GetErrors
            // short-circuited for good.
            this.IsDisposing = true;

            this.OnDispose();

            this.IsDisposed = true;
        }

        /// <summary>
        /// This method is used to provide overridden functionality for the Dispose method. It is called during Dispose.
        /// Dispose sets IsDisposing to true at its entry and sets IsDisposed to true before its exit.
        /// </summary>
        protected virtual void OnDispose()
        {
        }

        #endregion
    }
}
