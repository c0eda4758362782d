/*
 * Wraps native Teigha geometry objects for .NET: a list of OdGePlane values, three comparator
 * handles, a ray type derived from OdGeRay3d, and two value-helper handles. Each wrapper holds a
 * HandleRef to a native object and a flag that says whether it must delete that object. Every
 * Dispose path zeroes the handle, so a repeat call does nothing. Native work goes through static
 * CyneNix entry points, and after those calls a pending native exception is rethrown on the
 * managed side. The plane array maps the native array onto IList, and its enumerator stops as soon
 * as the element count changes.
 */
namespace Teigha.Arc {
    /// <summary>
    /// Handle to the native array. Every member below passes it to CyneNix, and getCPtr hands it to
    /// other wrappers.
    /// </summary>
    public class OdGePlaneArray : System.IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList<Teigha.Core.OdGePlane>, System.Collections.Generic.ICollection<Teigha.Core.OdGePlane>, System.Collections.Generic.IEnumerable<Teigha.Core.OdGePlane> { private System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Tells Dispose whether this wrapper must delete the native array or only drop its handle.
    /// </summary>
    protected bool swigCMemOwn;
    private object locker = new object();
    /// <summary>
    /// Wraps an existing native pointer without calling native code. cMemoryOwn true makes this
    /// wrapper responsible for deleting it. HandleRef keeps this wrapper reachable while a native
    /// call that uses the handle is running.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdGePlaneArray(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so callers can pass null straight through as a zero
    /// native pointer.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(OdGePlaneArray obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs only when Dispose was never called, because Dispose suppresses finalization. It frees
    /// the native array if this wrapper owns it.
    /// </summary>
    ~OdGePlaneArray() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The disposing flag is not consulted, so both paths release the same way. The ownership flag
    /// is cleared before the delete and the handle is then zeroed, which turns a second call (from
    /// the finalizer or user code) into a no-op.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_OdGePlaneArray(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Chains to the default constructor first, so the native array exists before any Add. foreach
    /// casts each element to OdGePlane, so an element of another type throws InvalidCastException
    /// partway through.
    /// </summary>
    public OdGePlaneArray(global::System.Collections.ICollection c) : this() {
      if (c == null)
        throw new global::System.ArgumentNullException("c");
      foreach (Teigha.Core.OdGePlane element in c) {
        this.Add(element);
      }
    }

  /// <summary>
  /// Ownership depends on whether a memory transaction is current. With none, this wrapper owns and
  /// deletes the native array. With one, this wrapper does not own it, and a second wrapper created
  /// with ownership true is handed to the transaction instead, so disposing this instance leaves
  /// the array alive.
  /// </summary>
  public OdGePlaneArray() : this(CyneNix.new_OdGePlaneArray__SWIG_0(), (Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null)) {
    // Checked only in debug builds; in release a zero handle from the native constructor goes on
    // unchecked.
    global::System.Diagnostics.Debug.Assert(swigCPtr.Handle != global::System.IntPtr.Zero);
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
if (tr != null)
      tr.AddObject(new Teigha.Arc.OdGePlaneArray(swigCPtr.Handle, true));
  // Retrieve returns the exception recorded during the native call, and it is thrown here. The
  // same check follows the native calls throughout this file.
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native constructor receives other's handle, and a null other passes a zero pointer.
  /// Ownership follows the same transaction rule as the default constructor.
  /// </summary>
  public OdGePlaneArray(OdGePlaneArray other) : this(CyneNix.new_OdGePlaneArray__SWIG_1(OdGePlaneArray.getCPtr(other)), (Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null)) {
    global::System.Diagnostics.Debug.Assert(swigCPtr.Handle != global::System.IntPtr.Zero);
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
if (tr != null)
      tr.AddObject(new Teigha.Arc.OdGePlaneArray(swigCPtr.Handle, true));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// capacity goes to the native constructor as is. Ownership again depends on whether a memory
  /// transaction is current.
  /// </summary>
  public OdGePlaneArray(int capacity) : this(CyneNix.new_OdGePlaneArray__SWIG_2(capacity), (Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null)) {
    global::System.Diagnostics.Debug.Assert(swigCPtr.Handle != global::System.IntPtr.Zero);
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
if (tr != null)
      tr.AddObject(new Teigha.Arc.OdGePlaneArray(swigCPtr.Handle, true));
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

    global::System.Collections.Generic.IEnumerator<Teigha.Core.OdGePlane> global::System.Collections.Generic.IEnumerable<Teigha.Core.OdGePlane>.GetEnumerator() {
      return new OdGePlaneArrayEnumerator(this);
    }

    global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
      return new OdGePlaneArrayEnumerator(this);
    }

    /// <summary>
    /// The public overload returns the concrete enumerator, so foreach over an OdGePlaneArray binds
    /// to it directly. The two explicit interface versions build the same type.
    /// </summary>
    public OdGePlaneArrayEnumerator GetEnumerator() {
      return new OdGePlaneArrayEnumerator(this);
    }

  /// <summary>
  /// Walks by index through the array's indexer. It detects a modification only by comparing Count
  /// with the value captured at creation, so replacing an element keeps Count equal and does not
  /// stop the walk. A null currentObject marks a move that was refused.
  /// </summary>
  public class OdGePlaneArrayEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<Teigha.Core.OdGePlane>, System.IDisposable { private OdGePlaneArray collectionRef;
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public OdGePlaneArrayEnumerator(OdGePlaneArray collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    /// <summary>
    /// The checks run in order. An index of -1 means MoveNext has not been called yet. An index
    /// past the captured last element means the walk has finished. Otherwise a null current object
    /// means the last MoveNext refused to move.
    /// </summary>
    public Teigha.Core.OdGePlane Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (Teigha.Core.OdGePlane)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Both conditions must hold: a next index must exist, and the live Count must equal the size
    /// captured at creation. With three planes, calls load indices 0, 1 and 2 and return true, and
    /// the fourth finds 3 &lt; 3 false and returns false. If an Add raised Count to 4 meanwhile,
    /// the size check fails instead.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex + 1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        // Goes through the indexer, so Current holds a wrapper created with ownership false.
        currentObject = collectionRef[currentIndex];
      } else {
        currentObject = null;
      }
      return moveOkay;
    }

    /// <summary>
    /// The position is cleared before the size check, and currentSize is never refreshed. Once
    /// Count has changed, Reset throws and MoveNext keeps returning false until Count returns to
    /// the captured value.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }
      
    /// <summary>
    /// Clears only the position. The enumerator holds no native resource and leaves the collection
    /// untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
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
    /// The getter returns a wrapper created with ownership false, and the setter hands the value's
    /// handle to native code. No index bounds are checked on the managed side.
    /// </summary>
    public Teigha.Core.OdGePlane this[int index]  {
      get {
        return getitem(index);
      }
      set {
        setitem(index, value);
      }
    }

    /// <summary>
    /// The getter narrows the native unsigned capacity to int. The setter refuses anything below
    /// the current size: with Count 5, setting 3 throws and setting 10 reserves 10. A negative
    /// value is below any size, so it throws before the uint cast.
    /// </summary>
    public int Capacity {
      get {
        return (int)capacity();
      }
      set {
        if (value < size())
          throw new System.ArgumentOutOfRangeException("Capacity");
        reserve((uint)value);
      }
    }

    /// <summary>
    /// Queried from native code on every read. The enumerator compares this live value against its
    /// captured size.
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

    public void CopyTo(Teigha.Core.OdGePlane[] array) {
      CopyTo(0, array, 0, this.Count);
    }

    /// <summary>
    /// Both shorter overloads copy every element from index 0, so array needs room for Count
    /// elements starting at arrayIndex.
    /// </summary>
    public void CopyTo(Teigha.Core.OdGePlane[] array, int arrayIndex) {
      CopyTo(0, array, arrayIndex, this.Count);
    }

    /// <summary>
    /// All arguments are validated before any element is written, so a rejected call leaves array
    /// unchanged. With Count 3, index 1 and count 2 pass because 1 + 2 = 3, while count 3 gives 4
    /// &gt; 3 and throws ArgumentException.
    /// </summary>
    public void CopyTo(int index, Teigha.Core.OdGePlane[] array, int arrayIndex, int count) {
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
      // Uses getitemcopy, whose wrappers are created with ownership true, unlike the indexer's
      // wrappers.
      for (int i=0; i<count; i++)
        array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

	public void Clear()
		{
		  CyneNix.OdGePlaneArray_Clear(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

	/// <summary>
	/// x goes over by handle, so a null x passes a zero pointer to native code.
	/// </summary>
	public void Add(Teigha.Core.OdGePlane x) {
	  CyneNix.OdGePlaneArray_Add(swigCPtr, Teigha.Core.OdGePlane.getCPtr(x)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// Returns the raw unsigned count; Count and the Capacity setter build on it.
	/// </summary>
	private uint size() {
	  uint ret = CyneNix.OdGePlaneArray_size(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
	}

	private uint capacity() {
	  uint ret = CyneNix.OdGePlaneArray_capacity(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
	}

	/// <summary>
	/// Called only from the Capacity setter, which has already rejected values below the current
	/// size.
	/// </summary>
	private void reserve(uint n) {
	  CyneNix.OdGePlaneArray_reserve(swigCPtr, n); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// Public, and not checked on the managed side: logicalLength goes to native code unchanged.
	/// </summary>
	public void resize(uint logicalLength) {
	  CyneNix.OdGePlaneArray_resize(swigCPtr, logicalLength); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

  /// <summary>
  /// The wrapper is created with ownership true, so it answers for deleting the native object it
  /// holds.
  /// </summary>
  private Teigha.Core.OdGePlane getitemcopy(int index) {
    Teigha.Core.OdGePlane ret = new Teigha.Core.OdGePlane(CyneNix.OdGePlaneArray_getitemcopy(swigCPtr, index), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper is created with ownership false, so disposing it never deletes the native object
  /// behind it.
  /// </summary>
  private Teigha.Core.OdGePlane getitem(int index) {
    Teigha.Core.OdGePlane ret = new Teigha.Core.OdGePlane(CyneNix.OdGePlaneArray_getitem(swigCPtr, index), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, Teigha.Core.OdGePlane val) {
    CyneNix.OdGePlaneArray_setitem(swigCPtr, index, Teigha.Core.OdGePlane.getCPtr(val)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

	/// <summary>
	/// values is passed by handle and never enumerated in managed code; a null values passes a zero
	/// pointer.
	/// </summary>
	public void AddRange(OdGePlaneArray values) {
	  CyneNix.OdGePlaneArray_AddRange(swigCPtr, OdGePlaneArray.getCPtr(values)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	public OdGePlaneArray GetRange(int index, int count) {
	  global::System.IntPtr cPtr = CyneNix.OdGePlaneArray_GetRange(swigCPtr, index, count);
	  // The range array is owned by the returned wrapper and freed when that wrapper is
	  // disposed. A zero pointer yields null.
	  OdGePlaneArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new OdGePlaneArray(cPtr, true);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
	}

	public void Insert(int index, Teigha.Core.OdGePlane x)
		{
		  CyneNix.OdGePlaneArray_Insert(swigCPtr, index, Teigha.Core.OdGePlane.getCPtr(x)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		}

	/// <summary>
	/// The index and the source array's handle both go to native code unchecked, as in
	/// InsertRange's siblings RemoveRange, Reverse and SetRange.
	/// </summary>
	public void InsertRange(int index, OdGePlaneArray values) {
	  CyneNix.OdGePlaneArray_InsertRange(swigCPtr, index, OdGePlaneArray.getCPtr(values)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	public void RemoveAt(int index) {
	  CyneNix.OdGePlaneArray_RemoveAt(swigCPtr, index); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	public void RemoveRange(int index, int count) {
	  CyneNix.OdGePlaneArray_RemoveRange(swigCPtr, index, count); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// Static, and unlike the constructors it ignores any current memory transaction: a non-zero
	/// result is always wrapped with ownership true, and a zero pointer gives null.
	/// </summary>
	public static OdGePlaneArray Repeat(Teigha.Core.OdGePlane value, int count) {
	  global::System.IntPtr cPtr = CyneNix.OdGePlaneArray_Repeat(Teigha.Core.OdGePlane.getCPtr(value), count);
	  OdGePlaneArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new OdGePlaneArray(cPtr, true);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
	}

	public void Reverse() {
	  CyneNix.OdGePlaneArray_Reverse__SWIG_0(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	public void Reverse(int index, int count) {
	  CyneNix.OdGePlaneArray_Reverse__SWIG_1(swigCPtr, index, count); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	public void SetRange(int index, OdGePlaneArray values) {
	  CyneNix.OdGePlaneArray_SetRange(swigCPtr, index, OdGePlaneArray.getCPtr(values)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// Contains, IndexOf, LastIndexOf and Remove all leave matching to native code, given only the
	/// plane's handle. The managed side does no comparison of its own.
	/// </summary>
	public bool Contains(Teigha.Core.OdGePlane value) {
	  bool ret = CyneNix.OdGePlaneArray_Contains(swigCPtr, Teigha.Core.OdGePlane.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
	}

	public int IndexOf(Teigha.Core.OdGePlane value) {
	  int ret = CyneNix.OdGePlaneArray_IndexOf(swigCPtr, Teigha.Core.OdGePlane.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
	}

	public int LastIndexOf(Teigha.Core.OdGePlane value) {
	  int ret = CyneNix.OdGePlaneArray_LastIndexOf(swigCPtr, Teigha.Core.OdGePlane.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
	}

	public bool Remove(Teigha.Core.OdGePlane value) {
	  bool ret = CyneNix.OdGePlaneArray_Remove(swigCPtr, Teigha.Core.OdGePlane.getCPtr(value)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
	}

  }

  /// <summary>
  /// Holds only a native handle and its lifetime. Construction, getCPtr, the finalizer and Dispose
  /// follow the same pattern as the plane array.
  /// </summary>
  public class OdGePoint2dComparator : System.IDisposable { private System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdGePoint2dComparator(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(OdGePoint2dComparator obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdGePoint2dComparator() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Zeroes the handle even when this wrapper does not own the object, so any later use passes a
    /// zero pointer.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_OdGePoint2dComparator(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Always owns the object it creates, whatever memory transaction is current, unlike the plane
    /// array constructors.
    /// </summary>
    public OdGePoint2dComparator() : this(CyneNix.new_OdGePoint2dComparator(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Same handle-only shape as OdGePoint2dComparator; only the native create and delete entry
  /// points differ.
  /// </summary>
  public class OdGePoint3dComparator : System.IDisposable { private System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdGePoint3dComparator(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(OdGePoint3dComparator obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdGePoint3dComparator() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_OdGePoint3dComparator(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    public OdGePoint3dComparator() : this(CyneNix.new_OdGePoint3dComparator(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

  /// <summary>
  /// Keeps two views of one native object. The base class receives the pointer converted by the
  /// upcast entry, while swigCPtr here keeps the original pointer for this class's own native
  /// calls.
  /// </summary>
  public class OdGeRay3dExt : Teigha.Core.OdGeRay3d { private System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdGeRay3dExt(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.OdGeRay3dExt_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(OdGeRay3dExt obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// When owned, deletes through the derived pointer after clearing the inherited ownership flag.
    /// It then calls base.Dispose inside the same lock, whether or not the delete ran.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_OdGeRay3dExt(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Always takes ownership of the new native ray, regardless of any memory transaction.
    /// </summary>
    public OdGeRay3dExt() : this(CyneNix.new_OdGeRay3dExt__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// point and vect go over by handle, so a null argument passes a zero pointer to native code.
    /// </summary>
    public OdGeRay3dExt(Teigha.Core.OdGePoint3d point, Teigha.Core.OdGeVector3d vect) : this(CyneNix.new_OdGeRay3dExt__SWIG_1(Teigha.Core.OdGePoint3d.getCPtr(point), Teigha.Core.OdGeVector3d.getCPtr(vect)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

/// <summary>
/// Virtual, so a managed subclass can override it; this implementation asks native code through the
/// derived pointer.
/// </summary>
public virtual bool hasStartPoint(Teigha.Core.OdGePoint3d pt) {
    bool ret = CyneNix.OdGeRay3dExt_hasStartPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasEndPoint(Teigha.Core.OdGePoint3d arg0) {
    bool ret = CyneNix.OdGeRay3dExt_hasEndPoint(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(arg0)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// param, numDeriv and the derivatives array's handle go to native code together. The returned
  /// point wrapper is created with ownership true.
  /// </summary>
  public virtual Teigha.Core.OdGePoint3d evalPoint(double param, int numDeriv, Teigha.Core.OdGeVector3dArray derivatives) {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.OdGeRay3dExt_evalPoint(swigCPtr, param, numDeriv, Teigha.Core.OdGeVector3dArray.getCPtr(derivatives)), true); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The base call binds to OdGeRay3d's implementation without virtual dispatch, so an override
  /// further down the hierarchy is not used.
  /// </summary>
  public Teigha.Core.OdGe.EntityId vb_type() {
    return base.type();
  }

  /// <summary>
  /// Same non-virtual base call, here for the direction vector.
  /// </summary>
  public Teigha.Core.OdGeVector3d vb_direction() {
    return base.direction();
  }

  }

  /// <summary>
  /// Handle-only wrapper with the same lifetime members as the other comparators.
  /// </summary>
  public class OdGeVector3dComparator : System.IDisposable { private System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdGeVector3dComparator(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(OdGeVector3dComparator obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdGeVector3dComparator() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_OdGeVector3dComparator(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Ownership is always true here, so Dispose or the finalizer deletes the native object.
    /// </summary>
    public OdGeVector3dComparator() : this(CyneNix.new_OdGeVector3dComparator(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

    /// <summary>
    /// Handle-only wrapper: a default constructor that owns its native object, getCPtr, a finalizer
    /// and Dispose.
    /// </summary>
    public class OdRxValueHelpers_ARCHITECTURE : System.IDisposable { private System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdRxValueHelpers_ARCHITECTURE(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(OdRxValueHelpers_ARCHITECTURE obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdRxValueHelpers_ARCHITECTURE() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Clears the ownership flag before the native delete, then zeroes the handle, so repeated
    /// calls do nothing.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_OdRxValueHelpers_ARCHITECTURE(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    public OdRxValueHelpers_ARCHITECTURE() : this(CyneNix.new_OdRxValueHelpers_ARCHITECTURE(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    }

  /// <summary>
  /// Same handle-only lifetime pattern as the helpers class above; only the native create and
  /// delete entry points differ.
  /// </summary>
  public class OdRxValueTypeDesc_ARCHITECTURE : System.IDisposable { private System.Runtime.InteropServices.HandleRef swigCPtr;
    protected bool swigCMemOwn;
    private object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdRxValueTypeDesc_ARCHITECTURE(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(OdRxValueTypeDesc_ARCHITECTURE obj) {
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdRxValueTypeDesc_ARCHITECTURE() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_OdRxValueTypeDesc_ARCHITECTURE(swigCPtr);
          }
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Owns the native object it creates, with no memory transaction involved.
    /// </summary>
    public OdRxValueTypeDesc_ARCHITECTURE() : this(CyneNix.new_OdRxValueTypeDesc_ARCHITECTURE(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  }


}
