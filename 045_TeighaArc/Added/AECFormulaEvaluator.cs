namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECFormulaEvaluator : Teigha.Core.OdRxObject {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, while this class keeps the pointer as given for its own
  /// native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECFormulaEvaluator(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECFormulaEvaluator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECFormulaEvaluator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECFormulaEvaluator() {
    Dispose();
  }

  /// <summary>
  /// Deletes natively only when owning. The zeroed handle makes later calls skip straight to the
  /// base.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECFormulaEvaluator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public virtual AECVariant Evaluate() {
    // true makes the returned AECVariant the owner of the native result.
    AECVariant ret = new AECVariant(CyneNix.AECFormulaEvaluator_Evaluate(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
