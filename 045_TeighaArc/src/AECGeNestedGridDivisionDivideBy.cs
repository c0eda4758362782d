/*
 * Wraps a native nested-grid division object that is divided into a set number of cells. Every
 * call goes to CyneNix through swigCPtr and is followed by a pending-exception check that rethrows
 * native failures. Wrappers are created by createObject or cast, which hand the owning wrapper to
 * the current memory transaction when there is one, and Dispose deletes the native object only
 * while this wrapper owns it. SetCellCount stores a count, while GetCellCount and GetCellsDims
 * return results from native code.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNestedGridDivisionDivideBy : AECGeNestedGridDivision {
  /// <summary>
  /// Native pointer for this class's calls, kept apart from the upcast pointer held by the base
  /// class. It is reset to zero on Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cPtr is upcast for the base constructor and kept unconverted here. cMemoryOwn decides whether
  /// Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridDivisionDivideBy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridDivisionDivideBy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle, which native code receives as a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridDivisionDivideBy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the delete and the handle is zeroed after it, so calling Dispose
  /// twice deletes only once. base.Dispose always runs inside the lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridDivisionDivideBy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Inside a memory transaction, two wrappers share cPtr: the owning one is added to the
  /// transaction, and the non-owning one is returned. Outside a transaction, the returned wrapper
  /// owns cPtr.
  /// </summary>
  public static AECGeNestedGridDivisionDivideBy cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionDivideBy_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECGeNestedGridDivisionDivideBy ret = null;
      if (mt != null)
      {
          mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionDivideBy), cPtr, true) as AECGeNestedGridDivisionDivideBy);
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionDivideBy), cPtr, false) as AECGeNestedGridDivisionDivideBy);
      }
      else
      {
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionDivideBy), cPtr, true) as AECGeNestedGridDivisionDivideBy);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Returned without ownership, so disposing the descriptor wrapper leaves the native descriptor
  /// alone.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionDivideBy_desc();
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionDivideBy_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The object answering for protocolClass is wrapped without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridDivisionDivideBy_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership depends on the current transaction in the same way as in cast. The exception check
  /// follows wrapper creation.
  /// </summary>
  public static AECGeNestedGridDivisionDivideBy createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionDivideBy_createObject();
      AECGeNestedGridDivisionDivideBy ret = null;
      if (mt != null)
      {
          mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionDivideBy), cPtr, true) as AECGeNestedGridDivisionDivideBy);
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionDivideBy), cPtr, false) as AECGeNestedGridDivisionDivideBy);
      }
      else
      {
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionDivideBy), cPtr, true) as AECGeNestedGridDivisionDivideBy);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeNestedGridDivisionDivideBy_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNestedGridDivisionDivideBy_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status int is cast to OdResult without a range check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeNestedGridDivisionDivideBy_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNestedGridDivisionDivideBy_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the same three distances as the base-heights division. The result is a ushort, so it
  /// lies between 0 and 65535.
  /// </summary>
  public override ushort GetCellCount(double dDistUnderBaseline, double dDistAboveBaseHeight, double dGridDim) {
    ushort ret = CyneNix.AECGeNestedGridDivisionDivideBy_GetCellCount(swigCPtr, dDistUnderBaseline, dDistAboveBaseHeight, dGridDim);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iCellCount is a ushort, so the count is limited to 0 through 65535. No getter here returns the
  /// stored value directly; GetCellCount needs distance arguments.
  /// </summary>
  public void SetCellCount(ushort iCellCount) {
    CyneNix.AECGeNestedGridDivisionDivideBy_SetCellCount(swigCPtr, iCellCount);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// aOffsets is passed by its native pointer, so whatever the native call writes into it appears
  /// in the caller's vector.
  /// </summary>
  public override void GetCellsDims(double dGridDim, Teigha.Core.StdVectorDouble aOffsets) {
    CyneNix.AECGeNestedGridDivisionDivideBy_GetCellsDims(swigCPtr, dGridDim, Teigha.Core.StdVectorDouble.getCPtr(aOffsets));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it works without a wrapper instance.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECGeNestedGridDivisionDivideBy_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
