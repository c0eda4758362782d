/*
 * Wraps a native cell layout tool object for .NET. Each method passes the wrapped pointer to a
 * matching native entry point on CyneNix, then rethrows any exception the native side left
 * pending. Instances come from createObject or cast, and whether a MemoryTransaction is active
 * decides which wrapper owns the native object; Dispose frees it only while this wrapper's
 * ownership flag is still set. GetLayoutCellCount, GetLayoutCellIndex and GetLayoutCellTransform
 * read layout cells by position, while FindLayoutCell, GetCellContour and GetClosestCellTo work
 * from a cell index or a point.
 */
using System;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;
using Teigha.FacetModeler;
namespace Teigha.Arc
{
  public class AECDbCellLayoutTool : Teigha.Arc.AECDbLayoutTool
  {
    /// <summary>
    /// Pointer to the native object, typed as this class. The base class holds the upcast form of
    /// the same pointer, and this handle is reset to zero once disposed.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();
    /// <summary>
    /// cMemoryOwn decides whether this wrapper deletes the native object on Dispose. The base is
    /// given the upcast pointer so that inherited calls see the base-class view of the same object.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECDbCellLayoutTool(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbCellLayoutTool_SWIGUpcast(cPtr), cMemoryOwn)
    {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }


    [EditorBrowsable(EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbCellLayoutTool obj)
    {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
      // this method throwing.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    protected override void Dispose(bool disposing)
    {
      lock(this)
      {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete call, so a repeated Dispose finds it false and
            // cannot free the native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECDbCellLayoutTool(swigCPtr);
          }
          // The handle is zeroed whether or not this wrapper owned the object, so any later call
          // passes a null pointer rather than a stale one.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
        }
        // Base cleanup runs after this level's pointer is released and still inside the same lock.
        base.Dispose(disposing);
      }
    }
    
    public new static AECDbCellLayoutTool cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbCellLayoutTool_cast(OdRxObject.getCPtr(pObj));
      AECDbCellLayoutTool ret = null;
      // With a transaction active, two wrappers are made over the same pointer: the transaction
      // keeps the owning one and the caller gets a non-owning one, so the native object lives
      // until the transaction ends. Without a transaction, the caller's wrapper owns it.
      if (mt != null)
      {
        mt.AddObject((AECDbCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCellLayoutTool), returnCPtr, true));
        ret = (AECDbCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCellLayoutTool), returnCPtr, false);
      }
      else
        ret = (AECDbCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCellLayoutTool), returnCPtr, true);
      // Native errors are stored as pending instead of crossing the native boundary, and this
      // check turns them into a .NET exception once the wrappers are built.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static OdRxClass desc() {
      // The class descriptor is wrapped with ownership false, so disposing the result does not
      // delete it at this level.
      OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbCellLayoutTool_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbCellLayoutTool_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public override OdRxObject queryX(OdRxClass protocolClass) {
      // Uses the untyped helper, so the .NET type of the result is chosen by the helper rather
      // than fixed here; the result is wrapped without ownership.
      OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbCellLayoutTool_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public new static AECDbCellLayoutTool createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbCellLayoutTool_createObject();
      AECDbCellLayoutTool ret = null;
      // Same ownership split as cast: the transaction, when present, holds the owning wrapper.
      if (mt != null)
      {
        mt.AddObject((AECDbCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCellLayoutTool), returnCPtr, true));
        ret = (AECDbCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCellLayoutTool), returnCPtr, false);
      }
      else
        ret = (AECDbCellLayoutTool)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCellLayoutTool), returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbCellLayoutTool_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public void referenceModule() {
      CyneNix.AECDbCellLayoutTool_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    
    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbCellLayoutTool_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
    }
    
    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECDbCellLayoutTool_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    
    public virtual uint GetLayoutCellCount() {
      uint ret = CyneNix.AECDbCellLayoutTool_GetLayoutCellCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    /// <summary>
    /// Maps a position to a cell index. iPos goes straight to the native call with no range check
    /// on this side.
    /// </summary>
    public virtual uint GetLayoutCellIndex(uint iPos) {
      uint ret = CyneNix.AECDbCellLayoutTool_GetLayoutCellIndex(swigCPtr, iPos);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public virtual OdGeMatrix3d GetLayoutCellTransform(uint iPos) {
      // The matrix wrapper owns its native matrix (true) whether or not a MemoryTransaction is
      // active.
      OdGeMatrix3d ret = new OdGeMatrix3d(CyneNix.AECDbCellLayoutTool_GetLayoutCellTransform(swigCPtr, iPos), true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public bool FindLayoutCell(uint iIndex, OdGeMatrix3d mTrans) {
      // Only the handle of mTrans is passed, and the native bool result is returned unchanged.
      bool ret = CyneNix.AECDbCellLayoutTool_FindLayoutCell(swigCPtr, iIndex, OdGeMatrix3d.getCPtr(mTrans));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public virtual OdResult GetCellContour(uint iIndex, Contour2D rCellBoundContour, Contour2D rCellContour) {
      // Both contours are passed as handles to the caller's objects. The native status code is
      // cast to OdResult and returned without being checked.
      int ret = CyneNix.AECDbCellLayoutTool_GetCellContour(swigCPtr, iIndex, Contour2D.getCPtr(rCellBoundContour), Contour2D.getCPtr(rCellContour));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
    }
    
    public virtual OdResult GetClosestCellTo(OdGePoint3d ptGivenPoint, out uint iIndex) {
      // iIndex is assigned by the native call itself, and the status comes back as OdResult for
      // the caller to test.
      int ret = CyneNix.AECDbCellLayoutTool_GetClosestCellTo(swigCPtr, OdGePoint3d.getCPtr(ptGivenPoint), out iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
    }

    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECDbCellLayoutTool_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  
      public void vb_gripStatus(GripStat status){
          this.gripStatus(status);
        }



      /// <summary>
      /// Calls the inherited implementation through base, so an override added in this class would
      /// be bypassed. vb_collisionType and vb_drawableType instead call through this and dispatch
      /// virtually.
      /// </summary>
      public Teigha.TD.Visibility vb_visibility(){
          return base.visibility();
        }



      public string vb_material(){
          return base.material();
        }



      public virtual Teigha.TD.CollisionType vb_collisionType(){
          return this.collisionType();
        }



      public string vb_linetype(){
          return base.linetype();
        }



      public Teigha.Core.LineWeight vb_lineWeight(){
          return base.lineWeight();
        }



      public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType(){
          return this.drawableType();
        }
  }
  
}
