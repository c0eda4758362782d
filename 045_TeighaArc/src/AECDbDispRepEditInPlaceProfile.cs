/*
 * Wraps a native edit-in-place profile display-representation object for .NET. Each member
 * forwards to a CyneNix entry point through the native pointer held in swigCPtr, then rethrows any
 * exception the native side left pending. Instances come from cast or createObject, and who owns
 * the native memory depends on whether a MemoryTransaction is current. Dispose deletes the native
 * object only while this wrapper still owns it, and it zeroes the pointer that every other member
 * relies on, so no member should be called after Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepEditInPlaceProfile : AECDbDispRep {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by the upcast call, while this class keeps the
  /// unconverted cPtr for its own native calls. cMemoryOwn decides whether Dispose later deletes
  /// the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepEditInPlaceProfile(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepEditInPlaceProfile_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepEditInPlaceProfile obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the delete, so a second Dispose finds swigCMemOwn false and
    // cannot delete twice. The handle is zeroed even for a non-owning wrapper, and base.Dispose
    // runs in every case.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepEditInPlaceProfile(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepEditInPlaceProfile cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepEditInPlaceProfile_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepEditInPlaceProfile ret = null;
    
    // With a transaction open, an owning wrapper is handed to the transaction and the caller gets
    // a second, non-owning wrapper over the same pointer, so the transaction rather than the
    // returned object releases the native memory. Without a transaction, the returned wrapper owns
    // it.
    if(mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEditInPlaceProfile), cPtr, true));
      ret = (AECDbDispRepEditInPlaceProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEditInPlaceProfile), cPtr, false);
    }
    else
      ret = (AECDbDispRepEditInPlaceProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEditInPlaceProfile), cPtr, true);
    
    // The check runs after wrapping, so a native failure surfaces as a .NET exception rather than
    // as a quietly bad result.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Ownership is false, so this wrapper never deletes the native class descriptor it points at.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepEditInPlaceProfile_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepEditInPlaceProfile_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepEditInPlaceProfile_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepEditInPlaceProfile createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepEditInPlaceProfile_createObject();
    AECDbDispRepEditInPlaceProfile ret = null;
    
    if(mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEditInPlaceProfile), cPtr, true));
      ret = (AECDbDispRepEditInPlaceProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEditInPlaceProfile), cPtr, false);
    }
    else
      ret = (AECDbDispRepEditInPlaceProfile)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepEditInPlaceProfile), cPtr, true);
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepEditInPlaceProfile_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepEditInPlaceProfile_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native call returns its status as an int, which is converted to OdResult for the caller.
    int ret = CyneNix.AECDbDispRepEditInPlaceProfile_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepEditInPlaceProfile_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepEditInPlaceProfile_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This forwards to the inherited drawableType. Because the method is virtual, a subclass can
  /// replace the result.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }   

}

}
