/*
 * Wraps a native AECSDbDispRepMemberPlan100 object, deriving from AECSDbDispRepMemberPlan and
 * sending each operation through a CyneNix call with its own handle. Wrappers made by the
 * constructor, cast or createObject either own the native object or not, and Dispose deletes it
 * only when owned, then runs the AECSDbDispRepMemberPlan Dispose. A pending native exception is
 * checked for after each call and thrown before results are returned.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECSDbDispRepMemberPlan100 : AECSDbDispRepMemberPlan {
  /// <summary>
  /// Handle at this class's type; the AECSDbDispRepMemberPlan part keeps its own handle to the
  /// upcast pointer, and this one is zeroed on disposal.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new Object();

  /// <summary>
  /// cPtr is upcast once here for the AECSDbDispRepMemberPlan constructor, which upcasts it again
  /// for its own base, while this class keeps cPtr unchanged.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispRepMemberPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMemberPlan100 obj) {
    // For null the result is a zero handle, so native calls get a null pointer rather than this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is the same inherited field the AECSDbDispRepMemberPlan Dispose reads, so
        // clearing it here stops that Dispose from deleting the object again through its own
        // handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberPlan100(swigCPtr);
        }
        // With the handle zero, a repeat Dispose skips the delete, but base.Dispose is called
        // every time.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECSDbDispRepMemberPlan100 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr inptr = CyneNix.AECSDbDispRepMemberPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberPlan100 ret = null;
    // Inside a memory transaction, the owning wrapper is registered with it and a non-owning
    // wrapper of the same pointer is returned; outside one, the caller receives the owning
    // wrapper.
    if (null != mt) {
      mt.AddObject(((Teigha.Arc.AECSDbDispRepMemberPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan100), inptr, true)));
      ret = ((Teigha.Arc.AECSDbDispRepMemberPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan100), inptr, false));
    }
    else {
      ret = ((Teigha.Arc.AECSDbDispRepMemberPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan100), inptr, true));
    }
    // Thrown only after wrapping, so the transaction may already hold the owning wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Built with ownership false, so the descriptor wrapper never deletes the native class
    // descriptor.
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispRepMemberPlan100_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispRepMemberPlan100_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The helper chooses the managed type of the result, which does not own the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSDbDispRepMemberPlan100 createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr inptr = CyneNix.AECSDbDispRepMemberPlan100_createObject();
    AECSDbDispRepMemberPlan100 ret = null;
    // The ownership split from cast, applied to a new native object.
    if (null != mt) {
      mt.AddObject(((Teigha.Arc.AECSDbDispRepMemberPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan100), inptr, true)));
      ret = ((Teigha.Arc.AECSDbDispRepMemberPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan100), inptr, false));
    }
    else {
      ret = ((Teigha.Arc.AECSDbDispRepMemberPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberPlan100), inptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispRepMemberPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispRepMemberPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSDbDispRepMemberPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int becomes an OdResult by a plain cast, with no range check.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared new to hide the inherited static; it needs only a raw pointer.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSDbDispRepMemberPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns drawableType; virtual, so a subclass can change it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
