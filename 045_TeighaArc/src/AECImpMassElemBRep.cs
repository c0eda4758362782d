/*
 * A managed wrapper over a native mass element reached through a pointer. Each member passes the
 * stored handle to a matching CyneNix function, then rethrows any exception the native side left
 * pending. Instances come from createObject or cast. When a memory transaction is open, those
 * methods register a second wrapper with it. Dispose and the finalizer delete the native object
 * only while swigCMemOwn is set. Besides size queries and ScaleTo, the class reads and replaces a
 * body object and moves its fields through DWG and DXF filers.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;

public class AECImpMassElemBRep : AECImpMassElem {
  /// <summary>
  /// Holds the pointer as this class sees it. The base class keeps its own upcast copy. Dispose
  /// replaces this one with a zero handle once it is released.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// A lock private to each instance, taken only in Dispose, so a finalizer run and an explicit
  /// Dispose cannot both reach the native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer after CyneNix.AECImpMassElemBRep_SWIGUpcast, while this class
  /// keeps the unconverted cPtr. cMemoryOwn goes to the base, and swigCMemOwn, which Dispose tests,
  /// is not declared here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpMassElemBRep(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpMassElemBRep_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native calls built from it get a null pointer instead
  /// of throwing NullReferenceException here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpMassElemBRep obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached only if Dispose never ran, because Dispose calls GC.SuppressFinalize.
  /// </summary>
  ~AECImpMassElemBRep() {
    Dispose();
  }

  public override void Dispose() {
    // The unlocked checks avoid taking the lock when nothing is owned. The same test repeated
    // under the lock lets only the first of two racing callers reach the delete.
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the delete, so any Dispose that follows, even one
            // re-entered during the delete, finds nothing owned.
            swigCMemOwn = false;
            CyneNix.delete_AECImpMassElemBRep(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // With a zero handle, later Dispose calls go straight to the base, and member calls pass a
      // null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base releases its own upcast handle in its own Dispose.
    base.Dispose();
  }

  public static new AECImpMassElemBRep cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction open, two wrappers share cPtr: one built with true goes to the
    // transaction and one built with false is returned. With no transaction, the caller gets the
    // single wrapper built with true.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemBRep_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpMassElemBRep ret = null;
    if (mt != null) {
      mt.AddObject((AECImpMassElemBRep)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpMassElemBRep)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpMassElemBRep)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The pending check runs only after the wrappers exist, so on a native error the transaction
    // may already hold one.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // desc asks for the class descriptor without any instance, while isA asks through swigCPtr.
    // Both wrap the result with false.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemBRep_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemBRep_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpMassElemBRep_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction split as cast, but the pointer comes from
  /// CyneNix.AECImpMassElemBRep_createObject.
  /// </summary>
  public static AECImpMassElemBRep createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpMassElemBRep_createObject();
    AECImpMassElemBRep ret = null;
    if (mt != null) {
      mt.AddObject((AECImpMassElemBRep)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpMassElemBRep)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECImpMassElemBRep)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECImpMassElemBRep_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpMassElemBRep_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native int is cast to OdResult unchecked; a code outside the enum survives as an unnamed
    // value.
    int ret = CyneNix.AECImpMassElemBRep_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpMassElemBRep_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpMassElemBRep_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpMassElemBRep_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This override replaces the base member of the same name and returns the mass-element kind.
  /// ((object)elem).GetType() still yields the runtime System.Type.
  /// </summary>
  public override AECDbMassElem.Type GetType() {
    int ret = CyneNix.AECImpMassElemBRep_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDbMassElem.Type)ret;
  }

  public override double GetWidth() {
    double ret = CyneNix.AECImpMassElemBRep_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetDepth() {
    double ret = CyneNix.AECImpMassElemBRep_GetDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetHeight() {
    double ret = CyneNix.AECImpMassElemBRep_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_FacetModeler__Body GetBrepBody() {
    // The body pointer is wrapped with true, unlike the descriptor wrappers from desc and isA,
    // which use false.
    SWIGTYPE_p_FacetModeler__Body ret = new SWIGTYPE_p_FacetModeler__Body(CyneNix.AECImpMassElemBRep_GetBrepBody(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBrepBody(SWIGTYPE_p_FacetModeler__Body rBody) {
    CyneNix.AECImpMassElemBRep_SetBrepBody(swigCPtr, SWIGTYPE_p_FacetModeler__Body.getCPtr(rBody));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same unchecked int-to-OdResult cast as the filer reads.
  /// </summary>
  public override Teigha.Core.OdResult ScaleTo(Teigha.Core.OdGeScale3d sScale) {
    int ret = CyneNix.AECImpMassElemBRep_ScaleTo(swigCPtr, Teigha.Core.OdGeScale3d.getCPtr(sScale));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}

}
