/*
 * Wraps a native slice object in a managed class. Each method passes the stored handle to a
 * CyneNix entry point and then rethrows any exception the native side left pending. The factory
 * methods and GetEntityByIndex share one ownership rule. When a memory transaction is current, an
 * owning wrapper goes to the transaction and a non-owning wrapper is returned; otherwise the
 * caller gets the owning wrapper. Dispose deletes the native object only while this wrapper owns
 * it. The slice holds a width, a height and a list of entity ids, reports an area and a 2D profile
 * result, and overrides its base's layout-node queries.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;
using Teigha.FacetModeler;

public class AECDbSlice : AECDbLayoutTool {
  /// <summary>
  /// Pointer typed for this class; the base class keeps its own upcast copy of the same object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer after AECDbSlice_SWIGUpcast, while this class stores it
  /// unchanged, so each level calls native code with the pointer for its own type. cMemoryOwn
  /// decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbSlice(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbSlice_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbSlice obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
    // managed side throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before delete_AECDbSlice runs, so a second Dispose cannot delete
        // the same native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbSlice(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip the native block and go straight to
        // the base.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed even when the handle was already zero, so it can release the upcast
      // pointer it holds.
      base.Dispose(disposing);
    }
  }
  
  public static AECDbSlice cast(OdRxObject pObj)
  {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRetVal = CyneNix.AECDbSlice_cast(OdRxObject.getCPtr(pObj));
    AECDbSlice ret;
    if (txn != null)
    {
      // Two wrappers share one pointer, and only the one given to the transaction owns it.
      // Disposing the returned wrapper therefore never deletes the object.
      txn.AddObject((AECDbSlice)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlice), pRetVal, true));
      ret = (AECDbSlice)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlice), pRetVal, false);
    }
    else
    {
      ret = (AECDbSlice)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlice), pRetVal, true);
    }
    // The pending-exception check runs after the wrappers are built, so the transaction has
    // already received its wrapper when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it leaves the native
    // descriptor alone.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass),CyneNix.AECDbSlice_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbSlice_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal rather than the typed variant, so the wrapper type is not
    // fixed to one class here.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbSlice_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbSlice createObject() {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRetVal = CyneNix.AECDbSlice_createObject();
    AECDbSlice ret;
    if (txn != null)
    {
      txn.AddObject((AECDbSlice)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlice), pRetVal, true));
      ret =  (AECDbSlice)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlice), pRetVal, false);
    }
    else
    {
      ret = (AECDbSlice)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlice), pRetVal, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbSlice_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbSlice_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbSlice_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbSlice_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetWidth() {
    double ret = CyneNix.AECDbSlice_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWidth(double dWidth) {
    CyneNix.AECDbSlice_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHeight() {
    double ret = CyneNix.AECDbSlice_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeight(double dHeight) {
    CyneNix.AECDbSlice_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetEntityCount() {
    uint ret = CyneNix.AECDbSlice_GetEntityCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes unchecked to native code; GetEntityCount gives the count to compare it with.
  /// The returned id follows the same transaction ownership rule as the factories.
  /// </summary>
  public OdDbObjectId GetEntityByIndex(uint iIndex) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRetVal = CyneNix.AECDbSlice_GetEntityByIndex(swigCPtr, iIndex);
    OdDbObjectId ret;
    if (txn != null)
    {
      txn.AddObject(new OdDbObjectId(pRetVal, true));
      ret =  new OdDbObjectId(pRetVal, false);
    }
    else
    {
      ret = new OdDbObjectId(pRetVal, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Entities are referenced by object id. AddEntity and RemoveEntity change the list that
  /// GetEntityCount and GetEntityByIndex read.
  /// </summary>
  public void AddEntity(OdDbObjectId idEntity) {
    CyneNix.AECDbSlice_AddEntity(swigCPtr, OdDbObjectId.getCPtr(idEntity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveEntity(OdDbObjectId idEntity) {
    CyneNix.AECDbSlice_RemoveEntity(swigCPtr, OdDbObjectId.getCPtr(idEntity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSliceArea() {
    double ret = CyneNix.AECDbSlice_GetSliceArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The caller supplies the vector, and the native call writes the slice profiles into it; nothing
  /// is returned.
  /// </summary>
  public void GetSliceResult(StdVectorProfile2D rResult) {
    CyneNix.AECDbSlice_GetSliceResult(swigCPtr, StdVectorProfile2D.getCPtr(rResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override uint GetLayoutNodeCount() {
    uint ret = CyneNix.AECDbSlice_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutNodeIndex(uint iPos) {
    uint ret = CyneNix.AECDbSlice_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    // The matrix wrapper owns its native copy (true), so it is freed with the wrapper whether or
    // not a transaction exists.
    OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbSlice_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds the object from a block id and applies the same transaction ownership rule as
  /// createObject and cast.
  /// </summary>
  public static AECDbSlice CreateAECObject(OdDbObjectId idBlock) {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRetVal = CyneNix.AECDbSlice_CreateAECObject(OdDbObjectId.getCPtr(idBlock));
    AECDbSlice ret;
    if (txn != null)
    {
      txn.AddObject((AECDbSlice)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlice), pRetVal, true));
      ret = (AECDbSlice)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlice), pRetVal, false);
    }
    else
    {
      ret = (AECDbSlice)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlice), pRetVal, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and given a raw pointer, so it can name the native class of any pointer before a
  /// wrapper exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbSlice_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// The vb_ members forward to inherited members under names that do not clash with them.
  /// </summary>
  public void vb_gripStatus( Teigha.Core.GripStat status ) { this.gripStatus( status );  }

  public Teigha.TD.Visibility vb_visibility() 
  {
    return base.visibility();
  }

  public string vb_material() 
  {
    return base.material();
  }

  /// <summary>
  /// Unlike its neighbours, this is virtual and calls collisionType without base, so a subclass
  /// override of collisionType is used.
  /// </summary>
  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() 
  {
    return base.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() 
  {
    return base.lineWeight();
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() 
  {
    // Casting to OdGiDrawable selects that type's drawableType member, not a same-named member of
    // this class.
    return ((OdGiDrawable)this).drawableType();
  }
}

}
