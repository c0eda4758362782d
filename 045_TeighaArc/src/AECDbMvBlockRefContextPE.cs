/*
 * Wraps a native AECDbMvBlockRefContextPE, an OdDbObjectContextPE subclass, so managed code can
 * call it through CyneNix. Besides the lifetime and type helpers, it exposes createContextData,
 * which passes an object and two context pointers to native code and wraps what comes back. Any
 * returned object is handed out under the same rule: it is owned by the current memory transaction
 * when there is one, and by the caller otherwise. A pending native exception is rethrown after
 * every call.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.TD;

public class AECDbMvBlockRefContextPE : OdDbObjectContextPE {
  /// <summary>
  /// Raw native pointer used by this class's own calls; the HandleRef keeps this wrapper reachable
  /// until a native call that uses it returns.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class stores the pointer converted to its own type, while this class stores cPtr
  /// unchanged for its own calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbMvBlockRefContextPE(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbMvBlockRefContextPE_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbMvBlockRefContextPE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDbMvBlockRefContextPE() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero ) {
      if (swigCMemOwn) {
        // The check is repeated under the lock so that two callers, such as the finalizer and an
        // explicit call, cannot both delete the native object.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbMvBlockRefContextPE(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Stops the finalizer from calling Dispose again once cleanup has run; the base class then
    // disposes its own part.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDbMvBlockRefContextPE cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbMvBlockRefContextPE_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbMvBlockRefContextPE obj = null;
    // With a transaction current, the owning wrapper is registered there and the caller receives a
    // non-owning one over the same pointer.
    if (mt != null) {
      mt.AddObject((AECDbMvBlockRefContextPE)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDbMvBlockRefContextPE)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECDbMvBlockRefContextPE)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with the owning flag false, so the caller does not own it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbMvBlockRefContextPE_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbMvBlockRefContextPE_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbMvBlockRefContextPE_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbMvBlockRefContextPE createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbMvBlockRefContextPE_createObject();
    AECDbMvBlockRefContextPE obj = null;
    if (mt != null) {
      mt.AddObject((AECDbMvBlockRefContextPE)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDbMvBlockRefContextPE)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECDbMvBlockRefContextPE)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public virtual Teigha.TD.OdDbObjectContextData createContextData(Teigha.TD.OdDbObject pObject, SWIGTYPE_p_OdDbObjectContext rContext, SWIGTYPE_p_OdDbObjectContext def) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbMvBlockRefContextPE_createContextData(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), SWIGTYPE_p_OdDbObjectContext.getCPtr(rContext), SWIGTYPE_p_OdDbObjectContext.getCPtr(def));
    Teigha.TD.OdDbObjectContextData obj = null;
    // The result is wrapped as in createObject: inside a transaction the transaction holds the
    // owning wrapper; otherwise the returned context data wrapper owns the native object and
    // deletes it on Dispose.
    if (mt != null) {
      mt.AddObject((Teigha.TD.OdDbObjectContextData)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (Teigha.TD.OdDbObjectContextData)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (Teigha.TD.OdDbObjectContextData)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
}
}
