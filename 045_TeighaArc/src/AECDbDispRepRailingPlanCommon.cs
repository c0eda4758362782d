/*
 * Gives managed code a handle on a native AECDbDispRepRailingPlanCommon object: the constructor
 * stores the pointer, the static createObject and cast produce wrappers, and the instance methods
 * forward swigCPtr to matching CyneNix functions. After the native call returns, most methods
 * check SWIGPendingException and rethrow a stored native error before handing back a result.
 * Native lifetime follows the swigCMemOwn flag, which the factories set according to whether a
 * MemoryTransaction is current and which Dispose reads before deleting. The class sits between
 * AECDbDispRepRailingPlan and AECDbDispRepRailingPlan50, and each level keeps its own pointer
 * field.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
///     This class provides common representation of railing visualstyle-displays and is implemented in the AecDbArcRailingPlan class. 
///     It provides access to properties and other functionality not available with the associated entity.
///     Library: TA_SwigDbMgd
///     NameSpace: Teigha.Arc
/// </summary>
public class AECDbDispRepRailingPlanCommon : AECDbDispRepRailingPlan {
  /// <summary>
  /// This is the pointer as this level sees it, separate from the upcast pointer handed to the base
  /// constructor; Dispose resets it to a zero handle, and getCPtr returns it as it stands.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepRailingPlanCommon(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRailingPlanCommon_SWIGUpcast(cPtr), cMemoryOwn) { swigCPtr = new HandleRef(this, cPtr); }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRailingPlanCommon obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock is taken on the wrapper itself, so concurrent Dispose calls on one instance run one
    // after another instead of both seeing a non-zero handle.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRailingPlanCommon(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose is reached on every call, even when this level's handle was already zero
      // and there was nothing to free.
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepRailingPlanCommon cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbDispRepRailingPlanCommon_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRailingPlanCommon ret = null;
    // When a transaction is current, the owning wrapper goes to mt.AddObject and a second,
    // non-owning wrapper over the same pointer is returned. The native object's deletion then
    // rests with the transaction's copy, not with the caller's.
    if (mt != null) {
    mt.AddObject((AECDbDispRepRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlanCommon), pRet, true));
    ret = (AECDbDispRepRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlanCommon), pRet, false);
    }
    else
    {
      // Without a transaction, the caller's wrapper owns the native object, and disposing it
      // reaches delete_AECDbDispRepRailingPlanCommon.
      ret = (AECDbDispRepRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlanCommon), pRet, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped as non-owning, so this class's Dispose logic never deletes
    // it through the returned wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingPlanCommon_desc(), false);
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
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingPlanCommon_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // queryX builds its non-owning result with odrxCreateObjectInternal, which takes no type
    // argument, so the caller gets it typed only as OdRxObject and must cast it further.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRailingPlanCommon_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepRailingPlanCommon createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbDispRepRailingPlanCommon_createObject();
    AECDbDispRepRailingPlanCommon ret = null;
    if (mt != null) {
    mt.AddObject((AECDbDispRepRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlanCommon), pRet, true));
    ret = (AECDbDispRepRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlanCommon), pRet, false);
    }
    else
    {
      ret = (AECDbDispRepRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlanCommon), pRet, true);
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
    // The value is returned exactly as the native side reports it, with no mapping on the managed
    // side.
    ushort ret = CyneNix.AECDbDispRepRailingPlanCommon_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRailingPlanCommon_referenceModule(swigCPtr);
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
    int ret = CyneNix.AECDbDispRepRailingPlanCommon_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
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
    // Writing returns no status, so a native failure reaches the caller only as the exception
    // thrown by the pending check on the next line.
    CyneNix.AECDbDispRepRailingPlanCommon_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepRailingPlanCommon_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This member hides the inherited one of the same name, and it only delegates to drawableType.
  /// </summary>
  new public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }
}

}
