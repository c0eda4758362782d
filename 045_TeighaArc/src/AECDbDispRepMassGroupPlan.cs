using Teigha.Core;
using Teigha.TD;
using System;

namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassGroupPlan : AECDbDispRepMassGroup {
  /// <summary>
  /// Kept separately from the parent's pointer because the parent stores the upcast address, while
  /// Plan-specific calls need this one.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn is forwarded to the base, which exposes it as swigCMemOwn for Dispose to test.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassGroupPlan(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassGroupPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the stored handle itself, not a copy bound to a new owner; a null argument gives a
  /// zero handle.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassGroupPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // Only a nonzero handle can be deleted; with swigCMemOwn false the handle is just cleared
      // and the native object is left alive.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassGroupPlan(swigCPtr);
        }
        // Clears the pointer before base.Dispose, so this level never refers to a deleted object
        // again.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepMassGroupPlan cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMassGroupPlan_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepMassGroupPlan mgdRet = null;
    // The transaction keeps the wrapper built with true and the caller gets the one built with
    // false, so which wrapper deletes the object depends on the transaction.
    if(mt != null)
    {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan), ret, true) as AECDbDispRepMassGroupPlan);
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan), ret, false) as AECDbDispRepMassGroupPlan;
    }
    else
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan), ret, true) as AECDbDispRepMassGroupPlan;
    // Native errors are held until the call returns; this line turns them into a thrown exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return mgdRet;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepMassGroupPlan_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepMassGroupPlan_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The object is wrapped with false, so the caller's wrapper is not flagged to delete it.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassGroupPlan_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepMassGroupPlan createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMassGroupPlan_createObject();
    AECDbDispRepMassGroupPlan mgdRet = null;
    if(mt != null)
    {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan), ret, true) as AECDbDispRepMassGroupPlan);
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan), ret, false) as AECDbDispRepMassGroupPlan;
    }
    else
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan), ret, true) as AECDbDispRepMassGroupPlan;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return mgdRet;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassGroupPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepMassGroupPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMassGroupPlan_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassGroupPlan_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can be used before any managed object exists
  /// for that pointer.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassGroupPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
