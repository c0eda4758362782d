/*
 * Wraps the native model-view ceiling-grid display representation, a subclass of
 * AECDbDispRepCeilingGrid, so managed code can create, cast, file and dispose it. Every member
 * calls its own CyneNix entry point and then checks for a pending native exception before
 * returning. This class keeps its own pointer, and the parent chain keeps upcast pointers to the
 * same native object. The shared swigCMemOwn flag makes the first Dispose in the chain that finds
 * it set do the delete.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;

public class AECDbDispRepCeilingGridModel : AECDbDispRepCeilingGrid {
  /// <summary>
  /// Pointer as this class. It differs from the handles held by AECDbDispRepCeilingGrid and its
  /// parents, which got the upcast address.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// SWIGUpcast turns the pointer into the AECDbDispRepCeilingGrid form before it is handed to the
  /// parent constructor. cMemoryOwn then becomes the single ownership flag for the whole chain.
  /// </summary>
  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public AECDbDispRepCeilingGridModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCeilingGridModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument gives a zero handle instead of a NullReferenceException.
  /// </summary>
  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCeilingGridModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is declared higher up and shared, so clearing it here before the delete means
  /// AECDbDispRepCeilingGrid.Dispose, reached through base.Dispose, only zeroes its handle and does
  /// not delete again. The lock makes concurrent calls run one at a time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCeilingGridModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a current memory transaction, two wrappers are made: an owning one handed to the
  /// transaction, and a non-owning one returned to the caller. Without a transaction, a single
  /// owning wrapper is returned.
  /// </summary>
  public new static AECDbDispRepCeilingGridModel cast(OdRxObject pObj) {
    MemoryTransaction returnValueMemoryTransaction =  MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCeilingGridModel_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepCeilingGridModel ret = null;
    if (returnValueMemoryTransaction != null) {
      returnValueMemoryTransaction.AddObject((AECDbDispRepCeilingGridModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridModel), cPtr, true));
      ret = (AECDbDispRepCeilingGridModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridModel), cPtr, false);
    } else {
      ret = (AECDbDispRepCeilingGridModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridModel), cPtr, true);
    }
    // Rethrows a failure the native call recorded. Without this, the error would show up on some
    // later, unrelated call.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and hidden with new. AECDbDispRepCeilingGrid.desc still returns the parent's
  /// descriptor.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbDispRepCeilingGridModel_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper, so disposing the result does not delete the native class object.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbDispRepCeilingGridModel_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// protocolClass goes through as a handle, so null passes a zero handle. The result is wrapped
  /// without taking ownership.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCeilingGridModel_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance. Ownership goes to the current memory transaction if there is
  /// one, and otherwise to the returned wrapper.
  /// </summary>
  public new static AECDbDispRepCeilingGridModel createObject() {
    MemoryTransaction returnValueMemoryTransaction =  MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCeilingGridModel_createObject();
    AECDbDispRepCeilingGridModel ret = null;
    if (returnValueMemoryTransaction != null) {
      returnValueMemoryTransaction.AddObject((AECDbDispRepCeilingGridModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridModel), cPtr, true));
      ret = (AECDbDispRepCeilingGridModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridModel), cPtr, false);
    } else {
      ret = (AECDbDispRepCeilingGridModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCeilingGridModel), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the parent's type code with the value the native model representation reports.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCeilingGridModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hidden rather than overridden, so which version runs depends on the reference's static type.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepCeilingGridModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status is cast to OdResult as it stands.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepCeilingGridModel_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCeilingGridModel_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so it reads the native class name without a wrapper.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepCeilingGridModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }


}

}
