/*
 * Presents a native array of AEC2dSectionSegmentGroup pointers as a .NET IList, holding only a
 * handle to that array and forwarding every list operation to a CyneNix entry point. After each
 * native call the wrapper checks CyneNix.SWIGPendingException and rethrows any exception that call
 * left pending. Whether a wrapper owns the native memory depends on whether a Teigha memory
 * transaction is current when it is created: with one, the transaction is given an owning wrapper
 * and the caller gets a non-owning one. The nested enumerator walks the list by index and stops as
 * soon as it sees the element count change.
 */
namespace Teigha.Arc {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    public class AEC2dSectionSegmentGroupPtrArray : IDisposable, IEnumerable, IList<AEC2dSectionSegmentGroup>, ICollection<AEC2dSectionSegmentGroup>, IEnumerable<AEC2dSectionSegmentGroup> {
  /// <summary>
  /// Handle to the native array; Dispose resets it to a zero handle, after which every call passes
  /// a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native array; Dispose clears it before deleting, so the
  /// delete runs at most once per wrapper.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer without copying it; cMemoryOwn decides whether Dispose
  /// deletes it, so two owning wrappers over one pointer would each delete it.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AEC2dSectionSegmentGroupPtrArray(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a null array argument reaches native code as a null pointer
  /// instead of throwing here.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AEC2dSectionSegmentGroupPtrArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was not called, and releases the native array through the same path.
  /// </summary>
  ~AEC2dSectionSegmentGroupPtrArray() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks on the instance so that the finalizer and an explicit Dispose cannot both delete the
  /// array. The handle is zeroed even for non-owning wrappers. The disposing flag is not consulted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AEC2dSectionSegmentGroupPtrArray(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Builds an empty native array through the parameterless constructor, then adds elements one at
  /// a time; an element that is not an AEC2dSectionSegmentGroup makes the foreach cast throw
  /// InvalidCastException after the earlier elements were already added.
  /// </summary>
  public AEC2dSectionSegmentGroupPtrArray(ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (AEC2dSectionSegmentGroup element in c) {
      this.Add(element);
    }
  }

  /// <summary>
  /// Ownership depends on the current transaction: with none, this wrapper owns the array; with
  /// one, a second owning wrapper over the same handle is given to the transaction, and this
  /// wrapper does not own it, leaving deletion to the transaction.
  /// </summary>
  public AEC2dSectionSegmentGroupPtrArray() : this(CyneNix.new_AEC2dSectionSegmentGroupPtrArray__SWIG_0(), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(transaction != null) transaction.AddObject(new AEC2dSectionSegmentGroupPtrArray(swigCPtr.Handle, true)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}

  /// <summary>
  /// Copies other's native array; a null other passes a zero handle to the native copy. Ownership
  /// follows the same transaction rule as the parameterless constructor.
  /// </summary>
  public AEC2dSectionSegmentGroupPtrArray(AEC2dSectionSegmentGroupPtrArray other) : this(CyneNix.new_AEC2dSectionSegmentGroupPtrArray__SWIG_1(AEC2dSectionSegmentGroupPtrArray.getCPtr(other)), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(transaction != null) transaction.AddObject(new AEC2dSectionSegmentGroupPtrArray(swigCPtr.Handle, true)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}

  /// <summary>
  /// Preallocates room for capacity elements; ownership follows the same transaction rule as the
  /// other constructors.
  /// </summary>
  public AEC2dSectionSegmentGroupPtrArray(int capacity) : this(CyneNix.new_AEC2dSectionSegmentGroupPtrArray__SWIG_2(capacity), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if(transaction != null) transaction.AddObject(new AEC2dSectionSegmentGroupPtrArray(swigCPtr.Handle, true)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();}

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

  public AEC2dSectionSegmentGroup this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  /// <summary>
  /// The setter rejects values below the current count. The int-to-uint comparison widens both
  /// sides, so any negative value also throws; for example, -1 &lt; 0 with an empty list. Otherwise
  /// reserve receives the value.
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

  /// <summary>
  /// The unsigned native size is cast to int.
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

  public void CopyTo(AEC2dSectionSegmentGroup[] array)
  {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(AEC2dSectionSegmentGroup[] array, int arrayIndex)
  {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// All argument checks run before any element is copied, so a rejected call leaves array
  /// untouched. Elements come from getitemcopy rather than the indexer, so each copied element
  /// follows getitemcopy's ownership rule.
  /// </summary>
  public void CopyTo(int index, AEC2dSectionSegmentGroup[] array, int arrayIndex, int count)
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
    // With Count 4, index 2 and count 3 give 5 > 4 and throw; index 1 and count 3 copy elements 1
    // to 3.
    if (index+count > this.Count || arrayIndex+count > array.Length)
      throw new ArgumentException("Number of elements to copy is too large.");
    for (int i=0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  //
  // C# Generics make this method necessary.
  //

  IEnumerator<AEC2dSectionSegmentGroup> IEnumerable<AEC2dSectionSegmentGroup>.GetEnumerator() {
    return new AEC2dSectionSegmentGroupPtrArrayEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new AEC2dSectionSegmentGroupPtrArrayEnumerator(this);
  }

  public AEC2dSectionSegmentGroupPtrArrayEnumerator GetEnumerator() {
    return new AEC2dSectionSegmentGroupPtrArrayEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public class AEC2dSectionSegmentGroupPtrArrayEnumerator : IEnumerator, IEnumerator<AEC2dSectionSegmentGroup>, IDisposable {
    private AEC2dSectionSegmentGroupPtrArray collectionRef;
    private int currentIndex;
    private object currentObject;
    /// <summary>
    /// Element count captured at construction; MoveNext and Reset compare against it to detect
    /// added or removed elements.
    /// </summary>
    private int currentSize;

    public AEC2dSectionSegmentGroupPtrArrayEnumerator(AEC2dSectionSegmentGroupPtrArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe iterator Current
    public AEC2dSectionSegmentGroup Current {
      // The checks run in order: before the first MoveNext, past the last index, then a null
      // currentObject, which MoveNext sets whenever it refuses to advance.
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (AEC2dSectionSegmentGroup)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Advances only while the next index is in range and the count still matches the snapshot.
    /// Example: with snapshot 3 at index 1 and the count still 3, it moves to 2; if an Add made the
    /// count 4, it returns false and clears currentObject.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
        return moveOkay;
      } else {
        currentObject = null;
        return moveOkay;
      }
    }

    /// <summary>
    /// Rewinds before checking, so after a size change the enumerator is rewound and then still
    /// throws.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only clears enumerator state; the list itself is not disposed.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public void Clear() {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_Clear(swigCPtr);
    // Rethrows any exception the native call left pending; every native call in this class is
    // followed by this same check.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Add(AEC2dSectionSegmentGroup x) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_Add(swigCPtr, AEC2dSectionSegmentGroup.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The unsigned native element count behind Count and the Capacity setter check.
  /// </summary>
  private uint size() {
    uint ret = CyneNix.AEC2dSectionSegmentGroupPtrArray_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = CyneNix.AEC2dSectionSegmentGroupPtrArray_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Public, unlike reserve: sets the element count directly, with no range check on this side.
  /// </summary>
  public  void resize(uint logicalLength) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_resize(swigCPtr, logicalLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Used by CopyTo. With a current transaction, the transaction receives an owning wrapper and the
  /// caller a non-owning one over the same pointer; without one, the caller's wrapper owns it. The
  /// pending-exception check runs only after the wrapper is built.
  /// </summary>
  private AEC2dSectionSegmentGroup getitemcopy(int index) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AEC2dSectionSegmentGroupPtrArray_getitemcopy(swigCPtr, index);
                AEC2dSectionSegmentGroup ret = null;
                if(transaction != null) {
                    transaction.AddObject((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ptr, true));
                    ret = (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ptr, false);
                } else {
                    ret = (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ptr, true);
                }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Backs the indexer getter and the enumerator. It applies the same ownership rule as
  /// getitemcopy; only the native entry point differs.
  /// </summary>
  private AEC2dSectionSegmentGroup getitem(int index) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AEC2dSectionSegmentGroupPtrArray_getitem(swigCPtr, index);
                AEC2dSectionSegmentGroup ret = null;
                if(transaction != null) {
                    transaction.AddObject((AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ptr, true));
                    ret = (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ptr, false);
                } else {
                    ret = (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ptr, true);
                }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Backs the indexer setter; a null val passes a zero handle.
  /// </summary>
  private void setitem(int index, AEC2dSectionSegmentGroup val) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_setitem(swigCPtr, index, AEC2dSectionSegmentGroup.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Appends the elements of values natively; a null values passes a zero handle.
  /// </summary>
  public void AddRange(AEC2dSectionSegmentGroupPtrArray values) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_AddRange(swigCPtr, AEC2dSectionSegmentGroupPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AEC2dSectionSegmentGroupPtrArray GetRange(int index, int count) {
    IntPtr cPtr = CyneNix.AEC2dSectionSegmentGroupPtrArray_GetRange(swigCPtr, index, count);
    // A zero pointer yields null. The returned wrapper owns its native array, so disposing it
    // deletes the range.
    AEC2dSectionSegmentGroupPtrArray ret = (cPtr == IntPtr.Zero) ? null : new AEC2dSectionSegmentGroupPtrArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, AEC2dSectionSegmentGroup x) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_Insert(swigCPtr, index, AEC2dSectionSegmentGroup.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, AEC2dSectionSegmentGroupPtrArray values) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_InsertRange(swigCPtr, index, AEC2dSectionSegmentGroupPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static AEC2dSectionSegmentGroupPtrArray Repeat(AEC2dSectionSegmentGroup value, int count) {
    IntPtr cPtr = CyneNix.AEC2dSectionSegmentGroupPtrArray_Repeat(AEC2dSectionSegmentGroup.getCPtr(value), count);
    // Like GetRange, the result owns its native array, and it is not registered with any
    // transaction.
    AEC2dSectionSegmentGroupPtrArray ret = (cPtr == IntPtr.Zero) ? null : new AEC2dSectionSegmentGroupPtrArray(cPtr, true/*Managed*/);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, AEC2dSectionSegmentGroupPtrArray values) {
    CyneNix.AEC2dSectionSegmentGroupPtrArray_SetRange(swigCPtr, index, AEC2dSectionSegmentGroupPtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove pass the native handle of value, so the comparison
  /// happens in native code.
  /// </summary>
  public bool Contains(AEC2dSectionSegmentGroup value) {
    bool ret = CyneNix.AEC2dSectionSegmentGroupPtrArray_Contains(swigCPtr, AEC2dSectionSegmentGroup.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int IndexOf(AEC2dSectionSegmentGroup value) {
    int ret = CyneNix.AEC2dSectionSegmentGroupPtrArray_IndexOf(swigCPtr, AEC2dSectionSegmentGroup.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(AEC2dSectionSegmentGroup value) {
    int ret = CyneNix.AEC2dSectionSegmentGroupPtrArray_LastIndexOf(swigCPtr, AEC2dSectionSegmentGroup.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(AEC2dSectionSegmentGroup value) {
    bool ret = CyneNix.AEC2dSectionSegmentGroupPtrArray_Remove(swigCPtr, AEC2dSectionSegmentGroup.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
