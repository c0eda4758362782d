/*
 * Keeps a native pointer for passing back to native calls. Nothing here frees it, and a null
 * wrapper maps to a zero handle.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_HBhvSensor {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_HBhvSensor(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HBhvSensor() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_HBhvSensor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
