/*
 * Passes a native pointer through unchanged. No delete or Dispose exists here, and a null wrapper
 * yields a zero handle from getCPtr.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_HButtonState {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_HButtonState(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HButtonState() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_HButtonState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
