/*
 * Wraps a native AECGeNestedGridInfillArch object, adding an infill style id and a panel thickness
 * to what its AECGeNestedGridInfillDef base offers. Construction and disposal follow one pattern:
 * this class keeps its own typed pointer, passes the upcast pointer to the base, and deletes the
 * native object at most once. isA, queryX, GetAECType and the DXF methods are overrides here, so a
 * call made through an AECGeNestedGridInfillDef reference dispatches to this class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNestedGridInfillArch : AECGeNestedGridInfillDef {
  /// <summary>
  /// Native pointer typed for this class, separate from the upcast pointer passed to the base
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();
  /// <summary>
  /// cMemoryOwn is passed to the base and decides whether Dispose deletes the native object.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridInfillArch(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridInfillArch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridInfillArch obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock keeps concurrent Dispose calls from deleting the same native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete, so a second Dispose cannot delete again.
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridInfillArch(swigCPtr);
        }
        // The handle is zeroed even when not owned, so every later Dispose goes straight to the
        // base.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The caller gets an owning wrapper when no MemoryTransaction is active. Otherwise, an owning
  /// wrapper goes to the transaction and the returned one, over the same pointer, does not own it.
  /// </summary>
  public new static AECGeNestedGridInfillArch cast(Teigha.Core.OdRxObject pObj) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECGeNestedGridInfillArch_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); AECGeNestedGridInfillArch retObj = null; if (mt is null) retObj = (AECGeNestedGridInfillArch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillArch), ret, true); else { mt.AddObject((AECGeNestedGridInfillArch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillArch), ret, true)); retObj = (AECGeNestedGridInfillArch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillArch), ret, false); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return retObj; }
  public new static Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridInfillArch_desc(), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Being an override, this is reached even when the object is held through an
  /// AECGeNestedGridInfillDef reference.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridInfillArch_isA(swigCPtr), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridInfillArch_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  /// <summary>
  /// Creates a new native object using the same ownership split as cast.
  /// </summary>
  public new static AECGeNestedGridInfillArch createObject() { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECGeNestedGridInfillArch_createObject(); AECGeNestedGridInfillArch retObj = null; if (mt is null) retObj = (AECGeNestedGridInfillArch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillArch), ret, true); else { mt.AddObject((AECGeNestedGridInfillArch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillArch), ret, true)); retObj = (AECGeNestedGridInfillArch)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridInfillArch), ret, false); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return retObj; }
  public override ushort GetAECType() { ushort ret = CyneNix.AECGeNestedGridInfillArch_GetAECType(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void referenceModule() { CyneNix.AECGeNestedGridInfillArch_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// The native status comes back as an OdResult value; only a pending native exception is thrown.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) { Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECGeNestedGridInfillArch_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECGeNestedGridInfillArch_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Follows the transaction rule: the returned id is owning with no transaction, otherwise
  /// non-owning with an owning copy added to the transaction.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetInfillStyle() { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); IntPtr ret = CyneNix.AECGeNestedGridInfillArch_GetInfillStyle(swigCPtr); Teigha.TD.OdDbObjectId retObj = null; if (mt is null) retObj = new Teigha.TD.OdDbObjectId(ret, true); else { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); retObj = new Teigha.TD.OdDbObjectId(ret, false); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return retObj; }
  public void SetInfillStyle(Teigha.TD.OdDbObjectId id) { CyneNix.AECGeNestedGridInfillArch_SetInfillStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Thickness is passed to and from native code unchanged, with no range check here.
  /// </summary>
  public double GetPanelThickness() { double ret = CyneNix.AECGeNestedGridInfillArch_GetPanelThickness(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
  public void SetPanelThickness(double dPanelThickness) { CyneNix.AECGeNestedGridInfillArch_SetPanelThickness(swigCPtr, dPanelThickness); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }
  /// <summary>
  /// Static and given a raw pointer, so no wrapper instance is needed to call it.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECGeNestedGridInfillArch_getRealClassName(ptr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret; }
}
}
