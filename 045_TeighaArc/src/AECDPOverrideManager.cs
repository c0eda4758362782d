/*
 * Wraps a native override manager that is bound either to an object id or to an entity, and
 * forwards override, removal and property lookups to it. The public constructors create the native
 * object and own it. Dispose or the finalizer deletes it once, guarded by a per-instance lock.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDPOverrideManager : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; it is cleared before the delete so the
  /// delete happens once.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDPOverrideManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDPOverrideManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDPOverrideManager() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // This second check inside the lock stops two threads disposing the same instance from
          // both calling delete_AECDPOverrideManager.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDPOverrideManager(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Both public constructors build the native manager with ownership true. The pending check then
  /// rethrows any native error raised while it was being built.
  /// </summary>
  public AECDPOverrideManager(Teigha.TD.OdDbObjectId idObject) : this(CyneNix.new_AECDPOverrideManager__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idObject)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECDPOverrideManager(AECDbEntity pEntity) : this(CyneNix.new_AECDPOverrideManager__SWIG_1(AECDbEntity.getCPtr(pEntity)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId Override(Teigha.TD.OdDbObjectId idDispRep, bool bCopyContents) {
    // The returned id wraps its native id with ownership true. bCopyContents is passed unchanged;
    // the one-argument overload below sends no such flag.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDPOverrideManager_Override__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep), bCopyContents), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId Override(Teigha.TD.OdDbObjectId idDispRep) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDPOverrideManager_Override__SWIG_1(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Remove(Teigha.TD.OdDbObjectId idDispRep) {
    CyneNix.AECDPOverrideManager_Remove(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetProperties(Teigha.TD.OdDbObjectId idDispRep) {
    // Like Override, this returns an id wrapper that owns its native id.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDPOverrideManager_GetProperties(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispRep)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
