/*
 * Opaque pointer holder returned by IT_Index_Key_Extra.m_variants. It has no Dispose, so dropping
 * it leaves the native field alone.
 */
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_a_2__int {
  private HandleRef swigCPtr;

  public SWIGTYPE_p_a_2__int(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_a_2__int() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  public static HandleRef getCPtr(SWIGTYPE_p_a_2__int obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
