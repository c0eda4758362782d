/*
 * Wraps a native properties-loader object behind a HandleRef so managed code can point it at a
 * native database, given either as an object or as a path. It can then read property maps back,
 * either all of them for a database id or one object's map by handle. Each call passes the stored
 * pointer to a TV_GlobalsPINVOKE entry point, then rethrows any exception the native side left
 * pending. Dispose deletes the native object only when this wrapper owns it, and the finalizer
 * also calls Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {

public class OdTvImportPropertiesLoader : IDisposable {
  /// <summary>
  /// Native pointer for this wrapper; Dispose resets it to a zero handle, and later calls pass
  /// IntPtr.Zero to native code.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is cleared once deletion happens, so deletion
  /// runs at most once.
  /// </summary>
  protected bool swigCMemOwn;
    private object locker = new object();
[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvImportPropertiesLoader(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvImportPropertiesLoader obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of
    // managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvImportPropertiesLoader() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Re-checked inside the lock so that an explicit Dispose and the finalizer cannot both
          // delete the same native object.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvImportPropertiesLoader(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public virtual void setNativeDatabase(Teigha.Core.OdRxObject nativeDb) {
    TV_GlobalsPINVOKE.OdTvImportPropertiesLoader_setNativeDatabase__SWIG_0(swigCPtr, Teigha.Core.OdRxObject.getCPtr(nativeDb));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void setNativeDatabase(string path) {
    TV_GlobalsPINVOKE.OdTvImportPropertiesLoader_setNativeDatabase__SWIG_1(swigCPtr, path);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SWIGTYPE_p_OdSharedPtrT_std__mapT_OdUInt64_std__mapT_OdString_OdString_std__lessT_OdString_t_t_std__lessT_OdUInt64_t_t_t getAllProperties(OdTvDatabaseId dbId) {
    // Passing true gives the new wrapper ownership of the returned native shared pointer, so
    // disposing the wrapper frees it.
    SWIGTYPE_p_OdSharedPtrT_std__mapT_OdUInt64_std__mapT_OdString_OdString_std__lessT_OdString_t_t_std__lessT_OdUInt64_t_t_t ret = new SWIGTYPE_p_OdSharedPtrT_std__mapT_OdUInt64_std__mapT_OdString_OdString_std__lessT_OdString_t_t_std__lessT_OdUInt64_t_t_t(TV_GlobalsPINVOKE.OdTvImportPropertiesLoader_getAllProperties(swigCPtr, OdTvDatabaseId.getCPtr(dbId)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_std__mapT_OdString_OdString_std__lessT_OdString_t_t getProperties(ulong handle) {
    SWIGTYPE_p_std__mapT_OdString_OdString_std__lessT_OdString_t_t ret = new SWIGTYPE_p_std__mapT_OdString_OdString_std__lessT_OdString_t_t(TV_GlobalsPINVOKE.OdTvImportPropertiesLoader_getProperties(swigCPtr, handle), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
