/*
 * Wraps a native schedule-table drawing object so managed code can create it, cast to it, refresh
 * its caches and read its title, header cells, body cells and page dimensions. Every method passes
 * the held native pointer to a matching CyneNix entry point and then rethrows any exception the
 * native side left pending. Ownership rides on the swigCMemOwn flag inherited from AECDrawCache.
 * createObject and cast give that ownership either to the active memory transaction or to the
 * returned wrapper, and Dispose deletes the native object only while the flag is set.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawScheduleTable : AECDrawCache {
  /// <summary>
  /// Pointer to the native object as this type; the base class keeps its own upcast pointer, so
  /// Dispose must release both parts.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by AECDrawScheduleTable_SWIGUpcast while this class
  /// stores cPtr unchanged; cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawScheduleTable(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawScheduleTable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer for it.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawScheduleTable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same Dispose, so an owning wrapper that was never disposed still deletes its native
  /// table when collected.
  /// </summary>
  ~AECDrawScheduleTable() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The flag is checked again under the per-instance lock, so concurrent Dispose calls on
        // this object delete at most once; clearing it before delete_AECDrawScheduleTable stops a
        // re-entrant call from deleting twice.
        lock(locker)
        {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawScheduleTable(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes every later Dispose skip straight to the base call.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Called after this pointer is cleared, so the base releases its upcast pointer last.
    base.Dispose();
  }

  public static new AECDrawScheduleTable cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction active, one owning wrapper is registered with it and a second, non-owning
    // wrapper is returned. The native object then lives until the transaction ends rather than
    // until the caller disposes. With no transaction, the returned wrapper owns it.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawScheduleTable_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawScheduleTable ret = null;
    if (mt != null) {
      mt.AddObject((AECDrawScheduleTable)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawScheduleTable)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECDrawScheduleTable)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    // A failure recorded by the native cast surfaces here, after the wrappers have been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // false: the class descriptor is not owned, so disposing the wrapper deletes nothing.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawScheduleTable_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawScheduleTable_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Whatever the native query returns for protocolClass is wrapped without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawScheduleTable_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDrawScheduleTable createObject() {
    // Same ownership split as cast, applied to a newly created native table.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawScheduleTable_createObject();
    AECDrawScheduleTable ret = null;
    if (mt != null) {
      mt.AddObject((AECDrawScheduleTable)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawScheduleTable)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECDrawScheduleTable)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    // A null pGi reaches native code as a null pointer through AECGiDraw.getCPtr.
    CyneNix.AECDrawScheduleTable_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateFields() {
    CyneNix.AECDrawScheduleTable_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateModelCache() {
    CyneNix.AECDrawScheduleTable_UpdateModelCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void ClearCache() {
    CyneNix.AECDrawScheduleTable_ClearCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Not an override, unlike ClearCache, so it is reachable only through an AECDrawScheduleTable
  /// reference.
  /// </summary>
  public void ForcedClearCache() {
    CyneNix.AECDrawScheduleTable_ForcedClearCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECVariant GetTitle() {
    // true: the caller's AECVariant owns the native value and frees it on its own Dispose.
    AECVariant ret = new AECVariant(CyneNix.AECDrawScheduleTable_GetTitle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetHeaderRowCount() {
    uint ret = CyneNix.AECDrawScheduleTable_GetHeaderRowCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetHeaderColumnCount(uint iRow) {
    // The column count is asked per header row, so each iRow gets its own answer.
    uint ret = CyneNix.AECDrawScheduleTable_GetHeaderColumnCount(swigCPtr, iRow);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECVariant GetHeaderValueAt(uint iRow, uint iColumn) {
    // No bounds are checked in managed code; iRow and iColumn go straight to the native call.
    AECVariant ret = new AECVariant(CyneNix.AECDrawScheduleTable_GetHeaderValueAt(swigCPtr, iRow, iColumn), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetRowCount() {
    uint ret = CyneNix.AECDrawScheduleTable_GetRowCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetColumnCount() {
    uint ret = CyneNix.AECDrawScheduleTable_GetColumnCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetColumnHeader(uint index) {
    string ret = CyneNix.AECDrawScheduleTable_GetColumnHeader(swigCPtr, index);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECVariant GetValueAt(uint iRow, uint iColumn) {
    // Body cells are read separately from header cells, with the same unchecked indices and a
    // caller-owned variant.
    AECVariant ret = new AECVariant(CyneNix.AECDrawScheduleTable_GetValueAt(swigCPtr, iRow, iColumn), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void GetTableSize(out double dWidth, out double dHeight) {
    // Width and height both come back through out parameters from a single native call.
    CyneNix.AECDrawScheduleTable_GetTableSize(swigCPtr, out dWidth, out dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMaxTableHeight() {
    double ret = CyneNix.AECDrawScheduleTable_GetMaxTableHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetFirstPageWidth() {
    double ret = CyneNix.AECDrawScheduleTable_GetFirstPageWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
