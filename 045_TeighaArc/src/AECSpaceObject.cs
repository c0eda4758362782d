/*
 * Wraps a native AEC space object in a .NET class. Each method passes the stored native handle to
 * a matching CyneNix function and then rethrows any exception the native side left pending.
 * Instances come from the pointer constructor, from cast or from createObject; the last two decide
 * ownership by whether a MemoryTransaction is current. The swigCMemOwn flag decides whether
 * Dispose or the finalizer deletes the native object. The AECImpObj base holds the upcast form of
 * the same pointer.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class AECSpaceObject : AECImpObj {
  /// <summary>
  /// Raw native pointer used by this class's own calls. Dispose sets it to a zero handle, which
  /// turns later Dispose calls into no-ops.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  /// <summary>
  /// The base class gets the pointer after AECSpaceObject_SWIGUpcast converts it, together with the
  /// ownership flag. This class keeps the unconverted pointer for its own native calls.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSpaceObject(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSpaceObject_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null into a native call sends a null pointer
  /// instead of failing here.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSpaceObject obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECSpaceObject() {
    Dispose();
  }

  /// <summary>
  /// Ownership is checked a second time inside the lock and cleared before the delete call. A
  /// second Dispose, for example from the finalizer, therefore cannot delete the native object
  /// twice.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECSpaceObject(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is cleared whether or not this wrapper owned the object, so later calls through
      // it pass a zero handle.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // The finalizer has nothing left to do once this has run, so it is suppressed. The base then
    // disposes its own view of the object.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// With a current transaction, an owning wrapper is handed to the transaction and a second,
  /// non-owning wrapper over the same pointer is returned, so the transaction decides when the
  /// native object is released. Without a transaction, the returned wrapper owns it.
  /// </summary>
  public static new AECSpaceObject cast(OdRxObject pObj) {
    MemoryTransaction oldTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpCObj = CyneNix.AECSpaceObject_cast(OdRxObject.getCPtr(pObj));

    AECSpaceObject returnObject = null;
    if(oldTransaction != null) {
      oldTransaction.AddObject(returnObject = (AECSpaceObject)Helpers.odrxCreateObjectInternal(tmpCObj, true));
      returnObject = (AECSpaceObject)Helpers.odrxCreateObjectInternal(tmpCObj, false);
    } else {
      returnObject = (AECSpaceObject)Helpers.odrxCreateObjectInternal(tmpCObj, true);
    }
    // Native errors are checked only after the wrapper is built, so a pending exception replaces
    // the return value.
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObject;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it leaves the native
    // descriptor in place.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceObject_desc(), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceObject_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    // The result is a non-owning OdRxObject wrapper over whatever the native side returns for
    // protocolClass.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceObject_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction rule as cast, but the pointer comes from
  /// AECSpaceObject_createObject instead of from an existing object.
  /// </summary>
  public static new AECSpaceObject createObject() {
    MemoryTransaction oldTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpCObj = CyneNix.AECSpaceObject_createObject();

    AECSpaceObject returnObject = null;
    if(oldTransaction != null) {
      oldTransaction.AddObject(returnObject = (AECSpaceObject)Helpers.odrxCreateObjectInternal(tmpCObj, true));
      returnObject = (AECSpaceObject)Helpers.odrxCreateObjectInternal(tmpCObj, false);
    } else {
      returnObject = (AECSpaceObject)Helpers.odrxCreateObjectInternal(tmpCObj, true);
    }
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObject;
  }

  public virtual UInt16 GetAECType() {
    UInt16 ret = CyneNix.AECSpaceObject_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSpaceObject_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECSpaceObject_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native integer status is cast straight to OdResult.
    return (OdResult)ret;
  }

  public virtual void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECSpaceObject_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSpaceObject_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECSpaceObject_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetSpace() {
    // The returned id is constructed as owning the native value it wraps.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECSpaceObject_GetSpace(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
