/*
 * Opaque native pointer holder with no ownership: it frees nothing, and getCPtr maps a null
 * wrapper to a zero pointer.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_p_BBaseOpcodeHandler {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_p_BBaseOpcodeHandler(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_p_BBaseOpcodeHandler() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_p_BBaseOpcodeHandler obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
