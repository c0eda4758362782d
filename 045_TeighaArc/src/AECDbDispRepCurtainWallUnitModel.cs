/*
 * Wraps a native model display representation that derives from the curtain wall unit
 * representation and uses its own CyneNix entry points. The constructor upcasts the pointer for
 * the base, so this level and the base each hold a handle to the same native object. On Dispose,
 * this level deletes the native object first if it owns it. The base then runs with the ownership
 * flag already cleared and only zeroes its own handle. The static members cast, desc, createObject
 * and getRealClassName hide the base versions with new, so the type named in the call picks the
 * version.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// Adds no state beyond its own handle; every behaviour is forwarded to CyneNix functions named for
/// this class.
/// </summary>
public class AECDbDispRepCurtainWallUnitModel : AECDbDispRepCurtainWallUnit {
  /// <summary>
  /// Separate from the base field of the same name. This one holds the pointer before upcasting.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// For a pointer p with ownership true, the base receives the upcast of p with ownership true,
  /// and this level stores p itself.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispRepCurtainWallUnitModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepCurtainWallUnitModel_SWIGUpcast(cPtr),
      cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Typed to this class, so it returns this level's handle rather than the base's upcast one.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepCurtainWallUnitModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock on this keeps two threads that dispose together from both seeing ownership still set
  /// and deleting twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepCurtainWallUnitModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The ownership of the returned wrapper depends on whether a memory transaction is current when
  /// the call is made.
  /// </summary>
  new public static AECDbDispRepCurtainWallUnitModel cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepCurtainWallUnitModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepCurtainWallUnitModel retObject = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepCurtainWallUnitModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitModel), ret, true));
      retObject = (AECDbDispRepCurtainWallUnitModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitModel), ret, false);
    }
    else
      retObject = (AECDbDispRepCurtainWallUnitModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitModel), ret, true);

    // Rethrows a native failure only after the wrappers exist. The transaction already holds its
    // owning copy at that point.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Static and hidden with new, so calling it through the base type returns the base's descriptor
  /// instead.
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnitModel_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base, so even through a base reference it asks the native object for this
  /// class's runtime class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepCurtainWallUnitModel_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Protocol lookup uses this level's handle. The result is not owned by the caller.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepCurtainWallUnitModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Under an open transaction the caller's copy does not own the object, so disposing it leaves
  /// release to the transaction.
  /// </summary>
  new public static AECDbDispRepCurtainWallUnitModel createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepCurtainWallUnitModel_createObject();
    AECDbDispRepCurtainWallUnitModel retObject = null;
    if (mt != null) {
      mt.AddObject((AECDbDispRepCurtainWallUnitModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitModel), ret, true));
      retObject = (AECDbDispRepCurtainWallUnitModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitModel), ret, false);
    }
    else
      retObject = (AECDbDispRepCurtainWallUnitModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepCurtainWallUnitModel), ret, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Overrides the base and returns the type code reported by the native model object.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepCurtainWallUnitModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new rather than override, so a call through an AECDbDispRepCurtainWallUnit
  /// reference reaches the base entry point.
  /// </summary>
  new public void referenceModule() {
    CyneNix.AECDbDispRepCurtainWallUnitModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields through the filer's native handle and turns the int status into OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepCurtainWallUnitModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Returns no status, so a failure can surface only through the pending exception check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepCurtainWallUnitModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base version. A caller must name this class to get the model class name lookup.
  /// </summary>
  new protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepCurtainWallUnitModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Replaces the base virtual, so the call works the same through any reference type.
  /// </summary>
  public override Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
