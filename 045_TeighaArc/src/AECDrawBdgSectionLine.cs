/*
 * Lets managed code create, cast to and draw a native AECDrawBdgSectionLine object, whose base
 * wrapper is AECDrawClipVol. The class holds the type-specific native pointer, while the base
 * holds the upcast one. Every method calls a CyneNix function with swigCPtr and rethrows any
 * exception the native call left pending. Object lifetime follows swigCMemOwn: createObject and
 * cast give ownership to the active MemoryTransaction when there is one, and to the returned
 * wrapper otherwise.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawBdgSectionLine : AECDrawClipVol {
  /// <summary>
  /// This is the exact-type native pointer, kept apart from the upcast pointer held by
  /// AECDrawClipVol. It is zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawBdgSectionLine(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawBdgSectionLine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawBdgSectionLine obj) {
    // A null wrapper gives a zero handle, so passing null reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private object locker = new object();
  /// <summary>
  /// The finalizer delegates to Dispose, so an undisposed owning wrapper still frees its native
  /// object on collection.
  /// </summary>
  ~AECDrawBdgSectionLine() {
    Dispose();
  }
    /// <summary>
    /// Releases all resources used by this AECDrawBdgSectionLine.
    /// </summary>
    public override void Dispose() {    
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Re-testing both the handle and the ownership inside the lock keeps two concurrent
          // Dispose calls from deleting twice. The flag is cleared before the delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawBdgSectionLine(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The pointer is cleared even for non-owning wrappers, so later Dispose calls only reach
      // base.Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawBdgSectionLine cast(OdRxObject pObj) {
    MemoryTransaction mt1 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawBdgSectionLine_cast(OdRxObject.getCPtr(pObj));
    AECDrawBdgSectionLine ret = null;
    if (mt1 != null)
    {
        // Under a transaction, the owning wrapper goes to the transaction, which frees the native
        // object when it ends. The caller gets a non-owning wrapper over the same cPtr.
        mt1.AddObject(ret = (AECDrawBdgSectionLine)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawBdgSectionLine)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
        // Without a transaction, the returned wrapper owns the native object and deletes it in
        // Dispose.
        ret = (AECDrawBdgSectionLine)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Errors raised by the native cast are held pending and thrown here, so a failed cast surfaces
    // as an exception rather than a silent result.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Ownership false means disposing the returned descriptor leaves the native class object
    // intact.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawBdgSectionLine_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawBdgSectionLine_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The queried extension is wrapped without ownership, and a null protocolClass is passed as a
    // zero pointer.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawBdgSectionLine_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawBdgSectionLine createObject() {
    MemoryTransaction mt1 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawBdgSectionLine_createObject();
    AECDrawBdgSectionLine ret = null;
        if (mt1 != null)
        {
          mt1.AddObject(ret = (AECDrawBdgSectionLine)Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECDrawBdgSectionLine)Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
        {
          ret = (AECDrawBdgSectionLine)Helpers.odrxCreateObjectInternal(cPtr, true);
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    // This sends the draw context and the representation and properties ids to the native object,
    // then surfaces any pending native error.
    CyneNix.AECDrawBdgSectionLine_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

} // Namespace Arc
