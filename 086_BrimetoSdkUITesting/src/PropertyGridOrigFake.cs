using System;
using System.Collections;
using System.ComponentModel;
using System.Reactive.Subjects;

namespace Brimeto.Sdk.UI.Testing
{
  public class PropertyGridOrigFake : UIElementAdapterFake, IPropertyGridOrigAdapter, IHaveAnErrorsObservable
  {
    /// <summary>
    /// Created in the constructor from this instance and used by all INotifyDataErrorInfo members
    /// below.
    /// </summary>
    private System.ComponentModel.INotifyDataErrorInfo m_PropertyGridAdapterImplementation;
    /// <summary>
    /// Exposed as ErrorsObservable; nothing in this class pushes values into it.
    /// </summary>
    private ISubject<System.Collections.Generic.KeyValuePair<string, string[]>> m_ErrorsSubject = new Subject<System.Collections.Generic.KeyValuePair<string, string[]>>();
    public PropertyGridOrigFake()
    {
      m_PropertyGridAdapterImplementation = new DataErrorInfoNotifier(this);
    }

    public object[] SelectedObjects { get; set; }

    public void UpdateValueByAnotherCommand(object Data)
    {
    }

    public void EnterEditMode()
    {
    }

    public void ExitEditMode()
    {
    }

    public void RefreshData()
    {
    }

    public IObservable<System.Collections.Generic.KeyValuePair<string, string[]>> ErrorsObservable
    {
      get
      {
        return m_ErrorsSubject;
      }
    }

    public IEnumerable GetErrors(string propertyName)
    {
      return m_PropertyGridAdapterImplementation.GetErrors(propertyName);
    }

    public bool HasErrors
    {
      get
      {
        return m_PropertyGridAdapterImplementation.HasErrors;
      }
    }

    /// <summary>
    /// Handlers are attached to and detached from the inner notifier, so they receive its
    /// notifications directly and the sender is whatever that notifier passes.
    /// </summary>
    public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged
    {
      add
      {
        m_PropertyGridAdapterImplementation.ErrorsChanged += value;
      }

      remove
      {
        m_PropertyGridAdapterImplementation.ErrorsChanged -= value;
      }
    }
  }
}
