/*
 * Managed wrapper over a native grip extension object, built on the same pattern as the other
 * wrappers. Handles go to CyneNix entry points, and whether a result owns its native object
 * depends on the current MemoryTransaction. A pending native error is rethrown after each call.
 * getGripPoints is the one operation specific to this type: it hands the native object an
 * AECGripManager and a StdVectorAECGripPtr and returns an AECGr_Result.
 */
namespace Teigha.Arc {
       using System;
       using System.Runtime.InteropServices;
       using System.ComponentModel;
using Teigha.Core;
    

public class AECGripExtension : OdRxObject {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGripExtension(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripExtension_SWIGUpcast(cPtr), cMemoryOwn)
   {
    // Keeps the pointer as AECGripExtension while the base holds the OdRxObject upcast.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGripExtension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object, and ownership is dropped first;
        // together with the handle reset below, this stops repeated Dispose calls from deleting
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGripExtension(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECGripExtension cast(OdRxObject pObj) {
    MemoryTransaction _point0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECGripExtension_cast(OdRxObject.getCPtr(pObj));
  AECGripExtension ret_ = null;
            // A current transaction takes the owning wrapper and the caller receives a non-owning
            // one over the same pointer, so disposing the returned object leaves the native object
            // to the transaction.
            if (_point0 != null)
            {
                _point0.AddObject((AECGripExtension)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripExtension), ret, true));
                ret_ = (AECGripExtension)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripExtension), ret, false);
            }
            else
            {
                ret_ = (AECGripExtension)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripExtension), ret, true);
            }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripExtension_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGripExtension_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result is built with odrxCreateObjectInternal rather than the typed variant, so that
    // helper decides the wrapper's type. The returned wrapper does not own the object.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGripExtension_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECGripExtension createObject() {
    MemoryTransaction _point0 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
            IntPtr ret = CyneNix.AECGripExtension_createObject();
  AECGripExtension ret_ = null;
            if (_point0 != null)
            {
                _point0.AddObject((AECGripExtension)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripExtension), ret, true));
                ret_ = (AECGripExtension)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripExtension), ret, false);
            }
            else
            {
                ret_ = (AECGripExtension)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGripExtension), ret, true);
            }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_;
  }
  /// <summary>
  /// Virtual, but the call reaches the native method through swigCPtr, so a managed override
  /// changes only managed callers. Both arguments travel as handles, so aPts refers to the same
  /// native vector the native code works on. A null for either argument becomes a null pointer.
  /// </summary>
  public virtual AECGr_Result getGripPoints(AECGripManager pContext, StdVectorAECGripPtr aPts) {
    AECGr_Result ret = (AECGr_Result)CyneNix.AECGripExtension_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), StdVectorAECGripPtr.getCPtr(aPts));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw pointer and needs no instance.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGripExtension_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
