/*
 * Wraps a native stair winder type record with the same handle, ownership and pending-exception
 * pattern as AECDbStairWinderStyle. It adds no properties of its own. It offers casting, class
 * descriptors, a factory, DXF field reading and writing, and a forward for the drawable type.
 * Results that create wrappers follow the current MemoryTransaction: an owning wrapper goes to an
 * open transaction and a non-owning one is returned.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

public class AECDbStairWinderType : AECDbDictRecord {
  /// <summary>
  /// Pointer to the native object as this type. Dispose zeroes it after any delete.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbStairWinderType(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbStairWinderType_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbStairWinderType obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native object is deleted only if this wrapper owns it and the handle is nonzero. Later
  /// calls only reach base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbStairWinderType(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction open, the owning wrapper is added to mt and a non-owning wrapper over the
  /// same pointer is returned. Otherwise the caller owns the result.
  /// </summary>
  public static AECDbStairWinderType cast(Core.OdRxObject pObj) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderType_cast(Core.OdRxObject.getCPtr(pObj));
    AECDbStairWinderType retClass = null;
    if (mt != null) {
      mt.AddObject((AECDbStairWinderType)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderType), ret, true));
      retClass = (AECDbStairWinderType)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderType), ret, false);
    }
    else {
      retClass = (AECDbStairWinderType)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderType), ret, true);
    }

    // Rethrows an exception queued by the native call, after the result has been wrapped.
    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public static Core.OdRxClass desc() {
    Core.OdRxClass ret = (Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbStairWinderType_desc(), false);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
  if (pendingException != null) throw pendingException;
  return ret;
  }

  public override Core.OdRxClass isA() {
    Core.OdRxClass ret = (Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbStairWinderType_isA(swigCPtr), false);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
  if (pendingException != null) throw pendingException;
  return ret;
  }

  public override Core.OdRxObject queryX(Core.OdRxClass protocolClass) {
    // Returns the protocol object untyped, and without ownership.
    Core.OdRxObject ret = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbStairWinderType_queryX(swigCPtr, Core.OdRxClass.getCPtr(protocolClass)), false);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
  if (pendingException != null) throw pendingException;
  return ret;
  }

  /// <summary>
  /// Hides the base factory so the result is typed as AECDbStairWinderType. Ownership follows the
  /// transaction rule used in cast.
  /// </summary>
  public static new AECDbStairWinderType createObject() {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderType_createObject();
    AECDbStairWinderType retClass = null;
    if (mt != null) {
      mt.AddObject((AECDbStairWinderType)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderType), ret, true));
      retClass = (AECDbStairWinderType)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderType), ret, false);
    }
    else {
      retClass = (AECDbStairWinderType)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderType), ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public override UInt16 GetAECType() {
    UInt16 ret = CyneNix.AECDbStairWinderType_GetAECType(swigCPtr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbStairWinderType_referenceModule(swigCPtr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
  }

  public override Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // A read failure comes back as the OdResult value; the method throws only for a queued native
    // exception.
    Core.OdResult ret = (Core.OdResult)CyneNix.AECDbStairWinderType_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbStairWinderType_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
  }

  /// <summary>
  /// Works on a raw pointer, so no wrapper is needed to query the native class name.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbStairWinderType_getRealClassName(ptr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType() and starts a new virtual chain that hides any base vb_drawableType.
  /// </summary>
  public new virtual Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}
}
