/*
 * Wraps a native cell layout tool object in a managed class derived from AECImpLayoutTool. Each
 * method passes swigCPtr to a CyneNix entry point, then checks CyneNix.SWIGPendingException and
 * rethrows any exception recorded during the native call before returning. The factory-style
 * methods cast and createObject choose ownership by whether a MemoryTransaction is current.
 * Dispose releases the native object at most once and then chains to the base class's Dispose.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECImpCellLayoutTool : AECImpLayoutTool {
  /// <summary>
  /// Pointer to this type as the native side sees it. The base class gets the upcast pointer from
  /// the constructor, so the two handles may hold different addresses.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that serialises the release step in Dispose.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpCellLayoutTool(IntPtr cPtr, bool cMemoryOwn) : base( CyneNix.AECImpCellLayoutTool_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpCellLayoutTool obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // the managed side throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs the same Dispose, so an owning wrapper that was never disposed still
  /// releases its native object.
  /// </summary>
  ~AECImpCellLayoutTool() { Dispose(); }

  /// <summary>
  /// The outer checks skip the lock when there is nothing to release. The inner check repeats them
  /// because another thread may have released the object between the two checks. The flag is
  /// cleared before the delete so that a second call cannot delete again.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
            lock (locker) {
                if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECImpCellLayoutTool(swigCPtr);
                }
            }

            swigCMemOwn = false;
      }
      // The handle is zeroed even for a non-owning wrapper, so every later Dispose skips straight
      // past this block.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Explicit disposal stops the finalizer from repeating the work. base.Dispose then clears the
    // base class's own handle.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECImpCellLayoutTool cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCellLayoutTool_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpCellLayoutTool ret = null;
    // With a transaction, two wrappers share cPtr. The transaction holds the owning one, and the
    // caller gets a non-owning one, so disposing the returned wrapper never deletes the native
    // object. Without a transaction, the caller's wrapper owns it.
    if(mt != null)
    {
      mt.AddObject((AECImpCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Errors raised inside the native call become managed exceptions only at this check.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned OdRxClass
    // leaves the native descriptor alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCellLayoutTool_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCellLayoutTool_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // A null protocolClass reaches the native call as a zero handle. The result is a non-owning
    // OdRxObject.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpCellLayoutTool_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECImpCellLayoutTool createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpCellLayoutTool_createObject();
    AECImpCellLayoutTool retObj = null;
    if(mt != null)
    {
      mt.AddObject((AECImpCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      retObj = (AECImpCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      retObj = (AECImpCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpCellLayoutTool_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpCellLayoutTool_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without checking its range.
    int ret = CyneNix.AECImpCellLayoutTool_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpCellLayoutTool_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpCellLayoutTool_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpCellLayoutTool_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
}
}
