/*
 * Presents a native array of entity ids as a managed IList<OdTvEntityId>. Each operation, from Add
 * and indexing to ranges, search and reversal, is passed to a TV_GlobalsPINVOKE function and
 * followed by a pending-exception check. Only CopyTo and the nested enumerator do real work in
 * managed code. CopyTo validates its arguments before copying element by element, and the
 * enumerator walks by index and stops once it sees Count change. Ownership of the native array
 * depends on whether a MemoryTransaction is current when it is built. A locked Dispose, which the
 * finalizer also runs, deletes an owned array at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {

using Teigha.Core;
using System.Collections;

public class OdTvEntityIdsArray : IDisposable, System.Collections.IEnumerable, global::System.Collections.Generic.IList<OdTvEntityId>
{
    private HandleRef swigCPtr;
    /// <summary>
    /// True only while this wrapper is responsible for deleting the native array; Dispose clears it
    /// before deleting.
    /// </summary>
    protected bool swigCMemOwn;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvEntityIdsArray(global::System.IntPtr cPtr, bool cMemoryOwn)
    {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvEntityIdsArray obj)
    {
        // A null array maps to a zero handle, which is how null arguments reach the native range
        // and copy functions.
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }



  ~OdTvEntityIdsArray() {
    Dispose();
  }
  public virtual void Dispose()
  {
      // A zero handle marks an already disposed wrapper; the flag is rechecked under the lock so
      // that a concurrent finalizer and explicit Dispose cannot both call
      // delete_OdTvEntityIdsArray.
      if (swigCPtr.Handle != global::System.IntPtr.Zero)
      {
          if (swigCMemOwn)
          {
              lock (locker){
                  if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
                  {
                      swigCMemOwn = false;
                      TV_GlobalsPINVOKE.delete_OdTvEntityIdsArray(swigCPtr);
                  }
              }
              swigCMemOwn = false;
          }
          // Reset whether or not the array was owned, so a non-owning wrapper also stops referring
          // to it.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs the parameterless constructor first, so the native list exists and its ownership is
  /// settled before elements are added one at a time.
  /// </summary>
  public OdTvEntityIdsArray(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new System.ArgumentNullException("c");
    // foreach casts each element to OdTvEntityId, so a collection holding another type throws
    // InvalidCastException partway through and leaves the earlier elements added.
    foreach (OdTvEntityId element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Ownership follows the current MemoryTransaction. With none, this wrapper owns the new array.
  /// With one, this wrapper does not own it, and the body registers a second, owning wrapper with
  /// the transaction.
  /// </summary>
  public OdTvEntityIdsArray() : this(TV_GlobalsPINVOKE.new_OdTvEntityIdsArray__SWIG_0(), (MemoryManager.GetMemoryManager().GetCurrentTransaction() == null)) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if (!ReferenceEquals(mt, null))
      {
          // swigCPtr is already set by the chained constructor, so the registered wrapper refers
          // to the same native array as this one.
          mt.AddObject(new OdTvEntityIdsArray(swigCPtr.Handle, true));
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
          throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native array is built from other's handle; a null other is passed as a zero pointer
  /// through getCPtr.
  /// </summary>
  public OdTvEntityIdsArray(OdTvEntityIdsArray other) : this(TV_GlobalsPINVOKE.new_OdTvEntityIdsArray__SWIG_1(OdTvEntityIdsArray.getCPtr(other)), (MemoryManager.GetMemoryManager().GetCurrentTransaction() == null)) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if (!ReferenceEquals(mt, null))
      {
          mt.AddObject(new OdTvEntityIdsArray(swigCPtr.Handle, true));
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
          throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// capacity goes to the native side unchecked; ownership follows the same transaction rule as the
  /// parameterless constructor.
  /// </summary>
  public OdTvEntityIdsArray(int capacity) : this(TV_GlobalsPINVOKE.new_OdTvEntityIdsArray__SWIG_2(capacity), (MemoryManager.GetMemoryManager().GetCurrentTransaction() == null)) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if (!ReferenceEquals(mt, null))
      {
          mt.AddObject(new OdTvEntityIdsArray(swigCPtr.Handle, true));
      }
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
          throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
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
  /// Reads go through getitem, which returns a non-owning wrapper, and writes go through setitem;
  /// index checking is left to the native side.
  /// </summary>
  public OdTvEntityId this[int index]  {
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
      // value is an int and size() a uint, so C# compares them as long and any negative value
      // throws. For example, with 5 elements, setting 3 throws and setting 10 calls reserve(10).
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)value);
    }
  }

  /// <summary>
  /// The native uint size is cast to int; CopyTo and the enumerator take their bounds from this.
  /// </summary>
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
  /// Both short overloads copy the whole list from element 0 through the full overload.
  /// </summary>
  public void CopyTo(OdTvEntityId[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(OdTvEntityId[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Checks run in order: null array; negative index, arrayIndex or count; a multi-dimensional
  /// array; then size. With Count 4, index 2 and count 3, the sum 5 exceeds 4, so it throws before
  /// any element is copied.
  /// </summary>
  public void CopyTo(int index, OdTvEntityId[] array, int arrayIndex, int count)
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
    // Uses getitemcopy, so each slot receives an owning wrapper rather than the non-owning kind
    // the indexer returns.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  global::System.Collections.Generic.IEnumerator<OdTvEntityId> global::System.Collections.Generic.IEnumerable<OdTvEntityId>.GetEnumerator() {
    return new OdTvEntityIdsArrayEnumerator(this);
  }


  IEnumerator IEnumerable.GetEnumerator() {
    return new OdTvEntityIdsArrayEnumerator(this);
  }

  /// <summary>
  /// All three GetEnumerator forms return a new enumerator; this public one has the concrete return
  /// type, so foreach binds to it directly.
  /// </summary>
  public OdTvEntityIdsArrayEnumerator GetEnumerator() {
    return new OdTvEntityIdsArrayEnumerator(this);
  }


  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class OdTvEntityIdsArrayEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<OdTvEntityId>
  {
    private OdTvEntityIdsArray collectionRef;
    /// <summary>
    /// -1 means positioned before the first element; MoveNext raises it one step at a time.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Element at currentIndex as read by MoveNext; null when not positioned on an element, which
    /// Current reports as an error.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count taken at construction; MoveNext and Reset compare against it to notice added or
    /// removed elements.
    /// </summary>
    private int currentSize;

    public OdTvEntityIdsArrayEnumerator(OdTvEntityIdsArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public OdTvEntityId Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (OdTvEntityId)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Moving needs both a further index and an unchanged size. Over 3 ids, the step after index
      // 2 fails because 3 < 3 is false; if an Add makes the count 4, the very next move fails.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Read through the indexer, so the stored element is a non-owning wrapper.
        currentObject = collectionRef[currentIndex];
        return true;
      } else {
        currentObject = null;
        return false;
      }
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // The position is cleared before the size check, so the enumerator is rewound even when this
      // throws.
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
        // Only clears the position; the list and its native array are untouched.
        currentIndex = -1;
        currentObject = null;
    }
  }


  public void Clear() {
    // Clear and the mutators and searches below have no managed bounds checks. Any failure
    // surfaces as a pending native exception that is rethrown right after the call.
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_Clear(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(OdTvEntityId x) {
    // A null x reaches the native call as a zero pointer through getCPtr.
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_Add(swigCPtr, OdTvEntityId.getCPtr(x));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = TV_GlobalsPINVOKE.OdTvEntityIdsArray_size(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = TV_GlobalsPINVOKE.OdTvEntityIdsArray_capacity(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_reserve(swigCPtr, n);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Public, unlike reserve, which only serves the Capacity setter; this sets the logical length
  /// directly.
  /// </summary>
  public void resize(uint logicalLength) {
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_resize(swigCPtr, logicalLength);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  private OdTvEntityId getitemcopy(int index) {
    // The returned wrapper owns its id, so disposing it deletes that native id.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvEntityIdsArray_getitemcopy(swigCPtr, index), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private OdTvEntityId getitem(int index) {
    // cMemoryOwn is false, so disposing the returned wrapper never deletes the native element; the
    // indexer and the enumerator read through this.
    OdTvEntityId ret = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvEntityIdsArray_getitem(swigCPtr, index), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, OdTvEntityId val) {
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_setitem(swigCPtr, index, OdTvEntityId.getCPtr(val));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void AddRange(OdTvEntityIdsArray values) {
    // values is passed by handle, so a null values reaches the native side as a zero pointer.
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_AddRange(swigCPtr, OdTvEntityIdsArray.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvEntityIdsArray GetRange(int index, int count) {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityIdsArray_GetRange(swigCPtr, index, count);
    // The returned range is owned by its wrapper and freed when it is disposed. A zero
    // pointer yields null.
    OdTvEntityIdsArray ret = (cPtr == IntPtr.Zero) ? null : new OdTvEntityIdsArray(cPtr, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, OdTvEntityId x) {
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_Insert(swigCPtr, index, OdTvEntityId.getCPtr(x));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, OdTvEntityIdsArray values) {
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_InsertRange(swigCPtr, index, OdTvEntityIdsArray.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_RemoveAt(swigCPtr, index);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_RemoveRange(swigCPtr, index, count);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public static OdTvEntityIdsArray Repeat(OdTvEntityId value, int count) {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityIdsArray_Repeat(OdTvEntityId.getCPtr(value), count);
    // As with GetRange, the repeated list is owned by the returned wrapper.
    OdTvEntityIdsArray ret = (cPtr == IntPtr.Zero) ? null : new OdTvEntityIdsArray(cPtr, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_Reverse__SWIG_0(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, OdTvEntityIdsArray values) {
    TV_GlobalsPINVOKE.OdTvEntityIdsArray_SetRange(swigCPtr, index, OdTvEntityIdsArray.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool Contains(OdTvEntityId value) {
    // Contains, IndexOf, LastIndexOf and Remove compare ids on the native side; managed wrapper
    // objects are never compared by reference.
    bool ret = TV_GlobalsPINVOKE.OdTvEntityIdsArray_Contains(swigCPtr, OdTvEntityId.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(OdTvEntityId value) {
    int ret = TV_GlobalsPINVOKE.OdTvEntityIdsArray_IndexOf(swigCPtr, OdTvEntityId.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(OdTvEntityId value) {
    int ret = TV_GlobalsPINVOKE.OdTvEntityIdsArray_LastIndexOf(swigCPtr, OdTvEntityId.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(OdTvEntityId value) {
    // The native result is returned unchanged as the bool that IList reports from Remove.
    bool ret = TV_GlobalsPINVOKE.OdTvEntityIdsArray_Remove(swigCPtr, OdTvEntityId.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
