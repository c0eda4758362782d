/*
 * Lets .NET code create, cast, query and DXF-stream a native display-representation object of this
 * type. The constructor splits one native pointer into two handles. The base class stores the
 * upcast form, and swigCPtr stores this type's form for every local call. Each method forwards to
 * a CyneNix function and afterwards rethrows any exception that call left pending. Whether
 * disposing deletes the native object depends on the cMemoryOwn flag, which cast and createObject
 * set differently depending on whether a memory transaction is active.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbDispRepSpacePlan : AECDbDispRepSpace {
  /// <summary>
  /// Hides the base handle so that calls here use this type's pointer rather than the upcast one
  /// held by the base.
  /// </summary>
  private new HandleRef swigCPtr;

  private Object locker = new Object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepSpacePlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSpacePlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbDispRepSpacePlan obj) {
    // Returns a zero handle for null, so native code receives a null pointer for a missing
    // wrapper.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // The handle is zeroed after the first pass, so later Dispose calls skip deletion and only
      // run base.Dispose.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Reset before deleting, so when base.Dispose runs next the shared flag already shows no
          // ownership.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSpacePlan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepSpacePlan cast(Teigha.Core.OdRxObject pObj) {
    // An active transaction takes the owning wrapper, and the caller gets a non-owning twin over
    // the same pointer. If there is no transaction, the caller's wrapper owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepSpacePlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepSpacePlan ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan), cPtr, true) as AECDbDispRepSpacePlan);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan), cPtr, false) as AECDbDispRepSpacePlan;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan), cPtr, true) as AECDbDispRepSpacePlan;
    }
    // Comes after wrapper creation, so a pending native error is thrown even when a wrapper was
    // already added to the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Built with ownership false, so this descriptor wrapper does not delete the native class
    // object.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSpacePlan_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Uses the instance handle, unlike desc, so it depends on the wrapper not having been
    // disposed.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepSpacePlan_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper builds the non-owning result, since the protocol object can be of any
    // class.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepSpacePlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepSpacePlan createObject() {
    // Applies the same transaction-based ownership split as cast to a newly created native object.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepSpacePlan_createObject();
    AECDbDispRepSpacePlan ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan), cPtr, true) as AECDbDispRepSpacePlan);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan), cPtr, false) as AECDbDispRepSpacePlan;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan), cPtr, true) as AECDbDispRepSpacePlan;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepSpacePlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepSpacePlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int from native code is cast straight to OdResult, with no range check.
    int ret = CyneNix.AECDbDispRepSpacePlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Void, so the only sign of failure is the pending-exception check below.
    CyneNix.AECDbDispRepSpacePlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer and needs no wrapper, and the new modifier hides the inherited static
    // method.
    string ret = CyneNix.AECDbDispRepSpacePlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      // Overridable. The default simply forwards to drawableType().
      return this.drawableType();
    }

}

}
