/*
 * Wraps a native object behind an IntPtr so managed code can create or cast it, query its class
 * descriptor and type number, and read or write its DXF fields. All members forward to CyneNix
 * entry points for this class, and each checks afterwards for a pending native exception and
 * throws it. Dispose uses the swigCPtr handle and the inherited swigCMemOwn flag to decide whether
 * the native object is deleted.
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
/// Derives directly from AECSDbDispRepMember, like the Logical wrapper.
/// </summary>
public class AECSDbDispRepMemberModel : AECSDbDispRepMember {
  private HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// Two pointers are kept: the upcast one goes to the base, and the raw one goes to swigCPtr.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSDbDispRepMemberModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbDispRepMemberModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSDbDispRepMemberModel obj) {
    // A null wrapper maps to a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// Deletes only while the handle is non-zero and the flag is set, clearing the flag first and
  /// zeroing the handle afterwards, so a second call does nothing more; base.Dispose always
  /// follows.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSDbDispRepMemberModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECSDbDispRepMemberModel cast(OdRxObject pObj) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbDispRepMemberModel_cast(OdRxObject.getCPtr(pObj));
    AECSDbDispRepMemberModel result = null;
    // With a transaction, the same pointer is wrapped twice: with true for the copy given to the
    // transaction and with false for the copy returned. Without a transaction, the returned copy
    // is wrapped with true.
    if(txn != null) {
      txn.AddObject((AECSDbDispRepMemberModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberModel), ret, true));
      result = (AECSDbDispRepMemberModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberModel), ret, false);
    } else {
      result = (AECSDbDispRepMemberModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberModel), ret, true);
    }
    // Comes after the wrapping, so a native error throws even though the wrappers were already
    // made.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static new OdRxClass desc() {
    // The class descriptor is wrapped with false.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberModel_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbDispRepMemberModel_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses the untyped helper and passes false.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECSDbDispRepMemberModel_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECSDbDispRepMemberModel createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECSDbDispRepMemberModel_createObject();
    AECSDbDispRepMemberModel result = null;
    // Same ownership split as cast.
    if(txn != null) {
      txn.AddObject((AECSDbDispRepMemberModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberModel), ret, true));
      result = (AECSDbDispRepMemberModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberModel), ret, false);
    } else {
      result = (AECSDbDispRepMemberModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbDispRepMemberModel), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSDbDispRepMemberModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSDbDispRepMemberModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSDbDispRepMemberModel_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The int result is turned into an OdResult by a plain cast.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECSDbDispRepMemberModel_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from a bare IntPtr, so it needs no wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECSDbDispRepMemberModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// new virtual hides the base member; it returns drawableType() unchanged.
  /// </summary>
  public new virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
