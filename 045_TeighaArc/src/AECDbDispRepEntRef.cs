/*
 * Gives .NET code a handle on a native entity-reference display representation, with every call
 * routed through CyneNix using the pointer kept in swigCPtr. After each native call, any exception
 * the native side recorded is rethrown here. cast and createObject build the wrapper, and they
 * hand ownership either to the current MemoryTransaction or to the returned object. Dispose
 * releases the native object only when this wrapper owns it, and it clears the pointer that every
 * other member uses.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepEntRef : AECDbDispRep {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// swigCPtr keeps the pointer as passed, while the base receives the upcast form, so each level
  /// calls native code with its own view of the same object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepEntRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepEntRef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepEntRef obj) {
    // A null argument yields a zero handle, which lets callers pass an optional wrapper straight
    // to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Resetting swigCMemOwn before the delete guards against a repeated Dispose freeing the object
    // twice. After this block the handle is zero whether or not this wrapper owned the object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepEntRef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepEntRef cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepEntRef_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepEntRef ret = null;
    
    // Two wrappers share one pointer here. Only the one given to the transaction owns the memory,
    // so the returned wrapper's Dispose will not delete it.
    if(mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEntRef), cPtr, true));
      ret = (AECDbDispRepEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEntRef), cPtr, false);
    }
    else
      ret = (AECDbDispRepEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEntRef), cPtr, true);
    
    // This is checked only after the result is wrapped, so any exception left by the native cast
    // is raised before the caller receives the object.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepEntRef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // The returned class descriptor is wrapped without ownership, so disposing it leaves the
    // native descriptor alone.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepEntRef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The protocol object is wrapped without ownership, and its wrapper type is left to the helper
    // rather than named here.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepEntRef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepEntRef createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepEntRef_createObject();
    AECDbDispRepEntRef ret = null;
    
    if(mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEntRef), cPtr, true));
      ret = (AECDbDispRepEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEntRef), cPtr, false);
    }
    else
      ret = (AECDbDispRepEntRef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEntRef), cPtr, true);
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepEntRef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepEntRef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The int status from native DXF reading is converted to OdResult.
    int ret = CyneNix.AECDbDispRepEntRef_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepEntRef_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This method is static and takes a raw pointer, so it works without a wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepEntRef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }   

}

}
