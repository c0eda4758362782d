using Teigha.Core;
using Teigha.TD;
using System;

namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassGroupPlan100 : AECDbDispRepMassGroupPlan {
  /// <summary>
  /// This level's own native pointer, distinct from the upcast one passed to
  /// AECDbDispRepMassGroupPlan.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The upcast goes through CyneNix before the base constructor runs, so every level is bound
  /// before this body stores the original pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassGroupPlan100(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassGroupPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassGroupPlan100 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks on the instance, so concurrent Dispose calls see the handle and the ownership flag in
    // one consistent state.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassGroupPlan100(swigCPtr);
        }
        // After this, getCPtr returns a zero handle for this wrapper.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepMassGroupPlan100 cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMassGroupPlan100_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepMassGroupPlan100 mgdRet = null;
    // When a transaction exists, two wrappers are made for one pointer: the transaction's, created
    // with true, and the caller's, created with false.
    if(mt != null)
    {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan100), ret, true) as AECDbDispRepMassGroupPlan100);
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan100), ret, false) as AECDbDispRepMassGroupPlan100;
    }
    else
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan100), ret, true) as AECDbDispRepMassGroupPlan100;
    // Thrown after the wrapper is created, so a failed cast still reports its native error.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return mgdRet;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepMassGroupPlan100_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepMassGroupPlan100_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassGroupPlan100_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepMassGroupPlan100 createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creates the native object first, then wraps it using the same transaction-based ownership
    // choice as cast.
    IntPtr ret = CyneNix.AECDbDispRepMassGroupPlan100_createObject();
    AECDbDispRepMassGroupPlan100 mgdRet = null;
    if(mt != null)
    {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan100), ret, true) as AECDbDispRepMassGroupPlan100);
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan100), ret, false) as AECDbDispRepMassGroupPlan100;
    }
    else
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupPlan100), ret, true) as AECDbDispRepMassGroupPlan100;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return mgdRet;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassGroupPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepMassGroupPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // Reads this level's DXF fields through the filer; the native integer result becomes an
    // OdResult.
    int ret = CyneNix.AECDbDispRepMassGroupPlan100_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassGroupPlan100_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassGroupPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever drawableType gives for this object; the new virtual slot hides the Plan
  /// level's method rather than overriding it.
  /// </summary>
  public new virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
