/*
 * Wraps the model variant of the railing display representation, deriving from the
 * AECDbDispRepRailing wrapper. It adds its own native handle and forwards each call to the
 * Model-specific CyneNix entry points, checking for a pending native exception after each one.
 * Both classes share the inherited swigCMemOwn flag, and Dispose clears this class's handle before
 * handing on to the railing base. The static cast and createObject methods split ownership between
 * the caller and any current memory transaction.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbDispRepRailingModel : Teigha.Arc.AECDbDispRepRailing {
  /// <summary>
  /// This class's own pointer. The AECDbDispRepRailing base holds the upcast form in its own
  /// private field of the same name.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The upcast pointer goes to AECDbDispRepRailing, which upcasts again for its own base, so each
  /// level keeps the pointer form it calls with.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepRailingModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRailingModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRailingModel obj) {
    // Null yields a zero handle rather than throwing, so the null check happens on the native
    // side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The instance lock makes the ownership test and the delete one step for concurrent Dispose
    // calls.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared swigCMemOwn first means the AECDbDispRepRailing Dispose reached
          // below sees it false and skips its own delete, so the object is freed only once.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRailingModel(swigCPtr);
        }
        // Zeroed even for non-owning wrappers, which makes a later Dispose skip straight to the
        // base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base then zeroes its own handle, still under this same lock.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepRailingModel cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction transaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A null pObj becomes a zero handle via OdRxObject.getCPtr.
    IntPtr ptr = CyneNix.AECDbDispRepRailingModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRailingModel ret = null;
    // Under a transaction, the owning wrapper is given to the transaction and the caller gets a
    // non-owning one over the same pointer. Outside one, the caller's wrapper owns the object and
    // disposing it deletes it.
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRepRailingModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingModel), ptr, true)));
      ret = ((AECDbDispRepRailingModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingModel), ptr, false));
    }
    else {
      ret = ((AECDbDispRepRailingModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingModel), ptr, true));
    }
    // The check comes after wrapping, so a native failure still produces wrapper objects before
    // the throw.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // It hides the base desc() with new, so which descriptor you get depends on the class named in
    // the call.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingModel_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // The descriptor returned is not owned by the wrapper (ownership false).
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingModel_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRailingModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast, applied to a newly created native object.
  /// </summary>
  public static new AECDbDispRepRailingModel createObject() {
    global::Teigha.Core.MemoryTransaction transaction = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispRepRailingModel_createObject();
    AECDbDispRepRailingModel ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRepRailingModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingModel), ptr, true)));
      ret = ((AECDbDispRepRailingModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingModel), ptr, false));
    }
    else {
      ret = ((AECDbDispRepRailingModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingModel), ptr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepRailingModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// new hides the AECDbDispRepRailing version. Through a base-typed reference, that version's
  /// native entry point runs instead.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepRailingModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int result is converted to OdResult without any mapping.
    int ret = CyneNix.AECDbDispRepRailingModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepRailingModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer, so it can be called without an instance of this class.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRailingModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A new virtual slot: a base-typed reference still dispatches to
  /// AECDbDispRepRailing.vb_drawableType.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}
}
