using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reactive.Linq;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.Construction;
using Brimeto.Sdk.Interfaces.ForeignCad;
using Brimeto.Sdk.Interfaces.Objects;
using Brimeto.Sdk.Interfaces.RawData;
using Brimeto.Sdk.Interfaces.Survey;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// A class containing common implementation for property change notification and validation
    /// issues over a permanent collection of the interface. Meant for use in observable collections.
    /// </summary>
    public class DataErrorInfoNotifier : INotifyDataErrorInfo
    {
        private readonly Dictionary<string, string[]> _errors;
        private readonly object _errorSource;

        /// <summary>
        /// Clears all errors from this object
        /// </summary>
        public void ClearErrors()
        {
            _errors.Clear();
        }

        /// <summary>
        /// The object whose value is validated by this object.  The notifier must be created in the correct validating class and is made accessible from that class; by convention, the accessor method is defined as 'ErrorsNotifier'
        /// </summary>
        private object ErrorSource { get { return _errorSource; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataErrorInfoNotifier"/> class.
        /// </summary>
        /// <param name="validatingClass">The object whose value is to be checked for errors</param>
        public DataErrorInfoNotifier(IHaveAnErrorsObservable validatingClass)
        {
            _errors = new Dictionary<string, string[]>();
            validatingClass.ErrorsObservable.Subscribe(ErrorOccured);
            _errorSource = validatingClass;

            // Subscribe to changes in the errors collection from this class, and raise the notification when needed.
            // Note: The points at which this notification occurs is dependant on the singularly raised WhenAnyObservable observable
            System.Reactive.Linq.Observable.FromEventPattern<EventHandler<DataErrorsChangedEventArgs>, DataErrorsChangedEventArgs>(h => ErrorsChanged += h, h => ErrorsChanged -= h)
                .Select(_ => HasErrors)
                ;
        }

        /// <summary>
        /// Obtains a collection of objects containing information about any errors discovered in the named property
        /// </summary>
        /// <param name="propertyName">The name of the property for which error objects should be obtained, or <c>null</c> or <c>string.Empty</c> to obtain all of the error objects</param>
        /// <returns>A collection of objects containing error information</returns>
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            // Obtain errors
            var errors = !string.IsNullOrEmpty(propertyName) ? 
                (_errors.ContainsKey(propertyName) ? _errors[propertyName] : Enumerable.Empty<string>())
                : _errors.SelectMany(x => x.Value);
            
            // Yield
            foreach (var err in errors.Where(e => e != null)) yield return err;
        }

        /// <summary>
        /// Gets a value indicating whether there are errors in this collection
        /// </summary>
        public bool HasErrors { get { return _errors.Values.Where(x => x != null).Any(x => x.Length > 0); } }

        /// <summary>
        /// Event to inform that errors have happened
        /// </summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// Raises the <see cref="ErrorsChanged"/> event
        /// </summary>
        /// <param name="e">Event arguments</param>
        protected virtual void OnErrorsChanged(DataErrorsChangedEventArgs e)
        {
            var handler = ErrorsChanged;
            handler?.Invoke(ErrorSource, e);
        }

        /// <summary>
        /// Method to handle an error
        /// </summary>
        /// <param name="e">The property name and its errors</param>
        private void ErrorOccured(KeyValuePair<string, string[]> e)
        {
            _errors[e.Key] = e.Value;
            OnErrorsChanged(new DataErrorsChangedEventArgs(e.Key));
        }
    }
}
