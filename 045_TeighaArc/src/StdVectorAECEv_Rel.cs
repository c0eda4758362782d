/*
 * Exposes a native vector of Rel values as a managed list. Counts, indexing, ranges, insertion and
 * removal all forward to CyneNix calls on swigCPtr. Managed argument checks appear only in CopyTo,
 * the Capacity setter and the enumerable constructors. Reading through the indexer yields a Rel
 * that does not own its element, whereas CopyTo and ToArray build owning copies. The nested
 * enumerator snapshots Count when created and stops once the count changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Teigha.Arc {

public class StdVectorAECEv_Rel : IDisposable, IEnumerable, IEnumerable<Rel> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public StdVectorAECEv_Rel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(StdVectorAECEv_Rel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StdVectorAECEv_Rel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_StdVectorAECEv_Rel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty native vector via this(), then adds in enumeration order; the foreach
  /// casts each item to Rel, so a non-Rel element throws InvalidCastException partway through.
  /// </summary>
  public StdVectorAECEv_Rel(System.Collections.IEnumerable c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Rel element in c) {
      this.Add(element);
    }
  }

  public StdVectorAECEv_Rel(System.Collections.Generic.IEnumerable<Rel> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Rel element in c) {
      this.Add(element);
    }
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
  /// get returns a non-owning wrapper from getitem; set passes the value's handle to the native
  /// setitem.
  /// </summary>
  public Rel this[int index]  {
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
      // Rejects shrinking below the element count; with 5 elements, setting 3 throws, while
      // setting 10 calls reserve(10).
      if (value < size())
       throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  public int Count {
    get {
      // The native count is a uint narrowed to int.
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(Rel[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(Rel[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All checks run before anything is copied, so a failing call leaves the array untouched. With
  /// Count 4, index 1 and count 3 copy elements 1 to 3 into array[arrayIndex..arrayIndex+2]; index
  /// 2 with count 3 throws, since 2+3 &gt; 4.
  /// </summary>
  public void CopyTo(int index, Rel[] array, int arrayIndex, int count)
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
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Each slot receives an owning wrapper from getitemcopy, which the caller is responsible for
    // disposing.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  public Rel[] ToArray() {
    // Sized from Count before copying; an empty vector yields an empty array.
    Rel[] array = new Rel[this.Count];
    this.CopyTo(array);
    return array;
  }

  IEnumerator<Rel> IEnumerable<Rel>.GetEnumerator() {
    return new StdVectorAECEv_RelEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new StdVectorAECEv_RelEnumerator(this);
  }

  /// <summary>
  /// All three GetEnumerator forms return the nested enumerator; this public typed one is what
  /// foreach binds to directly.
  /// </summary>
  public StdVectorAECEv_RelEnumerator GetEnumerator() {
    return new StdVectorAECEv_RelEnumerator(this);
  }

  public void Clear() {
    CyneNix.StdVectorAECEv_Rel_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// x is passed by handle; a null x reaches native code as a zero pointer.
  /// </summary>
  public void Add(Rel x) {
    CyneNix.StdVectorAECEv_Rel_Add(swigCPtr, Rel.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// size, capacity and reserve stay private; callers use Count and Capacity, which convert between
  /// uint and int.
  /// </summary>
  private uint size() {
    uint ret = CyneNix.StdVectorAECEv_Rel_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = CyneNix.StdVectorAECEv_Rel_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    CyneNix.StdVectorAECEv_Rel_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public StdVectorAECEv_Rel() : this(CyneNix.new_StdVectorAECEv_Rel__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public StdVectorAECEv_Rel(StdVectorAECEv_Rel other) : this(CyneNix.new_StdVectorAECEv_Rel__SWIG_1(StdVectorAECEv_Rel.getCPtr(other)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public StdVectorAECEv_Rel(int capacity) : this(CyneNix.new_StdVectorAECEv_Rel__SWIG_2(capacity), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  private Rel getitemcopy(int index) {
    // Owning wrapper: disposing it deletes the native object this call returned.
    Rel ret = new Rel(CyneNix.StdVectorAECEv_Rel_getitemcopy(swigCPtr, index), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private Rel getitem(int index) {
    // Non-owning wrapper: disposing it never deletes the element held by the vector.
    Rel ret = new Rel(CyneNix.StdVectorAECEv_Rel_getitem(swigCPtr, index), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, Rel val) {
    CyneNix.StdVectorAECEv_Rel_setitem(swigCPtr, index, Rel.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void AddRange(StdVectorAECEv_Rel values) {
    CyneNix.StdVectorAECEv_Rel_AddRange(swigCPtr, StdVectorAECEv_Rel.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public StdVectorAECEv_Rel GetRange(int index, int count) {
    IntPtr cPtr = CyneNix.StdVectorAECEv_Rel_GetRange(swigCPtr, index, count);
    // A zero pointer from native code becomes null; otherwise the caller owns the new vector.
    StdVectorAECEv_Rel ret = (cPtr == IntPtr.Zero) ? null : new StdVectorAECEv_Rel(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, Rel x) {
    CyneNix.StdVectorAECEv_Rel_Insert(swigCPtr, index, Rel.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, StdVectorAECEv_Rel values) {
    CyneNix.StdVectorAECEv_Rel_InsertRange(swigCPtr, index, StdVectorAECEv_Rel.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    CyneNix.StdVectorAECEv_Rel_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    CyneNix.StdVectorAECEv_Rel_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static StdVectorAECEv_Rel Repeat(Rel value, int count) {
    IntPtr cPtr = CyneNix.StdVectorAECEv_Rel_Repeat(Rel.getCPtr(value), count);
    // Same null-or-owned rule as GetRange.
    StdVectorAECEv_Rel ret = (cPtr == IntPtr.Zero) ? null : new StdVectorAECEv_Rel(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    CyneNix.StdVectorAECEv_Rel_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    CyneNix.StdVectorAECEv_Rel_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, StdVectorAECEv_Rel values) {
    CyneNix.StdVectorAECEv_Rel_SetRange(swigCPtr, index, StdVectorAECEv_Rel.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Detects modification only by a change in Count, so replacing an element through the indexer
  /// does not stop enumeration.
  /// </summary>
  public class StdVectorAECEv_RelEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<Rel>, IDisposable
  {
    private StdVectorAECEv_Rel collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public StdVectorAECEv_RelEnumerator(StdVectorAECEv_Rel collection) {
      collectionRef = collection;
      // -1 marks the position before the first element; currentSize is the Count snapshot used to
      // detect modification.
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    public Rel Current {
      get {
	// Throws before the first MoveNext; after a successful MoveNext it returns the element that
	// MoveNext fetched.
	if (currentIndex == -1)
	  throw new InvalidOperationException("Enumeration not started.");
	if (currentIndex > currentSize - 1)
	  throw new InvalidOperationException("Enumeration finished.");
	if (currentObject == null)
	  throw new InvalidOperationException("Collection modified.");
	return (Rel)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
	return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Advances only while the next index is in range and Count still equals the snapshot; with a
      // snapshot of 3 and a Count of 4, it returns false even at the first element.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
	currentIndex++;
	// Fetched through the indexer, so Current is a non-owning wrapper.
	currentObject = collectionRef[currentIndex];
      } else {
	currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// Position is cleared before the check, so even when Reset throws, the enumerator is left at
    /// the start and keeps its old snapshot.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
	throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only clears the position; the collection and its native vector are left alone.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

}

}
