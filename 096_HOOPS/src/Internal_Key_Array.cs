/*
 * Wraps an existing native object only to carry its pointer; it offers no construction or data
 * access of its own.
 */
using System;
using System.Runtime.InteropServices;

public class Internal_Key_Array : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public Internal_Key_Array(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(Internal_Key_Array obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // An owning wrapper cannot free its native memory, so this throws. The flag is cleared
          // first, so a second call skips the throw and just zeroes the pointer.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

}
