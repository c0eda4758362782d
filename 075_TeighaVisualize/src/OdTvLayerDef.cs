/*
 * Wraps a native layer definition whose kind getType reports as LayerType, either kDefault or kId.
 * It can be built empty, copied from another definition, or made from an OdTvLayerId, and each of
 * these constructors owns the native object it creates. setLayer and setDefault change it in
 * place, while Assign, IsEqual and IsNotEqual work on whole definitions through native calls.
 */
namespace Teigha.Visualize {
  using System;
  using System.Runtime.InteropServices;
  
public class OdTvLayerDef : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();
  /// <summary>
  /// Values are implicitly 0 for kDefault and 1 for kId, which is how getType maps the native
  /// integer.
  /// </summary>
  public enum LayerType {
    kDefault,
    kId} ;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvLayerDef(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvLayerDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvLayerDef() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native definition at most once when owned, zeroes the handle, and suppresses
  /// finalization; calling it again does nothing harmful.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvLayerDef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public OdTvLayerDef() : this(TV_GlobalsPINVOKE.new_OdTvLayerDef__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null layerDef reaches the native copy as a zero handle from getCPtr.
  /// </summary>
  public OdTvLayerDef(OdTvLayerDef layerDef) : this(TV_GlobalsPINVOKE.new_OdTvLayerDef__SWIG_1(OdTvLayerDef.getCPtr(layerDef)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvLayerDef(OdTvLayerId layer) : this(TV_GlobalsPINVOKE.new_OdTvLayerDef__SWIG_2(OdTvLayerId.getCPtr(layer)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvLayerDef Assign(OdTvLayerDef lDef) {
    // The result is wrapped with ownership false, so disposing it never deletes native memory, and
    // this object keeps its own ownership.
    OdTvLayerDef ret = new OdTvLayerDef(TV_GlobalsPINVOKE.OdTvLayerDef_Assign(swigCPtr, OdTvLayerDef.getCPtr(lDef)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(OdTvLayerDef layerDef) {
    bool ret = TV_GlobalsPINVOKE.OdTvLayerDef_IsEqual(swigCPtr, OdTvLayerDef.getCPtr(layerDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(OdTvLayerDef layerDef) {
    // This is asked of the native side as its own call rather than computed as the negation of
    // IsEqual.
    bool ret = TV_GlobalsPINVOKE.OdTvLayerDef_IsNotEqual(swigCPtr, OdTvLayerDef.getCPtr(layerDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvLayerDef.LayerType getType() {
    // The native integer is cast without a range check: 1 becomes kId, but 2 would give an
    // undefined LayerType value instead of an exception.
    OdTvLayerDef.LayerType ret = (OdTvLayerDef.LayerType)TV_GlobalsPINVOKE.OdTvLayerDef_getType(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvLayerId getLayer() {
    // The id wrapper is built with ownership true, so the caller must Dispose it.
    OdTvLayerId ret = new OdTvLayerId(TV_GlobalsPINVOKE.OdTvLayerDef_getLayer(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setLayer(OdTvLayerId layer) {
    // A null layer becomes a zero handle through OdTvLayerId.getCPtr; no status is returned, so
    // only a pending exception signals failure.
    TV_GlobalsPINVOKE.OdTvLayerDef_setLayer(swigCPtr, OdTvLayerId.getCPtr(layer));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDefault() {
    TV_GlobalsPINVOKE.OdTvLayerDef_setDefault(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
