/*
 * Wraps a native cut-line anchor, the item type that AECWallCutLine.GetAnchor returns. It uses the
 * same handle, ownership and pending-exception pattern as the cut line. createObject and cast give
 * the owning wrapper to a current MemoryTransaction when there is one, and Dispose deletes the
 * native object only if this wrapper owns it. Its state is a horizontal and a vertical offset,
 * each paired with a relation value, all read and written natively through CyneNix.
 */
namespace Teigha.Arc {
  using System;
using System.Runtime.InteropServices;

public class AECWallCutLineAnchor : AECImpObj {
  /// <summary>
  /// Handle to this type's native pointer, kept apart from the upcast pointer passed to the base
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallCutLineAnchor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallCutLineAnchor_SWIGUpcast(cPtr), cMemoryOwn) {
    // Wrapping the pointer in HandleRef keeps this object alive across each native call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallCutLineAnchor obj) {
    // A null anchor becomes a zero handle rather than a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is dropped before the native delete and the handle is zeroed afterwards, so repeated
  /// calls do nothing at this level. The base class is always disposed too.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallCutLineAnchor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The numbering skips values and differs from CutlineAnchorFlags (evrFromPrevPoint is 4,
  /// eVertPrevPoint is 2), so casting between the two enums by value does not map names to names.
  /// </summary>
  public enum VerticalRelation {
    evrFromBaseLine = (2),
    evrFromPrevPoint = (4),
    evrFromNextPoint = (5),
    evrFromBaseHeight = (7)
  }

  /// <summary>
  /// The values here also differ from CutlineAnchorFlags: ehrFromWallEnd is 1, while eHorzWallEnd
  /// is 32.
  /// </summary>
  public enum HorizontalRelation {
    ehrFromWallStart = (0),
    ehrFromWallEnd = (1),
    ehrFromWallMidPoint = (3),
    ehrFromPrevPoint = (4),
    ehrFromNextPoint = (5),
    ehrFromMidOfNeighbours = (6)
  }

  /// <summary>
  /// With a current transaction, it registers an owning wrapper there and returns a non-owning one,
  /// so the caller's Dispose leaves the native anchor alive. Otherwise the caller owns the anchor.
  /// </summary>
  new public static AECWallCutLineAnchor cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECWallCutLineAnchor_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECWallCutLineAnchor ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLineAnchor), ptr, true) as AECWallCutLineAnchor);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLineAnchor), ptr, false) as AECWallCutLineAnchor;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLineAnchor), ptr, true) as AECWallCutLineAnchor;
    }
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  new public static Teigha.Core.OdRxClass desc() {
    // Non-owning wrapper over the shared class descriptor.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallCutLineAnchor_desc(), false) as Teigha.Core.OdRxClass;
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECWallCutLineAnchor_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Non-owning result, with its wrapper type chosen by the generic factory.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECWallCutLineAnchor_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native anchor, with the same ownership split as cast.
  /// </summary>
  new public static AECWallCutLineAnchor createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECWallCutLineAnchor_createObject();
    AECWallCutLineAnchor ret = null;
    if(mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLineAnchor), ptr, true) as AECWallCutLineAnchor);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLineAnchor), ptr, false) as AECWallCutLineAnchor;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallCutLineAnchor), ptr, true) as AECWallCutLineAnchor;
    }
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECWallCutLineAnchor_GetAECType(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallCutLineAnchor_referenceModule(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
    
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The int status from native code is cast unchecked to OdResult.
    int ret = CyneNix.AECWallCutLineAnchor_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECWallCutLineAnchor_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the stored offset as is; its meaning depends on GetHorizontalRelation.
  /// </summary>
  public double GetHorizontalOffset() {
    double ret = CyneNix.AECWallCutLineAnchor_GetHorizontalOffset(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Stores the value natively; the relation is set separately and is not changed here.
  /// </summary>
  public void SetHorizontalOffset(double dOffset) {
    CyneNix.AECWallCutLineAnchor_SetHorizontalOffset(swigCPtr, dOffset);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetVerticalOffset() {
    double ret = CyneNix.AECWallCutLineAnchor_GetVerticalOffset(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVerticalOffset(double dOffset) {
    CyneNix.AECWallCutLineAnchor_SetVerticalOffset(swigCPtr, dOffset);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Arc.AECWallCutLineAnchor.HorizontalRelation GetHorizontalRelation() {
    // The native int is cast directly, so an undefined number yields an unnamed HorizontalRelation
    // rather than an exception.
    Teigha.Arc.AECWallCutLineAnchor.HorizontalRelation ret = (Teigha.Arc.AECWallCutLineAnchor.HorizontalRelation)CyneNix.AECWallCutLineAnchor_GetHorizontalRelation(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHorizontalRelation(Teigha.Arc.AECWallCutLineAnchor.HorizontalRelation eRelation) {
    CyneNix.AECWallCutLineAnchor_SetHorizontalRelation(swigCPtr, (int)eRelation);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Arc.AECWallCutLineAnchor.VerticalRelation GetVerticalRelation() {
    // Same unchecked int-to-enum conversion as the horizontal relation.
    Teigha.Arc.AECWallCutLineAnchor.VerticalRelation ret = (Teigha.Arc.AECWallCutLineAnchor.VerticalRelation)CyneNix.AECWallCutLineAnchor_GetVerticalRelation(swigCPtr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVerticalRelation(Teigha.Arc.AECWallCutLineAnchor.VerticalRelation eRelation) {
    CyneNix.AECWallCutLineAnchor_SetVerticalRelation(swigCPtr, (int)eRelation);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from a raw pointer, so no wrapper instance is needed.
  /// </summary>
  new protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECWallCutLineAnchor_getRealClassName(ptr);
if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
