/*
 * Wraps a native window plan display representation derived from AECDbDispRepWindowPlan. Each
 * method forwards to a CyneNix entry point through the stored handle, wraps or casts what comes
 * back, and rethrows any exception the native side left pending. Instances come from the
 * raw-pointer constructor, or from cast and createObject, which choose ownership by whether a
 * memory transaction is current. Dispose deletes the native object only while this wrapper owns
 * it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepWindowPlan100 : AECDbDispRepWindowPlan {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWindowPlan100 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the delete. For example, a first Dispose on an
          // owning wrapper clears the flag, deletes the object and zeroes the handle. A second
          // Dispose then sees the zero handle and goes straight to base.Dispose, so nothing is
          // deleted twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWindowPlan100(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  

  public static new AECDbDispRepWindowPlan100 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepWindowPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // With a current transaction, an owning wrapper is built first and handed to the transaction
    // below. With none, ret stays null until the else branch fills it.
    AECDbDispRepWindowPlan100 ret = (mt != null) ? 
            (AECDbDispRepWindowPlan100) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan100),ptr,true) : null;
    if (mt != null)
    {
        mt.AddObject(ret);
        // The caller gets a second wrapper over the same pointer, built with ownership false, so
        // disposing it does not delete the native object that the transaction's wrapper holds.
        ret = (AECDbDispRepWindowPlan100) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan100),ptr,false);
    }
    else
    {
        ret = (AECDbDispRepWindowPlan100) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan100),ptr,true);
    }
    // Checked only after the wrapper is built, so a native failure reaches the caller as a .NET
    // exception in place of the return value.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDbDispRepWindowPlan100_desc(),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDbDispRepWindowPlan100_isA(swigCPtr),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the non-generic helper, so the managed type follows whatever native object comes back.
    // The ownership argument is false.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepWindowPlan100 createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepWindowPlan100_createObject();
    AECDbDispRepWindowPlan100 ret = (mt != null) ? 
            (AECDbDispRepWindowPlan100) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan100),ptr,true) : null;
    if (mt != null)
    {
        mt.AddObject(ret);
        ret = (AECDbDispRepWindowPlan100) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan100),ptr,false);
    }
    else
    {
        ret = (AECDbDispRepWindowPlan100) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowPlan100),ptr,true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepWindowPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepWindowPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepWindowPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to OdResult with no range check.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepWindowPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepWindowPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // A virtual pass-through to drawableType that derived classes can override on its own.
    return drawableType();
  }
}

}
