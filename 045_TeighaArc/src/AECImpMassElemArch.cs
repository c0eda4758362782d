/*
 * Wraps a native mass element whose native class derives from the one behind AECImpMassElem. It
 * keeps its own handle and routes its overrides through separate CyneNix entry points. Calls it
 * does not override, such as GetRise, SetRise, GetLocation and GetBody, reach the base class's
 * versions, which use the base's upcast handle to the same native object. Dispose deletes through
 * this level's delete call and then chains downward. Each base level then finds ownership already
 * cleared and only zeroes its own handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpMassElemArch : AECImpMassElem {
  /// <summary>
  /// A separate private field from the base's swigCPtr. This one holds the pointer at this class's
  /// level.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// A per-instance lock that guards the delete below, the same way the base class guards its own.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// cPtr is upcast once here and passed to AECImpMassElem's constructor, which upcasts again for
  /// its own base. The result is one native object seen through a chain of handles.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElemArch(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemArch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemArch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An undisposed owning wrapper is still released through Dispose on finalization.
  /// </summary>
  ~AECImpMassElemArch() {
    Dispose();
  }

  /** \details
    Deletes the underlying unmanaged C++ object if necessary.
  */
  public override void Dispose() {
    // Only this level issues the native delete, because swigCMemOwn is cleared first. For example,
    // with ownership true, this block deletes and clears the flag. base.Dispose then finds the
    // flag false and only zeroes AECImpMassElem's handle.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemArch(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The pointer is cast on the native side. The transaction keeps the owning wrapper, and the
  /// caller gets a non-owning one. Without a transaction, the caller's wrapper owns the object.
  /// </summary>
  public static AECImpMassElemArch cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memTransactionRet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECImpMassElemArch_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpMassElemArch ret = null;
    if (memTransactionRet != null) {
      memTransactionRet.AddObject((AECImpMassElemArch)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECImpMassElemArch)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    } else {
      ret = (AECImpMassElemArch)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    }
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemArch_desc(), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports this level's native class. The returned descriptor does not own its native object.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemArch_isA(swigCPtr), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemArch_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast.
  /// </summary>
  public static AECImpMassElemArch createObject() {
    Teigha.Core.MemoryTransaction memTransactionRet = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECImpMassElemArch_createObject();
    AECImpMassElemArch ret = null;
    if (memTransactionRet != null) {
      memTransactionRet.AddObject((AECImpMassElemArch)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECImpMassElemArch)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    } else {
      ret = (AECImpMassElemArch)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    }
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemArch_GetAECType(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This is not an override, because the base method is not virtual. A call through an
  /// AECImpMassElem reference reaches the base version instead.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECImpMassElemArch_referenceModule(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this level's fields through the native call. The int status is cast to OdResult
  /// unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpMassElemArch_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemArch_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemArch_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemArch_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base's hiding GetType, so a call through an AECImpMassElem reference reaches
  /// this native entry point.
  /// </summary>
  public override AECDbMassElem.Type GetType() {
    int ret = CyneNix.AECImpMassElemArch_GetType(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDbMassElem.Type)ret;
  }

  /// <summary>
  /// Width, depth, height and radius are overridden. GetRise is not, so it runs the base class's
  /// native call on the upcast handle.
  /// </summary>
  public override double GetWidth() {
    double ret = CyneNix.AECImpMassElemArch_GetWidth(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetDepth() {
    double ret = CyneNix.AECImpMassElemArch_GetDepth(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemArch_GetHeight(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetRadius() {
    double ret = CyneNix.AECImpMassElemArch_GetRadius(swigCPtr);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Setters pass values through without checks. SetRise and SetProfile are inherited and use the
  /// base handle.
  /// </summary>
  public override void SetWidth(double dWidth) {
    CyneNix.AECImpMassElemArch_SetWidth(swigCPtr, dWidth);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDepth(double dDepth) {
    CyneNix.AECImpMassElemArch_SetDepth(swigCPtr, dDepth);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetHeight(double dHeight) {
    CyneNix.AECImpMassElemArch_SetHeight(swigCPtr, dHeight);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetRadius(double dRadius) {
    CyneNix.AECImpMassElemArch_SetRadius(swigCPtr, dRadius);
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Applies the scale on the native side. The native int status is returned as OdResult.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    int ret = CyneNix.AECImpMassElemArch_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}
}
