/*
 * Wraps a native AECDrawBdgSection, derived from AECDrawCache, for use from .NET. It keeps its own
 * type-specific pointer alongside the base class's upcast pointer. Factory methods decide
 * ownership: when a MemoryTransaction is current, the transaction's wrapper owns the native object
 * and the returned wrapper does not, and otherwise the returned wrapper owns it. Every native call
 * is followed by a pending-exception check, so failures surface as managed exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawBdgSection : AECDrawCache {
  /// <summary>
  /// swigCPtr holds the native pointer for this exact type. It is zeroed by Dispose, which later
  /// calls test for.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawBdgSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawBdgSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawBdgSection obj) {
    // This returns a zero handle for null, letting native calls receive a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private object locker = new object();
  /// <summary>
  /// If the wrapper was never disposed, the finalizer still runs the ownership-checked release.
  /// </summary>
  ~AECDrawBdgSection() {
    Dispose();
  }
    /// <summary>
    /// Releases all resources used by this AECDrawBdgSection.
    /// </summary>
    public override void Dispose() {    
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The second check inside the lock lets only one concurrent Dispose reach
          // delete_AECDrawBdgSection. Clearing swigCMemOwn first stops a re-entry from deleting
          // again.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawBdgSection(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // The finalizer is no longer needed once release has run, and base.Dispose then clears the
    // AECDrawCache side.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawBdgSection cast(OdRxObject pObj) {
    MemoryTransaction mt1 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawBdgSection_cast(OdRxObject.getCPtr(pObj));
    AECDrawBdgSection ret = null;
    if (mt1 != null)
    {
        // Inside a transaction, the owning wrapper is registered with it and a separate non-owning
        // wrapper over the same cPtr is returned. Disposing the returned wrapper therefore never
        // frees the object.
        mt1.AddObject(ret = (AECDrawBdgSection)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawBdgSection)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
        // Outside a transaction, the returned wrapper is responsible for deleting the native
        // object.
        ret = (AECDrawBdgSection)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Native failures are not thrown across the call boundary. They are stored, and this check
    // rethrows them.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawBdgSection_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // The class descriptor for this instance is returned as a non-owning wrapper.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawBdgSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawBdgSection_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawBdgSection createObject() {
    MemoryTransaction mt1 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawBdgSection_createObject();
    AECDrawBdgSection ret = null;
        if (mt1 != null)
        {
          mt1.AddObject(ret = (AECDrawBdgSection)Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECDrawBdgSection)Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
        {
          ret = (AECDrawBdgSection)Helpers.odrxCreateObjectInternal(cPtr, true);
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    // Drawing is delegated to the native object for the representation and properties ids, and a
    // null pGi becomes a zero pointer.
    CyneNix.AECDrawBdgSection_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

} // Namespace Arc
