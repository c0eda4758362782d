/*
 * Wraps a native anchor object that ties a railing to other objects, exposing it to .NET through
 * calls into CyneNix. Each managed call passes the stored native handle across, then checks
 * CyneNix.SWIGPendingException and rethrows any error the native side left pending. Factory-style
 * calls (cast, createObject, AttachAnchor, GetReferenceAt) check whether a MemoryTransaction is
 * current, and that decides which managed wrapper owns the native memory. Dispose releases the
 * native object once, and only if this wrapper owns it. The reference list is exposed as a count
 * plus indexed get and set, and the anchor also carries a height-calculation mode and a transform.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {
public class AECDbAnchorRailingToObjects : AECDbAnchorRailing {
  /// <summary>
  /// Pointer to the native object as this derived type. The base class receives the upcast pointer
  /// instead, so the two may differ. Set to a zero handle after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Converts cPtr to its base-class view before handing it to the base constructor, but keeps the
  /// original pointer here. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbAnchorRailingToObjects(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorRailingToObjects_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper, so callers can pass null through to native code
  /// without a check.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorRailingToObjects obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so that two threads disposing at once cannot both reach the native
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
      lock (this) {
        if(swigCPtr.Handle != IntPtr.Zero ) {
          if (swigCMemOwn) {
            // The ownership flag is cleared before the delete. A repeated Dispose therefore skips
            // the delete even if the handle were still set.
            swigCMemOwn = false;
            CyneNix.delete_AECDbAnchorRailingToObjects(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the memory, so a second Dispose
          // skips this block entirely.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Always called, so the base releases its own upcast handle too.
        base.Dispose(disposing);
      }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this type; a null pObj is passed as a zero handle.
  /// </summary>
  public static AECDbAnchorRailingToObjects cast(OdRxObject pObj) {
    MemoryTransaction _mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorRailingToObjects_cast(OdRxObject.getCPtr(pObj));
    AECDbAnchorRailingToObjects ret = null;
    // With a transaction open, one owning wrapper is registered with the transaction and the
    // caller gets a second, non-owning wrapper over the same pointer. The transaction then
    // controls the native lifetime. Without a transaction, the caller's wrapper owns it.
    if (_mmTransaction != null) {
      _mmTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToObjects), ptr, true) as AECDbAnchorRailingToObjects);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToObjects), ptr, false) as AECDbAnchorRailingToObjects;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToObjects), ptr, true) as AECDbAnchorRailingToObjects;
    }
    // The pending-error check runs after the wrappers are built. If it throws, any wrapper already
    // handed to the transaction stays registered there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped as non-owning, so disposing it does not delete the native
  /// descriptor.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbAnchorRailingToObjects_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbAnchorRailingToObjects_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike isA, this uses odrxCreateObjectInternal without a target type. The wrapper type is
    // therefore chosen from the returned object, and it is non-owning.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorRailingToObjects_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast: the transaction gets the owning wrapper when one is current.
  /// </summary>
  public static AECDbAnchorRailingToObjects createObject() {
    MemoryTransaction _mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorRailingToObjects_createObject();
    AECDbAnchorRailingToObjects ret = null;
    if (_mmTransaction != null) {
      _mmTransaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToObjects), ptr, true) as AECDbAnchorRailingToObjects);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToObjects), ptr, false) as AECDbAnchorRailingToObjects;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorRailingToObjects), ptr, true) as AECDbAnchorRailingToObjects;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorRailingToObjects_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorRailingToObjects_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result arrives as an int and is cast to OdResult unchecked, so an unknown code
  /// becomes an unnamed enum value.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbAnchorRailingToObjects_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorRailingToObjects_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static: takes the railing's id rather than an anchor instance. The returned id follows the
  /// same transaction ownership rule as createObject.
  /// </summary>
  public static OdDbObjectId AttachAnchor(OdDbObjectId idRailing) {
    MemoryTransaction _mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorRailingToObjects_AttachAnchor(OdDbObjectId.getCPtr(idRailing));
    OdDbObjectId ret = null;
    if (_mmTransaction != null) {
      _mmTransaction.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetReferenceCount, SetReferenceCount, GetReferenceAt and SetReferenceAt work on the same
  /// native list, addressed by a uint index.
  /// </summary>
  public uint GetReferenceCount() {
    uint ret = CyneNix.AECDbAnchorRailingToObjects_GetReferenceCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReferenceCount(uint iCount) {
    CyneNix.AECDbAnchorRailingToObjects_SetReferenceCount(swigCPtr, iCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call builds a new OdDbObjectId wrapper, so two calls with the same index give two
  /// distinct managed objects.
  /// </summary>
  public OdDbObjectId GetReferenceAt(uint iIndex) {
    MemoryTransaction _mmTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbAnchorRailingToObjects_GetReferenceAt(swigCPtr, iIndex);
    OdDbObjectId ret = null;
    if (_mmTransaction != null) {
      _mmTransaction.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReferenceAt(uint iIndex, OdDbObjectId idReference) {
    CyneNix.AECDbAnchorRailingToObjects_SetReferenceAt(swigCPtr, iIndex, OdDbObjectId.getCPtr(idReference));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public RailingCalculateHeight GetCalculationType() {
    RailingCalculateHeight ret = (RailingCalculateHeight)CyneNix.AECDbAnchorRailingToObjects_GetCalculationType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum crosses to native code as its int value.
  /// </summary>
  public void SetCalculationType(RailingCalculateHeight eType) {
    CyneNix.AECDbAnchorRailingToObjects_SetCalculationType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdGeMatrix3d GetTransform() {
    // Wrapped with ownership false: the managed matrix does not delete the native memory it points
    // to.
    OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbAnchorRailingToObjects_GetTransform(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTransform(OdGeMatrix3d mTransform) {
    CyneNix.AECDbAnchorRailingToObjects_SetTransform(swigCPtr, OdGeMatrix3d.getCPtr(mTransform));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The bool is passed straight through; the int result is cast to OdResult as in dxfInFields.
  /// </summary>
  public override OdResult Reposition(bool bUpdateAnchor) {
    int ret = CyneNix.AECDbAnchorRailingToObjects_Reposition(swigCPtr, bUpdateAnchor);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Hides the base version with new, not override, so which lookup runs depends on the static type
  /// used to call it.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbAnchorRailingToObjects_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Instance wrapper that forwards to drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }

}

}
