/*
 * Wraps a native AECGeNestedGridDivision, derived here from AECImpObj, which carries a name, an
 * index, an Orientation, start and end offsets and per-cell queries. Each member passes the handle
 * in swigCPtr to the matching CyneNix call and then rethrows any exception pending in
 * CyneNix.SWIGPendingException. The static cast and createObject build wrappers and, when a
 * MemoryTransaction is current, add an owning wrapper to it and return a non-owning one. Its isA,
 * queryX, GetAECType, the DXF methods and the cell queries are declared virtual here, so
 * subclasses can override them.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class AECGeNestedGridDivision : AECImpObj {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the pointer converted by AECGeNestedGridDivision_SWIGUpcast, while swigCPtr
  /// keeps cPtr as given.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGeNestedGridDivision(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridDivision_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
    
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridDivision obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native object is deleted only if the handle is non-zero and this wrapper owns it.
  /// Ownership is dropped first, so the inherited flag is false when base.Dispose runs, and the
  /// zeroed handle makes repeat calls harmless here.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridDivision(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A null pObj is sent as a zero handle. With a transaction, the wrapper created with true is
  /// kept by the transaction and the one returned is created with false; without one, the returned
  /// wrapper is created with true.
  /// </summary>
  public static AECGeNestedGridDivision cast(OdRxObject pObj) { MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECGeNestedGridDivision_cast(OdRxObject.getCPtr(pObj));AECGeNestedGridDivision result = null;if(mt != null) {mt.AddObject((AECGeNestedGridDivision)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivision), ret, true));result = (AECGeNestedGridDivision)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivision), ret, false);}else{result = (AECGeNestedGridDivision)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivision), ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result; }

  public static OdRxClass desc() { OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeNestedGridDivision_desc(), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// Declared virtual, not override, because the base here is AECImpObj, unlike the grid classes
  /// whose base already has isA.
  /// </summary>
  public virtual OdRxClass isA() { OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeNestedGridDivision_isA(swigCPtr), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public virtual OdRxObject queryX(OdRxClass protocolClass) { OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridDivision_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// Same ownership split as cast, applied to the pointer from
  /// AECGeNestedGridDivision_createObject.
  /// </summary>
  public static AECGeNestedGridDivision createObject() { MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECGeNestedGridDivision_createObject();AECGeNestedGridDivision result = null;if(mt != null) {mt.AddObject((AECGeNestedGridDivision)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivision), ret, true));result = (AECGeNestedGridDivision)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivision), ret, false);}else{result = (AECGeNestedGridDivision)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivision), ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result; }

  public virtual ushort GetAECType() { ushort ret = CyneNix.AECGeNestedGridDivision_GetAECType(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public void referenceModule() { CyneNix.AECGeNestedGridDivision_referenceModule(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The int status from CyneNix is cast straight to OdResult.
  /// </summary>
  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) { int ret = CyneNix.AECGeNestedGridDivision_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return (OdResult)ret; }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) { CyneNix.AECGeNestedGridDivision_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public ushort GetIndex() { ushort ret = CyneNix.AECGeNestedGridDivision_GetIndex(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public string GetName() { string ret = CyneNix.AECGeNestedGridDivision_GetName(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// A null strDivisionName is passed on as is, with no check on this side.
  /// </summary>
  public void SetName(string strDivisionName) { CyneNix.AECGeNestedGridDivision_SetName(swigCPtr, strDivisionName);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The native int is cast to Orientation without checking, so any value other than 0 or 1 comes
  /// back as an unnamed Orientation value.
  /// </summary>
  public AECGeNestedGridDivision.Orientation GetOrientation() { AECGeNestedGridDivision.Orientation ret = (AECGeNestedGridDivision.Orientation)CyneNix.AECGeNestedGridDivision_GetOrientation(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// The enum is sent as its int value: eHorizontal as 0 and eVertical as 1.
  /// </summary>
  public void SetOrientation(Orientation eOrientation) { CyneNix.AECGeNestedGridDivision_SetOrientation(swigCPtr, (int)eOrientation);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public double GetStartOffset() { double ret = CyneNix.AECGeNestedGridDivision_GetStartOffset(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public void SetStartOffset(double dStartOffset) { CyneNix.AECGeNestedGridDivision_SetStartOffset(swigCPtr, dStartOffset);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public double GetEndOffset() { double ret = CyneNix.AECGeNestedGridDivision_GetEndOffset(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public void SetEndOffset(double dEndOffset) { CyneNix.AECGeNestedGridDivision_SetEndOffset(swigCPtr, dEndOffset);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The three distances are passed unchanged and the count comes back as a ushort, so it cannot
  /// exceed 65535.
  /// </summary>
  public virtual ushort GetCellCount(double dDistUnderBaseline, double dDistAboveBaseHeight, double dGridDim) { ushort ret = CyneNix.AECGeNestedGridDivision_GetCellCount(swigCPtr, dDistUnderBaseline, dDistAboveBaseHeight, dGridDim);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// aOffsets is passed by its handle through StdVectorDouble.getCPtr, and a null vector becomes a
  /// zero handle.
  /// </summary>
  public virtual void GetCellsDims(double dGridDim, StdVectorDouble aOffsets) { CyneNix.AECGeNestedGridDivision_GetCellsDims(swigCPtr, dGridDim, StdVectorDouble.getCPtr(aOffsets));if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  protected new static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECGeNestedGridDivision_getRealClassName(ptr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// The explicit values 0 and 1 match the ints exchanged with CyneNix in GetOrientation and
  /// SetOrientation.
  /// </summary>
  public enum Orientation {
    eHorizontal = 0,
    eVertical = 1
  }

}
}
