/*
 * Narrows the segment override key to one segment chosen by a stored unsigned index, adding only
 * GetIndex and SetIndex to the inherited start and end point lists. Each member calls the matching
 * CyneNix entry with swigCPtr and then rethrows any pending native exception. The wrapper chain
 * has three levels: this class, the segment and the logical key each keep their own handle, built
 * from successive upcasts in the constructors. Dispose walks that chain downward, and the shared
 * ownership flag ensures the native object is deleted at most once.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDimensionOverrideKeySegmentAtIndex : AECDimensionOverrideKeySegment {
  /// <summary>
  /// This level's own handle; the parent classes each hold an upcast copy in their own private
  /// fields.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// A pointer passed here is upcast once by this constructor and again by the segment constructor
  /// before it reaches the logical key. All three levels store the same cMemoryOwn.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideKeySegmentAtIndex(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideKeySegmentAtIndex_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Typed to this class, so native calls that need the at-index key cannot receive a plain segment
  /// handle by mistake.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideKeySegmentAtIndex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Trace for an owning wrapper: this level clears the flag, deletes the native object and zeroes
  /// its handle. The segment and logical Dispose then find the flag false and only zero their own
  /// handles. A second Dispose sees a zero handle at every level.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero)
      {
      if (swigCMemOwn) {
      swigCMemOwn = false;
        CyneNix.delete_AECDimensionOverrideKeySegmentAtIndex(swigCPtr);
      }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

/// <summary>
/// Hides the segment's cast. The native result is wrapped twice under a transaction, the owning
/// copy going to the transaction, and once otherwise.
/// </summary>
public static new AECDimensionOverrideKeySegmentAtIndex cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDimensionOverrideKeySegmentAtIndex_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideKeySegmentAtIndex ret = null;
    if (tr != null) {
      tr.AddObject((AECDimensionOverrideKeySegmentAtIndex)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegmentAtIndex), res, true));
      ret = (AECDimensionOverrideKeySegmentAtIndex)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegmentAtIndex), res, false);
    } else {
      ret = (AECDimensionOverrideKeySegmentAtIndex)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegmentAtIndex), res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hiding via new means a static call through this type yields the at-index descriptor, not the
  /// segment's.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeySegmentAtIndex_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Because the override is virtual, even a reference typed as a logical key reports this class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDimensionOverrideKeySegmentAtIndex_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an untyped, non-owning wrapper from this class's native query.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideKeySegmentAtIndex_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast; with no current transaction, the caller must dispose the
  /// returned wrapper to free the native object.
  /// </summary>
  public static new AECDimensionOverrideKeySegmentAtIndex createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr res = CyneNix.AECDimensionOverrideKeySegmentAtIndex_createObject();
    AECDimensionOverrideKeySegmentAtIndex ret = null;
    if (tr != null) {
      tr.AddObject((AECDimensionOverrideKeySegmentAtIndex)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegmentAtIndex), res, true));
      ret = (AECDimensionOverrideKeySegmentAtIndex)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegmentAtIndex), res, false);
    } else {
      ret = (AECDimensionOverrideKeySegmentAtIndex)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideKeySegmentAtIndex), res, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// The last override in the chain, so any instance of this class returns this entry's type code
  /// through every reference type.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideKeySegmentAtIndex_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A third non-virtual declaration of referenceModule, reached only through references typed as
  /// this class.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDimensionOverrideKeySegmentAtIndex_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
/// <summary>
/// The int status from native code becomes an OdResult by a direct cast.
/// </summary>
public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDimensionOverrideKeySegmentAtIndex_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideKeySegmentAtIndex_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// The stored index is fetched from native code on each call and is not cached in the wrapper.
  /// </summary>
  public uint GetIndex() {
    uint ret = CyneNix.AECDimensionOverrideKeySegmentAtIndex_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is sent unchecked; nothing here relates it to the start or end point counts.
  /// </summary>
  public void SetIndex(uint iIndex) {
    CyneNix.AECDimensionOverrideKeySegmentAtIndex_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Hides the segment's version and reads the native class name straight from a raw pointer.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDimensionOverrideKeySegmentAtIndex_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}
}
