/*
 * Wraps a native door display representation that derives from AECDbDispRepDoorPlan, giving
 * managed code creation, casting, runtime class lookup and DXF field input and output. Each member
 * forwards to its own CyneNix entry point using the stored HandleRef. After each call, a pending
 * native exception is rethrown as a managed one. The wrapper is owning or non-owning depending on
 * how it was built, and Dispose deletes the native object only in the owning case.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepDoorPlan50 : AECDbDispRepDoorPlan {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// Passes the AECDbDispRepDoorPlan50_SWIGUpcast result to AECDbDispRepDoorPlan and keeps cPtr
  /// unchanged for this level's own calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDoorPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoorPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero-pointer HandleRef for null, so a null argument reaches native code as a zero
  /// pointer without any exception.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoorPlan50 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only when the handle is non-zero and the wrapper owns it. Example:
  /// an owning wrapper clears swigCMemOwn, calls delete_AECDbDispRepDoorPlan50 and zeroes its
  /// handle. AECDbDispRepDoorPlan.Dispose, seeing the flag false, then just zeroes its own handle.
  /// </summary>
  protected  override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership first makes a second Dispose a no-op for the delete.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDoorPlan50(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called whether or not this level held a pointer, so the rest of the chain always runs.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// If a MemoryTransaction is current, the transaction keeps the owning wrapper and the caller
  /// gets a non-owning duplicate over the same pointer. Otherwise the single returned wrapper owns
  /// the native object.
  /// </summary>
  public static AECDbDispRepDoorPlan50 cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mgdTransactionObj = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDoorPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDoorPlan50 ret = null;
    if(mgdTransactionObj != null)
    {
      mgdTransactionObj.AddObject((AECDbDispRepDoorPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan50), cPtr, true));
      ret = (AECDbDispRepDoorPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan50), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDoorPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan50), cPtr, true);
    }
    // Any error the native cast recorded is thrown only after the wrappers have been created.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership false means the native class descriptor outlives the returned wrapper.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorPlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses this instance's pointer to ask for its runtime class, unlike the static desc.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned wrapper does not own the native result.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoorPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
      
  /// <summary>
  /// Creates a new native instance and applies the same transaction ownership rule as cast.
  /// </summary>
  public static AECDbDispRepDoorPlan50 createObject() {
    MemoryTransaction mgdTransactionObj = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDoorPlan50_createObject();
    AECDbDispRepDoorPlan50 ret = null;
    if(mgdTransactionObj != null)
    {
      mgdTransactionObj.AddObject((AECDbDispRepDoorPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan50), cPtr, true));
      ret = (AECDbDispRepDoorPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan50), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDoorPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorPlan50), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepDoorPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepDoorPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native return code reaches OdResult through a direct cast, with no validation.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepDoorPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDoorPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from a bare pointer, so no wrapper instance is required.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepDoorPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Delegates to drawableType(). Being virtual, it can be replaced further down the hierarchy.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
