/*
 * Wraps a native zone drawing object, built on the cached drawing base, so that .NET code can
 * create, cast, identify and draw it. Every member passes the stored pointer to a CyneNix function
 * and then rethrows any exception left pending by native code. Ownership of the native object is
 * fixed when a wrapper is made: createObject and cast give it to the current memory transaction if
 * there is one, or otherwise to the returned wrapper. Dispose deletes the object only while it is
 * owned.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDrawZone : AECDrawCache {
  /// <summary>
  /// Native pointer viewed as this type, separate from the upcast pointer held by the base; zeroed
  /// on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Serialises the delete between the finalizer and an explicit Dispose on the same instance.
  /// </summary>
  object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawZone(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawZone_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawZone obj) {
    // Null gives a zero handle, which native calls receive as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawZone() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Tested again under the lock because the outer test could be stale.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawZone(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Always zeroed once non-null, owned or not, so a second Dispose skips the delete.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawZone cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Two wrappers share one pointer when a transaction exists: the transaction's wrapper owns it
    // and the returned one does not.
    IntPtr cPtr = CyneNix.AECDrawZone_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawZone ret = null;
    if (tr != null) {
      tr.AddObject(ret = (AECDrawZone)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawZone)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDrawZone)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Runs after wrapping, so a thrown native error can leave an owning wrapper already registered
    // with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawZone_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The class wrapper is non-owning.
    global::Teigha.Core.OdRxClass ret = (global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawZone_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawZone_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawZone createObject() {
    global::Teigha.Core.MemoryTransaction tr = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same ownership choice as cast.
    IntPtr cPtr = CyneNix.AECDrawZone_createObject();
    AECDrawZone ret = null;
    if (tr != null) {
      tr.AddObject(ret = (AECDrawZone)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawZone)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDrawZone)global::Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    // The ids travel as native pointers; this wrapper only relays the call and the
    // pending-exception check.
    CyneNix.AECDrawZone_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
