/*
 * Wraps a native two-dimensional layout grid as a managed object that forwards each call through a
 * handle to CyneNix entry points. After every native call it checks for a pending native exception
 * and rethrows it in .NET. Methods that return new native objects choose ownership by the current
 * MemoryTransaction: with a transaction open, the transaction gets an owning wrapper and the
 * caller gets a non-owning one. The grid exposes type, clip boundary, holes, nodes, cells and
 * their transforms, contours and closest-cell lookup.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

public class AECDbLayoutGrid2d : AECDbCellLayoutTool {
  /// <summary>
  /// Holds this class's own native pointer, separate from the upcast pointer handed to the base
  /// class, so that calls specific to this class reach the right native address.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbLayoutGrid2d(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbLayoutGrid2d_SWIGUpcast(cPtr), cMemoryOwn) {
    // Only the raw pointer is stored here; ownership is tracked by the base through cMemoryOwn.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbLayoutGrid2d obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // managed NullReferenceException.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The flag is cleared before the native delete, so a second Dispose cannot free the same
    // object twice; the handle is zeroed whether or not this wrapper owned it, and base.Dispose
    // runs in every case.
    lock (this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbLayoutGrid2d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbLayoutGrid2d cast(OdRxObject pObj)
  {
    // The transaction must be read before the native cast, because the branch below decides which
    // wrapper owns the result.
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECDbLayoutGrid2d_cast(OdRxObject.getCPtr(pObj));
    AECDbLayoutGrid2d ret = null;
// Two wrappers share one pointer here: the one given to the transaction owns it and frees it when
// the transaction ends, and the returned one is non-owning. Without a transaction, the returned
// wrapper owns the pointer itself.
if (txn != null)
{
  txn.AddObject((AECDbLayoutGrid2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid2d), ptr, true));
  ret = ((AECDbLayoutGrid2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid2d), ptr, false));
}
else
{
  ret = (AECDbLayoutGrid2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid2d), ptr, true);
}

    // The pending-exception check runs after wrapping, so if the native call failed, the wrapper
    // already built is dropped and the native error surfaces as a .NET exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new OdRxClass desc() {
    // The class descriptor is wrapped without ownership (false), so disposing the returned
    // OdRxClass never deletes the native descriptor.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbLayoutGrid2d_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbLayoutGrid2d_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // queryX resolves the wrapper type from the returned pointer and also does not take ownership.
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbLayoutGrid2d_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction-dependent ownership split as cast, applied to a freshly created
  /// native grid.
  /// </summary>
  public static AECDbLayoutGrid2d createObject()
  {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECDbLayoutGrid2d_createObject();
    AECDbLayoutGrid2d ret = null;
if (txn != null)
{
  txn.AddObject((AECDbLayoutGrid2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid2d), ptr, true));
  ret = ((AECDbLayoutGrid2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid2d), ptr, false));
}
else
{
  ret = (AECDbLayoutGrid2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid2d), ptr, true);
}

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbLayoutGrid2d_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbLayoutGrid2d_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast straight to OdResult, with no mapping of
  /// unknown codes.
  /// </summary>
  public override OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbLayoutGrid2d_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbLayoutGrid2d_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Has the same signature as object.GetType, so it hides it: a reference typed as this class
  /// returns the LayoutGridType, but a call through object or a base reference still yields the CLR
  /// Type.
  /// </summary>
  public LayoutGridType GetType() {
    int ret = CyneNix.AECDbLayoutGrid2d_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (LayoutGridType)ret;
  }

  /// <summary>
  /// The enum is passed as its int value, so any int cast to LayoutGridType reaches native code
  /// unchanged.
  /// </summary>
  public void SetType(LayoutGridType eType) {
    CyneNix.AECDbLayoutGrid2d_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The concrete wrapper type is chosen from the native object's runtime class rather than fixed
  /// to AECImpObj, then cast.
  /// </summary>
  public AECImpObj GetGrid()
  {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECDbLayoutGrid2d_GetGrid(swigCPtr);
    AECImpObj ret = null;
if (txn != null)
{
  txn.AddObject(((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true)));
  ret = ((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false));
}
else
{
  ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
}

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a new OdDbObjectId wrapper, not a shared one; ownership follows the same transaction
  /// rule as the object factories.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetClip()
  {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECDbLayoutGrid2d_GetClip(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
if (txn != null)
{
  txn.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
  ret = new Teigha.TD.OdDbObjectId(ptr, false);
}
else
{
  ret = new Teigha.TD.OdDbObjectId(ptr, true);
}

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetClip(Teigha.TD.OdDbObjectId spidClipPolyline) {
    CyneNix.AECDbLayoutGrid2d_SetClip(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(spidClipPolyline));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetHoleCount() {
    uint ret = CyneNix.AECDbLayoutGrid2d_GetHoleCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to native code unchecked here; valid values are presumably 0 to GetHoleCount()
  /// - 1, e.g. 0, 1 and 2 for a count of 3.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetHoleByIndex(uint iIndex)
  {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECDbLayoutGrid2d_GetHoleByIndex(swigCPtr, iIndex);
    Teigha.TD.OdDbObjectId ret = null;
if (txn != null)
{
  txn.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
  ret = new Teigha.TD.OdDbObjectId(ptr, false);
}
else
{
  ret = new Teigha.TD.OdDbObjectId(ptr, true);
}

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Holes are added and removed by object id; whether duplicates are kept is left to the native
  /// side.
  /// </summary>
  public void AddHole(Teigha.TD.OdDbObjectId idHole) {
    CyneNix.AECDbLayoutGrid2d_AddHole(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idHole));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveHole(Teigha.TD.OdDbObjectId idHole) {
    CyneNix.AECDbLayoutGrid2d_RemoveHole(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idHole));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override uint GetLayoutNodeCount() {
    uint ret = CyneNix.AECDbLayoutGrid2d_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutCellCount() {
    uint ret = CyneNix.AECDbLayoutGrid2d_GetLayoutCellCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps a position in the layout sequence to a node index, with no range check on the managed
  /// side.
  /// </summary>
  public override uint GetLayoutNodeIndex(uint iPos) {
    uint ret = CyneNix.AECDbLayoutGrid2d_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutCellIndex(uint iPos) {
    uint ret = CyneNix.AECDbLayoutGrid2d_GetLayoutCellIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    // The returned matrix wrapper is created as owning (true), so each call yields an independent
    // OdGeMatrix3d that frees its own native copy.
    OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbLayoutGrid2d_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdGeMatrix3d GetLayoutCellTransform(uint iPos) {
    OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbLayoutGrid2d_GetLayoutCellTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both contours go to the native side by handle, so the caller's Contour2D objects are operated
  /// on in place rather than copied back.
  /// </summary>
  public override OdResult GetCellContour(uint iIndex, Teigha.FacetModeler.Contour2D rCellBoundContour, Teigha.FacetModeler.Contour2D rCellContour) {
    int ret = CyneNix.AECDbLayoutGrid2d_GetCellContour(swigCPtr, iIndex, Teigha.FacetModeler.Contour2D.getCPtr(rCellBoundContour), Teigha.FacetModeler.Contour2D.getCPtr(rCellContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override OdResult GetClosestCellTo(OdGePoint3d ptGivenPoint, out uint iIndex) {
    // iIndex is filled by the native call through the out parameter; the OdResult should be
    // checked before the index is relied on.
    int ret = CyneNix.AECDbLayoutGrid2d_GetClosestCellTo(swigCPtr, OdGePoint3d.getCPtr(ptGivenPoint), out iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Builds a grid from a block object id and wraps it under the same transaction-dependent
  /// ownership split as createObject.
  /// </summary>
  public static AECDbLayoutGrid2d CreateAECObject(Teigha.TD.OdDbObjectId idBlock)
  {
    MemoryTransaction txn = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ptr = CyneNix.AECDbLayoutGrid2d_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock));
    AECDbLayoutGrid2d ret = null;
if (txn != null)
{
  txn.AddObject((AECDbLayoutGrid2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid2d), ptr, true));
  ret = ((AECDbLayoutGrid2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid2d), ptr, false));
}
else
{
  ret = (AECDbLayoutGrid2d)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid2d), ptr, true);
}

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static new string getRealClassName(global::System.IntPtr ptr) {
    // Static and pointer-based, so the concrete class name can be read from a raw pointer before
    // any wrapper exists.
    string ret = CyneNix.AECDbLayoutGrid2d_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The vb_ helpers give direct names for inherited members; most call base explicitly, which
  /// skips any override in a further subclass.
  /// </summary>
  public void vb_gripStatus(GripStat status) {
    gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility() {
    return base.visibility();
  }

  public string vb_material() {
    return base.material();
  }

  public new virtual Teigha.TD.CollisionType vb_collisionType() {
    // Unlike the neighbouring helpers, this goes through this.collisionType(), so virtual dispatch
    // picks up a subclass override.
    return this.collisionType();
  }

  public string vb_linetype() {
    return base.linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return base.lineWeight();
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // The cast to OdGiDrawable selects that interface's drawableType, not a same-named member on
    // this class's hierarchy.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

}

}
