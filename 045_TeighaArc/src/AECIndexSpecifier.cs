/*
 * Wraps a native index specifier, which answers whether it applies to a given position. That
 * position is either an index within a count of elements, or a position in a nested grid division
 * with a cell size. Both IsAppliedTo overloads forward to separate CyneNix entry points and
 * compute nothing in managed code. createObject and cast register an owning wrapper with the open
 * MemoryTransaction and return a non-owning one. Dispose deletes the native object only while it
 * is owned, and pending native exceptions are rethrown after every call.
 */
namespace Teigha.Arc {

using Teigha.Core;
using Teigha.TD;
using System.Runtime.InteropServices;

public class AECIndexSpecifier : AECImpObj {
  /// <summary>
  /// Derived-type handle, kept apart from the upcast pointer held by the base class.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECIndexSpecifier(System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECIndexSpecifier_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECIndexSpecifier obj) {
    // A null wrapper yields a zero handle, so a null specifier can be passed to native calls
    // without throwing here.
    return (obj == null) ? new HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // swigCMemOwn is reset before the delete and the handle is cleared afterwards, so a repeated
    // Dispose skips the delete.
    lock(this) {
      if(swigCPtr.Handle != System.IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECIndexSpecifier(swigCPtr);
        }
        swigCPtr = new HandleRef(null, System.IntPtr.Zero);
      }      
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The numeric values 0, 1 and 2 are set explicitly, so reordering the members does not change
  /// them.
  /// </summary>
  public enum IndexSpecifierType {
    eBoundaryEdge = 0,
    eExplicit = 1,
    eLocation = 2
  }

  new public static AECIndexSpecifier cast(OdRxObject pObj) {
MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  System.IntPtr ret = CyneNix.AECIndexSpecifier_cast(OdRxObject.getCPtr(pObj));
  AECIndexSpecifier res = null;
  // The transaction gets the owning wrapper and the caller a non-owning one; with no transaction
  // open, the caller's wrapper owns the native object.
  if(mt != null) {
    mt.AddObject((AECIndexSpecifier)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifier), ret, true));
    res = (AECIndexSpecifier)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifier), ret, false);
  } else {
    res = (AECIndexSpecifier)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifier), ret, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return res;
}

  public static OdRxClass desc() {
OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECIndexSpecifier_desc(), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
}

  public virtual OdRxClass isA() {
OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECIndexSpecifier_isA(swigCPtr), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
}

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECIndexSpecifier_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
}

  public static AECIndexSpecifier createObject() {
MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
  System.IntPtr ret = CyneNix.AECIndexSpecifier_createObject();
  AECIndexSpecifier res = null;
  if(mt != null) {
    mt.AddObject((AECIndexSpecifier)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifier), ret, true));
    res = (AECIndexSpecifier)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifier), ret, false);
  } else {
    res = (AECIndexSpecifier)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifier), ret, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return res;
}

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECIndexSpecifier_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECIndexSpecifier_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native int status is cast to OdResult unchanged.
    int ret = CyneNix.AECIndexSpecifier_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECIndexSpecifier_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Virtual, unlike the grid overload, so a subclass can replace just the index-and-count check.
  /// Both arguments are ushort (0 to 65535), so an int variable must be cast explicitly before the
  /// call.
  /// </summary>
  public virtual bool IsAppliedTo(ushort iIndex, ushort iNumOfElements) {
    bool ret = CyneNix.AECIndexSpecifier_IsAppliedTo__SWIG_0(swigCPtr, iIndex, iNumOfElements);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null pDivision becomes a zero handle through getCPtr, and dCellDimension is passed to the
  /// native check unchanged.
  /// </summary>
  public bool IsAppliedTo(ushort iPositionIndex, AECGeNestedGridDivision pDivision, double dCellDimension) {
    bool ret = CyneNix.AECIndexSpecifier_IsAppliedTo__SWIG_1(swigCPtr, iPositionIndex, AECGeNestedGridDivision.getCPtr(pDivision), dCellDimension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(System.IntPtr ptr) {
    // Works from a raw pointer, so no AECIndexSpecifier wrapper is needed to get the class name.
    string ret = CyneNix.AECIndexSpecifier_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
