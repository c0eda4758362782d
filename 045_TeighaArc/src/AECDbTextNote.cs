/*
 * Wraps a native text note object, whose note string is read with GetNote and written with
 * SetNote. The wrapper holds a handle to the native object; each call forwards that handle to a
 * CyneNix entry and rethrows any pending native exception. When a memory transaction is current,
 * cast and createObject register an owning wrapper with it and return a non-owning one. Otherwise
 * the returned wrapper owns the native object, and Dispose deletes it only while that ownership
 * holds.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbTextNote : AECDbObject {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base level receives the upcast pointer, and this level keeps the original one for its own
  /// native calls.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbTextNote(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbTextNote_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so it reaches native code as a null pointer.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbTextNote obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes only when this wrapper owns the native object. It clears the inherited flag first, so
  /// base.Dispose sees no ownership. A repeated call finds a zero handle and skips the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbTextNote(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A null pObj reaches native code as a null pointer. The pending-exception check follows
  /// wrapping, so after a failed cast an owning wrapper may already sit in the transaction.
  /// </summary>
  public static AECDbTextNote cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbTextNote_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbTextNote result = null;
    if (mt != null) {
      mt.AddObject((AECDbTextNote)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbTextNote), tmp, true));
      result = (AECDbTextNote)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbTextNote), tmp, false);
    }
    else {
      result = (AECDbTextNote)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbTextNote), tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbTextNote_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper for this instance's native class descriptor.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbTextNote_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership and without a target type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbTextNote_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object; ownership is split between transaction and caller as in cast.
  /// </summary>
  public static AECDbTextNote createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbTextNote_createObject();
    AECDbTextNote result = null;
    if (mt != null) {
      mt.AddObject((AECDbTextNote)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbTextNote), tmp, true));
      result = (AECDbTextNote)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbTextNote), tmp, false);
    }
    else {
      result = (AECDbTextNote)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbTextNote), tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbTextNote_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbTextNote_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status code is cast to OdResult and returned.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbTextNote_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbTextNote_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The note is marshalled from native code on each call; the wrapper keeps no copy.
  /// </summary>
  public string GetNote() {
    string ret = CyneNix.AECDbTextNote_GetNote(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strNote is passed straight to native code, so a later GetNote reads whatever the native object
  /// stored.
  /// </summary>
  public void SetNote(string strNote) {
    CyneNix.AECDbTextNote_SetNote(swigCPtr, strNote);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static; takes a raw pointer and returns its native class name.
  /// </summary>
  protected static String getRealClassName(IntPtr ptr) {
    String ret = CyneNix.AECDbTextNote_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
