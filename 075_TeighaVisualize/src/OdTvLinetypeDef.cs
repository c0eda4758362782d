/*
 * Wraps a native linetype definition that records which kind of linetype an entity uses, as
 * reported by getType. That kind is a linetype id, an inherited attribute, a predefined pattern,
 * or the default. Unlike the other wrappers it has no base class, so it holds its own ownership
 * flag and its Dispose calls no base. Every public constructor creates a fresh native object and
 * owns it. Assign instead returns a non-owning view of the pointer that native code returns. After
 * each native call, any pending native exception is rethrown before the result is converted.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvLinetypeDef : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. It is protected so derived wrappers can read
  /// and clear it.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvLinetypeDef(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvLinetypeDef obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvLinetypeDef() {
    Dispose();
  }

  /// <summary>
  /// Virtual so derived wrappers can release their own pointer. There is no base Dispose to call
  /// here.
  /// </summary>
  public virtual void Dispose() {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The second check under the lock stops a racing finalizer and explicit Dispose from
          // both deleting. Ownership is cleared first, so any later call skips the delete.
          if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvLinetypeDef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }

  public OdTvLinetypeDef() : this(TV_GlobalsPINVOKE.new_OdTvLinetypeDef__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an independent native copy of ltDef, owned by the new wrapper. A null ltDef reaches
  /// native code as a null pointer.
  /// </summary>
  public OdTvLinetypeDef(OdTvLinetypeDef ltDef) : this(TV_GlobalsPINVOKE.new_OdTvLinetypeDef__SWIG_1(OdTvLinetypeDef.getCPtr(ltDef)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvLinetypeDef(OdTvLinetypeId lt) : this(TV_GlobalsPINVOKE.new_OdTvLinetypeDef__SWIG_2(OdTvLinetypeId.getCPtr(lt)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is passed as its integer value. Values outside InheritedAttribute are not rejected
  /// here.
  /// </summary>
  public OdTvLinetypeDef(InheritedAttribute lt) : this(TV_GlobalsPINVOKE.new_OdTvLinetypeDef__SWIG_3((int)lt), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the Predefined value as an int, for example kDashed as 2.
  /// </summary>
  public OdTvLinetypeDef(OdTvLinetype.Predefined lt) : this(TV_GlobalsPINVOKE.new_OdTvLinetypeDef__SWIG_4((int)lt), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvLinetypeDef Assign(OdTvLinetypeDef ltDef) {
    // The returned wrapper does not own its pointer, so disposing it never deletes the native
    // object that this call returns.
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvLinetypeDef_Assign(swigCPtr, OdTvLinetypeDef.getCPtr(ltDef)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(OdTvLinetypeDef ltDef) {
    // Compares the native definitions, not the managed wrapper references.
    bool ret = TV_GlobalsPINVOKE.OdTvLinetypeDef_IsEqual(swigCPtr, OdTvLinetypeDef.getCPtr(ltDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(OdTvLinetypeDef ltDef) {
    bool ret = TV_GlobalsPINVOKE.OdTvLinetypeDef_IsNotEqual(swigCPtr, OdTvLinetypeDef.getCPtr(ltDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The int from native code is cast without validation. An undefined value would come back as an
  /// unnamed LinetypeType.
  /// </summary>
  public OdTvLinetypeDef.LinetypeType getType() {
    int ret = TV_GlobalsPINVOKE.OdTvLinetypeDef_getType(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvLinetypeDef.LinetypeType)ret;
  }

  public OdTvLinetypeId getLinetype() {
    // The returned id wrapper owns its native object, so the caller should dispose it.
    OdTvLinetypeId ret = new OdTvLinetypeId(TV_GlobalsPINVOKE.OdTvLinetypeDef_getLinetype(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The rc overload reports the native status. The parameterless one below returns only the value.
  /// </summary>
  public InheritedAttribute getInheritedLinetype(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvLinetypeDef_getInheritedLinetype__SWIG_0(swigCPtr, ref rc); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (InheritedAttribute)ret;
  }

  public InheritedAttribute getInheritedLinetype() {
    int ret = TV_GlobalsPINVOKE.OdTvLinetypeDef_getInheritedLinetype__SWIG_1(swigCPtr); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (InheritedAttribute)ret;
  }

  public OdTvLinetype.Predefined getPredefinedLinetype(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvLinetypeDef_getPredefinedLinetype__SWIG_0(swigCPtr, ref rc); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvLinetype.Predefined)ret;
  }

  public OdTvLinetype.Predefined getPredefinedLinetype() {
    int ret = TV_GlobalsPINVOKE.OdTvLinetypeDef_getPredefinedLinetype__SWIG_1(swigCPtr); if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvLinetype.Predefined)ret;
  }

  public void setLinetype(OdTvLinetypeId lt) {
    // A null id passes a zero handle through getCPtr.
    TV_GlobalsPINVOKE.OdTvLinetypeDef_setLinetype(swigCPtr, OdTvLinetypeId.getCPtr(lt));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInheritedLinetype(InheritedAttribute lt) {
    TV_GlobalsPINVOKE.OdTvLinetypeDef_setInheritedLinetype(swigCPtr, (int)lt);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setPredefinedLinetype(OdTvLinetype.Predefined lt) {
    TV_GlobalsPINVOKE.OdTvLinetypeDef_setPredefinedLinetype(swigCPtr, (int)lt);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDefault() {
    TV_GlobalsPINVOKE.OdTvLinetypeDef_setDefault(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Values 0 to 3 in declaration order. getType casts the native int straight to this enum.
  /// </summary>
  public enum LinetypeType {
    kDefault = 0,
    kId,
    kPredefined,
    kInherited
  };

}

}
