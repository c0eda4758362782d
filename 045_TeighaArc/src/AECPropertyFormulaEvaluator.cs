/*
 * Wraps a native property-formula evaluator behind a managed handle. The two public constructors
 * build the native object from a database object and a formula definition, with an optional
 * quantity value, and Evaluate asks it for the result as an owned AECVariant. The class keeps its
 * own pointer while the base class gets the upcast one, and Dispose deletes the native object
 * before passing control to the base Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECPropertyFormulaEvaluator : AECFormulaEvaluator {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted to its own type, while swigCPtr keeps the
  /// original pointer for the calls specific to this class.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECPropertyFormulaEvaluator(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECPropertyFormulaEvaluator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECPropertyFormulaEvaluator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECPropertyFormulaEvaluator() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // The check is repeated inside the lock, so a second caller that waited here finds the
          // ownership flag already cleared and skips the delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECPropertyFormulaEvaluator(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public AECPropertyFormulaEvaluator(Teigha.TD.OdDbObject pEntry, AECPropertyDefFormula pFormulaDefinition, AECVariant avQuantityVal) : this(CyneNix.new_AECPropertyFormulaEvaluator__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pEntry), AECPropertyDefFormula.getCPtr(pFormulaDefinition), AECVariant.getCPtr(avQuantityVal)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECPropertyFormulaEvaluator(Teigha.TD.OdDbObject pEntry, AECPropertyDefFormula pFormulaDefinition) : this(CyneNix.new_AECPropertyFormulaEvaluator__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pEntry), AECPropertyDefFormula.getCPtr(pFormulaDefinition)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned variant owns its native pointer. A native error recorded during the call is
  /// rethrown here as a managed exception instead.
  /// </summary>
  public override AECVariant Evaluate() {
    AECVariant ret = new AECVariant(CyneNix.AECPropertyFormulaEvaluator_Evaluate(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
