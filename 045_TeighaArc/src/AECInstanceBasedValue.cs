/*
 * Wraps a native object that stores a base value, an operand, an arithmetic operator and a flag
 * for whether the base value is used, and computes a value from a supplied base through GetValue.
 * Most members forward to a CyneNix entry point through swigCPtr and then rethrow any exception
 * the native call left pending, so a native error surfaces before a result is returned. Wrappers
 * come from createObject or cast. When a memory transaction is active, an owning wrapper is
 * registered with it and the caller receives a non-owning one. Dispose deletes the native object
 * only when this wrapper owns it.
 */
namespace Teigha.Arc {




/**
  Description:

  This class represents a parameter whose value is defined by an AecOperator and an operand relative to an instance's parameter
 */

public class AECInstanceBasedValue : AECImpObj {
  /// <summary>
  /// Pointer to the native object, typed for this class; the base class gets the upcast form in the
  /// constructor. Dispose resets it to the zero handle, and from then on getCPtr returns that zero
  /// handle.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The integer values cross to the native side unchanged: SetOperator(eDivision) sends 2, and
  /// GetOperator casts the returned integer back. An integer outside 0..3 still casts to Operator
  /// without error but matches no named member.
  /// </summary>
  public enum Operator {
    eAddition = 0,
    eSubstraction = 1,
    eDivision = 2,
    eMultiplication = 3
  }

  /// <summary>
  /// Asks the native side for this type's view of pObj and wraps the pointer it returns. With an
  /// active transaction, two wrappers share one pointer: the one built with ownership true goes to
  /// AddObject, and the one returned is built with ownership false. Disposing the result therefore
  /// never deletes the native object; with no transaction, the returned wrapper owns it.
  /// </summary>
  public new static AECInstanceBasedValue cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECInstanceBasedValue_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECInstanceBasedValue ret = null;

    if (mmTransaction != null)
    {
      mmTransaction.AddObject(((AECInstanceBasedValue)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInstanceBasedValue), cPtr, true))));
      ret = ((AECInstanceBasedValue)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInstanceBasedValue), cPtr, false)));
    }
    else
      ret = (AECInstanceBasedValue)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInstanceBasedValue), cPtr, true));

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the static class descriptor for this type. The wrapper is built with ownership false,
  /// so disposing it leaves the native descriptor in place.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECInstanceBasedValue_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared virtual new, so it hides the base isA: a call through a base-class reference does not
  /// reach this method. It reports the class of the native object behind swigCPtr, and the wrapper
  /// does not own it.
  /// </summary>
  public virtual new Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECInstanceBasedValue_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the native pointer of protocolClass, and the native side chooses the extension object.
  /// The result is wrapped with no fixed C# type and without ownership.
  /// </summary>
  public virtual new Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECInstanceBasedValue_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and applies the same ownership rule as cast. When a transaction is
  /// active, it gets the owning wrapper; otherwise the caller does.
  /// </summary>
  public static new AECInstanceBasedValue createObject() {
    Teigha.Core.MemoryTransaction mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    System.IntPtr cPtr = CyneNix.AECInstanceBasedValue_createObject();
    AECInstanceBasedValue ret = null;
    if (mmTransaction != null)
    {
      mmTransaction.AddObject(((AECInstanceBasedValue)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInstanceBasedValue), cPtr, true))));
      ret = ((AECInstanceBasedValue)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInstanceBasedValue), cPtr, false)));
    }
    else
      ret = (AECInstanceBasedValue)((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECInstanceBasedValue), cPtr, true));

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual new ushort GetAECType() {
    ushort ret = CyneNix.AECInstanceBasedValue_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECInstanceBasedValue_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from the filer on the native side. The returned integer is cast to
  /// OdResult with no check that it names a defined member.
  /// </summary>
  public virtual new Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECInstanceBasedValue_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual new void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECInstanceBasedValue_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBaseValue() {
    double ret = CyneNix.AECInstanceBasedValue_GetBaseValue(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBaseValue(double dBaseValue) {
    CyneNix.AECInstanceBasedValue_SetBaseValue(swigCPtr, dBaseValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOperand() {
    double ret = CyneNix.AECInstanceBasedValue_GetOperand(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOperand(double dOperand) {
    CyneNix.AECInstanceBasedValue_SetOperand(swigCPtr, dOperand);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Operator GetOperator() {
    Operator ret = (Operator)CyneNix.AECInstanceBasedValue_GetOperator(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOperator(Operator eOperator) {
    CyneNix.AECInstanceBasedValue_SetOperator(swigCPtr, (int)eOperator);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Getters and setters in this class keep no copy in the wrapper. Each one reads or writes the
  /// native object directly, so a value set through one wrapper is seen through any other wrapper
  /// of the same pointer.
  /// </summary>
  public bool UseBaseValue() {
    bool ret = CyneNix.AECInstanceBasedValue_UseBaseValue(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetUseBaseValue(bool bUseBaseValue) {
    CyneNix.AECInstanceBasedValue_SetUseBaseValue(swigCPtr, bUseBaseValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hands dBase to the native object and returns its result. No arithmetic happens in this
  /// wrapper, so the way dBase is combined with the stored operator, operand and base-value flag is
  /// decided behind this call.
  /// </summary>
  public double GetValue(double dBase) {
    double ret = CyneNix.AECInstanceBasedValue_GetValue(swigCPtr, dBase);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hidden from IntelliSense and used when an existing native pointer is wrapped. The upcast
  /// pointer goes to the base class and the original goes to swigCPtr, so each level calls native
  /// functions with the pointer type it expects. cMemoryOwn decides whether Dispose deletes the
  /// object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECInstanceBasedValue(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECInstanceBasedValue_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so a native call receives a null pointer instead of the
  /// wrapper causing a .NET null-reference failure.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECInstanceBasedValue obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the wrapper. The native object is deleted only when owned, and the
  /// ownership flag is cleared before the delete and the handle zeroed after it. A second Dispose
  /// finds a zero handle and skips deletion, while base.Dispose runs on every call, repeats
  /// included.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECInstanceBasedValue(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Works on a raw pointer with no wrapper instance and returns the class name the native side
  /// reports for that pointer.
  /// </summary>
  protected new static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECInstanceBasedValue_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private object locker = new object();

}

}
