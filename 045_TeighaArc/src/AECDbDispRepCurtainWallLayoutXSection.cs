/*
 * Wraps a native curtain-wall layout cross-section display object, a direct subtype of the
 * curtain-wall layout wrapper rather than of the plan variants. .NET code can create it, cast to
 * it, query its class and exchange DXF fields. The constructor gives the base the upcast pointer
 * and stores the original in swigCPtr. Dispose frees the native object only if this wrapper owns
 * it. A pending-exception check after each native call turns native errors into .NET exceptions.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispRepCurtainWallLayoutXSection : AECDbDispRepCurtainWallLayout {
  private HandleRef swigCPtr;
  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepCurtainWallLayoutXSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallLayoutXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCurtainWallLayoutXSection obj) {
    // A null wrapper becomes a zero handle, so null can be forwarded to native code without a
    // separate check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The ownership flag is cleared before deleting and the handle is zeroed afterwards, so a
    // second Dispose cannot delete again. base.Dispose runs on every call.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallLayoutXSection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepCurtainWallLayoutXSection cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // A null pObj reaches the native cast as a zero handle via getCPtr.
      IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutXSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispRepCurtainWallLayoutXSection ret_val = null;
      // With a current memory transaction, an owning wrapper goes to the transaction and the
      // caller receives a non-owning one, tying the native lifetime to the transaction. With no
      // transaction, the returned wrapper owns the object.
      if(trans != null) {
        trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutXSection), cPtr, true) as AECDbDispRepCurtainWallLayoutXSection);
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutXSection), cPtr, false) as AECDbDispRepCurtainWallLayoutXSection;
      }
      else
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutXSection), cPtr, true) as AECDbDispRepCurtainWallLayoutXSection;
      // The pending native error is rethrown only after the wrappers have been created.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret_val;
  }

  public static new Teigha.Core.OdRxClass desc() {
      IntPtr ret = CyneNix.AECDbDispRepCurtainWallLayoutXSection_desc();
      // The returned descriptor is not owned, so disposing it never deletes the native class
      // descriptor.
      Teigha.Core.OdRxClass result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), ret, false) as Teigha.Core.OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public override Teigha.Core.OdRxClass isA() {
    // This reads the class from the native instance, whereas the static desc reads it from the
    // type.
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutXSection_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutXSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    // The untyped factory is used since the extension can be any OdRxObject subtype, and the
    // result carries no ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepCurtainWallLayoutXSection createObject() {
      Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutXSection_createObject();
      AECDbDispRepCurtainWallLayoutXSection ret_val = null;
      // This uses the same ownership split as cast: the transaction owns the new object if one is
      // active, otherwise the returned wrapper does.
      if(trans != null) {
        trans.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutXSection), cPtr, true) as AECDbDispRepCurtainWallLayoutXSection);
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutXSection), cPtr, false) as AECDbDispRepCurtainWallLayoutXSection;
      }
      else
        ret_val = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutXSection), cPtr, true) as AECDbDispRepCurtainWallLayoutXSection;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret_val;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCurtainWallLayoutXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepCurtainWallLayoutXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepCurtainWallLayoutXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast to OdResult unchecked, so an undefined value passes through as an
    // unnamed enum value.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCurtainWallLayoutXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static new string getRealClassName(IntPtr ptr) {
      // This is static and pointer-based, so it can be called without any wrapper instance.
      string ret = CyneNix.AECDbDispRepCurtainWallLayoutXSection_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public virtual new Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType, exposing it through a virtual member that hides the inherited one
    // of the same name.
    return drawableType();
  }

}

}
