/*
 * Wraps a native drawable-profile object behind a HandleRef and forwards the drawing calls and two
 * field accessors to CyneNix entry points. Each forwarded call checks SWIGPendingException
 * afterwards, so an error raised on the native side is rethrown as a managed exception. The native
 * object is deleted only if this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawableProfile : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose deletes the native object. It is cleared before the delete call, so a
  /// repeated Dispose or a later finalizer run cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawableProfile(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawableProfile obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight through to native
    // code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawableProfile() {
    Dispose(false);
  }

  public void Dispose()
  {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locks on the instance itself, not on the locker field.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDrawableProfile(swigCPtr);
        }
        // The handle is zeroed even when the wrapper did not own the object, so any call after
        // disposal passes a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  virtual public uint subSetAttributes(Teigha.Core.OdGiDrawableTraits arg0) {
    uint ret = CyneNix.AECDrawableProfile_subSetAttributes(swigCPtr, Teigha.Core.OdGiDrawableTraits.getCPtr(arg0));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public bool subWorldDraw(Teigha.Core.OdGiWorldDraw arg0) {
    bool ret = CyneNix.AECDrawableProfile_subWorldDraw(swigCPtr, Teigha.Core.OdGiWorldDraw.getCPtr(arg0));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  virtual public void subViewportDraw(Teigha.Core.OdGiViewportDraw pViewportDraw) {
    CyneNix.AECDrawableProfile_subViewportDraw(swigCPtr, Teigha.Core.OdGiViewportDraw.getCPtr(pViewportDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeMatrix3d mUCS {
    set {
      CyneNix.AECDrawableProfile_mUCS_set(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECDrawableProfile_mUCS_get(swigCPtr);
      // The matrix wrapper is created without ownership, so disposing it leaves the native memory
      // alone. A zero pointer from native code yields null.
      Teigha.Core.OdGeMatrix3d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGeMatrix3d(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Teigha.FacetModeler.Profile2D cProfile {
    set {
      CyneNix.AECDrawableProfile_cProfile_set(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECDrawableProfile_cProfile_get(swigCPtr);
      // Same pattern as mUCS: the wrapper has no ownership, and a zero pointer gives null.
      Teigha.FacetModeler.Profile2D ret = (cPtr == IntPtr.Zero) ? null : new Teigha.FacetModeler.Profile2D(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Static and given a raw pointer, so the class name is looked up without an existing wrapper.
  /// </summary>
  protected static string getRealClassName (IntPtr ptr) {
    string ret = CyneNix.AECDrawableProfile_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

}

}
