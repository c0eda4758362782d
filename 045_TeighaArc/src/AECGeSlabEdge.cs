/*
 * Wraps a native slab-edge object in a managed class derived from AECGeSegment2d, and each member
 * except getCPtr forwards to a static CyneNix function through the stored native pointer. After
 * the native call returns, each forwarding method checks CyneNix.SWIGPendingException and rethrows
 * any error the native side recorded. The factory methods cast and createObject, and
 * GetSlabEdgeStyle, choose who owns the returned native object by looking at the current memory
 * transaction. Index, style, angle, overhang, orientation and the new and update flags are all
 * stored natively. The wrapper holds only the pointer, which Dispose deletes at most once and only
 * when the wrapper owns it.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;

public class AECGeSlabEdge : AECGeSegment2d {
  /// <summary>
  /// Native pointer as this class sees it. The base class gets the pointer converted by
  /// AECGeSlabEdge_SWIGUpcast instead, so each level calls CyneNix with the address its own
  /// functions expect. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  
  private object locker = new object();
  
  /// <summary>
  /// When cMemoryOwn is true, this wrapper deletes the native object in Dispose. When it is false,
  /// the native object's lifetime is managed elsewhere and Dispose only drops the pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeSlabEdge(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeSlabEdge_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero-pointer handle, so passing null into a CyneNix call gives the
  /// native side a null pointer instead of throwing a managed NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeSlabEdge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance, so two threads cannot both pass the ownership test and
  /// delete the same native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete, so a later Dispose sees swigCMemOwn false and
          // will not delete again even if the handle were somehow still set.
          swigCMemOwn = false;
          CyneNix.delete_AECGeSlabEdge(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed even when nothing was deleted here, so it still releases its
      // own upcast handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic object to a slab edge natively. With a transaction open, two wrappers share
  /// one cPtr: an owning one handed to the transaction, which releases the object when the
  /// transaction ends, and a non-owning one returned to the caller. With no transaction open, the
  /// caller's wrapper owns the object and must be disposed.
  /// </summary>
  new public static AECGeSlabEdge cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction odrxMemoryTransaction__ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeSlabEdge_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeSlabEdge ret;
    if (odrxMemoryTransaction__ != null) {
      odrxMemoryTransaction__.AddObject((AECGeSlabEdge)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabEdge), cPtr, true));
      ret = (AECGeSlabEdge)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabEdge), cPtr, false);
    }
    else {
      ret = (AECGeSlabEdge)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabEdge), cPtr, true);
    }
    // The check runs after the wrappers are built. If the native call failed, any wrapper already
    // added to the transaction stays registered there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, because the native runtime keeps it alive.
  /// Disposing the returned object therefore never deletes it.
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeSlabEdge_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeSlabEdge_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The helper chooses the wrapper type from the native object itself rather than from a fixed
  /// typeof. The result does not own the object.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeSlabEdge_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native slab edge and uses the same transaction-dependent ownership as cast.
  /// </summary>
  new public static AECGeSlabEdge createObject() {
    Teigha.Core.MemoryTransaction odrxMemoryTransaction__ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeSlabEdge_createObject();
    AECGeSlabEdge ret;
    if (odrxMemoryTransaction__ != null) {
      odrxMemoryTransaction__.AddObject((AECGeSlabEdge)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabEdge), cPtr, true));
      ret = (AECGeSlabEdge)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabEdge), cPtr, false);
    }
    else {
      ret = (AECGeSlabEdge)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeSlabEdge), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeSlabEdge_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  new public void referenceModule() {
    CyneNix.AECGeSlabEdge_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as an int and is cast to OdResult without any range check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeSlabEdge_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeSlabEdge_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetIndex() {
    ushort ret = CyneNix.AECGeSlabEdge_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(ushort iIndex) {
    CyneNix.AECGeSlabEdge_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned id wrapper follows the transaction rule: inside a transaction the caller gets a
  /// non-owning copy, otherwise an owning one.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetSlabEdgeStyle() {
    Teigha.Core.MemoryTransaction odrxMemoryTransaction__ = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeSlabEdge_GetSlabEdgeStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret;
    if (odrxMemoryTransaction__ != null) {
      odrxMemoryTransaction__.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSlabEdgeStyle(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECGeSlabEdge_SetSlabEdgeStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetAngle() {
    double ret = CyneNix.AECGeSlabEdge_GetAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Angle and overhang go to the native object as given, with no validation or unit conversion in
  /// this wrapper.
  /// </summary>
  public void SetAngle(double dAngle) {
    CyneNix.AECGeSlabEdge_SetAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetOverhang() {
    double ret = CyneNix.AECGeSlabEdge_GetOverhang(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOverhang(double dOverhang) {
    CyneNix.AECGeSlabEdge_SetOverhang(swigCPtr, dOverhang);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The enum crosses the boundary as an int in both directions. A C# enum cast does not check that
  /// the value is a defined member.
  /// </summary>
  public SlabEdgeOrientation GetOrientation() {
    SlabEdgeOrientation ret = (SlabEdgeOrientation)CyneNix.AECGeSlabEdge_GetOrientation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOrientation(SlabEdgeOrientation eOrientation) {
    CyneNix.AECGeSlabEdge_SetOrientation(swigCPtr, (int)eOrientation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the native "new" flag that IsNew reads back. The wrapper keeps no copy of it.
  /// </summary>
  public void MarkNew(bool bNew) {
    CyneNix.AECGeSlabEdge_MarkNew(swigCPtr, bNew);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsNew() {
    bool ret = CyneNix.AECGeSlabEdge_IsNew(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Pairs with IsUpdateNeeded, and both read and write only native state.
  /// </summary>
  public void SetUpdateFlag(bool bUpdateNeeded) {
    CyneNix.AECGeSlabEdge_SetUpdateFlag(swigCPtr, bUpdateNeeded);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsUpdateNeeded() {
    bool ret = CyneNix.AECGeSlabEdge_IsUpdateNeeded(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null source reaches the native side as a zero pointer through getCPtr.
  /// </summary>
  public override void copyFrom(Teigha.Core.OdRxObject pSource) {
    CyneNix.AECGeSlabEdge_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, and takes a raw pointer rather than an instance. It hides the base version so the name
  /// is looked up through this class's native entry.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeSlabEdge_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
