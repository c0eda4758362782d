/*
 * Wraps a native object that is also handed to HUtility. The base gets the pointer from
 * HCSMVOPINVOKE.HVerticalUtilityUpcast, while this class keeps the original pointer for its own
 * delete.
 */
using System;
using System.Runtime.InteropServices;

public class HVerticalUtility : HUtility {
  private HandleRef swigCPtr;

  public HVerticalUtility(IntPtr cPtr, bool cMemoryOwn) : base(HCSMVOPINVOKE.HVerticalUtilityUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static new HandleRef getCPtr(HVerticalUtility obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HVerticalUtility() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HVerticalUtility(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // When the object was owned, the inherited ownership flag is already cleared here, and this
      // class has zeroed its own handle before base.Dispose runs.
      base.Dispose();
    }
  }

  public static void ColorizePointCloud(int segment) {
    HCSMVOPINVOKE.HVerticalUtility_ColorizePointCloud(segment);
  }

  public HVerticalUtility() : this(HCSMVOPINVOKE.new_HVerticalUtility(), true) {
  }

}
