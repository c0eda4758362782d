/*
 * Wraps a native multi-view block definition record, derived from AECImpDictRecord, by forwarding
 * each member to a CyneNix function with the pointer in swigCPtr and then rethrowing any pending
 * native exception. Construction splits the pointer, giving the base an upcast form and keeping
 * the raw form here, and Dispose frees this level before the base one. The cast and createObject
 * methods, and both display-representation getters, share one rule: with a memory transaction
 * active, one wrapper is registered there and a second is returned. The count and index getters
 * let callers walk the definitions one at a time, while GetDispRepDefinitions returns them wrapped
 * as an AECImpArray.
 */
namespace Teigha.Arc {

using System;

/**
  <group AecImports_Object_Wrappers>
*/
public class AECImpMvBlockDef : AECImpDictRecord {
  /// <summary>
  /// Raw native pointer used by this class's calls. It becomes a zero handle once Dispose has run.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that serializes the native delete in Dispose.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base is built from the pointer returned by AECImpMvBlockDef_SWIGUpcast with the same
  /// ownership flag, and this level keeps cPtr unchanged.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMvBlockDef(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMvBlockDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECImpMvBlockDef obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer routes through Dispose, which suppresses finalization once it has run.
  /// </summary>
  ~AECImpMvBlockDef() {
    Dispose();
  }

  /**
    <exclude/>
  */
  public override void Dispose() {
    // The delete happens only when the handle is live and this wrapper owns the object.
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // The test is repeated under the lock because another thread may have disposed the
          // object in between. Clearing the flag first prevents a second delete.
          if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMvBlockDef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Clearing the handle makes repeated Dispose calls no-ops for this level.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /**
    <exclude/>
  */
  public static Teigha.Arc.AECImpMvBlockDef cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction active, the wrapper registered with it is created with true and the one
    // returned with false. Otherwise only the returned wrapper is created, with true.
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECImpMvBlockDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Arc.AECImpMvBlockDef ret = null;
    if(mtr != null) {
      mtr.AddObject((Teigha.Arc.AECImpMvBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (Teigha.Arc.AECImpMvBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (Teigha.Arc.AECImpMvBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Runs after the wrappers are built and registered, so a pending native error is thrown only
    // after that work.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped with false and never registered.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMvBlockDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMvBlockDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMvBlockDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public static new Teigha.Arc.AECImpMvBlockDef createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Wraps a freshly created native object by the same transaction-dependent steps as cast.
    global::System.IntPtr cPtr = CyneNix.AECImpMvBlockDef_createObject();
    Teigha.Arc.AECImpMvBlockDef ret = null;
    if(mtr != null) {
      mtr.AddObject((Teigha.Arc.AECImpMvBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (Teigha.Arc.AECImpMvBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (Teigha.Arc.AECImpMvBlockDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMvBlockDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public void referenceModule() {
    CyneNix.AECImpMvBlockDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdResult dwgInFieldsEx(Teigha.Arc.AECDbDwgFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMvBlockDef_dwgInFieldsEx(swigCPtr, Teigha.Arc.AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override void dwgOutFieldsEx(Teigha.Arc.AECDbDwgFiler pFiler) {
    CyneNix.AECImpMvBlockDef_dwgOutFieldsEx(swigCPtr, Teigha.Arc.AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMvBlockDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMvBlockDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public uint GetDispRepDefinitionCount() {
    // Value read from native code on every call. Nothing is cached here.
    uint ret = CyneNix.AECImpMvBlockDef_GetDispRepDefinitionCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public Teigha.Arc.AECMvBlockDispRepDef GetDispRepDefinitionByIndex(uint iIndex) {
    // The definition at iIndex is wrapped the same way as in cast: registered with the transaction
    // using true and returned using false when a transaction is active, and returned using true
    // otherwise. Index checking is left to the native function.
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECImpMvBlockDef_GetDispRepDefinitionByIndex(swigCPtr, iIndex);
    Teigha.Arc.AECMvBlockDispRepDef ret = null;
    if(mtr != null) {
      mtr.AddObject((Teigha.Arc.AECMvBlockDispRepDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (Teigha.Arc.AECMvBlockDispRepDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (Teigha.Arc.AECMvBlockDispRepDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public Teigha.Arc.AECImpArray GetDispRepDefinitions() {
    // Returns all definitions as one AECImpArray wrapper, with the same transaction handling as
    // the single-index getter above.
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECImpMvBlockDef_GetDispRepDefinitions(swigCPtr);
    Teigha.Arc.AECImpArray ret = null;
    if(mtr != null) {
      mtr.AddObject((Teigha.Arc.AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (Teigha.Arc.AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (Teigha.Arc.AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
