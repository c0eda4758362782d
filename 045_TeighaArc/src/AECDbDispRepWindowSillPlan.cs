/*
 * Wraps a native window sill plan display representation. Unlike the window plan wrappers, it
 * derives from AECDbDispRepOpeningBase. Every member makes one CyneNix call through its own stored
 * handle, converts the result, and throws if the native side left an exception pending. cast and
 * createObject consult the current memory transaction. When one exists they give it an owning
 * wrapper and return a non-owning one; otherwise they return an owning wrapper. Dispose deletes
 * the native object only for an owning wrapper.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepWindowSillPlan : AECDbDispRepOpeningBase {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepWindowSillPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepWindowSillPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepWindowSillPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock covers the check, delete and reset, so concurrent Dispose calls on one instance
    // cannot both delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared first. With the handle zeroed below, any later Dispose
          // skips straight to base.Dispose.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepWindowSillPlan(swigCPtr);
        }
        // Zeroed for owning and non-owning wrappers alike, so this level never reuses the old
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  

  public static new AECDbDispRepWindowSillPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepWindowSillPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // This wrapper exists only when a transaction is current; it is registered with that
    // transaction in the next branch.
    AECDbDispRepWindowSillPlan ret = (mt != null) ? 
            (AECDbDispRepWindowSillPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowSillPlan),ptr,true) : null;
    if (mt != null)
    {
        mt.AddObject(ret);
        // The returned wrapper is made with ownership false, so disposing it leaves the native
        // object to the transaction's wrapper.
        ret = (AECDbDispRepWindowSillPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowSillPlan),ptr,false);
    }
    else
    {
        ret = (AECDbDispRepWindowSillPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowSillPlan),ptr,true);
    }
    // Raised after the wrapper is built, so a native failure during the cast ends as an exception
    // in place of a result.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Static lookup of the class descriptor, wrapped with ownership false.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDbDispRepWindowSillPlan_desc(),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Queries the class of the native object behind swigCPtr rather than the fixed descriptor that
    // desc returns.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDbDispRepWindowSillPlan_isA(swigCPtr),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepWindowSillPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)),false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepWindowSillPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creates a new native object, then applies the same transaction and ownership steps as cast.
    IntPtr ptr = CyneNix.AECDbDispRepWindowSillPlan_createObject();
    AECDbDispRepWindowSillPlan ret = (mt != null) ? 
            (AECDbDispRepWindowSillPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowSillPlan),ptr,true) : null;
    if (mt != null)
    {
        mt.AddObject(ret);
        ret = (AECDbDispRepWindowSillPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowSillPlan),ptr,false);
    }
    else
    {
        ret = (AECDbDispRepWindowSillPlan) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepWindowSillPlan),ptr,true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Returns the native type number unchanged.
    ushort ret = CyneNix.AECDbDispRepWindowSillPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepWindowSillPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int is cast straight to OdResult with no check that it is a defined value.
    int ret = CyneNix.AECDbDispRepWindowSillPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes fields through the filer's handle. A pending native error is raised on the next line,
    // since nothing is returned.
    CyneNix.AECDbDispRepWindowSillPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and takes a raw pointer, so no wrapper needs to exist for it.
    string ret = CyneNix.AECDbDispRepWindowSillPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // A virtual pass-through to drawableType.
    return drawableType();
  }
}

}
