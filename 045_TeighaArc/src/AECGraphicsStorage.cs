/*
 * Exposes a native AECGraphicsStorage object to .NET as a subclass of AECImpObj. It reads its
 * subdivision count, color, layer and linetype ids, line weight and linetype scale through CyneNix
 * calls on this wrapper's handle, and each call rethrows any pending native exception. cast,
 * createObject and the two object-id getters share one ownership rule: with an active
 * MemoryTransaction the transaction holds the owning wrapper and the caller gets a non-owning one.
 * Dispose deletes the native object at most once, only when owned, before AECImpObj disposes.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGraphicsStorage : AECImpObj {
  /// <summary>
  /// Handle to this class's own native object; the base keeps the upcast pointer, so native calls
  /// here pass this field.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The ownership flag is handed to the base, where swigCMemOwn later gates the delete in Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGraphicsStorage(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGraphicsStorage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGraphicsStorage obj) {
    // Null becomes a zero handle, so native functions receive a null pointer instead of failing
    // here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on this instance; the base Dispose runs whether or not a native object was released.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before delete_AECGraphicsStorage, so the native object cannot be
          // deleted a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECGraphicsStorage(swigCPtr);
        }
        // After this, the handle is zero and later Dispose calls do nothing at this level.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction, the transaction's wrapper owns the pointer and the returned one does not;
  /// without one, the caller owns it and disposing it deletes the native object.
  /// </summary>
  public static AECGraphicsStorage cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memTran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGraphicsStorage_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGraphicsStorage ret = null;
    if (memTran != null) {
      memTran.AddObject((AECGraphicsStorage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGraphicsStorage) , cPtr , true));
      ret = (AECGraphicsStorage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGraphicsStorage) , cPtr , false);
    } else {
      ret = (AECGraphicsStorage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGraphicsStorage) , cPtr , true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so a call through an AECImpObj reference reaches the AECImpObj version, not
  /// this one.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(Teigha.Core.OdRxClass) , CyneNix.AECGraphicsStorage_desc() , false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// virtual new hides the base isA: calls through a base-typed reference skip this method, while
  /// subclasses of this class can still override it.
  /// </summary>
  public virtual new Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(Teigha.Core.OdRxClass) , CyneNix.AECGraphicsStorage_isA(swigCPtr) , false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hidden the same way as isA; the returned wrapper is built with ownership false.
  /// </summary>
  public virtual new Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGraphicsStorage_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast for the newly created native object.
  /// </summary>
  public static AECGraphicsStorage createObject() {
    Teigha.Core.MemoryTransaction memTran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGraphicsStorage_createObject();
    AECGraphicsStorage ret = null;
    if (memTran != null) {
      memTran.AddObject((AECGraphicsStorage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGraphicsStorage) , cPtr , true));
      ret = (AECGraphicsStorage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGraphicsStorage) , cPtr , false);
    } else {
      ret = (AECGraphicsStorage)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGraphicsStorage) , cPtr , true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECGraphicsStorage_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGraphicsStorage_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base dxfInFields instead of overriding it; the native int is cast to OdResult
  /// unchecked, so values outside the enum pass through.
  /// </summary>
  public virtual new Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGraphicsStorage_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Also hidden with new, so base-typed calls write fields through AECImpObj's own dxfOutFields.
  /// </summary>
  public virtual new void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGraphicsStorage_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public int GetSubdivision() {
    int ret = CyneNix.AECGraphicsStorage_GetSubdivision(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdCmColor GetColor() {
    // The color wrapper is created with ownership false and is never registered with a
    // transaction, so disposing it leaves the native color alone.
    Teigha.TD.OdCmColor ret = new Teigha.TD.OdCmColor(CyneNix.AECGraphicsStorage_GetColor(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds new OdDbObjectId wrappers; with a transaction, the transaction's copy owns
  /// the native id and the returned copy does not.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetLayer() {
    Teigha.Core.MemoryTransaction memTran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGraphicsStorage_GetLayer(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (memTran != null) {
      memTran.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as GetLayer for the linetype id.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetLinetype() {
    Teigha.Core.MemoryTransaction memTran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGraphicsStorage_GetLinetype(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (memTran != null) {
      memTran.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native int is cast to LineWeight without validation, so an unnamed value comes back as a
  /// raw enum number.
  /// </summary>
  public Teigha.Core.LineWeight GetLineWeight() {
    int ret = CyneNix.AECGraphicsStorage_GetLineWeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.LineWeight)ret;
  }

  public double GetLtScale() {
    double ret = CyneNix.AECGraphicsStorage_GetLtScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, working on a raw pointer, so it can name the native class before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGraphicsStorage_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
