/*
 * Provides the .NET wrapper for a native window display representation derived from
 * AECDbDispRepWindowPlan. Its members forward to matching CyneNix functions on the held handle,
 * wrap returned pointers, and rethrow any pending native exception. Objects created or cast while
 * a memory transaction is current are owned by a wrapper registered with that transaction. The
 * caller then receives a non-owning copy. The ownership flag is what later lets Dispose delete the
 * native object exactly once.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepWindowRcp : AECDbDispRepWindowPlan {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowRcp(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowRcp_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWindowRcp obj) {
    // Returns the stored handle as is, or a zero handle for null, so callers can pass a missing
    // wrapper to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Clearing the flag before deleting means a repeated Dispose on this instance cannot
          // reach the delete call again, since the handle is also zeroed just after.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWindowRcp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  

  public static new AECDbDispRepWindowRcp cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepWindowRcp_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // Builds an owning wrapper only when a transaction is current. Otherwise ret is null here and
    // is set in the else branch.
    AECDbDispRepWindowRcp ret = (mt != null) ? 
            (AECDbDispRepWindowRcp) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowRcp),ptr,true) : null;
    if (mt != null)
    {
        // The owning wrapper is handed to the transaction, and ret is replaced by a wrapper made
        // with ownership false over the same pointer.
        mt.AddObject(ret);
        ret = (AECDbDispRepWindowRcp) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowRcp),ptr,false);
    }
    else
    {
        ret = (AECDbDispRepWindowRcp) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowRcp),ptr,true);
    }
    // The exception check comes after wrapping, so a native error is raised here and no wrapper is
    // returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDbDispRepWindowRcp_desc(),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The descriptor is for the actual native class of this object and is wrapped with ownership
    // false.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDbDispRepWindowRcp_isA(swigCPtr),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowRcp_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepWindowRcp createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Follows the same transaction and ownership steps as cast, but starts from a new native
    // object.
    IntPtr ptr = CyneNix.AECDbDispRepWindowRcp_createObject();
    AECDbDispRepWindowRcp ret = (mt != null) ? 
            (AECDbDispRepWindowRcp) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowRcp),ptr,true) : null;
    if (mt != null)
    {
        mt.AddObject(ret);
        ret = (AECDbDispRepWindowRcp) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowRcp),ptr,false);
    }
    else
    {
        ret = (AECDbDispRepWindowRcp) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowRcp),ptr,true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepWindowRcp_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepWindowRcp_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status int is cast to OdResult without checking it is a defined value.
    int ret = CyneNix.AECDbDispRepWindowRcp_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields through the filer's handle and returns nothing. A pending native
    // error is still raised below.
    CyneNix.AECDbDispRepWindowRcp_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepWindowRcp_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // A virtual forwarder to drawableType that derived classes can replace by itself.
    return drawableType();
  }
}

}
