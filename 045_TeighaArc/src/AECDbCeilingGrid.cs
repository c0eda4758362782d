/*
 * Wraps a native ceiling grid, a kind of AECDbLayoutGrid2d, and forwards each call through CyneNix
 * with the pointer in swigCPtr. The wrappers returned by cast, createObject and CreateAECObject
 * split ownership by transaction. With a current MemoryTransaction the transaction holds an owning
 * wrapper and the caller gets a non-owning one over the same pointer; otherwise the caller owns
 * the result. Each native call is followed by a check that rethrows any pending native exception.
 * The vb_ methods expose inherited members under separate names.
 */
namespace Teigha.Arc {
  using Teigha.TD;
using Teigha.Core;

/**
<summary>Ceiling Grid View Representation</summary>
<remarks>The object is obtained by calling the AECDbCeilingGrid.CreateAECObject() static function</remarks>
*/
public class AECDbCeilingGrid : AECDbLayoutGrid2d {
  /// <summary>
  /// Pointer as this exact type; the base class was given the CyneNix-upcast pointer, so the
  /// ceiling-grid calls below must pass this field.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /**
    <param name="cPtr">Native object pointer.</param>
    <param name="cMemoryOwn">Memory ownership flag.</param>
     <code>TD_Arc</code> C# API
  */
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbCeilingGrid(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbCeilingGrid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbCeilingGrid obj) {
    // Null maps to a zero pointer, so a missing wrapper reaches native code as a null pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Ownership is cleared before the delete so this wrapper frees the native grid at most
        // once; a zeroed handle makes any later Dispose skip straight to the base.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbCeilingGrid(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts an object with base OdRx type to object of this type via instantiation on <paramref name="pObj"/>
  /// </summary>
  /// <param name="pObj">Object to convert.</param>
  /// <returns>Object of the type instantiated on the <paramref name="pObj"/></returns>
  public static AECDbCeilingGrid cast(OdRxObject pObj) {
    // With a transaction, the transaction keeps the owning wrapper and the caller gets a
    // non-owning twin over cPtr; without one, the caller's wrapper owns it.
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCeilingGrid_cast(OdRxObject.getCPtr(pObj));
    AECDbCeilingGrid ret = null;
    if (memTr != null)
    {
      memTr.AddObject((AECDbCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCeilingGrid), cPtr, true));
      ret = (AECDbCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCeilingGrid), cPtr, false);
    }
    else
    {
      ret = (AECDbCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCeilingGrid), cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns pointer to class description
  /// </summary>
  /// <returns>OdRxClass that contains the description for this class</returns>
  public static OdRxClass desc() {
    // Returned non-owning, so disposing the description never deletes the native class.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbCeilingGrid_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns runtime type info for the current object.
  /// </summary>
  /// <returns>Runtime type info for this class</returns>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbCeilingGrid_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Internal use only.
  /// </summary>
  /// <param name="protocolClass">The native pointer of OdRxClass</param>
  /// <returns>The OdRxObject</returns>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbCeilingGrid_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static factory method create instance of this class.
  /// </summary>
  /// <returns>created instance</returns>
  public static AECDbCeilingGrid createObject() {
    // The fresh native grid's lifetime follows whichever wrapper owns it: the transaction's under
    // a transaction, otherwise the returned one.
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCeilingGrid_createObject();
    AECDbCeilingGrid ret = null;
    if (memTr != null)
    {
      memTr.AddObject((AECDbCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCeilingGrid), cPtr, true));
      ret = (AECDbCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCeilingGrid), cPtr, false);
    }
    else
    {
      ret = (AECDbCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCeilingGrid), cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbCeilingGrid_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbCeilingGrid_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECDbCeilingGrid_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbCeilingGrid_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Create AEC object instance that represents grid 2d for given block.
  /// </summary>
  public static AECDbCeilingGrid CreateAECObject(OdDbObjectId idBlock) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The block is passed by the native pointer of its id. The result is a typed ceiling-grid
    // wrapper, not an object id, and it follows the same ownership split as createObject.
    global::System.IntPtr cPtr = CyneNix.AECDbCeilingGrid_CreateAECObject(OdDbObjectId.getCPtr(idBlock));
    AECDbCeilingGrid ret = null;
    if (memTr != null)
    {
      memTr.AddObject((AECDbCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCeilingGrid), cPtr, true));
      ret = (AECDbCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCeilingGrid), cPtr, false);
    }
    else
    {
      ret = (AECDbCeilingGrid)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCeilingGrid), cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbCeilingGrid_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void vb_gripStatus(GripStat status) {
    // gripStatus is called virtually, so a derived wrapper's override handles the status.
    gripStatus(status);
  }

  public Visibility vb_visibility() {
    // base.visibility() binds to the base implementation and skips any override declared in
    // classes derived from this one; vb_material, vb_linetype and vb_lineWeight do the same.
    return base.visibility();
  }

  public string vb_material() {
    return base.material();
  }

  public virtual CollisionType vb_collisionType() {
    // collisionType is called virtually, unlike the base-bound vb_ methods, so derived overrides
    // apply.
    return collisionType();
  }

  public string vb_linetype() {
    return base.linetype();
  }

  public LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}
}
