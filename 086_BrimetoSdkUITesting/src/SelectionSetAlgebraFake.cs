using System;
using System.Collections;
using System.Collections.Generic;

using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Core;

namespace Brimeto.Sdk.UI.Testing
{
  public class SelectionSetAlgebraFake : ISelectionSetAlgebra
  {
    /// <summary>
    /// The iterator stops at once, so a foreach over this set runs zero times.
    /// </summary>
    public IEnumerator GetEnumerator()
    {
      yield break;
    }

    public void CopyTo(Array array, int index)
    {
    }

    public int Count { get; }
    public object SyncRoot { get; }
    public bool IsSynchronized { get; }
    public bool Contains(uint serial)
    {
      return false;
    }

    public void CopyTo(ISnapIn[] array, int index)
    {
    }

    public void SendChangedNotification()
    {
    }

    public bool Empty { get; }
    /// <summary>
    /// Because ICollection is also IEnumerable, the cast only selects the public overload; the
    /// notify flag becomes its sendChangedEvent argument.
    /// </summary>
    void ISelectionSetAlgebra.Set(ICollection serialNumbers, bool notify) => Set((IEnumerable)serialNumbers, notify);
    void ISelectionSetAlgebra.Difference(ICollection serialNumbers) => Difference((IEnumerable)serialNumbers);
    void ISelectionSetAlgebra.Difference(ICollection serialNumbers, bool notify) => Difference((IEnumerable)serialNumbers, notify);
    void ISelectionSetAlgebra.Not(ICollection serialNumbers, bool notify) => Not((IEnumerable)serialNumbers, notify);

    /// <summary>
    /// Add, Remove and Clear leave nothing to observe, so a later Contains still returns false.
    /// </summary>
    public void Add(uint serial)
    {
    }

    public void Remove(uint serial)
    {
    }

    public void Clear()
    {
    }

    public bool Union(uint serial)
    {
      return false;
    }

    /// <summary>
    /// The algebra operations return new empty arrays and send no change notification, whatever the
    /// flag says.
    /// </summary>
    public uint[] Union(IEnumerable serialNumberCollection, bool sendChangedEvent = true)
    {
      return new uint[] { };
    }

    public bool Difference(uint serial)
    {
      return false;
    }

    public uint[] Difference(IEnumerable serialNumberCollection, bool sendChangedEvent = true)
    {
      return new uint[] { };
    }

    public uint[] Not(IEnumerable serialNumberCollection, bool sendChangedEvent = true)
    {
      return new uint[] { };
    }

    public void Set(IEnumerable serialNumberCollection, bool sendChangedEvent = true)
    {
    }
  }
}
