/*
 * Wraps a native AECDbDispRepMassElemPlanCommon object in a managed class: each member passes the
 * stored native pointer to a matching CyneNix entry point and wraps or returns what comes back.
 * Instances come from the pointer constructor, or from createObject and cast, which check the
 * current memory transaction to decide which wrapper owns the native object. After every native
 * call, CyneNix.SWIGPendingException is checked and any pending exception is rethrown, so native
 * failures surface as managed exceptions. Dispose deletes the native object only when this wrapper
 * owns it, then hands off to the base class.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbDispRepMassElemPlanCommon : AECDbDispRepMassElem {
  /// <summary>
  /// Native pointer as seen at this class level. The base class is given an upcast pointer, so this
  /// handle is the one passed to every CyneNix call here. Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepMassElemPlanCommon(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMassElemPlanCommon_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMassElemPlanCommon obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, so a repeated Dispose cannot delete twice.
  /// The handle is zeroed even when this wrapper never owned the object. The base Dispose then runs
  /// with the flag already cleared.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMassElemPlanCommon(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With an active memory transaction, two wrappers over the same pointer are built. The owning
  /// one is registered with the transaction, and the non-owning one is returned, so the native
  /// lifetime ends with the transaction. Without a transaction, the returned wrapper owns the
  /// object.
  /// </summary>
  public static new AECDbDispRepMassElemPlanCommon cast(OdRxObject pObj) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassElemPlanCommon_cast(OdRxObject.getCPtr(pObj));
    AECDbDispRepMassElemPlanCommon ret = null;
    if (txn != null) 
    {
      txn.AddObject(ret = (Teigha.Arc.AECDbDispRepMassElemPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemPlanCommon), cPtr, true));
      ret = (Teigha.Arc.AECDbDispRepMassElemPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemPlanCommon), cPtr, false);
    }
    else
    {
      ret = (Teigha.Arc.AECDbDispRepMassElemPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemPlanCommon), cPtr, true);
    }
    // The check comes after the wrapper is built, so a native cast failure still throws before
    // anything is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // does not delete it natively.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemPlanCommon_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Unlike the static desc, this asks the instance for its runtime class, which can be a more
    // derived class.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMassElemPlanCommon_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result is wrapped without ownership, so disposing it leaves the native object alive.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMassElemPlanCommon_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership rule as cast: a transaction present means an owning wrapper goes to
  /// the transaction and a non-owning one is returned.
  /// </summary>
  public static AECDbDispRepMassElemPlanCommon createObject() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepMassElemPlanCommon_createObject();
    AECDbDispRepMassElemPlanCommon ret = null;
    if (txn != null) 
    {
      txn.AddObject(ret = (Teigha.Arc.AECDbDispRepMassElemPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemPlanCommon), cPtr, true));
      ret = (Teigha.Arc.AECDbDispRepMassElemPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemPlanCommon), cPtr, false);
    }
    else
    {
      ret = (Teigha.Arc.AECDbDispRepMassElemPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbDispRepMassElemPlanCommon), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMassElemPlanCommon_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepMassElemPlanCommon_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // A null filer reaches native code as a zero pointer through getCPtr. The native integer
    // result is cast directly to OdResult.
    OdResult ret = (OdResult)CyneNix.AECDbDispRepMassElemPlanCommon_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMassElemPlanCommon_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can name the native class before any wrapper exists.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMassElemPlanCommon_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;

            }
    /// <summary>
    /// Forwards to the inherited drawableType. Being virtual, it lets subclasses change the
    /// reported type.
    /// </summary>
    public virtual Core.OdGiDrawable.DrawableType vb_drawableType()
    {
        return drawableType();
    }
}

}
