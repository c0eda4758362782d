/*
 * Wraps a native array of AECEvReactor elements as a managed list. Operations forward through
 * CyneNix to the native array held in swigCPtr, and a pending native error is rethrown as a
 * managed exception right after the call. Who frees the array is fixed at construction: with no
 * current memory transaction this wrapper owns it and deletes it in Dispose. With a transaction
 * active, a second owning wrapper is handed to the transaction and this one only borrows the
 * pointer. The nested enumerator reads through the indexer and stops as soon as Count differs from
 * the count it saw when created.
 */
namespace Teigha.Arc
{
  using System;
  using System.Runtime.InteropServices;

  public class AECEvReactorArray : IDisposable, System.Collections.IEnumerable , System.Collections.Generic.IList<AECEvReactor>, System.Collections.Generic.ICollection<AECEvReactor>, System.Collections.Generic.IEnumerable<AECEvReactor>
  {
    /// <summary>
    /// Handle to the native array; it is replaced by a zero handle once disposed, which turns later
    /// Dispose calls into no-ops.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this wrapper must delete the native array; it is cleared before the delete call so
    /// this wrapper never deletes the same array twice.
    /// </summary>
    protected bool swigCMemOwn;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECEvReactorArray(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECEvReactorArray obj) {
      // A null wrapper maps to a zero handle, so passing null to calls such as Add, AddRange or
      // the copy constructor sends a zero pointer to the native side instead of throwing here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only when Dispose was never called, since Dispose suppresses finalization; it releases
    /// through the same path with disposing set to false.
    /// </summary>
    ~AECEvReactorArray() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // The lock keeps a user Dispose and the finalizer from racing on this instance; the native
      // delete happens only when swigCMemOwn is set, and a borrowed pointer is simply forgotten.
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECEvReactorArray(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Each element is cast to AECEvReactor by the foreach, so a collection holding another type
    /// throws InvalidCastException part way through; elements are appended in enumeration order
    /// through Add.
    /// </summary>
    public AECEvReactorArray(System.Collections.ICollection c) : this() {
      if (c == null)
        throw new ArgumentNullException("c");
      foreach (AECEvReactor element in c) {
        this.Add(element);
      }
    }

    /// <summary>
    /// Passes ownership true only when no memory transaction is active; otherwise this wrapper
    /// borrows, and a second wrapper over the same pointer with ownership true is registered so the
    /// transaction frees the array.
    /// </summary>
    public AECEvReactorArray(): this(CyneNix.new_AECEvReactorArray__SWIG_0(), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null)
    {
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if (transaction != null)
        transaction.AddObject(new AECEvReactorArray(swigCPtr.Handle, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native side builds the copy from other's handle; ownership follows the same transaction
    /// rule as the parameterless constructor.
    /// </summary>
    public AECEvReactorArray(AECEvReactorArray other): this(CyneNix.new_AECEvReactorArray__SWIG_1(AECEvReactorArray.getCPtr(other)), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null)
    {
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if (transaction != null)
        transaction.AddObject(new AECEvReactorArray(swigCPtr.Handle, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// capacity goes straight to the native allocator; ownership follows the same transaction rule
    /// as the other constructors.
    /// </summary>
    public AECEvReactorArray(int capacity): this(CyneNix.new_AECEvReactorArray__SWIG_2(capacity), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null)
    {
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      if (transaction != null)
        transaction.AddObject(new AECEvReactorArray(swigCPtr.Handle, true));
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
    /// The getter returns a non-owning wrapper over the element stored in the native array, while
    /// CopyTo uses the separate copy accessor; no managed range check is made on index.
    /// </summary>
    public AECEvReactor this[int index]  {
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
        // Rejects shrinking below the element count and also any negative value, because the int
        // is compared with the uint size as long: with Count 5, Capacity = 3 or -1 throws, while
        // Capacity = 10 reserves 10.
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

    public void CopyTo(AECEvReactor[] array)
    {
      CopyTo(0, array, 0, this.Count);
    }

    public void CopyTo(AECEvReactor[] array, int arrayIndex)
    {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    public void CopyTo(int index, AECEvReactor[] array, int arrayIndex, int count)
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
      // Checks both ends before writing anything: with Count 4, index 1 and count 3 copy elements
      // 1 to 3, but count 4 gives 1 + 4 = 5 > 4 and throws.
      if (index+count > this.Count || arrayIndex+count > array.Length)
        throw new ArgumentException("Number of elements to copy is too large.");
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

    System.Collections.Generic.IEnumerator<AECEvReactor> System.Collections.Generic.IEnumerable<AECEvReactor>.GetEnumerator() {
      return new AECEvReactorArrayEnumerator(this);
    }

    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new AECEvReactorArrayEnumerator(this);
    }

    /// <summary>
    /// The strongly typed overload lets foreach skip the interface call; all three overloads return
    /// a fresh enumerator positioned before the first element.
    /// </summary>
    public AECEvReactorArrayEnumerator GetEnumerator() {
      return new AECEvReactorArrayEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public class AECEvReactorArrayEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<AECEvReactor>, System.IDisposable
    {
      private AECEvReactorArray collectionRef;
      private int currentIndex;
      /// <summary>
      /// Element fetched by the last successful MoveNext; it is null before the start and after any
      /// failed move, which Current reports as an error.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count captured at construction; MoveNext and Reset compare the live Count against it to
      /// detect a size change.
      /// </summary>
      private int currentSize;

      public AECEvReactorArrayEnumerator(AECEvReactorArray collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public AECEvReactor Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          // Reached once MoveNext has returned false, whether the end was passed or the size
          // changed, since MoveNext clears currentObject in both cases.
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (AECEvReactor)currentObject;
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
        // Moves only while the next index is in range and the size is unchanged: with 3 elements
        // the calls yield indices 0, 1 and 2, and the fourth returns false; if an element is added
        // after the second move, size 4 differs from 3 and the move fails.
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
        // The position is cleared before the size check, so the enumerator is reset even when the
        // check throws.
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new InvalidOperationException("Collection modified.");
        }
      }

      /// <summary>
      /// Resets only the position; the enumerator holds no native resource and leaves the
      /// collection untouched.
      /// </summary>
      public void Dispose() {
        currentIndex = -1;
        currentObject = null;
      }
    }

    private uint size() {
      uint ret = CyneNix.AECEvReactorArray_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    private uint capacity() {
      uint ret = CyneNix.AECEvReactorArray_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Called only by the Capacity setter, which has already rejected values below the element
    /// count.
    /// </summary>
    private void reserve(uint n) {
      CyneNix.AECEvReactorArray_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void Clear() {
      CyneNix.AECEvReactorArray_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// x travels as its native handle, so a null x is sent as a zero handle.
    /// </summary>
    public void Add(AECEvReactor x) {
      CyneNix.AECEvReactorArray_Add(swigCPtr, AECEvReactor.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Sets the logical length directly; unlike Capacity it makes no managed check, and the uint
    /// parameter rules out negative lengths.
    /// </summary>
    public void resize(uint logicalLength) {
      CyneNix.AECEvReactorArray_resize(swigCPtr, logicalLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    private AECEvReactor getitemcopy(int index) {
      AECEvReactor ret = (AECEvReactor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECEvReactor), CyneNix.AECEvReactorArray_getitemcopy(swigCPtr, index), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    private AECEvReactor getitem(int index) {
      IntPtr cPtr = CyneNix.AECEvReactorArray_getitem(swigCPtr, index);
      // The wrapper is created with ownership false, so disposing it never deletes the array's
      // element; a zero pointer from the native side yields null.
      AECEvReactor ret = (cPtr == IntPtr.Zero) ? null : new AECEvReactor(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(int index, AECEvReactor val) {
      CyneNix.AECEvReactorArray_setitem(swigCPtr, index, AECEvReactor.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// values travels as its native handle, so a null values is sent as a zero handle.
    /// </summary>
    public void AddRange(AECEvReactorArray values) {
      CyneNix.AECEvReactorArray_AddRange(swigCPtr, AECEvReactorArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECEvReactorArray GetRange(int index, int count) {
      IntPtr cPtr = CyneNix.AECEvReactorArray_GetRange(swigCPtr, index, count);
      // The returned array owns its native memory, as Repeat's result does, and is freed when it
      // is disposed or finalized.
      AECEvReactorArray ret = (cPtr == IntPtr.Zero) ? null : new AECEvReactorArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Insert(int index, AECEvReactor x) {
      CyneNix.AECEvReactorArray_Insert(swigCPtr, index, AECEvReactor.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void InsertRange(int index, AECEvReactorArray values) {
      CyneNix.AECEvReactorArray_InsertRange(swigCPtr, index, AECEvReactorArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void RemoveAt(int index) {
      CyneNix.AECEvReactorArray_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void RemoveRange(int index, int count) {
      CyneNix.AECEvReactorArray_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public static AECEvReactorArray Repeat(AECEvReactor value, int count) {
      IntPtr cPtr = CyneNix.AECEvReactorArray_Repeat(AECEvReactor.getCPtr(value), count);
      // A zero pointer from the native side yields null instead of a wrapper.
      AECEvReactorArray ret = (cPtr == IntPtr.Zero) ? null : new AECEvReactorArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void Reverse() {
      CyneNix.AECEvReactorArray_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public void Reverse(int index, int count) {
      CyneNix.AECEvReactorArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Overwrites entries starting at index with the contents of values; no managed bounds check is
    /// made.
    /// </summary>
    public void SetRange(int index, AECEvReactorArray values) {
      CyneNix.AECEvReactorArray_SetRange(swigCPtr, index, AECEvReactorArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool Contains(AECEvReactor value) {
      bool ret = CyneNix.AECEvReactorArray_Contains(swigCPtr, AECEvReactor.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Lookups pass value's native handle, so matching is done entirely on the native side, and the
    /// int result is returned unchanged.
    /// </summary>
    public int IndexOf(AECEvReactor value) {
      int ret = CyneNix.AECEvReactorArray_IndexOf(swigCPtr, AECEvReactor.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public int LastIndexOf(AECEvReactor value) {
      int ret = CyneNix.AECEvReactorArray_LastIndexOf(swigCPtr, AECEvReactor.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public bool Remove(AECEvReactor value) {
      bool ret = CyneNix.AECEvReactorArray_Remove(swigCPtr, AECEvReactor.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
