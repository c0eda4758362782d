/*
 * Wraps a native material object so managed code can read and change its name, description, colour
 * channels, gloss, opacity, bump map and secondary channel settings. Every accessor passes the
 * stored native handle and its arguments to a TV_GlobalsPINVOKE function. If the native side left
 * an exception pending, the accessor throws it before returning. Colour getters wrap the returned
 * native pointer in a new owning OdTvMaterialColor, while the diffuse, specular, opacity and bump
 * getters write into objects the caller supplies. Disposal releases the native material at most
 * once, under a lock, and then passes control to the base class's Dispose.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvMaterial : OdTvHandledIObject
{
  /// <summary>
  /// Handle used for every native call made by this class. The base class was given a separately
  /// upcast pointer, so the two values may differ. It is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that serialises concurrent Dispose calls, so only one caller can reach the
  /// native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native material. Pass false when the pointer is
  /// owned elsewhere, or the native object could be deleted twice.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvMaterial(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvMaterial_SWIGUpcast(cPtr), cMemoryOwn) 
  { swigCPtr = new HandleRef(this, cPtr); }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvMaterial obj)
  { 
    // A null wrapper maps to a zero handle, so null arguments reach native code as null pointers
    // instead of throwing a NullReferenceException here.
    if (obj != null) 
      return obj.swigCPtr; 
    return new HandleRef(null, IntPtr.Zero); 
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OdTvMaterial() 
  { 
    Dispose(); 
  }

  public override void Dispose()
  { 
    // A zero handle means the wrapper was already disposed, so only finalization suppression and
    // the base call remain to run.
    if ((swigCPtr.Handle != IntPtr.Zero))
    { 
      if (swigCMemOwn)
      { 
        lock(locker) 
        {
          // Rechecked inside the lock because another caller may have finished disposing between
          // the outer test and taking the lock. Ownership is cleared before the delete so that any
          // later pass skips it.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
          {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvMaterial(swigCPtr);
          }
        }
        swigCMemOwn = false; 
      }
        // The handle is dropped even when the native object is not owned, so later calls on this
        // wrapper pass a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs after this class has released its own pointer. The base class then handles the upcast
    // pointer it was constructed with.
    base.Dispose(); 
  }

  public virtual OdTvResult setName(string sName) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setName(swigCPtr, sName);
    // Every accessor uses this pattern: the native status is cast to OdTvResult, and if the native
    // call recorded an exception, that exception is retrieved and thrown here. The status is
    // returned only when no exception is pending.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The rc overload reports the native status through rc. The parameterless overload below gives
  /// the caller no status at all.
  /// </summary>
  public virtual string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvMaterial_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvMaterial_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setDescription(string sDescription) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setDescription(swigCPtr, sDescription);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getDescription(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvMaterial_getDescription__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getDescription() {
    string ret = TV_GlobalsPINVOKE.OdTvMaterial_getDescription__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setAmbient(OdTvMaterialColor ambientColor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setAmbient(swigCPtr, OdTvMaterialColor.getCPtr(ambientColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialColor getAmbient(ref OdTvResult rc) {
    // The returned wrapper is created as owner, so disposing it, or letting it be finalized,
    // deletes the native colour it points to. Callers should Dispose it when they are done.
    OdTvMaterialColor ret = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getAmbient__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialColor getAmbient() {
    OdTvMaterialColor ret = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getAmbient__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Colour and map are sent together in one native call. A null map is passed as a zero handle
  /// rather than rejected here.
  /// </summary>
  public virtual OdTvResult setDiffuse(OdTvMaterialColor diffuseColor, OdTvMaterialMap diffuseMap) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setDiffuse(swigCPtr, OdTvMaterialColor.getCPtr(diffuseColor), OdTvMaterialMap.getCPtr(diffuseMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the colour getters, this one fills the two caller-supplied objects through their
  /// handles and returns only the status. Pass constructed objects to receive the values.
  /// </summary>
  public virtual OdTvResult getDiffuse(OdTvMaterialColor diffuseColor, OdTvMaterialMap diffuseMap) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_getDiffuse(swigCPtr, OdTvMaterialColor.getCPtr(diffuseColor), OdTvMaterialMap.getCPtr(diffuseMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSpecular(OdTvMaterialColor specularColor, double dGlossFactor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setSpecular(swigCPtr, OdTvMaterialColor.getCPtr(specularColor), dGlossFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// specularColor is filled in place like the diffuse arguments. The gloss comes back through a
  /// native out value.
  /// </summary>
  public virtual OdTvResult getSpecular(OdTvMaterialColor specularColor, out double dGlossFactor) {
	  // The gloss is copied into the out parameter only after the pending-exception check, so when
	  // an exception is thrown the caller's variable is left unassigned.
	  OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_getSpecular(swigCPtr, OdTvMaterialColor.getCPtr(specularColor), out var dGlossFactor_ );
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    dGlossFactor = dGlossFactor_;
    return ret;
  }

  public virtual OdTvResult setEmission(OdTvMaterialColor emissionColor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setEmission(swigCPtr, OdTvMaterialColor.getCPtr(emissionColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialColor getEmission(ref OdTvResult rc) {
    OdTvMaterialColor ret = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getEmission__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialColor getEmission() {
    // Same ownership as getAmbient: the new wrapper deletes the native emission colour when it is
    // disposed.
    OdTvMaterialColor ret = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getEmission__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSpecularGloss(double dSpecularGloss) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setSpecularGloss(swigCPtr, dSpecularGloss);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSpecularGloss(ref OdTvResult rc) {
    // The gloss is returned directly as a double. rc is the only way to tell a failed read from a
    // real value.
    double ret = TV_GlobalsPINVOKE.OdTvMaterial_getSpecularGloss__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSpecularGloss() {
    double ret = TV_GlobalsPINVOKE.OdTvMaterial_getSpecularGloss__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the opacity percentage together with a map in one native call. The single-argument
  /// overload below passes no map.
  /// </summary>
  public virtual OdTvResult setOpacity(double dOpacityPercentage, OdTvMaterialMap pOpacityMap)
  {
	  OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setOpacity__SWIG_0(swigCPtr, dOpacityPercentage, OdTvMaterialMap.getCPtr(pOpacityMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setOpacity(double dOpacityPercentage) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setOpacity__SWIG_1(swigCPtr, dOpacityPercentage);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getOpacity(out double opacityPercent, OdTvMaterialMap opacityMap) {
	  // The percentage comes back through an out value and opacityMap is filled in place. Both are
	  // valid only when the returned status says so.
	  OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_getOpacity(swigCPtr, out var opacityPercent_, OdTvMaterialMap.getCPtr(opacityMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
	opacityPercent = opacityPercent_;
    return ret;
  }

  public virtual OdTvResult setBump(OdTvMaterialMap bumpMap) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setBump(swigCPtr, OdTvMaterialMap.getCPtr(bumpMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills the caller's map object rather than returning a new one. bumpMap must therefore be a
  /// constructed wrapper to receive anything.
  /// </summary>
  public virtual OdTvResult getBump(OdTvMaterialMap bumpMap) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_getBump(swigCPtr, OdTvMaterialMap.getCPtr(bumpMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSecondaryAmbient(OdTvMaterialColor ambientColor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setSecondaryAmbient(swigCPtr, OdTvMaterialColor.getCPtr(ambientColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialColor getSecondaryAmbient(ref OdTvResult rc) {
    // Each secondary colour getter returns a new owning wrapper, just as the primary getters do.
    OdTvMaterialColor ret = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryAmbient__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialColor getSecondaryAmbient() {
    OdTvMaterialColor ret = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryAmbient__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSecondaryDiffuse(OdTvMaterialColor diffuseColor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setSecondaryDiffuse(swigCPtr, OdTvMaterialColor.getCPtr(diffuseColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialColor getSecondaryDiffuse(ref OdTvResult rc) {
    OdTvMaterialColor ret = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryDiffuse__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialColor getSecondaryDiffuse() {
    OdTvMaterialColor ret = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryDiffuse__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSecondarySpecular(OdTvMaterialColor specularColor) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setSecondarySpecular(swigCPtr, OdTvMaterialColor.getCPtr(specularColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialColor getSecondarySpecular(ref OdTvResult rc) {
    OdTvMaterialColor ret = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondarySpecular__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvMaterialColor getSecondarySpecular() {
    OdTvMaterialColor ret = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondarySpecular__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSecondaryOpacity(double opacityPercentage) {
    // The secondary opacity takes only a percentage, with no map, unlike setOpacity.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setSecondaryOpacity(swigCPtr, opacityPercentage);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSecondaryOpacity(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryOpacity__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getSecondaryOpacity() {
    double ret = TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryOpacity__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSupportNonTextureMode(bool bNonTextureMode)
  {
	  // The bool is sent to native code unchanged and the native status is returned.
	  OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvMaterial_setSupportNonTextureMode(swigCPtr, bNonTextureMode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getSupportNonTextureMode(ref OdTvResult rc)
  {
    bool ret = TV_GlobalsPINVOKE.OdTvMaterial_getSupportNonTextureMode__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getSupportNonTextureMode() {
    bool ret = TV_GlobalsPINVOKE.OdTvMaterial_getSupportNonTextureMode__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
