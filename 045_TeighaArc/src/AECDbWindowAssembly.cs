/*
 * Wraps a native window assembly object the same way: it keeps a HandleRef to the native pointer,
 * forwards calls to CyneNix entry points and checks for a pending exception after each one. cast,
 * createObject and CreateAECObject register an owning wrapper with any open MemoryTransaction and
 * return a non-owning one. Without a transaction the caller receives the owning wrapper. Besides
 * type queries and DXF I/O, it attaches a wall by id, fills a caller-supplied Profile2D and resets
 * settings from the style.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class AECDbWindowAssembly : AECDbGridAssembly {
  /// <summary>
  /// Native pointer for this class; the base keeps the upcast form. Dispose replaces it with a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The ownership flag is handed to the base constructor, and Dispose reads it back as
  /// swigCMemOwn.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbWindowAssembly(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbWindowAssembly_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbWindowAssembly obj) {
    // A null wrapper yields a zero handle rather than a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps the delete to a single call, and swigCMemOwn is cleared first so a repeated
  /// Dispose only zeroes the handle and calls base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbWindowAssembly(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns pointer to AECDbWindowAssembly
  /// </summary>

  public static AECDbWindowAssembly cast(Teigha.Core.OdRxObject pObj) {
    // Example: inside a transaction, mt keeps the owning wrapper of retCPtr and the caller gets a
    // non-owning one; outside a transaction, the caller's wrapper owns and will delete it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbWindowAssembly ret = null;
    IntPtr retCPtr = CyneNix.AECDbWindowAssembly_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssembly), retCPtr, true) as AECDbWindowAssembly);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssembly), retCPtr, false) as AECDbWindowAssembly;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssembly), retCPtr, true) as AECDbWindowAssembly;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the class of the OdRxObject
  /// </summary>

  public static new Teigha.Core.OdRxClass desc() {
    // Class descriptors are wrapped without ownership, so disposing them never deletes native
    // data.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbWindowAssembly_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns this object's class.
  /// </summary>

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbWindowAssembly_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns protocol extension class object from this object
  /// </summary>

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // No transaction is consulted and the returned wrapper never owns the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbWindowAssembly_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Create an instance of this class, returning a smart pointer to that instance.
  /// </summary>

  public new static AECDbWindowAssembly createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbWindowAssembly ret = null;
    // Same transaction split as cast, applied to a newly created native object.
    IntPtr retCPtr = CyneNix.AECDbWindowAssembly_createObject();
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssembly), retCPtr, true) as AECDbWindowAssembly);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssembly), retCPtr, false) as AECDbWindowAssembly;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssembly), retCPtr, true) as AECDbWindowAssembly;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbWindowAssembly_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbWindowAssembly_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Reads in custom data in AEC DXF format.</para>
  /// </summary>

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Any int from native code is accepted by the cast to OdResult.
    int ret = CyneNix.AECDbWindowAssembly_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// <para>Writes out custom data in AEC DXF format.</para>
  /// </summary>

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbWindowAssembly_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both ids are passed as native pointers; a null OdDbObjectId becomes a zero handle through
  /// getCPtr.
  /// </summary>
  public static AECDbWindowAssembly CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idWindowStyle) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbWindowAssembly ret = null;
    IntPtr retCPtr = CyneNix.AECDbWindowAssembly_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idWindowStyle));
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssembly), retCPtr, true) as AECDbWindowAssembly);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssembly), retCPtr, false) as AECDbWindowAssembly;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssembly), retCPtr, true) as AECDbWindowAssembly;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AttachWallAnchor(Teigha.TD.OdDbObjectId idWall) {
    // Only the wall's id crosses to native code; this wrapper keeps no managed reference to the
    // wall.
    CyneNix.AECDbWindowAssembly_AttachWallAnchor(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idWall));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override bool GetAECProfile(Teigha.FacetModeler.Profile2D rProfile) {
    // The native call writes into the caller's rProfile through its pointer, and the returned bool
    // comes straight from that call.
    bool ret = CyneNix.AECDbWindowAssembly_GetAECProfile(swigCPtr, Teigha.FacetModeler.Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDefaultsFromStyle() {
    // Takes no arguments, so which style supplies the defaults is decided by the native object.
    CyneNix.AECDbWindowAssembly_SetDefaultsFromStyle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static String getRealClassName (IntPtr ptr)
  {
    // Works from a raw pointer, so no wrapper instance is needed.
    String ret = CyneNix.AECDbWindowAssembly_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  #region Overriden methods

  /// <summary>
  /// These members forward to inherited methods under separate names; the two virtual ones can be
  /// overridden by subclasses.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) { gripStatus(status); }

  public Teigha.TD.Visibility vb_visibility() { return visibility(); }

  public String vb_material() { return material(); }

  public virtual Teigha.TD.CollisionType vb_collisionType() { return collisionType(); }

  public String vb_linetype() { return linetype(); }

  public Teigha.Core.LineWeight vb_lineWeight() { return lineWeight(); }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

  #endregion
}

#pragma warning restore 1591

}
