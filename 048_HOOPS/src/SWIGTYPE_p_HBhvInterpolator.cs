/*
 * Only holds a native pointer, with no ownership or disposal. The protected constructor and
 * getCPtr with null both yield a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_HBhvInterpolator {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_HBhvInterpolator(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HBhvInterpolator() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_HBhvInterpolator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
