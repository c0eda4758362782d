/*
 * Carries a native pointer in a HandleRef for passing back to native calls. Nothing here frees it,
 * and getCPtr turns null into a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_HBhvCameraType {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_HBhvCameraType(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HBhvCameraType() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_HBhvCameraType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
