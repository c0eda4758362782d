/*
 * Wraps a native clip-volume object in a managed class. Most members pass swigCPtr to a CyneNix
 * function and then rethrow any exception the native side left pending. Vertices, entities,
 * subdivisions, angles, extensions, height, display set and name all live on the native object,
 * and the managed instance keeps no copy of them. Who owns the native memory is fixed when a
 * wrapper is built, either by the cMemoryOwn flag or by the current MemoryTransaction. Dispose
 * deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbClipVol : AECDbLayoutTool {
  /// <summary>
  /// Handle to the native object as this type. The constructor gives the base class the upcast
  /// pointer instead, so the base may hold a different address for the same object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn goes to the base and comes back as swigCMemOwn, which Dispose reads to decide
  /// whether to delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbClipVol(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbClipVol_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbClipVol obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of the
    // managed side throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two threads disposing at once from both reaching the native
    // delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete, so a later Dispose on the same instance cannot
          // delete again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbClipVol(swigCPtr);
        }
        // A zeroed handle makes every later Dispose skip this block, while base.Dispose still runs
        // on each call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbClipVol cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbClipVol_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbClipVol ret = null;
    // With a current transaction, an owning wrapper is registered there and a second, non-owning
    // wrapper over the same pointer is returned. The native object is then freed with the
    // transaction, not by disposing the result. Without a transaction, the returned wrapper owns
    // it.
    if(memoryTr != null) {
      memoryTr.AddObject(((AECDbClipVol)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVol), cPtr, true)));
      ret = ((AECDbClipVol)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVol), cPtr, false));
    } else {    
      ret = ((AECDbClipVol)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVol), cPtr, true));
    }
    // The pending check runs after the wrappers are built, so on failure a wrapper already added
    // to the transaction stays registered there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing it never deletes the
    // native descriptor.
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbClipVol_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbClipVol_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // No type is given here, so the helper picks the wrapper type itself. The result is never
    // owned.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbClipVol_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast, through the current transaction when one exists.
  /// </summary>
  public static AECDbClipVol createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbClipVol_createObject();
    AECDbClipVol ret = null;
    if(memoryTr != null) {
      memoryTr.AddObject(((AECDbClipVol)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVol), cPtr, true)));
      ret = ((AECDbClipVol)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVol), cPtr, false));
    } else {    
      ret = ((AECDbClipVol)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVol), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbClipVol_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbClipVol_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without range checking.
    int ret = CyneNix.AECDbClipVol_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbClipVol_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetVertexCount() {
    uint ret = CyneNix.AECDbClipVol_GetVertexCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is passed to the native call unchanged, with no managed range check against
  /// GetVertexCount.
  /// </summary>
  public Teigha.Core.OdGePoint2d GetVertexByIndex(uint iIndex) {
    // Built with ownership false, so disposing the returned point does not delete the native
    // point.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDbClipVol_GetVertexByIndex(swigCPtr, iIndex), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVertexByIndex(uint iIndex, Teigha.Core.OdGePoint2d pt) {
    CyneNix.AECDbClipVol_SetVertexByIndex(swigCPtr, iIndex, Teigha.Core.OdGePoint2d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetEntityCount() {
    uint ret = CyneNix.AECDbClipVol_GetEntityCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetEntityByIndex(uint iIndex) {
    // Applies the transaction ownership split to the returned object id: the transaction owns it
    // when present, otherwise the caller does.
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbClipVol_GetEntityByIndex(swigCPtr, iIndex);
    Teigha.TD.OdDbObjectId ret = null;
    if(memoryTr != null) {
      memoryTr.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddEntity(Teigha.TD.OdDbObjectId idEntity) {
    CyneNix.AECDbClipVol_AddEntity(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removal is keyed by object id, not by position in the entity list.
  /// </summary>
  public void RemoveEntity(Teigha.TD.OdDbObjectId idEntity) {
    CyneNix.AECDbClipVol_RemoveEntity(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveEntities() {
    CyneNix.AECDbClipVol_RemoveEntities(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetSubdivisionCount() {
    uint ret = CyneNix.AECDbClipVol_GetSubdivisionCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetSubdivisionByIndex(uint iIndex) {
    double ret = CyneNix.AECDbClipVol_GetSubdivisionByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddSubdivision(double dSubdivision) {
    CyneNix.AECDbClipVol_AddSubdivision(swigCPtr, dSubdivision);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removal is keyed by the double value itself, not by index. The value is passed as given and
  /// any matching happens natively.
  /// </summary>
  public void RemoveSubdivision(double dSubdivision) {
    CyneNix.AECDbClipVol_RemoveSubdivision(swigCPtr, dSubdivision);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveSubdivisions() {
    CyneNix.AECDbClipVol_RemoveSubdivisions(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStartAngle() {
    double ret = CyneNix.AECDbClipVol_GetStartAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartAngle(double dAngle) {
    CyneNix.AECDbClipVol_SetStartAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndAngle() {
    double ret = CyneNix.AECDbClipVol_GetEndAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndAngle(double dAngle) {
    CyneNix.AECDbClipVol_SetEndAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStartExtension() {
    double ret = CyneNix.AECDbClipVol_GetStartExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartExtension(double dExtension) {
    CyneNix.AECDbClipVol_SetStartExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndExtension() {
    double ret = CyneNix.AECDbClipVol_GetEndExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndExtension(double dExtension) {
    CyneNix.AECDbClipVol_SetEndExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHeight() {
    double ret = CyneNix.AECDbClipVol_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHeight(double dHeight) {
    CyneNix.AECDbClipVol_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetLowerExtension() {
    double ret = CyneNix.AECDbClipVol_GetLowerExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLowerExtension(double dExtension) {
    CyneNix.AECDbClipVol_SetLowerExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsUseModelExtentsForHeight() {
    bool ret = CyneNix.AECDbClipVol_IsUseModelExtentsForHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsUseModelExtentsForHeight(bool bUse) {
    CyneNix.AECDbClipVol_SetIsUseModelExtentsForHeight(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same ownership split as GetEntityByIndex for the returned id.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetDisplaySet() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbClipVol_GetDisplaySet(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(memoryTr != null) {
      memoryTr.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDisplaySet(Teigha.TD.OdDbObjectId idSet) {
    CyneNix.AECDbClipVol_SetDisplaySet(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idSet));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = CyneNix.AECDbClipVol_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECDbClipVol_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint2d GetSideAEndpoint() {
    // Unlike GetVertexByIndex, the point is built with ownership true, so disposing it deletes the
    // native point.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDbClipVol_GetSideAEndpoint(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGePoint2d GetSideBEndpoint() {
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDbClipVol_GetSideBEndpoint(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// new hides the base class's static of the same name. It works from a raw pointer, so it needs
  /// no instance.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbClipVol_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
/// <summary>
/// Calls gripStatus without base, so it dispatches virtually to any override.
/// </summary>
public void vb_gripStatus(Teigha.Core.GripStat status)
{
	gripStatus(status);
}
/// <summary>
/// The base. prefix calls the inherited implementation directly and skips any override in a
/// subclass.
/// </summary>
public Teigha.TD.Visibility vb_visibility()
{
	return base.visibility();
}
public string vb_material()
{
	return base.material();
}
/// <summary>
/// Virtual and called without base, so both this wrapper and the call it makes can be overridden.
/// </summary>
public virtual Teigha.TD.CollisionType vb_collisionType()
{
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
/// <summary>
/// Same virtual pattern as vb_collisionType.
/// </summary>
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
{
	return drawableType();
}

}
}
