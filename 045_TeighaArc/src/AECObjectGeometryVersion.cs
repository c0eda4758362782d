/*
 * Wraps a native geometry version value that holds a GUID string, letting managed code create,
 * read, set, reset, compare and DWG-stream it. The class has no managed base class, so it carries
 * its own ownership flag and implements the dispose pattern directly. A finalizer serves as a
 * fallback when Dispose is never called.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECObjectGeometryVersion : IDisposable {
  /// <summary>
  /// True when this wrapper must delete the native object on disposal; it is cleared once that has
  /// happened.
  /// </summary>
  protected bool swigCMemOwn;
  private HandleRef swigCPtr;
  private object locker = new object();
 
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECObjectGeometryVersion(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECObjectGeometryVersion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, and passes false as the dispose pattern requires.
  /// </summary>
  ~AECObjectGeometryVersion() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The native object is deleted only if owned, and at most once. Zeroing the handle turns any
    // later call into a no-op.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECObjectGeometryVersion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string versionGUID() {
    string ret = CyneNix.AECObjectGeometryVersion_versionGUID(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setVersionGUID(string sVersionGUID) {
    CyneNix.AECObjectGeometryVersion_setVersionGUID(swigCPtr, sVersionGUID);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void reset() {
    CyneNix.AECObjectGeometryVersion_reset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsEqual(AECObjectGeometryVersion other) {
    // A null other is passed as a zero handle; the comparison itself is done natively.
    bool ret = CyneNix.AECObjectGeometryVersion_IsEqual(swigCPtr, AECObjectGeometryVersion.getCPtr(other));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(AECObjectGeometryVersion other) {
    bool ret = CyneNix.AECObjectGeometryVersion_IsNotEqual(swigCPtr, AECObjectGeometryVersion.getCPtr(other));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void dwgInFields(Teigha.TD.OdDbDwgFiler pFiler) {
    CyneNix.AECObjectGeometryVersion_dwgInFields(swigCPtr, Teigha.TD.OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void dwgOutFields(Teigha.TD.OdDbDwgFiler pFiler) {
    CyneNix.AECObjectGeometryVersion_dwgOutFields(swigCPtr, Teigha.TD.OdDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static AECObjectGeometryVersion createNewGeometryVersion() {
    // The returned wrapper owns the new native version and deletes it when disposed or finalized.
    AECObjectGeometryVersion ret = new AECObjectGeometryVersion(CyneNix.AECObjectGeometryVersion_createNewGeometryVersion(), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native object and takes ownership of it through the other constructor, then
  /// checks for a pending native error.
  /// </summary>
  public AECObjectGeometryVersion() : this(CyneNix.new_AECObjectGeometryVersion(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
 // Teigha.Arc.AECObjectGeometryVersion
}
 // Teigha.Arc
