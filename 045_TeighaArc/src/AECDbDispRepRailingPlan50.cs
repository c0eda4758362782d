/*
 * Wraps a native AECDbDispRepRailingPlan50 object held by pointer, so managed code can create it,
 * cast to it, read its class descriptor and file it to and from DXF. The constructor and the
 * static factories make the wrappers, and each instance method passes swigCPtr to the matching
 * CyneNix function. Most of the methods check SWIGPendingException right after the native call and
 * rethrow any stored native error before returning. Ownership is tracked by the inherited
 * swigCMemOwn flag, which createObject and cast set according to whether a MemoryTransaction is
 * current, and Dispose deletes the native object only while that flag is true.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
///     This class provides detailed representation of railing visualstyle-based displays and is implemented in the 
///     AecDbArcRailingPlan50 class. It provides access to properties and other functionality not available with the associated entity.
///     Library: TA_SwigDbMgd
///     NameSpace: Teigha.Arc
/// </summary>
public class AECDbDispRepRailingPlan50 : AECDbDispRepRailingPlanCommon {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by AECDbDispRepRailingPlan50_SWIGUpcast, while
  /// this level keeps the raw cPtr; cMemoryOwn decides whether this class's Dispose later deletes
  /// the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepRailingPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepRailingPlan50_SWIGUpcast(cPtr), cMemoryOwn) { swigCPtr = new HandleRef(this, cPtr); }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepRailingPlan50 obj) {
    // A null wrapper becomes a zero handle, so passing null into a native call hands it a null
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the delete call and the handle is zeroed
          // afterwards, so a second Dispose finds nothing to free and cannot delete the same
          // native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepRailingPlan50(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDispRepRailingPlan50 cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbDispRepRailingPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepRailingPlan50 ret = null;
    // With a current transaction, two wrappers share one pointer: the owning one is registered
    // with the transaction, and the returned one is non-owning, so Dispose on the returned object
    // never calls delete_AECDbDispRepRailingPlan50.
    if (mt != null) {
    mt.AddObject((AECDbDispRepRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan50), pRet, true));
    ret = (AECDbDispRepRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan50), pRet, false);
    }
    else
    {
      ret = (AECDbDispRepRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan50), pRet, true);
    }
    // This check runs after the wrappers are built, so in the transaction case an owning wrapper
    // is already registered when the pending native exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingPlan50_desc(), false);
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
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepRailingPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepRailingPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDispRepRailingPlan50 createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbDispRepRailingPlan50_createObject();
    AECDbDispRepRailingPlan50 ret = null;
    if (mt != null) {
    mt.AddObject((AECDbDispRepRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan50), pRet, true));
    ret = (AECDbDispRepRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan50), pRet, false);
    }
    else
    {
      ret = (AECDbDispRepRailingPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepRailingPlan50), pRet, true);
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
    ushort ret = CyneNix.AECDbDispRepRailingPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispRepRailingPlan50_referenceModule(swigCPtr);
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
    // The native status arrives as an int and is cast straight to OdResult, so a code with no
    // named member still comes through as a plain enum value.
    int ret = CyneNix.AECDbDispRepRailingPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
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
    CyneNix.AECDbDispRepRailingPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // This method is static and takes a raw IntPtr rather than swigCPtr, so it can report the
    // native class name of a pointer that has no wrapper yet.
    string ret = CyneNix.AECDbDispRepRailingPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new modifier hides an inherited member with the same name, and the body simply forwards to
  /// the inherited drawableType call.
  /// </summary>
  new public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }
}

}
