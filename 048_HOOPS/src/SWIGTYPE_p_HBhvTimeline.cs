/*
 * Stores a native pointer in a HandleRef without owning or releasing it. getCPtr gives a zero
 * handle for null or for the protected constructor.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_HBhvTimeline {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_HBhvTimeline(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_HBhvTimeline() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_HBhvTimeline obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
