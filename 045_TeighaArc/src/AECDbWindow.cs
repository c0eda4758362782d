/*
 * Wraps a native window object behind a managed handle: each method passes swigCPtr to a CyneNix
 * entry point, then rethrows any exception the native side left pending. Methods that hand back a
 * native object (cast, createObject, both CreateAECObject overloads, GetProfileDefinition) check
 * the current MemoryTransaction. When one is open, an owning wrapper is added to it and a
 * non-owning wrapper is returned, so the caller does not delete the native object. Without a
 * transaction the caller gets the owning wrapper. Dispose deletes the native object only while
 * this wrapper still owns it, then calls the base class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class AECDbWindow : AECDbOpenFiller {
  /// <summary>
  /// Pointer to the native object as this class sees it, while the base class receives the upcast
  /// form of the same pointer, so each layer holds its own handle. Dispose zeroes it, and any later
  /// call then passes a null pointer to native code.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn goes to the base constructor together with the upcast pointer, and Dispose later
  /// reads swigCMemOwn to decide whether to delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbWindow(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbWindow_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbWindow obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // managed side throwing on obj.swigCPtr.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks this instance so two threads cannot both delete the same native object. swigCMemOwn is
  /// cleared before the delete call, so a repeated Dispose skips the delete. The handle is zeroed
  /// even for non-owning wrappers, and base.Dispose runs on every call whether or not a handle was
  /// still held.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbWindow(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns pointer to AECDbWindow
  /// </summary>

  public static AECDbWindow cast(Teigha.Core.OdRxObject pObj) {
    // Example: with a transaction open, two wrappers share retCPtr; the owning one is kept by mt
    // and the returned one has cMemoryOwn false, so disposing the returned wrapper leaves the
    // native object in place.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbWindow ret = null;
    IntPtr retCPtr = CyneNix.AECDbWindow_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, true) as AECDbWindow);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, false) as AECDbWindow;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, true) as AECDbWindow;
    }
    // The check comes after wrapping, so when native code reported an error, the wrappers
    // (including any added to mt) already exist when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the class of the OdRxObject
  /// </summary>

  public static new Teigha.Core.OdRxClass desc() {
    // Wrapped with cMemoryOwn false and without consulting any transaction, so disposing the
    // returned class object never deletes the native class descriptor.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbWindow_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns this object's class.
  /// </summary>

  public override Teigha.Core.OdRxClass isA() {
    // Same non-owning wrapping as desc, but asked of this instance through swigCPtr rather than of
    // the type.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbWindow_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns protocol extension class object from this object
  /// </summary>

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike cast, no transaction is consulted and the result wrapper never owns the native
    // object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbWindow_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Create an instance of this class, returning a smart pointer to that instance.
  /// </summary>

  public new static AECDbWindow createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbWindow ret = null;
    // Follows the same ownership split as cast: an owning copy goes to the open transaction and a
    // non-owning copy is returned, otherwise the returned copy owns it.
    IntPtr retCPtr = CyneNix.AECDbWindow_createObject();
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, true) as AECDbWindow);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, false) as AECDbWindow;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, true) as AECDbWindow;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbWindow_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbWindow_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Reads in custom data in AEC DXF format.</para>
  /// </summary>

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result arrives as an int and is cast straight to OdResult; C# accepts any int
    // here, even one with no named member.
    int ret = CyneNix.AECDbWindow_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// <para>Writes out custom data in AEC DXF format.</para>
  /// </summary>

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbWindow_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the corner flag to the native factory at creation; ownership of the new object follows
  /// the same transaction rule as createObject.
  /// </summary>
  public static AECDbWindow CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idWindowStyle, bool bIsCornerWindow) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbWindow ret = null;
    IntPtr retCPtr = CyneNix.AECDbWindow_CreateAECObject__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idWindowStyle), bIsCornerWindow);
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, true) as AECDbWindow);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, false) as AECDbWindow;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, true) as AECDbWindow;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry that takes no corner flag; what the object starts with for that
  /// setting is decided on the native side.
  /// </summary>
  public static AECDbWindow CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idWindowStyle) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbWindow ret = null;
    IntPtr retCPtr = CyneNix.AECDbWindow_CreateAECObject__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idWindowStyle));
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, true) as AECDbWindow);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, false) as AECDbWindow;
    } else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindow), retCPtr, true) as AECDbWindow;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsCornerWindow() {
    bool ret = CyneNix.AECDbWindow_IsCornerWindow(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCornerWindow(bool bIsCornerWindow) {
    CyneNix.AECDbWindow_SetIsCornerWindow(swigCPtr, bIsCornerWindow);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both widths are written through out parameters by the native call; if a pending exception is
  /// then thrown, the caller never gets to read them.
  /// </summary>
  public void GetCornerWindowWidths(out double dWidth1, out double dWidth2) {
    CyneNix.AECDbWindow_GetCornerWindowWidths(swigCPtr, out dWidth1, out dWidth2);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetCornerWindowWidths(double dWidth1, double dWidth2) {
    CyneNix.AECDbWindow_SetCornerWindowWidths(swigCPtr, dWidth1, dWidth2);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to OpeningMeasure, and SetOpeningMeasure sends the enum back as an int,
  /// so the two methods exchange the same integer values.
  /// </summary>
  public OpeningMeasure GetOpeningMeasure() {
    int ret = CyneNix.AECDbWindow_GetOpeningMeasure(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OpeningMeasure)ret;
  }

  public void SetOpeningMeasure(OpeningMeasure eOpeningMeasure) {
    CyneNix.AECDbWindow_SetOpeningMeasure(swigCPtr, (int)eOpeningMeasure);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A read-only query with no matching setter in this class; the answer comes straight from the
  /// native object.
  /// </summary>
  public bool IsCornerOnStartOfWall() {
    bool ret = CyneNix.AECDbWindow_IsCornerOnStartOfWall(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Gets the shape associated with this opening. </para>
  /// </summary>

  public override Shape GetShapeType() {
    int ret = CyneNix.AECDbWindow_GetShapeType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Shape)ret;
  }

  /// <summary>
  /// <para>Gets the profile associated with this opening. </para>
  /// </summary>

  public override Teigha.TD.OdDbObjectId GetProfileDefinition() {
    // The OdDbObjectId is built directly rather than through the helper, but it keeps the
    // transaction rule: an owning copy goes to mt, a non-owning copy is returned.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    Teigha.TD.OdDbObjectId ret = null;
    IntPtr retCPtr = CyneNix.AECDbWindow_GetProfileDefinition(swigCPtr);
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(retCPtr, true));
      ret = new Teigha.TD.OdDbObjectId(retCPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(retCPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only pSource's native pointer is passed; a null pSource becomes a zero handle through
  /// OdRxObject.getCPtr.
  /// </summary>
  public override void copyFrom(Teigha.Core.OdRxObject pSource) {
    CyneNix.AECDbWindow_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static String getRealClassName (IntPtr ptr)
  {
    // Takes a raw pointer rather than swigCPtr, so it can be asked about any native address
    // without a wrapper instance.
    String ret = CyneNix.AECDbWindow_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  #region Overriden methods

  /// <summary>
  /// The vb_ members forward to inherited methods under separate names. vb_collisionType and
  /// vb_drawableType are virtual, so subclasses can replace them without changing the underlying
  /// calls.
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
