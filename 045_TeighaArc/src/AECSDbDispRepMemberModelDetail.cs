/*
 * Gives managed code a wrapper over a native AECSDbDispRepMemberModelDetail object, passing the
 * stored handle to a matching CyneNix call for each operation. Whether a wrapper owns its native
 * object is set when it is built, directly or through cast and createObject, and only an owning
 * wrapper deletes the object in Dispose. After each native call a pending native exception is
 * rethrown, so no result is returned when the call failed.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECSDbDispRepMemberModelDetail : AECSDbDispRepMemberModel {
  /// <summary>
  /// Pointer to the native object at this class's type, separate from the upcast pointer the base
  /// holds; zero after disposal.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new Object();

  /// <summary>
  /// The upcast call adjusts cPtr for the base constructor, while the unadjusted cPtr is kept here
  /// for this class's own native calls.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispRepMemberModelDetail(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberModelDetail_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMemberModelDetail obj) {
    // Null maps to a zero handle rather than an exception, so the native side receives a null
    // pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing swigCMemOwn first means a second Dispose finds no ownership and does not delete
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberModelDetail(swigCPtr);
        }
        // After this the handle is zero and the delete branch is skipped, yet base.Dispose is
        // reached on every call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECSDbDispRepMemberModelDetail cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr inptr = CyneNix.AECSDbDispRepMemberModelDetail_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberModelDetail ret = null;
    // With a memory transaction, an owning wrapper is handed to it and a non-owning wrapper of the
    // same pointer is returned, so the transaction, not the caller, triggers the delete; without
    // one, the returned wrapper owns the object.
    if (null != mt) {
      mt.AddObject(((Teigha.Arc.AECSDbDispRepMemberModelDetail)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDetail), inptr, true)));
      ret = ((Teigha.Arc.AECSDbDispRepMemberModelDetail)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDetail), inptr, false));
    }
    else {
      ret = ((Teigha.Arc.AECSDbDispRepMemberModelDetail)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDetail), inptr, true));
    }
    // Raised only after both wrappers exist, so the transaction already holds the owning wrapper
    // if this throws.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is built with ownership false and never deletes the native class
    // descriptor.
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispRepMemberModelDetail_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSDbDispRepMemberModelDetail_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberModelDetail_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSDbDispRepMemberModelDetail createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr inptr = CyneNix.AECSDbDispRepMemberModelDetail_createObject();
    AECSDbDispRepMemberModelDetail ret = null;
    // The same two-wrapper split as cast, here for a freshly created native object.
    if (null != mt) {
      mt.AddObject(((Teigha.Arc.AECSDbDispRepMemberModelDetail)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDetail), inptr, true)));
      ret = ((Teigha.Arc.AECSDbDispRepMemberModelDetail)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDetail), inptr, false));
    }
    else {
      ret = ((Teigha.Arc.AECSDbDispRepMemberModelDetail)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECSDbDispRepMemberModelDetail), inptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispRepMemberModelDetail_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispRepMemberModelDetail_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields from the filer on the native side; the int it returns is cast straight to
  /// OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSDbDispRepMemberModelDetail_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberModelDetail_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The new modifier hides the inherited static method; it takes a raw pointer, so no wrapper
  /// instance is required.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSDbDispRepMemberModelDetail_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Simply returns drawableType; virtual so subclasses may replace it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
