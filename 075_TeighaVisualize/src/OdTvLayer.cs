/*
 * Wraps a native layer and exposes its visibility, name, description, color, line weight,
 * linetype, transparency, material and by-block flag as get/set pairs. Each setter passes the
 * value to TV_GlobalsPINVOKE and returns the native status cast to OdTvResult. Each getter has an
 * overload that also reports status through a ref OdTvResult and one that does not. The color,
 * line weight, linetype, transparency and material getters wrap the returned pointer with
 * ownership true, so each result needs its own Dispose. After every native call a pending
 * exception is rethrown before anything is returned.
 */
namespace Teigha.Visualize {
  using System;
  using System.Runtime.InteropServices;
  
public class OdTvLayer : OdTvHandledIObject {
  /// <summary>
  /// Held apart from the base class's upcast pointer so that layer calls use the unconverted
  /// address; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that serialises only Dispose on this wrapper, not the getters or setters.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvLayer(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvLayer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvLayer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvLayer() {
    Dispose();
  }

  /// <summary>
  /// Releases the layer first and then calls OdTvHandledIObject.Dispose; a second call finds a zero
  /// handle and goes straight to the base.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Checking again inside the lock, and clearing the flag before delete_OdTvLayer, means a
          // finalizer and an explicit Dispose on different threads delete the native layer once.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvLayer(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Stops the finalizer from running Dispose again once cleanup has been done explicitly.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// A failure comes back as the returned OdTvResult, not as an exception, unless the native side
  /// left one pending.
  /// </summary>
  public virtual OdTvResult setVisible(bool bVisible) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLayer_setVisible(swigCPtr, bVisible);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rc goes by reference so the native call can write a status alongside the bool; getVisible()
  /// below gives no status.
  /// </summary>
  public virtual bool getVisible(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvLayer_getVisible__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getVisible() {
    bool ret = TV_GlobalsPINVOKE.OdTvLayer_getVisible__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing here checks sName for null or empty; it is passed to the native call as given.
  /// </summary>
  public virtual OdTvResult setName(string sName) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLayer_setName(swigCPtr, sName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName(ref OdTvResult rc) {
    // Each call goes to native code again, because this wrapper caches no name.
    string ret = TV_GlobalsPINVOKE.OdTvLayer_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvLayer_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// OdTvColorDef.getCPtr turns a null color into a zero handle, and that zero handle is what the
  /// native setter receives.
  /// </summary>
  public virtual OdTvResult setColor(OdTvColorDef color) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLayer_setColor(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvColorDef getColor(ref OdTvResult rc) {
    // The color wrapper is built with ownership true, so releasing it is up to the caller and does
    // not depend on this layer's lifetime.
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvLayer_getColor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvColorDef getColor() {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvLayer_getColor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setLineWeight(OdTvLineWeightDef lw) {
    // As with color, a null lw reaches the native call as a zero handle.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLayer_setLineWeight(swigCPtr, OdTvLineWeightDef.getCPtr(lw));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLineWeightDef getLineWeight(ref OdTvResult rc) {
    // The line weight wrapper is built with ownership true, so the caller must Dispose it.
    OdTvLineWeightDef ret = new OdTvLineWeightDef(TV_GlobalsPINVOKE.OdTvLayer_getLineWeight__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLineWeightDef getLineWeight() {
    OdTvLineWeightDef ret = new OdTvLineWeightDef(TV_GlobalsPINVOKE.OdTvLayer_getLineWeight__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setLinetype(OdTvLinetypeDef linetypeDef) {
    // A null linetypeDef is sent as a zero handle by OdTvLinetypeDef.getCPtr.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLayer_setLinetype(swigCPtr, OdTvLinetypeDef.getCPtr(linetypeDef));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLinetypeDef getLinetype(ref OdTvResult rc) {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvLayer_getLinetype__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLinetypeDef getLinetype() {
    OdTvLinetypeDef ret = new OdTvLinetypeDef(TV_GlobalsPINVOKE.OdTvLayer_getLinetype__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setDescription(string sDescription) {
    // The description goes through unchecked, like the name in setName.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLayer_setDescription(swigCPtr, sDescription);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getDescription(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvLayer_getDescription__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getDescription() {
    string ret = TV_GlobalsPINVOKE.OdTvLayer_getDescription__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setTransparency(OdTvTransparencyDef transparency) {
    // A null transparency is sent as a zero handle.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLayer_setTransparency(swigCPtr, OdTvTransparencyDef.getCPtr(transparency));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTransparencyDef getTransparency(ref OdTvResult rc) {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvLayer_getTransparency__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvTransparencyDef getTransparency() {
    OdTvTransparencyDef ret = new OdTvTransparencyDef(TV_GlobalsPINVOKE.OdTvLayer_getTransparency__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMaterial(OdTvMaterialDef material) {
    // A null material is sent as a zero handle by OdTvMaterialDef.getCPtr.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLayer_setMaterial(swigCPtr, OdTvMaterialDef.getCPtr(material));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialDef getMaterial(ref OdTvResult rc) {
    // The material wrapper owns what it is given, so disposing it does not affect this layer
    // wrapper.
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvLayer_getMaterial__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialDef getMaterial() {
    OdTvMaterialDef ret = new OdTvMaterialDef(TV_GlobalsPINVOKE.OdTvLayer_getMaterial__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setIsByBlock(bool bIsByBlock) {
    // The returned value is a status, not the flag; read the flag back with getIsByBlock.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLayer_setIsByBlock(swigCPtr, bIsByBlock);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getIsByBlock(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvLayer_getIsByBlock__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getIsByBlock() {
    bool ret = TV_GlobalsPINVOKE.OdTvLayer_getIsByBlock__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
