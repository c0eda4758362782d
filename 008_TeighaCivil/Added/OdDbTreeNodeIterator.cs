namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

public class OdDbTreeNodeIterator : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdDbTreeNodeIterator(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.OdDbTreeNodeIterator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(OdDbTreeNodeIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdDbTreeNodeIterator() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited. Clearing it before the delete keeps this class from issuing a
        // second delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_OdDbTreeNodeIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base releases its own handle only after this class has cleared its pointer.
      base.Dispose();
    }
  }
}

}
