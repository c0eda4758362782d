/*
 * Presents a native array of AECImpObj pointers as an IList<AECImpObj>. Storage, search and range
 * operations go to CyneNix calls, and any native exception left pending is rethrown. When no
 * MemoryTransaction is current at construction, the wrapper owns the native array and Dispose
 * deletes it. When a transaction is current, the wrapper does not own it; instead a second, owning
 * wrapper over the same handle is handed to the transaction. Element reads apply the same rule to
 * each returned element. The nested enumerator records Count when created and stops once the size
 * differs from that value.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using System.Collections;
using System.Collections.Generic;

public class AECImpObjPtrArray : IDisposable, IEnumerable, IList<AECImpObj> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True means Dispose deletes the native array. It is cleared once that delete has happened.
  /// </summary>
  protected bool swigCMemOwn;
  private readonly object locker = new object();
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpObjPtrArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpObjPtrArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called. It releases the native array if this wrapper still
  /// owns it.
  /// </summary>
  ~AECImpObjPtrArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit dispose the finalizer would find nothing left to do, so it is suppressed.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before the delete, and zeroing the handle afterwards, makes repeated
        // Dispose calls harmless.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECImpObjPtrArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Starts from an empty array and appends each element in enumeration order. An element that is
  /// not an AECImpObj makes the foreach cast throw InvalidCastException, and a null element is
  /// added as a zero handle.
  /// </summary>
  public AECImpObjPtrArray(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (AECImpObj element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Ownership is the opposite of "a transaction exists". Inside a transaction this wrapper gets
  /// false, and a second wrapper over the same handle with ownership true is given to the
  /// transaction.
  /// </summary>
  public AECImpObjPtrArray() : this(CyneNix.new_AECImpObjPtrArray__SWIG_0(), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mTrans != null)
      mTrans.AddObject(new AECImpObjPtrArray(swigCPtr.Handle, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a native copy of other, with the same transaction rule as above. A null other passes a
  /// zero handle to the native constructor.
  /// </summary>
  public AECImpObjPtrArray(AECImpObjPtrArray other) : this(CyneNix.new_AECImpObjPtrArray__SWIG_1(AECImpObjPtrArray.getCPtr(other)), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mTrans != null)
      mTrans.AddObject(new AECImpObjPtrArray(swigCPtr.Handle, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The requested capacity goes to the native constructor. Count and Capacity are always read back
  /// from the native side.
  /// </summary>
  public AECImpObjPtrArray(int capacity) : this(CyneNix.new_AECImpObjPtrArray__SWIG_2(capacity), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    MemoryTransaction mTrans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mTrans != null)
      mTrans.AddObject(new AECImpObjPtrArray(swigCPtr.Handle, true));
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

  public AECImpObj this[int index] {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The setter rejects values below the current Count. For example, with Count 5, setting 3 (or
  /// any negative value) throws ArgumentOutOfRangeException, while setting 10 reserves room for 10.
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      if (value < (int)size())
        throw new ArgumentOutOfRangeException("Capacity");
      this.reserve((uint)(value));
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int here.
      return (int)size();
    }
  }

  public bool IsSynchronized {
    get {
      return false;
    }
  }

  public void CopyTo(AECImpObj[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(AECImpObj[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// The bounds checks use sums. For example, with Count 4, index 1 and count 3 gives 1+3=4, which
  /// is allowed, so items 1..3 go to array[arrayIndex..arrayIndex+2]. Index 2 with count 3 gives 5
  /// &gt; 4 and throws. Each element comes from getitemcopy, so its ownership follows the
  /// transaction rule.
  /// </summary>
  public void CopyTo(int index, AECImpObj[] array, int arrayIndex, int count) {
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

  IEnumerator<AECImpObj> IEnumerable<AECImpObj>.GetEnumerator() {
    return new AECImpObjPtrArrayEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new AECImpObjPtrArrayEnumerator(this);
  }

  /// <summary>
  /// foreach over a variable of this class's static type binds to this public method. The two
  /// explicit interface versions return the same enumerator type.
  /// </summary>
  public AECImpObjPtrArrayEnumerator GetEnumerator() {
    return new AECImpObjPtrArrayEnumerator(this);
  }

  public class AECImpObjPtrArrayEnumerator : IEnumerator, IEnumerator<AECImpObj>, IDisposable {
    private AECImpObjPtrArray collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Count recorded at construction. MoveNext and Reset compare the live Count against it to
    /// detect size changes.
    /// </summary>
    private int currentSize;

    public AECImpObjPtrArrayEnumerator(AECImpObjPtrArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    public AECImpObj Current {
      get {
        // Avoid dereferencing errors
        if(currentIndex == -1)     throw new InvalidOperationException("Enumeration not started.");
        if(currentIndex > currentSize - 1) throw new InvalidOperationException("Enumeration finished.");
        // After a MoveNext that returned false at the end, the index is not advanced but
        // currentObject is null, so this check is the one that fires.
        if(currentObject == null)  throw new InvalidOperationException("Collection modified.");
        return (AECImpObj)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int nSize = collectionRef.Count;
      // For example, with a recorded size of 3 and an index of 2, 3 < 3 is false and enumeration
      // stops. If an Add has raised Count to 4, the size mismatch also stops it. No exception is
      // thrown here.
      bool moveOkay = (currentIndex+1 < nSize) && (nSize == currentSize);

      if (moveOkay) {
        currentIndex++;
        // Each step reads through the indexer, which calls getitem, so every element gets a fresh
        // wrapper.
        currentObject = collectionRef[currentIndex];
      } else
        currentObject = null;

      return moveOkay;
    }

    public void Reset() {
      currentIndex  = -1;
      currentObject = null;
      // The position is cleared before the size check, so the enumerator is reset even when this
      // throws.
      if (collectionRef.Count != currentSize)
        throw new InvalidOperationException("Collection modified.");
    }

    public void Dispose() {
      currentIndex = -1;
      // Only clears the position. The collection and the element wrappers are left untouched.
      currentObject = null;
    }
  }

  public void Clear() {
    CyneNix.AECImpObjPtrArray_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null x passes a zero handle to the native array.
  /// </summary>
  public void Add(AECImpObj x) {
    CyneNix.AECImpObjPtrArray_Add(swigCPtr, AECImpObj.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = CyneNix.AECImpObjPtrArray_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = CyneNix.AECImpObjPtrArray_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the Capacity setter calls this, and only after checking that the value is not below
  /// Count.
  /// </summary>
  private void reserve(uint n) {
    CyneNix.AECImpObjPtrArray_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void resize(uint logicalLength) {
    CyneNix.AECImpObjPtrArray_resize(swigCPtr, logicalLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  private AECImpObj getitemcopy(int index) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECImpObj ret;
    // This read uses a different native entry point from getitem, and the result is wrapped under
    // the same ownership rule.
    IntPtr ref_res = CyneNix.AECImpObjPtrArray_getitemcopy(swigCPtr, index);
    if(tr!=null)
    {
      tr.AddObject((AECImpObj)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpObj), ref_res, true));
      ret = (AECImpObj)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpObj), ref_res, false);
    }
    else
      ret = (AECImpObj)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpObj), ref_res, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private AECImpObj getitem(int index) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECImpObj ret;
    IntPtr ref_res = CyneNix.AECImpObjPtrArray_getitem(swigCPtr, index);
    // Inside a transaction, two wrappers are made over the same pointer: the owning one goes to
    // the transaction and the returned one does not own it. Without a transaction, the returned
    // wrapper owns the pointer itself.
    if(tr!=null)
    {
      tr.AddObject((AECImpObj)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpObj), ref_res, true));
      ret = (AECImpObj)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpObj), ref_res, false);
    }
    else
      ret = (AECImpObj)Helpers.odrxCreateObjectInternalUniversal(typeof(AECImpObj), ref_res, true);
    // Both wrappers are created before the pending-exception check, so they exist even if this
    // then throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, AECImpObj val) {
    CyneNix.AECImpObjPtrArray_setitem(swigCPtr, index, AECImpObj.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side appends the contents of values. A null values passes a zero handle.
  /// </summary>
  public void AddRange(AECImpObjPtrArray values) {
    CyneNix.AECImpObjPtrArray_AddRange(swigCPtr, AECImpObjPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECImpObjPtrArray GetRange(int index, int count) {
    AECImpObjPtrArray ret;
    IntPtr ref_res = CyneNix.AECImpObjPtrArray_GetRange(swigCPtr, index, count);
    // The result owns its native memory, like Repeat, so disposing it frees the range.
    ret = (ref_res == IntPtr.Zero) ? null : new AECImpObjPtrArray(ref_res, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, AECImpObj x) {
    CyneNix.AECImpObjPtrArray_Insert(swigCPtr, index, AECImpObj.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, AECImpObjPtrArray values) {
    CyneNix.AECImpObjPtrArray_InsertRange(swigCPtr, index, AECImpObjPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    CyneNix.AECImpObjPtrArray_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    CyneNix.AECImpObjPtrArray_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static AECImpObjPtrArray Repeat(AECImpObj value, int count) {
    AECImpObjPtrArray ret;
    IntPtr ref_res = CyneNix.AECImpObjPtrArray_Repeat(AECImpObj.getCPtr(value), count);
    // Same null-on-zero handling as GetRange, and again no transaction is involved.
    ret = (ref_res == IntPtr.Zero) ? null : new AECImpObjPtrArray(ref_res, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    CyneNix.AECImpObjPtrArray_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    CyneNix.AECImpObjPtrArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, AECImpObjPtrArray values) {
    CyneNix.AECImpObjPtrArray_SetRange(swigCPtr, index, AECImpObjPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The search and removal methods pass only the element's handle, so a null value is sent as a
  /// zero handle. Contains, IndexOf, LastIndexOf and Remove all return whatever the native call
  /// reports.
  /// </summary>
  public bool Contains(AECImpObj value) {
    bool ret = CyneNix.AECImpObjPtrArray_Contains(swigCPtr, AECImpObj.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(AECImpObj value) {
    int ret = CyneNix.AECImpObjPtrArray_IndexOf(swigCPtr, AECImpObj.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(AECImpObj value) {
    int ret = CyneNix.AECImpObjPtrArray_LastIndexOf(swigCPtr, AECImpObj.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(AECImpObj value) {
    bool ret = CyneNix.AECImpObjPtrArray_Remove(swigCPtr, AECImpObj.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
