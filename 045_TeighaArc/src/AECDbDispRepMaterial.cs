/*
 * Wraps a native display-representation object so managed code can create it, cast to it, read its
 * runtime class and stream its DXF fields. Every member forwards to a CyneNix function and then
 * rethrows any pending native error. Each wrapper pairs a HandleRef with the inherited swigCMemOwn
 * flag, which decides whether Dispose deletes the native object. The cast and createObject
 * factories check the current memory transaction to decide which wrapper owns the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
public class AECDbDispRepMaterial : AECDbDispRep {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class is built from the pointer returned by AECDbDispRepMaterial_SWIGUpcast, while
  /// this class stores the original cPtr, so each level keeps the pointer form its own native
  /// functions take.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMaterial(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMaterial_SWIGUpcast(cPtr), cMemoryOwn) {
    // Passing this into HandleRef keeps the wrapper from being collected until a native call using
    // swigCPtr returns.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMaterial obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before delete_AECDbDispRepMaterial, together with zeroing the handle
          // below, means a repeated Dispose cannot free the object twice, and base.Dispose runs
          // with the flag already false.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMaterial(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECDbDispRepMaterial cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMaterial_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMaterial result;
    // Example: with a transaction open, ret gets an owning wrapper (true) held by the transaction
    // and a non-owning one (false) that is returned, so disposing the returned one skips the
    // delete because its flag is false. Without a transaction the caller gets the owning wrapper.
    if (memoryTr != null) {
      memoryTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaterial), ret, true) as AECDbDispRepMaterial);
      AECDbDispRepMaterial autoref = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaterial), ret, false) as AECDbDispRepMaterial;
      result = autoref;
    }
    else
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaterial), ret, true) as AECDbDispRepMaterial;
    // A native failure during the cast is reported here as a thrown exception instead of a
    // returned wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMaterial_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMaterial_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMaterial_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDbDispRepMaterial createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMaterial_createObject();
    AECDbDispRepMaterial result;
    if (memoryTr != null) {
      memoryTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaterial), ret, true) as AECDbDispRepMaterial);
      AECDbDispRepMaterial autoref = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaterial), ret, false) as AECDbDispRepMaterial;
      result = autoref;
    }
    else
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMaterial), ret, true) as AECDbDispRepMaterial;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMaterial_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepMaterial_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast straight to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMaterial_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMaterial_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMaterial_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType; being virtual, it can be overridden by subclasses.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
