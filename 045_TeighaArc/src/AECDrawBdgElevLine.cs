/*
 * Exposes a native AECDrawBdgElevLine, a kind of AECDrawClipVol, to managed code through a pointer
 * wrapper. Static createObject and cast obtain native instances. When a MemoryTransaction is
 * active, they register an owning wrapper with it and hand the caller a non-owning one. Instance
 * methods isA, queryX and DispPropsDraw pass swigCPtr to CyneNix and rethrow any pending native
 * exception. Dispose, called directly or from the finalizer, deletes the native object only while
 * this wrapper still owns it.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawBdgElevLine : AECDrawClipVol {
  /// <summary>
  /// The pointer kept here is the underived one. The constructor sends
  /// AECDrawBdgElevLine_SWIGUpcast of it to AECDrawClipVol.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawBdgElevLine(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawBdgElevLine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawBdgElevLine obj) {
    // Null input maps to a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// This lock object is private to each instance, so it serializes only concurrent Dispose calls
  /// on the same wrapper.
  /// </summary>
  private object locker = new object();
  ~AECDrawBdgElevLine() {
    Dispose();
  }
    /// <summary>
    /// Releases all resources used by this AECDrawBdgElevLine.
    /// </summary>
    public override void Dispose() {    
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Ownership and the pointer are re-read inside the lock, and the flag is cleared first,
          // so the native delete runs at most once per wrapper.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawBdgElevLine(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is reset whether or not the wrapper owned the object, so a second Dispose only
      // reaches the base.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    // The base Dispose runs last, so the base class's upcast handle is released after this class's
    // own pointer.
    base.Dispose();
  }

  public static AECDrawBdgElevLine cast(OdRxObject pObj) {
    MemoryTransaction mt1 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawBdgElevLine_cast(OdRxObject.getCPtr(pObj));
    AECDrawBdgElevLine ret = null;
    if (mt1 != null)
    {
        // The transaction stores the owning wrapper, so the object lives until the transaction
        // ends. The returned wrapper shares cPtr but will not delete it.
        mt1.AddObject(ret = (AECDrawBdgElevLine)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawBdgElevLine)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
        ret = (AECDrawBdgElevLine)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Errors raised inside the native call are held as pending and thrown here as managed
    // exceptions.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The descriptor is wrapped with ownership false, because the class object is not freed
    // through this wrapper.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawBdgElevLine_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawBdgElevLine_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result of queryX is non-owning. The protocolClass pointer is taken through
    // OdRxClass.getCPtr, so null becomes a zero pointer.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawBdgElevLine_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawBdgElevLine createObject() {
    MemoryTransaction mt1 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawBdgElevLine_createObject();
    AECDrawBdgElevLine ret = null;
        if (mt1 != null)
        {
          mt1.AddObject(ret = (AECDrawBdgElevLine)Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECDrawBdgElevLine)Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
        {
          ret = (AECDrawBdgElevLine)Helpers.odrxCreateObjectInternal(cPtr, true);
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    // This forwards the draw request with the representation and properties ids to the native
    // object, then checks for a pending exception.
    CyneNix.AECDrawBdgElevLine_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

} // Namespace Arc
