/*
 * Gives managed code a wrapper over one native object held by IntPtr: it can be created or cast,
 * asked for its class descriptor and type number, and made to read or write DXF fields. Every
 * method forwards to a CyneNix entry point named after this class and, once the call returns,
 * throws any exception the native side left pending. Ownership lives in the inherited swigCMemOwn
 * flag, and only Dispose deletes the native object through the handle in swigCPtr.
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
/// Derives from AECSDbDispRepMemberProjected, the same base as the sibling wrappers that share its
/// layout.
/// </summary>
public class AECSDbDispRepMemberElevationDetail : AECSDbDispRepMemberProjected {
  private HandleRef swigCPtr;
  private object locker = new object();
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispRepMemberElevationDetail(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberElevationDetail_SWIGUpcast(cPtr), cMemoryOwn) {
    // swigCPtr stores the un-upcast pointer, while the base is built from the upcast entry point's
    // result.
    swigCPtr = new HandleRef(this, cPtr);
  }
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMemberElevationDetail obj) {
    // Passing null gives a zero handle, so no managed exception is raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// Runs under lock(this); once the handle is zero the delete branch is skipped, so repeated calls
  /// are harmless, and base.Dispose is still called.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first means a re-entrant call cannot reach the delete a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberElevationDetail(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECSDbDispRepMemberElevationDetail cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbDispRepMemberElevationDetail_cast(OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberElevationDetail result = null;
    // An open transaction gets its own wrapper built with true, while the caller receives a second
    // wrapper over the same pointer built with false; with no transaction the caller's wrapper is
    // built with true.
    if(txn != null) {
      txn.AddObject((AECSDbDispRepMemberElevationDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberElevationDetail), ret, true));
      result = (AECSDbDispRepMemberElevationDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberElevationDetail), ret, false);
    } else {
      result = (AECSDbDispRepMemberElevationDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberElevationDetail), ret, true);
    }
    // Pending native errors surface only after the wrappers exist.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberElevationDetail_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Asks through the instance handle, where desc makes a static call.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberElevationDetail_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses the helper that has no type argument, and passes false.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberElevationDetail_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECSDbDispRepMemberElevationDetail createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbDispRepMemberElevationDetail_createObject();
    AECSDbDispRepMemberElevationDetail result = null;
    // Mirrors cast: the transaction's copy gets true and the returned copy false.
    if(txn != null) {
      txn.AddObject((AECSDbDispRepMemberElevationDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberElevationDetail), ret, true));
      result = (AECSDbDispRepMemberElevationDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberElevationDetail), ret, false);
    } else {
      result = (AECSDbDispRepMemberElevationDetail)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberElevationDetail), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispRepMemberElevationDetail_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispRepMemberElevationDetail_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSDbDispRepMemberElevationDetail_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int from the native side becomes an OdResult by a plain cast.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberElevationDetail_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer, so it can be called without any wrapper.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSDbDispRepMemberElevationDetail_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// new virtual hides the base member; the body just returns drawableType().
  /// </summary>
  public new virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
