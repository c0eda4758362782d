/*
 * Wraps a native curtain wall layout model display representation that derives from
 * AECDbDispRepCurtainWallLayout, and each member forwards to a CyneNix function on the stored
 * handle. After every native call, a pending native exception is retrieved and thrown. A caller
 * obtains instances through createObject or cast. When a MemoryTransaction is current, that
 * transaction holds the wrapper that owns the native object. Dispose releases this level's handle
 * first, then calls the base Dispose so the parent wrapper can clear its own handle.
 */
using System;
using System.Runtime.InteropServices;
                                          
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {
public class AECDbDispRepCurtainWallLayoutModel : AECDbDispRepCurtainWallLayout {
  /// <summary>
  /// Typed pointer for this class; it hides the parent's field, and the parent is constructed from
  /// the pointer returned by AECDbDispRepCurtainWallLayoutModel_SWIGUpcast.
  /// </summary>
  new private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// When cMemoryOwn is true, this wrapper's Dispose deletes the native object; when false, the
  /// native object outlives the wrapper.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepCurtainWallLayoutModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallLayoutModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCurtainWallLayoutModel obj) {
    // Passing null yields an IntPtr.Zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes, and it drops ownership first, so a repeated call cannot
        // reach the delete again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallLayoutModel(swigCPtr);
        }
        // After this the handle is zero, so later Dispose calls skip the native part and only run
        // the base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static new AECDbDispRepCurtainWallLayoutModel cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutModel_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepCurtainWallLayoutModel ret = null;
    // If a transaction is open, it receives the owning wrapper, and the caller receives a
    // non-owning wrapper over the same pointer. The native object is therefore not deleted when
    // the returned wrapper is disposed.
    if(mt != null)
    {
        mt.AddObject(((AECDbDispRepCurtainWallLayoutModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutModel), cPtr, true)));
        ret =  ((AECDbDispRepCurtainWallLayoutModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutModel), cPtr, false));
    }
    else
        ret = ((AECDbDispRepCurtainWallLayoutModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutModel), cPtr, true));
    // This check comes after wrapping, so when the native cast raised an error, the wrappers were
    // already built and any owning one already registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // The descriptor wrapper does not own the native class object.
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepCurtainWallLayoutModel_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepCurtainWallLayoutModel_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The helper chooses the managed wrapper type for the queried object, and the result is
    // created without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCurtainWallLayoutModel_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepCurtainWallLayoutModel createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayoutModel_createObject();
    AECDbDispRepCurtainWallLayoutModel ret = null;
    if(mt != null)
    {
        mt.AddObject(((AECDbDispRepCurtainWallLayoutModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutModel), cPtr, true)));
        ret =  ((AECDbDispRepCurtainWallLayoutModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutModel), cPtr, false));
    }
    else
        ret = ((AECDbDispRepCurtainWallLayoutModel)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayoutModel), cPtr, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCurtainWallLayoutModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepCurtainWallLayoutModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status integer becomes an OdResult without validation.
    int ret = CyneNix.AECDbDispRepCurtainWallLayoutModel_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCurtainWallLayoutModel_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than an instance, so it works before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepCurtainWallLayoutModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever the inherited drawableType reports; being virtual, it can be overridden.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
