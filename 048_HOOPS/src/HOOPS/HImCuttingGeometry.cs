/*
 * Wraps a native cutting-geometry object. Its CreateCuttingGeometry overloads take a source key
 * and a target key, plus an optional cutting type, body level or matrix flag, and each overload is
 * bound to its own native entry point. Tolerance and smallest-feature values are kept on the
 * native object through paired setters and getters. RegisterCallbacks is static and needs no
 * instance.
 */
namespace HOOPS {

using System;
using System.Runtime.InteropServices;

public class HImCuttingGeometry : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HImCuttingGeometry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HImCuttingGeometry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~HImCuttingGeometry() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HImCuttingGeometry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public HImCuttingGeometry() : this(HCSMVOPINVOKE.new_HImCuttingGeometry(), true) {
  }

  /// <summary>
  /// With four overloads, C# picks the native entry by argument types, so passing a bool as the
  /// third argument selects the matrix variant rather than the int cutting type.
  /// </summary>
  public void CreateCuttingGeometry(int source_key, int target_key, int cutting_type, int body_level) {
    HCSMVOPINVOKE.HImCuttingGeometry_CreateCuttingGeometry__SWIG_0(swigCPtr, source_key, target_key, cutting_type, body_level);
  }

  public void CreateCuttingGeometry(int source_key, int target_key, int cutting_type) {
    HCSMVOPINVOKE.HImCuttingGeometry_CreateCuttingGeometry__SWIG_1(swigCPtr, source_key, target_key, cutting_type);
  }

  public void CreateCuttingGeometry(int source_key, int target_key) {
    HCSMVOPINVOKE.HImCuttingGeometry_CreateCuttingGeometry__SWIG_2(swigCPtr, source_key, target_key);
  }

  public void CreateCuttingGeometry(int source_key, int target_key, bool honor_modelling_matrices) {
    HCSMVOPINVOKE.HImCuttingGeometry_CreateCuttingGeometry__SWIG_3(swigCPtr, source_key, target_key, honor_modelling_matrices);
  }

  public static void RegisterCallbacks() {
    HCSMVOPINVOKE.HImCuttingGeometry_RegisterCallbacks();
  }

  /// <summary>
  /// The value goes straight to the native object with no range check here, so zero or negative
  /// values reach native code unchanged.
  /// </summary>
  public void SetSmallestFeature(float smallest_feature) {
    HCSMVOPINVOKE.HImCuttingGeometry_SetSmallestFeature(swigCPtr, smallest_feature);
  }

  public float GetSmallestFeature() {
    float ret = HCSMVOPINVOKE.HImCuttingGeometry_GetSmallestFeature(swigCPtr);
    return ret;
  }

  public void SetTolerance(float tolerance) {
    HCSMVOPINVOKE.HImCuttingGeometry_SetTolerance(swigCPtr, tolerance);
  }

  /// <summary>
  /// Read back from the native object on each call, because nothing is cached in the wrapper.
  /// </summary>
  public float GetTolerance() {
    float ret = HCSMVOPINVOKE.HImCuttingGeometry_GetTolerance(swigCPtr);
    return ret;
  }

}

}
