/*
 * Exposes a native grid-assembly display representation to .NET through thin forwarding methods.
 * Every call passes swigCPtr to a CyneNix function and then rethrows any exception left pending by
 * that call. Wrappers are obtained from cast or createObject, and the current MemoryTransaction,
 * if any, decides which wrapper owns the native memory. Dispose frees that memory only while
 * ownership is held, and it zeroes the pointer, so the other members must not be called after
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

public class AECDbDispRepGridAssembly : AECDbDispRep {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer produced by the upcast call, while this wrapper stores the
  /// original cPtr for calls specific to this class.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepGridAssembly(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepGridAssembly_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepGridAssembly obj) {
    // A null object becomes a zero handle, which native code receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is dropped before the delete call, so a second Dispose skips the delete.
    // base.Dispose is reached whether or not the handle was already zero.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepGridAssembly(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepGridAssembly cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepGridAssembly_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepGridAssembly ret = null;
    
    // An open transaction takes an owning wrapper and the caller receives a non-owning one over
    // the same pointer. When no transaction is open, the caller's wrapper owns the memory and its
    // Dispose deletes the native object.
    if(mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepGridAssembly), cPtr, true));
      ret = (AECDbDispRepGridAssembly)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepGridAssembly), cPtr, false);
    }
    else
      ret = (AECDbDispRepGridAssembly)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepGridAssembly), cPtr, true);
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing it never deletes the
    // descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepGridAssembly_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepGridAssembly_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The native queryX result is wrapped without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepGridAssembly_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepGridAssembly createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepGridAssembly_createObject();
    AECDbDispRepGridAssembly ret = null;
    
    // createObject applies the same ownership split as cast. Inside a transaction, the returned
    // object is a non-owning view of the newly created native instance.
    if(mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepGridAssembly), cPtr, true));
      ret = (AECDbDispRepGridAssembly)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepGridAssembly), cPtr, false);
    }
    else
      ret = (AECDbDispRepGridAssembly)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepGridAssembly), cPtr, true);
    
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepGridAssembly_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepGridAssembly_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // Reading DXF fields returns a native status code, which is cast to OdResult.
    int ret = CyneNix.AECDbDispRepGridAssembly_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepGridAssembly_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The real class name is looked up from a raw pointer, so no wrapper is needed.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepGridAssembly_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This simply returns the inherited drawableType. Because the method is virtual, derived
  /// wrappers can override it.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }   

}

}
