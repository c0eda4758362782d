/*
 * Wraps a native AECDbDispRepMassElemXSection object in a managed class derived from
 * AECDbDispRepMassElem. Every member calls a CyneNix function with the stored native pointer. New
 * wrappers come from the pointer constructor, createObject or cast. The latter two check the
 * current memory transaction: when one exists, the transaction holds the owning wrapper and the
 * caller receives a non-owning one. After each native call, a pending native exception is rethrown
 * as a managed one. Dispose deletes the native object only if owned, then calls the base Dispose.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepMassElemXSection : AECDbDispRepMassElem {
  /// <summary>
  /// Pointer at this class level, used for every CyneNix call in the class and zeroed on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepMassElemXSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassElemXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassElemXSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The inherited ownership flag is cleared before the native delete, so a second Dispose, or the
  /// base one that runs next, does not delete again. The handle is zeroed even when not owned.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassElemXSection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a memory transaction, an owning wrapper is registered with it and a non-owning wrapper
  /// over the same pointer is returned, so native deletion follows the transaction. Without one,
  /// the returned wrapper owns the object.
  /// </summary>
  public static new AECDbDispRepMassElemXSection cast(OdRxObject pObj) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassElemXSection_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepMassElemXSection ret = null;
    if (txn != null) 
    {
      txn.AddObject(ret = (Teigha.Arc.AECDbDispRepMassElemXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemXSection), cPtr, true));
      ret = (Teigha.Arc.AECDbDispRepMassElemXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemXSection), cPtr, false);
    }
    else
    {
      ret = (Teigha.Arc.AECDbDispRepMassElemXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemXSection), cPtr, true);
    }
    // The native cast may record an exception, which is only rethrown here after wrapping.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // Wraps the class descriptor without ownership, so disposing the result does not free it
    // natively.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemXSection_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Returns the runtime class of the instance, which may be more derived than the one desc
    // reports.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemXSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The wrapper does not own the returned object, so its disposal leaves native state untouched.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassElemXSection_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies the same ownership split as cast when a memory transaction is active.
  /// </summary>
  public static AECDbDispRepMassElemXSection createObject() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassElemXSection_createObject();
    AECDbDispRepMassElemXSection ret = null;
    if (txn != null) 
    {
      txn.AddObject(ret = (Teigha.Arc.AECDbDispRepMassElemXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemXSection), cPtr, true));
      ret = (Teigha.Arc.AECDbDispRepMassElemXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemXSection), cPtr, false);
    }
    else
    {
      ret = (Teigha.Arc.AECDbDispRepMassElemXSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemXSection), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassElemXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepMassElemXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // A null filer becomes a zero pointer through getCPtr. The native integer result is cast
    // directly to OdResult.
    OdResult ret = (OdResult)CyneNix.AECDbDispRepMassElemXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassElemXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can name the class without an instance.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassElemXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;

            }
    /// <summary>
    /// A virtual forwarder to the inherited drawableType, letting subclasses override the reported
    /// type.
    /// </summary>
    public virtual Core.OdGiDrawable.DrawableType vb_drawableType()
    {
        return drawableType();
    }
}

}
