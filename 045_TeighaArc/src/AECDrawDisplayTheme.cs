/*
 * Wraps a native display theme draw cache with the same cast, createObject, desc, isA, queryX and
 * DispPropsDraw forwarding as AECDrawDimensionGroup, rethrowing any error left pending by a native
 * call. Unlike that class, it deletes its own native object in Dispose when it owns it. Its
 * finalizer runs the same path if Dispose was never called. The locker field guards the native
 * delete.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDrawDisplayTheme : AECDrawCache {
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDrawDisplayTheme(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawDisplayTheme_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawDisplayTheme obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose has not already called GC.SuppressFinalize, so a wrapper dropped
  /// without disposal still releases its native object.
  /// </summary>
  ~AECDrawDisplayTheme() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means disposal already happened, so a repeat call goes straight to
    // base.Dispose.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        // Ownership is checked again inside the lock because another thread may have deleted the
        // object between the first check and taking the lock. Clearing swigCMemOwn before
        // delete_AECDrawDisplayTheme stops a second call from deleting it twice.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawDisplayTheme(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is cleared whether or not the object was owned, so later calls pass a null
      // pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Keeps the finalizer from running Dispose again after an explicit call.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawDisplayTheme cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawDisplayTheme_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawDisplayTheme ret = null;
    if (memoryTransaction != null) {
      // The transaction's wrapper is made with true and the returned one with false; without a
      // transaction, the single wrapper uses true.
      memoryTransaction.AddObject(((AECDrawDisplayTheme)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true))));
      ret = (AECDrawDisplayTheme)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = (AECDrawDisplayTheme)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawDisplayTheme_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawDisplayTheme_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Returned as a plain OdRxObject, with no cast to protocolClass.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawDisplayTheme_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawDisplayTheme createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawDisplayTheme_createObject();
    AECDrawDisplayTheme ret = null;
    // Follows the same transaction-dependent wrapping as cast.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDrawDisplayTheme)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true))));
      ret = (AECDrawDisplayTheme)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = (AECDrawDisplayTheme)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    CyneNix.AECDrawDisplayTheme_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Per-instance lock that makes the ownership check and native delete in Dispose one step across
  /// threads.
  /// </summary>
  readonly private object      locker = new object();
  private HandleRef      swigCPtr;
}

}
