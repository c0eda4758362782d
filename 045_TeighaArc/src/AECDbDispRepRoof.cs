/*
 * Binds a native AECDbDispRepRoof object to a managed wrapper that forwards creation, casting,
 * class lookup and DXF filing to CyneNix functions. The wrapper keeps its own pointer, while the
 * base receives an upcast one. Most calls then check SWIGPendingException and throw any native
 * error on the managed side. createObject and cast choose ownership from the current
 * MemoryTransaction, and Dispose deletes the native object only if this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
///     This class provides access to the display representation object for ARCROOF.
///     Library: TA_SwigDbMgd
///     NameSpace: Teigha.Arc
/// </summary>
public class AECDbDispRepRoof : AECDbDispRep {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the result of AECDbDispRepRoof_SWIGUpcast, while this level keeps cPtr
  /// unchanged for its own native calls.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepRoof(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRoof_SWIGUpcast(cPtr), cMemoryOwn) { swigCPtr = new HandleRef(this, cPtr); }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRoof obj) {
    // Mapping null to a zero handle lets callers pass a missing roof representation into native
    // calls without a managed null check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is turned off before the delete, so later Dispose calls skip the delete even if
        // the handle reset below were reached again.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRoof(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepRoof cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbDispRepRoof_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRoof ret = null;
    // If a transaction is current, the owning wrapper is handed to the transaction and the caller
    // receives a second, non-owning wrapper over the same native pointer.
    if (mt != null) {
    mt.AddObject((AECDbDispRepRoof)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoof), pRet, true));
    ret = (AECDbDispRepRoof)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoof), pRet, false);
    }
    else
    {
      ret = (AECDbDispRepRoof)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoof), pRet, true);
    }
    // By the time this check throws, the wrappers have been created, and in the transaction case
    // one has already been registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // desc needs no instance and wraps the native class descriptor without taking ownership of it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoof_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///     Returns the RXClass object that can be used to determine the class hierarchy of this object. Calling this method is equivalent 
  ///     to invoking the classDesc() method.
  ///     Library: TA_SwigDbMgd
  ///     NameSpace: Teigha.Arc
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRoof_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is built non-owning through odrxCreateObjectInternal and is typed only as
    // OdRxObject.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRoof_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepRoof createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbDispRepRoof_createObject();
    AECDbDispRepRoof ret = null;
    if (mt != null) {
    mt.AddObject((AECDbDispRepRoof)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoof), pRet, true));
    ret = (AECDbDispRepRoof)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoof), pRet, false);
    }
    else
    {
      ret = (AECDbDispRepRoof)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRoof), pRet, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  ///     Returns the DisplayRepFramework type of this object.
  ///     Library: TA_SwigDbMgd
  ///     NameSpace: Teigha.Arc
  /// </summary>
  public override ushort GetAECType() {
    // The ushort comes back from the native side unchanged.
    ushort ret = CyneNix.AECDbDispRepRoof_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRoof_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  ///     Reads .dxf file data of this object.
  ///     Library: TA_SwigDbMgd
  ///     NameSpace: Teigha.Arc
  ///     Arguments:
  ///     arg0: Teigha.TD.OdDbDxfFiler &pFiler;
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native reader's int status is cast directly to OdResult for the caller to inspect.
    int ret = CyneNix.AECDbDispRepRoof_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  ///     Writes .dxf file data of this object.
  ///     Library: TA_SwigDbMgd
  ///     NameSpace: Teigha.Arc
  ///     Arguments:
  ///     arg0: Teigha.TD.OdDbDxfFiler &pFiler;
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // No status is returned here, and failures show up only through the pending-exception check.
    CyneNix.AECDbDispRepRoof_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRoof_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the inherited member of the same name and forwards to drawableType.
  /// </summary>
  new public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }
}

}
