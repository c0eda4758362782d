/*
 * Gives managed code a handle on a native AECDrawAreaGroup drawing object, which sits under
 * AECDrawCache. Calls are forwarded through CyneNix using swigCPtr. After each call, a pending
 * native exception is rethrown as a managed one. Creation and casting consult the current
 * MemoryTransaction to decide which wrapper owns the native object, and Dispose frees it only
 * through the owning wrapper.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawAreaGroup : AECDrawCache {
  /// <summary>
  /// This is the type-specific native pointer. It becomes IntPtr.Zero after Dispose, which makes
  /// later Dispose calls do nothing beyond the base call.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawAreaGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawAreaGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawAreaGroup obj) {
    // A null argument yields a zero HandleRef, so callers can pass null through to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private object locker = new object();
  /// <summary>
  /// The finalizer reuses Dispose, so an undisposed owning wrapper still frees its native object
  /// once it is collected.
  /// </summary>
  ~AECDrawAreaGroup() {
    Dispose();
  }
    /// <summary>
    /// Releases all resources used by this AECDrawAreaGroup.
    /// </summary>
    public override void Dispose() {    
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // This double check under the lock keeps concurrent Dispose calls from deleting twice.
          // swigCMemOwn is cleared before delete_AECDrawAreaGroup runs.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawAreaGroup(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Finalization is suppressed because the native side has already been handled. The base then
    // releases its own upcast handle.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawAreaGroup cast(OdRxObject pObj) {
    MemoryTransaction mt1 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawAreaGroup_cast(OdRxObject.getCPtr(pObj));
    AECDrawAreaGroup ret = null;
    if (mt1 != null)
    {
        // With a transaction open, two wrappers share cPtr. The one added to the transaction owns
        // and frees the object, while the one returned here does not.
        mt1.AddObject(ret = (AECDrawAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
        // With no transaction, the caller's wrapper owns the result and frees it on Dispose or
        // finalization.
        ret = (AECDrawAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // This step turns any error stored by the native cast into a managed exception before the
    // result is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawAreaGroup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawAreaGroup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The protocol extension is wrapped without ownership, so disposing it leaves the native
    // object alone.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawAreaGroup_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawAreaGroup createObject() {
    MemoryTransaction mt1 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawAreaGroup_createObject();
    AECDrawAreaGroup ret = null;
        if (mt1 != null)
        {
          mt1.AddObject(ret = (AECDrawAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECDrawAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
        {
          ret = (AECDrawAreaGroup)Helpers.odrxCreateObjectInternal(cPtr, true);
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    // This forwards drawing of the display properties for the given representation and properties
    // ids, then surfaces any native error.
    CyneNix.AECDrawAreaGroup_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

} // Namespace Arc
