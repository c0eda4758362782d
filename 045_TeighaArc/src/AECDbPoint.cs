/*
 * Wraps a native point object of the Arc module for .NET. Each method forwards to a CyneNix entry
 * point using the stored native handle, then rethrows any error the native side left pending.
 * Instances come from createObject or cast. Both consult the current MemoryTransaction to decide
 * whether the returned wrapper or the transaction owns the native object, and Dispose deletes the
 * native object only through the owning wrapper. The vb_ methods are thin forwarders to members
 * inherited from the base chain.
 */
namespace Teigha.Arc {


using System;
using System.Runtime.InteropServices;


public class AECDbPoint : AECDbGeo {
  /// <summary>
  /// Native pointer as this type sees it. Dispose sets it to a zero handle, and from then on
  /// getCPtr returns that zero handle for this instance.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn is handed to the base, whose swigCMemOwn flag decides in Dispose whether the native
  /// object is deleted. The base receives the pointer converted by AECDbPoint_SWIGUpcast, while
  /// this class keeps cPtr unchanged, so each level addresses the object through its own pointer
  /// type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbPoint(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbPoint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
  /// method throwing on the dereference.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance. The ownership flag is cleared before delete_AECDbPoint, so
  /// a repeated Dispose skips the delete. The handle is zeroed whether or not this wrapper owned
  /// the object, and only then does the base release its own state.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction active, two wrappers are built over the same pointer. The one added to the
  /// transaction owns the native object and the returned one does not, so the object lives until
  /// the transaction ends. Without a transaction the returned wrapper is the owner. The
  /// pending-error check runs after wrapping, so a failed native cast throws instead of returning
  /// the wrapper.
  /// </summary>
  public static new AECDbPoint cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbPoint_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbPoint ret = null;
    if ( trans != null ){ trans.AddObject(
      (AECDbPoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPoint), cPtr, true) ); ret = (AECDbPoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPoint), cPtr, false); } else {
      ret = (AECDbPoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPoint), cPtr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// desc and isA wrap the class descriptor with ownership false, so disposing the result never
  /// deletes the native descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbPoint_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbPoint_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The extension object is wrapped without a fixed type and without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbPoint_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership of the new native object follows the same transaction rule as cast.
  /// </summary>
  public static new AECDbPoint createObject() {
    Teigha.Core.MemoryTransaction trans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbPoint_createObject();
    AECDbPoint ret = null;
    if ( trans != null ){ trans.AddObject(
      (AECDbPoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPoint), cPtr, true) ); ret = (AECDbPoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPoint), cPtr, false); } else {
      ret = (AECDbPoint)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPoint), cPtr, true); }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbPoint_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbPoint_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is converted directly to OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbPoint_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbPoint_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the class name from a raw pointer, so no wrapper is needed.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbPoint_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ members forward to inherited members. vb_gripStatus and vb_collisionType call through
  /// this, so overrides apply; the others call base directly and skip any override in this class.
  /// </summary>
  public new void vb_gripStatus(Teigha.Core.GripStat status) {
    this.gripStatus(status);
  }

  public new Teigha.TD.Visibility vb_visibility() {
    return base.visibility();
  }

  public new string vb_material() {
    return base.material();
  }

  public new virtual Teigha.TD.CollisionType vb_collisionType() {
    return this.collisionType();
  }

  public new string vb_linetype() {
    return base.linetype();
  }

  public new Teigha.Core.LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  /// <summary>
  /// Reaches drawableType through the OdGiDrawable type.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
