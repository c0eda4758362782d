/*
 * Wraps a native array of geometry data ids as a .NET IList, forwarding every operation through
 * TV_GlobalsPINVOKE to the array held in swigCPtr, and after each call rethrowing any exception
 * the native side left pending. swigCMemOwn decides whether Dispose or the finalizer deletes that
 * array. The public constructors hand ownership to the current MemoryTransaction when one is
 * active. The indexer yields wrappers that point into the array, while CopyTo hands out owning
 * copies. The nested enumerator reads through Count and the indexer, and stops once the size
 * differs from what it saw at creation.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;
using System.Collections;

public class OdTvGeometryDataIdsArray : IDisposable, IEnumerable, System.Collections.Generic.IList<OdTvGeometryDataId>
 {
  /// <summary>
  /// Handle to the native array; reset to a zero handle by Dispose, after which native calls
  /// receive a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper is responsible for deleting the native array.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock so that Dispose and the finalizer cannot both delete the native array.
  /// </summary>
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGeometryDataIdsArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvGeometryDataIdsArray obj) {
    // A null wrapper becomes a zero handle, so native calls get a null pointer instead of a .NET
    // exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvGeometryDataIdsArray() {
    // Frees an owned native array that was never disposed explicitly.
    Dispose();
  }

  public virtual void Dispose() {
    // Once the handle is zero, a repeated Dispose only suppresses finalization.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock, and the flag is cleared before deletion, so only one caller
          // deletes the array.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
          {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvGeometryDataIdsArray(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Later calls on this wrapper pass a zero handle rather than a dangling pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Builds an empty array and appends each element with Add; a collection holding something other
  /// than OdTvGeometryDataId fails at the foreach cast, and an empty one gives an empty array.
  /// </summary>
  public OdTvGeometryDataIdsArray(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (OdTvGeometryDataId element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// This wrapper owns the array only when no transaction is active. Otherwise a second owning
  /// wrapper over the same pointer is registered with the transaction, so deletion rests with that
  /// object rather than with this one.
  /// </summary>
  public OdTvGeometryDataIdsArray() : this(TV_GlobalsPINVOKE.new_OdTvGeometryDataIdsArray__SWIG_0(), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(mtr!=null)
      {
          mtr.AddObject(new OdTvGeometryDataIdsArray(swigCPtr.Handle, true));
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies other into a new native array under the same ownership rule; a null other passes a zero
  /// handle.
  /// </summary>
  public OdTvGeometryDataIdsArray(OdTvGeometryDataIdsArray other) : this(TV_GlobalsPINVOKE.new_OdTvGeometryDataIdsArray__SWIG_1(OdTvGeometryDataIdsArray.getCPtr(other)), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(mtr!=null)
      {
          mtr.AddObject(new OdTvGeometryDataIdsArray(swigCPtr.Handle, true));
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Starts empty with room reserved for capacity elements, under the same ownership rule as the
  /// other constructors.
  /// </summary>
  public OdTvGeometryDataIdsArray(int capacity) : this(TV_GlobalsPINVOKE.new_OdTvGeometryDataIdsArray__SWIG_2(capacity), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(mtr!=null)
      {
          mtr.AddObject(new OdTvGeometryDataIdsArray(swigCPtr.Handle, true));
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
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

  public OdTvGeometryDataId this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Setting Capacity below Count throws: with 5 elements, Capacity = 3 fails and Capacity = 8
  /// reserves room for 8.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    } 
    set {
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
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

  /// <summary>
  /// Copies every element into array starting at its first slot.
  /// </summary>
  public void CopyTo(OdTvGeometryDataId[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(OdTvGeometryDataId[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Checks all arguments before copying anything. Each slot gets an owning copy from getitemcopy,
  /// so it stays usable after this array changes. With Count 4, index 1 and count 3 pass, but count
  /// 4 fails because 1+4 &gt; 4.
  /// </summary>
  public void CopyTo(int index, OdTvGeometryDataId[] array, int arrayIndex, int count)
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
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }
  
  System.Collections.Generic.IEnumerator<OdTvGeometryDataId> System.Collections.Generic.IEnumerable<OdTvGeometryDataId>.GetEnumerator() {
    return new OdTvGeometryDataIdsArrayEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator()
  {
    return new OdTvGeometryDataIdsArrayEnumerator(this);
  }
  
  /// <summary>
  /// Returning the concrete enumerator type lets foreach use it directly instead of going through
  /// the interfaces.
  /// </summary>
  public OdTvGeometryDataIdsArrayEnumerator GetEnumerator() {
    return new OdTvGeometryDataIdsArrayEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class OdTvGeometryDataIdsArrayEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<OdTvGeometryDataId>, IDisposable { 
    /// <summary>
    /// Collection being walked; every step reads its Count and indexer.
    /// </summary>
    private OdTvGeometryDataIdsArray collectionRef;
    /// <summary>
    /// -1 before the first MoveNext, then the position of the current element.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Element at currentIndex, or null when the enumerator is not positioned on one.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count taken at creation; a different Count later counts as a modification.
    /// </summary>
    private int currentSize;

    public OdTvGeometryDataIdsArrayEnumerator(OdTvGeometryDataIdsArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public OdTvGeometryDataId Current { 
      get {
        // Checked in this order: not started, past the last index, then no element held.
        if (currentIndex == -1) 
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1) 
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (OdTvGeometryDataId)currentObject;
      }
    }

    // IEnumerator.Current
    Object System.Collections.IEnumerator.Current { 
      get {
        return Current;
      }
    }

    // Type-safe IEnumerator.MoveNext
    public bool MoveNext() {
      // Returns false both at the end and when Count no longer matches the snapshot, so a size
      // change stops iteration without throwing. With 3 elements, three calls succeed and the
      // fourth returns false.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Reads through the indexer, so the element wraps storage inside the native array.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    // IEnumerator.Reset
    public void Reset() {
      // Rewinds before checking Count, so even when it throws the enumerator is back at the start.
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Holds no native resource; disposing only rewinds it.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  } 

  public void Clear() {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_Clear(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(OdTvGeometryDataId x) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_Add(swigCPtr, OdTvGeometryDataId.getCPtr(x));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_size(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_capacity(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_reserve(swigCPtr, n);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void resize(uint logicalLength) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_resize(swigCPtr, logicalLength);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper owns an independent copy (flag true) that survives changes to this array.
  /// </summary>
  private OdTvGeometryDataId getitemcopy(int index) {
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_getitemcopy(swigCPtr, index), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private OdTvGeometryDataId getitem(int index) {
    // The wrapper does not own the element (flag false); it refers into this array and depends on
    // the array staying alive.
    OdTvGeometryDataId ret = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_getitem(swigCPtr, index), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, OdTvGeometryDataId val) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_setitem(swigCPtr, index, OdTvGeometryDataId.getCPtr(val));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null values passes a zero handle to the native call.
  /// </summary>
  public void AddRange(OdTvGeometryDataIdsArray values) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_AddRange(swigCPtr, OdTvGeometryDataIdsArray.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvGeometryDataIdsArray GetRange(int index, int count) {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_GetRange(swigCPtr, index, count);
    // The result owns its native array, so disposing it frees that array. A zero pointer gives
    // null.
    OdTvGeometryDataIdsArray ret = (cPtr == IntPtr.Zero) ? null : new OdTvGeometryDataIdsArray(cPtr, true);
    // Unlike the public constructors, the result is not registered with a memory transaction.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, OdTvGeometryDataId x) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_Insert(swigCPtr, index, OdTvGeometryDataId.getCPtr(x));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, OdTvGeometryDataIdsArray values) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_InsertRange(swigCPtr, index, OdTvGeometryDataIdsArray.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_RemoveAt(swigCPtr, index);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_RemoveRange(swigCPtr, index, count);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native array holding count copies of value; the caller owns it, with no
  /// transaction registration.
  /// </summary>
  public static OdTvGeometryDataIdsArray Repeat(OdTvGeometryDataId value, int count) {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_Repeat(OdTvGeometryDataId.getCPtr(value), count);
    OdTvGeometryDataIdsArray ret = (cPtr == IntPtr.Zero) ? null : new OdTvGeometryDataIdsArray(cPtr, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_Reverse__SWIG_0(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, OdTvGeometryDataIdsArray values) {
    TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_SetRange(swigCPtr, index, OdTvGeometryDataIdsArray.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(OdTvGeometryDataId value) {
    // Elements are compared on the native side, not with .NET Equals.
    bool ret = TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_Contains(swigCPtr, OdTvGeometryDataId.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(OdTvGeometryDataId value) {
    int ret = TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_IndexOf(swigCPtr, OdTvGeometryDataId.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(OdTvGeometryDataId value) {
    int ret = TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_LastIndexOf(swigCPtr, OdTvGeometryDataId.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(OdTvGeometryDataId value) {
    bool ret = TV_GlobalsPINVOKE.OdTvGeometryDataIdsArray_Remove(swigCPtr, OdTvGeometryDataId.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
