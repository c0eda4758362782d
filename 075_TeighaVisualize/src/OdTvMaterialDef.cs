/*
 * Wraps a native material definition, which picks a material in one of three ways: the default, a
 * material id, or an inherited attribute. Each constructor and method calls a TV_GlobalsPINVOKE
 * entry point with the stored handle. It then checks this thread's pending-exception slot and
 * rethrows whatever the native call left there. The wrapper deletes the native object on Dispose
 * or finalization only when it owns it, and wrappers returned by Assign do not own their pointer.
 */
namespace Teigha.Visualize {
  using Teigha.Visualize;

using System;
using System.Runtime.InteropServices;

public class OdTvMaterialDef : IDisposable {
  /// <summary>
  /// Handle to the native object. Dispose resets it to a zero handle, so later Dispose calls skip
  /// the native delete.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. The allocating constructors pass true
  /// and Assign passes false.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvMaterialDef(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvMaterialDef obj) {
    // A null wrapper becomes a zero handle, so the native function receives a null pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvMaterialDef() {
    Dispose();
  }

  /// <summary>
  /// getType casts the native int straight to this enum, so the members must keep their implicit
  /// values 0, 1 and 2 in this order.
  /// </summary>
  public enum MaterialType
  {
    kDefault,
    kId,
    kInherited
  }

  /// <summary>
  /// The ownership flag is tested again inside the lock and cleared before delete_OdTvMaterialDef.
  /// A finalizer and an explicit Dispose on the same instance therefore delete the native object at
  /// most once. SuppressFinalize runs even for a non-owning wrapper, since nothing is left to free.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvMaterialDef(swigCPtr);
            
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  public OdTvMaterialDef() : this(TV_GlobalsPINVOKE.new_OdTvMaterialDef__SWIG_0(), true) {
    // The native call reports failure by storing an exception in the thread's pending slot.
    // Retrieve also clears the slot, so each stored exception is thrown once.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null materialDef reaches the native copy constructor as a zero pointer through getCPtr.
  /// </summary>
  public OdTvMaterialDef(OdTvMaterialDef materialDef) : this(TV_GlobalsPINVOKE.new_OdTvMaterialDef__SWIG_1(OdTvMaterialDef.getCPtr(materialDef)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvMaterialDef(OdTvMaterialId material) : this(TV_GlobalsPINVOKE.new_OdTvMaterialDef__SWIG_2(OdTvMaterialId.getCPtr(material)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The attribute crosses to native code as its int value.
  /// </summary>
  public OdTvMaterialDef(InheritedAttribute mat) : this(TV_GlobalsPINVOKE.new_OdTvMaterialDef__SWIG_3((int)mat), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvMaterialDef Assign(OdTvMaterialDef mDef) {
    // The returned wrapper does not own its pointer, so disposing it leaves the native object in
    // place.
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvMaterialDef_Assign(swigCPtr, OdTvMaterialDef.getCPtr(mDef)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(OdTvMaterialDef materialDef) {
    bool ret = TV_GlobalsPINVOKE.OdTvMaterialDef_IsEqual(swigCPtr, OdTvMaterialDef.getCPtr(materialDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(OdTvMaterialDef materialDef) {
    bool ret = TV_GlobalsPINVOKE.OdTvMaterialDef_IsNotEqual(swigCPtr, OdTvMaterialDef.getCPtr(materialDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvMaterialDef.MaterialType getType() {
    OdTvMaterialDef.MaterialType ret = (OdTvMaterialDef.MaterialType)TV_GlobalsPINVOKE.OdTvMaterialDef_getType(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvMaterialId getMaterial() {
    // The id comes back as a native object that the new wrapper owns and deletes on Dispose.
    OdTvMaterialId ret = new OdTvMaterialId(TV_GlobalsPINVOKE.OdTvMaterialDef_getMaterial(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public InheritedAttribute getInheritedMaterial(ref OdTvResult rc) {
    // The native side writes its result code into rc before returning the attribute.
    InheritedAttribute ret = (InheritedAttribute)TV_GlobalsPINVOKE.OdTvMaterialDef_getInheritedMaterial__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public InheritedAttribute getInheritedMaterial() {
    InheritedAttribute ret = (InheritedAttribute)TV_GlobalsPINVOKE.OdTvMaterialDef_getInheritedMaterial__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setMaterial(OdTvMaterialId material) {
    TV_GlobalsPINVOKE.OdTvMaterialDef_setMaterial(swigCPtr, OdTvMaterialId.getCPtr(material));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDefault() {
    TV_GlobalsPINVOKE.OdTvMaterialDef_setDefault(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInheritedMaterial(InheritedAttribute mat) {
    TV_GlobalsPINVOKE.OdTvMaterialDef_setInheritedMaterial(swigCPtr, (int)mat);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
