/*
 * Exposes a native AECSDbDispRepMemberPlan object to managed code, deriving from
 * AECSDbDispRepMemberProjected and routing every call through CyneNix with the stored handle.
 * Ownership of the native object is set at construction, by cast or by createObject, and Dispose
 * deletes it only for an owning wrapper before calling the base Dispose. Each native call is
 * followed by a pending-exception check that throws before any result is handed back.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECSDbDispRepMemberPlan : AECSDbDispRepMemberProjected {
  /// <summary>
  /// Handle to the native object viewed as this class; the base holds the upcast pointer, and this
  /// one becomes zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new Object();

  /// <summary>
  /// The base constructor gets cPtr after the upcast call; this class keeps the original cPtr, and
  /// cMemoryOwn says whether disposal deletes the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispRepMemberPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMemberPlan obj) {
    // Returns a zero handle for null so native calls see a null pointer instead of a managed
    // exception here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is turned off before deleting, so no later Dispose can delete the object a
        // second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberPlan(swigCPtr);
        }
        // Zeroing the handle stops repeat deletes; base.Dispose is still called whether or not
        // this branch ran.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECSDbDispRepMemberPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr inptr = CyneNix.AECSDbDispRepMemberPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberPlan ret = null;
    // If a memory transaction is active it receives the owning wrapper and the caller gets a
    // non-owning wrapper of the same pointer; otherwise the caller's wrapper is the owner.
    if (null != mt) {
      mt.AddObject(((Teigha.Arc.AECSDbDispRepMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan), inptr, true)));
      ret = ((Teigha.Arc.AECSDbDispRepMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan), inptr, false));
    }
    else {
      ret = ((Teigha.Arc.AECSDbDispRepMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan), inptr, true));
    }
    // Because wrapping happens first, the transaction already has the owning wrapper by the time
    // this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispRepMemberPlan_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Wraps the native class of this instance without ownership, so disposal never deletes the
    // class descriptor.
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispRepMemberPlan_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper decides the managed type of the result, and the result does not own its
    // native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSDbDispRepMemberPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr inptr = CyneNix.AECSDbDispRepMemberPlan_createObject();
    AECSDbDispRepMemberPlan ret = null;
    // Repeats the ownership split from cast for the newly created native object.
    if (null != mt) {
      mt.AddObject(((Teigha.Arc.AECSDbDispRepMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan), inptr, true)));
      ret = ((Teigha.Arc.AECSDbDispRepMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan), inptr, false));
    }
    else {
      ret = ((Teigha.Arc.AECSDbDispRepMemberPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan), inptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispRepMemberPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispRepMemberPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSDbDispRepMemberPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast to OdResult unchecked.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base class's static of the same name and needs only a raw pointer, not a wrapper.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSDbDispRepMemberPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType; a subclass may override this.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
