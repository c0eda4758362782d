namespace Teigha.Arc {
public class AECDbLayoutGrid3d : AECDbVolumeLayoutTool {
  /// <summary>
  /// Returns the wrapper's stored native handle, or a handle holding IntPtr.Zero when obj is null,
  /// so native calls get a null pointer instead of a NullReferenceException.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public
new 
static
System.Runtime.InteropServices.HandleRef getCPtr(AECDbLayoutGrid3d obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The base class gets the pointer after CyneNix.AECDbLayoutGrid3d_SWIGUpcast converts it to the
  /// base type, while this class keeps the pointer as passed in swigCPtr; cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbLayoutGrid3d(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbLayoutGrid3d_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Runs under a lock on this instance, so concurrent Dispose calls cannot both reach the native
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // The native object is deleted only when this wrapper owns it. The flag is cleared before
        // the delete, so a second pass cannot free the same pointer twice.
        if(base.swigCMemOwn) {
          base.swigCMemOwn = false;
          CyneNix.delete_AECDbLayoutGrid3d(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so any later Dispose skips the
        // native branch and only reaches base.Dispose.
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Native type-checked cast of pObj. The native result is wrapped before the pending-exception
  /// check, so a failed native call may still create wrappers before the throw.
  /// </summary>
  public static new AECDbLayoutGrid3d cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryManager smartPtrsManager = Teigha.Core.MemoryManager.GetMemoryManager();
    Teigha.Core.MemoryTransaction transact = smartPtrsManager.GetCurrentTransaction();

    global::System.IntPtr cPtr = CyneNix.AECDbLayoutGrid3d_cast(Teigha.Core.OdRxObject.getCPtr(pObj));

    AECDbLayoutGrid3d ret = null;

    // With an active memory transaction, two wrappers share one pointer. The owning one goes to
    // the transaction, which frees the object when the transaction ends. The caller gets a
    // non-owning one, so disposing it does not delete the object. With no transaction, the
    // caller's wrapper owns it.
    if(null != transact)
    {	
      transact.AddObject((AECDbLayoutGrid3d) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid3d), cPtr, true));
      ret = (AECDbLayoutGrid3d) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid3d), cPtr, false);
    }
    else
    {
      ret = (AECDbLayoutGrid3d) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid3d), cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;  
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
  /// leaves the native descriptor alive.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    global::System.IntPtr cPtr = CyneNix.AECDbLayoutGrid3d_desc();
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::System.IntPtr cPtr = CyneNix.AECDbLayoutGrid3d_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped helper, so the wrapper's runtime type comes from the native object and not
  /// from this class; the result is never owned by the wrapper.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECDbLayoutGrid3d_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance, with the same transaction-based ownership split as cast.
  /// </summary>
  public static new AECDbLayoutGrid3d createObject() {
    Teigha.Core.MemoryManager smartPtrsManager = Teigha.Core.MemoryManager.GetMemoryManager();
    Teigha.Core.MemoryTransaction transact = smartPtrsManager.GetCurrentTransaction();

    global::System.IntPtr cPtr = CyneNix.AECDbLayoutGrid3d_createObject();

    AECDbLayoutGrid3d ret = null;

    if(null != transact)
    {	
      transact.AddObject((AECDbLayoutGrid3d) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid3d), cPtr, true));
      ret = (AECDbLayoutGrid3d) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid3d), cPtr, false);
    }
    else
    {
      ret = (AECDbLayoutGrid3d) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid3d), cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbLayoutGrid3d_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbLayoutGrid3d_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer status is cast to OdResult without range checking.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbLayoutGrid3d_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbLayoutGrid3d_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same ownership split as cast, but the helper picks the wrapper type from the native object and
  /// the result is then cast to AECGeGridUVW. If that type does not match, the cast throws.
  /// </summary>
  public AECGeGridUVW GetGrid() {
    Teigha.Core.MemoryManager smartPtrsManager = Teigha.Core.MemoryManager.GetMemoryManager();
    Teigha.Core.MemoryTransaction transact = smartPtrsManager.GetCurrentTransaction();

    global::System.IntPtr cPtr = CyneNix.AECDbLayoutGrid3d_GetGrid(swigCPtr);

    AECGeGridUVW ret = null;

    if(null != transact)
    {
      transact.AddObject((AECGeGridUVW) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGeGridUVW) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECGeGridUVW) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutNodeCount() {
    uint ret = CyneNix.AECDbLayoutGrid3d_GetLayoutNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutCellCount() {
    uint ret = CyneNix.AECDbLayoutGrid3d_GetLayoutCellCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iPos is passed through unchecked. Range limits relative to GetLayoutNodeCount are left to the
  /// native side.
  /// </summary>
  public override uint GetLayoutNodeIndex(uint iPos) {
    uint ret = CyneNix.AECDbLayoutGrid3d_GetLayoutNodeIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override uint GetLayoutCellIndex(uint iPos) {
    uint ret = CyneNix.AECDbLayoutGrid3d_GetLayoutCellIndex(swigCPtr, iPos);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned matrix wrapper is created with ownership true, so it frees its own native copy
  /// independently of this object.
  /// </summary>
  public override Teigha.Core.OdGeMatrix3d GetLayoutNodeTransform(uint iPos) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECDbLayoutGrid3d_GetLayoutNodeTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdGeMatrix3d GetLayoutCellTransform(uint iPos) {
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECDbLayoutGrid3d_GetLayoutCellTransform(swigCPtr, iPos), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both contours are filled in place through their native pointers. Callers must supply existing
  /// Contour2D instances, and the result code tells whether they hold valid data.
  /// </summary>
  public override Teigha.Core.OdResult GetCellContour(uint iIndex, Teigha.FacetModeler.Contour2D rCellBoundContour, Teigha.FacetModeler.Contour2D rCellContour) {
    int ret = CyneNix.AECDbLayoutGrid3d_GetCellContour(swigCPtr, iIndex, Teigha.FacetModeler.Contour2D.getCPtr(rCellBoundContour), Teigha.FacetModeler.Contour2D.getCPtr(rCellContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// iIndex is written by the native call through the out parameter. It is not meaningful if the
  /// returned OdResult signals failure, though the C# side still assigns it.
  /// </summary>
  public override Teigha.Core.OdResult GetClosestCellTo(Teigha.Core.OdGePoint3d ptGivenPoint, out uint iIndex) {
    int ret = CyneNix.AECDbLayoutGrid3d_GetClosestCellTo(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(ptGivenPoint), out iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Builds a new object from the block id given, again with the transaction-based ownership split
  /// used by createObject.
  /// </summary>
  public static AECDbLayoutGrid3d CreateAECObject(Teigha.TD.OdDbObjectId idBlock) {
    Teigha.Core.MemoryManager smartPtrsManager = Teigha.Core.MemoryManager.GetMemoryManager();
    Teigha.Core.MemoryTransaction transact = smartPtrsManager.GetCurrentTransaction();

    global::System.IntPtr cPtr = CyneNix.AECDbLayoutGrid3d_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock));

    AECDbLayoutGrid3d ret = null;

    if(null != transact)
    {	
      transact.AddObject((AECDbLayoutGrid3d) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid3d), cPtr, true));
      ret = (AECDbLayoutGrid3d) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid3d), cPtr, false);
    }
    else
    {
      ret = (AECDbLayoutGrid3d) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbLayoutGrid3d), cPtr, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static lookup on a raw pointer, letting wrapper-creation code ask for the native runtime class
  /// name before a typed wrapper exists.
  /// </summary>
  protected static new string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbLayoutGrid3d_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each vb_ method forwards to the inherited method of the same name without the prefix and adds
  /// no behaviour. vb_collisionType and vb_drawableType are virtual, so subclasses may change what
  /// they return.
  /// </summary>
  public void vb_gripStatus(Teigha.Core.GripStat status) {
    gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility() {
    return visibility();
  }

  public string vb_material() {
      return material();
  }

  public virtual Teigha.TD.CollisionType vb_collisionType() {
    return collisionType();
  }

  public string vb_linetype() {
    return linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight() {
    return lineWeight();
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

  /// <summary>
  /// Distinct from the base class's own handle. It holds this class's pointer for every native call
  /// here and is zeroed by Dispose.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  
  object locker = new object();

}
}
