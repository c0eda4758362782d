/*
 * Wraps two native surfaces of revolution: Revolution, derived from Surface, built from an axis
 * line and a start direction, and RevolutionSurface, derived from Surface_AModeler. Both follow
 * the same ownership pattern as the other wrappers. The public constructor takes ownership of a
 * new native object, Dispose and the finalizer delete it at most once under a per-instance lock,
 * and every call rethrows an exception that CyneNix left pending. Getters return wrappers that do
 * not own their pointer. Read and Write move a RevolutionSurface through an OdStreamBuf.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class Revolution : Surface {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public Revolution(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.Revolution_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Revolution obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Revolution() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Re-testing inside the lock and clearing ownership before the delete lets only one of
          // two racing callers delete the native object.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_Revolution(swigCPtr);
          }
        }
		swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// axis and startDir are passed by handle, so null for either reaches native code as a null
  /// pointer; ownership of the new object goes to this wrapper.
  /// </summary>
  public Revolution(Teigha.Core.OdGeLine3d axis, Teigha.Core.OdGeVector3d startDir) : this(CyneNix.new_Revolution(Teigha.Core.OdGeLine3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(startDir)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void transform(Teigha.Core.OdGeMatrix3d x) {
    CyneNix.Revolution_transform(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(x));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeLine3d axis() {
    // The line wrapper is created with ownership false, so it is not given ownership of the
    // pointer that comes from this surface.
    Teigha.Core.OdGeLine3d ret = new Teigha.Core.OdGeLine3d(CyneNix.Revolution_axis(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeVector3d startDir() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.Revolution_startDir(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// eps is the tolerance handed to the native comparison, whose int result is returned as is; a
  /// null pOther is passed as a zero handle.
  /// </summary>
  public override int compare(Surface pOther, double eps) {
    int ret = CyneNix.Revolution_compare(swigCPtr, Surface.getCPtr(pOther), eps);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}


public class RevolutionSurface : Surface_AModeler {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public RevolutionSurface(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.RevolutionSurface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(RevolutionSurface obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RevolutionSurface() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Same once-only release as Revolution, routed to CyneNix.delete_RevolutionSurface.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_RevolutionSurface(swigCPtr);
          }
        }
		swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public Teigha.Core.OdGeLine3d GetAxis() {
    Teigha.Core.OdGeLine3d ret = new Teigha.Core.OdGeLine3d(CyneNix.RevolutionSurface_GetAxis(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeVector3d GetStartDirection() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.RevolutionSurface_GetStartDirection(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The stream is passed by handle, and any native failure surfaces as the pending exception
  /// thrown right after the call.
  /// </summary>
  public override void Read(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.RevolutionSurface_Read(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void Write(Teigha.Core.OdStreamBuf pBuffer) {
    CyneNix.RevolutionSurface_Write(swigCPtr, Teigha.Core.OdStreamBuf.getCPtr(pBuffer));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}

/// <summary>
/// Opaque holder for an AECAreaGroupDefNodeSubPtr pointer; with no finalizer it never frees what it
/// points to, and getCPtr maps null to a zero handle.
/// </summary>
public class SWIGTYPE_p_AECAreaGroupDefNodeSubPtr {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_AECAreaGroupDefNodeSubPtr(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_AECAreaGroupDefNodeSubPtr() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_AECAreaGroupDefNodeSubPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
