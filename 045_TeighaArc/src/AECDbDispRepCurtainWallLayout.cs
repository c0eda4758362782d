/*
 * Wraps a native curtain wall layout display representation in a managed class, and every member
 * forwards to a CyneNix function using the stored native handle. After each native call, the code
 * checks CyneNix.SWIGPendingException.Pending and rethrows any exception raised on the native
 * side, so callers see native failures as managed exceptions. Wrappers come from createObject or
 * cast. These register an owning wrapper with the current MemoryTransaction when one is open.
 * Dispose deletes the native object only while this wrapper still owns it.
 */
using System;
using System.Runtime.InteropServices;
                                          
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {
public class AECDbDispRepCurtainWallLayout : AECDbDispRepGridAssembly {
  /// <summary>
  /// Holds the pointer as this class's own type and hides the inherited field; the base constructor
  /// is given the pointer converted by AECDbDispRepCurtainWallLayout_SWIGUpcast instead.
  /// </summary>
  new private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose on this wrapper deletes the native object; true means this
  /// wrapper is responsible for it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepCurtainWallLayout(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallLayout_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCurtainWallLayout obj) {
    // A null wrapper maps to a handle holding IntPtr.Zero, so a native call receives a null
    // pointer rather than the method throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so no later path through this
          // method can delete the same native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallLayout(swigCPtr);
        }
        // The handle is zeroed even when the wrapper never owned the object, so a second Dispose
        // skips straight to the base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  public static new AECDbDispRepCurtainWallLayout cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayout_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepCurtainWallLayout ret = null;
    // With a transaction open, two wrappers are built over the same pointer: the owning one (true)
    // goes to the transaction, and the caller gets one built with false, so disposing the returned
    // wrapper never deletes the native object.
    if(mt != null)
    {
        mt.AddObject(((AECDbDispRepCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayout), cPtr, true)));
        ret =  ((AECDbDispRepCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayout), cPtr, false));
    }
    else
        ret = ((AECDbDispRepCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayout), cPtr, true));
    // The pending-exception check runs only after the wrappers exist, so on a native failure any
    // owning wrapper has already been added to the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // leaves the native descriptor in place.
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepCurtainWallLayout_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = ((OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispRepCurtainWallLayout_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike cast, the wrapper type here is picked by Helpers.odrxCreateObjectInternal from the
    // native pointer, and the result is not owned.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCurtainWallLayout_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepCurtainWallLayout createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepCurtainWallLayout_createObject();
    AECDbDispRepCurtainWallLayout ret = null;
    if(mt != null)
    {
        mt.AddObject(((AECDbDispRepCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayout), cPtr, true)));
        ret =  ((AECDbDispRepCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayout), cPtr, false));
    }
    else
        ret = ((AECDbDispRepCurtainWallLayout)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallLayout), cPtr, true));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCurtainWallLayout_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepCurtainWallLayout_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native int is cast to OdResult with no range check, so a value outside the enum still
    // comes back as an OdResult.
    int ret = CyneNix.AECDbDispRepCurtainWallLayout_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCurtainWallLayout_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can be called on a pointer that has no managed wrapper
  /// yet.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepCurtainWallLayout_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual pass-through to the inherited drawableType, so a subclass can override the reported
  /// type.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
