/*
 * Wraps a native window-assembly drawing object, derived from the grid assembly drawer, so that
 * .NET code can create, cast, identify and draw it. Each call forwards the stored native pointer
 * to a CyneNix function and then rethrows any exception the native side left pending. The wrapper
 * frees the native object on Dispose or finalization only while it owns it. createObject and cast
 * decide that ownership from the current memory transaction.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDrawWindowAssembly : AECDrawGridAssembly {
  /// <summary>
  /// Native pointer viewed as this type; the base class gets the upcast pointer from the
  /// constructor, and this one is zeroed on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Guards the delete so that a finalizer and an explicit Dispose free the native object at most
  /// once.
  /// </summary>
  object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawWindowAssembly(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawWindowAssembly_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawWindowAssembly obj) {
    // Null maps to a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawWindowAssembly() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock because the first test ran without it.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Cleared before deleting so that no second path can reach the delete for the same
            // pointer.
            swigCMemOwn = false;
            CyneNix.delete_AECDrawWindowAssembly(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroed even when the wrapper does not own the object, which makes a repeated Dispose do
      // nothing here.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawWindowAssembly cast(Teigha.Core.OdRxObject pObj) {
    // Inside a transaction, the owning wrapper goes to the transaction and a non-owning one is
    // returned; outside, the returned wrapper owns the object.
    global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawWindowAssembly_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawWindowAssembly ret = null;
    if (tr != null) {
      tr.AddObject(ret = (AECDrawWindowAssembly)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawWindowAssembly)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDrawWindowAssembly)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Checked only after wrapping, so an owning wrapper may already be in the transaction when
    // this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper does not own its native object.
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawWindowAssembly_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawWindowAssembly_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The returned object is wrapped without ownership.
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawWindowAssembly_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawWindowAssembly createObject() {
    // Same ownership split as cast, decided by whether a transaction is current at the time of the
    // call.
    global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawWindowAssembly_createObject();
    AECDrawWindowAssembly ret = null;
    if (tr != null) {
      tr.AddObject(ret = (AECDrawWindowAssembly)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawWindowAssembly)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDrawWindowAssembly)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    // The representation and property ids are passed as native id pointers, and drawing is done
    // entirely in native code through pGi.
    CyneNix.AECDrawWindowAssembly_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
