/*
 * Wraps a native object as an OdRxObject, adding only its own native pointer. Its Dispose deletes
 * that object when owned, then lets the base class run its own disposal.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECOdRxObjectImpl : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;
  private object locker = new object();
 
  /// <summary>
  /// The base receives the upcast pointer and swigCPtr keeps the pointer as given; both refer to
  /// one native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECOdRxObjectImpl(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOdRxObjectImpl_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECOdRxObjectImpl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECOdRxObjectImpl(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

}
 // Teigha.Arc.AECOdRxObjectImpl
}
 // Teigha.Arc
