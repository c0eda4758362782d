using Teigha.Core;
using Teigha.TD;
using System;

namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassGroupModel : AECDbDispRepMassGroup {
  /// <summary>
  /// Shadows the parent's private pointer; each Model-level call here uses this value rather than
  /// the upcast one held by AECDbDispRepMassGroup.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor is given the upcast pointer, so both levels refer to the same native
  /// object through their own pointer types.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassGroupModel(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassGroupModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassGroupModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object is already disposed or was never bound, so no native delete
      // is attempted.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassGroupModel(swigCPtr);
        }
        // Zeroing the handle makes later calls on this wrapper pass a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepMassGroupModel cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMassGroupModel_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepMassGroupModel mgdRet = null;
    // Without a transaction, the single returned wrapper is created with true and its Dispose is
    // what deletes the native object.
    if(mt != null)
    {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupModel), ret, true) as AECDbDispRepMassGroupModel);
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupModel), ret, false) as AECDbDispRepMassGroupModel;
    }
    else
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupModel), ret, true) as AECDbDispRepMassGroupModel;
    // The check comes after the wrapper is built, so a native failure still throws even though a
    // wrapper may already sit in the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return mgdRet;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepMassGroupModel_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepMassGroupModel_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The extension object is wrapped with false, so disposing the result never deletes the native
    // protocol object.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassGroupModel_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepMassGroupModel createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMassGroupModel_createObject();
    AECDbDispRepMassGroupModel mgdRet = null;
    if(mt != null)
    {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupModel), ret, true) as AECDbDispRepMassGroupModel);
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupModel), ret, false) as AECDbDispRepMassGroupModel;
    }
    else
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroupModel), ret, true) as AECDbDispRepMassGroupModel;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return mgdRet;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassGroupModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepMassGroupModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMassGroupModel_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassGroupModel_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassGroupModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType on the inherited chain; the new virtual slot hides the parent's
    // vb_drawableType instead of overriding it.
    return drawableType();
  }

}

}
