/*
 * Wraps a native display-representation object so managed code can create one, cast an existing
 * object to it, query its class and move its fields to and from a DXF filer. Nearly every member
 * forwards swigCPtr to a matching CyneNix function and then checks for an exception that native
 * code left pending. The cMemoryOwn flag set at construction records whether this wrapper owns the
 * native object. cast and createObject set that flag according to whether a MemoryTransaction is
 * current, and Dispose deletes the object only while the flag is set.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepAnchorTagToEnt : AECDbDispRep {
  /// <summary>
  /// The upcast call converts the pointer for the AECDbDispRep base, while the unconverted pointer
  /// stays here in swigCPtr for this level's native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepAnchorTagToEnt(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepAnchorTagToEnt_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle instead of causing a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepAnchorTagToEnt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;

  /// <summary>
  /// The lock serializes concurrent Dispose calls. Setting swigCMemOwn to false before deleting and
  /// then zeroing the handle means a later call skips the delete. base.Dispose still runs every
  /// time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepAnchorTagToEnt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  private object locker = new object();

  /// <summary>
  /// If a transaction is active, the wrapper passed to mt.AddObject owns the native object and the
  /// returned wrapper does not, so only the transaction's wrapper can delete it. Otherwise the
  /// returned wrapper owns it.
  /// </summary>
  public static AECDbDispRepAnchorTagToEnt cast(OdRxObject pObj) { 
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepAnchorTagToEnt_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepAnchorTagToEnt ret = null; 
    if(mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorTagToEnt), cPtr, true) as AECDbDispRepAnchorTagToEnt);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorTagToEnt), cPtr, false) as AECDbDispRepAnchorTagToEnt;
    }
    else {
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorTagToEnt), cPtr, true) as AECDbDispRepAnchorTagToEnt;
    }
    // Native code stores an exception instead of throwing through the call, and this line rethrows
    // it in managed code.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing it leaves the native
  /// descriptor alone.
  /// </summary>
  public static OdRxClass desc() { 
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepAnchorTagToEnt_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// Asks the instance behind swigCPtr for its class, unlike the static desc.
  /// </summary>
  public override OdRxClass isA() { 
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepAnchorTagToEnt_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// Uses odrxCreateObjectInternal without a target type and wraps the result as not owned.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) { 
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepAnchorTagToEnt_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// Applies the cast ownership rule to a native object created by this call.
  /// </summary>
  public static AECDbDispRepAnchorTagToEnt createObject() { 
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepAnchorTagToEnt_createObject();
    AECDbDispRepAnchorTagToEnt ret = null; 
    if(mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorTagToEnt), cPtr, true) as AECDbDispRepAnchorTagToEnt);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorTagToEnt), cPtr, false) as AECDbDispRepAnchorTagToEnt;
    }
    else {
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorTagToEnt), cPtr, true) as AECDbDispRepAnchorTagToEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }



  /// <summary>
  /// Returns the ushort from native code unchanged.
  /// </summary>
  public override ushort GetAECType() { 
    ushort ret = CyneNix.AECDbDispRepAnchorTagToEnt_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  public void referenceModule() { 
    CyneNix.AECDbDispRepAnchorTagToEnt_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// The native status comes back as an int and is only converted to OdResult, so callers must test
  /// the result.
  /// </summary>
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepAnchorTagToEnt_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Returns nothing, so the pending-exception check is the only way a failure reaches the caller.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepAnchorTagToEnt_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer instead of swigCPtr, so it works without a wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepAnchorTagToEnt_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overridable wrapper that returns the inherited drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
