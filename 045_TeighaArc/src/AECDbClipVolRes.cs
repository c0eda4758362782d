/*
 * Wraps the native AECDbClipVolRes object, derived from AECDbGeo. It uses the same handle,
 * ownership and pending-exception pattern as the AECDbClipVol wrapper. Beyond type lookup,
 * creation and DXF filing, it exposes a section line id and an indexed list of graphics stores,
 * with no setters. Objects returned while a MemoryTransaction is current are owned by that
 * transaction, not by the caller.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbClipVolRes : AECDbGeo {
  /// <summary>
  /// Native pointer as this type. The base class holds the upcast pointer passed in the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn sets whether Dispose will delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbClipVolRes(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbClipVolRes_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbClipVolRes obj) {
    // A null wrapper becomes a zero handle, not an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock, the cleared ownership flag and the zeroed handle together make repeated Dispose
    // calls delete at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbClipVolRes(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbClipVolRes cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbClipVolRes_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbClipVolRes ret = null;
    // With a transaction, the transaction holds the owning wrapper and the caller gets a
    // non-owning one. Without one, the caller's wrapper owns the object.
    if(memoryTr != null) {
      memoryTr.AddObject(((AECDbClipVolRes)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVolRes), cPtr, true)));
      ret = ((AECDbClipVolRes)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVolRes), cPtr, false));
    } else {    
      ret = ((AECDbClipVolRes)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVolRes), cPtr, true));
    }
    // This check follows the wrapper creation, so a failed call can leave a registered wrapper in
    // the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbClipVolRes_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbClipVolRes_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The helper chooses the wrapper type, and the result never owns the native object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbClipVolRes_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbClipVolRes createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbClipVolRes_createObject();
    AECDbClipVolRes ret = null;
    if(memoryTr != null) {
      memoryTr.AddObject(((AECDbClipVolRes)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVolRes), cPtr, true)));
      ret = ((AECDbClipVolRes)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVolRes), cPtr, false));
    } else {    
      ret = ((AECDbClipVolRes)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClipVolRes), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbClipVolRes_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbClipVolRes_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast to OdResult unchecked.
    int ret = CyneNix.AECDbClipVolRes_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbClipVolRes_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The section line id follows the transaction ownership split.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetSectionLine() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbClipVolRes_GetSectionLine(swigCPtr);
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

  public uint GetGraphicsStoreCount() {
    uint ret = CyneNix.AECDbClipVolRes_GetGraphicsStoreCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is passed through without a managed range check.
  /// </summary>
  public AECGraphicsStorage GetGraphicsStoreByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbClipVolRes_GetGraphicsStoreByIndex(swigCPtr, iIndex);
    AECGraphicsStorage ret = null;
    if(memoryTr != null) {
      // The helper chooses the wrapper type, and the explicit cast then requires it to be an
      // AECGraphicsStorage.
      memoryTr.AddObject(((AECGraphicsStorage)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECGraphicsStorage)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {    
      ret = ((AECGraphicsStorage)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base static of the same name and reads the class name straight from a raw pointer.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbClipVolRes_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
/// <summary>
/// Forwards virtually, while vb_visibility, vb_material, vb_linetype and vb_lineWeight call the
/// base implementation directly.
/// </summary>
public void vb_gripStatus(Teigha.Core.GripStat status)
{
	gripStatus(status);
}
public Teigha.TD.Visibility vb_visibility()
{
	return base.visibility();
}
public string vb_material()
{
	return base.material();
}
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
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
{
	return drawableType();
}

}
}
