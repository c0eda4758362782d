/*
 * Exposes a native mesh-data object to managed code through one wrapper class. Each method after
 * the constructor and Dispose passes the stored handle and its arguments to a matching
 * TV_GlobalsPINVOKE entry point. It then rethrows any exception queued in SWIGPendingException,
 * and casts the int result to OdTvResult or an enum, or wraps a returned pointer in an owning
 * object. Managed arrays are copied into unmanaged memory by Teigha.Core.Helpers for the length of
 * one call and freed in a finally block. Dispose, also reached from the finalizer, deletes the
 * native object only when this wrapper owns it. It then zeroes the handle, so later calls pass a
 * null pointer.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {

/// <summary>
/// Holds its own handle to the native object while the OdTvIObject base holds the upcast one. No
/// managed copy of mesh state is kept, so each getter reads the native object afresh and two
/// wrappers over one pointer observe the same data.
/// </summary>
public class OdTvMeshData : OdTvIObject {
	/// <summary>
	/// The raw pointer given to the constructor, used as the first argument of every native call in
	/// this class. Wrapping it in a HandleRef keeps this wrapper reachable until each call returns,
	/// so the finalizer cannot delete the native object partway through a call.
	/// </summary>
	private HandleRef swigCPtr;

  	/// <summary>
  	/// Per-instance lock taken only in Dispose, so an explicit Dispose and the finalizer cannot
  	/// both run the delete for the same pointer.
  	/// </summary>
  	private object locker = new object();
	/// <summary>
	/// Wraps an existing native pointer; cMemoryOwn decides whether Dispose later deletes it. The
	/// base receives the pointer returned by OdTvMeshData_SWIGUpcast, while this class stores cPtr
	/// unchanged, and methods here always call with cPtr.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	public OdTvMeshData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvMeshData_SWIGUpcast(cPtr), cMemoryOwn) {
    // Assigned after the base constructor has run; the base therefore never sees cPtr itself, only
    // the upcast value.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Supplies the handle to pass when a mesh-data wrapper is an argument to a native call. A null
  /// wrapper maps to a HandleRef over IntPtr.Zero instead of throwing, so the native side receives
  /// a null pointer.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvMeshData obj) {
    // A disposed wrapper also yields a zero handle here, because Dispose replaces swigCPtr with an
    // empty HandleRef.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, since Dispose suppresses finalization; it takes the
  /// same path, lock included.
  /// </summary>
  ~OdTvMeshData() {
    Dispose();
  }

  /// <summary>
  /// Trace for an owning wrapper with a live handle: both checks pass, the ownership flag is
  /// cleared, delete_OdTvMeshData runs, and the handle becomes zero. A second call finds a zero
  /// handle, skips the block, and goes straight to SuppressFinalize and base.Dispose. A wrapper
  /// built with cMemoryOwn false only drops its handle.
  /// </summary>
  public override void Dispose() {
    // Unlocked pre-check, so an already released or non-owning wrapper never takes the lock.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
          // The lock serialises the delete; the outer tests alone could let two threads pass them
          // at the same moment.
          lock (locker) {
              // Repeated under the lock because another thread may have deleted the object between
              // the outer test and acquiring the lock.
              if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                  // Cleared before the delete call, so any Dispose entered while deletion is under
                  // way finds the object already unowned.
                  swigCMemOwn = false;
                  TV_GlobalsPINVOKE.delete_OdTvMeshData(swigCPtr);
              }
          }
        // Leaves the flag false after the lock is released, matching the state set inside the
        // lock.
        swigCMemOwn = false;
      }
      // Runs for owning and non-owning wrappers alike, so after Dispose no method here can reach
      // the old pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Finalization is suppressed on every Dispose call, including repeated ones, because the
    // finalizer would only repeat this path.
    GC.SuppressFinalize(this);
    // The base then releases its own state for the upcast handle; this happens after the derived
    // handle is already zero.
    base.Dispose();
  }

  /// <summary>
  /// Passes the grid size and a native point array to the native side by handle; no vertices are
  /// copied on the managed side. The int result is cast to OdTvResult without a range check, so an
  /// unnamed value still produces an enum value.
  /// </summary>
  public virtual OdTvResult setParam(uint nRows, uint nColumns, OdTvPointArray verticesArray) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setParam__SWIG_0(swigCPtr, nRows, nColumns, OdTvPointArray.getCPtr(verticesArray));
    // Errors the native layer queues are not reported through ret; this check turns a queued one
    // into a managed throw before the result is used.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Overload for a managed point array: MarshalPoint3dArray copies nVertices into unmanaged
  /// memory, and only that buffer's address reaches the native call.
  /// </summary>
  public virtual OdTvResult setParam(uint nRows, uint nColumns, Teigha.Core.OdGePoint3d[] nVertices) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalPoint3dArray(nVertices);
    try {
      // The native side sees the copied buffer and not nVertices, so later changes to the managed
      // array have no effect on this call.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setParam__SWIG_1(swigCPtr, nRows, nColumns, ptr1);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Freed in finally so the buffer is released both on normal return and when a pending
      // exception is rethrown above.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// nRows and nColumns are out parameters filled by the native call. verticesArray is passed in,
  /// not returned, so the caller must supply an existing array object.
  /// </summary>
  public virtual OdTvResult getParam(out uint nRows, out uint nColumns, OdTvPointArray verticesArray) {
    // The out arguments are passed straight through to the native declaration; whatever it writes
    // is what the caller receives, even when the result is an error code.
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getParam(swigCPtr, out nRows, out nColumns, OdTvPointArray.getCPtr(verticesArray));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Count getters come in pairs; this form also passes rc by ref, so the native call can write a
  /// status alongside the returned count.
  /// </summary>
  public virtual uint getVerticesCount(ref OdTvResult rc) {
    // rc is forwarded by ref, so any value the caller set beforehand is visible to the native side
    // and may be overwritten.
    uint ret = TV_GlobalsPINVOKE.OdTvMeshData_getVerticesCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same count through a separate entry point that takes no status argument.
  /// </summary>
  public virtual uint getVerticesCount() {
    uint ret = TV_GlobalsPINVOKE.OdTvMeshData_getVerticesCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face count with a status written into rc by the native call; the uint return and the status
  /// are independent channels.
  /// </summary>
  public virtual uint getFacesCount(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvMeshData_getFacesCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face count without a status argument; only the pending-exception check can interrupt it.
  /// </summary>
  public virtual uint getFacesCount() {
    uint ret = TV_GlobalsPINVOKE.OdTvMeshData_getFacesCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge count plus status through rc, following the same pairing as the vertex and face counts.
  /// </summary>
  public virtual uint getEdgesCount(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgesCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge count through the entry point without a status argument.
  /// </summary>
  public virtual uint getEdgesCount() {
    uint ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgesCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Row count with rc passed by ref for a native status.
  /// </summary>
  public virtual uint getRowsCount(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvMeshData_getRowsCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Row count without status; the value comes straight from the native call.
  /// </summary>
  public virtual uint getRowsCount() {
    uint ret = TV_GlobalsPINVOKE.OdTvMeshData_getRowsCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Column count with status through rc.
  /// </summary>
  public virtual uint getColumnsCount(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvMeshData_getColumnsCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Column count without status.
  /// </summary>
  public virtual uint getColumnsCount() {
    uint ret = TV_GlobalsPINVOKE.OdTvMeshData_getColumnsCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the flag unchanged; how the bool is marshalled is decided by the
  /// OdTvMeshData_setFacesSelectable declaration in TV_GlobalsPINVOKE.
  /// </summary>
  public virtual OdTvResult setFacesSelectable(bool bSelectable) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFacesSelectable(swigCPtr, bSelectable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Three getFacesSelectable overloads map to three separate entry points. This one forwards
  /// bIsInherited and also lets the native call write a status into rc.
  /// </summary>
  public virtual bool getFacesSelectable(bool bIsInherited, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvMeshData_getFacesSelectable__SWIG_0(swigCPtr, bIsInherited, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards bIsInherited but no status argument.
  /// </summary>
  public virtual bool getFacesSelectable(bool bIsInherited) {
    bool ret = TV_GlobalsPINVOKE.OdTvMeshData_getFacesSelectable__SWIG_1(swigCPtr, bIsInherited);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes neither bIsInherited nor rc; the native entry point alone decides what is returned.
  /// </summary>
  public virtual bool getFacesSelectable() {
    bool ret = TV_GlobalsPINVOKE.OdTvMeshData_getFacesSelectable__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge selectability setter; mirrors setFacesSelectable with its own entry point.
  /// </summary>
  public virtual OdTvResult setEdgesSelectable(bool bSelectable) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgesSelectable(swigCPtr, bSelectable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Edge counterpart of the three-way getter: bIsInherited is forwarded and rc receives a status.
  /// </summary>
  public virtual bool getEdgesSelectable(bool bIsInherited, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgesSelectable__SWIG_0(swigCPtr, bIsInherited, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// bIsInherited only, with no status argument.
  /// </summary>
  public virtual bool getEdgesSelectable(bool bIsInherited) {
    bool ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgesSelectable__SWIG_1(swigCPtr, bIsInherited);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Neither argument; the result comes from the native default entry point.
  /// </summary>
  public virtual bool getEdgesSelectable() {
    bool ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgesSelectable__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four uint values are forwarded unchanged; no bounds are checked in managed code, so any
  /// check on the row and column range happens on the native side.
  /// </summary>
  public virtual OdTvResult editVerticesViaRange(uint startRow, uint startColumn, uint nRows, uint nColumns, OdTvPointArray verticesArray) {
    // verticesArray is passed by handle and is not copied here.
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_editVerticesViaRange__SWIG_0(swigCPtr, startRow, startColumn, nRows, nColumns, OdTvPointArray.getCPtr(verticesArray));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Managed-array form of the range edit: the same four uint values are forwarded, and the points
  /// travel as a temporary unmanaged copy.
  /// </summary>
  public virtual OdTvResult editVerticesViaRange(uint startRow, uint startColumn, uint nRows, uint nColumns, Teigha.Core.OdGePoint3d[] nVertices) {
    // nVertices is copied before the try, so a failure inside the copy helper leaves nothing for
    // the finally block to free.
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalPoint3dArray(nVertices);
    try {
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_editVerticesViaRange__SWIG_1(swigCPtr, startRow, startColumn, nRows, nColumns, ptr1);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Released whether the native call succeeds, returns an error code, or queues an exception.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Both index positions and points are native array wrappers passed by handle; pairing each
  /// position with a point is done natively.
  /// </summary>
  public virtual OdTvResult editVerticesViaList(OdTvVertexPosArray indVertices, OdTvPointArray verticesArray) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_editVerticesViaList__SWIG_0(swigCPtr, OdTvVertexPosArray.getCPtr(indVertices), OdTvPointArray.getCPtr(verticesArray));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes a vertex count plus single OdTvVertexPos and OdGePoint3d wrappers; their handles are
  /// passed as they stand and nVertices is forwarded separately.
  /// </summary>
  public virtual OdTvResult editVerticesViaList(uint nVertices, OdTvVertexPos indVertices, Teigha.Core.OdGePoint3d vertices) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_editVerticesViaList__SWIG_1(swigCPtr, nVertices, OdTvVertexPos.getCPtr(indVertices), Teigha.Core.OdGePoint3d.getCPtr(vertices));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The int array is copied by MarshalInt32FixedArray into unmanaged memory whose address is the
  /// only form the native call receives. colors is passed by handle.
  /// </summary>
  public virtual OdTvResult setVertexColorsViaList(int[] nCount, OdTvRGBColorDef colors) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
      // ptr1 is valid only inside this try block; the finally below frees it once the call
      // returns.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexColorsViaList__SWIG_0(swigCPtr, ptr1, OdTvRGBColorDef.getCPtr(colors));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // FreeCoTaskMem pairs with the allocation made by the helper, so the helper and this free
      // must change together.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// List form with native arrays for both indices and colors. For indVertices only the raw IntPtr
  /// taken from its HandleRef is passed.
  /// </summary>
  public virtual OdTvResult setVertexColorsViaList(Teigha.Core.OdInt32Array indVertices, OdTvRGBColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexColorsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Pairs the index list with a single color rather than a color array, through the __SWIG_3 entry
  /// point.
  /// </summary>
  public virtual OdTvResult setVertexColorsViaList(Teigha.Core.OdInt32Array indVertices, OdTvRGBColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexColorsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvRGBColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form: indStart and nCount are forwarded as signed ints with no managed check, so
  /// negative values reach the native side unchanged.
  /// </summary>
  public virtual OdTvResult setVertexColorsViaRange(int indStart, int nCount, OdTvRGBColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexColorsViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvRGBColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a color array and no count argument; only indStart and the array handle are
  /// passed.
  /// </summary>
  public virtual OdTvResult setVertexColorsViaRange(int indStart, OdTvRGBColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexColorsViaRange__SWIG_1(swigCPtr, indStart, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads colors for a range into the caller-supplied array; the method itself returns only the
  /// status.
  /// </summary>
  public virtual OdTvResult getVertexColorsViaRange(int indStart, int nCount, OdTvRGBColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getVertexColorsViaRange(swigCPtr, indStart, nCount, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads colors for listed vertices into colors; like the setters, indVertices is passed as a raw
  /// pointer.
  /// </summary>
  public virtual OdTvResult getVertexColorsViaList(Teigha.Core.OdInt32Array indVertices, OdTvRGBColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getVertexColorsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The returned pointer is wrapped with ownership true, so this OdTvRGBColorDef deletes that
  /// native object when disposed. The wrapper is created before the pending check, so when an
  /// exception is rethrown it is left unreferenced.
  /// </summary>
  public virtual OdTvRGBColorDef getVertexColor(int ind, ref OdTvResult rc) {
    OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvMeshData_getVertexColor__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup without a status argument; the returned wrapper again owns its pointer.
  /// </summary>
  public virtual OdTvRGBColorDef getVertexColor(int ind) {
    OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvMeshData_getVertexColor__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is cast to int for the call, so any int held by an OrientationType value, named or
  /// not, is forwarded.
  /// </summary>
  public virtual OdTvResult setVertexOrientation(OrientationType orientation) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexOrientation(swigCPtr, (int)orientation);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Casts the native int back to OrientationType. C# allows this for any int, so an unnamed value
  /// does not throw here. rc carries the status.
  /// </summary>
  public virtual OrientationType getVertexOrientation(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getVertexOrientation__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OrientationType)ret;
  }

  /// <summary>
  /// Orientation read without a status argument; the same unchecked cast applies.
  /// </summary>
  public virtual OrientationType getVertexOrientation() {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getVertexOrientation__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OrientationType)ret;
  }

  /// <summary>
  /// Normals for listed vertices, with indices marshalled from a managed int array into a temporary
  /// buffer. vectors is a single OdGeVector3d handle.
  /// </summary>
  public virtual OdTvResult setVertexNormalsViaList(int[] nCount, Teigha.Core.OdGeVector3d vectors) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
      // The buffer address, not the managed array, is what the native call receives.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexNormalsViaList__SWIG_0(swigCPtr, ptr1, Teigha.Core.OdGeVector3d.getCPtr(vectors));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Frees the index buffer on every exit path from the try block.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Index list and normal array are both native wrappers; indVertices is passed as a raw pointer.
  /// </summary>
  public virtual OdTvResult setVertexNormalsViaList(Teigha.Core.OdInt32Array indVertices, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexNormalsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One normal for all listed indices, through the __SWIG_3 entry point.
  /// </summary>
  public virtual OdTvResult setVertexNormalsViaList(Teigha.Core.OdInt32Array indVertices, Teigha.Core.OdGeVector3d vector) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexNormalsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a single vector; indStart and nCount pass unchanged as ints.
  /// </summary>
  public virtual OdTvResult setVertexNormalsViaRange(int indStart, int nCount, Teigha.Core.OdGeVector3d vector) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexNormalsViaRange__SWIG_0(swigCPtr, indStart, nCount, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a vector array and no count argument.
  /// </summary>
  public virtual OdTvResult setVertexNormalsViaRange(int indStart, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexNormalsViaRange__SWIG_1(swigCPtr, indStart, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Fills the caller's vectors array for the requested range; only the status is returned.
  /// </summary>
  public virtual OdTvResult getVertexNormalsViaRange(int indStart, int nCount, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getVertexNormalsViaRange(swigCPtr, indStart, nCount, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Fills vectors for listed vertices; the index array goes as a raw pointer.
  /// </summary>
  public virtual OdTvResult getVertexNormalsViaList(Teigha.Core.OdInt32Array indVertices, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getVertexNormalsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The normal comes back as a newly wrapped OdGeVector3d that owns its pointer; rc receives the
  /// status.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d getVertexNormal(int ind, ref OdTvResult rc) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvMeshData_getVertexNormal__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Single normal lookup without status; the ownership rule is the same.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d getVertexNormal(int ind) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvMeshData_getVertexNormal__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mapping coordinates for listed vertices: the int array is copied to unmanaged memory for the
  /// call, and mappingCoords is a single OdGePoint2d handle.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaList(int[] nCount, Teigha.Core.OdGePoint2d mappingCoords) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
      // Only the buffer address reaches native code; the managed int array is not pinned or
      // passed.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexMappingCoordsViaList__SWIG_0(swigCPtr, ptr1, Teigha.Core.OdGePoint2d.getCPtr(mappingCoords));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Freed on every exit from the try, including a rethrown pending exception.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Unlike the other list overloads here, indVertices is passed as its full HandleRef, not the raw
  /// Handle, so this argument keeps the array wrapper reachable for the call.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaList(Teigha.Core.OdInt32Array indVertices, OdTvPoint2dArray mappingCoords) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexMappingCoordsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices), OdTvPoint2dArray.getCPtr(mappingCoords));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Single coordinate for a list of vertices; indVertices again goes as a HandleRef.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaList(Teigha.Core.OdInt32Array indVertices, Teigha.Core.OdGePoint2d mappingCoord) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexMappingCoordsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices), Teigha.Core.OdGePoint2d.getCPtr(mappingCoord));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Despite its name, nCount is an array of 2D points. MarshalPoint2dArray copies it into a
  /// temporary unmanaged buffer, and only indStart and that buffer are passed.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaRange(int indStart, Teigha.Core.OdGePoint2d[] nCount) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalPoint2dArray(nCount);
    try {
      // No separate count is sent; the copied buffer and indStart are all the native call
      // receives.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexMappingCoordsViaRange__SWIG_0(swigCPtr, indStart, ptr1);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Releases the point buffer whether the call returns or a pending exception is rethrown.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Range form taking a native OdTvPoint2dArray by handle; nothing is copied on the managed side.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaRange(int indStart, OdTvPoint2dArray mappingCoords) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexMappingCoordsViaRange__SWIG_1(swigCPtr, indStart, OdTvPoint2dArray.getCPtr(mappingCoords));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form applying one coordinate across nCount entries starting at indStart; both ints are
  /// forwarded unchecked.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaRange(int indStart, int nCount, Teigha.Core.OdGePoint2d mappingCoord) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setVertexMappingCoordsViaRange__SWIG_2(swigCPtr, indStart, nCount, Teigha.Core.OdGePoint2d.getCPtr(mappingCoord));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads coordinates for the range into the caller-supplied mappingCoords array and returns only
  /// the status.
  /// </summary>
  public virtual OdTvResult getVertexMappingCoordsViaRange(int indStart, int nCount, OdTvPoint2dArray mappingCoords) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getVertexMappingCoordsViaRange(swigCPtr, indStart, nCount, OdTvPoint2dArray.getCPtr(mappingCoords));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads coordinates for listed vertices; indVert goes as a raw pointer here, unlike the two
  /// setters that pass a HandleRef.
  /// </summary>
  public virtual OdTvResult getVertexMappingCoordsViaList(Teigha.Core.OdInt32Array indVert, OdTvPoint2dArray mappingCoords) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getVertexMappingCoordsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVert).Handle, OdTvPoint2dArray.getCPtr(mappingCoords));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Wraps the returned point with ownership true; rc receives the native status.
  /// </summary>
  public virtual Teigha.Core.OdGePoint2d getVertexMappingCoord(int ind, ref OdTvResult rc) {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(TV_GlobalsPINVOKE.OdTvMeshData_getVertexMappingCoord__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same single-coordinate lookup without status.
  /// </summary>
  public virtual Teigha.Core.OdGePoint2d getVertexMappingCoord(int ind) {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(TV_GlobalsPINVOKE.OdTvMeshData_getVertexMappingCoord__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face colors for listed faces: the int array is copied to an unmanaged buffer and colors is a
  /// single OdTvColorDef handle.
  /// </summary>
  public virtual OdTvResult setFaceColorsViaList(int[] nCount, OdTvColorDef colors) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
      // Face setters take OdTvColorDef while vertex setters take OdTvRGBColorDef; each forwards
      // the handle of the type it was given.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceColorsViaList__SWIG_0(swigCPtr, ptr1, OdTvColorDef.getCPtr(colors));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Frees the index buffer after the call on every path.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Index list and color array both passed as native wrappers; indices as a raw pointer.
  /// </summary>
  public virtual OdTvResult setFaceColorsViaList(Teigha.Core.OdInt32Array indFaces, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceColorsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One color for every listed face, through the __SWIG_3 entry point.
  /// </summary>
  public virtual OdTvResult setFaceColorsViaList(Teigha.Core.OdInt32Array indFaces, OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceColorsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range of nCount faces from indStart given one color; the ints pass unchanged.
  /// </summary>
  public virtual OdTvResult setFaceColorsViaRange(int indStart, int nCount, OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceColorsViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a color array and no count argument.
  /// </summary>
  public virtual OdTvResult setFaceColorsViaRange(int indStart, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceColorsViaRange__SWIG_1(swigCPtr, indStart, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads face colors for the range into the caller's array; the method returns only the status.
  /// </summary>
  public virtual OdTvResult getFaceColorsViaRange(int indStart, int nCount, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceColorsViaRange(swigCPtr, indStart, nCount, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads face colors for listed faces into colors.
  /// </summary>
  public virtual OdTvResult getFaceColorsViaList(Teigha.Core.OdInt32Array indFaces, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceColorsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returned face color is wrapped with ownership true; rc receives the status.
  /// </summary>
  public virtual OdTvColorDef getFaceColor(int ind, ref OdTvResult rc) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceColor__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same face color lookup without status.
  /// </summary>
  public virtual OdTvColorDef getFaceColor(int ind) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceColor__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face normals for listed faces: indices are copied to a temporary buffer and vectors is a
  /// single vector handle.
  /// </summary>
  public virtual OdTvResult setFaceNormalsViaList(int[] nCount, Teigha.Core.OdGeVector3d vectors) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
      // The native call sees the buffer address only.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceNormalsViaList__SWIG_0(swigCPtr, ptr1, Teigha.Core.OdGeVector3d.getCPtr(vectors));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Buffer freed on every exit path.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Native index list and vector array, both passed by pointer.
  /// </summary>
  public virtual OdTvResult setFaceNormalsViaList(Teigha.Core.OdInt32Array indFaces, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceNormalsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One normal for every listed face, through __SWIG_3.
  /// </summary>
  public virtual OdTvResult setFaceNormalsViaList(Teigha.Core.OdInt32Array indFaces, Teigha.Core.OdGeVector3d vector) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceNormalsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range of faces given a single normal; start and count forwarded as ints.
  /// </summary>
  public virtual OdTvResult setFaceNormalsViaRange(int indStart, int nCount, Teigha.Core.OdGeVector3d vector) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceNormalsViaRange__SWIG_0(swigCPtr, indStart, nCount, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form taking a vector array and no count.
  /// </summary>
  public virtual OdTvResult setFaceNormalsViaRange(int indStart, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceNormalsViaRange__SWIG_1(swigCPtr, indStart, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads face normals for the range into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceNormalsViaRange(int indStart, int nCount, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceNormalsViaRange(swigCPtr, indStart, nCount, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads face normals for listed faces.
  /// </summary>
  public virtual OdTvResult getFaceNormalsViaList(Teigha.Core.OdInt32Array indFaces, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceNormalsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returned normal is wrapped as an owning OdGeVector3d; rc carries the status.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d getFaceNormal(int ind, ref OdTvResult rc) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvMeshData_getFaceNormal__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face normal lookup without status.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d getFaceNormal(int ind) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvMeshData_getFaceNormal__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face visibilities for listed faces: the int array goes as a temporary unmanaged copy and
  /// visibilities as a single OdTvVisibilityDef handle.
  /// </summary>
  public virtual OdTvResult setFaceVisibilitiesViaList(int[] nCount, OdTvVisibilityDef visibilities) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
      // Only the copied buffer's address is passed for the indices.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceVisibilitiesViaList__SWIG_0(swigCPtr, ptr1, OdTvVisibilityDef.getCPtr(visibilities));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Freed whether the call returns or throws.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Native index list with a matching visibility array.
  /// </summary>
  public virtual OdTvResult setFaceVisibilitiesViaList(Teigha.Core.OdInt32Array indFaces, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceVisibilitiesViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One visibility for all listed faces, through __SWIG_3.
  /// </summary>
  public virtual OdTvResult setFaceVisibilitiesViaList(Teigha.Core.OdInt32Array indFaces, OdTvVisibilityDef visibility) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceVisibilitiesViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvVisibilityDef.getCPtr(visibility));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a single visibility value for nCount faces.
  /// </summary>
  public virtual OdTvResult setFaceVisibilitiesViaRange(int indStart, int nCount, OdTvVisibilityDef visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceVisibilitiesViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvVisibilityDef.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a visibility array and no count.
  /// </summary>
  public virtual OdTvResult setFaceVisibilitiesViaRange(int indStart, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceVisibilitiesViaRange__SWIG_1(swigCPtr, indStart, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads visibilities for the range into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceVisibilitiesViaRange(int indStart, int nCount, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceVisibilitiesViaRange(swigCPtr, indStart, nCount, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads visibilities for listed faces.
  /// </summary>
  public virtual OdTvResult getFaceVisibilitiesViaList(Teigha.Core.OdInt32Array indFaces, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceVisibilitiesViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returned visibility is wrapped with ownership true; rc receives the status.
  /// </summary>
  public virtual OdTvVisibilityDef getFaceVisibility(int ind, ref OdTvResult rc) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceVisibility__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Visibility lookup without status.
  /// </summary>
  public virtual OdTvVisibilityDef getFaceVisibility(int ind) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceVisibility__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face layers for listed faces: the index array is copied for the call and layers is a single
  /// OdTvLayerDef handle.
  /// </summary>
  public virtual OdTvResult setFaceLayersViaList(int[] nCount, OdTvLayerDef layers) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
      // The native call sees only the buffer address for the indices.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceLayersViaList__SWIG_0(swigCPtr, ptr1, OdTvLayerDef.getCPtr(layers));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Index buffer released on every path out of the try.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Native index list with a layer array.
  /// </summary>
  public virtual OdTvResult setFaceLayersViaList(Teigha.Core.OdInt32Array indFaces, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceLayersViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One layer for all listed faces, through __SWIG_3.
  /// </summary>
  public virtual OdTvResult setFaceLayersViaList(Teigha.Core.OdInt32Array indFaces, OdTvLayerDef layer) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceLayersViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range of faces assigned one layer.
  /// </summary>
  public virtual OdTvResult setFaceLayersViaRange(int indStart, int nCount, OdTvLayerDef layers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceLayersViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvLayerDef.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a layer array and no count.
  /// </summary>
  public virtual OdTvResult setFaceLayersViaRange(int indStart, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceLayersViaRange__SWIG_1(swigCPtr, indStart, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads layers for the range into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceLayersViaRange(int indStart, int nCount, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceLayersViaRange(swigCPtr, indStart, nCount, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads layers for listed faces.
  /// </summary>
  public virtual OdTvResult getFaceLayersViaList(Teigha.Core.OdInt32Array indFaces, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceLayersViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returned layer is wrapped as an owning OdTvLayerDef; rc carries the status.
  /// </summary>
  public virtual OdTvLayerDef getFaceLayer(int ind, ref OdTvResult rc) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceLayer__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Layer lookup without status.
  /// </summary>
  public virtual OdTvLayerDef getFaceLayer(int ind) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceLayer__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face transparency for listed faces: indices copied to a temporary buffer, with one
  /// OdTvTransparencyDef handle.
  /// </summary>
  public virtual OdTvResult setFaceTransparencyViaList(int[] nCount, OdTvTransparencyDef transparencies) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
      // The buffer address stands in for the managed index array.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceTransparencyViaList__SWIG_0(swigCPtr, ptr1, OdTvTransparencyDef.getCPtr(transparencies));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Freed whether the native call succeeds or throws.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Native index list with a transparency array.
  /// </summary>
  public virtual OdTvResult setFaceTransparencyViaList(Teigha.Core.OdInt32Array indFaces, OdTvTransparencyDefArray transparencies) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceTransparencyViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvTransparencyDefArray.getCPtr(transparencies));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One transparency for all listed faces, through __SWIG_3.
  /// </summary>
  public virtual OdTvResult setFaceTransparencyViaList(Teigha.Core.OdInt32Array indFaces, OdTvTransparencyDef transparency) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceTransparencyViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvTransparencyDef.getCPtr(transparency));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range of nCount faces given one transparency.
  /// </summary>
  public virtual OdTvResult setFaceTransparencyViaRange(int indStart, int nCount, OdTvTransparencyDef transparencies) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceTransparencyViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvTransparencyDef.getCPtr(transparencies));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a transparency array and no count.
  /// </summary>
  public virtual OdTvResult setFaceTransparencyViaRange(int indStart, OdTvTransparencyDefArray transparencies) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceTransparencyViaRange__SWIG_1(swigCPtr, indStart, OdTvTransparencyDefArray.getCPtr(transparencies));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads transparencies for the range into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceTransparencyViaRange(int indStart, int nCount, OdTvTransparencyDefArray transparencies) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceTransparencyViaRange(swigCPtr, indStart, nCount, OdTvTransparencyDefArray.getCPtr(transparencies));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads transparencies for listed faces.
  /// </summary>
  public virtual OdTvResult getFaceTransparencyViaList(Teigha.Core.OdInt32Array indFaces, OdTvTransparencyDefArray transparencies) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceTransparencyViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvTransparencyDefArray.getCPtr(transparencies));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returned transparency is wrapped with ownership true; rc receives the status.
  /// </summary>
  public virtual OdTvTransparencyDef getFaceTransparency(int ind, ref OdTvResult rc) {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceTransparency__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Transparency lookup without status.
  /// </summary>
  public virtual OdTvTransparencyDef getFaceTransparency(int ind) {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceTransparency__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face materials for listed faces: the int array is copied for the call and materials is a
  /// single OdTvMaterialDef handle.
  /// </summary>
  public virtual OdTvResult setFaceMaterialsViaList(int[] nCount, OdTvMaterialDef materials) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
      // The native call receives the buffer address for the indices.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMaterialsViaList__SWIG_0(swigCPtr, ptr1, OdTvMaterialDef.getCPtr(materials));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Released on every exit from the try block.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Native index list with a material array.
  /// </summary>
  public virtual OdTvResult setFaceMaterialsViaList(Teigha.Core.OdInt32Array indFaces, OdTvMaterialDefArray materials) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMaterialsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMaterialDefArray.getCPtr(materials));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One material for every listed face, through __SWIG_3.
  /// </summary>
  public virtual OdTvResult setFaceMaterialsViaList(Teigha.Core.OdInt32Array indFaces, OdTvMaterialDef material) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMaterialsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMaterialDef.getCPtr(material));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range of faces assigned one material.
  /// </summary>
  public virtual OdTvResult setFaceMaterialsViaRange(int indStart, int nCount, OdTvMaterialDef materials) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMaterialsViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvMaterialDef.getCPtr(materials));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a material array and no count.
  /// </summary>
  public virtual OdTvResult setFaceMaterialsViaRange(int indStart, OdTvMaterialDefArray materials) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMaterialsViaRange__SWIG_1(swigCPtr, indStart, OdTvMaterialDefArray.getCPtr(materials));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads materials for the range into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceMaterialsViaRange(int indStart, int nCount, OdTvMaterialDefArray materials) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceMaterialsViaRange(swigCPtr, indStart, nCount, OdTvMaterialDefArray.getCPtr(materials));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads materials for listed faces.
  /// </summary>
  public virtual OdTvResult getFaceMaterialsViaList(Teigha.Core.OdInt32Array indFaces, OdTvMaterialDefArray materials) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceMaterialsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMaterialDefArray.getCPtr(materials));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returned material is wrapped as an owning OdTvMaterialDef; rc carries the status.
  /// </summary>
  public virtual OdTvMaterialDef getFaceMaterial(int ind, ref OdTvResult rc) {
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceMaterial__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Material lookup without status.
  /// </summary>
  public virtual OdTvMaterialDef getFaceMaterial(int ind) {
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceMaterial__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Face mappers for listed faces: indices go as a temporary unmanaged copy and mappers as one
  /// OdTvMapperDef handle.
  /// </summary>
  public virtual OdTvResult setFaceMappersViaList(int[] nCount, OdTvMapperDef mappers) {
    IntPtr ptr1 = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
      // Only the buffer's address reaches native code for the index list.
      int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMappersViaList__SWIG_0(swigCPtr, ptr1, OdTvMapperDef.getCPtr(mappers));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)ret;
    } finally {
      // Buffer released on both normal and exceptional exit.
      Marshal.FreeCoTaskMem(ptr1);
    }
  }

  /// <summary>
  /// Native index list with a mapper array.
  /// </summary>
  public virtual OdTvResult setFaceMappersViaList(Teigha.Core.OdInt32Array indFaces, OdTvMapperDefArray mappers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMappersViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMapperDefArray.getCPtr(mappers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One mapper for every listed face, through __SWIG_3.
  /// </summary>
  public virtual OdTvResult setFaceMappersViaList(Teigha.Core.OdInt32Array indFaces, OdTvMapperDef mapper) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMappersViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMapperDef.getCPtr(mapper));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range of faces given one mapper.
  /// </summary>
  public virtual OdTvResult setFaceMappersViaRange(int indStart, int nCount, OdTvMapperDef mappers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMappersViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvMapperDef.getCPtr(mappers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a mapper array and no count.
  /// </summary>
  public virtual OdTvResult setFaceMappersViaRange(int indStart, OdTvMapperDefArray mappers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMappersViaRange__SWIG_1(swigCPtr, indStart, OdTvMapperDefArray.getCPtr(mappers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes a mapper with no index or range argument and passes only its handle to its own entry
  /// point, OdTvMeshData_setFaceMapper.
  /// </summary>
  public virtual OdTvResult setFaceMapper(OdTvMapperDef mapper) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setFaceMapper(swigCPtr, OdTvMapperDef.getCPtr(mapper));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads mappers for the range into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceMappersViaRange(int indStart, int nCount, OdTvMapperDefArray mappers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceMappersViaRange(swigCPtr, indStart, nCount, OdTvMapperDefArray.getCPtr(mappers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads mappers for listed faces.
  /// </summary>
  public virtual OdTvResult getFaceMappersViaList(Teigha.Core.OdInt32Array indFaces, OdTvMapperDefArray mappers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getFaceMappersViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMapperDefArray.getCPtr(mappers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returned mapper is wrapped with ownership true; rc receives the status.
  /// </summary>
  public virtual OdTvMapperDef getFaceMapper(int ind, ref OdTvResult rc) {
    OdTvMapperDef ret = new OdTvMapperDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceMapper__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mapper lookup without status.
  /// </summary>
  public virtual OdTvMapperDef getFaceMapper(int ind) {
    OdTvMapperDef ret = new OdTvMapperDef(TV_GlobalsPINVOKE.OdTvMeshData_getFaceMapper__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the vertex and face list setters, nCount and indEdges here are plain ints passed by
  /// value; no array is copied or freed.
  /// </summary>
  public virtual OdTvResult setEdgeColorsViaList(int nCount, int indEdges, OdTvColorDef colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeColorsViaList__SWIG_0(swigCPtr, nCount, indEdges, OdTvColorDef.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Native index list with an edge color array; indEdges goes as a raw pointer.
  /// </summary>
  public virtual OdTvResult setEdgeColorsViaList(Teigha.Core.OdInt32Array indEdges, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeColorsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One color for all listed edges, through __SWIG_3.
  /// </summary>
  public virtual OdTvResult setEdgeColorsViaList(Teigha.Core.OdInt32Array indEdges, OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeColorsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range of nCount edges from indStart given one color.
  /// </summary>
  public virtual OdTvResult setEdgeColorsViaRange(int indStart, int nCount, OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeColorsViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a color array and no count.
  /// </summary>
  public virtual OdTvResult setEdgeColorsViaRange(int indStart, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeColorsViaRange__SWIG_1(swigCPtr, indStart, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads edge colors for listed edges into colors; for edges the list getter comes before the
  /// range getter.
  /// </summary>
  public virtual OdTvResult getEdgeColorsViaList(Teigha.Core.OdInt32Array indEdges, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgeColorsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads edge colors for the range into the caller's array.
  /// </summary>
  public virtual OdTvResult getEdgeColorsViaRange(int indStart, int nCount, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgeColorsViaRange(swigCPtr, indStart, nCount, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Edge getters take a uint index while face and vertex getters take int, so a negative index
  /// cannot be passed here. The result is wrapped as an owning OdTvColorDef.
  /// </summary>
  public virtual OdTvColorDef getEdgeColor(uint ind, ref OdTvResult rc) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvMeshData_getEdgeColor__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge color lookup without status.
  /// </summary>
  public virtual OdTvColorDef getEdgeColor(uint ind) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvMeshData_getEdgeColor__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with edge colors, nCount and indEdges are plain ints passed by value.
  /// </summary>
  public virtual OdTvResult setEdgeVisibilitiesViaList(int nCount, int indEdges, OdTvVisibilityDef visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeVisibilitiesViaList__SWIG_0(swigCPtr, nCount, indEdges, OdTvVisibilityDef.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Native index list with a visibility array for edges.
  /// </summary>
  public virtual OdTvResult setEdgeVisibilitiesViaList(Teigha.Core.OdInt32Array indEdges, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeVisibilitiesViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One visibility for all listed edges, through __SWIG_3.
  /// </summary>
  public virtual OdTvResult setEdgeVisibilitiesViaList(Teigha.Core.OdInt32Array indEdges, OdTvVisibilityDef visibility) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeVisibilitiesViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvVisibilityDef.getCPtr(visibility));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range of edges given one visibility.
  /// </summary>
  public virtual OdTvResult setEdgeVisibilitiesViaRange(int indStart, int nCount, OdTvVisibilityDef visibility) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeVisibilitiesViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvVisibilityDef.getCPtr(visibility));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a visibility array and no count.
  /// </summary>
  public virtual OdTvResult setEdgeVisibilitiesViaRange(int indStart, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeVisibilitiesViaRange__SWIG_1(swigCPtr, indStart, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads edge visibilities for listed edges.
  /// </summary>
  public virtual OdTvResult getEdgeVisibilitiesViaList(Teigha.Core.OdInt32Array indEdges, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgeVisibilitiesViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads edge visibilities for the range.
  /// </summary>
  public virtual OdTvResult getEdgeVisibilitiesViaRange(int indStart, int nCount, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgeVisibilitiesViaRange(swigCPtr, indStart, nCount, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// uint index; the returned visibility is wrapped with ownership true and rc receives the status.
  /// </summary>
  public virtual OdTvVisibilityDef getEdgeVisibility(uint ind, ref OdTvResult rc) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvMeshData_getEdgeVisibility__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge visibility lookup without status.
  /// </summary>
  public virtual OdTvVisibilityDef getEdgeVisibility(uint ind) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvMeshData_getEdgeVisibility__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Plain int count and index forwarded by value with one linetype handle.
  /// </summary>
  public virtual OdTvResult setEdgeLinetypesViaList(int nCount, int indEdges, OdTvLinetypeDef linetypes) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeLinetypesViaList__SWIG_0(swigCPtr, nCount, indEdges, OdTvLinetypeDef.getCPtr(linetypes));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Native index list with a linetype array.
  /// </summary>
  public virtual OdTvResult setEdgeLinetypesViaList(Teigha.Core.OdInt32Array indEdges, OdTvLinetypeDefArray linetypes) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeLinetypesViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLinetypeDefArray.getCPtr(linetypes));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One linetype for all listed edges, through __SWIG_3.
  /// </summary>
  public virtual OdTvResult setEdgeLinetypesViaList(Teigha.Core.OdInt32Array indEdges, OdTvLinetypeDef linetype) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeLinetypesViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLinetypeDef.getCPtr(linetype));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range of edges given one linetype.
  /// </summary>
  public virtual OdTvResult setEdgeLinetypesViaRange(int indStart, int nCount, OdTvLinetypeDef linetype) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeLinetypesViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvLinetypeDef.getCPtr(linetype));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a linetype array and no count.
  /// </summary>
  public virtual OdTvResult setEdgeLinetypesViaRange(int indStart, OdTvLinetypeDefArray linetypes) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeLinetypesViaRange__SWIG_1(swigCPtr, indStart, OdTvLinetypeDefArray.getCPtr(linetypes));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads linetypes for listed edges into the caller's array.
  /// </summary>
  public virtual OdTvResult getEdgeLinetypesViaList(Teigha.Core.OdInt32Array indEdges, OdTvLinetypeDefArray linetypes) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgeLinetypesViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLinetypeDefArray.getCPtr(linetypes));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads linetypes for the range.
  /// </summary>
  public virtual OdTvResult getEdgeLinetypesViaRange(int indStart, int nCount, OdTvLinetypeDefArray linetypes) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgeLinetypesViaRange(swigCPtr, indStart, nCount, OdTvLinetypeDefArray.getCPtr(linetypes));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returned linetype is wrapped as an owning OdTvLinetypeDef; rc carries the status.
  /// </summary>
  public virtual OdTvLinetypeDef getEdgeLinetype(uint ind, ref OdTvResult rc) {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvMeshData_getEdgeLinetype__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Linetype lookup without status.
  /// </summary>
  public virtual OdTvLinetypeDef getEdgeLinetype(uint ind) {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvMeshData_getEdgeLinetype__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Plain int count and index forwarded with one layer handle.
  /// </summary>
  public virtual OdTvResult setEdgeLayersViaList(int nCount, int indEdges, OdTvLayerDef layers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeLayersViaList__SWIG_0(swigCPtr, nCount, indEdges, OdTvLayerDef.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Native index list with a layer array for edges.
  /// </summary>
  public virtual OdTvResult setEdgeLayersViaList(Teigha.Core.OdInt32Array indEdges, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeLayersViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// One layer for all listed edges, through __SWIG_3.
  /// </summary>
  public virtual OdTvResult setEdgeLayersViaList(Teigha.Core.OdInt32Array indEdges, OdTvLayerDef layer) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeLayersViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range of edges assigned one layer.
  /// </summary>
  public virtual OdTvResult setEdgeLayersViaRange(int indStart, int nCount, OdTvLayerDef layer) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeLayersViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Range form with a layer array and no count.
  /// </summary>
  public virtual OdTvResult setEdgeLayersViaRange(int indStart, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setEdgeLayersViaRange__SWIG_1(swigCPtr, indStart, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads edge layers for listed edges.
  /// </summary>
  public virtual OdTvResult getEdgeLayersViaList(Teigha.Core.OdInt32Array indEdges, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgeLayersViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads edge layers for the range.
  /// </summary>
  public virtual OdTvResult getEdgeLayersViaRange(int indStart, int nCount, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_getEdgeLayersViaRange(swigCPtr, indStart, nCount, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// uint index; the layer comes back as an owning wrapper, with status in rc.
  /// </summary>
  public virtual OdTvLayerDef getEdgeLayer(uint ind, ref OdTvResult rc) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvMeshData_getEdgeLayer__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge layer lookup without status.
  /// </summary>
  public virtual OdTvLayerDef getEdgeLayer(uint ind) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvMeshData_getEdgeLayer__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the flag and a size together; verticesSize is an int and is not checked here.
  /// </summary>
  public virtual OdTvResult setShowVertices(bool bShow, int verticesSize) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setShowVertices__SWIG_0(swigCPtr, bShow, verticesSize);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Separate entry point that sends only the flag, so no size value is passed.
  /// </summary>
  public virtual OdTvResult setShowVertices(bool bShow) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setShowVertices__SWIG_1(swigCPtr, bShow);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The bool result and verticesSize arrive from one native call; verticesSize is an out
  /// parameter, and rc receives the status.
  /// </summary>
  public virtual bool getShowVertices(out int verticesSize, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvMeshData_getShowVertices__SWIG_0(swigCPtr, out verticesSize, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same read without status; verticesSize is still assigned because it is an out argument of the
  /// native declaration.
  /// </summary>
  public virtual bool getShowVertices(out int verticesSize) {
    bool ret = TV_GlobalsPINVOKE.OdTvMeshData_getShowVertices__SWIG_1(swigCPtr, out verticesSize);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the flag unchanged to its own entry point.
  /// </summary>
  public virtual OdTvResult setShowOnlyVertices(bool bShowOnly) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setShowOnlyVertices(swigCPtr, bShowOnly);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the flag with a status written into rc.
  /// </summary>
  public virtual bool getShowOnlyVertices(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvMeshData_getShowOnlyVertices__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the flag without status.
  /// </summary>
  public virtual bool getShowOnlyVertices() {
    bool ret = TV_GlobalsPINVOKE.OdTvMeshData_getShowOnlyVertices__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the override flag and color together in one call; the color goes by handle.
  /// </summary>
  public virtual OdTvResult setOverrideVerticesColor(bool bOverride, OdTvRGBColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvMeshData_setOverrideVerticesColor(swigCPtr, bOverride, OdTvRGBColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the color as a new owning wrapper, while the flag arrives through the bOverride out
  /// parameter and the status through rc, all from one native call.
  /// </summary>
  public virtual OdTvRGBColorDef getOverrideVerticesColor(out bool bOverride, ref OdTvResult rc) {
    OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvMeshData_getOverrideVerticesColor__SWIG_0(swigCPtr, out bOverride, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pair of values without status; the color wrapper is again created before the pending
  /// check.
  /// </summary>
  public virtual OdTvRGBColorDef getOverrideVerticesColor(out bool bOverride) {
    OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvMeshData_getOverrideVerticesColor__SWIG_1(swigCPtr, out bOverride), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
