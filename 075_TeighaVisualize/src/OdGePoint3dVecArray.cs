/*
 * Wraps a native array of OdGePoint3d values behind a list-like .NET surface, keeping only a
 * handle and an ownership flag on the managed side. Every read, write, size query, insert and
 * remove goes to a TV_GlobalsPINVOKE entry point, and after each call a pending native exception
 * is rethrown as a managed one at the call site. Dispose, or the finalizer, deletes the native
 * array only when this wrapper owns it. Enumeration uses a nested enumerator that records Count at
 * creation and stops once the live count differs.
 */
namespace Teigha.Visualize {

using Teigha.Core;
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class OdGePoint3dVecArray : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IEnumerable< Teigha.Core.OdGePoint3d >
 {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdGePoint3dVecArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdGePoint3dVecArray obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
    // the call throwing here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdGePoint3dVecArray() {
    Dispose();
  }

  public virtual void Dispose() {
    // The ownership and handle test is repeated inside the lock so that two threads disposing at
    // once delete the native array only once.
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdGePoint3dVecArray(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is cleared for owning and non-owning wrappers alike, which turns a second
      // Dispose into a no-op.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Starts from the empty owned array made by the default constructor and appends each element
  /// with Add; a null collection throws, and an element that is not an OdGePoint3d fails the
  /// foreach cast.
  /// </summary>
  public OdGePoint3dVecArray(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new System.ArgumentNullException("c");
    foreach (OdGePoint3d element in c) {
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
  /// The getter returns a wrapper made with ownership false, so disposing it does not free native
  /// memory; the setter passes the value's handle to the native side.
  /// </summary>
  public OdGePoint3d this[int index]  {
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
    // A value below the current count throws; with Count 5, setting 3 throws and setting 10 calls
    // reserve(10). A negative value also throws, since the int and uint comparison is done in
    // long.
    set {
      if (value < size())
        throw new System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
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

  public void CopyTo(OdGePoint3d[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(OdGePoint3d[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validation runs before any element is touched, so a rejected call copies nothing. With Count
  /// 4, index 1 and count 3 pass because 1+3 equals 4, while count 4 gives 5 and throws. Each slot
  /// receives an owning copy from getitemcopy, not a view into this array.
  /// </summary>
  public void CopyTo(int index, OdGePoint3d[] array, int arrayIndex, int count)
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

  #region IEnumerable<OdGePoint3d> Members
  System.Collections.Generic.IEnumerator<OdGePoint3d> System.Collections.Generic.IEnumerable<OdGePoint3d>.GetEnumerator() {
    return new OdGePoint3dVecArrayEnumerator(this);
  }
  #endregion

  #region IEnumerable Members

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new OdGePoint3dVecArrayEnumerator(this);
  }

  #endregion

  /// <summary>
  /// All three GetEnumerator forms return a new enumerator over this array; this public one returns
  /// the concrete type.
  /// </summary>
  public OdGePoint3dVecArrayEnumerator GetEnumerator() {
    return new OdGePoint3dVecArrayEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class OdGePoint3dVecArrayEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<OdGePoint3d>
  {
    /// <summary>
    /// The array being walked; the enumerator does not dispose it.
    /// </summary>
    private OdGePoint3dVecArray collectionRef;
    private int currentIndex;
    /// <summary>
    /// Null here means there is no valid current element, either before the first move or after a
    /// move that failed.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count recorded at construction; MoveNext and Reset compare the live count against it to
    /// notice size changes.
    /// </summary>
    private int currentSize;

    public OdGePoint3dVecArrayEnumerator(OdGePoint3dVecArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public OdGePoint3d Current  {
      // The checks run in order: not started, past the end, then no current element. Any MoveNext
      // that returns false leaves currentIndex unchanged and clears currentObject, so Current then
      // throws the third exception.
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (OdGePoint3d)currentObject;
      }
    } 

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    } 

    public bool MoveNext() {
      // Moves only while the next index is below the live count and that count still equals the
      // recorded one. With 3 recorded, removing an element mid-loop makes the count 2, so the move
      // fails even if index+1 is below 2.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Reads through the indexer, so the held element is a non-owning wrapper.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    } 

    public void Reset() {
      // Position is cleared before the count check, so the enumerator is back at the start even
      // when Reset throws.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        // Only clears position; the collection and its native memory are untouched.
        currentIndex = -1;
        currentObject = null;
    }
  }

  /// <summary>
  /// Creates an empty native array that this wrapper owns.
  /// </summary>
  public OdGePoint3dVecArray() : this(TV_GlobalsPINVOKE.new_OdGePoint3dVecArray__SWIG_0(), true) {
  if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Builds an owned native array from a vector; a null vector is passed as a zero handle.
  /// </summary>
  public OdGePoint3dVecArray(StdVectorOdGePoint3d other) : this(TV_GlobalsPINVOKE.new_OdGePoint3dVecArray__SWIG_1(StdVectorOdGePoint3d.getCPtr(other)), true) {
  if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
}

  public OdGePoint3dVecArray(int capacity) : this(TV_GlobalsPINVOKE.new_OdGePoint3dVecArray__SWIG_2(capacity), true) {
  if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
}

  /// <summary>
  /// Backs Count and the Capacity setter's lower bound.
  /// </summary>
  private uint size() {
    uint ret = TV_GlobalsPINVOKE.OdGePoint3dVecArray_size(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = TV_GlobalsPINVOKE.OdGePoint3dVecArray_capacity(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_reserve(swigCPtr, n);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_Clear(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(OdGePoint3d x) {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_Add(swigCPtr, OdGePoint3d.getCPtr(x));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  private OdGePoint3d getitemcopy(int index) {
    // Ownership true makes the result an independent owning copy, which CopyTo relies on.
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdGePoint3dVecArray_getitemcopy(swigCPtr, index), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private OdGePoint3d getitem(int index) {
    // Ownership false gives a wrapper that never frees the native element.
    OdGePoint3d ret = new OdGePoint3d(TV_GlobalsPINVOKE.OdGePoint3dVecArray_getitem(swigCPtr, index), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, OdGePoint3d val) {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_setitem(swigCPtr, index, OdGePoint3d.getCPtr(val));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Here and in the range methods below, index and count are passed unchecked; any error surfaces
  /// only through the pending exception check.
  /// </summary>
  public void AddRange(StdVectorOdGePoint3d values) {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_AddRange(swigCPtr, StdVectorOdGePoint3d.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public StdVectorOdGePoint3d GetRange(int index, int count) {
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdGePoint3dVecArray_GetRange(swigCPtr, index, count);
    // A zero native pointer becomes null; otherwise the caller owns the returned vector.
    StdVectorOdGePoint3d ret = (cPtr == global::System.IntPtr.Zero) ? null : new StdVectorOdGePoint3d(cPtr, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, OdGePoint3d x) {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_Insert(swigCPtr, index, OdGePoint3d.getCPtr(x));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, StdVectorOdGePoint3d values) {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_InsertRange(swigCPtr, index, StdVectorOdGePoint3d.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_RemoveAt(swigCPtr, index);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_RemoveRange(swigCPtr, index, count);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: builds a new vector holding count copies of value, with the same null rule as
  /// GetRange.
  /// </summary>
  public static StdVectorOdGePoint3d Repeat(OdGePoint3d value, int count) {
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdGePoint3dVecArray_Repeat(OdGePoint3d.getCPtr(value), count);
    StdVectorOdGePoint3d ret = (cPtr == global::System.IntPtr.Zero) ? null : new StdVectorOdGePoint3d(cPtr, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_Reverse__SWIG_0(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, StdVectorOdGePoint3d values) {
    TV_GlobalsPINVOKE.OdGePoint3dVecArray_SetRange(swigCPtr, index, StdVectorOdGePoint3d.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Per-instance lock object used only by Dispose.
  /// </summary>
  private object locker = new object();
  /// <summary>
  /// True while this wrapper must delete the native array.
  /// </summary>
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

}

}
