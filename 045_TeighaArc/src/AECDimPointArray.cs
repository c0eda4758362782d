/*
 * Wraps a native array of AECDimPoint values behind the .NET list and collection interfaces,
 * holding a HandleRef to the native array and passing its storage operations to CyneNix entry
 * points. After each native call, any exception CyneNix has left pending is retrieved and thrown,
 * so native failures surface as .NET exceptions at the call site. Whether the wrapper deletes the
 * native array depends on the current MemoryTransaction at construction: with none active the
 * wrapper owns it, otherwise a second, owning wrapper is handed to the transaction. The nested
 * enumerator reads elements through the indexer and stops once the element count changes during
 * iteration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
/// <summary>
/// Reads through the indexer return wrappers that do not own native memory, while CopyTo fills the
/// target with owning wrappers; Add, Insert and the indexer setter pass only the element's native
/// pointer.
/// </summary>
public class AECDimPointArray : IDisposable, IEnumerable, IList<AECDimPoint>, ICollection<AECDimPoint> {
  /// <summary>
  /// Native array pointer; once Dispose zeroes it, getCPtr returns a zero handle for this instance.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing this wrapper must delete the native array; cleared before the delete, so a
  /// repeated Dispose cannot free the array twice.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDimPointArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimPointArray obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // wrapper throwing a .NET exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDimPointArray() {
    // Finalizer path: releases the native array only if it is still owned and has not already been
    // disposed.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After explicit disposal the finalizer has nothing left to release, so it is suppressed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking the instance serializes concurrent Dispose calls on it.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimPointArray(swigCPtr);
        }
        // The handle is zeroed even when it was not owned, so any later call passes a null
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public AECDimPointArray(System.Collections.ICollection c) : this() {
    // Starts from an empty native array, then appends each element in order; the foreach cast
    // throws InvalidCastException for any element that is not an AECDimPoint.
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (AECDimPoint element in c) {
      this.Add(element);
    }
  }

/// <summary>
/// The ownership argument is true only when no MemoryTransaction is current; with one active, this
/// wrapper does not own the array, and an owning wrapper over the same pointer is registered with
/// the transaction, which then controls deletion.
/// </summary>
public AECDimPointArray() : this(CyneNix.new_AECDimPointArray__SWIG_0(), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null) mt.AddObject(new AECDimPointArray(swigCPtr.Handle, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: the native side builds a new array from other, and a null other arrives
  /// there as a zero handle. Ownership follows the same transaction rule as the parameterless
  /// constructor.
  /// </summary>
  public AECDimPointArray(AECDimPointArray other) : this(CyneNix.new_AECDimPointArray__SWIG_1(getCPtr(other)), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null) mt.AddObject(new AECDimPointArray(swigCPtr.Handle, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an empty array with room reserved for capacity elements, with the same
  /// transaction-based ownership.
  /// </summary>
  public AECDimPointArray(int capacity) : this(CyneNix.new_AECDimPointArray__SWIG_2(capacity), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null) mt.AddObject(new AECDimPointArray(swigCPtr.Handle, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// IsFixedSize and IsReadOnly are always false, because the array grows and shrinks through Add,
  /// Insert and the Remove methods.
  /// </summary>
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

  /// <summary>
  /// The getter returns a non-owning wrapper over the element inside the native array, unlike
  /// CopyTo, which takes owning wrappers from getitemcopy.
  /// </summary>
  public AECDimPoint this[int index]  {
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
    set {
      // Shrinking below the element count is rejected. With Count 5, setting Capacity to 3 throws,
      // while setting it to 10 reserves 10. Any negative value is also below the count, so the
      // uint cast never receives one.
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)value);
    }
  }

  public int Count {
    get {
      return (int)size();
    } 
  }

  /// <summary>
  /// Always false; the wrapper adds no synchronization of its own.
  /// </summary>
  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(AECDimPoint[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(AECDimPoint[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  public void CopyTo(int index, AECDimPoint[] array, int arrayIndex, int count)
  {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new ArgumentOutOfRangeException("count", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");
    // Both ranges must fit before anything is written. Copying count 3 from index 2 of a 4-element
    // array gives 5 > 4, so it throws.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Each slot receives an owning wrapper from getitemcopy, not the non-owning one the indexer
    // returns.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  IEnumerator<AECDimPoint> System.Collections.Generic.IEnumerable<AECDimPoint>.GetEnumerator() {
    return new AECDimPointArrayEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new AECDimPointArrayEnumerator(this);
  }

  /// <summary>
  /// The strongly typed public GetEnumerator lets foreach use AECDimPointArrayEnumerator directly,
  /// and both interface versions return the same type.
  /// </summary>
  public AECDimPointArrayEnumerator GetEnumerator() {
    return new AECDimPointArrayEnumerator(this);
  }

  public class AECDimPointArrayEnumerator : IEnumerator, System.Collections.Generic.IEnumerator<AECDimPoint>
  {
    private AECDimPointArray collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// The count captured at construction; MoveNext and Reset compare against it to detect a change
    /// in size.
    /// </summary>
    private int currentSize;

    public AECDimPointArrayEnumerator(AECDimPointArray collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public AECDimPoint Current
    {
      get
      {
        // Current throws before the first MoveNext. Through the null check, it also throws after
        // any MoveNext that returned false, since that call clears currentObject.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (AECDimPoint)currentObject;
      }
    }

    // IEnumerable
    object IEnumerator.Current
    {
      get
      {
        return Current;
      }
    }

    // IEnumerator
    public bool MoveNext()
    {
      int size = collectionRef.Count;
      // Advances only while a next index exists and the count still equals the snapshot. For
      // example, with a snapshot of 3, an Add that makes Count 4 causes MoveNext to return false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay)
      {
        currentIndex++;
        // Goes through the indexer, so Current is a non-owning wrapper.
        currentObject = collectionRef[currentIndex];
        return true;
      }
      else
      {
        currentObject = null;
        return false;
      }
    }

    public void Reset()
    {
      currentIndex = -1;
      currentObject = null;
      // State is cleared before the check, so after a count change the enumerator is both reset
      // and throws.
      if (collectionRef.Count != currentSize)
      {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public void Clear() {
    CyneNix.AECDimPointArray_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Add(AECDimPoint x) {
    CyneNix.AECDimPointArray_Add(swigCPtr, AECDimPoint.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// size, capacity and reserve are private, and Count and Capacity expose them as int.
  /// </summary>
  private uint size() {
    uint ret = CyneNix.AECDimPointArray_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = CyneNix.AECDimPointArray_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    CyneNix.AECDimPointArray_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the logical length directly through the native call, with no range check in this wrapper.
  /// </summary>
  public void resize(uint logicalLength) {
    CyneNix.AECDimPointArray_resize(swigCPtr, logicalLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  private AECDimPoint getitemcopy(int index) {
    AECDimPoint ret = new AECDimPoint(CyneNix.AECDimPointArray_getitemcopy(swigCPtr, index), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private AECDimPoint getitem(int index) {
    AECDimPoint ret = new AECDimPoint(CyneNix.AECDimPointArray_getitem(swigCPtr, index), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, AECDimPoint val) {
    CyneNix.AECDimPointArray_setitem(swigCPtr, index, AECDimPoint.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddRange(AECDimPointArray values) {
    CyneNix.AECDimPointArray_AddRange(swigCPtr, AECDimPointArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wrapped with ownership, like Repeat, whose new array is owned by the returned wrapper.
  /// </summary>
  public AECDimPointArray GetRange(int index, int count) {
    IntPtr cPtr = CyneNix.AECDimPointArray_GetRange(swigCPtr, index, count);
    // A zero native pointer yields null instead of a wrapper.
    AECDimPointArray ret = (cPtr == IntPtr.Zero) ? null : new AECDimPointArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, AECDimPoint x) {
    CyneNix.AECDimPointArray_Insert(swigCPtr, index, AECDimPoint.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, AECDimPointArray values) {
    CyneNix.AECDimPointArray_InsertRange(swigCPtr, index, AECDimPointArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    CyneNix.AECDimPointArray_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    CyneNix.AECDimPointArray_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native array holding count entries of value. The returned wrapper owns it whether
  /// or not a MemoryTransaction is current.
  /// </summary>
  public static AECDimPointArray Repeat(AECDimPoint value, int count) {
    IntPtr cPtr = CyneNix.AECDimPointArray_Repeat(AECDimPoint.getCPtr(value), count);
    AECDimPointArray ret = (cPtr == IntPtr.Zero) ? null : new AECDimPointArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    CyneNix.AECDimPointArray_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    CyneNix.AECDimPointArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, AECDimPointArray values) {
    CyneNix.AECDimPointArray_SetRange(swigCPtr, index, AECDimPointArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass only the value's native pointer, so the native
  /// side decides how elements are compared.
  /// </summary>
  public bool Contains(AECDimPoint value) {
    bool ret = CyneNix.AECDimPointArray_Contains(swigCPtr, AECDimPoint.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(AECDimPoint value) {
    int ret = CyneNix.AECDimPointArray_IndexOf(swigCPtr, AECDimPoint.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(AECDimPoint value) {
    int ret = CyneNix.AECDimPointArray_LastIndexOf(swigCPtr, AECDimPoint.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(AECDimPoint value) {
    bool ret = CyneNix.AECDimPointArray_Remove(swigCPtr, AECDimPoint.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
