/*
 * Wraps a native dash element of a linetype, with the same ownership and disposal rules as the
 * other wrappers. New elements come only from the static createObject factories. These factories
 * tie the native object's lifetime to the current memory transaction when one exists, and
 * otherwise to the returned wrapper. setSize and getSize forward the dash length to native code
 * and rethrow any pending native exception.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvLinetypeDashElement : OdTvLinetypeElement {
  /// <summary>
  /// Pointer to this class's own native object; the base class holds the upcast form.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvLinetypeDashElement(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvLinetypeDashElement_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvLinetypeDashElement obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees an owned native object if Dispose was never called.
  /// </summary>
  ~OdTvLinetypeDashElement() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Re-checked under the lock, and ownership is dropped before the delete call, so only
          // one caller deletes.
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvLinetypeDashElement(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static OdTvLinetypeDashElement createObject() {
    // Fetched before the native call so the new object can be registered with whichever
    // transaction is current.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvLinetypeDashElement_createObject__SWIG_0();
    OdTvLinetypeDashElement ret = null;
    // A zero pointer from native code leaves ret null, so callers must handle a null result.
    if (cPtr != global::System.IntPtr.Zero) {
      if (mt != null) {
        // With an active transaction, the owning wrapper is handed to the transaction and the
        // caller receives a non-owning one. The native object then lives as long as the
        // transaction, not the returned wrapper.
        mt.AddObject(new OdTvLinetypeDashElement(cPtr, true));
        ret = new OdTvLinetypeDashElement(cPtr, false);
      } else {
        ret = new OdTvLinetypeDashElement(cPtr, true);
      }
    }
    // Checked only after wrapping, so a pending native exception is thrown even when a wrapper was
    // already built.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership path as the parameterless factory, with dSize passed to the native constructor.
  /// </summary>
  public static OdTvLinetypeDashElement createObject(double dSize) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = TV_GlobalsPINVOKE.OdTvLinetypeDashElement_createObject__SWIG_1(dSize);
    OdTvLinetypeDashElement ret = null;
    if (cPtr != global::System.IntPtr.Zero) {
      if (mt != null) {
        mt.AddObject(new OdTvLinetypeDashElement(cPtr, true));
        ret = new OdTvLinetypeDashElement(cPtr, false);
      } else {
        ret = new OdTvLinetypeDashElement(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setSize(double dSize) {
    // dSize is forwarded without any range check on the managed side.
    TV_GlobalsPINVOKE.OdTvLinetypeDashElement_setSize(swigCPtr, dSize);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public double getSize() {
    double ret = TV_GlobalsPINVOKE.OdTvLinetypeDashElement_getSize(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
