using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;

namespace Brimeto.Sdk.UI.Testing
{
  public class ComboBoxFake : FocusableUIElementAdapterFake, IComboBoxAdapter, IDisplayStatus
  {
    private Object m_SelectedItem;
    private int m_SelectedIndex = -1;

    private string m_TextThatShowsUpWhenTheComboBoxIsClosed;

    /// <summary>
    /// These are the things in the drop down list.
    /// </summary>
    private ObservableCollection<object> m_List = new ObservableCollection<object>();
    public int FireTextChangedCount { get; set; }
    public int ResetCount { get; private set; }

    public ComboBoxFake(UiElementFocusManager manager) : base(manager)
    {
      FireTextChangedCount = 0;
      // Removing or clearing the selected item drops the selection to null and index -1, so no
      // stale selection points outside the list.
      m_List.CollectionChanged += (sender, args) =>
      {
        if (args.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Reset)
        {
          // Lets tests check how many times the list was cleared.
          ResetCount++;
        }
        if (!m_List.Contains(SelectedItem))
        {
          SelectedItem = null;
          SelectedIndex = -1;
        }
      };
      // Hooked here so the default drop-down actions track DroppedDown; assigning these properties
      // later replaces that tracking.
      ComboBoxDropDownAction += () => { DroppedDown = true; };
      ComboBoxDropDownClosedAction += () => { DroppedDown = false; };
    }

    public void AddRange(object[] toArray)
    {
      foreach (object a in toArray)
      {
        Items.Add(a);
      }
    }

    public void FireTextChanged()
    {
      if (FireTextChangedAction != null)
        FireTextChangedAction();
      // Counts every call, whether or not an action is set.
      FireTextChangedCount++;
    }


    public ComboBoxDropdownStyle DropDownStyle
    {
      get;
      set;
    }
    public Action FireTextChangedAction { get; set; }

    /// <summary>
    /// The text shown when the combo box is closed.
    /// </summary>
    public string TextThatShowsUpWhenTheComboBoxIsClosed
    {
      get { return m_TextThatShowsUpWhenTheComboBoxIsClosed; }
      set { m_TextThatShowsUpWhenTheComboBoxIsClosed = value; }
    }

    /// <summary>
    /// Gets or sets whether text can be changed in the combo box's editable edit box.
    /// </summary>
    public bool IsReadOnly
    {
      get;
      set;
    }

    /// <summary>
    /// These are the things in the drop down list.
    /// </summary>
    public IList Items
    {
      get { return m_List; }
    }

    /// <summary>
    /// This is the thing that is chosen for you.
    /// 
    /// NOTE: When you set this, it searches Items (above) to see if the object
    /// is there.  If it is there then it sets SelectedIndex to its position in Items.
    /// </summary>
    public object SelectedItem
    {
      get
      {
        return m_SelectedItem;
      }
      set
      {
        // Uses Equals, so an equal but distinct object counts as no change and leaves the stored
        // instance as it was.
        if (Object.Equals(m_SelectedItem, value))
          return;
        m_SelectedItem = value;
        // Setting SelectedIndex fires OnSelectedIndexChangedAction when the index moves.
        SelectedIndex = Items.IndexOf(m_SelectedItem);
        if (SelectedIndex < 0)
        {
          // An item not in Items is rejected: SelectedItem becomes null and SelectedIndex -1.
          m_SelectedItem = null;
          return;
        }
        // Keeps the list's own instance, which can differ from the value passed when only Equals
        // matches.
        m_SelectedItem = Items[SelectedIndex];
      }
    }

    public int MaxDropDownItems { get; set; }
    public int SelectedIndex
    {
      get { return m_SelectedIndex; }
      set
      {
        if (m_SelectedIndex == value)
          return;

        m_SelectedIndex = value;

        // An out-of-range index, such as -1, still fires the action but leaves SelectedItem as it
        // was.
        if (m_SelectedIndex >= 0 && m_SelectedIndex < Items.Count)
        {
          m_SelectedItem = Items[m_SelectedIndex];
        }
        OnSelectedIndexChangedAction?.Invoke();
      }
    }

    public bool DroppedDown { get; set; }

    /// <summary>
    /// When you leave this control this action is fired.
    /// </summary>
    public Action OnLeaveAction { get; set; }

    /// <summary>
    /// The space bar is a special action for this type of control.
    /// </summary>
    public Action OnSpaceBarUpAction { get; set; }

    /// <summary>
    /// When selected index changes this action is fired. This supports testing when the
    /// user changes the index in the dropdown list.
    /// </summary>
    public Action OnSelectedIndexChangedAction { get; set; }
    public Action ComboBoxDropDownAction { get; set; }
    public Action ComboBoxDropDownClosedAction { get; set; }

    /// <summary>
    /// This is called when the EnteredText is changed.
    /// </summary>
    public Action OnEnteredTextChangedAction { get; set; }
    public int ItemHeight { get; }

    private string m_EnteredText = null;
    public string EnteredText
    {
      get
      {
        return m_EnteredText;
      }
      set
      {
        // Assigning the same text again does not fire OnEnteredTextChangedAction.
        if (string.Equals(m_EnteredText, value))
          return;

        m_EnteredText = value;
        OnEnteredTextChangedAction?.Invoke();
      }
    }
    /// <summary>
    /// Records a data entry error message.
    /// </summary>
    public void SetError(string parseStatusMessage)
    {
      ErrorMessage = parseStatusMessage;
    }

    /// <summary>
    /// Records a data entry warning message.
    /// </summary>
    public void SetWarning(string parseStatusMessage)
    {
      WarningMessage = parseStatusMessage;
    }

    /// <summary>
    /// Clears any recorded error and warning messages.
    /// </summary>
    public void ClearErrorsAndWarnings()
    {
      // Both are set to empty, not null, after clearing; before any call they are null.
      ErrorMessage = String.Empty;
      WarningMessage = String.Empty;
    }

    public string ErrorMessage { get; private set; }
    public string WarningMessage { get; private set; }
  }
}
