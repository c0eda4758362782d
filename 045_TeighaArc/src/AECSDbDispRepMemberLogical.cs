/*
 * Exposes one native object through an IntPtr-based wrapper, letting managed code create or cast
 * it, fetch its class descriptor and type number, and pass DXF fields in and out. Each call goes
 * to the CyneNix entry point for this class, followed by a check that rethrows any pending native
 * exception. The swigCPtr handle and the inherited swigCMemOwn flag decide whether Dispose deletes
 * the native object.
 */
namespace Teigha.Arc {
using System;
using Teigha.Core;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.TD;


using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives directly from AECSDbDispRepMember, not from the Projected base used by the elevation
/// wrappers.
/// </summary>
public class AECSDbDispRepMemberLogical : AECSDbDispRepMember {
  private HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// The base receives the upcast pointer, and this level keeps the original in swigCPtr.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispRepMemberLogical(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberLogical_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMemberLogical obj) {
    // A null argument returns a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// The flag is reset before delete_AECSDbDispRepMemberLogical and the handle is zeroed after it,
  /// so a repeat call finds nothing to free; base.Dispose runs regardless.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberLogical(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECSDbDispRepMemberLogical cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbDispRepMemberLogical_cast(OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberLogical result = null;
    // Inside a transaction, the wrapper registered with it is created with true and the returned
    // wrapper with false, both over the same pointer; outside one, the returned wrapper is created
    // with true.
    if(txn != null) {
      txn.AddObject((AECSDbDispRepMemberLogical)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberLogical), ret, true));
      result = (AECSDbDispRepMemberLogical)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberLogical), ret, false);
    } else {
      result = (AECSDbDispRepMemberLogical)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberLogical), ret, true);
    }
    // Thrown only after the wrappers are built, so the transaction may already hold one.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static new OdRxClass desc() {
    // Wrapped with false, so this wrapper is not flagged as owner.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberLogical_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberLogical_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result is wrapped with false through the helper that takes no type.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberLogical_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECSDbDispRepMemberLogical createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbDispRepMemberLogical_createObject();
    AECSDbDispRepMemberLogical result = null;
    // Same split as cast: true for the transaction's copy, false for the caller's.
    if(txn != null) {
      txn.AddObject((AECSDbDispRepMemberLogical)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberLogical), ret, true));
      result = (AECSDbDispRepMemberLogical)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberLogical), ret, false);
    } else {
      result = (AECSDbDispRepMemberLogical)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberLogical), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispRepMemberLogical_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispRepMemberLogical_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSDbDispRepMemberLogical_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status is cast to OdResult with no range check.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberLogical_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static with a raw IntPtr argument, so it needs no instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSDbDispRepMemberLogical_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the inherited member with new virtual and simply forwards to drawableType.
  /// </summary>
  public new virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
