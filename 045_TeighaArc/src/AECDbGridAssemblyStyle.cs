/*
 * Wraps a native grid assembly style record so that managed code can read its grid definition,
 * component set, counters and four kinds of override collections, plus merge data. Each member
 * calls one native entry point on the `CyneNix` class, passing the held pointer, then rethrows any
 * error that the native side left pending before the result is used. Calls that return objects
 * wrap the returned pointer according to the current memory transaction. When a transaction is
 * open, that transaction holds the owning wrapper and the caller gets a non-owning one; when none
 * is open, the caller's wrapper owns the native object. Dispose releases the native object only
 * when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// The class hierarchy mirrors the native one. The base class receives its own view of the same
/// native object, so base members keep working on this instance.
/// </summary>
public class AECDbGridAssemblyStyle : AECDbDictRecord {
  /// <summary>
  /// Pointer to the native object for this class's own calls. It is set to zero on dispose, and
  /// `getCPtr` returns it as is.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbGridAssemblyStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbGridAssemblyStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base gets the pointer after the upcast call has converted it; this class keeps the
    // unconverted pointer, which is the one its own native entry points expect.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbGridAssemblyStyle obj) {
    // A null wrapper maps to a zero handle, so callers pass a null native pointer instead of
    // throwing in C#.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock serializes concurrent Dispose calls on the same instance, so the ownership check
    // and the delete cannot interleave.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, and the handle is zeroed after it. A second
          // Dispose therefore finds a zero handle and skips the delete, and the native object is
          // freed at most once.
          swigCMemOwn = false;
          CyneNix.delete_AECDbGridAssemblyStyle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class runs its own cleanup even when this wrapper held nothing, for example after
      // an earlier Dispose.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic object to this type through the native cast. The returned pointer is
  /// wrapped in the same transaction-dependent way as in `createObject`.
  /// </summary>
  public static new AECDbGridAssemblyStyle cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call, so the wrapper's ownership follows whatever
    // transaction is current when the call is made.
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbGridAssemblyStyle ret = null;
    if (newTransaction != null)
    {
      // Two wrappers over one pointer: the transaction keeps the owning wrapper, which frees the
      // native object when the transaction releases it. The caller gets the non-owning wrapper
      // from the next line, so the object is not freed twice.
      newTransaction.AddObject(ret = (AECDbGridAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssemblyStyle), pRet, true));
      ret = (AECDbGridAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssemblyStyle), pRet, false);
    }
    else
      ret = (AECDbGridAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssemblyStyle), pRet, true);
    // Native errors are recorded rather than thrown across the boundary. This check turns them
    // into a managed exception, so the value already wrapped above is not returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Class descriptors are wrapped with ownership false, so disposing the returned object never
    // deletes the native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbGridAssemblyStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike the static `desc`, this asks the native instance for its runtime class, which may be
    // a derived class.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbGridAssemblyStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
// Uses the non-typed helper, so the wrapper type comes from the object found, and the result is
// not owned by the wrapper.
Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbGridAssemblyStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance. Ownership follows the same rule as `cast`: the open transaction
  /// owns it if there is one, otherwise the returned wrapper does.
  /// </summary>
  public static new AECDbGridAssemblyStyle createObject() {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_createObject();
    AECDbGridAssemblyStyle ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECDbGridAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssemblyStyle), pRet, true));
      ret = (AECDbGridAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssemblyStyle), pRet, false);
    }
    else
      ret = (AECDbGridAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbGridAssemblyStyle), pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The numeric type code comes straight from the native override; no mapping happens in C#.
    ushort ret = CyneNix.AECDbGridAssemblyStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbGridAssemblyStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status comes back as an int and is cast to `OdResult` after the pending-error
    // check.
    int ret = CyneNix.AECDbGridAssemblyStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this record's fields through the supplied filer; the filer wrapper is passed by its
    // raw pointer and is not kept.
    CyneNix.AECDbGridAssemblyStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the counter as the native side reports it; the `Inc` variant below calls a separate
  /// native entry.
  /// </summary>
  public uint GetNextCellAssignmentIndex() {
    uint ret = CyneNix.AECDbGridAssemblyStyle_GetNextCellAssignmentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls its own native entry point, separate from `GetNextCellAssignmentIndex`, and returns that
  /// call's value.
  /// </summary>
  public uint GetNextCellAssignmentIndexInc() {
    uint ret = CyneNix.AECDbGridAssemblyStyle_GetNextCellAssignmentIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Edge counterpart of the cell index pair, read through its own native entry.
  /// </summary>
  public uint GetNextEdgeAssignmentIndex() {
    uint ret = CyneNix.AECDbGridAssemblyStyle_GetNextEdgeAssignmentIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls its own native entry, separate from `GetNextEdgeAssignmentIndex`.
  /// </summary>
  public uint GetNextEdgeAssignmentIndexInc() {
    uint ret = CyneNix.AECDbGridAssemblyStyle_GetNextEdgeAssignmentIndexInc(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECGeGridAssemblyDef GetGridDefinition() {
    // Returned sub-objects use the untyped helper and a cast, so the wrapper type comes from the
    // object the helper creates. If that object is not an `AECGeGridAssemblyDef`, the cast throws.
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetGridDefinition(swigCPtr);
    AECGeGridAssemblyDef ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECGeGridAssemblyDef)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership rule as `GetGridDefinition`: transaction-owned when a transaction is open,
  /// caller-owned otherwise.
  /// </summary>
  public AECGaComponentSet GetComponentSet() {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetComponentSet(swigCPtr);
    AECGaComponentSet ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECGaComponentSet)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECGaComponentSet)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECGaComponentSet)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count for the merge data entries, paired with `GetMergeDataByIndex` and the whole-array
  /// `GetMergeData`.
  /// </summary>
  public uint GetMergeDataCount() {
    uint ret = CyneNix.AECDbGridAssemblyStyle_GetMergeDataCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// `iIndex` goes to the native call unchecked; nothing in C# compares it with
  /// `GetMergeDataCount`. A caller walking entries 0 to count-1 must read the count first.
  /// </summary>
  public AECGeNgCellMergeData GetMergeDataByIndex(uint iIndex) {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetMergeDataByIndex(swigCPtr, iIndex);
    AECGeNgCellMergeData ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECGeNgCellMergeData)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the whole collection as one `AECImpArray` wrapper, using the same ownership rule as
  /// the single-item getters.
  /// </summary>
  public AECImpArray GetMergeData() {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetMergeData(swigCPtr);
    AECImpArray ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count for cell overrides, paired with `GetCellOverrideByIndex` and `GetCellOverrides`.
  /// </summary>
  public uint GetCellOverrideCount() {
    uint ret = CyneNix.AECDbGridAssemblyStyle_GetCellOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with merge data, the index is passed through without a bounds check in managed code.
  /// </summary>
  public AECGeNgCellOverride GetCellOverrideByIndex(uint iIndex) {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetCellOverrideByIndex(swigCPtr, iIndex);
    AECGeNgCellOverride ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECGeNgCellOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Whole cell-override collection as one array wrapper, under the same transaction rule.
  /// </summary>
  public AECImpArray GetCellOverrides() {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetCellOverrides(swigCPtr);
    AECImpArray ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count for edge overrides, paired with `GetEdgeOverrideByIndex` and `GetEdgeOverrides`.
  /// </summary>
  public uint GetEdgeOverrideCount() {
    uint ret = CyneNix.AECDbGridAssemblyStyle_GetEdgeOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Index passed straight to native; the count above is the caller's guide for the range.
  /// </summary>
  public AECGeNgEdgeOverride GetEdgeOverrideByIndex(uint iIndex) {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetEdgeOverrideByIndex(swigCPtr, iIndex);
    AECGeNgEdgeOverride ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECGeNgEdgeOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Whole edge-override collection as one array wrapper, under the same transaction rule.
  /// </summary>
  public AECImpArray GetEdgeOverrides() {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetEdgeOverrides(swigCPtr);
    AECImpArray ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count for edge profile overrides, paired with the indexed and whole-array getters below.
  /// </summary>
  public uint GetEdgeProfileOverrideCount() {
    uint ret = CyneNix.AECDbGridAssemblyStyle_GetEdgeProfileOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Index goes to native unchecked; pair it with `GetEdgeProfileOverrideCount`.
  /// </summary>
  public AECGeNgEdgeProfileOverride GetEdgeProfileOverrideByIndex(uint iIndex) {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetEdgeProfileOverrideByIndex(swigCPtr, iIndex);
    AECGeNgEdgeProfileOverride ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECGeNgEdgeProfileOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Whole edge-profile-override collection as one array wrapper, under the same transaction rule.
  /// </summary>
  public AECImpArray GetEdgeProfileOverrides() {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetEdgeProfileOverrides(swigCPtr);
    AECImpArray ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Count for division overrides, the last of the four count, by-index and array groups.
  /// </summary>
  public uint GetDivisionOverrideCount() {
    uint ret = CyneNix.AECDbGridAssemblyStyle_GetDivisionOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Index goes to native unchecked; pair it with `GetDivisionOverrideCount`.
  /// </summary>
  public AECGeNgDivisionOverride GetDivisionOverrideByIndex(uint iIndex) {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetDivisionOverrideByIndex(swigCPtr, iIndex);
    AECGeNgDivisionOverride ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECGeNgDivisionOverride)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Whole division-override collection as one array wrapper, under the same transaction rule.
  /// </summary>
  public AECImpArray GetDivisionOverrides() {
    MemoryTransaction newTransaction = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pRet = CyneNix.AECDbGridAssemblyStyle_GetDivisionOverrides(swigCPtr);
    AECImpArray ret = null;
    if (newTransaction != null)
    {
      newTransaction.AddObject(ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, false);
    }
    else
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(pRet, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than this instance, so the native class name can be read before
    // any wrapper exists for that pointer.
    string ret = CyneNix.AECDbGridAssemblyStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Returns whatever the inherited `drawableType` returns, exposed under a separate virtual
    // name.
    return drawableType();
  }
}

}
