/*
 * Lets managed code build, edit and query a native shell object: its vertex and face geometry, and
 * per-vertex, per-face and per-edge attributes. Every public virtual method forwards swigCPtr and
 * its arguments to a matching TV_GlobalsPINVOKE entry point. Each then checks
 * SWIGPendingException, so an error raised on the native side comes back as a managed exception.
 * Setters turn the native int into OdTvResult. Getters either write a status through a ref
 * OdTvResult or, in their shorter overloads, report none. Managed arrays are copied into unmanaged
 * memory before the call and freed in a finally block. Dispose, called directly or from the
 * finalizer, deletes the native object only while this wrapper holds the ownership flag.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base constructor gets the upcast form of the native pointer, while this class keeps its own
/// pointer in swigCPtr for its own calls. Both levels share the inherited swigCMemOwn flag, which
/// decides who deletes the native object.
/// </summary>
public class OdTvShellData : OdTvIObject {
  /// <summary>
  /// The pointer this class passes to every native call. HandleRef keeps this wrapper reachable
  /// until a platform call that receives it returns. Dispose replaces it with a zero handle, which
  /// later Dispose calls read as "already released".
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// A per-instance lock taken only in Dispose. It keeps two threads that dispose at the same
  /// moment, such as an explicit call and the finalizer, from both running the native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The attribute hides the constructor from editor browsing. The base receives cPtr converted by
  /// OdTvShellData_SWIGUpcast, and cMemoryOwn set to true makes Dispose delete the native object.
  /// With false, the wrapper only borrows the pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvShellData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvShellData_SWIGUpcast(cPtr), cMemoryOwn) {
    // Stores the unconverted pointer. Calls declared on this class use it rather than the base
    // pointer, since the upcast may produce a different address.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Also hidden from editor browsing; other wrappers use it to turn a shell wrapper into a raw
  /// handle for platform calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvShellData obj) {
    // A null wrapper becomes a zero pointer rather than throwing, so passing null to a native call
    // hands the native side a null pointer. Reading the handle does not change ownership.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread when Dispose was never called explicitly. It reuses Dispose,
  /// which is why Dispose must cope with running twice and on another thread.
  /// </summary>
  ~OdTvShellData() {
    Dispose();
  }

  /// <summary>
  /// Releases the native shell at most once. The outer tests skip the lock when the handle is
  /// already zero or this wrapper does not own it. A non-owning wrapper just drops its pointer and
  /// never deletes.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Tested again under the lock, because another thread may have deleted the object and
          // cleared the flag between the outer test and taking locker.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the delete, so no later Dispose on this wrapper can
            // delete the same pointer a second time.
            swigCMemOwn = false;
            // Frees the native shell through its own delete entry point, using the derived pointer
            // rather than the base one.
            TV_GlobalsPINVOKE.delete_OdTvShellData(swigCPtr);
          }
        }
        // Also clears the flag on the path where another thread did the delete, so this wrapper no
        // longer claims ownership afterwards.
        swigCMemOwn = false;
      }
      // A zero handle marks the wrapper as released. Any method called after this passes a zero
      // pointer to the native side.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // After an explicit Dispose the finalizer has nothing left to do; on the finalizer path the
    // call is harmless.
    GC.SuppressFinalize(this);
    // The base clears its own pointer state after this class has given up its pointer, keeping the
    // release order derived-then-base.
    base.Dispose();
  }

  /// <summary>
  /// Sets the geometry from a point array and an int face list, both passed by their native
  /// pointers. The faces array goes as a raw IntPtr taken from its HandleRef. The returned int
  /// becomes OdTvResult.
  /// </summary>
  public virtual OdTvResult setParam(OdTvPointArray verticesArray, Teigha.Core.OdInt32Array faces) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setParam__SWIG_0(swigCPtr, OdTvPointArray.getCPtr(verticesArray), Teigha.Core.OdInt32Array.getCPtr(faces).Handle);
    // An exception raised on the native side is held in SWIGPendingException during the call. This
    // check rethrows it here, so the caller gets an exception instead of the status value.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// A second form of setParam: a vertex count, one OdGePoint3d passed by its native pointer, and
  /// the managed int array faceListSize. The array is copied to unmanaged memory for the duration
  /// of the call.
  /// </summary>
  public virtual OdTvResult setParam(int nVertices, Teigha.Core.OdGePoint3d vertices, int[] faceListSize) {
				// The copy is made before the try, so the finally block only ever frees a block
				// that was actually allocated.
				IntPtr m_faceListSizePtr = Teigha.Core.Helpers.MarshalInt32FixedArray(faceListSize);
    try {
// The native side receives the count, the point pointer and the unmanaged copy. The managed array
// itself never crosses the boundary.
int ret = TV_GlobalsPINVOKE.OdTvShellData_setParam__SWIG_1(swigCPtr, nVertices, Teigha.Core.OdGePoint3d.getCPtr(vertices), m_faceListSizePtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Runs whether the call returns normally or the pending-exception check throws.
				// The native side must not keep this pointer after it returns.
				Marshal.FreeCoTaskMem(m_faceListSizePtr);
    }
  }

  /// <summary>
  /// Reads the current geometry into caller-created arrays, passed by their native pointers. The
  /// caller must create both arrays first, since a null wrapper arrives as a zero pointer.
  /// </summary>
  public virtual OdTvResult getParam(OdTvPointArray verticesArray, Teigha.Core.OdInt32Array faces) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getParam(swigCPtr, OdTvPointArray.getCPtr(verticesArray), Teigha.Core.OdInt32Array.getCPtr(faces).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Sets one lighting flag on the native shell; the bool is marshalled as-is and the status comes
  /// back as OdTvResult.
  /// </summary>
  public virtual OdTvResult setDisableLighting(bool bDisable) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setDisableLighting(swigCPtr, bDisable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the lighting flag. rc is a ref parameter, so the native call can write a status into
  /// the caller's variable, which should be initialised before the call.
  /// </summary>
  public virtual bool getDisableLighting(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getDisableLighting__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same flag without a status argument; the caller gets the bool and no OdTvResult.
  /// </summary>
  public virtual bool getDisableLighting() {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getDisableLighting__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the enum as its int value. With default numbering, kInherited is 0, kOn is 1 and kOff is
  /// 2, so setBackFaceCulling(FaceCulling.kOff) passes 2. Reordering or inserting members in
  /// FaceCulling changes what the native side receives.
  /// </summary>
  public virtual OdTvResult setBackFaceCulling(OdTvShellData.FaceCulling val) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setBackFaceCulling(swigCPtr, (int)val);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Casts the native int back to FaceCulling and writes the status into rc. C# allows the cast
  /// even for a value outside 0 to 2, so code that switches on the result should keep a default
  /// branch.
  /// </summary>
  public virtual OdTvShellData.FaceCulling getBackFaceCulling(ref OdTvResult rc) {
    OdTvShellData.FaceCulling ret = (OdTvShellData.FaceCulling)TV_GlobalsPINVOKE.OdTvShellData_getBackFaceCulling__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same read as the previous overload without rc; it uses a separate native entry point.
  /// </summary>
  public virtual OdTvShellData.FaceCulling getBackFaceCulling() {
    OdTvShellData.FaceCulling ret = (OdTvShellData.FaceCulling)TV_GlobalsPINVOKE.OdTvShellData_getBackFaceCulling__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets whether faces can be selected; only the bool crosses the boundary, and the result is the
  /// converted status.
  /// </summary>
  public virtual OdTvResult setFacesSelectable(bool bSelectable) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFacesSelectable(swigCPtr, bSelectable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The fullest of three getters for face selectability: it forwards bIsInherited unchanged and
  /// lets the native call write a status into rc.
  /// </summary>
  public virtual bool getFacesSelectable(bool bIsInherited, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getFacesSelectable__SWIG_0(swigCPtr, bIsInherited, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drops rc but still forwards bIsInherited; it maps to its own native entry point rather than
  /// calling the fuller overload.
  /// </summary>
  public virtual bool getFacesSelectable(bool bIsInherited) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getFacesSelectable__SWIG_1(swigCPtr, bIsInherited);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments; whatever the native side uses in place of bIsInherited is decided there,
  /// not in this wrapper.
  /// </summary>
  public virtual bool getFacesSelectable() {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getFacesSelectable__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The edge counterpart of setFacesSelectable; it takes the same single bool and returns the
  /// converted status.
  /// </summary>
  public virtual OdTvResult setEdgesSelectable(bool bSelectable) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgesSelectable(swigCPtr, bSelectable);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads edge selectability with bIsInherited forwarded as given and the status written into rc.
  /// </summary>
  public virtual bool getEdgesSelectable(bool bIsInherited, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgesSelectable__SWIG_0(swigCPtr, bIsInherited, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same read without rc; only the bool result comes back.
  /// </summary>
  public virtual bool getEdgesSelectable(bool bIsInherited) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgesSelectable__SWIG_1(swigCPtr, bIsInherited);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The argument-free form of the edge selectability getter, mapped to its own native entry point.
  /// </summary>
  public virtual bool getEdgesSelectable() {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgesSelectable__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the face count as uint, so a count can never be negative on the managed side; the
  /// status goes into rc.
  /// </summary>
  public virtual uint getFacesCount(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvShellData_getFacesCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The face count without a status argument.
  /// </summary>
  public virtual uint getFacesCount() {
    uint ret = TV_GlobalsPINVOKE.OdTvShellData_getFacesCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the edge count as uint and writes the status into rc.
  /// </summary>
  public virtual uint getEdgesCount(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgesCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The edge count without a status argument.
  /// </summary>
  public virtual uint getEdgesCount() {
    uint ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgesCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the vertex count as uint and writes the status into rc. The uint type matches the
  /// unsigned startPos taken by editVerticesViaRange.
  /// </summary>
  public virtual uint getVerticesCount(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvShellData_getVerticesCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vertex count without a status argument.
  /// </summary>
  public virtual uint getVerticesCount() {
    uint ret = TV_GlobalsPINVOKE.OdTvShellData_getVerticesCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edits vertices from startPos using the points in verticesArray. startPos is a uint, so a
  /// negative start cannot be expressed; no bounds check against getVerticesCount happens in this
  /// wrapper.
  /// </summary>
  public virtual OdTvResult editVerticesViaRange(uint startPos, OdTvPointArray verticesArray) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_editVerticesViaRange__SWIG_0(swigCPtr, startPos, OdTvPointArray.getCPtr(verticesArray));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// An overload taking a managed OdGePoint3d array. MarshalPoint3dArray flattens it into unmanaged
  /// memory, and the call carries only startPos and the block pointer.
  /// </summary>
  public virtual OdTvResult editVerticesViaRange(uint startPos, Teigha.Core.OdGePoint3d[] nVertices) {
				// Allocated outside the try, so the finally block only frees a block that exists.
				IntPtr m_nVerticesPtr = Teigha.Core.Helpers.MarshalPoint3dArray(nVertices);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_editVerticesViaRange__SWIG_1(swigCPtr, startPos, m_nVerticesPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the point block after the call, whether it returned or threw through the
				// pending-exception check.
				Marshal.FreeCoTaskMem(m_nVerticesPtr);
    }
  }

  /// <summary>
  /// Edits the vertices named in indVertices with the points in verticesArray. Indices go as the
  /// raw IntPtr from the array's HandleRef, points as a HandleRef.
  /// </summary>
  public virtual OdTvResult editVerticesViaList(Teigha.Core.OdInt32Array indVertices, OdTvPointArray verticesArray) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_editVerticesViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvPointArray.getCPtr(verticesArray));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Edits the face list from startFace using an OdInt32Array. startFace is unsigned, like startPos
  /// in the vertex edits.
  /// </summary>
  public virtual OdTvResult editFacesViaRange(uint startFace, Teigha.Core.OdInt32Array faces) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_editFacesViaRange__SWIG_0(swigCPtr, startFace, Teigha.Core.OdInt32Array.getCPtr(faces).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes a managed int array instead of OdInt32Array. It is copied to unmanaged memory with
  /// MarshalInt32FixedArray and freed after the call.
  /// </summary>
  public virtual OdTvResult editFacesViaRange(uint startFace, int[] faceListSize) {
				// Made before the try so that the finally block below frees only a block that was
				// allocated.
				IntPtr m_faceListSizePtr = Teigha.Core.Helpers.MarshalInt32FixedArray(faceListSize);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_editFacesViaRange__SWIG_1(swigCPtr, startFace, m_faceListSizePtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Releases the copied face data on both the success and the exception path.
				Marshal.FreeCoTaskMem(m_faceListSizePtr);
    }
  }

  /// <summary>
  /// Edits faces picked by index. The indices here are an OdUInt32Array, while the per-face
  /// attribute setters further down take signed OdInt32Array indices.
  /// </summary>
  public virtual OdTvResult editFacesViaList(Teigha.Core.OdUInt32Array indFaces, Teigha.Core.OdInt32Array faces) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_editFacesViaList__SWIG_0(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indFaces).Handle, Teigha.Core.OdInt32Array.getCPtr(faces).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// A managed-array form: nFaces (uint) and faceListSize (int) are each copied to their own
  /// unmanaged block before the call.
  /// </summary>
  public virtual OdTvResult editFacesViaList(uint[] nFaces, int[] faceListSize) {
				// The two copies are made in this order, and both are released in the finally
				// block.
				IntPtr m_nFacesPtr = Teigha.Core.Helpers.MarshalUInt32FixedArray(nFaces);
				IntPtr m_faceListSizePtr = Teigha.Core.Helpers.MarshalInt32FixedArray(faceListSize);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_editFacesViaList__SWIG_1(swigCPtr, m_nFacesPtr, m_faceListSizePtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Both unmanaged blocks are freed after the call, in the same order they were
				// made.
				Marshal.FreeCoTaskMem(m_nFacesPtr);
				Marshal.FreeCoTaskMem(m_faceListSizePtr);
    }
  }

  /// <summary>
  /// Sets vertex colors for the indices in indVertices from the matching entries of colors. Vertex
  /// colors use OdTvRGBColorDef, while face and edge colors use OdTvColorDef.
  /// </summary>
  public virtual OdTvResult setVertexColorsViaList(Teigha.Core.OdInt32Array indVertices, OdTvRGBColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexColorsViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes the int array nCount and one RGB color. The array is copied to unmanaged memory and
  /// passed with the color's native pointer.
  /// </summary>
  public virtual OdTvResult setVertexColorsViaList(int[] nCount, OdTvRGBColorDef color) {
				// Copied before the try, so the cleanup in the finally block matches an actual
				// allocation.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexColorsViaList__SWIG_1(swigCPtr, m_nCountPtr, OdTvRGBColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the copied nCount block once the native call is over.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Applies one RGB color to every index listed in indVertices; the index array goes as its raw
  /// handle.
  /// </summary>
  public virtual OdTvResult setVertexColorsViaList(Teigha.Core.OdInt32Array indVertices, OdTvRGBColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexColorsViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvRGBColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a single color: indStart and nCount are forwarded unchanged. For example,
  /// (10, 5, color) sends exactly 10 and 5. No bounds check happens in this wrapper.
  /// </summary>
  public virtual OdTvResult setVertexColorsViaRange(int indStart, int nCount, OdTvRGBColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexColorsViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvRGBColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a color array: only indStart and the array pointer are passed, with no
  /// separate count.
  /// </summary>
  public virtual OdTvResult setVertexColorsViaRange(int indStart, OdTvRGBColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexColorsViaRange__SWIG_1(swigCPtr, indStart, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount vertex colors from indStart into the caller's colors array, which must already
  /// exist.
  /// </summary>
  public virtual OdTvResult getVertexColorsViaRange(int indStart, int nCount, OdTvRGBColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getVertexColorsViaRange(swigCPtr, indStart, nCount, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the colors of the listed vertices into the caller's colors array.
  /// </summary>
  public virtual OdTvResult getVertexColorsViaList(Teigha.Core.OdInt32Array indVertices, OdTvRGBColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getVertexColorsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvRGBColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Wraps the returned native pointer in a new OdTvRGBColorDef with the ownership flag set to
  /// true, so the caller's wrapper is responsible for releasing it. The status is written into rc.
  /// </summary>
  public virtual OdTvRGBColorDef getVertexColor(int ind, ref OdTvResult rc) {
    OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvShellData_getVertexColor__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same single-vertex read without rc; the result is also wrapped with ownership set to true.
  /// </summary>
  public virtual OdTvRGBColorDef getVertexColor(int ind) {
    OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvShellData_getVertexColor__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the OrientationType as its int value; the enum's members are not declared in this
  /// class.
  /// </summary>
  public virtual OdTvResult setVertexOrientation(OrientationType orientation) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexOrientation(swigCPtr, (int)orientation);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Casts the native int back to OrientationType and writes the status into rc; the cast accepts
  /// any int value.
  /// </summary>
  public virtual OrientationType getVertexOrientation(ref OdTvResult rc) {
    OrientationType ret = (OrientationType)TV_GlobalsPINVOKE.OdTvShellData_getVertexOrientation__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the vertex orientation without a status argument.
  /// </summary>
  public virtual OrientationType getVertexOrientation() {
    OrientationType ret = (OrientationType)TV_GlobalsPINVOKE.OdTvShellData_getVertexOrientation__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets vertex normals for the listed indices from the matching vectors in an OdTvVectorArray.
  /// </summary>
  public virtual OdTvResult setVertexNormalsViaList(Teigha.Core.OdInt32Array indVertices, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexNormalsViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes the int array nCount and one OdGeVector3d; the array is copied to unmanaged memory for
  /// the call.
  /// </summary>
  public virtual OdTvResult setVertexNormalsViaList(int[] nCount, Teigha.Core.OdGeVector3d vector) {
				// Allocated before the try, so the finally block never frees a pointer that was
				// not set.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexNormalsViaList__SWIG_1(swigCPtr, m_nCountPtr, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the nCount copy on both exit paths of the native call.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Applies one normal vector to every listed vertex index.
  /// </summary>
  public virtual OdTvResult setVertexNormalsViaList(Teigha.Core.OdInt32Array indVertices, Teigha.Core.OdGeVector3d vector) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexNormalsViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a single vector; indStart and nCount are forwarded without checks.
  /// </summary>
  public virtual OdTvResult setVertexNormalsViaRange(int indStart, int nCount, Teigha.Core.OdGeVector3d vector) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexNormalsViaRange__SWIG_0(swigCPtr, indStart, nCount, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a vector array; no count argument is passed alongside indStart.
  /// </summary>
  public virtual OdTvResult setVertexNormalsViaRange(int indStart, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexNormalsViaRange__SWIG_1(swigCPtr, indStart, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount normals from indStart into the caller-supplied vectors array.
  /// </summary>
  public virtual OdTvResult getVertexNormalsViaRange(int indStart, int nCount, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getVertexNormalsViaRange(swigCPtr, indStart, nCount, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the normals of the listed vertices into the caller's vectors array.
  /// </summary>
  public virtual OdTvResult getVertexNormalsViaList(Teigha.Core.OdInt32Array indVertices, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getVertexNormalsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices).Handle, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one vertex normal in a new OdGeVector3d flagged as owner, with the status written into
  /// rc.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d getVertexNormal(int ind, ref OdTvResult rc) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvShellData_getVertexNormal__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same normal read without rc; ownership of the returned wrapper is handled the same way.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d getVertexNormal(int ind) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvShellData_getVertexNormal__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets mapping coordinates for listed vertices. Unlike most list setters in this class, the
  /// index array goes as a HandleRef rather than its raw Handle, so the two calls differ in the
  /// parameter type they use.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaList(Teigha.Core.OdInt32Array indVertices, OdTvPoint2dArray mappingCoords) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexMappingCoordsViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices), OdTvPoint2dArray.getCPtr(mappingCoords));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes the int array nCount and one OdGePoint2d mapping coordinate; the array is copied to
  /// unmanaged memory.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaList(int[] nCount, Teigha.Core.OdGePoint2d mappingCoord) {
				// The copy is made before the try; the finally block releases it.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexMappingCoordsViaList__SWIG_1(swigCPtr, m_nCountPtr, Teigha.Core.OdGePoint2d.getCPtr(mappingCoord));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the copied nCount block after the native call.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Applies one mapping coordinate to the listed vertices; the index array again goes as a
  /// HandleRef.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaList(Teigha.Core.OdInt32Array indVertices, Teigha.Core.OdGePoint2d mappingCoord) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexMappingCoordsViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVertices), Teigha.Core.OdGePoint2d.getCPtr(mappingCoord));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The parameter named nCount is an array of OdGePoint2d, not a count. MarshalPoint2dArray copies
  /// it, and the call carries indStart and the block pointer.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaRange(int indStart, Teigha.Core.OdGePoint2d[] nCount) {
				// Allocated outside the try so the matching free below always refers to a valid
				// block.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalPoint2dArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexMappingCoordsViaRange__SWIG_0(swigCPtr, indStart, m_nCountPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the point block whether the call returned or threw.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// The range form taking an OdTvPoint2dArray; only indStart and the array pointer are sent.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaRange(int indStart, OdTvPoint2dArray mappingCoords) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexMappingCoordsViaRange__SWIG_1(swigCPtr, indStart, OdTvPoint2dArray.getCPtr(mappingCoords));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a single coordinate applied from indStart for nCount entries, passed
  /// unchanged.
  /// </summary>
  public virtual OdTvResult setVertexMappingCoordsViaRange(int indStart, int nCount, Teigha.Core.OdGePoint2d mappingCoord) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setVertexMappingCoordsViaRange__SWIG_2(swigCPtr, indStart, nCount, Teigha.Core.OdGePoint2d.getCPtr(mappingCoord));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount mapping coordinates from indStart into the caller's array.
  /// </summary>
  public virtual OdTvResult getVertexMappingCoordsViaRange(int indStart, int nCount, OdTvPoint2dArray mappingCoords) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getVertexMappingCoordsViaRange(swigCPtr, indStart, nCount, OdTvPoint2dArray.getCPtr(mappingCoords));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the mapping coordinates of the vertices in indVert into the caller's array.
  /// </summary>
  public virtual OdTvResult getVertexMappingCoordsViaList(Teigha.Core.OdInt32Array indVert, OdTvPoint2dArray mappingCoords) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getVertexMappingCoordsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indVert).Handle, OdTvPoint2dArray.getCPtr(mappingCoords));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one mapping coordinate in a new owned OdGePoint2d and writes the status into rc.
  /// </summary>
  public virtual Teigha.Core.OdGePoint2d getVertexMappingCoord(int ind, ref OdTvResult rc) {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(TV_GlobalsPINVOKE.OdTvShellData_getVertexMappingCoord__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same coordinate read without a status argument.
  /// </summary>
  public virtual Teigha.Core.OdGePoint2d getVertexMappingCoord(int ind) {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(TV_GlobalsPINVOKE.OdTvShellData_getVertexMappingCoord__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets face colors for the listed face indices from the matching OdTvColorDef entries.
  /// </summary>
  public virtual OdTvResult setFaceColorsViaList(Teigha.Core.OdInt32Array indFaces, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceColorsViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes the int array nCount and one OdTvColorDef. The array is copied with
  /// MarshalInt32FixedArray and freed after the call.
  /// </summary>
  public virtual OdTvResult setFaceColorsViaList(int[] nCount, OdTvColorDef color) {
				// Allocated before the try so the finally block releases only a real block.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceColorsViaList__SWIG_1(swigCPtr, m_nCountPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the copied nCount block once the native call has finished.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Applies one color to every face listed in indFaces.
  /// </summary>
  public virtual OdTvResult setFaceColorsViaList(Teigha.Core.OdInt32Array indFaces, OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceColorsViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with one color: indStart and nCount are forwarded as given, with no checks in
  /// this wrapper.
  /// </summary>
  public virtual OdTvResult setFaceColorsViaRange(int indStart, int nCount, OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceColorsViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a color array; no count is passed alongside indStart.
  /// </summary>
  public virtual OdTvResult setFaceColorsViaRange(int indStart, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceColorsViaRange__SWIG_1(swigCPtr, indStart, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount face colors from indStart into the caller-created colors array.
  /// </summary>
  public virtual OdTvResult getFaceColorsViaRange(int indStart, int nCount, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceColorsViaRange(swigCPtr, indStart, nCount, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the colors of the listed faces into the caller's colors array.
  /// </summary>
  public virtual OdTvResult getFaceColorsViaList(Teigha.Core.OdInt32Array indFaces, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceColorsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one face color in a new OdTvColorDef flagged as owner; the face index is a signed int,
  /// unlike the uint edge index in getEdgeColor.
  /// </summary>
  public virtual OdTvColorDef getFaceColor(int ind, ref OdTvResult rc) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceColor__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same face color read without rc.
  /// </summary>
  public virtual OdTvColorDef getFaceColor(int ind) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceColor__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets face normals for the listed indices from an OdTvVectorArray.
  /// </summary>
  public virtual OdTvResult setFaceNormalsViaList(Teigha.Core.OdInt32Array indFaces, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceNormalsViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes the int array nCount and one normal vector; the array crosses as an unmanaged copy.
  /// </summary>
  public virtual OdTvResult setFaceNormalsViaList(int[] nCount, Teigha.Core.OdGeVector3d vector) {
				// Created before the try; the finally block below frees it.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceNormalsViaList__SWIG_1(swigCPtr, m_nCountPtr, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the copied block after the call on either exit path.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Applies one normal to every listed face.
  /// </summary>
  public virtual OdTvResult setFaceNormalsViaList(Teigha.Core.OdInt32Array indFaces, Teigha.Core.OdGeVector3d vector) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceNormalsViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a single normal; indStart and nCount are passed through unchanged.
  /// </summary>
  public virtual OdTvResult setFaceNormalsViaRange(int indStart, int nCount, Teigha.Core.OdGeVector3d vector) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceNormalsViaRange__SWIG_0(swigCPtr, indStart, nCount, Teigha.Core.OdGeVector3d.getCPtr(vector));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a vector array and no separate count.
  /// </summary>
  public virtual OdTvResult setFaceNormalsViaRange(int indStart, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceNormalsViaRange__SWIG_1(swigCPtr, indStart, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount face normals from indStart into the caller's vectors array.
  /// </summary>
  public virtual OdTvResult getFaceNormalsViaRange(int indStart, int nCount, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceNormalsViaRange(swigCPtr, indStart, nCount, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the normals of the listed faces into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceNormalsViaList(Teigha.Core.OdInt32Array indFaces, OdTvVectorArray vectors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceNormalsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvVectorArray.getCPtr(vectors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one face normal in a new owned OdGeVector3d, with the status written into rc.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d getFaceNormal(int ind, ref OdTvResult rc) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvShellData_getFaceNormal__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same face normal read without rc.
  /// </summary>
  public virtual Teigha.Core.OdGeVector3d getFaceNormal(int ind) {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvShellData_getFaceNormal__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets face visibilities for the listed indices from an OdTvVisibilityDefArray.
  /// </summary>
  public virtual OdTvResult setFaceVisibilitiesViaList(Teigha.Core.OdInt32Array indFaces, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceVisibilitiesViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes the int array nCount and one visibility value; the array is copied to unmanaged memory
  /// for the call.
  /// </summary>
  public virtual OdTvResult setFaceVisibilitiesViaList(int[] nCount, OdTvVisibilityDef visibility) {
				// Allocated before the try so the finally block only frees what exists.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceVisibilitiesViaList__SWIG_1(swigCPtr, m_nCountPtr, OdTvVisibilityDef.getCPtr(visibility));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the nCount copy whether the call succeeded or threw.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Applies one visibility value to every listed face.
  /// </summary>
  public virtual OdTvResult setFaceVisibilitiesViaList(Teigha.Core.OdInt32Array indFaces, OdTvVisibilityDef visibility) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceVisibilitiesViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvVisibilityDef.getCPtr(visibility));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a single visibility; the parameter is named visibilities but holds one
  /// OdTvVisibilityDef.
  /// </summary>
  public virtual OdTvResult setFaceVisibilitiesViaRange(int indStart, int nCount, OdTvVisibilityDef visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceVisibilitiesViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvVisibilityDef.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with an array of visibilities and no count argument.
  /// </summary>
  public virtual OdTvResult setFaceVisibilitiesViaRange(int indStart, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceVisibilitiesViaRange__SWIG_1(swigCPtr, indStart, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount face visibilities from indStart into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceVisibilitiesViaRange(int indStart, int nCount, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceVisibilitiesViaRange(swigCPtr, indStart, nCount, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the visibilities of the listed faces into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceVisibilitiesViaList(Teigha.Core.OdInt32Array indFaces, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceVisibilitiesViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one face visibility in a new owned OdTvVisibilityDef and writes the status into rc.
  /// </summary>
  public virtual OdTvVisibilityDef getFaceVisibility(int ind, ref OdTvResult rc) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceVisibility__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same visibility read without a status argument.
  /// </summary>
  public virtual OdTvVisibilityDef getFaceVisibility(int ind) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceVisibility__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Assigns layers to the listed faces from the matching OdTvLayerDefArray entries.
  /// </summary>
  public virtual OdTvResult setFaceLayersViaList(Teigha.Core.OdInt32Array indFaces, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceLayersViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes the int array nCount and one layer; the array is copied to unmanaged memory first.
  /// </summary>
  public virtual OdTvResult setFaceLayersViaList(int[] nCount, OdTvLayerDef layer) {
				// Copied before the try, keeping allocation and release paired.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceLayersViaList__SWIG_1(swigCPtr, m_nCountPtr, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the copied array after the native call returns or throws.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Applies one layer to every face listed in indFaces.
  /// </summary>
  public virtual OdTvResult setFaceLayersViaList(Teigha.Core.OdInt32Array indFaces, OdTvLayerDef layer) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceLayersViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a single layer, although the parameter is named layers.
  /// </summary>
  public virtual OdTvResult setFaceLayersViaRange(int indStart, int nCount, OdTvLayerDef layers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceLayersViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvLayerDef.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with an array of layers; only indStart and the array pointer are sent.
  /// </summary>
  public virtual OdTvResult setFaceLayersViaRange(int indStart, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceLayersViaRange__SWIG_1(swigCPtr, indStart, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount face layers from indStart into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceLayersViaRange(int indStart, int nCount, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceLayersViaRange(swigCPtr, indStart, nCount, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the layers of the listed faces into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceLayersViaList(Teigha.Core.OdInt32Array indFaces, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceLayersViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one face layer in a new owned OdTvLayerDef, with the status written into rc.
  /// </summary>
  public virtual OdTvLayerDef getFaceLayer(int ind, ref OdTvResult rc) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceLayer__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same layer read without rc.
  /// </summary>
  public virtual OdTvLayerDef getFaceLayer(int ind) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceLayer__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets face transparency for the listed indices from an OdTvTransparencyDefArray.
  /// </summary>
  public virtual OdTvResult setFaceTransparencyViaList(Teigha.Core.OdInt32Array indFaces, OdTvTransparencyDefArray transparencies) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceTransparencyViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvTransparencyDefArray.getCPtr(transparencies));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes the int array nCount and one transparency value; the array is copied to unmanaged
  /// memory.
  /// </summary>
  public virtual OdTvResult setFaceTransparencyViaList(int[] nCount, OdTvTransparencyDef transparency) {
				// Allocated outside the try so the finally block frees a valid block.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceTransparencyViaList__SWIG_1(swigCPtr, m_nCountPtr, OdTvTransparencyDef.getCPtr(transparency));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the copied block after the call, on success or exception.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Applies one transparency value to every listed face.
  /// </summary>
  public virtual OdTvResult setFaceTransparencyViaList(Teigha.Core.OdInt32Array indFaces, OdTvTransparencyDef transparency) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceTransparencyViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvTransparencyDef.getCPtr(transparency));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with one transparency value, despite the plural parameter name.
  /// </summary>
  public virtual OdTvResult setFaceTransparencyViaRange(int indStart, int nCount, OdTvTransparencyDef transparencies) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceTransparencyViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvTransparencyDef.getCPtr(transparencies));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with an array of transparencies and no count.
  /// </summary>
  public virtual OdTvResult setFaceTransparencyViaRange(int indStart, OdTvTransparencyDefArray transparencies) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceTransparencyViaRange__SWIG_1(swigCPtr, indStart, OdTvTransparencyDefArray.getCPtr(transparencies));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount transparencies from indStart into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceTransparencyViaRange(int indStart, int nCount, OdTvTransparencyDefArray transparencies) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceTransparencyViaRange(swigCPtr, indStart, nCount, OdTvTransparencyDefArray.getCPtr(transparencies));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the transparencies of the listed faces into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceTransparencyViaList(Teigha.Core.OdInt32Array indFaces, OdTvTransparencyDefArray transparencies) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceTransparencyViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvTransparencyDefArray.getCPtr(transparencies));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one face transparency in a new owned OdTvTransparencyDef and writes the status into
  /// rc.
  /// </summary>
  public virtual OdTvTransparencyDef getFaceTransparency(int ind, ref OdTvResult rc) {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceTransparency__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same transparency read without rc.
  /// </summary>
  public virtual OdTvTransparencyDef getFaceTransparency(int ind) {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceTransparency__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Assigns materials to the listed faces from an OdTvMaterialDefArray.
  /// </summary>
  public virtual OdTvResult setFaceMaterialsViaList(Teigha.Core.OdInt32Array indFaces, OdTvMaterialDefArray materials) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMaterialsViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMaterialDefArray.getCPtr(materials));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes the int array nCount and one material; the array is copied with MarshalInt32FixedArray.
  /// </summary>
  public virtual OdTvResult setFaceMaterialsViaList(int[] nCount, OdTvMaterialDef material) {
				// Made before the try so the finally block releases only an allocated block.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMaterialsViaList__SWIG_1(swigCPtr, m_nCountPtr, OdTvMaterialDef.getCPtr(material));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the copied block once the native call is over.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Applies one material to every listed face.
  /// </summary>
  public virtual OdTvResult setFaceMaterialsViaList(Teigha.Core.OdInt32Array indFaces, OdTvMaterialDef material) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMaterialsViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMaterialDef.getCPtr(material));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with one material, although the parameter is named materials.
  /// </summary>
  public virtual OdTvResult setFaceMaterialsViaRange(int indStart, int nCount, OdTvMaterialDef materials) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMaterialsViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvMaterialDef.getCPtr(materials));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a material array; no count is passed.
  /// </summary>
  public virtual OdTvResult setFaceMaterialsViaRange(int indStart, OdTvMaterialDefArray materials) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMaterialsViaRange__SWIG_1(swigCPtr, indStart, OdTvMaterialDefArray.getCPtr(materials));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount face materials from indStart into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceMaterialsViaRange(int indStart, int nCount, OdTvMaterialDefArray materials) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceMaterialsViaRange(swigCPtr, indStart, nCount, OdTvMaterialDefArray.getCPtr(materials));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the materials of the listed faces into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceMaterialsViaList(Teigha.Core.OdInt32Array indFaces, OdTvMaterialDefArray materials) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceMaterialsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMaterialDefArray.getCPtr(materials));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one face material in a new owned OdTvMaterialDef, with the status written into rc.
  /// </summary>
  public virtual OdTvMaterialDef getFaceMaterial(int ind, ref OdTvResult rc) {
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceMaterial__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same material read without a status argument.
  /// </summary>
  public virtual OdTvMaterialDef getFaceMaterial(int ind) {
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceMaterial__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Assigns mappers to the listed faces from an OdTvMapperDefArray.
  /// </summary>
  public virtual OdTvResult setFaceMappersViaList(Teigha.Core.OdInt32Array indFaces, OdTvMapperDefArray mappers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMappersViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMapperDefArray.getCPtr(mappers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes the int array nCount and one mapper; the array is copied to unmanaged memory.
  /// </summary>
  public virtual OdTvResult setFaceMappersViaList(int[] nCount, OdTvMapperDef mapper) {
				// Allocated before the try so the finally block pairs with it.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMappersViaList__SWIG_1(swigCPtr, m_nCountPtr, OdTvMapperDef.getCPtr(mapper));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the copied block on both exit paths.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Applies one mapper to every listed face.
  /// </summary>
  public virtual OdTvResult setFaceMappersViaList(Teigha.Core.OdInt32Array indFaces, OdTvMapperDef mapper) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMappersViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMapperDef.getCPtr(mapper));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with one mapper, despite the plural parameter name.
  /// </summary>
  public virtual OdTvResult setFaceMappersViaRange(int indStart, int nCount, OdTvMapperDef mappers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMappersViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvMapperDef.getCPtr(mappers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a mapper array and no separate count.
  /// </summary>
  public virtual OdTvResult setFaceMappersViaRange(int indStart, OdTvMapperDefArray mappers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMappersViaRange__SWIG_1(swigCPtr, indStart, OdTvMapperDefArray.getCPtr(mappers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Takes a single mapper with no index, list or range, unlike the other mapper setters.
  /// </summary>
  public virtual OdTvResult setFaceMapper(OdTvMapperDef mapper) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceMapper(swigCPtr, OdTvMapperDef.getCPtr(mapper));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount face mappers from indStart into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceMappersViaRange(int indStart, int nCount, OdTvMapperDefArray mappers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceMappersViaRange(swigCPtr, indStart, nCount, OdTvMapperDefArray.getCPtr(mappers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the mappers of the listed faces into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceMappersViaList(Teigha.Core.OdInt32Array indFaces, OdTvMapperDefArray mappers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceMappersViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvMapperDefArray.getCPtr(mappers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one face mapper in a new owned OdTvMapperDef and writes the status into rc.
  /// </summary>
  public virtual OdTvMapperDef getFaceMapper(int ind, ref OdTvResult rc) {
    OdTvMapperDef ret = new OdTvMapperDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceMapper__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same mapper read without rc.
  /// </summary>
  public virtual OdTvMapperDef getFaceMapper(int ind) {
    OdTvMapperDef ret = new OdTvMapperDef(TV_GlobalsPINVOKE.OdTvShellData_getFaceMapper__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the int array nCount and one OdGePoint2d fill origin; the array is copied to unmanaged
  /// memory for the call.
  /// </summary>
  public virtual OdTvResult setFaceFillOriginsViaList(int[] nCount, Teigha.Core.OdGePoint2d origins) {
				// Copied before the try so the finally block frees only a real block.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillOriginsViaList__SWIG_0(swigCPtr, m_nCountPtr, Teigha.Core.OdGePoint2d.getCPtr(origins));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the nCount copy after the native call.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// Sets fill origins for the listed faces from an OdTvPoint2dArray.
  /// </summary>
  public virtual OdTvResult setFaceFillOriginsViaList(Teigha.Core.OdInt32Array indFaces, OdTvPoint2dArray origins) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillOriginsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, OdTvPoint2dArray.getCPtr(origins));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Applies one fill origin to every face listed in indFaces.
  /// </summary>
  public virtual OdTvResult setFaceFillOriginsViaList(Teigha.Core.OdInt32Array indFaces, Teigha.Core.OdGePoint2d origin) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillOriginsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, Teigha.Core.OdGePoint2d.getCPtr(origin));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a single origin; indStart and nCount are forwarded without checks.
  /// </summary>
  public virtual OdTvResult setFaceFillOriginsViaRange(int indStart, int nCount, Teigha.Core.OdGePoint2d origins) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillOriginsViaRange__SWIG_0(swigCPtr, indStart, nCount, Teigha.Core.OdGePoint2d.getCPtr(origins));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with an OdTvPoint2dArray of origins and no count argument.
  /// </summary>
  public virtual OdTvResult setFaceFillOriginsViaRange(int indStart, OdTvPoint2dArray origins) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillOriginsViaRange__SWIG_1(swigCPtr, indStart, OdTvPoint2dArray.getCPtr(origins));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Sets one fill origin with no index or range, like setFaceMapper does for mappers.
  /// </summary>
  public virtual OdTvResult setFaceFillOrigin(Teigha.Core.OdGePoint2d origin) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillOrigin(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(origin));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount fill origins from indStart into the caller's OdTvPoint2dArray.
  /// </summary>
  public virtual OdTvResult getFaceFillOriginsViaRange(int indStart, int nCount, OdTvPoint2dArray origins) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceFillOriginsViaRange(swigCPtr, indStart, nCount, OdTvPoint2dArray.getCPtr(origins));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the fill origins of the faces in indexes into the caller's array.
  /// </summary>
  public virtual OdTvResult getFaceFillOriginsViaList(Teigha.Core.OdInt32Array indexes, OdTvPoint2dArray origins) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceFillOriginsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indexes).Handle, OdTvPoint2dArray.getCPtr(origins));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one fill origin in a new owned OdGePoint2d, with the status written into rc.
  /// </summary>
  public virtual Teigha.Core.OdGePoint2d getFaceFillOrigin(int ind, ref OdTvResult rc) {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(TV_GlobalsPINVOKE.OdTvShellData_getFaceFillOrigin__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same fill origin read without rc.
  /// </summary>
  public virtual Teigha.Core.OdGePoint2d getFaceFillOrigin(int ind) {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(TV_GlobalsPINVOKE.OdTvShellData_getFaceFillOrigin__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the int array nCount and one OdGeVector2d direction; the array is copied to unmanaged
  /// memory.
  /// </summary>
  public virtual OdTvResult setFaceFillDirectionsViaList(int[] nCount, Teigha.Core.OdGeVector2d directions) {
				// Allocated before the try; released in the finally block.
				IntPtr m_nCountPtr = Teigha.Core.Helpers.MarshalInt32FixedArray(nCount);
    try {
int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillDirectionsViaList__SWIG_0(swigCPtr, m_nCountPtr, Teigha.Core.OdGeVector2d.getCPtr(directions));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
				} 
			finally
			{
				// Frees the copied block after the call returns or throws.
				Marshal.FreeCoTaskMem(m_nCountPtr);
    }
  }

  /// <summary>
  /// The directions container has no dedicated array wrapper here. It travels as an opaque pointer
  /// type whose getCPtr only supplies its native pointer.
  /// </summary>
  public virtual OdTvResult setFaceFillDirectionsViaList(Teigha.Core.OdInt32Array indFaces, SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t directions) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillDirectionsViaList__SWIG_1(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t.getCPtr(directions));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Applies one direction to the listed faces. The vector goes as the raw Handle of its HandleRef,
  /// not the HandleRef itself.
  /// </summary>
  public virtual OdTvResult setFaceFillDirectionsViaList(Teigha.Core.OdInt32Array indFaces, Teigha.Core.OdGeVector2d direction) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillDirectionsViaList__SWIG_3(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indFaces).Handle, Teigha.Core.OdGeVector2d.getCPtr(direction).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with one direction; here the vector goes as a HandleRef.
  /// </summary>
  public virtual OdTvResult setFaceFillDirectionsViaRange(int indStart, int nCount, Teigha.Core.OdGeVector2d directions) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillDirectionsViaRange__SWIG_0(swigCPtr, indStart, nCount, Teigha.Core.OdGeVector2d.getCPtr(directions));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form taking the opaque directions container; only indStart and its pointer are sent.
  /// </summary>
  public virtual OdTvResult setFaceFillDirectionsViaRange(int indStart, SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t directions) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillDirectionsViaRange__SWIG_1(swigCPtr, indStart, SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t.getCPtr(directions));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Sets one fill direction with no index or range; the vector is passed as a raw IntPtr.
  /// </summary>
  public virtual OdTvResult setFaceFillDirection(Teigha.Core.OdGeVector2d direction) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setFaceFillDirection(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(direction).Handle);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount directions from indStart into a caller-supplied opaque container.
  /// </summary>
  public virtual OdTvResult getFaceFillDirectionsViaRange(int indStart, int nCount, SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t directions) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceFillDirectionsViaRange(swigCPtr, indStart, nCount, SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t.getCPtr(directions));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the directions of the faces in indexes into the opaque container.
  /// </summary>
  public virtual OdTvResult getFaceFillDirectionsViaList(Teigha.Core.OdInt32Array indexes, SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t directions) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getFaceFillDirectionsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indexes).Handle, SWIGTYPE_p_OdVectorT_OdGeVector2d_OdMemoryAllocatorT_OdGeVector2d_t_OdrxMemoryManager_t.getCPtr(directions));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one fill direction in a new owned OdGeVector2d and writes the status into rc.
  /// </summary>
  public virtual Teigha.Core.OdGeVector2d getFaceFillDirection(int ind, ref OdTvResult rc) {
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(TV_GlobalsPINVOKE.OdTvShellData_getFaceFillDirection__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same direction read without rc.
  /// </summary>
  public virtual Teigha.Core.OdGeVector2d getFaceFillDirection(int ind) {
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(TV_GlobalsPINVOKE.OdTvShellData_getFaceFillDirection__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets edge colors for the listed edge indices from the matching OdTvColorDef entries.
  /// </summary>
  public virtual OdTvResult setEdgeColorsViaList(Teigha.Core.OdInt32Array indEdges, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeColorsViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// A scalar form: nCount and indEdges are plain ints, so nothing is copied to unmanaged memory.
  /// The face setters whose first parameter is an int array work differently.
  /// </summary>
  public virtual OdTvResult setEdgeColorsViaList(int nCount, int indEdges, OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeColorsViaList__SWIG_1(swigCPtr, nCount, indEdges, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Applies one color to every edge listed in indEdges.
  /// </summary>
  public virtual OdTvResult setEdgeColorsViaList(Teigha.Core.OdInt32Array indEdges, OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeColorsViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with one color; indStart and nCount are passed unchanged.
  /// </summary>
  public virtual OdTvResult setEdgeColorsViaRange(int indStart, int nCount, OdTvColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeColorsViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a color array and no separate count.
  /// </summary>
  public virtual OdTvResult setEdgeColorsViaRange(int indStart, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeColorsViaRange__SWIG_1(swigCPtr, indStart, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the colors of the listed edges into the caller's array; for edges the list getter comes
  /// before the range getter.
  /// </summary>
  public virtual OdTvResult getEdgeColorsViaList(Teigha.Core.OdInt32Array indEdges, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgeColorsViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount edge colors from indStart into the caller's array.
  /// </summary>
  public virtual OdTvResult getEdgeColorsViaRange(int indStart, int nCount, OdTvColorDefArray colors) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgeColorsViaRange(swigCPtr, indStart, nCount, OdTvColorDefArray.getCPtr(colors));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The edge index is a uint here, while the face getters take int. The color returns in a new
  /// owned OdTvColorDef, with the status written into rc.
  /// </summary>
  public virtual OdTvColorDef getEdgeColor(uint ind, ref OdTvResult rc) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvShellData_getEdgeColor__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same edge color read without rc.
  /// </summary>
  public virtual OdTvColorDef getEdgeColor(uint ind) {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvShellData_getEdgeColor__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets edge visibilities for the listed indices from an OdTvVisibilityDefArray.
  /// </summary>
  public virtual OdTvResult setEdgeVisibilitiesViaList(Teigha.Core.OdInt32Array indEdges, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeVisibilitiesViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The scalar form with int nCount and int indEdges plus one visibility; no unmanaged copy is
  /// needed.
  /// </summary>
  public virtual OdTvResult setEdgeVisibilitiesViaList(int nCount, int indEdges, OdTvVisibilityDef visibility) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeVisibilitiesViaList__SWIG_1(swigCPtr, nCount, indEdges, OdTvVisibilityDef.getCPtr(visibility));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Applies one visibility to every listed edge.
  /// </summary>
  public virtual OdTvResult setEdgeVisibilitiesViaList(Teigha.Core.OdInt32Array indEdges, OdTvVisibilityDef visibility) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeVisibilitiesViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvVisibilityDef.getCPtr(visibility));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with one visibility, forwarded with indStart and nCount as given.
  /// </summary>
  public virtual OdTvResult setEdgeVisibilitiesViaRange(int indStart, int nCount, OdTvVisibilityDef visibility) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeVisibilitiesViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvVisibilityDef.getCPtr(visibility));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with an array of visibilities and no count.
  /// </summary>
  public virtual OdTvResult setEdgeVisibilitiesViaRange(int indStart, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeVisibilitiesViaRange__SWIG_1(swigCPtr, indStart, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the visibilities of the listed edges into the caller's array.
  /// </summary>
  public virtual OdTvResult getEdgeVisibilitiesViaList(Teigha.Core.OdInt32Array indEdges, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgeVisibilitiesViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount edge visibilities from indStart into the caller's array.
  /// </summary>
  public virtual OdTvResult getEdgeVisibilitiesViaRange(int indStart, int nCount, OdTvVisibilityDefArray visibilities) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgeVisibilitiesViaRange(swigCPtr, indStart, nCount, OdTvVisibilityDefArray.getCPtr(visibilities));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one edge visibility, selected by a uint index, in a new owned wrapper; the status goes
  /// into rc.
  /// </summary>
  public virtual OdTvVisibilityDef getEdgeVisibility(uint ind, ref OdTvResult rc) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvShellData_getEdgeVisibility__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same edge visibility read without rc.
  /// </summary>
  public virtual OdTvVisibilityDef getEdgeVisibility(uint ind) {
    OdTvVisibilityDef ret = new OdTvVisibilityDef(TV_GlobalsPINVOKE.OdTvShellData_getEdgeVisibility__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets edge linetypes for the listed indices from an OdTvLinetypeDefArray.
  /// </summary>
  public virtual OdTvResult setEdgeLinetypesViaList(Teigha.Core.OdInt32Array indEdges, OdTvLinetypeDefArray linetypes) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeLinetypesViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLinetypeDefArray.getCPtr(linetypes));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The scalar form with int nCount, int indEdges and one linetype, passed straight through.
  /// </summary>
  public virtual OdTvResult setEdgeLinetypesViaList(int nCount, int indEdges, OdTvLinetypeDef linetype) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeLinetypesViaList__SWIG_1(swigCPtr, nCount, indEdges, OdTvLinetypeDef.getCPtr(linetype));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Applies one linetype to every listed edge.
  /// </summary>
  public virtual OdTvResult setEdgeLinetypesViaList(Teigha.Core.OdInt32Array indEdges, OdTvLinetypeDef linetype) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeLinetypesViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLinetypeDef.getCPtr(linetype));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with one linetype; no bounds check happens in this wrapper.
  /// </summary>
  public virtual OdTvResult setEdgeLinetypesViaRange(int indStart, int nCount, OdTvLinetypeDef linetype) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeLinetypesViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvLinetypeDef.getCPtr(linetype));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a linetype array; only indStart and the array pointer are sent.
  /// </summary>
  public virtual OdTvResult setEdgeLinetypesViaRange(int indStart, OdTvLinetypeDefArray linetypes) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeLinetypesViaRange__SWIG_1(swigCPtr, indStart, OdTvLinetypeDefArray.getCPtr(linetypes));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the linetypes of the listed edges into the caller's array.
  /// </summary>
  public virtual OdTvResult getEdgeLinetypesViaList(Teigha.Core.OdInt32Array indEdges, OdTvLinetypeDefArray linetypes) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgeLinetypesViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLinetypeDefArray.getCPtr(linetypes));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount edge linetypes from indStart into the caller's array.
  /// </summary>
  public virtual OdTvResult getEdgeLinetypesViaRange(int indStart, int nCount, OdTvLinetypeDefArray linetypes) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgeLinetypesViaRange(swigCPtr, indStart, nCount, OdTvLinetypeDefArray.getCPtr(linetypes));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one edge linetype in a new owned OdTvLinetypeDef; the index is unsigned and the status
  /// goes into rc.
  /// </summary>
  public virtual OdTvLinetypeDef getEdgeLinetype(uint ind, ref OdTvResult rc) {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvShellData_getEdgeLinetype__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same linetype read without rc.
  /// </summary>
  public virtual OdTvLinetypeDef getEdgeLinetype(uint ind) {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvShellData_getEdgeLinetype__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Assigns layers to the listed edges from an OdTvLayerDefArray.
  /// </summary>
  public virtual OdTvResult setEdgeLayersViaList(Teigha.Core.OdInt32Array indEdges, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeLayersViaList__SWIG_0(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The scalar form with int nCount, int indEdges and one layer, with no array marshalling.
  /// </summary>
  public virtual OdTvResult setEdgeLayersViaList(int nCount, int indEdges, OdTvLayerDef layer) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeLayersViaList__SWIG_1(swigCPtr, nCount, indEdges, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Applies one layer to every listed edge.
  /// </summary>
  public virtual OdTvResult setEdgeLayersViaList(Teigha.Core.OdInt32Array indEdges, OdTvLayerDef layer) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeLayersViaList__SWIG_2(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with one layer for nCount edges from indStart.
  /// </summary>
  public virtual OdTvResult setEdgeLayersViaRange(int indStart, int nCount, OdTvLayerDef layer) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeLayersViaRange__SWIG_0(swigCPtr, indStart, nCount, OdTvLayerDef.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The range form with a layer array and no count.
  /// </summary>
  public virtual OdTvResult setEdgeLayersViaRange(int indStart, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setEdgeLayersViaRange__SWIG_1(swigCPtr, indStart, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the layers of the listed edges into the caller's array.
  /// </summary>
  public virtual OdTvResult getEdgeLayersViaList(Teigha.Core.OdInt32Array indEdges, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgeLayersViaList(swigCPtr, Teigha.Core.OdInt32Array.getCPtr(indEdges).Handle, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads nCount edge layers from indStart into the caller's array.
  /// </summary>
  public virtual OdTvResult getEdgeLayersViaRange(int indStart, int nCount, OdTvLayerDefArray layers) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_getEdgeLayersViaRange(swigCPtr, indStart, nCount, OdTvLayerDefArray.getCPtr(layers));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns one edge layer in a new owned OdTvLayerDef, selected by a uint index, with the status
  /// written into rc.
  /// </summary>
  public virtual OdTvLayerDef getEdgeLayer(uint ind, ref OdTvResult rc) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvShellData_getEdgeLayer__SWIG_0(swigCPtr, ind, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same edge layer read without rc.
  /// </summary>
  public virtual OdTvLayerDef getEdgeLayer(uint ind) {
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvShellData_getEdgeLayer__SWIG_1(swigCPtr, ind), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the hatch pattern from an OdTvHatchPatternDef passed by its native pointer; a null
  /// argument becomes a zero pointer.
  /// </summary>
  public virtual OdTvResult setHatchPattern(OdTvHatchPatternDef def) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setHatchPattern(swigCPtr, OdTvHatchPatternDef.getCPtr(def));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the hatch pattern in a new OdTvHatchPatternDef flagged as owner and writes the status
  /// into rc.
  /// </summary>
  public virtual OdTvHatchPatternDef getHatchPattern(ref OdTvResult rc) {
    OdTvHatchPatternDef ret = new OdTvHatchPatternDef(TV_GlobalsPINVOKE.OdTvShellData_getHatchPattern__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same hatch pattern read without rc.
  /// </summary>
  public virtual OdTvHatchPatternDef getHatchPattern() {
    OdTvHatchPatternDef ret = new OdTvHatchPatternDef(TV_GlobalsPINVOKE.OdTvShellData_getHatchPattern__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Turns vertex display on or off with an explicit int size; both values are forwarded unchanged.
  /// </summary>
  public virtual OdTvResult setShowVertices(bool bShow, int verticesSize) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setShowVertices__SWIG_0(swigCPtr, bShow, verticesSize);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The short form without a size; it maps to its own native entry point, which decides the size
  /// used.
  /// </summary>
  public virtual OdTvResult setShowVertices(bool bShow) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setShowVertices__SWIG_1(swigCPtr, bShow);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// verticesSize is an out parameter, so the native call writes it and the caller needs no initial
  /// value. The bool result and the status in rc come back alongside it.
  /// </summary>
  public virtual bool getShowVertices(out int verticesSize, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getShowVertices__SWIG_0(swigCPtr, out verticesSize, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same read without rc; verticesSize is still written through out.
  /// </summary>
  public virtual bool getShowVertices(out int verticesSize) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getShowVertices__SWIG_1(swigCPtr, out verticesSize);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the show-only-vertices flag; only the bool is marshalled.
  /// </summary>
  public virtual OdTvResult setShowOnlyVertices(bool bShowOnly) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setShowOnlyVertices(swigCPtr, bShowOnly);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the show-only-vertices flag and writes the status into rc.
  /// </summary>
  public virtual bool getShowOnlyVertices(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getShowOnlyVertices__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same flag read without rc.
  /// </summary>
  public virtual bool getShowOnlyVertices() {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getShowOnlyVertices__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the override flag and the RGB color in a single call; the color goes by its native
  /// pointer.
  /// </summary>
  public virtual OdTvResult setOverrideVerticesColor(bool bOverride, OdTvRGBColorDef color) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setOverrideVerticesColor(swigCPtr, bOverride, OdTvRGBColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the color in a new owned OdTvRGBColorDef, with the override flag written through out
  /// and the status through rc.
  /// </summary>
  public virtual OdTvRGBColorDef getOverrideVerticesColor(out bool bOverride, ref OdTvResult rc) {
    OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvShellData_getOverrideVerticesColor__SWIG_0(swigCPtr, out bOverride, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same read without rc; bOverride is still written through out.
  /// </summary>
  public virtual OdTvRGBColorDef getOverrideVerticesColor(out bool bOverride) {
    OdTvRGBColorDef ret = new OdTvRGBColorDef(TV_GlobalsPINVOKE.OdTvShellData_getOverrideVerticesColor__SWIG_1(swigCPtr, out bOverride), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The fullest form: the show flag, a double length and an RGB color. The two shorter overloads
  /// drop the color, then the length.
  /// </summary>
  public virtual OdTvResult setShowNormals(bool bShow, double normalsLength, OdTvRGBColorDef normalsColor) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setShowNormals__SWIG_0(swigCPtr, bShow, normalsLength, OdTvRGBColorDef.getCPtr(normalsColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Omits the color and maps to a separate native entry point.
  /// </summary>
  public virtual OdTvResult setShowNormals(bool bShow, double normalsLength) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setShowNormals__SWIG_1(swigCPtr, bShow, normalsLength);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Passes only the show flag.
  /// </summary>
  public virtual OdTvResult setShowNormals(bool bShow) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setShowNormals__SWIG_2(swigCPtr, bShow);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// normalsLength is written through out. normalsColor is a caller-created object passed by
  /// pointer, not an out value, so it must exist before the call.
  /// </summary>
  public virtual bool getShowNormals(out double normalsLength, OdTvRGBColorDef normalsColor, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getShowNormals__SWIG_0(swigCPtr, out normalsLength, OdTvRGBColorDef.getCPtr(normalsColor), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same read without rc; the color object must still be supplied by the caller.
  /// </summary>
  public virtual bool getShowNormals(out double normalsLength, OdTvRGBColorDef normalsColor) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getShowNormals__SWIG_1(swigCPtr, out normalsLength, OdTvRGBColorDef.getCPtr(normalsColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// edgesWidth is a byte, so the width is limited to 0 through 255 before it reaches the native
  /// side. The color is passed by pointer.
  /// </summary>
  public virtual OdTvResult setShowSharpEdges(bool bShow, byte edgesWidth, OdTvRGBColorDef edgesColor) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setShowSharpEdges__SWIG_0(swigCPtr, bShow, edgesWidth, OdTvRGBColorDef.getCPtr(edgesColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Omits the color and passes the flag and byte width.
  /// </summary>
  public virtual OdTvResult setShowSharpEdges(bool bShow, byte edgesWidth) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setShowSharpEdges__SWIG_1(swigCPtr, bShow, edgesWidth);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Passes only the show flag to its own native entry point.
  /// </summary>
  public virtual OdTvResult setShowSharpEdges(bool bShow) {
    int ret = TV_GlobalsPINVOKE.OdTvShellData_setShowSharpEdges__SWIG_2(swigCPtr, bShow);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// edgesWidth is written through out, while edgesColor must be a caller-created object passed by
  /// pointer. The status goes into rc.
  /// </summary>
  public virtual bool getShowSharpEdges(out byte edgesWidth, OdTvRGBColorDef edgesColor, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getShowSharpEdges__SWIG_0(swigCPtr, out edgesWidth, OdTvRGBColorDef.getCPtr(edgesColor), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The same read without rc; the caller still supplies edgesColor.
  /// </summary>
  public virtual bool getShowSharpEdges(out byte edgesWidth, OdTvRGBColorDef edgesColor) {
    bool ret = TV_GlobalsPINVOKE.OdTvShellData_getShowSharpEdges__SWIG_1(swigCPtr, out edgesWidth, OdTvRGBColorDef.getCPtr(edgesColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No member has an explicit value, so the ints crossing the boundary are 0, 1 and 2 in
  /// declaration order. The order of members is therefore part of the contract with the native
  /// side.
  /// </summary>
  public enum FaceCulling {
    /// <summary>
    /// Value 0, which is also what an uninitialised FaceCulling field holds.
    /// </summary>
    kInherited,
    /// <summary>
    /// Value 1 when cast to int for setBackFaceCulling.
    /// </summary>
    kOn,
    /// <summary>
    /// Value 2 when cast to int for setBackFaceCulling.
    /// </summary>
    kOff
  }

}
}
