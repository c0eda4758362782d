/*
 * Holds a native color definition whose kind is reported as a ColorType: default, an RGB color, an
 * inherited attribute, or an index. There is one constructor for each kind of value, plus a copy
 * constructor, and each creates a native object that this wrapper owns. setColor,
 * setInheritedColor, setIndexedColor and setDefault store a value in one of these forms, and
 * getType tells which getter applies. Every call passes the wrapper's handle to a native entry
 * point and rethrows any pending native exception. This class has no wrapper base and keeps its
 * own ownership flag.
 */
namespace Teigha.Visualize {
using System;
using System.Runtime.InteropServices;

public class OdTvColorDef : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object; because it is protected, derived wrappers can
  /// read or clear it.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing pointer. When cMemoryOwn is false, the native object belongs elsewhere and
  /// this wrapper never deletes it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvColorDef(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvColorDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvColorDef() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvColorDef(swigCPtr);
          }
        }
        swigCMemOwn = false;        
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // There is no base Dispose to call, so cleanup ends after finalization is suppressed.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Chains to the pointer constructor with ownership set to true, then rethrows any exception
  /// raised while the native object was built.
  /// </summary>
  public OdTvColorDef() : this(TV_GlobalsPINVOKE.new_OdTvColorDef__SWIG_0(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvColorDef(OdTvColorDef color) : this(TV_GlobalsPINVOKE.new_OdTvColorDef__SWIG_1(OdTvColorDef.getCPtr(color)), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Three bytes select the RGB form, while a single byte argument selects the indexed overload
  /// further down.
  /// </summary>
  public OdTvColorDef(byte r, byte g, byte b) : this(TV_GlobalsPINVOKE.new_OdTvColorDef__SWIG_2(r, g, b), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum is passed to the native side as its int value.
  /// </summary>
  public OdTvColorDef(InheritedAttribute lt) : this(TV_GlobalsPINVOKE.new_OdTvColorDef__SWIG_3((int)lt), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvColorDef(byte colorInd) : this(TV_GlobalsPINVOKE.new_OdTvColorDef__SWIG_4(colorInd), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public OdTvColorDef Assign(OdTvColorDef color) {
    // The false flag means the returned wrapper does not own its native object, so its Dispose
    // never deletes it.
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvColorDef_Assign(swigCPtr, OdTvColorDef.getCPtr(color)), false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(OdTvColorDef color) {
    bool ret = TV_GlobalsPINVOKE.OdTvColorDef_IsEqual(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(OdTvColorDef color) {
    bool ret = TV_GlobalsPINVOKE.OdTvColorDef_IsNotEqual(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvColorDef.ColorType getType() {
    OdTvColorDef.ColorType ret = (OdTvColorDef.ColorType)TV_GlobalsPINVOKE.OdTvColorDef_getType(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// r, g and b come back through the out parameters, and the status of the read is the return
  /// value.
  /// </summary>
  public OdTvResult getColor(out byte r, out byte g, out byte b) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvColorDef_getColor(swigCPtr, out r, out g, out b);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes the status into rc; the overload below returns only the attribute.
  /// </summary>
  public InheritedAttribute getInheritedColor(ref OdTvResult rc) {
    InheritedAttribute ret = (InheritedAttribute)TV_GlobalsPINVOKE.OdTvColorDef_getInheritedColor__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public InheritedAttribute getInheritedColor() {
    InheritedAttribute ret = (InheritedAttribute)TV_GlobalsPINVOKE.OdTvColorDef_getInheritedColor__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the stored color index, with the status written into rc; the overload below omits the
  /// status.
  /// </summary>
  public byte getIndexedColor(ref OdTvResult rc) {
    byte ret = TV_GlobalsPINVOKE.OdTvColorDef_getIndexedColor__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte getIndexedColor() {
    byte ret = TV_GlobalsPINVOKE.OdTvColorDef_getIndexedColor__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setColor(byte r, byte g, byte b) {
    TV_GlobalsPINVOKE.OdTvColorDef_setColor(swigCPtr, r, g, b);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setInheritedColor(InheritedAttribute lt) {
    TV_GlobalsPINVOKE.OdTvColorDef_setInheritedColor(swigCPtr, (int)lt);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setIndexedColor(byte colorInd) {
    TV_GlobalsPINVOKE.OdTvColorDef_setIndexedColor(swigCPtr, colorInd);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public void setDefault() {
    TV_GlobalsPINVOKE.OdTvColorDef_setDefault(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The values follow declaration order from 0 (kDefault 0, kColor 1, kInherited 2, kIndexed 3).
  /// getType casts the raw native int to this enum, so these numbers must match the native
  /// numbering.
  /// </summary>
  public enum ColorType {
    kDefault,
    kColor,
    kInherited,
    kIndexed
  }

}

}
