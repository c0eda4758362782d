/*
 * Wraps a native nested-grid division object whose cells come from a list of manual edge
 * definitions, and forwards each operation to CyneNix with the held pointer. After every such call
 * a pending exception is checked for and rethrown as a managed exception before any result is
 * returned. The factory methods cast and createObject decide who owns the native object. With a
 * current memory transaction, the transaction gets an owning wrapper and the caller gets a
 * non-owning one; with none, the caller's wrapper owns it and Dispose deletes it. Edge definitions
 * can be read one at a time by count and index, or all at once as an array.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNestedGridDivisionManual : AECGeNestedGridDivision {
  /// <summary>
  /// Pointer used for this type's own calls; the constructor passes the upcast form of the same
  /// pointer to the base class.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
    
  /// <summary>
  /// Wraps an existing pointer. cMemoryOwn set to true makes Dispose delete the native object;
  /// false leaves deletion to whoever owns it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridDivisionManual(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridDivisionManual_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so passing null into any call here sends a null pointer
  /// rather than throwing at this point.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridDivisionManual obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, and the handle is then zeroed. A second
  /// Dispose therefore skips both, so the object is never deleted twice. A non-owning wrapper only
  /// drops its handle, and base.Dispose runs in every case under the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridDivisionManual(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Two wrappers share one pointer when a transaction is active. The owning one is handed to the
  /// transaction, and the returned one has ownership false, so disposing it leaves the native
  /// object alive. The exception check runs only after both wrappers exist.
  /// </summary>
  public static new AECGeNestedGridDivisionManual cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridDivisionManual_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeNestedGridDivisionManual ret = null; 
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManual), cPtr, true) as AECGeNestedGridDivisionManual);
      ret = (AECGeNestedGridDivisionManual)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManual), cPtr, false); 
    } else {
      ret = (AECGeNestedGridDivisionManual)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManual), cPtr, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing the result never deletes
  /// it.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridDivisionManual_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxClass isA() { 
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeNestedGridDivisionManual_isA(swigCPtr), false); 
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike cast, no wrapper type is passed to the helper here, and the result is created without
  /// ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridDivisionManual_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same transaction ownership split as cast, applied to a newly created native object.
  /// </summary>
  public static new AECGeNestedGridDivisionManual createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridDivisionManual_createObject();
    AECGeNestedGridDivisionManual ret = null; 
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManual), cPtr, true) as AECGeNestedGridDivisionManual);
      ret = (AECGeNestedGridDivisionManual)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManual), cPtr, false); 
    } else {
      ret = (AECGeNestedGridDivisionManual)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionManual), cPtr, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeNestedGridDivisionManual_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNestedGridDivisionManual_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is converted to OdResult, so codes without a named
  /// member still pass through. A null filer becomes a null pointer.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeNestedGridDivisionManual_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNestedGridDivisionManual_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetManualEdgeDefinitionCount() {
    uint ret = CyneNix.AECGeNestedGridDivisionManual_GetManualEdgeDefinitionCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is passed through with no check here against GetManualEdgeDefinitionCount. No wrapper
  /// type is given, so the explicit cast requires the created object to be an
  /// AECGeNestedGridDivisionManualEdgeDef. Ownership follows the transaction rule used in cast.
  /// </summary>
  public AECGeNestedGridDivisionManualEdgeDef GetManualEdgeDefinitionIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridDivisionManual_GetManualEdgeDefinitionIndex(swigCPtr, iIndex);
    AECGeNestedGridDivisionManualEdgeDef ret = null; 
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGeNestedGridDivisionManualEdgeDef);
      ret = (AECGeNestedGridDivisionManualEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); 
    } else {
      ret = (AECGeNestedGridDivisionManualEdgeDef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the whole list as one AECImpArray, with the same transaction-based ownership as the
  /// single-item getter.
  /// </summary>
  public AECImpArray GetManualEdgeDefinitions() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeNestedGridDivisionManual_GetManualEdgeDefinitions(swigCPtr);
    AECImpArray ret = null; 
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray);
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false); 
    } else {
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three distances go across unchanged, and the count comes back as a ushort, so it cannot
  /// exceed 65535.
  /// </summary>
  public override ushort GetCellCount(double dDistUnderBaseline, double dDistAboveBaseHeight, double dGridDim) {
    ushort ret = CyneNix.AECGeNestedGridDivisionManual_GetCellCount(swigCPtr, dDistUnderBaseline, dDistAboveBaseHeight, dGridDim);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nothing is returned, so aOffsets, passed by its native handle, is the only way results can
  /// come back to the caller.
  /// </summary>
  public override void GetCellsDims(double dGridDim, Teigha.Core.StdVectorDouble aOffsets) {
    CyneNix.AECGeNestedGridDivisionManual_GetCellsDims(swigCPtr, dGridDim, Teigha.Core.StdVectorDouble.getCPtr(aOffsets));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base class's static version with new and takes a raw pointer rather than a wrapper.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeNestedGridDivisionManual_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
