/*
 * Wraps a native light so managed code can read and change its name, type, on/off state, color,
 * intensity, attenuation, position, target, hotspot and falloff, direction and glyph display.
 * Every accessor passes swigCPtr to a matching TV_GlobalsPINVOKE function, then checks
 * SWIGPendingException.Pending and throws the retrieved exception before anything is returned.
 * Setters hand back the native status as an OdTvResult, and most getters come in pairs: one takes
 * ref OdTvResult rc for a status, the other gives none. Getters that return objects wrap the
 * returned pointer in a new owning wrapper, and Dispose releases the native light at most once
 * before calling the base class.
 */
namespace Teigha.Visualize {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;

public class OdTvLight : OdTvHandledIObject {
  /// <summary>
  /// Pointer to the native light used by every call in this class; Dispose resets it to
  /// IntPtr.Zero, after which getCPtr hands out a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Guards the check-and-delete in Dispose so that the finalizer and an explicit Dispose on
  /// another thread cannot both delete the native light.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvLight(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvLight_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(OdTvLight obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~OdTvLight() {
    Dispose();
  }

  /// <summary>
  /// The outer checks skip the lock when there is nothing to release; the recheck under the lock,
  /// with swigCMemOwn cleared before delete_OdTvLight, keeps the native delete to one call. A
  /// wrapper built with cMemoryOwn false only drops its handle.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvLight(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Clearing the handle makes any later Dispose skip straight to base.Dispose, and later
      // accessor calls pass a zero handle to the native side.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Reached on every call, including calls where this class had nothing left to release.
    base.Dispose();
  }

  public virtual OdTvResult setName(string sName) {
    // An exception left pending by the native call is thrown here, so in that case the caller
    // never sees the returned code.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setName(swigCPtr, sName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// rc is passed by reference so the native call can write a status into it; the getName()
  /// overload below gives the caller no status.
  /// </summary>
  public virtual string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvLight_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvLight_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setLightType(OdTvLight.LightType type) {
    // The enum goes to the native side as its plain int value, unchanged by this method.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setLightType(swigCPtr, (int)type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLight.LightType getLightType(ref OdTvResult rc) {
    // The int from the native call is cast straight back to LightType; C# allows that cast even
    // for a number with no matching member.
    OdTvLight.LightType ret = (OdTvLight.LightType)TV_GlobalsPINVOKE.OdTvLight_getLightType__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLight.LightType getLightType() {
    OdTvLight.LightType ret = (OdTvLight.LightType)TV_GlobalsPINVOKE.OdTvLight_getLightType__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setOn(bool bValue) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setOn(swigCPtr, bValue);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isOn(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvLight_isOn__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isOn() {
    bool ret = TV_GlobalsPINVOKE.OdTvLight_isOn__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setLightColor(OdTvColorDef color) {
    // OdTvColorDef.getCPtr turns a null color into a zero handle, so null reaches the native call
    // instead of failing here.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setLightColor(swigCPtr, OdTvColorDef.getCPtr(color));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvColorDef getLightColor(ref OdTvResult rc) {
    // The returned pointer is wrapped with cMemoryOwn true, so disposing or finalizing the
    // returned OdTvColorDef deletes that native color; each call yields a new wrapper.
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvLight_getLightColor__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvColorDef getLightColor() {
    OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvLight_getLightColor__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setIntensity(double dIntensity) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setIntensity(swigCPtr, dIntensity);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getIntensity(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvLight_getIntensity__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getIntensity() {
    double ret = TV_GlobalsPINVOKE.OdTvLight_getIntensity__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setLightAttenuation(OdTvLightAttenuation arg0) {
    // A null attenuation goes over as a zero handle through OdTvLightAttenuation.getCPtr.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setLightAttenuation(swigCPtr, OdTvLightAttenuation.getCPtr(arg0));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLightAttenuation getLightAttenuation(ref OdTvResult rc) {
    // Owning wrapper, as in getLightColor: the caller's OdTvLightAttenuation deletes its native
    // object when disposed.
    OdTvLightAttenuation ret = new OdTvLightAttenuation(TV_GlobalsPINVOKE.OdTvLight_getLightAttenuation__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLightAttenuation getLightAttenuation() {
    OdTvLightAttenuation ret = new OdTvLightAttenuation(TV_GlobalsPINVOKE.OdTvLight_getLightAttenuation__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPosition(Teigha.Core.OdGePoint3d pos) {
    // The point is passed through Teigha.Core.OdGePoint3d.getCPtr, following the same
    // null-to-zero-handle rule as the other setters.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setPosition(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pos));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getPosition(ref OdTvResult rc) {
    // Wrapped with cMemoryOwn true, so the returned point owns and later deletes its native
    // object.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvLight_getPosition__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getPosition() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvLight_getPosition__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setTargetLocation(Teigha.Core.OdGePoint3d newVal) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setTargetLocation(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(newVal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getTargetLocation(ref OdTvResult rc) {
    // Owning wrapper like getPosition; the rc overload reports a status, the one below does not.
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvLight_getTargetLocation__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGePoint3d getTargetLocation() {
    Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvLight_getTargetLocation__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setHotspotAndFalloff(double dHotspot, double dFalloff) {
    // Hotspot and falloff are set together in one native call and read back separately through
    // getHotspotAngle and getFalloffAngle.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setHotspotAndFalloff(swigCPtr, dHotspot, dFalloff);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getHotspotAngle(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvLight_getHotspotAngle__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getHotspotAngle() {
    double ret = TV_GlobalsPINVOKE.OdTvLight_getHotspotAngle__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getFalloffAngle(ref OdTvResult rc) {
    double ret = TV_GlobalsPINVOKE.OdTvLight_getFalloffAngle__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getFalloffAngle() {
    double ret = TV_GlobalsPINVOKE.OdTvLight_getFalloffAngle__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setLightDirection(Teigha.Core.OdGeVector3d lightvec) {
    // The direction vector is passed by handle through Teigha.Core.OdGeVector3d.getCPtr.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setLightDirection(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(lightvec));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector3d getLightDirection(ref OdTvResult rc) {
    // Owning wrapper: disposing the returned OdGeVector3d deletes its native vector.
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvLight_getLightDirection__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector3d getLightDirection() {
    Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvLight_getLightDirection__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setGlyphDisplay(OdTvLight.GlyphDisplayType glyphType) {
    // Passed as a plain int cast, like setLightType.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvLight_setGlyphDisplay(swigCPtr, (int)glyphType);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLight.GlyphDisplayType getGlyphDisplay(ref OdTvResult rc) {
    OdTvLight.GlyphDisplayType ret = (OdTvLight.GlyphDisplayType)TV_GlobalsPINVOKE.OdTvLight_getGlyphDisplay__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvLight.GlyphDisplayType getGlyphDisplay() {
    OdTvLight.GlyphDisplayType ret = (OdTvLight.GlyphDisplayType)TV_GlobalsPINVOKE.OdTvLight_getGlyphDisplay__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// setGlyphDisplay and getGlyphDisplay convert by plain int cast in both directions, so these
  /// numbers must stay as listed to line up with the native values.
  /// </summary>
  public enum GlyphDisplayType {
    kGlyphDisplayAuto = 0,
    kGlyphDisplayOn = 1,
    kGlyphDisplayOff = 2
  }

  /// <summary>
  /// LightType starts at 1 and has no member for 0; since getLightType casts whatever int it gets,
  /// a 0 would come back as an unnamed LightType value.
  /// </summary>
  public enum LightType {
    kDistantLight = 1,
    kPointLight = 2,
    kSpotLight = 3
  }
}
}
