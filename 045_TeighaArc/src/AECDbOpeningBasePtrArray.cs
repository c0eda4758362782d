/*
 * Wraps a native array of opening-base pointers as a managed IList, forwarding every list
 * operation to native calls through CyneNix. Each native call is followed by a check that rethrows
 * any exception the native side left pending, so native errors surface as managed exceptions. When
 * a memory-manager transaction is current, each constructor and element read registers a second,
 * owning wrapper with that transaction and keeps a non-owning one for the caller. When no
 * transaction is current, the returned wrapper owns the native memory. The nested enumerator walks
 * the list by index and stops once the element count changes.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using Teigha.Core;

public class AECDbOpeningBasePtrArray : IDisposable, IList<AECDbOpeningBase> 
{
	/// <summary>
	/// True when this wrapper must delete the native array itself. It is cleared before deletion so
	/// the array is never deleted twice.
	/// </summary>
	protected bool swigCMemOwn;
	/// <summary>
	/// Handle to the native array. It is zeroed on disposal, and the Dispose check treats a zero
	/// handle as already released.
	/// </summary>
	private HandleRef swigCPtr;

	object locker = new object();

	/// <summary>
	/// Wraps an existing native pointer without any transaction handling. The caller decides
	/// through cMemoryOwn whether this wrapper deletes the array.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	public AECDbOpeningBasePtrArray(IntPtr cPtr, bool cMemoryOwn) {
	    swigCMemOwn = cMemoryOwn;
	    swigCPtr = new HandleRef(this, cPtr);
	}

	/// <summary>
	/// Returns a zero handle for a null wrapper, so the native functions receive a null pointer
	/// rather than the call throwing.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	public static HandleRef getCPtr(AECDbOpeningBasePtrArray obj) {
	    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
	}

	/// <summary>
	/// The finalizer runs the same release path with disposing false, so an owning wrapper frees
	/// its native array even when Dispose is never called.
	/// </summary>
	~AECDbOpeningBasePtrArray() 
	{
		Dispose(false);
	}

	public void Dispose() 
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// Dispose holds a lock on the instance so that an explicit Dispose and the finalizer cannot
	/// both delete the native array. After the first call the handle is zero, so any later call
	/// does nothing.
	/// </summary>
	protected virtual void Dispose(bool disposing) 
	{
        lock(this) {
		    if(swigCPtr.Handle != IntPtr.Zero) 
			{
				if (swigCMemOwn) 
				{
					// Ownership is dropped before the delete call, so a re-entrant or repeated
					// release sees the flag as false.
					swigCMemOwn = false;

					CyneNix.delete_AECDbOpeningBasePtrArray(swigCPtr);
				}
				// The handle is zeroed even for a non-owning wrapper, which detaches it without
				// freeing memory that another wrapper owns.
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
        }
	}
	
	/// <summary>
	/// Builds an empty array and adds the items one at a time. Each item is cast to
	/// AECDbOpeningBase, so an element of any other type throws InvalidCastException partway
	/// through the loop.
	/// </summary>
	public AECDbOpeningBasePtrArray(ICollection c) : this() 
	{
		if (c == null)
			throw new ArgumentNullException("c");
		foreach (AECDbOpeningBase i in c) 
		{
			Add(i);
		}
	}

	/// <summary>
	/// The ownership argument is true only when no transaction is current. Inside a transaction
	/// this wrapper is non-owning, and the transaction receives a separate owning wrapper for the
	/// same pointer.
	/// </summary>
	public AECDbOpeningBasePtrArray() : this(CyneNix.new_AECDbOpeningBasePtrArray__SWIG_0(), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
        var mngTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        // The registered wrapper holds the same native handle, so the native array lives as long
        // as the transaction does, not this object.
        if (mngTransaction != null)
        mngTransaction.AddObject(new AECDbOpeningBasePtrArray(swigCPtr.Handle, true));
    // A pending native exception is rethrown only after any registration has happened.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// Copies the other array natively. A null other is passed as a null pointer by getCPtr, and
	/// the ownership and transaction rules match the default constructor.
	/// </summary>
	public AECDbOpeningBasePtrArray(AECDbOpeningBasePtrArray other) : this(CyneNix.new_AECDbOpeningBasePtrArray__SWIG_1(AECDbOpeningBasePtrArray.getCPtr(other)), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
        var mngTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if (mngTransaction != null)
        mngTransaction.AddObject(new AECDbOpeningBasePtrArray(swigCPtr.Handle, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	}

	/// <summary>
	/// Creates an empty native array with room for capacity elements, using the same ownership and
	/// transaction rules as the default constructor.
	/// </summary>
	public AECDbOpeningBasePtrArray(int capacity) : this(CyneNix.new_AECDbOpeningBasePtrArray__SWIG_2(capacity), Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() == null) {
        var mngTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        if (mngTransaction != null)
        mngTransaction.AddObject(new AECDbOpeningBasePtrArray(swigCPtr.Handle, true));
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

	public AECDbOpeningBase this[int index] {
		get {
			return getitem(index);
		}
		set {
			setitem(index, value);
		}
	}

	/// <summary>
	/// Capacity is read from and reserved on the native side, and the uint results are cast to int.
	/// </summary>
	public int Capacity {
		get {
			return (int)capacity();
		}
		set {
			// Capacity cannot drop below the current count. For example, with 5 elements, setting
			// Capacity to 3 throws, while setting it to 8 calls reserve(8).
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
	/// Both short overloads copy the whole list, starting at element 0.
	/// </summary>
	public void CopyTo(AECDbOpeningBase[] array)
	{
		CopyTo(0, array, 0, this.Count);
	}

	public void CopyTo(AECDbOpeningBase[] array, int arrayIndex)
	{
		CopyTo(0, array, arrayIndex, this.Count);
	}

    /// <summary>
    /// Copies count elements starting at index into array starting at arrayIndex, after checking
    /// the arguments.
    /// </summary>
    public void CopyTo(int index, AECDbOpeningBase[] array, int arrayIndex, int count) 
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
		// Checks both ends of the copy. For example, with Count 4, index 2 and count 3, the copy
		// would need element 4, so 2+3 > 4 and it throws.
		if (index+count > this.Count || arrayIndex+count > array.Length)
			throw new ArgumentException("Number of elements to copy is too large.");
        // Uses getitemcopy rather than getitem, so each slot receives the wrapper that the copy
        // call returns.
        for (int i=0; i<count; i++)
        	array.SetValue(getitemcopy(index+i), arrayIndex+i);
    }

	/// <summary>
	/// All three enumerator paths return the same index-based enumerator over this list.
	/// </summary>
	System.Collections.Generic.IEnumerator<AECDbOpeningBase> System.Collections.Generic.IEnumerable<AECDbOpeningBase>.GetEnumerator() {
		return new AECDbOpeningBasePtrArrayEnumerator(this);
	}

	IEnumerator IEnumerable.GetEnumerator() {
		return new AECDbOpeningBasePtrArrayEnumerator(this);
	}

	public AECDbOpeningBasePtrArrayEnumerator GetEnumerator() {
		return new AECDbOpeningBasePtrArrayEnumerator(this);
	}

	// Type-safe enumerator
	/// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
	/// whenever the collection is modified. This has been done for changes in the size of the
	/// collection but not when one of the elements of the collection is modified as it is a bit
	/// tricky to detect unmanaged code that modifies the collection under our feet.
	public class AECDbOpeningBasePtrArrayEnumerator : IEnumerator, IEnumerator<AECDbOpeningBase>
	{
		private AECDbOpeningBasePtrArray collectionRef;
		private int currentIndex;
		private object currentObject;
		/// <summary>
		/// The element count taken when the enumerator was created, used to detect additions and
		/// removals.
		/// </summary>
		private int currentSize;

		public AECDbOpeningBasePtrArrayEnumerator(AECDbOpeningBasePtrArray collection) {
			collectionRef = collection;
			currentIndex = -1;
			currentObject = null;
			// Reading Count here makes a native size call, so a disposed list yields zero elements
			// instead of failing later.
			currentSize = collectionRef.Count;
		}

		// Type-safe iterator Current
		public AECDbOpeningBase Current {
			get {
				// The three checks separate the states not started, past the end and cleared.
				// MoveNext clears currentObject whenever it returns false.
				if (currentIndex == -1)
					throw new InvalidOperationException("Enumeration not started.");
				if (currentIndex > currentSize - 1)
					throw new InvalidOperationException("Enumeration finished.");
				if (currentObject == null)
					throw new InvalidOperationException("Collection modified.");
				return (AECDbOpeningBase)currentObject;
			}
		}

		// Type-unsafe IEnumerator.Current
		object IEnumerator.Current {
			get {
				return Current;
			}
		}

		public bool MoveNext() {
			int size = collectionRef.Count;
			// Moving fails when the next index is past the end or the count differs from the
			// snapshot. For example, with a snapshot of 3, adding one element makes size 4, so the
			// next MoveNext returns false.
			bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
			if (moveOkay) {
				currentIndex++;
				// Goes through the indexer, so each step makes a native getitem call and follows
				// its transaction rules.
				currentObject = collectionRef[currentIndex];
			} else {
				currentObject = null;
			}
			return moveOkay;
		}

		public void Reset() {
			currentIndex = -1;
			currentObject = null;
			// The position is reset before the modification check, so after this throw the
			// enumerator is still back at the start.
			if (collectionRef.Count != currentSize) {
				throw new InvalidOperationException("Collection modified.");
			}
		}

        /// <summary>
        /// Only clears the position. The list itself is not disposed.
        /// </summary>
        public void Dispose() {
            currentIndex = -1;
            currentObject = null;
        }
	}

  /// <summary>
  /// Thin native accessors. Count and Capacity cast their uint results to int.
  /// </summary>
  private uint size() {
    uint ret = CyneNix.AECDbOpeningBasePtrArray_size(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private uint capacity() {
    uint ret = CyneNix.AECDbOpeningBasePtrArray_capacity(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private void reserve(uint n) {
    CyneNix.AECDbOpeningBasePtrArray_reserve(swigCPtr, n);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    CyneNix.AECDbOpeningBasePtrArray_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Add(AECDbOpeningBase x) {
    CyneNix.AECDbOpeningBasePtrArray_Add(swigCPtr, AECDbOpeningBase.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void resize(uint logicalLength) {
    CyneNix.AECDbOpeningBasePtrArray_resize(swigCPtr, logicalLength);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Obtains a native pointer through the copy entry point and wraps it with the same transaction
  /// split as getitem.
  /// </summary>
  private AECDbOpeningBase getitemcopy(int index) {
    var mngTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbOpeningBasePtrArray_getitemcopy(swigCPtr, index);
        AECDbOpeningBase ret = null;
        // Inside a transaction the transaction receives the wrapper built with true, and the
        // caller gets one built with false for the same pointer. Outside a transaction the
        // caller's wrapper is built with true.
        if (mngTransaction != null) { 
            mngTransaction.AddObject((AECDbOpeningBase) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, true));
            ret = (AECDbOpeningBase) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, false);
        }
        else
            ret = (AECDbOpeningBase) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Backs the indexer getter and the enumerator. Each call creates new wrapper objects, so two
  /// reads of the same index give distinct managed instances.
  /// </summary>
  private AECDbOpeningBase getitem(int index) {
    var mngTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbOpeningBasePtrArray_getitem(swigCPtr, index);
        AECDbOpeningBase ret = null;
        if (mngTransaction != null) { 
            mngTransaction.AddObject((AECDbOpeningBase) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, true));
            ret = (AECDbOpeningBase) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, false);
        }
        else
            ret = (AECDbOpeningBase) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbOpeningBase), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the element's native pointer at index. A null value is passed as a null pointer by
  /// getCPtr.
  /// </summary>
  private void setitem(int index, AECDbOpeningBase val) {
    CyneNix.AECDbOpeningBasePtrArray_setitem(swigCPtr, index, AECDbOpeningBase.getCPtr(val));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// AddRange, InsertRange and SetRange pass the other array's handle to the native side. A null
  /// argument becomes a null pointer instead of throwing here.
  /// </summary>
  public void AddRange(AECDbOpeningBasePtrArray values) {
    CyneNix.AECDbOpeningBasePtrArray_AddRange(swigCPtr, AECDbOpeningBasePtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECDbOpeningBasePtrArray GetRange(int index, int count) {
    IntPtr cPtr = CyneNix.AECDbOpeningBasePtrArray_GetRange(swigCPtr, index, count);
    // The range wrapper owns its new native array and is not registered with any transaction,
    // so its native memory is released on Dispose or finalization.
    AECDbOpeningBasePtrArray ret = (cPtr == IntPtr.Zero) ? null : new AECDbOpeningBasePtrArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Insert(int index, AECDbOpeningBase x) {
    CyneNix.AECDbOpeningBasePtrArray_Insert(swigCPtr, index, AECDbOpeningBase.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InsertRange(int index, AECDbOpeningBasePtrArray values) {
    CyneNix.AECDbOpeningBasePtrArray_InsertRange(swigCPtr, index, AECDbOpeningBasePtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAt(int index) {
    CyneNix.AECDbOpeningBasePtrArray_RemoveAt(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveRange(int index, int count) {
    CyneNix.AECDbOpeningBasePtrArray_RemoveRange(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned array owns its native memory and is not registered with a transaction. A null
  /// result from the native side yields null.
  /// </summary>
  public static AECDbOpeningBasePtrArray Repeat(AECDbOpeningBase value, int count) {
    IntPtr cPtr = CyneNix.AECDbOpeningBasePtrArray_Repeat(AECDbOpeningBase.getCPtr(value), count);
    AECDbOpeningBasePtrArray ret = (cPtr == IntPtr.Zero) ? null : new AECDbOpeningBasePtrArray(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both overloads reverse the order in place on the native side. The second one reverses only
  /// count elements starting at index.
  /// </summary>
  public void Reverse() {
    CyneNix.AECDbOpeningBasePtrArray_Reverse__SWIG_0(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reverse(int index, int count) {
    CyneNix.AECDbOpeningBasePtrArray_Reverse__SWIG_1(swigCPtr, index, count);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetRange(int index, AECDbOpeningBasePtrArray values) {
    CyneNix.AECDbOpeningBasePtrArray_SetRange(swigCPtr, index, AECDbOpeningBasePtrArray.getCPtr(values));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Matching is done natively on the element's handle, so the search runs entirely on the native
  /// side.
  /// </summary>
  public bool Contains(AECDbOpeningBase value) {
    bool ret = CyneNix.AECDbOpeningBasePtrArray_Contains(swigCPtr, AECDbOpeningBase.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// IndexOf and LastIndexOf return whatever index the native search reports.
  /// </summary>
  public int IndexOf(AECDbOpeningBase value) {
    int ret = CyneNix.AECDbOpeningBasePtrArray_IndexOf(swigCPtr, AECDbOpeningBase.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public int LastIndexOf(AECDbOpeningBase value) {
    int ret = CyneNix.AECDbOpeningBasePtrArray_LastIndexOf(swigCPtr, AECDbOpeningBase.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native result telling whether an element was removed.
  /// </summary>
  public bool Remove(AECDbOpeningBase value) {
    bool ret = CyneNix.AECDbOpeningBasePtrArray_Remove(swigCPtr, AECDbOpeningBase.getCPtr(value));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
