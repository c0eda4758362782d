/*
 * Holds a native pointer that managed code hands back to native calls without reading it. The
 * wrapper never frees what it points to.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_HC_KEY {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_HC_KEY(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HC_KEY() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_HC_KEY obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
