/*
 * Wraps a native custom grid that holds segments and nodes, which can be counted, fetched one at a
 * time by position or by index, or fetched as whole arrays. The grid also hands out next segment
 * and node index values through four separate native calls and can rebuild its nodes on request.
 * Every call forwards the grid's native handle to a CyneNix entry point and throws any native
 * exception left pending before it returns. Fetched segments, nodes and arrays follow the current
 * memory transaction: the caller owns the native object only when no transaction is open;
 * otherwise the owning wrapper is registered with the transaction.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECGeCustomGrid : AECGeGridAssemblyDef {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base class is built from the upcast pointer, while swigCPtr keeps the grid pointer itself,
  /// which every grid call below passes to native code.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGeCustomGrid(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeCustomGrid_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null grid maps to a zero handle, so a null argument reaches native code as a null pointer
  /// rather than failing in managed code.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeCustomGrid obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on this instance keeps two threads from both seeing a non-zero handle and deleting the
  /// native grid twice; only an owning wrapper deletes, and the base is disposed regardless.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeCustomGrid(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Whatever pointer the native conversion returns is wrapped as is; a native error surfaces only
  /// through the pending exception check after wrapping.
  /// </summary>
  public static new AECGeCustomGrid cast (Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomGrid_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeCustomGrid ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGrid), cPtr, true) as AECGeCustomGrid);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGrid), cPtr, false) as AECGeCustomGrid;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGrid), cPtr, true) as AECGeCustomGrid;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static, so no instance is needed; the descriptor wrapper is created without ownership, so
  /// disposing it leaves the native class descriptor alone.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeCustomGrid_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeCustomGrid_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is built by the untyped factory without ownership, so its managed type follows the
  /// native object and disposing it never deletes that object.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeCustomGrid_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGeCustomGrid createObject () {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomGrid_createObject();
    AECGeCustomGrid ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGrid), cPtr, true) as AECGeCustomGrid);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGrid), cPtr, false) as AECGeCustomGrid;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGrid), cPtr, true) as AECGeCustomGrid;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeCustomGrid_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeCustomGrid_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call returns a plain int, which is cast straight to OdResult, so a code outside the
  /// listed values still comes back as an OdResult value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeCustomGrid_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeCustomGrid_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Nothing is cached on the managed side; each call asks native code again.
  /// </summary>
  public uint GetSegmentCount() {
    uint ret = CyneNix.AECGeCustomGrid_GetSegmentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With a transaction open two wrappers are made, the owning one going to the transaction and the
  /// non-owning one to the caller; the as cast yields null if the wrapper is not an
  /// AECGeCustomGridSegment.
  /// </summary>
  public AECGeCustomGridSegment GetSegmentByPosition(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomGrid_GetSegmentByPosition(swigCPtr, iIndex);
    AECGeCustomGridSegment ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGeCustomGridSegment);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGeCustomGridSegment;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGeCustomGridSegment;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping as GetSegmentByPosition but through a different native entry, so which segment a
  /// given number selects is decided by that entry, not here.
  /// </summary>
  public AECGeCustomGridSegment GetSegmentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomGrid_GetSegmentByIndex(swigCPtr, iIndex);
    AECGeCustomGridSegment ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGeCustomGridSegment);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECGeCustomGridSegment;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECGeCustomGridSegment;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns all segments as one AECImpArray; under a transaction the array's native object is
  /// owned by the transaction, not by the returned wrapper.
  /// </summary>
  public AECImpArray GetSegments() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomGrid_GetSegments(swigCPtr);
    AECImpArray ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECImpArray;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNodeCount() {
    uint ret = CyneNix.AECGeCustomGrid_GetNodeCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The index goes to native code as given; no bounds test against GetNodeCount happens on the
  /// managed side.
  /// </summary>
  public AECCustomGridNode GetNodeByPosition(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomGrid_GetNodeByPosition(swigCPtr, iIndex);
    AECCustomGridNode ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECCustomGridNode);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECCustomGridNode;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECCustomGridNode;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses a separate native entry from GetNodeByPosition, with the same wrapping and the same null
  /// result when the wrapper is not an AECCustomGridNode.
  /// </summary>
  public AECCustomGridNode GetNodeByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomGrid_GetNodeByIndex(swigCPtr, iIndex);
    AECCustomGridNode ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECCustomGridNode);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECCustomGridNode;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECCustomGridNode;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECImpArray GetNodes() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomGrid_GetNodes(swigCPtr);
    AECImpArray ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECImpArray;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each of these four index getters calls its own native entry; the managed side keeps no
  /// counter, so any advance between calls happens in native code.
  /// </summary>
  public uint GetNextSegmentIndex() {
    uint ret = CyneNix.AECGeCustomGrid_GetNextSegmentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNextSegmentIndexInc() {
    uint ret = CyneNix.AECGeCustomGrid_GetNextSegmentIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNextNodeIndex() {
    uint ret = CyneNix.AECGeCustomGrid_GetNextNodeIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetNextNodeIndexInc() {
    uint ret = CyneNix.AECGeCustomGrid_GetNextNodeIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments and returns nothing, so any failure is reported only by the pending
  /// exception rethrown after the call.
  /// </summary>
  public void RegenerateNodes() {
    CyneNix.AECGeCustomGrid_RegenerateNodes(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer, so it needs no wrapper and reads no instance field.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
	string ret = CyneNix.AECGeCustomGrid_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
