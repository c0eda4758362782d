/*
 * Wraps a native AEC base database object by handle. The object is either built from an existing
 * OdDbDatabase or adopted from a raw pointer with a given ownership flag. Each method forwards to
 * a CyneNix call and then rethrows any exception that call left pending. Object ids for settings
 * and layers come back as new OdDbObjectId wrappers that own their native values. Dispose deletes
 * the native object at most once, only when this wrapper owns it, and the finalizer also reaches
 * it.
 */
using Teigha.Core;

namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

public class AECBaseDatabase : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECBaseDatabase(IntPtr cPtr, bool cMemoryOwn) {
    // The ownership flag decides whether Dispose deletes the native object; false leaves freeing
    // it to someone else.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECBaseDatabase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECBaseDatabase() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Ownership is cleared inside the lock before the delete, so any later Dispose skips the
          // delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECBaseDatabase(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The native object is created first and adopted with ownership true, and the pending-exception
  /// check runs only after this wrapper exists.
  /// </summary>
  public AECBaseDatabase(Teigha.TD.OdDbDatabase dDb) : this(CyneNix.new_AECBaseDatabase(Teigha.TD.OdDbDatabase.getCPtr(dDb)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Init() {
    CyneNix.AECBaseDatabase_Init(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetAECBaseSettings(bool bInitIfNotExists) {
    // The flag is passed unchanged to the native call, while the overload without it uses a
    // separate native entry point.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECBaseDatabase_GetAECBaseSettings__SWIG_0(swigCPtr, bInitIfNotExists), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetAECBaseSettings() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECBaseDatabase_GetAECBaseSettings__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId SetAECBaseSettings(Teigha.TD.OdDbObjectId id) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECBaseDatabase_SetAECBaseSettings(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetLayerByKey(string strKey) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECBaseDatabase_GetLayerByKey(swigCPtr, strKey), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
