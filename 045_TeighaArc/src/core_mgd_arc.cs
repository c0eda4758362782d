using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {
using global::System;
using global::System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

using Teigha.Core;
using Teigha.TD;
using System.ComponentModel;


/// <summary>
/// A collection that stores \link Teigha.Arc.AECSectionSegment AECSectionSegment\endlink objects.
/// <para>Corresponding C++ library: AecSectionMgd</para>
/// <para>Corresponding C++ type: <c>std::list&lt;OdSyncPtr&lt;OdArxListNode&lt; OdSmartPtr&lt;OdAecSectionSegment&gt; &gt; &gt; &gt;</c></para>
/// </summary>
/// <remarks>Implements: System.IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList&lt;AECSectionSegment&gt;, System.Collections.Generic.ICollection&lt;AECSectionSegment&gt;, System.Collections.Generic.IEnumerable&lt;AECSectionSegment&gt;</remarks>
public class AECSectionSegmentPtrArray : global::System.IDisposable, global::System.Collections.IEnumerable
    , global::System.Collections.Generic.IList<AECSectionSegment>
    , global::System.Collections.Generic.ICollection<AECSectionSegment>
    , global::System.Collections.Generic.IEnumerable<AECSectionSegment>
{
  /// <summary>
  /// Pointer to the native list. Wrapping it in a HandleRef keeps this object alive until a
  /// P/Invoke call that receives it returns.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native list. It is false for wrappers that only borrow a
  /// pointer owned elsewhere.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();
  /// <summary>
  ///  <span class="FSDoxygenEmptyPara"> </span> 
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSectionSegmentPtrArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
    // The flag is stored before the handle, so the pair is already consistent when Dispose runs.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSectionSegmentPtrArray obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called. It can still free a native list this wrapper owns.
  /// </summary>
  ~AECSectionSegmentPtrArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // The native side has been released, so the finalizer would only repeat a no-op.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Serializes an explicit Dispose against the finalizer thread.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so a second Dispose cannot delete the
          // same native list twice.
          swigCMemOwn = false;
          CyneNix.delete_AECSectionSegmentPtrArray(swigCPtr);
          
        }
        // A zero handle makes every later Dispose skip the block.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }


  /// <summary>
  /// <see cref="AECSectionSegmentPtrArray" />
  /// </summary>
  public AECSectionSegmentPtrArray(global::System.Collections.ICollection c) : this() {
    // A null source is rejected before any element is added. An empty collection produces an empty
    // list.
    if (c == null)
      throw new global::System.ArgumentNullException("c");
    // foreach casts each element to AECSectionSegment, so an element of another type throws
    // InvalidCastException. Elements added before it stay in the list.
    foreach (AECSectionSegment element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray" />
  /// </summary>
  public AECSectionSegmentPtrArray() : this(CyneNix.new_AECSectionSegmentPtrArray__SWIG_0(), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    MemoryTransaction oldTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(oldTransaction != null)
    {
      // Inside a transaction, a second, owning wrapper over the same handle is handed to the
      // transaction. The transaction then holds the only delete, and this instance only borrows
      // the list.
      oldTransaction.AddObject(new AECSectionSegmentPtrArray(this.swigCPtr.Handle, true));
    }
    // Errors raised on the native side are parked and rethrown here as managed exceptions, after
    // the transaction bookkeeping is done.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="AECSectionSegmentPtrArray" />
  /// </summary>
  public AECSectionSegmentPtrArray(AECSectionSegmentPtrArray other) : this(CyneNix.new_AECSectionSegmentPtrArray__SWIG_1(AECSectionSegmentPtrArray.getCPtr(other)), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    MemoryTransaction oldTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(oldTransaction != null)
    {
      // Same ownership split as the parameterless constructor: the transaction owns the copy and
      // this instance borrows it.
      oldTransaction.AddObject(new AECSectionSegmentPtrArray(this.swigCPtr.Handle, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="AECSectionSegmentPtrArray" />
  /// </summary>
  public AECSectionSegmentPtrArray(int capacity) : this(CyneNix.new_AECSectionSegmentPtrArray__SWIG_2(capacity), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    MemoryTransaction oldTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(oldTransaction != null)
    {
      // Same ownership split as the other constructors, here for a list created with the requested
      // capacity.
      oldTransaction.AddObject(new AECSectionSegmentPtrArray(this.swigCPtr.Handle, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns true if the <c>AECSectionSegmentPtrArray</c> is of a fixed size.
  /// </summary>
  public bool IsFixedSize {
    get {
      return false;
    }
  }

  /// <summary>
  /// Returns true if the <c>AECSectionSegmentPtrArray</c> is readonly.
  /// </summary>
  public bool IsReadOnly {
    get {
      return false;
    }
  }

  /// <summary>
  /// Gets or sets the element at the supplied index.  This member supports the object model infrastructure and is not intended to be used directly from your code. 
  /// </summary>
  /// <param name="index">The zero-based index of the element. </param>
  /// <returns> <c>AECSectionSegment</c> </returns>
  public AECSectionSegment this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// Gets or sets the number of elements the <c>AECSectionSegmentPtrArray</c> can store. 
  /// </summary>
  public int Capacity {
    get {
      return (int)capacity();
    }
    set {
      // int and uint compare as long, so a negative value is also below size() and throws rather
      // than wrapping to a huge uint. Example: Count 4, value 2 throws, value 10 reserves room for
      // 10.
      if (value < size())
        throw new global::System.ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// Gets the number of elements actually contained in the <c>AECSectionSegmentPtrArray</c>. 
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  /// <summary>
  /// Returns false as this array type is not synchronized.
  /// </summary>
  public bool IsSynchronized {
    get {
      return false;
    }
  }

  /// <summary>
  /// Copies the entire <c>AECSectionSegmentPtrArray</c> to a compatible one-dimensional array, starting at index 0 of the target array. 
  /// </summary>
  /// <param name="array">The one-dimensional array to copy to. </param>
  public void CopyTo(AECSectionSegment[] array)
  {
    // Copies all Count elements, with index and arrayIndex both set to 0.
    CopyTo(0, array, 0, this.Count);
  }

  /// <summary>
  /// Copies the entire <c>AECSectionSegmentPtrArray</c> to a compatible one-dimensional array, starting at the specified index of the target array.
  /// </summary>
  /// <param name="array">The one-dimensional array to copy to. </param>
  /// <param name="arrayIndex">The zero-based index in <paramref name="array" />  at which copying begins. </param>
  public void CopyTo(AECSectionSegment[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Copies a range of elements from the <c>AECSectionSegmentPtrArray</c> to a compatible one-dimensional array, starting at the specified index of the target array.
  /// </summary>
  /// <param name="index">The zero-based index in the source <c>AECSectionSegmentPtrArray</c>  at which copying begins. </param>
  /// <param name="array">The one-dimensional array to copy to. </param>
  /// <param name="arrayIndex">The zero-based index in <paramref name="array" />  at which copying begins. </param>
  /// <param name="count">The number of elements to copy. </param>
  public void CopyTo(int index, AECSectionSegment[] array, int arrayIndex, int count)
  {
    // Every check runs before anything is written, so a rejected call leaves the target array
    // untouched.
    if (array == null)
      throw new global::System.ArgumentNullException("array");
    if (index < 0)
      throw new global::System.ArgumentOutOfRangeException("index", "Value is less than zero");
    if (arrayIndex < 0)
      throw new global::System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
    if (count < 0)
      throw new global::System.ArgumentOutOfRangeException("count", "Value is less than zero");
    // SetValue below indexes a single dimension, so multi-dimensional arrays are refused here.
    if (array.Rank > 1)
      throw new global::System.ArgumentException("Multi dimensional array.", "array");
    // Both ranges must fit. Example: Count 5, index 3, count 3 gives 6 > 5, which throws.
    // Zero-length copies always pass.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new global::System.ArgumentException("Number of elements to copy is too large.");
    // Elements come from getitemcopy, not getitem, with the same transaction-dependent ownership
    // for each wrapper.
    for (int i = 0; i < count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }
  
  /// <summary>
  /// Returns an enumerator that can iterate through the <c>AECSectionSegmentPtrArray</c>.
  /// </summary>
  /// <returns>An <see cref="AECSectionSegmentPtrArrayEnumerator" /> for the entire <c>AECSectionSegmentPtrArray</c>. </returns>
  global::System.Collections.Generic.IEnumerator<AECSectionSegment> global::System.Collections.Generic.IEnumerable<AECSectionSegment>.GetEnumerator() {
    return new AECSectionSegmentPtrArrayEnumerator(this);
  }

  /// <summary>
  /// Returns an enumerator that can iterate through the <c>AECSectionSegmentPtrArray</c>.
  /// </summary>
  /// <returns>An <see cref="AECSectionSegmentPtrArrayEnumerator" /> for the entire <c>AECSectionSegmentPtrArray</c>. </returns>
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new AECSectionSegmentPtrArrayEnumerator(this);
  }

  /// <summary>
  /// Returns an enumerator that can iterate through the <c>AECSectionSegmentPtrArray</c>.
  /// </summary>
  /// <returns>An <see cref="AECSectionSegmentPtrArrayEnumerator" /> for the entire <c>AECSectionSegmentPtrArray</c>. </returns>
  public AECSectionSegmentPtrArrayEnumerator GetEnumerator() {
    return new AECSectionSegmentPtrArrayEnumerator(this);
  }
  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.Clear" />
  /// </summary>
  public void Clear() {
    CyneNix.AECSectionSegmentPtrArray_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.Add(AECSectionSegment)" />
  /// </summary>
  public void Add(AECSectionSegment x) {
    CyneNix.AECSectionSegmentPtrArray_Add(swigCPtr, Teigha.Arc.AECSectionSegment.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.size" />
  /// </summary>
  private uint size() {
    uint ret = CyneNix.AECSectionSegmentPtrArray_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.capacity" />
  /// </summary>
  private uint capacity() {
    uint ret = CyneNix.AECSectionSegmentPtrArray_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.reserve" />
  /// </summary>
  private void reserve(uint n) {
    CyneNix.AECSectionSegmentPtrArray_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.resize(uint)" />
  /// </summary>
  public void resize(uint logicalLength) {
    CyneNix.AECSectionSegmentPtrArray_resize(swigCPtr, logicalLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.getitemcopy(int)" />
  /// </summary>
  private AECSectionSegment getitemcopy(int index) {
    // The active transaction is read before the native call, and it decides who owns the returned
    // wrapper.
    MemoryTransaction transaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr =  CyneNix.AECSectionSegmentPtrArray_getitemcopy(swigCPtr, index);
    AECSectionSegment obj = null;
    if(transaction != null)
    {
      // With a transaction, an owning wrapper is given to the transaction and the caller gets a
      // non-owning one. The element then stays valid until the transaction ends, not until the
      // caller drops it.
      transaction.AddObject((AECSectionSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), ptr, true));
      obj = (AECSectionSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), ptr, false);
    } else {
      // Without a transaction, the caller's wrapper owns the native reference and releases it on
      // Dispose or finalization.
      obj = (AECSectionSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.getitem(int)" />
  /// </summary>
  private AECSectionSegment getitem(int index) {
    MemoryTransaction transaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr =  CyneNix.AECSectionSegmentPtrArray_getitem(swigCPtr, index);
    AECSectionSegment obj = null;
    if(transaction != null)
    {
      // Same ownership split as getitemcopy. Each call yields a new wrapper, so two reads of one
      // index are different managed objects.
      transaction.AddObject((AECSectionSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), ptr, true));
      obj = (AECSectionSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), ptr, false);
    } else {
      obj = (AECSectionSegment)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionSegment), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.setitem(int, AECSectionSegment)" />
  /// </summary>
  private void setitem(int index, AECSectionSegment val) {
    CyneNix.AECSectionSegmentPtrArray_setitem(swigCPtr, index, Teigha.Arc.AECSectionSegment.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.AddRange(AECSectionSegmentPtrArray)" />
  /// </summary>
  public void AddRange(AECSectionSegmentPtrArray values) {
    CyneNix.AECSectionSegmentPtrArray_AddRange(swigCPtr, AECSectionSegmentPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.GetRange(int, int)" />
  /// </summary>
  public AECSectionSegmentPtrArray GetRange(int index, int count) {
    IntPtr cPtr = CyneNix.AECSectionSegmentPtrArray_GetRange(swigCPtr, index, count);
    // A zero pointer becomes null. Otherwise the result owns the native range, which is deleted
    // when it is disposed or finalized.
    AECSectionSegmentPtrArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new AECSectionSegmentPtrArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.Insert(int, AECSectionSegment)" />
  /// </summary>
  public void Insert(int index, AECSectionSegment x) {
    CyneNix.AECSectionSegmentPtrArray_Insert(swigCPtr, index, Teigha.Arc.AECSectionSegment.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.InsertRange(int, AECSectionSegmentPtrArray)" />
  /// </summary>
  public void InsertRange(int index, AECSectionSegmentPtrArray values) {
    CyneNix.AECSectionSegmentPtrArray_InsertRange(swigCPtr, index, AECSectionSegmentPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.RemoveAt(int)" />
  /// </summary>
  public void RemoveAt(int index) {
    CyneNix.AECSectionSegmentPtrArray_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.RemoveRange(int, int)" />
  /// </summary>
  public void RemoveRange(int index, int count) {
    CyneNix.AECSectionSegmentPtrArray_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.Repeat(AECSectionSegment, int)" />
  /// </summary>
  public static AECSectionSegmentPtrArray Repeat(AECSectionSegment value, int count) {
    IntPtr cPtr = CyneNix.AECSectionSegmentPtrArray_Repeat(AECSectionSegment.getCPtr(value), count);
    // Like GetRange, the result owns its native list, which is deleted when it is disposed or
    // finalized.
    AECSectionSegmentPtrArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new AECSectionSegmentPtrArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.Reverse" />
  /// </summary>
  public void Reverse() {
    CyneNix.AECSectionSegmentPtrArray_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.Reverse(int, int)" />
  /// </summary>
  public void Reverse(int index, int count) {
    CyneNix.AECSectionSegmentPtrArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.SetRange(int, AECSectionSegmentPtrArray)" />
  /// </summary>
  public void SetRange(int index, AECSectionSegmentPtrArray values) {
    CyneNix.AECSectionSegmentPtrArray_SetRange(swigCPtr, index, AECSectionSegmentPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.Contains(AECSectionSegment)" />
  /// </summary>
  public bool Contains(AECSectionSegment value) {
    bool ret = CyneNix.AECSectionSegmentPtrArray_Contains(swigCPtr, Teigha.Arc.AECSectionSegment.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.IndexOf(AECSectionSegment)" />
  /// </summary>
  public int IndexOf(AECSectionSegment value) {
    int ret = CyneNix.AECSectionSegmentPtrArray_IndexOf(swigCPtr, Teigha.Arc.AECSectionSegment.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.LastIndexOf(AECSectionSegment)" />
  /// </summary>
  public int LastIndexOf(AECSectionSegment value) {
    int ret = CyneNix.AECSectionSegmentPtrArray_LastIndexOf(swigCPtr, Teigha.Arc.AECSectionSegment.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionSegmentPtrArray.Remove(AECSectionSegment)" />
  /// </summary>
  public bool Remove(AECSectionSegment value) {
    bool ret = CyneNix.AECSectionSegmentPtrArray_Remove(swigCPtr, Teigha.Arc.AECSectionSegment.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// An enumerator class for the <c>AECSectionSegmentPtrArray</c> class.
  /// </summary>
  public class AECSectionSegmentPtrArrayEnumerator : global::System.Collections.IEnumerator
      , global::System.Collections.Generic.IEnumerator<AECSectionSegment>
  , global::System.IDisposable
  {
    /// <summary>
    /// The enumerator reads through the live list; it takes no copy of the elements.
    /// </summary>
    private AECSectionSegmentPtrArray collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    /// <summary>
    /// The default constructor for the enumerator class.
    /// </summary>
    /// <param name="collection">The collection to enumerate. </param>
    public AECSectionSegmentPtrArrayEnumerator(AECSectionSegmentPtrArray collection) {
          collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      // The count is captured once here. MoveNext and Reset compare later counts against it to
      // detect changes.
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// Gets an <c>AECSectionSegment</c> representing the current element in the collection. 
    /// </summary>
    public AECSectionSegment Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        // MoveNext clears currentObject whenever it fails, including after a size change, so
        // Current reports a modification here.
        if (currentObject == null)
          throw new global::System.InvalidOperationException("Collection modified.");
        return (AECSectionSegment)currentObject;
      }
    }

    /// <summary>
    /// Gets an <c>Object</c> representing the current element in the collection. 
    /// </summary>
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Advances the enumerator to the next element.
    /// </summary>
    /// <returns>
    /// The new enumerator position.
    /// </returns>
    public bool MoveNext() {
            int size = collectionRef.Count;
            // Advancing requires both a next index and an unchanged count. A replacement through
            // the indexer keeps the count and is not detected.
            bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Goes through the indexer, so every step creates a new wrapper whose ownership follows
        // the active transaction.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// Sets the enumerator to its initial position, which is before the first element in the collection. 
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // The position is cleared before the check, so the enumerator is already reset when the
      // exception is thrown.
      if (collectionRef.Count != currentSize) {
        throw new global::System.InvalidOperationException("Collection modified.");
      }
    }
    /// <summary>
    /// <see cref="System.IDisposable" />
    /// </summary>
    public void Dispose() {
        // Only the position is cleared. The enumerated list is not disposed.
        currentIndex = -1;
        currentObject = null;
    }
  }

}
/// <summary>
/// <para>Corresponding C++ library: AecSectionMgd</para>
/// <para>Corresponding C++ type: <c>OdAecSectionVertex</c></para>
/// </summary>
/// <remarks>* Originally imported from class OdAecSectionVertex.</remarks>
public class AECSectionVertex : AECImpObj {
  /// <summary>
  /// Pointer typed as the vertex itself. The base class receives the upcast pointer from the
  /// constructor.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  ///  <span class="FSDoxygenEmptyPara"> </span> 
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSectionVertex(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSectionVertex_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSectionVertex obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the vertex-specific entry point first, then lets the base clean up its own
  /// handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The inherited ownership flag is cleared before the delete, so it is already false when
          // base.Dispose runs below.
          swigCMemOwn = false;
          CyneNix.delete_AECSectionVertex(swigCPtr);
          
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    // Runs inside the same lock, so the derived and base handles are released as one step.
    base.Dispose(disposing);
    }
  }


  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.cast(OdRxObject)" />
  /// </summary>
  public static new AECSectionVertex cast(global::Teigha.Core.OdRxObject pObj) {
    MemoryTransaction transaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr =  CyneNix.AECSectionVertex_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSectionVertex obj = null;
    if(transaction != null)
    {
      // Same ownership split as the list accessors: the transaction owns, and the caller receives
      // a borrowing wrapper.
      transaction.AddObject((AECSectionVertex)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionVertex), ptr, true));
      obj = (AECSectionVertex)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionVertex), ptr, false);
    } else {
      obj = (AECSectionVertex)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionVertex), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.desc" />
  /// </summary>
  public new static OdRxClass desc() {
    // The class descriptor wrapper is created without ownership, so disposing it never deletes the
    // descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSectionVertex_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.isA" />
  /// </summary>
  public new virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSectionVertex_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.queryX" />
  /// </summary>
  public new virtual OdRxObject queryX(OdRxClass protocolClass) {
    // The result is wrapped without ownership and returned as OdRxObject.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECSectionVertex_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.createObject" />
  /// </summary>
  public static AECSectionVertex createObject() {
    MemoryTransaction transaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr =  CyneNix.AECSectionVertex_createObject();
    AECSectionVertex obj = null;
    if(transaction != null)
    {
      // A new vertex created inside a transaction is owned by the transaction. Outside one, the
      // returned wrapper owns it.
      transaction.AddObject((AECSectionVertex)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionVertex), ptr, true));
      obj = (AECSectionVertex)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionVertex), ptr, false);
    } else {
      obj = (AECSectionVertex)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSectionVertex), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.GetAECType" />
  /// </summary>
  public new virtual ushort GetAECType() {
    ushort ret = CyneNix.AECSectionVertex_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.referenceModule" />
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECSectionVertex_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.dxfInFields" />
  /// </summary>
  public new virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status code is returned as OdResult; callers must check it, because only pending
    // native exceptions are thrown.
    OdResult ret = (OdResult)CyneNix.AECSectionVertex_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.dxfOutFields" />
  /// </summary>
  public new virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECSectionVertex_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.GetPosition" />
  /// </summary>
  public OdGePoint2d GetPosition() {
    // The point is wrapped without ownership, so disposing it does not free the native point.
    OdGePoint2d ret = new OdGePoint2d(CyneNix.AECSectionVertex_GetPosition(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVertex.SetPosition" />
  /// </summary>
  public void SetPosition(OdGePoint2d ptPosition) {
    // A null point is passed as a zero handle via getCPtr.
    CyneNix.AECSectionVertex_SetPosition(swigCPtr, OdGePoint2d.getCPtr(ptPosition));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so the real class name can be read from a raw pointer before any
  /// wrapper exists.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSectionVertex_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
/// <summary>
/// <para>Corresponding C++ library: AecSectionMgd</para>
/// <para>Corresponding C++ type: <c>OdAecSectionVerticalSectionLine</c></para>
/// </summary>
public class AECSectionVerticalSectionLine : OdEdCommand {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  ///  <span class="FSDoxygenEmptyPara"> </span> 
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSectionVerticalSectionLine(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSectionVerticalSectionLine_SWIGUpcast(cPtr), cMemoryOwn) {
    // As with the vertex, the base receives the upcast command pointer while this field keeps the
    // derived one.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECSectionVerticalSectionLine obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the command-specific delete, so base.Dispose below sees
          // the flag already false.
          swigCMemOwn = false;
          CyneNix.delete_AECSectionVerticalSectionLine(swigCPtr);
          
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
    base.Dispose(disposing);
    }
  }


  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVerticalSectionLine.localName" />
  /// </summary>
  public override string localName() {
    string ret = CyneNix.AECSectionVerticalSectionLine_localName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVerticalSectionLine.groupName" />
  /// </summary>
  public override string groupName() {
    string ret = CyneNix.AECSectionVerticalSectionLine_groupName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVerticalSectionLine.globalName" />
  /// </summary>
  public override string globalName() {
    string ret = CyneNix.AECSectionVerticalSectionLine_globalName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVerticalSectionLine.execute" />
  /// </summary>
  public override void execute(OdEdCommandContext pCmdCtx) {
    // A null context is passed as a zero handle. Native errors surface after the call as managed
    // exceptions.
    CyneNix.AECSectionVerticalSectionLine_execute(swigCPtr, OdEdCommandContext.getCPtr(pCmdCtx));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSectionVerticalSectionLine_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <see cref="Teigha.Arc.AECSectionVerticalSectionLine.flags" />
  /// </summary>
  public new virtual int vb_flags() {
    // Forwards to the inherited flags() with no native call of its own, so no pending-exception
    // check follows.
    int ret =  flags();
    return ret;
  }

}

}
