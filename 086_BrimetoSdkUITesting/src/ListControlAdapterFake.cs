/*
 * In-memory list control for tests that holds (string, string) items and an index-based selection,
 * and pushes the second string of the selected item to ValueChangedObservable. Selection changes
 * come from SetItems or the SelectedIndex setter, and both notify only when the index actually
 * changes. FireValueChangedNow lets a test re-send the current value without changing anything.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;

namespace Brimeto.Sdk.UI.Testing
{
  public class ListControlAdapterFake :
      IListControlAdapter

  {
    /// <summary>
    /// A plain Subject, so only observers subscribed at the moment of a change receive it; nothing
    /// is replayed to late subscribers.
    /// </summary>
    private Subject<string> m_ValueChangedObservable;
    private int m_SelectedIndex;
    private List<(string, string)> m_List;

    public ListControlAdapterFake()
    {
      m_ValueChangedObservable = new Subject<string>();
      m_List = new List<(string, string)>();
      // The field starts at 0, so this assignment counts as a change and emits an empty string,
      // but no observer can be subscribed yet.
      SelectedIndex = -1;
    }

    public void SetItems((string, string)[] getSuggestions)
    {
      m_List.Clear();
      // Resetting to -1 first makes the later move to 0 a real change, so observers are notified
      // even when the old index was already 0. Example: index 2 with three new items emits "" and
      // then the new first item's second string.
      SelectedIndex = -1;
      m_List.AddRange(getSuggestions);
      // Selects the first item when there is one; an empty input leaves the index at -1 and emits
      // nothing more.
      SelectedIndex = m_List.Any() ? 0 : -1;
    }

    public System.IObservable<string> ValueChangedObservable
    {
      get { return m_ValueChangedObservable; }
    }

    public IEnumerable<(string, string)> Items { get { return m_List.AsEnumerable(); } }
    public int SelectedIndex
    {
      get
      {
        return m_SelectedIndex;
      }
      set
      {
        // Setting the current index again is ignored, so no duplicate notification is sent.
        if (!object.Equals(value, m_SelectedIndex))
        {
          m_SelectedIndex = value;
          // Any negative index means no selection and emits an empty string; a non-negative index
          // must be below the item count, since it is used directly on the list.
          if (m_SelectedIndex < 0)
          {
            m_ValueChangedObservable.OnNext(string.Empty);
          }
          else
          {
            m_ValueChangedObservable.OnNext(m_List[m_SelectedIndex].Item2);
          }
        }
      }
    }

    /// <summary>
    /// Emits the same value the setter would for the current index, so a test can simulate a change
    /// notification without moving the selection.
    /// </summary>
    public void FireValueChangedNow()
    {
      if (m_SelectedIndex < 0)
      {
        m_ValueChangedObservable.OnNext(string.Empty);
      }
      else
      {
        m_ValueChangedObservable.OnNext(m_List[m_SelectedIndex].Item2);
      }
    }
  }
}
