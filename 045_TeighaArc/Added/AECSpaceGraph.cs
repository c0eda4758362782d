namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Exposes only lifetime handling; no native members are wrapped here.
/// </summary>
public class AECSpaceGraph : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSpaceGraph(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSpaceGraph_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECSpaceGraph obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECSpaceGraph() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before deleting, so a repeated Dispose never deletes twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSpaceGraph(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
}

}
