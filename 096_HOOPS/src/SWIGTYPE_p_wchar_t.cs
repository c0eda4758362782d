/*
 * Opaque address holder. A protected constructor gives subclasses a zero pointer, and getCPtr
 * returns that same zero form for null.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_wchar_t {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_wchar_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_wchar_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_wchar_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
