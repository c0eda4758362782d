/*
 * Wraps a native mass-group object so that .NET code can reach it through static functions on
 * CyneNix, and each instance call passes the pointer held in swigCPtr. Every member forwards its
 * arguments to one such function and then checks the pending-exception flag, so a native failure
 * is thrown as a .NET exception in place of a normal return. The constructor keeps the raw pointer
 * for this class and gives AECImpBody an upcast pointer, and Dispose releases this level before
 * calling the base Dispose. The factory methods cast and createObject also register a wrapper with
 * the current memory transaction when one is active. The remaining members expose bodies,
 * materials, filer input and output, and the anchoring setting through the same forward-and-check
 * pattern.
 */
namespace Teigha.Arc {

using System;

/**
  <group AecImports_Object_Wrappers>
*/
public class AECImpMassGroup : AECImpBody {
  /// <summary>
  /// Pointer to the native object as this class sees it, as distinct from the upcast pointer held
  /// by the base class. Wrapping it in a HandleRef keeps this wrapper from being collected while a
  /// native call that uses it is still running. Dispose sets it to a zero handle, and later calls
  /// treat that as already released.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only by Dispose, so that two threads disposing the same wrapper cannot
  /// both reach the native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by AECImpMassGroup_SWIGUpcast, while this class
  /// keeps the unconverted cPtr for its own calls. The same ownership flag goes to the base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassGroup(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument gives a HandleRef with a zero handle, so native functions receive a null
  /// pointer and no NullReferenceException is thrown on the .NET side.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECImpMassGroup obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose path. Dispose then calls GC.SuppressFinalize, so an
  /// explicit Dispose keeps this from running a second time.
  /// </summary>
  ~AECImpMassGroup() {
    Dispose();
  }

  /**
    <exclude/>
  */
  public override void Dispose() {
    // The native object is deleted only when the handle is non-zero and this wrapper holds the
    // ownership flag. A non-owning wrapper only drops its handle.
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // The check is repeated under the lock because another thread may have released the
          // object between the unlocked test and taking the lock. The flag is cleared before the
          // delete call, so a repeated call cannot delete twice.
          if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassGroup(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not this wrapper owned the object, so any later Dispose
      // skips the native part.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    // The base Dispose runs last, after this level has let go of its pointer, so that the base
    // part can release the upcast pointer it holds.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /**
    <exclude/>
  */
  public static Teigha.Arc.AECImpMassGroup cast(Teigha.Core.OdRxObject pObj) {
    // With an active transaction, two wrappers are built over the same cast pointer: the one added
    // to the transaction is created with true and the one returned is created with false. Without
    // a transaction, only the returned wrapper is created, with true. The pending-exception check
    // runs only after these wrappers exist and are registered.
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECImpMassGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    Teigha.Arc.AECImpMassGroup ret = null;
    if(mtr != null) {
      mtr.AddObject((Teigha.Arc.AECImpMassGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (Teigha.Arc.AECImpMassGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (Teigha.Arc.AECImpMassGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Native errors are recorded rather than thrown across the boundary, so each wrapper checks
    // the flag after the call and rethrows the stored exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with false and is not registered with any transaction,
    // unlike the objects returned by cast and createObject.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassGroup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassGroup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public static new Teigha.Arc.AECImpMassGroup createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Uses the same transaction-dependent wrapping as cast, with the pointer coming from a newly
    // created native object.
    global::System.IntPtr cPtr = CyneNix.AECImpMassGroup_createObject();
    Teigha.Arc.AECImpMassGroup ret = null;
    if(mtr != null) {
      mtr.AddObject((Teigha.Arc.AECImpMassGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (Teigha.Arc.AECImpMassGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (Teigha.Arc.AECImpMassGroup)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public void referenceModule() {
    CyneNix.AECImpMassGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdResult dwgInFieldsEx(Teigha.Arc.AECDbDwgFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMassGroup_dwgInFieldsEx(swigCPtr, Teigha.Arc.AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override void dwgOutFieldsEx(Teigha.Arc.AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassGroup_dwgOutFieldsEx(swigCPtr, Teigha.Arc.AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECImpMassGroup_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassGroup_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public uint GetBodyCount() {
    uint ret = CyneNix.AECImpMassGroup_GetBodyCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public Teigha.TD.OdDbObjectId GetBodyByIndex(uint iIndex, SWIGTYPE_p_AECDefs__MassElemOperation eOperation) {
    // The returned object id is constructed with true. The caller supplies eOperation as an opaque
    // native pointer wrapper.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpMassGroup_GetBodyByIndex(swigCPtr, iIndex, SWIGTYPE_p_AECDefs__MassElemOperation.getCPtr(eOperation)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public void AddBody(Teigha.TD.OdDbObjectId idBody, SWIGTYPE_p_AECDefs__MassElemOperation eOperation) {
    CyneNix.AECImpMassGroup_AddBody(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBody), SWIGTYPE_p_AECDefs__MassElemOperation.getCPtr(eOperation));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public void RemoveBody(Teigha.TD.OdDbObjectId idBody) {
    CyneNix.AECImpMassGroup_RemoveBody(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idBody));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public Teigha.TD.OdDbObjectId GetMaterial() {
    // This overload with no arguments wraps the returned id with false, while GetMaterial(ushort)
    // below wraps its id with true.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpMassGroup_GetMaterial__SWIG_0(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public void SetMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECImpMassGroup_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public override void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
    // Hands native code a pointer to the caller's vector and returns nothing directly.
    CyneNix.AECImpMassGroup_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public override Teigha.TD.OdDbObjectId GetMaterial(ushort iMaterialId) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpMassGroup_GetMaterial__SWIG_1(swigCPtr, iMaterialId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public override void SubClose() {
    CyneNix.AECImpMassGroup_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public SWIGTYPE_p_FacetModeler__Body GetBody() {
    // Returns an opaque wrapper around the native body pointer, constructed with true.
    SWIGTYPE_p_FacetModeler__Body ret = new SWIGTYPE_p_FacetModeler__Body(CyneNix.AECImpMassGroup_GetBody(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
    <exclude/>
  */
  public void SupportsAnchoring(bool bSupports) {
    // Setter and getter share one name and map to the separate native functions __SWIG_0 and
    // __SWIG_1.
    CyneNix.AECImpMassGroup_SupportsAnchoring__SWIG_0(swigCPtr, bSupports);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /**
    <exclude/>
  */
  public bool SupportsAnchoring() {
    bool ret = CyneNix.AECImpMassGroup_SupportsAnchoring__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
