/*
 * Wraps a native list of OdDbMText pointers as a .NET IList, sending list operations to CyneNix
 * functions through the handle in swigCPtr and rethrowing any exception those calls leave pending.
 * Ownership of the native list rests on swigCMemOwn. When a MemoryTransaction is current at
 * construction, the wrapper the caller gets does not own the list, and a second, owning wrapper
 * over the same handle is handed to the transaction. Dispose deletes the native list only through
 * an owning wrapper, then zeroes the handle. The nested enumerator walks the list by index and
 * stops once Count differs from the value it saw at creation.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

public class OdDbMTextPtrArray : IDisposable, IEnumerable, IList<Teigha.TD.OdDbMText>, ICollection<Teigha.TD.OdDbMText> {
  private object _locker = new object();
  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdDbMTextPtrArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdDbMTextPtrArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, since Dispose suppresses finalization.
  /// </summary>
  ~OdDbMTextPtrArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clears swigCMemOwn before the native delete and zeroes the handle afterwards. A second call,
  /// or the finalizer after an explicit Dispose, therefore finds a zero handle and does nothing. A
  /// non-owning wrapper only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {    
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_OdDbMTextPtrArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The null check runs after the chained constructor has already allocated the native list. Each
  /// element is cast to OdDbMText in the foreach, so an element of another type throws
  /// InvalidCastException with the earlier elements already added.
  /// </summary>
  public OdDbMTextPtrArray(ICollection c) : this() {
    if(c == null){
      throw new System.ArgumentNullException("c");
    }
    foreach (Teigha.TD.OdDbMText element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// The ownership flag is computed before the body runs. With no current transaction this wrapper
  /// owns the list. Otherwise it does not, and the body registers an owning wrapper on the same
  /// handle with the transaction, which then becomes responsible for the delete.
  /// </summary>
  public OdDbMTextPtrArray() : this(CyneNix.new_OdDbMTextPtrArray__SWIG_0(), (Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null))  {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) trans.AddObject(new OdDbMTextPtrArray(swigCPtr.Handle, true));
    // Checked after registration, so if the native constructor left an exception, the transaction
    // still holds the owning wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the same ownership pattern as the parameterless constructor; a null other reaches the
  /// native constructor as a zero handle.
  /// </summary>
  public OdDbMTextPtrArray(OdDbMTextPtrArray other) : this(CyneNix.new_OdDbMTextPtrArray__SWIG_1(OdDbMTextPtrArray.getCPtr(other)), (Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null))  {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) trans.AddObject(new OdDbMTextPtrArray(swigCPtr.Handle, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// capacity goes straight to the native constructor, with the same ownership pattern as the other
  /// constructors.
  /// </summary>
  public OdDbMTextPtrArray(int capacity) : this(CyneNix.new_OdDbMTextPtrArray__SWIG_2(capacity), (Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null))  {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) trans.AddObject(new OdDbMTextPtrArray(swigCPtr.Handle, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsFixedSize {
    get {
      return false;
    }
  }

  public bool IsReadOnly {
    get {
      return false;
    }
  }

  public Teigha.TD.OdDbMText this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Capacity {
    get {
      return (int)capacity();
    }
    // Rejects values below the current count, so setting the capacity never drops elements. For
    // example, with 5 items, Capacity = 3 throws while Capacity = 10 reserves room for 10.
    // Negative values also throw, because the int and the uint are compared as long.
    set {
      if (value < size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)value);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(Teigha.TD.OdDbMText[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(Teigha.TD.OdDbMText[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Checks every argument before copying anything, so a failing call leaves array untouched. For
  /// example, with Count 4, index 1 and count 3 copy items 1 to 3 into array[arrayIndex] onward,
  /// while index 2 and count 3 throw because 2+3 &gt; 4. Items are fetched through getitemcopy.
  /// </summary>
  public void CopyTo(int index, Teigha.TD.OdDbMText[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new System.ArgumentNullException("array");
    if (index < 0)
      throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new System.ArgumentException("Multi dimensional array.", "array");
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new System.ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  IEnumerator<Teigha.TD.OdDbMText> IEnumerable<Teigha.TD.OdDbMText>.GetEnumerator() {
    return new OdDbMTextPtrArrayEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new OdDbMTextPtrArrayEnumerator(this);
  }

  /// <summary>
  /// Returns the concrete enumerator type, so foreach over this class binds to it directly; the
  /// interface versions above build the same type.
  /// </summary>
  public OdDbMTextPtrArrayEnumerator GetEnumerator() {
    return new OdDbMTextPtrArrayEnumerator(this);
  }

  public void Clear() {
    CyneNix.OdDbMTextPtrArray_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Add(Teigha.TD.OdDbMText x) {
    CyneNix.OdDbMTextPtrArray_Add(swigCPtr, Teigha.TD.OdDbMText.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Backs Count and the Capacity check. Each call crosses into native code, so the enumerator's
  /// per-step Count check costs one native call.
  /// </summary>
  private uint size() {
    uint ret = CyneNix.OdDbMTextPtrArray_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = CyneNix.OdDbMTextPtrArray_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    CyneNix.OdDbMTextPtrArray_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void resize(uint logicalLength) {
    CyneNix.OdDbMTextPtrArray_resize(swigCPtr, logicalLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Inside a transaction, two wrappers are built over p: an owning one that the transaction keeps
  /// and a non-owning one that is returned. Outside a transaction, the returned wrapper owns p.
  /// </summary>
  private Teigha.TD.OdDbMText getitemcopy(int index) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    Teigha.TD.OdDbMText ret;
    IntPtr p = CyneNix.OdDbMTextPtrArray_getitemcopy(swigCPtr, index);
    if (trans != null) {
      trans.AddObject((Teigha.TD.OdDbMText)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbMText), p, true));
      ret = (Teigha.TD.OdDbMText)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbMText), p, false);
    } else {
      ret = (Teigha.TD.OdDbMText)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbMText), p, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Backs the indexer getter and so the enumerator. It follows the same two-wrapper ownership
  /// pattern as getitemcopy and differs only in the native function it calls.
  /// </summary>
  private Teigha.TD.OdDbMText getitem(int index) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    Teigha.TD.OdDbMText ret;
    IntPtr p = CyneNix.OdDbMTextPtrArray_getitem(swigCPtr, index);
    if (trans != null) {
      trans.AddObject((Teigha.TD.OdDbMText)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbMText), p, true));
      ret = (Teigha.TD.OdDbMText)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbMText), p, false);
    } else {
      ret = (Teigha.TD.OdDbMText)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbMText), p, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Backs the indexer setter; a null val is passed as a zero handle through getCPtr.
  /// </summary>
  private void setitem(int index, Teigha.TD.OdDbMText val) {
    CyneNix.OdDbMTextPtrArray_setitem(swigCPtr, index, Teigha.TD.OdDbMText.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// values is passed by handle, so a null argument reaches native code as a zero pointer.
  /// </summary>
  public void AddRange(OdDbMTextPtrArray values) {
    CyneNix.OdDbMTextPtrArray_AddRange(swigCPtr, OdDbMTextPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbMTextPtrArray GetRange(int index, int count) {
    IntPtr cPtr = CyneNix.OdDbMTextPtrArray_GetRange(swigCPtr, index, count);
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    OdDbMTextPtrArray ret;
    // Inside a transaction an owning wrapper goes to the transaction and the caller gets a
    // non-owning one; with no transaction the returned wrapper owns the native list.
    ret = (cPtr == IntPtr.Zero) ? null : new OdDbMTextPtrArray(cPtr, trans == null);
    if (ret != null && trans != null) trans.AddObject(new OdDbMTextPtrArray(cPtr, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, Teigha.TD.OdDbMText x) {
    CyneNix.OdDbMTextPtrArray_Insert(swigCPtr, index, Teigha.TD.OdDbMText.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, OdDbMTextPtrArray values) {
    CyneNix.OdDbMTextPtrArray_InsertRange(swigCPtr, index, OdDbMTextPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    CyneNix.OdDbMTextPtrArray_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    CyneNix.OdDbMTextPtrArray_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike GetRange and the constructors, the returned wrapper always owns the native list, even
  /// when a transaction is current, and nothing is registered with the transaction.
  /// </summary>
  public static OdDbMTextPtrArray Repeat(Teigha.TD.OdDbMText value, int count) {
    IntPtr cPtr = CyneNix.OdDbMTextPtrArray_Repeat(Teigha.TD.OdDbMText.getCPtr(value), count);
    OdDbMTextPtrArray ret;
    ret = (cPtr == IntPtr.Zero) ? null : new OdDbMTextPtrArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    CyneNix.OdDbMTextPtrArray_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    CyneNix.OdDbMTextPtrArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, OdDbMTextPtrArray values) {
    CyneNix.OdDbMTextPtrArray_SetRange(swigCPtr, index, OdDbMTextPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The search runs in native code against the handle of value; a null value is passed as a zero
  /// handle.
  /// </summary>
  public bool Contains(Teigha.TD.OdDbMText value) {
    bool ret = CyneNix.OdDbMTextPtrArray_Contains(swigCPtr, Teigha.TD.OdDbMText.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(Teigha.TD.OdDbMText value) {
    int ret = CyneNix.OdDbMTextPtrArray_IndexOf(swigCPtr, Teigha.TD.OdDbMText.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(Teigha.TD.OdDbMText value) {
    int ret = CyneNix.OdDbMTextPtrArray_LastIndexOf(swigCPtr, Teigha.TD.OdDbMText.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(Teigha.TD.OdDbMText value) {
    bool ret = CyneNix.OdDbMTextPtrArray_Remove(swigCPtr, Teigha.TD.OdDbMText.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Zero after Dispose. Every native call passes it, so methods called on a disposed wrapper send
  /// a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  [EditorBrowsable(EditorBrowsableState.Never)]
  protected bool swigCMemOwn;

  /// <summary>
  /// Records the count at creation and treats any later change in Count as a modification of the
  /// collection.
  /// </summary>
  public class OdDbMTextPtrArrayEnumerator : IEnumerator, System.IDisposable, IEnumerator<Teigha.TD.OdDbMText> {
    public OdDbMTextPtrArrayEnumerator(OdDbMTextPtrArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      // Recorded once here and never refreshed, not even by Reset.
      currentSize = collectionRef.Count;
    }
    
    public Teigha.TD.OdDbMText Current {
      get {
        // Tested in this order, so before the first MoveNext the error is "Enumeration not
        // started" even for an empty list.
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        // currentObject is nulled when MoveNext fails because the size changed, so Current then
        // reports the modification.
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (Teigha.TD.OdDbMText)currentObject;
      }
    }
    
    object IEnumerator.Current { 
      get 
      { 
        return Current; 
      } 
    }
    
    /// <summary>
    /// Detects only changes that alter the count: replacing an item through the indexer keeps the
    /// size equal, and enumeration goes on. Each step fetches through the indexer, so inside a
    /// transaction every step registers another owning wrapper. For example, with 3 items, the
    /// first three calls return true and the fourth returns false.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }
    
    /// <summary>
    /// The position is reset before the count is checked, so the enumerator is back at the start
    /// even when this throws. Because currentSize is not refreshed, Reset keeps throwing after any
    /// size change.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Resets only the position; the collection and its native list are left alone.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
    
    private OdDbMTextPtrArray collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;
  }
}

}
