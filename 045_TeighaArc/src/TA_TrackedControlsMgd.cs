/*
 * Wraps two native, growable arrays as .NET lists: one whose elements are AECVariant values and
 * one whose elements are AECVariantArray arrays. Each wrapper holds a handle to native memory and
 * an ownership flag; every operation forwards that handle to a CyneNix entry point and then
 * rethrows any exception the native side left pending. Construction decides ownership: with no
 * current Teigha memory transaction the wrapper frees the array itself, otherwise a second owning
 * wrapper is registered with the transaction. Enumerators take a snapshot of the count and stop
 * when the count changes.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

/// <summary>
/// List of AECVariant values held in native memory, exposed through IList so that foreach, indexers
/// and CopyTo work on it.
/// </summary>
public class AECVariantArray : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList<AECVariant>, System.Collections.Generic.ICollection<AECVariant> {
  /// <summary>
  /// Handle to the native array; it is set to a zero handle once the array has been released, and
  /// later calls pass that zero handle on.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native array on Dispose; it is cleared before the
  /// delete so the array is freed at most once.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose frees it, so pass false
  /// for memory owned elsewhere.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECVariantArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so callers can pass a missing array to native calls without a null
  /// check.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECVariantArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer takes the same release path as Dispose, so an owning wrapper that was never
  /// disposed still frees its array when collected.
  /// </summary>
  ~AECVariantArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the zero-handle test make repeated or concurrent Dispose calls harmless: only the
  /// first call with a live handle does any work.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so that no re-entry can delete the same array
          // twice.
          swigCMemOwn = false;
          CyneNix.delete_AECVariantArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor first, so the transaction ownership rules apply before
  /// any element is added; a null argument throws only after the native array exists.
  /// </summary>
  public AECVariantArray(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    // foreach casts each element to AECVariant, so an element of another type throws
    // InvalidCastException partway through, leaving the earlier elements added.
    foreach (AECVariant element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// The ownership argument is true only when no transaction is active; otherwise this wrapper does
  /// not own the array, and a second, owning wrapper over the same handle is handed to the
  /// transaction, which frees it.
  /// </summary>
  public AECVariantArray() : this(CyneNix.new_AECVariantArray__SWIG_0(), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
        // Both wrappers share one handle, so this instance must not be used after the transaction
        // has released its copy.
        trans.AddObject(new Teigha.Arc.AECVariantArray(swigCPtr.Handle, true));
    }
    // The native constructor can only report failure through the pending-exception slot, so the
    // check runs after the wrapper is fully built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native array from other's handle with the same transaction rules; a null other
  /// passes a zero handle to the native copy.
  /// </summary>
  public AECVariantArray(AECVariantArray other) : this(CyneNix.new_AECVariantArray__SWIG_1(AECVariantArray.getCPtr(other)), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
        trans.AddObject(new Teigha.Arc.AECVariantArray(swigCPtr.Handle, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Preallocates room for capacity elements; the count stays zero until elements are added.
  /// </summary>
  public AECVariantArray(int capacity) : this(CyneNix.new_AECVariantArray__SWIG_2(capacity), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
        trans.AddObject(new Teigha.Arc.AECVariantArray(swigCPtr.Handle, true));
    }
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
  /// The getter returns a non-owning wrapper (see getitem), while the setter hands the value's
  /// handle to the native setitem.
  /// </summary>
  public AECVariant this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Capacity is storage room, not element count; the native value is an unsigned int cast to int.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // Rejects shrinking below the current count: with 5 elements, setting 3 throws and setting
      // 10 reserves room for 10.
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)value);
    }
  }

  /// <summary>
  /// Count is read from native code on every access, so loops that test it make one native call per
  /// test.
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
  /// Both short overloads copy every element, starting from position 0 of this list.
  /// </summary>
  public void CopyTo(AECVariant[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(AECVariant[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Validates all arguments before copying, so a rejected call leaves the target array untouched.
  /// </summary>
  public void CopyTo(int index, AECVariant[] array, int arrayIndex, int count)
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
    // Bounds check: with Count 4, index 2 and count 3 gives 5 > 4, so it throws; array.Length
    // limits arrayIndex+count in the same way.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    // Uses getitemcopy, so each array slot gets an owning wrapper around its own copy rather than
    // a view into this list.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// All three GetEnumerator forms return the same enumerator type; the public one lets foreach
  /// bind to it directly.
  /// </summary>
  System.Collections.Generic.IEnumerator<AECVariant> System.Collections.Generic.IEnumerable<AECVariant>.GetEnumerator() {
    return new AECVariantArrayEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new AECVariantArrayEnumerator(this);
  }

  public AECVariantArrayEnumerator GetEnumerator() {
    return new AECVariantArrayEnumerator(this);
  }

  /// <summary>
  /// Walks the list by index through the indexer, and detects changes only by comparing the count
  /// with the one seen at creation.
  /// </summary>
  public class AECVariantArrayEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<AECVariant>, IDisposable
  {
    private AECVariantArray collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count captured at creation; MoveNext refuses to advance once the live count differs from it.
    /// </summary>
    private int currentSize;

    public AECVariantArrayEnumerator(AECVariantArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Checks in order: not started (index -1), past the end, then a null currentObject, which
    /// MoveNext leaves behind whenever it fails.
    /// </summary>
    public AECVariant Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // After the last successful MoveNext on a 3-element list, the next MoveNext returns false
        // and nulls currentObject while the index stays at 2, so this check is the one that
        // throws.
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (AECVariant)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Reads the live count each time, which costs one native call per step plus one for the
    /// element fetch.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Advancing needs both another element and an unchanged count, so adding or removing
      // elements ends the enumeration; replacing an element in place is not detected.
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
    /// The position is cleared before the count check, so the enumerator is reset even when the
    /// check throws.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");        
      }
    }

    /// <summary>
    /// Only drops the position and the cached element; the list itself is not touched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  /// <summary>
  /// Every native call below is followed by this pending-exception check, which turns a failure
  /// recorded on the native side into a .NET exception.
  /// </summary>
  public void Clear() {
    CyneNix.AECVariantArray_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The element's handle is passed to native code, and a null x becomes a zero handle through
  /// getCPtr.
  /// </summary>
  public void Add(AECVariant x) {
    CyneNix.AECVariantArray_Add(swigCPtr, AECVariant.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// size, capacity and reserve are private; the public Count and Capacity properties wrap them and
  /// do the int conversions.
  /// </summary>
  private uint size() {
    uint ret = CyneNix.AECVariantArray_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = CyneNix.AECVariantArray_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    CyneNix.AECVariantArray_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the logical length directly; unlike the Capacity setter it takes an unsigned value and
  /// has no managed range check.
  /// </summary>
  public void resize(uint logicalLength) {
    CyneNix.AECVariantArray_resize(swigCPtr, logicalLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper owns the returned pointer, so the copy is freed when that wrapper is disposed or
  /// finalized.
  /// </summary>
  private AECVariant getitemcopy(int index) {
    AECVariant ret = new AECVariant(CyneNix.AECVariantArray_getitemcopy(swigCPtr, index), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper does not own the pointer, so disposing a value read through the indexer never
  /// frees anything.
  /// </summary>
  private AECVariant getitem(int index) {
    AECVariant ret = new AECVariant(CyneNix.AECVariantArray_getitem(swigCPtr, index), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the value's handle to native setitem; what the native side does with it is decided
  /// there.
  /// </summary>
  private void setitem(int index, AECVariant val) {
    CyneNix.AECVariantArray_setitem(swigCPtr, index, AECVariant.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends the elements of values; a null values is passed on as a zero handle.
  /// </summary>
  public void AddRange(AECVariantArray values) {
    CyneNix.AECVariantArray_AddRange(swigCPtr, AECVariantArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECVariantArray GetRange(int index, int count) {
    IntPtr cPtr = CyneNix.AECVariantArray_GetRange(swigCPtr, index, count);
    // The returned wrapper owns its pointer, so disposing it frees the native range.
    // A zero pointer yields null.
    AECVariantArray ret = (cPtr == IntPtr.Zero) ? null : new AECVariantArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Insert, InsertRange, RemoveAt and RemoveRange take int positions with no managed bounds check;
  /// out-of-range values are reported only through the pending exception.
  /// </summary>
  public void Insert(int index, AECVariant x) {
    CyneNix.AECVariantArray_Insert(swigCPtr, index, AECVariant.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, AECVariantArray values) {
    CyneNix.AECVariantArray_InsertRange(swigCPtr, index, AECVariantArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    CyneNix.AECVariantArray_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes count elements starting at index; live enumerators stop at their next MoveNext because
  /// the count changes.
  /// </summary>
  public void RemoveRange(int index, int count) {
    CyneNix.AECVariantArray_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static AECVariantArray Repeat(AECVariant value, int count) {
    IntPtr cPtr = CyneNix.AECVariantArray_Repeat(AECVariant.getCPtr(value), count);
    // Like GetRange, the result owns its native array and frees it on Dispose. A zero pointer
    // yields null.
    AECVariantArray ret = (cPtr == IntPtr.Zero) ? null : new AECVariantArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reversal keeps the count the same, so enumerators that are already running do not notice it.
  /// </summary>
  public void Reverse() {
    CyneNix.AECVariantArray_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    CyneNix.AECVariantArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overwrites elements starting at index with those of values, without a managed check of the
  /// range.
  /// </summary>
  public void SetRange(int index, AECVariantArray values) {
    CyneNix.AECVariantArray_SetRange(swigCPtr, index, AECVariantArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf and LastIndexOf pass the value's handle to native code; the element
  /// comparison happens there.
  /// </summary>
  public bool Contains(AECVariant value) {
    bool ret = CyneNix.AECVariantArray_Contains(swigCPtr, AECVariant.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(AECVariant value) {
    int ret = CyneNix.AECVariantArray_IndexOf(swigCPtr, AECVariant.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(AECVariant value) {
    int ret = CyneNix.AECVariantArray_LastIndexOf(swigCPtr, AECVariant.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native result, so callers learn from the bool whether anything was removed.
  /// </summary>
  public bool Remove(AECVariant value) {
    bool ret = CyneNix.AECVariantArray_Remove(swigCPtr, AECVariant.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

/// <summary>
/// Same wrapper pattern as AECVariantArray, but each element is itself an AECVariantArray, so
/// element reads produce nested wrappers.
/// </summary>
public class AECVariantArrayArray : IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList<AECVariantArray>, System.Collections.Generic.ICollection<AECVariantArray> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECVariantArrayArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECVariantArrayArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECVariantArrayArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Frees only the outer native array; inner wrappers obtained through the indexer do not own
  /// memory and need no disposal.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECVariantArrayArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each element is cast to AECVariantArray, and Add passes its handle to the native Add.
  /// </summary>
  public AECVariantArrayArray(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (AECVariantArray element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Same transaction rule as the element array: without a current transaction this wrapper owns
  /// the array, otherwise the registered twin does.
  /// </summary>
  public AECVariantArrayArray() : this(CyneNix.new_AECVariantArrayArray__SWIG_0(), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
        trans.AddObject(new Teigha.Arc.AECVariantArrayArray(swigCPtr.Handle, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECVariantArrayArray(AECVariantArrayArray other) : this(CyneNix.new_AECVariantArrayArray__SWIG_1(AECVariantArrayArray.getCPtr(other)), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
        trans.AddObject(new Teigha.Arc.AECVariantArrayArray(swigCPtr.Handle, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECVariantArrayArray(int capacity) : this(CyneNix.new_AECVariantArrayArray__SWIG_2(capacity), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (trans != null) {
        trans.AddObject(new Teigha.Arc.AECVariantArrayArray(swigCPtr.Handle, true));
    }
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
  /// Reading an element yields an AECVariantArray that does not own its pointer, so disposing it
  /// never frees anything.
  /// </summary>
  public AECVariantArray this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// As in AECVariantArray: a value below Count throws, and any other value is passed to reserve as
  /// an unsigned count.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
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

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(AECVariantArray[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(AECVariantArray[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Same validation as AECVariantArray.CopyTo; with index 0 and a 10-element list, count 11 throws
  /// before anything is copied.
  /// </summary>
  public void CopyTo(int index, AECVariantArray[] array, int arrayIndex, int count)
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
    // Each slot receives an owning AECVariantArray built by getitemcopy, which the caller is
    // responsible for disposing.
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  System.Collections.Generic.IEnumerator<AECVariantArray> System.Collections.Generic.IEnumerable<AECVariantArray>.GetEnumerator() {
    return new AECVariantArrayArrayEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new AECVariantArrayArrayEnumerator(this);
  }

  public AECVariantArrayArrayEnumerator GetEnumerator() {
    return new AECVariantArrayArrayEnumerator(this);
  }

  /// <summary>
  /// Enumerates inner arrays by index and treats any count change as a modification, with the same
  /// rules as the AECVariant enumerator.
  /// </summary>
  public class AECVariantArrayArrayEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<AECVariantArray>, IDisposable
  {
    private AECVariantArrayArray collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public AECVariantArrayArrayEnumerator(AECVariantArrayArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    public AECVariantArray Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (AECVariantArray)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Each step reads the live count and fetches the element through the indexer, so the cached
    /// element is a non-owning inner wrapper.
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
    
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");        
      }
    }

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public void Clear() {
    CyneNix.AECVariantArrayArray_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Add(AECVariantArray x) {
    CyneNix.AECVariantArrayArray_Add(swigCPtr, AECVariantArray.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = CyneNix.AECVariantArrayArray_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = CyneNix.AECVariantArrayArray_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    CyneNix.AECVariantArrayArray_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void resize(uint logicalLength) {
    CyneNix.AECVariantArrayArray_resize(swigCPtr, logicalLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The inner array comes back as an owning wrapper, so disposing or finalizing it frees that
  /// copy.
  /// </summary>
  private AECVariantArray getitemcopy(int index) {
    AECVariantArray ret = new AECVariantArray(CyneNix.AECVariantArrayArray_getitemcopy(swigCPtr, index), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership false: this wrapper is a view whose disposal does not free the inner array.
  /// </summary>
  private AECVariantArray getitem(int index) {
    AECVariantArray ret = new AECVariantArray(CyneNix.AECVariantArrayArray_getitem(swigCPtr, index), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the inner array by handle; a null value becomes a zero handle through getCPtr.
  /// </summary>
  private void setitem(int index, AECVariantArray val) {
    CyneNix.AECVariantArrayArray_setitem(swigCPtr, index, AECVariantArray.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends every inner array of values through a single native call.
  /// </summary>
  public void AddRange(AECVariantArrayArray values) {
    CyneNix.AECVariantArrayArray_AddRange(swigCPtr, AECVariantArrayArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECVariantArrayArray GetRange(int index, int count) {
    IntPtr cPtr = CyneNix.AECVariantArrayArray_GetRange(swigCPtr, index, count);
    // The result owns its pointer; if a pending exception is thrown afterwards, the wrapper
    // already built is left to its finalizer, which frees the range.
    AECVariantArrayArray ret = (cPtr == IntPtr.Zero) ? null : new AECVariantArrayArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, AECVariantArray x) {
    CyneNix.AECVariantArrayArray_Insert(swigCPtr, index, AECVariantArray.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, AECVariantArrayArray values) {
    CyneNix.AECVariantArrayArray_InsertRange(swigCPtr, index, AECVariantArrayArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    CyneNix.AECVariantArrayArray_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    CyneNix.AECVariantArrayArray_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new outer array holding count entries of value; a zero pointer from native code
  /// yields null.
  /// </summary>
  public static AECVariantArrayArray Repeat(AECVariantArray value, int count) {
    IntPtr cPtr = CyneNix.AECVariantArrayArray_Repeat(AECVariantArray.getCPtr(value), count);
    AECVariantArrayArray ret = (cPtr == IntPtr.Zero) ? null : new AECVariantArrayArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    CyneNix.AECVariantArrayArray_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    CyneNix.AECVariantArrayArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, AECVariantArrayArray values) {
    CyneNix.AECVariantArrayArray_SetRange(swigCPtr, index, AECVariantArrayArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool Contains(AECVariantArray value) {
    bool ret = CyneNix.AECVariantArrayArray_Contains(swigCPtr, AECVariantArray.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The search runs in native code using the handle of value, and the int it returns is passed
  /// back unchanged.
  /// </summary>
  public int IndexOf(AECVariantArray value) {
    int ret = CyneNix.AECVariantArrayArray_IndexOf(swigCPtr, AECVariantArray.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(AECVariantArray value) {
    int ret = CyneNix.AECVariantArrayArray_LastIndexOf(swigCPtr, AECVariantArray.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bool result comes straight from native Remove; a successful removal changes Count and ends
  /// any running enumeration.
  /// </summary>
  public bool Remove(AECVariantArray value) {
    bool ret = CyneNix.AECVariantArrayArray_Remove(swigCPtr, AECVariantArray.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
