/*
 * Wraps a native formula property definition and its nested Variable records, following the same
 * forward-then-rethrow pattern as the other definition wrappers. Operators are read and written as
 * one string. Variables are written all at once as a vector through SetVariables and read back one
 * at a time by index, with GetVariableCount giving the count. Variable is a separate disposable
 * wrapper with its own finalizer and ownership flag. Records made by its public constructor own a
 * new native record, while those returned by GetVariableByIndex do not.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECPropertyDefFormula : AECPropertyDef {
  /// <summary>
  /// Pointer to the native formula object; the base class keeps the upcast form of the same
  /// pointer.
  /// </summary>
  internal HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the base receives the pointer
  /// after the upcast call.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECPropertyDefFormula(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECPropertyDefFormula_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECPropertyDefFormula obj) {
    // A null wrapper becomes a zero handle, which native calls see as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock on the instance, the ownership flag is cleared before the native delete and the
  /// handle is zeroed after it, so repeated calls skip the delete and only reach base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECPropertyDefFormula(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
    }
  }

  public new static AECPropertyDefFormula cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECPropertyDefFormula_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECPropertyDefFormula ret = null;
    if (mt != null) {
        // With a transaction open, the transaction gets the owning wrapper and the caller gets a
        // non-owning one over the same pointer; without one, the returned wrapper owns the native
        // object.
        mt.AddObject(((AECPropertyDefFormula)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefFormula), ptr, true)));
        ret = ((AECPropertyDefFormula)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefFormula), ptr, false));
    } else {
        ret = ((AECPropertyDefFormula)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefFormula), ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Ownership false: the native class descriptor survives disposal of this wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefFormula_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefFormula_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Wrapped without ownership and without a target type.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECPropertyDefFormula_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECPropertyDefFormula createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // New native object; ownership follows the transaction rule used in cast.
    IntPtr ptr = CyneNix.AECPropertyDefFormula_createObject();
    AECPropertyDefFormula ret = null;
    if (mt != null) {
        mt.AddObject(((AECPropertyDefFormula)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefFormula), ptr, true)));
        ret = ((AECPropertyDefFormula)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefFormula), ptr, false));
    } else {
        ret = ((AECPropertyDefFormula)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefFormula), ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECPropertyDefFormula_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECPropertyDefFormula_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int status is cast to OdResult and returned rather than thrown, so a failed read shows
    // up only in the result.
    int ret = CyneNix.AECPropertyDefFormula_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECPropertyDefFormula_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetOperators() {
    string ret = CyneNix.AECPropertyDefFormula_GetOperators(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The whole operator string is replaced in one call.
  /// </summary>
  public void SetOperators(string strOperators) {
    CyneNix.AECPropertyDefFormula_SetOperators(swigCPtr, strOperators);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetVariableCount() {
    uint ret = CyneNix.AECPropertyDefFormula_GetVariableCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the whole vector by handle, so the native side receives the complete set of variables
  /// in a single call.
  /// </summary>
  public void SetVariables(StdVectorAECPropertyDefFormulaVariable vVariables) {
    CyneNix.AECPropertyDefFormula_SetVariables(swigCPtr, StdVectorAECPropertyDefFormulaVariable.getCPtr(vVariables));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECPropertyDefFormula.Variable GetVariableByIndex(uint iIndex) {
    // The wrapper is made with ownership false, so disposing or finalizing the returned Variable
    // never deletes the native record it points to.
    AECPropertyDefFormula.Variable ret = new AECPropertyDefFormula.Variable(CyneNix.AECPropertyDefFormula_GetVariableByIndex(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Static and hiding the base version; it works from a raw pointer instead of a wrapper.
    string ret = CyneNix.AECPropertyDefFormula_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Disposable wrapper for one formula variable; whether it frees the native record depends on how
  /// it was constructed.
  /// </summary>
  public class Variable : IDisposable {
    internal HandleRef swigCPtr;
    /// <summary>
    /// True only for wrappers that must delete their native record, such as those made by the
    /// parameterless constructor.
    /// </summary>
    protected bool swigCMemOwn;
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public Variable(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECPropertyDefFormula.Variable obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer still deletes an owned native record, because Dispose(false) takes the same
    /// path as Dispose(true).
    /// </summary>
    ~Variable() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      // The outer checks avoid locking when there is nothing to free. The inner re-check under
      // locker lets only one of two racing callers perform the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECPropertyDefFormula_Variable(swigCPtr);
          }
          }
          swigCMemOwn = false;
        }
        // Zeroing the handle makes any later Dispose, explicit or from the finalizer, a no-op.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Each get and set is a native call on the record; no value is cached on the .NET side.
    /// </summary>
    public uint m_iPosition {
      set {
        CyneNix.AECPropertyDefFormula_Variable_m_iPosition_set(swigCPtr, value);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        uint ret = CyneNix.AECPropertyDefFormula_Variable_m_iPosition_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public AECFormulaData m_pData {
      set {
        // Passes the handle of value to the native setter; the record's stored data is replaced
        // through the native call.
        CyneNix.AECPropertyDefFormula_Variable_m_pData_set(swigCPtr, AECFormulaData.getCPtr(value));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      } 
      get {
        // The returned AECFormulaData wrapper is built without ownership, so disposing it leaves
        // the data inside the record untouched.
        AECFormulaData ret = (AECFormulaData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECFormulaData), CyneNix.AECPropertyDefFormula_Variable_m_pData_get(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a new native record and owns it, so this wrapper deletes the record on Dispose or
    /// finalization.
    /// </summary>
    public Variable() : this(CyneNix.new_AECPropertyDefFormula_Variable(), true) {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

  }

}
}
