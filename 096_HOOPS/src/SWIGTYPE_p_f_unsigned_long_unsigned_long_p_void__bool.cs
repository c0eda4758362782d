/*
 * Carries a native pointer as an opaque value. The constructor stores only the pointer, and the
 * protected constructor lets subclasses start with a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_f_unsigned_long_unsigned_long_p_void__bool {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_f_unsigned_long_unsigned_long_p_void__bool(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_f_unsigned_long_unsigned_long_p_void__bool() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_f_unsigned_long_unsigned_long_p_void__bool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
