/*
 * Gives .NET code access to a native AECDbDispRepSpacePlan50 object through a HandleRef, which
 * most instance methods pass to CyneNix entry points. Wrappers come from the constructor, from
 * cast or from createObject, and the last two choose ownership based on the current memory
 * transaction. After each native call the code checks CyneNix.SWIGPendingException and rethrows
 * any exception recorded natively. Dispose deletes the native object only when this wrapper owns
 * it, then passes control to the base class.
 */
namespace Teigha.Arc {
  
using System;
using System.Runtime.InteropServices;

public class AECDbDispRepSpacePlan50 : AECDbDispRepSpacePlan {
  /// <summary>
  /// The base gets the pointer as converted by the upcast call, while this class keeps the raw
  /// pointer in its own swigCPtr. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepSpacePlan50(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepSpacePlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a handle over IntPtr.Zero, so native code receives a null pointer
  /// instead of a managed exception being raised here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispRepSpacePlan50 obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before the delete and zeroing the handle afterwards make a repeat call
  /// skip the delete. base.Dispose runs on every call, even when the handle was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepSpacePlan50(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

    /// <summary>
    /// When a memory transaction is current, the same pointer gets two wrappers: an owning one
    /// registered with the transaction and a non-owning one returned to the caller. With no
    /// transaction, the returned wrapper owns the pointer itself.
    /// </summary>
    public static new AECDbDispRepSpacePlan50 cast(global::Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepSpacePlan50_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispRepSpacePlan50 ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan50), cPtr, true) as AECDbDispRepSpacePlan50);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan50), cPtr, false) as AECDbDispRepSpacePlan50;
      } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan50), cPtr, true) as AECDbDispRepSpacePlan50;
      }
      // This check runs after the wrappers are built, so in the transaction branch the owning
      // wrapper is already registered when the throw happens.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

  /// <summary>
  /// The descriptor is wrapped with ownership false, so disposing it never deletes the native class
  /// object.
  /// </summary>
  public static new global::Teigha.Core.OdRxClass desc() {
    global::Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), global::Teigha.Arc.CyneNix.AECDbDispRepSpacePlan50_desc(), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), global::Teigha.Arc.CyneNix.AECDbDispRepSpacePlan50_isA(swigCPtr), false) as global::Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The untyped helper picks the managed type of the result, and the wrapper does not own it.
  /// </summary>
  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(global::Teigha.Arc.CyneNix.AECDbDispRepSpacePlan50_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast for a freshly created native object.
  /// </summary>
  public new static AECDbDispRepSpacePlan50 createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispRepSpacePlan50_createObject();
      AECDbDispRepSpacePlan50 ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan50), cPtr, true) as AECDbDispRepSpacePlan50);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan50), cPtr, false) as AECDbDispRepSpacePlan50;
      } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepSpacePlan50), cPtr, true) as AECDbDispRepSpacePlan50;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepSpacePlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepSpacePlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is cast straight to OdResult.
  /// </summary>
  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepSpacePlan50_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepSpacePlan50_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepSpacePlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType, and hides the base's vb_drawableType through new.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

  /// <summary>
  /// Points at this class's part of the native object, separate from the upcast pointer the base
  /// holds. Dispose resets it to zero.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();
}
}
