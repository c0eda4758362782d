/*
 * Wraps a native reference-document object from the CyneNix library as a managed AECDbObject. Each
 * member passes swigCPtr to a matching CyneNix function and then rethrows any error the native
 * side recorded in SWIGPendingException. Instances come from createObject or cast, and their
 * wrappers are tied to the current MemoryTransaction when one is open. Dispose deletes the native
 * object only through the wrapper that owns it. GetReference and SetReference read and write the
 * stored reference string, and dxfInFields and dxfOutFields carry the object's fields through a
 * DXF filer.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbRefDoc : AECDbObject {
  /// <summary>
  /// Native pointer for this class's own view of the object, while the base keeps the upcast
  /// pointer it was given. It is reset to zero by Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by AECDbRefDoc_SWIGUpcast and this class stores the
  /// raw pointer, so both levels address the same native object. cMemoryOwn decides whether
  /// disposing deletes it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbRefDoc(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbRefDoc_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  /// <summary>
  /// A null wrapper yields a zero handle, so the native call receives a null pointer instead of the
  /// managed side throwing NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbRefDoc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before delete_AECDbRefDoc and zeroing the handle make a second call go
  /// straight to base.Dispose, so the native object is deleted at most once. A non-owning wrapper
  /// only drops its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbRefDoc(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbRefDoc cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction open, two wrappers are built over the same pointer. The owning one goes
    // to the transaction and the caller gets a non-owning one, so deletion follows the
    // transaction's wrapper rather than the returned one. Without a transaction, the caller's
    // wrapper owns the object.
    MemoryTransaction txt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRefDoc_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbRefDoc obj = null;
    if (txt != null) {
      txt.AddObject((AECDbRefDoc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRefDoc), ret, true));
      obj = (AECDbRefDoc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRefDoc), ret, false);
    } else {
      obj = (AECDbRefDoc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRefDoc), ret, true);
    }
    // Native errors are recorded rather than thrown across the boundary, and this check turns one
    // into a managed exception. The same check follows every native call in this class.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Wrapped with ownership false, so disposing the returned class descriptor never deletes the
    // native one.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRefDoc_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRefDoc_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The untyped helper picks the managed type from the native object rather than from
    // protocolClass. The returned wrapper does not own it.
    Teigha.Core.OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbRefDoc_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbRefDoc createObject() {
    // Ownership follows the same transaction rule as cast: the transaction owns the object when
    // present, otherwise the caller does.
    MemoryTransaction txt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRefDoc_createObject();
    AECDbRefDoc obj = null;
    if (txt != null) {
      txt.AddObject((AECDbRefDoc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRefDoc), ret, true));
      obj = (AECDbRefDoc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRefDoc), ret, false);
    } else {
      obj = (AECDbRefDoc)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbRefDoc), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbRefDoc_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbRefDoc_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbRefDoc_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbRefDoc_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetReference() {
    string ret = CyneNix.AECDbRefDoc_GetReference(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReference(string strReference) {
    CyneNix.AECDbRefDoc_SetReference(swigCPtr, strReference);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbRefDoc_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// drawableType is reached through virtual dispatch, so an override in a subclass is what runs.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
