/*
 * Gives managed code a handle on a native projected display-representation member, forwarding
 * creation, casting, class lookup, extension queries and DXF field input and output to CyneNix
 * functions. The constructor converts the pointer for the AECSDbDispRepMember base and stores the
 * unconverted one in swigCPtr, which is what every member here passes on. After each native call,
 * a pending native error is turned into a managed exception before the result is used. Native
 * memory is released in Dispose only if this wrapper was created as its owner.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECSDbDispRepMemberProjected : AECSDbDispRepMember {
  /// <summary>
  /// Native pointer kept in this class's own type for calls made here; the base class holds the
  /// upcast form, and Dispose sets this one to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSDbDispRepMemberProjected(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberProjected_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECSDbDispRepMemberProjected obj) {
    // Passing null yields a zero handle instead of throwing, so a missing object reaches native
    // code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Resetting the flag before the delete call keeps the native object from being freed
          // twice by this wrapper.
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberProjected(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs inside the same lock, so base cleanup always follows this class's own cleanup.
      base.Dispose(disposing);
    }
  }
    
  public static AECSDbDispRepMemberProjected cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSDbDispRepMemberProjected_cast(OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberProjected ret = null;
    // When a transaction is active, the transaction receives the owning wrapper and the caller
    // receives a second, non-owning wrapper over the same ptr; otherwise the caller's wrapper owns
    // the native object.
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberProjected), ptr, true) as AECSDbDispRepMemberProjected);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberProjected), ptr, false) as AECSDbDispRepMemberProjected;
    } else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberProjected), ptr, true) as AECSDbDispRepMemberProjected;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberProjected_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberProjected_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The extension object found for protocolClass is wrapped without ownership, so disposing it
    // does not free the native object.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberProjected_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSDbDispRepMemberProjected createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The new native object's pointer is wrapped below using the same ownership rules as cast.
    IntPtr ptr = CyneNix.AECSDbDispRepMemberProjected_createObject();
    AECSDbDispRepMemberProjected ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberProjected), ptr, true) as AECSDbDispRepMemberProjected);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberProjected), ptr, false) as AECSDbDispRepMemberProjected;
    } else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberProjected), ptr, true) as AECSDbDispRepMemberProjected;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispRepMemberProjected_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECSDbDispRepMemberProjected_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSDbDispRepMemberProjected_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int status from native code is converted directly to OdResult for the caller.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberProjected_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSDbDispRepMemberProjected_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    // A virtual entry point that forwards to OdGiDrawable.drawableType on this object.
    return ((OdGiDrawable)this).drawableType();
  }
}

}
