/*
 * Wraps a native AECSDbDispRepMemberModelDesign object for managed code, forwarding each operation
 * with the held handle to a CyneNix call. The constructor, cast and createObject decide whether a
 * wrapper owns the native object, and Dispose deletes it only in that case before passing on to
 * the base class. Every native call is followed by a check that rethrows any pending native
 * exception before a result is returned.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECSDbDispRepMemberModelDesign : AECSDbDispRepMemberModel {
  /// <summary>
  /// Handle typed as this class; the base gets the upcast pointer instead, and this one is reset to
  /// zero on disposal.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new Object();

  /// <summary>
  /// The base receives cPtr converted by the upcast call while this class keeps cPtr itself;
  /// cMemoryOwn decides whether Dispose may delete the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispRepMemberModelDesign(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberModelDesign_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMemberModelDesign obj) {
    // A null wrapper yields a zero handle, so native calls get a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete so a repeated Dispose cannot delete the same
        // object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberModelDesign(swigCPtr);
        }
        // A zero handle makes later Dispose calls skip this branch, though base.Dispose still runs
        // each time.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECSDbDispRepMemberModelDesign cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr inptr = CyneNix.AECSDbDispRepMemberModelDesign_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberModelDesign ret = null;
    // Under an active memory transaction the owning wrapper goes to the transaction and a second,
    // non-owning wrapper over the same pointer is returned; with no transaction the caller gets
    // the owning one.
    if (null != mt) {
      mt.AddObject(((Teigha.Arc.AECSDbDispRepMemberModelDesign)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDesign), inptr, true)));
      ret = ((Teigha.Arc.AECSDbDispRepMemberModelDesign)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDesign), inptr, false));
    }
    else {
      ret = ((Teigha.Arc.AECSDbDispRepMemberModelDesign)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDesign), inptr, true));
    }
    // Checked after wrapping, so with a transaction the owning wrapper is already registered when
    // the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispRepMemberModelDesign_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispRepMemberModelDesign_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped factory picks the managed type of the result; ownership false leaves the native
    // object undeleted when the wrapper is disposed.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberModelDesign_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSDbDispRepMemberModelDesign createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr inptr = CyneNix.AECSDbDispRepMemberModelDesign_createObject();
    AECSDbDispRepMemberModelDesign ret = null;
    if (null != mt) {
      mt.AddObject(((Teigha.Arc.AECSDbDispRepMemberModelDesign)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDesign), inptr, true)));
      ret = ((Teigha.Arc.AECSDbDispRepMemberModelDesign)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDesign), inptr, false));
    }
    else {
      ret = ((Teigha.Arc.AECSDbDispRepMemberModelDesign)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDesign), inptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispRepMemberModelDesign_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispRepMemberModelDesign_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSDbDispRepMemberModelDesign_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast to OdResult with no range check.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberModelDesign_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared new, it hides the base class's static method of the same name and works from a raw
  /// pointer alone.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSDbDispRepMemberModelDesign_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType; being virtual, a subclass can override it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
