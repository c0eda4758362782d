/*
 * Presents a native array of booleans as an IList<bool>. Each list operation goes to a CyneNix
 * native function, and any pending native exception is rethrown afterward. When a
 * MemoryTransaction is active, a constructed wrapper does not own its array, and a second wrapper
 * that owns the same pointer is registered with the transaction. With no transaction, the wrapper
 * owns the array and Dispose deletes it. The nested enumerator records the count at its start and
 * stops when the size later differs. The indexer and CopyTo read elements one at a time through
 * private native getters.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;
using global::System.Collections;
using global::System.Collections.Generic;

using Teigha.Core;

public class BoolArray : IDisposable, IEnumerable, IList<bool> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument. Dispose clears it before deleting, so the native array is
  /// freed once at most.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public BoolArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(BoolArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BoolArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_BoolArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

/// <summary>
/// Chains to the default constructor first, so the native array is already allocated before a null
/// argument throws. Elements are added one by one in enumeration order. A non-bool element makes
/// the foreach cast throw InvalidCastException.
/// </summary>
public BoolArray(ICollection c) : this() {
	if (c == null)
		throw new ArgumentNullException("c");
	foreach (bool element in c) {
	  this.Add(element);
	}
}

  /// <summary>
  /// The ownership argument is computed before the body runs. It is true only when no transaction
  /// is active.
  /// </summary>
  public BoolArray() : this(CyneNix.new_BoolArray__SWIG_0(), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
	MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
	// The transaction gets its own owning wrapper over the same handle, while this instance stays
	// non-owning.
	if (mt != null) { mt.AddObject(new BoolArray(swigCPtr.Handle, true)); };
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies from other natively and uses the same ownership split as the default constructor.
  /// </summary>
  public BoolArray(BoolArray other) : this(CyneNix.new_BoolArray__SWIG_1(BoolArray.getCPtr(other)), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
	MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
	if (mt != null) { mt.AddObject(new BoolArray(swigCPtr.Handle, true)); };
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The requested capacity is passed to the native constructor unchanged.
  /// </summary>
  public BoolArray(int capacity) : this(CyneNix.new_BoolArray__SWIG_2(capacity), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
	MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
	if (mt != null) { mt.AddObject(new BoolArray(swigCPtr.Handle, true)); };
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

  /// <summary>
  /// Both accessors go straight to native getitem and setitem, with no managed bounds check.
  /// </summary>
  public bool this[int index]  {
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
    // Because the int value is compared with a uint size, a negative value always throws. For
    // example, with Count 5, setting 3 throws, while setting 10 calls reserve(10).
    set {
      if (value < size())
      	throw new System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }  
  }

  public int Count {
    get {
      // The native unsigned size is cast to int.
      return (int)size();
	} 
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(bool[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(bool[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates everything before copying anything. For example, with Count 4, index 2 and count 3,
  /// the sum 5 exceeds 4 and throws. A 3-element target with arrayIndex 1 and count 3 also throws,
  /// since 4 exceeds 3.
  /// </summary>
  public void CopyTo(int index, bool[] array, int arrayIndex, int count)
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
    // Each element is fetched through getitemcopy, one native call per element, and written with
    // SetValue.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  IEnumerator<bool> System.Collections.Generic.IEnumerable<bool>.GetEnumerator() {
    return new BoolArrayEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new BoolArrayEnumerator(this);
  }

  /// <summary>
  /// A foreach over a BoolArray binds to this public overload. The two explicit interface versions
  /// return the same enumerator type.
  /// </summary>
  public BoolArrayEnumerator GetEnumerator() {
    return new BoolArrayEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public class BoolArrayEnumerator : IEnumerator, IEnumerator<bool>
  {
    private BoolArray collectionRef;
    /// <summary>
    /// A value of -1 means MoveNext has not yet succeeded since construction or Reset.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the boxed value read by the last successful MoveNext. A null here means there is no
    /// valid element to return.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// The count recorded at construction. MoveNext and Reset compare against it to detect size
    /// changes.
    /// </summary>
    private int currentSize;

    public BoolArrayEnumerator(BoolArray collection) 
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public bool Current
    {
      get
      {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (bool)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current
    {
      get
      {
        return Current;
      }
    }

    public bool MoveNext()
    {
      int size = collectionRef.Count;
      // Both conditions must hold. For example, an enumerator started at 3 elements stops after an
      // Add makes 4, even though the next index is still in range.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay)
      {
        currentIndex++;
        // Reads through the indexer at each step, so changes to element values are seen rather
        // than detected.
        currentObject = collectionRef[currentIndex];
      }
      else
        currentObject = null;
      return moveOkay;
    }

    public void Reset()
    {
      // Rewinds before checking the size, so the position is back at the start even when Reset
      // throws.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize)
      {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }
    
    public void Dispose()
    {
      // Only resets the position. The collection itself is left untouched.
      currentIndex = -1;
      currentObject = null;
    }
  }

  public void Clear() {
    CyneNix.BoolArray_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Add(bool x) {
    CyneNix.BoolArray_Add(swigCPtr, x);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Backs both Count and the Capacity setter's lower bound.
  /// </summary>
  private uint size() {
    uint ret = CyneNix.BoolArray_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = CyneNix.BoolArray_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    CyneNix.BoolArray_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void resize(uint logicalLength) {
    CyneNix.BoolArray_resize(swigCPtr, logicalLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  private bool getitemcopy(int index) {
    bool ret = CyneNix.BoolArray_getitemcopy(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private bool getitem(int index) {
    bool ret = CyneNix.BoolArray_getitem(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, bool val) {
    CyneNix.BoolArray_setitem(swigCPtr, index, val);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends the contents of a native OdBoolValuesArray passed by pointer.
  /// </summary>
  public void AddRange(Teigha.Core.OdBoolValuesArray values) {
    CyneNix.BoolArray_AddRange(swigCPtr, Teigha.Core.OdBoolValuesArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned range is a new native array owned by the caller. Dispose frees it.
  /// </summary>
  public Teigha.Core.OdBoolValuesArray GetRange(int index, int count) {
    IntPtr cPtr = CyneNix.BoolArray_GetRange(swigCPtr, index, count);
    // A zero native pointer gives null. Otherwise the caller's wrapper owns the new array.
    Teigha.Core.OdBoolValuesArray ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdBoolValuesArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, bool x) {
    CyneNix.BoolArray_Insert(swigCPtr, index, x);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, Teigha.Core.OdBoolValuesArray values) {
    CyneNix.BoolArray_InsertRange(swigCPtr, index, Teigha.Core.OdBoolValuesArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    CyneNix.BoolArray_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    CyneNix.BoolArray_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is owned by the caller, like GetRange. Dispose frees it.
  /// </summary>
  public static Teigha.Core.OdBoolValuesArray Repeat(bool value, int count) {
    // Static, so it needs no BoolArray instance. A zero native pointer gives null.
    IntPtr cPtr = CyneNix.BoolArray_Repeat(value, count);
    Teigha.Core.OdBoolValuesArray ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdBoolValuesArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    CyneNix.BoolArray_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    CyneNix.BoolArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overwrites elements starting at index with the given native values.
  /// </summary>
  public void SetRange(int index, Teigha.Core.OdBoolValuesArray values) {
    CyneNix.BoolArray_SetRange(swigCPtr, index, Teigha.Core.OdBoolValuesArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool Contains(bool value) {
    bool ret = CyneNix.BoolArray_Contains(swigCPtr, value);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(bool value) {
    int ret = CyneNix.BoolArray_IndexOf(swigCPtr, value);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(bool value) {
    int ret = CyneNix.BoolArray_LastIndexOf(swigCPtr, value);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native result, which tells the caller whether a matching element was removed.
  /// </summary>
  public bool Remove(bool value) {
    bool ret = CyneNix.BoolArray_Remove(swigCPtr, value);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
