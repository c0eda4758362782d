/*
 * Wraps a native display-representation object so managed code can create it, cast to it, ask for
 * its runtime class and read or write its DXF fields. Most members pass the swigCPtr handle to a
 * matching CyneNix native entry point and then rethrow any exception the native side left pending.
 * Whether this wrapper owns the native object is set by the cMemoryOwn flag given at construction.
 * cast and createObject choose that flag according to whether a MemoryTransaction is current, and
 * Dispose deletes the native object only when the flag is still set.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepAnchorEntToNode : AECDbDispRep {
  /// <summary>
  /// The base class receives the pointer after the upcast call has converted it to the base type.
  /// This class keeps the original pointer, so each level of the hierarchy calls native code with a
  /// pointer of its own type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepAnchorEntToNode(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepAnchorEntToNode_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper from being collected while a native call that received the
    // handle is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of this
  /// method throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepAnchorEntToNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;

  /// <summary>
  /// The flag is cleared before the delete call and the handle is zeroed afterwards, so a second
  /// Dispose deletes nothing at this level. base.Dispose runs whether or not anything was deleted.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepAnchorEntToNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  private object locker = new object();

  /// <summary>
  /// With a current transaction, two wrappers share one native pointer. The wrapper passed to
  /// mt.AddObject is created as owner and the returned one is not, so disposing the returned
  /// wrapper leaves the native object alone. Without a transaction, the returned wrapper is the
  /// owner.
  /// </summary>
  public static AECDbDispRepAnchorEntToNode cast(OdRxObject pObj) { 
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepAnchorEntToNode_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepAnchorEntToNode ret = null; 
    if(mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorEntToNode), cPtr, true) as AECDbDispRepAnchorEntToNode);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorEntToNode), cPtr, false) as AECDbDispRepAnchorEntToNode;
    }
    else {
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorEntToNode), cPtr, true) as AECDbDispRepAnchorEntToNode;
    }
    // The native side records an exception instead of throwing across the boundary, and this check
    // rethrows it in managed code before ret is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// Wraps the static class descriptor with ownership false, so disposing the result leaves the
  /// native descriptor in place.
  /// </summary>
  public static OdRxClass desc() { 
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepAnchorEntToNode_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// Unlike the static desc, this asks the instance behind swigCPtr, so the answer follows that
  /// native object.
  /// </summary>
  public override OdRxClass isA() { 
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepAnchorEntToNode_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// The result is built with odrxCreateObjectInternal, which, unlike the calls above, is given no
  /// target type. It is created without ownership.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) { 
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepAnchorEntToNode_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  /// <summary>
  /// Uses the same ownership split as cast, but on a native object that has just been created.
  /// </summary>
  public static AECDbDispRepAnchorEntToNode createObject() { 
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepAnchorEntToNode_createObject();
    AECDbDispRepAnchorEntToNode ret = null; 
    if(mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorEntToNode), cPtr, true) as AECDbDispRepAnchorEntToNode);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorEntToNode), cPtr, false) as AECDbDispRepAnchorEntToNode;
    }
    else {
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchorEntToNode), cPtr, true) as AECDbDispRepAnchorEntToNode;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }



  /// <summary>
  /// The ushort comes back from the native call unchanged.
  /// </summary>
  public override ushort GetAECType() { 
    ushort ret = CyneNix.AECDbDispRepAnchorEntToNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; 
  }

  public void referenceModule() { 
    CyneNix.AECDbDispRepAnchorEntToNode_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }


  /// <summary>
  /// The native status arrives as an int and is only cast to OdResult, so the caller has to check
  /// it.
  /// </summary>
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepAnchorEntToNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Nothing is returned, so a failure shows up only as a pending native exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepAnchorEntToNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer rather than swigCPtr, so no wrapper instance is needed.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepAnchorEntToNode_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder to the inherited drawableType, which subclasses can override.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
