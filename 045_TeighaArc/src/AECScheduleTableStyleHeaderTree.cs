/*
 * Wraps a native schedule table style header tree behind a managed handle. Each method passes
 * swigCPtr to a CyneNix entry point, rethrows any pending native exception, and converts the
 * result. Objects come from createObject or cast, and GetRoot returns the root node wrapper; all
 * three apply the same ownership rule, keyed on the current MemoryTransaction. Dispose deletes the
 * native object only when this wrapper owns it.
 */
namespace Teigha.Arc {
using Teigha.TD;
using Teigha.Core;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base class receives the upcast pointer, while swigCPtr keeps the original pointer that this
/// class's CyneNix calls expect.
/// </summary>
public class AECScheduleTableStyleHeaderTree : AECImpObj {
  /// <summary>
  /// Set to a zero handle once disposed. HandleRef keeps this wrapper reachable until each native
  /// call returns.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECScheduleTableStyleHeaderTree(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECScheduleTableStyleHeaderTree_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, so native code receives a null pointer instead of the
  /// caller hitting a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECScheduleTableStyleHeaderTree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so that concurrent Dispose calls cannot both reach the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before deleting, so no later path can delete the same native
          // object again.
          swigCMemOwn = false;
          CyneNix.delete_AECScheduleTableStyleHeaderTree(swigCPtr);
        }
        // The handle is reset even when the object was not owned, so any call after Dispose passes
        // a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so the base can release the upcast handle
      // it holds.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A null pObj is passed as a zero pointer; the native side decides whether the object converts
  /// to this type.
  /// </summary>
  public static AECScheduleTableStyleHeaderTree cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECScheduleTableStyleHeaderTree ret = null;
    IntPtr tmp_ret = CyneNix.AECScheduleTableStyleHeaderTree_cast(OdRxObject.getCPtr(pObj));
    // Inside a transaction, the owning wrapper goes to the transaction and the caller gets a
    // non-owning wrapper over the same pointer. Disposing the returned object therefore never
    // deletes the native one.
    if (mt != null)
    {
        mt.AddObject((AECScheduleTableStyleHeaderTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTree), tmp_ret, true));
        ret = (AECScheduleTableStyleHeaderTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTree), tmp_ret, false);
    }
    else
        ret = (AECScheduleTableStyleHeaderTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTree), tmp_ret, true);
    // The check runs after wrapping, so in the transaction branch the owning wrapper is already
    // registered when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor is wrapped as non-owning, so disposing it leaves the native class description
  /// alone.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECScheduleTableStyleHeaderTree_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECScheduleTableStyleHeaderTree_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The helper picks the wrapper type from the returned pointer alone, and the result does not own
  /// it.
  /// </summary>
  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECScheduleTableStyleHeaderTree_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast: owning outside a transaction, non-owning inside one.
  /// </summary>
  public static AECScheduleTableStyleHeaderTree createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECScheduleTableStyleHeaderTree ret = null;
    IntPtr tmp_ret = CyneNix.AECScheduleTableStyleHeaderTree_createObject();
    if (mt != null)
    {
        mt.AddObject((AECScheduleTableStyleHeaderTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTree), tmp_ret, true));
        ret = (AECScheduleTableStyleHeaderTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTree), tmp_ret, false);
    }
    else
        ret = (AECScheduleTableStyleHeaderTree)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECScheduleTableStyleHeaderTree), tmp_ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECScheduleTableStyleHeaderTree_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECScheduleTableStyleHeaderTree_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer status is cast directly to OdResult without range checking.
  /// </summary>
  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECScheduleTableStyleHeaderTree_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECScheduleTableStyleHeaderTree_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The node wrapper is built by the untyped helper and then cast to the node type. Ownership
  /// follows the same transaction rule as createObject.
  /// </summary>
  public AECScheduleTableStyleHeaderTreeNode GetRoot() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECScheduleTableStyleHeaderTreeNode ret = null;
    IntPtr tmp_ret = CyneNix.AECScheduleTableStyleHeaderTree_GetRoot(swigCPtr);
    if (mt != null)
    {
        mt.AddObject((AECScheduleTableStyleHeaderTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp_ret, true));
        ret = (AECScheduleTableStyleHeaderTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp_ret, false);
    }
    else
        ret = (AECScheduleTableStyleHeaderTreeNode)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp_ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the native class name straight from a raw pointer, without needing a wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECScheduleTableStyleHeaderTree_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
