/*
 * Wraps a native door display representation object so managed code can create it, cast to it,
 * read its runtime class and read or write its DXF fields through CyneNix entry points. The
 * wrapper keeps its own HandleRef to the native pointer. The constructor hands an upcast pointer
 * to AECDbDispRepDoorPlan, so each level of the hierarchy holds a pointer of its own type. After
 * every native call, SWIGPendingException is checked and a recorded native error is thrown as a
 * managed exception. Ownership, fixed when the wrapper is built, decides whether Dispose deletes
 * the native object.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepDoorNominal : AECDbDispRepDoorPlan {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// The base gets the pointer converted by AECDbDispRepDoorNominal_SWIGUpcast, while this class
  /// stores cPtr unconverted. cMemoryOwn goes into the shared ownership flag that Dispose later
  /// reads.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepDoorNominal(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepDoorNominal_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a HandleRef around IntPtr.Zero, so passing null sends a zero pointer to
  /// native code instead of raising NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepDoorNominal obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Traced with ownership true: swigCMemOwn is cleared, delete_AECDbDispRepDoorNominal runs and
  /// the handle is zeroed. AECDbDispRepDoorPlan.Dispose then finds swigCMemOwn false and only
  /// zeroes its own handle, so the native object is deleted once.
  /// </summary>
  protected  override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before the delete keeps a repeated Dispose from deleting the same
          // object a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepDoorNominal(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so every base level still releases its own
      // handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Inside an active MemoryTransaction, an owning wrapper is registered with the transaction and
  /// the caller gets a second, non-owning wrapper over the same pointer. Disposing the returned
  /// object then leaves the native one alone. With no transaction, the caller receives the owning
  /// wrapper.
  /// </summary>
  public static AECDbDispRepDoorNominal cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mgdTransactionObj = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDoorNominal_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepDoorNominal ret = null;
    if(mgdTransactionObj != null)
    {
      mgdTransactionObj.AddObject((AECDbDispRepDoorNominal)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorNominal), cPtr, true));
      ret = (AECDbDispRepDoorNominal)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorNominal), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDoorNominal)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorNominal), cPtr, true);
    }
    // Checked after the wrappers are built, so a native error surfaces only once that work is
    // done.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wrapped with ownership false, so disposing the returned OdRxClass never deletes the native
  /// descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorNominal_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Queries the wrapped instance through swigCPtr rather than the static descriptor that desc
  /// returns.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepDoorNominal_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepDoorNominal_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
      
  /// <summary>
  /// Creates a fresh native instance and wraps it under the same transaction rule as cast.
  /// </summary>
  public static AECDbDispRepDoorNominal createObject() {
    MemoryTransaction mgdTransactionObj = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepDoorNominal_createObject();
    AECDbDispRepDoorNominal ret = null;
    if(mgdTransactionObj != null)
    {
      mgdTransactionObj.AddObject((AECDbDispRepDoorNominal)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorNominal), cPtr, true));
      ret = (AECDbDispRepDoorNominal)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorNominal), cPtr, false);
    }
    else
    {
      ret = (AECDbDispRepDoorNominal)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepDoorNominal), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepDoorNominal_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepDoorNominal_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast straight to OdResult, with no range check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepDoorNominal_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepDoorNominal_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer, so no wrapper instance is needed to ask for the native class
  /// name.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepDoorNominal_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType(). Because it is virtual, a derived wrapper can change
  /// the result.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
