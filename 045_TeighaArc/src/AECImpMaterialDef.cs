/*
 * Wraps a native material-definition record that derives from AECImpDictRecord, and every member
 * forwards to a CyneNix function using the pointer held in swigCPtr. Each call is followed by a
 * pending-exception check, so native errors come back as thrown .NET exceptions. The constructor
 * gives the base an upcast pointer while this class keeps the raw one, and Dispose releases this
 * level before the base. The cast and createObject methods add a wrapper to the current memory
 * transaction when one is active, and the filer methods pass DWG or DXF filers through as native
 * pointers.
 */
namespace Teigha.Arc {

using System;

/**
  <group AecImports_Object_Wrappers>
*/
public class AECImpMaterialDef : AECImpDictRecord {
  /// <summary>
  /// Native pointer for this class's own calls. The base holds the upcast form separately. A zero
  /// handle marks the wrapper as released.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Guards only the native delete in Dispose, so that concurrent disposals of one wrapper cannot
  /// free the object twice.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base constructor receives the pointer converted by AECImpMaterialDef_SWIGUpcast together
  /// with the same ownership flag, and this class stores the original cPtr.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMaterialDef(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMaterialDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passing null yields a zero-handle HandleRef, so native calls receive a null pointer and no
  /// .NET exception is raised.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECImpMaterialDef obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, which suppresses finalization after an explicit call.
  /// </summary>
  ~AECImpMaterialDef() {
    Dispose();
  }

  /**
    <exclude/>
  */
  public override void Dispose() {
    // Only an owning wrapper with a live handle deletes the native object. Otherwise the handle is
    // simply cleared.
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // This second test under the lock catches a release by another thread after the unlocked
          // test. The flag is cleared before the delete, so the delete cannot happen twice.
          if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMaterialDef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes any later Dispose, including one from the finalizer, skip the
      // native part.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /**
    <exclude/>
  */
  public static Teigha.Arc.AECImpMaterialDef cast(Teigha.Core.OdRxObject pObj) {
    // When a transaction is active, the wrapper added to it is created with true and the returned
    // one with false. With no transaction, the single returned wrapper is created with true.
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECImpMaterialDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Arc.AECImpMaterialDef ret = null;
    if(mtr != null) {
      mtr.AddObject((Teigha.Arc.AECImpMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (Teigha.Arc.AECImpMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (Teigha.Arc.AECImpMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The check follows the wrapping and registration, so wrappers may already be registered by
    // the time the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is created with false and never registered with a transaction.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMaterialDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMaterialDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMaterialDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public static new Teigha.Arc.AECImpMaterialDef createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The pointer comes from a fresh native object, and the transaction handling matches cast.
    global::System.IntPtr cPtr = CyneNix.AECImpMaterialDef_createObject();
    Teigha.Arc.AECImpMaterialDef ret = null;
    if(mtr != null) {
      mtr.AddObject((Teigha.Arc.AECImpMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (Teigha.Arc.AECImpMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (Teigha.Arc.AECImpMaterialDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMaterialDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public void referenceModule() {
    CyneNix.AECImpMaterialDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdResult dwgInFieldsEx(Teigha.Arc.AECDbDwgFiler pFiler) {
    // The filer travels as its native pointer. The native result code is cast to OdResult and
    // returned unless an exception is pending.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMaterialDef_dwgInFieldsEx(swigCPtr, Teigha.Arc.AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override void dwgOutFieldsEx(Teigha.Arc.AECDbDwgFiler pFiler) {
    CyneNix.AECImpMaterialDef_dwgOutFieldsEx(swigCPtr, Teigha.Arc.AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMaterialDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMaterialDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
