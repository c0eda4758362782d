/*
 * Wraps a native display-representation object in a managed class. Each method passes swigCPtr to
 * a matching CyneNix entry point, then checks CyneNix.SWIGPendingException so that a native
 * failure is raised as a managed exception once the call returns. Instances come from the pointer
 * constructor, from cast or from createObject, and the last two consult the current
 * MemoryTransaction to choose which wrapper carries the ownership flag. Dispose deletes the native
 * object only while this wrapper still owns it, then clears the handle and hands over to the base
 * class.
 */
using Teigha.Core;
using Teigha.TD;
using System;

namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECDbDispRepMassGroup : AECDbDispRep {
  /// <summary>
  /// Holds this level's pointer to the native object; the base class receives the upcast pointer
  /// instead, so the two values may differ.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Passes the upcast pointer to the base and keeps the original here; cMemoryOwn decides whether
  /// Dispose may later delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMassGroup(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls get a null pointer rather than the caller
  /// hitting a NullReferenceException.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassGroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete so a repeated Dispose cannot free the same
          // native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassGroup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so base cleanup happens on every call.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispRepMassGroup cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMassGroup_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepMassGroup mgdRet = null;
    // With a transaction open, the transaction receives a wrapper built with true and the caller
    // gets one built with false, so the returned copy is not the one flagged to own the pointer.
    if(mt != null)
    {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroup), ret, true) as AECDbDispRepMassGroup);
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroup), ret, false) as AECDbDispRepMassGroup;
    }
    else
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroup), ret, true) as AECDbDispRepMassGroup;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return mgdRet;
  }

  public static new OdRxClass desc() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepMassGroup_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepMassGroup_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassGroup_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepMassGroup createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMassGroup_createObject();
    AECDbDispRepMassGroup mgdRet = null;
    if(mt != null)
    {
      mt.AddObject( Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroup), ret, true) as AECDbDispRepMassGroup);
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroup), ret, false) as AECDbDispRepMassGroup;
    }
    else
      mgdRet = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMassGroup), ret, true) as AECDbDispRepMassGroup;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return mgdRet;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispRepMassGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMassGroup_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status code is cast straight to OdResult, so a code with no named member comes
    // through as a bare number.
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassGroup_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassGroup_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
