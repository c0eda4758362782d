/*
 * Wraps a native space-modifier record that holds a formula string, an indexed list of named
 * numeric parameters and a list of algorithm names. Every accessor forwards to CyneNix with the
 * stored handle and then rethrows any pending native exception. Lifetime handling matches the
 * other wrappers. The handle is released once under a per-instance lock, and only if owned. cast
 * and createObject hand ownership to an active MemoryTransaction and return a non-owning wrapper.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpSpaceModifier : AECImpDictRecord {
  /// <summary>
  /// Keeps the pointer of this exact type. The base constructor was given the upcast pointer for
  /// the dictionary-record level.
  /// </summary>
  private new HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpSpaceModifier(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpSpaceModifier_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpSpaceModifier obj) {
    // Null becomes a zero handle, letting callers pass a missing modifier to native code without a
    // null check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Acts as a safety net: an owned native record is freed by the finalizer when Dispose was never
  /// called.
  /// </summary>
  ~AECImpSpaceModifier() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The second test inside the lock means only the first thread to enter performs the
          // delete. Clearing swigCMemOwn before the call blocks re-entry.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpSpaceModifier(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The cleared handle makes repeat Dispose calls cheap no-ops at this level.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECImpSpaceModifier cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECImpSpaceModifier_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpSpaceModifier obj = null;
    if (mtr != null) {
      // The transaction keeps the owning wrapper, and the caller receives a second wrapper over
      // the same pointer that will not delete it.
      mtr.AddObject((AECImpSpaceModifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpSpaceModifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECImpSpaceModifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper does not own its native object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpSpaceModifier_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpSpaceModifier_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpSpaceModifier_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECImpSpaceModifier createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The new native record follows the same rule: the transaction owns it when one is active,
    // otherwise the returned wrapper does.
    IntPtr ret = CyneNix.AECImpSpaceModifier_createObject();
    AECImpSpaceModifier obj = null;
    if (mtr != null) {
      mtr.AddObject((AECImpSpaceModifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpSpaceModifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
      obj = (AECImpSpaceModifier)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpSpaceModifier_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpSpaceModifier_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The integer from native code is reinterpreted as OdResult without range checking.
    int ret = CyneNix.AECImpSpaceModifier_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpSpaceModifier_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpSpaceModifier_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpSpaceModifier_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetFormula() {
    string ret = CyneNix.AECImpSpaceModifier_GetFormula(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFormula(string strFormula) {
    CyneNix.AECImpSpaceModifier_SetFormula(swigCPtr, strFormula);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetParamCount() {
    uint ret = CyneNix.AECImpSpaceModifier_GetParamCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetParamCount(uint iCount) {
    // The count is passed through as is. The native side decides whether indices above the new
    // count remain readable.
    CyneNix.AECImpSpaceModifier_SetParamCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetParamByIndex(uint iIndex, ref string strParamName) {
    // The incoming name is copied into an unmanaged UTF-16 buffer, and its pointer is passed by
    // reference so the native call can substitute a different string pointer.
    IntPtr strParamName_MarshalInputOutput = Marshal.StringToCoTaskMemUni(strParamName);
  System.IntPtr ip_strParamName = strParamName_MarshalInputOutput;
    try {
    // Returns the parameter's value directly, while the name travels back through the ref
    // argument.
    double ret = CyneNix.AECImpSpaceModifier_GetParamByIndex(swigCPtr, iIndex, ref ip_strParamName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
    } finally {
      // The name is read back only when the native side replaced the pointer; otherwise
      // strParamName keeps the caller's value. This runs in finally, so it happens even when a
      // pending exception is thrown.
      if (ip_strParamName != strParamName_MarshalInputOutput) strParamName = Marshal.PtrToStringUni(ip_strParamName);
      // Frees only the buffer allocated above, whether or not the native call swapped the pointer.
      Marshal.FreeCoTaskMem(strParamName_MarshalInputOutput);
    }
  }

  public void SetParamByIndex(uint iIndex, string strParamName, double dValue) {
    // Name and value are written together for the given index in a single native call.
    CyneNix.AECImpSpaceModifier_SetParamByIndex(swigCPtr, iIndex, strParamName, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetAlgorithmCount() {
    uint ret = CyneNix.AECImpSpaceModifier_GetAlgorithmCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetAlgorithmByIndex(uint iIndex) {
    // The index is forwarded unchecked. Callers can bound it with GetAlgorithmCount.
    string ret = CyneNix.AECImpSpaceModifier_GetAlgorithmByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddAlgorithm(string strAlgorithm) {
    // Algorithms are identified by name string, and the same string form is used to remove them.
    CyneNix.AECImpSpaceModifier_AddAlgorithm(swigCPtr, strAlgorithm);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAlgorithm(string strAlgorithm) {
    CyneNix.AECImpSpaceModifier_RemoveAlgorithm(swigCPtr, strAlgorithm);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
