/*
 * Wraps a native module object and lets managed code turn a numeric message code into text through
 * formatMsg.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECModule : Teigha.Core.OdRxModule {
  private HandleRef swigCPtr;
  object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECModule(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECModule_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECModule obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    lock(this)
    {
      // Resets the ownership flag and the handle without calling any native delete function, then
      // runs the base Dispose.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The unsigned code goes straight to the native side, and any pending native exception is thrown
  /// before the text is returned.
  /// </summary>
  public virtual string formatMsg(uint nCode) { string ret = CyneNix.AECModule_formatMsg(swigCPtr, nCode); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }

}

}
