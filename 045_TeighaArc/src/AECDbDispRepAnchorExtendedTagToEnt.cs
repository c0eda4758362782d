/*
 * Wraps a native display-representation object and derives from the AECDbDispRepAnchorTagToEnt
 * wrapper, so every wrapper object holds two handles to it, one for each level. Most members send
 * this level's swigCPtr to the matching CyneNix call and then rethrow any exception left pending
 * by native code. The cMemoryOwn flag from construction decides ownership of the native object.
 * cast and createObject set it according to whether a MemoryTransaction is current, and Dispose
 * releases the object at this level before handing on to the base level.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepAnchorExtendedTagToEnt : AECDbDispRepAnchorTagToEnt {
  /// <summary>
  /// The base wrapper is built from the pointer as converted by the upcast call, while this level
  /// stores the unconverted pointer for its own native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepAnchorExtendedTagToEnt(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepAnchorExtendedTagToEnt_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null argument, so native code gets a null pointer and no
  /// NullReferenceException is raised here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepAnchorExtendedTagToEnt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;

  /// <summary>
  /// swigCMemOwn is inherited, so clearing it here also affects the base Dispose that follows. If
  /// this wrapper owned the object, the flag is false by the time the AECDbDispRepAnchorTagToEnt
  /// level runs, so that level only zeroes its own handle and the native object is deleted once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepAnchorExtendedTagToEnt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  private object locker = new object();

  /// <summary>
  /// When a transaction is current, the transaction receives an owning wrapper and the caller gets
  /// a second, non-owning wrapper over the same pointer, so the caller's Dispose does not delete
  /// it. With no transaction, the caller's wrapper owns the object.
  /// </summary>
  public static AECDbDispRepAnchorExtendedTagToEnt cast(OdRxObject pObj) { 
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepAnchorExtendedTagToEnt_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepAnchorExtendedTagToEnt ret = null; 
    if(mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorExtendedTagToEnt), cPtr, true) as AECDbDispRepAnchorExtendedTagToEnt);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorExtendedTagToEnt), cPtr, false) as AECDbDispRepAnchorExtendedTagToEnt;
    }
    else {
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorExtendedTagToEnt), cPtr, true) as AECDbDispRepAnchorExtendedTagToEnt;
    }
    // Exceptions raised in native code are stored instead of crossing the boundary. This check
    // turns a stored one into a managed throw before the result is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// The descriptor is wrapped without ownership, so disposing it does not delete the native
  /// descriptor.
  /// </summary>
  public static OdRxClass desc() { 
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepAnchorExtendedTagToEnt_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// Queries the native instance through swigCPtr rather than returning the static descriptor.
  /// </summary>
  public override OdRxClass isA() { 
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepAnchorExtendedTagToEnt_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// Wraps the protocol-extension result with odrxCreateObjectInternal, without a target type and
  /// without ownership.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) { 
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepAnchorExtendedTagToEnt_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// A newly created native object goes through the same ownership choice as cast.
  /// </summary>
  public static AECDbDispRepAnchorExtendedTagToEnt createObject() { 
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepAnchorExtendedTagToEnt_createObject();
    AECDbDispRepAnchorExtendedTagToEnt ret = null; 
    if(mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorExtendedTagToEnt), cPtr, true) as AECDbDispRepAnchorExtendedTagToEnt);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorExtendedTagToEnt), cPtr, false) as AECDbDispRepAnchorExtendedTagToEnt;
    }
    else {
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorExtendedTagToEnt), cPtr, true) as AECDbDispRepAnchorExtendedTagToEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }



  /// <summary>
  /// Overrides the base level's GetAECType with this class's own native entry point.
  /// </summary>
  public override ushort GetAECType() { 
    ushort ret = CyneNix.AECDbDispRepAnchorExtendedTagToEnt_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  public void referenceModule() { 
    CyneNix.AECDbDispRepAnchorExtendedTagToEnt_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int status from native code is cast to OdResult with no check here.
  /// </summary>
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepAnchorExtendedTagToEnt_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Because the method returns nothing, an error can only surface through the pending-exception
  /// check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepAnchorExtendedTagToEnt_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than this level's handle, so it can be called without a wrapper
  /// instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepAnchorExtendedTagToEnt_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual wrapper around the inherited drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
