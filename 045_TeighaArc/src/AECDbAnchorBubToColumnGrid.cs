/*
 * Wraps a native anchor object one step further down the hierarchy, below
 * AECDbAnchorLeadEntToNode. It follows the same handle, ownership and exception pattern as
 * AECDbAnchor: each call passes swigCPtr to a CyneNix function and then rethrows any
 * CyneNix.SWIGPendingException. Besides the overrides, it adds a static AttachAnchor. AttachAnchor
 * takes two object ids and returns a newly wrapped OdDbObjectId. As with cast and createObject,
 * the current MemoryTransaction decides who owns the returned id.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbAnchorBubToColumnGrid : AECDbAnchorLeadEntToNode {
  private object locker = new object();
  /// <summary>
  /// Typed pointer for this class, while AECDbAnchorLeadEntToNode and the levels below it get the
  /// upcast pointer through the base constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives AECDbAnchorBubToColumnGrid_SWIGUpcast(cPtr), not cPtr itself, so calls made
  /// at base levels see the pointer converted to their own type.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbAnchorBubToColumnGrid(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbAnchorBubToColumnGrid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

[EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbAnchorBubToColumnGrid obj) {
    // A null argument yields a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn first means only the first Dispose call reaches
  /// delete_AECDbAnchorBubToColumnGrid. The handle is zeroed afterwards, and base.Dispose still
  /// runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbAnchorBubToColumnGrid(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbAnchorBubToColumnGrid cast(Teigha.Core.OdRxObject pObj) {
    AECDbAnchorBubToColumnGrid ret = null;
    IntPtr cPtr = CyneNix.AECDbAnchorBubToColumnGrid_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // With a transaction, the owning wrapper goes into the transaction and the caller receives a
    // non-owning one. Disposing the returned object then leaves the native object alive until the
    // transaction releases it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null)
    {
      mt.AddObject((AECDbAnchorBubToColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorBubToColumnGrid), cPtr, true));
      ret = (AECDbAnchorBubToColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorBubToColumnGrid), cPtr, false);
    } else
    {
      ret = (AECDbAnchorBubToColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorBubToColumnGrid), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is non-owning, so it can be disposed without affecting the native
    // class record.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorBubToColumnGrid_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbAnchorBubToColumnGrid_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result of queryX is wrapped without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbAnchorBubToColumnGrid_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDbAnchorBubToColumnGrid createObject() {
    AECDbAnchorBubToColumnGrid ret = null;
    // Ownership of the new object follows the same transaction rule as cast above.
    IntPtr cPtr = CyneNix.AECDbAnchorBubToColumnGrid_createObject();
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    if (mt != null)
    {
      mt.AddObject((AECDbAnchorBubToColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorBubToColumnGrid), cPtr, true));
      ret = (AECDbAnchorBubToColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorBubToColumnGrid), cPtr, false);
    } else
    {
      ret = (AECDbAnchorBubToColumnGrid)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbAnchorBubToColumnGrid), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbAnchorBubToColumnGrid_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbAnchorBubToColumnGrid_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int from the native filer call is cast straight to OdResult, so failures come back as
    // values, not exceptions.
    int ret = CyneNix.AECDbAnchorBubToColumnGrid_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbAnchorBubToColumnGrid_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it needs no instance: the two ids are passed as handles and the native side returns
  /// a pointer to a new OdDbObjectId.
  /// </summary>
  public static Teigha.TD.OdDbObjectId AttachAnchor(Teigha.TD.OdDbObjectId idMvBlock, Teigha.TD.OdDbObjectId idColumnGrid) {
    Teigha.TD.OdDbObjectId ret = null;
    IntPtr cPtr = CyneNix.AECDbAnchorBubToColumnGrid_AttachAnchor(Teigha.TD.OdDbObjectId.getCPtr(idMvBlock), Teigha.TD.OdDbObjectId.getCPtr(idColumnGrid));
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // With a current transaction, one owning OdDbObjectId wrapper is added to it and the caller
    // gets a non-owning copy of the same pointer. Otherwise the returned id owns the pointer.
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    // Pending native errors are checked only after the id wrapper exists, so a failure still
    // raises here before the caller sees the id.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer, so it does not depend on swigCPtr or on this object being alive.
    string ret = CyneNix.AECDbAnchorBubToColumnGrid_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// GI properties which is called drawableType in C++.
  /// Renamed here because C# can't override method with attributes.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    // Returns whatever the inherited drawableType reports, behind a virtual method that subclasses
    // can override.
    return drawableType();
  }
}

}
