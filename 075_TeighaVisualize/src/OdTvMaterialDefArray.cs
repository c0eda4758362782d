/*
 * Presents a native array of material definitions as a .NET IList. Each member calls a
 * TV_GlobalsPINVOKE entry point and rethrows any exception the native side left pending. The
 * constructors consult the MemoryManager's current transaction. When a transaction is open, it
 * receives an owning wrapper over the new pointer and the constructed wrapper does not own it.
 * Reads through the indexer give non-owning element wrappers, while CopyTo fills arrays with
 * owning copies. The nested enumerator records the count when created and stops or throws once the
 * size changes.
 */
namespace Teigha.Visualize {
  using Teigha.Visualize;
  using Teigha.Core;

using System;
using System.Runtime.InteropServices;

public class OdTvMaterialDefArray : IDisposable, System.Collections.IEnumerable
    , System.Collections.Generic.IList<OdTvMaterialDef>
 {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// False when a transaction was open at construction or the pointer was wrapped without
  /// ownership; only an owning wrapper deletes the native array.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvMaterialDefArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvMaterialDefArray obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvMaterialDefArray() {
    Dispose();
  }

  /// <summary>
  /// Uses the same guarded delete as OdTvMaterialDef. The flag is rechecked and cleared under the
  /// lock before delete_OdTvMaterialDefArray, then the handle is zeroed.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvMaterialDefArray(swigCPtr);
            
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Builds an empty array through the parameterless constructor, so the transaction rule applies,
  /// then adds each element in turn. The foreach casts each item, so an element that is not an
  /// OdTvMaterialDef throws InvalidCastException after the earlier ones were already added.
  /// </summary>
  public OdTvMaterialDefArray(System.Collections.ICollection c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (OdTvMaterialDef element in c) {
      this.Add(element);
    }
  }public OdTvMaterialDefArray() : this(TV_GlobalsPINVOKE.new_OdTvMaterialDefArray__SWIG_0(), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    // With an open transaction, this wrapper was built with ownership false. A second, owning
    // wrapper over the same handle goes to the transaction, so this one never deletes the array
    // itself.
    var objTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(objTransaction != null)
      objTransaction.AddObject(new OdTvMaterialDefArray(swigCPtr.Handle, true));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies other through the native copy constructor, and a null other passes a zero pointer.
  /// Ownership follows the same transaction rule as the parameterless constructor.
  /// </summary>
  public OdTvMaterialDefArray(OdTvMaterialDefArray other) : this(TV_GlobalsPINVOKE.new_OdTvMaterialDefArray__SWIG_1(OdTvMaterialDefArray.getCPtr(other)), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    var objTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(objTransaction != null)
      objTransaction.AddObject(new OdTvMaterialDefArray(swigCPtr.Handle, true));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// capacity goes to the native constructor unchecked; ownership follows the same transaction
  /// rule.
  /// </summary>
  public OdTvMaterialDefArray(int capacity) : this(TV_GlobalsPINVOKE.new_OdTvMaterialDefArray__SWIG_2(capacity), MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
    var objTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if(objTransaction != null)
      objTransaction.AddObject(new OdTvMaterialDefArray(swigCPtr.Handle, true));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Elements can be added, removed and replaced, so both IsFixedSize and IsReadOnly report false.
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
  /// Reads return a wrapper that does not own the native element; writes pass value's pointer to
  /// setitem.
  /// </summary>
  public OdTvMaterialDef this[int index]  {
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
      // int and uint are compared as long, so negative values throw too. With Count 5, both 3 and
      // -1 throw, while 8 reserves room for 8.
      if (value < size())
        throw new ArgumentOutOfRangeException("Capacity");
      reserve((uint)value);
    }
  }

  /// <summary>
  /// The native size is a uint cast to int.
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
  /// Copies every element, starting at array[0].
  /// </summary>
  public void CopyTo(OdTvMaterialDef[] array) {
    CopyTo(0, array, 0, this.Count);
  }

  public void CopyTo(OdTvMaterialDef[] array, int arrayIndex) {
    CopyTo(0, array, arrayIndex, this.Count);
  }

  /// <summary>
  /// Example: with Count 4, index 2 and count 3 give 5 &gt; 4 and throw. Index 1 and count 3 copy
  /// elements 1 to 3 into array[arrayIndex] onward. Each slot gets an owning wrapper from
  /// getitemcopy that frees its own native object on Dispose.
  /// </summary>
  public void CopyTo(int index, OdTvMaterialDef[] array, int arrayIndex, int count) {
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
    for (int i = 0; i<count; i++)
      array.SetValue(getitemcopy(index+i), arrayIndex+i);
  }

  /// <summary>
  /// All three GetEnumerator methods return the same nested type. The public one lets foreach bind
  /// to the concrete enumerator instead of the interfaces.
  /// </summary>
  System.Collections.Generic.IEnumerator<OdTvMaterialDef> System.Collections.Generic.IEnumerable<OdTvMaterialDef>.GetEnumerator() {
    return new OdTvMaterialDefArrayEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new OdTvMaterialDefArrayEnumerator(this);
  }

  public OdTvMaterialDefArrayEnumerator GetEnumerator() {
    return new OdTvMaterialDefArrayEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class OdTvMaterialDefArrayEnumerator : System.Collections.IEnumerator
    , System.Collections.Generic.IEnumerator<OdTvMaterialDef>
  {
    private OdTvMaterialDefArray collectionRef;
    private int currentIndex;
    /// <summary>
    /// Element read by the last successful MoveNext. It is null before the first move, after a
    /// failed move and after Reset.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count taken at construction; MoveNext and Reset compare the live count against it to detect
    /// size changes.
    /// </summary>
    private int currentSize;

    public OdTvMaterialDefArrayEnumerator(OdTvMaterialDefArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe version of IEnumerator.Current
    public OdTvMaterialDef Current {
      // Example: with Count 2, two successful MoveNext calls leave currentIndex at 1. A third
      // returns false and nulls currentObject without moving the index, so Current then fails the
      // null check.
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (OdTvMaterialDef)currentObject;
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
      // Moving needs a next index below the live count and an unchanged count. After an element is
      // added or removed, every later call returns false.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Goes through the indexer, so the current element is a non-owning wrapper.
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
      // The position is cleared before the check, so the enumerator is rewound even when it
      // throws.
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only the position is cleared; the collection is left untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public void Clear() {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_Clear(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// x's pointer is handed to native code, and a null x passes a zero pointer.
  /// </summary>
  public void Add(OdTvMaterialDef x) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_Add(swigCPtr, OdTvMaterialDef.getCPtr(x));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  private uint size() {
    uint ret = TV_GlobalsPINVOKE.OdTvMaterialDefArray_size(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = TV_GlobalsPINVOKE.OdTvMaterialDefArray_capacity(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_reserve(swigCPtr, n);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the logical length in native code. Unlike the Capacity setter, no managed range check is
  /// made.
  /// </summary>
  public void resize(uint logicalLength) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_resize(swigCPtr, logicalLength);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// getitemcopy wraps with ownership and getitem without. CopyTo uses the first, the indexer the
  /// second.
  /// </summary>
  private OdTvMaterialDef getitemcopy(int index) {
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvMaterialDefArray_getitemcopy(swigCPtr, index), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private OdTvMaterialDef getitem(int index) {
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvMaterialDefArray_getitem(swigCPtr, index), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, OdTvMaterialDef val) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_setitem(swigCPtr, index, OdTvMaterialDef.getCPtr(val));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// values crosses by handle, and null becomes a zero pointer.
  /// </summary>
  public void AddRange(OdTvMaterialDefArray values) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_AddRange(swigCPtr, OdTvMaterialDefArray.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvMaterialDefArray GetRange(int index, int count) {
    // Index and count go to native code unchecked. Unlike the constructors, the result is not
    // registered with a transaction.
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvMaterialDefArray_GetRange(swigCPtr, index, count);
    // The returned array is owned by the wrapper and freed on Dispose. A zero
    // pointer gives null.
    OdTvMaterialDefArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new OdTvMaterialDefArray(cPtr, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, OdTvMaterialDef x) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_Insert(swigCPtr, index, OdTvMaterialDef.getCPtr(x));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, OdTvMaterialDefArray values) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_InsertRange(swigCPtr, index, OdTvMaterialDefArray.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_RemoveAt(swigCPtr, index);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_RemoveRange(swigCPtr, index, count);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so no array handle is passed. The result is wrapped with ownership and no transaction
  /// registration, and a zero pointer gives null.
  /// </summary>
  public static OdTvMaterialDefArray Repeat(OdTvMaterialDef value, int count) {
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvMaterialDefArray_Repeat(OdTvMaterialDef.getCPtr(value), count);
    OdTvMaterialDefArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new OdTvMaterialDefArray(cPtr, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Reverse() {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_Reverse__SWIG_0(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, OdTvMaterialDefArray values) {
    TV_GlobalsPINVOKE.OdTvMaterialDefArray_SetRange(swigCPtr, index, OdTvMaterialDefArray.getCPtr(values));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove compare in native code using value's pointer; the
  /// managed side only returns the native result.
  /// </summary>
  public bool Contains(OdTvMaterialDef value) {
    bool ret = TV_GlobalsPINVOKE.OdTvMaterialDefArray_Contains(swigCPtr, OdTvMaterialDef.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned index comes unchanged from native code.
  /// </summary>
  public int IndexOf(OdTvMaterialDef value) {
    int ret = TV_GlobalsPINVOKE.OdTvMaterialDefArray_IndexOf(swigCPtr, OdTvMaterialDef.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(OdTvMaterialDef value) {
    int ret = TV_GlobalsPINVOKE.OdTvMaterialDefArray_LastIndexOf(swigCPtr, OdTvMaterialDef.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Remove(OdTvMaterialDef value) {
    bool ret = TV_GlobalsPINVOKE.OdTvMaterialDefArray_Remove(swigCPtr, OdTvMaterialDef.getCPtr(value));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
