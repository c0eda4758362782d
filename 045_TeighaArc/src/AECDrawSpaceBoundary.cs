/*
 * Wraps a pointer to an AECDrawSpaceBoundary object held outside the managed heap and forwards
 * casting, class lookup, creation and display-properties drawing to CyneNix entry points through
 * the stored HandleRef. A per-wrapper ownership flag decides whether Dispose deletes the object.
 * When a MemoryTransaction is current, cast and createObject give an owning wrapper to the
 * transaction and return a non-owning one to the caller. Each forwarding call checks
 * SWIGPendingException afterwards and rethrows any pending error.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawSpaceBoundary : AECDrawCache {
  /// <summary>
  /// Zeroed in Dispose, so a later Dispose or the finalizer skips the delete.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Per-instance lock so that an explicit Dispose and the finalizer cannot both delete the object.
  /// </summary>
  private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawSpaceBoundary(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawSpaceBoundary_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawSpaceBoundary obj) {
    // A null wrapper maps to a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawSpaceBoundary() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Rechecked inside the lock because another thread may have deleted the object and
          // cleared the flag after the outer test.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawSpaceBoundary(swigCPtr);
        }
      }
      swigCMemOwn = false;
    }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public new static AECDrawSpaceBoundary cast(Teigha.Core.OdRxObject pObj) {Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawSpaceBoundary_cast(Teigha.Core.OdRxObject.getCPtr(pObj));AECDrawSpaceBoundary ret = null;
    if (mt != null) {
     // Two wrappers share one pointer, and only the one held by the transaction owns it.
     mt.AddObject((AECDrawSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));ret = (AECDrawSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
     // With no transaction, the caller's wrapper owns the object and deletes it on Dispose.
     ret = (AECDrawSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Not owned, so disposing the returned class descriptor never deletes it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawSpaceBoundary_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override Teigha.Core.OdRxClass isA() {Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawSpaceBoundary_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawSpaceBoundary_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static AECDrawSpaceBoundary createObject() {Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawSpaceBoundary_createObject();AECDrawSpaceBoundary ret = null;
    if (mt != null) {
     mt.AddObject((AECDrawSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));ret = (AECDrawSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
     ret = (AECDrawSpaceBoundary)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Forwards both object ids unchanged and throws any pending error afterwards.
  /// </summary>
  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawSpaceBoundary_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
