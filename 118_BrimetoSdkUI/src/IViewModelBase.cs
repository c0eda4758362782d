/*
 * A view-model contract that adds a display name, lookup of errors by property, an ErrorsChanged
 * event, and validation that can run on demand or when a property changes.
 */
using System;
using System.Collections;
using System.ComponentModel;

namespace Brimeto.Sdk.UI
{
    public interface IViewModelBase : INotifyPropertyChanged
    {
        string DisplayName { get; }
        bool HasErrors { get; }
        bool ValidateOnPropertyChanged { get; set; }

        event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        /// <summary>
        /// CAD-11080 For dispose UIData's ChildRemoved/Clearing event subscriptions
        /// </summary>
        void Dispose();
        IEnumerable GetErrors(string propertyName);
        /// <summary>
        /// The property name is optional and is null when left out.
        /// </summary>
        void Validate(string propertyName = null);
    }
}
