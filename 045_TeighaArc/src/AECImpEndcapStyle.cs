/*
 * Wraps a native endcap-style dictionary record so managed code can read and edit its return
 * offset, its list of 2D polylines and the component index paired with each one, and can read and
 * write the record through DWG and DXF filers. Apart from Dispose, each instance method passes the
 * held native pointer to a CyneNix function and then rethrows any exception that the native call
 * left pending in SWIGPendingException. Wrappers for returned native objects are built through
 * odrxCreateObjectInternal. Ownership of the native memory goes either to the caller or to the
 * current memory transaction.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpEndcapStyle : AECImpDictRecord {
  /// <summary>
  /// Native pointer for this class's view of the object. HandleRef keeps this wrapper reachable
  /// during each native call, so the finalizer cannot run while a call is in progress. Dispose
  /// resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so that the native delete in Dispose runs only once when Dispose is reached
  /// from several threads or from the finalizer.
  /// </summary>
  private object locker = new object();
  
  /// <summary>
  /// The base receives the pointer after AECImpEndcapStyle_SWIGUpcast, so it holds its own
  /// base-class view while this class keeps the original. cMemoryOwn decides whether Dispose
  /// deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpEndcapStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpEndcapStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of failing
  /// here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpEndcapStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Covers wrappers that were never disposed. The ownership check in Dispose stops it from
  /// deleting a second time.
  /// </summary>
  ~AECImpEndcapStyle() {
    Dispose();
  }

  public override void Dispose() {
    // The first check skips the lock for non-owning or already released wrappers. It is repeated
    // inside the lock because another thread may have finished the delete in between.
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      lock(locker) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // Ownership is cleared before the delete, so a re-entrant or later Dispose finds nothing
          // left to release.
          swigCMemOwn = false;
          CyneNix.delete_AECImpEndcapStyle(swigCPtr);
        }
      }
      swigCMemOwn = false;
    }
    // Reset even for non-owning wrappers, so any later call through this instance passes a zero
    // pointer.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
    // swigCMemOwn, which is inherited, is already false at this point when this class owned the
    // object.
    base.Dispose();
  }

  /// <summary>
  /// When a memory transaction is open, an owning wrapper is registered with it and a second,
  /// non-owning wrapper over the same pointer is returned, so disposing the result never deletes
  /// the native object. With no transaction open, the caller gets the owning wrapper.
  /// </summary>
  public static AECImpEndcapStyle cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpEndcapStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpEndcapStyle ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Checked only after the wrappers exist, so a failed cast can still have registered a wrapper
    // with the transaction before the exception reaches the caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing it leaves the native
  /// descriptor untouched.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpEndcapStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpEndcapStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result comes back as a non-owning OdRxObject wrapper.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpEndcapStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast: when a transaction is open, the lifetime of the new
  /// native object is tied to it.
  /// </summary>
  public static AECImpEndcapStyle createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpEndcapStyle_createObject();
    AECImpEndcapStyle ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpEndcapStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpEndcapStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status integer is cast straight to OdResult without a range check.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpEndcapStyle_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpEndcapStyle_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpEndcapStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpEndcapStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetReturnOffset() {
    double ret = CyneNix.AECImpEndcapStyle_GetReturnOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReturnOffset(double dReturnOffset) {
    CyneNix.AECImpEndcapStyle_SetReturnOffset(swigCPtr, dReturnOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetPolylineCount() {
    uint ret = CyneNix.AECImpEndcapStyle_GetPolylineCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is passed through unchecked. The returned polyline follows the same transaction
  /// ownership split as cast.
  /// </summary>
  public AECGePolyline2d GetPolylineByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpEndcapStyle_GetPolylineByIndex(swigCPtr, iIndex);
    AECGePolyline2d ret = null;
    if(mt != null)
    {
      mt.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The whole polyline collection comes back as one AECImpArray wrapper with the same ownership
  /// split.
  /// </summary>
  public AECImpArray GetPolylines() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpEndcapStyle_GetPolylines(swigCPtr);
    AECImpArray ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both index accessors pass their arguments through unchanged and return the native uint as it
  /// is.
  /// </summary>
  public uint GetComponentByIndex(uint iIndex) {
    uint ret = CyneNix.AECImpEndcapStyle_GetComponentByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint SetComponentByIndex(uint iIndex, uint iComponentIndex) {
    uint ret = CyneNix.AECImpEndcapStyle_SetComponentByIndex(swigCPtr, iIndex, iComponentIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Synchronize() {
    CyneNix.AECImpEndcapStyle_Synchronize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SubClose() {
    CyneNix.AECImpEndcapStyle_SubClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
