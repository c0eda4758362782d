/*
 * Wraps a native extension-line dimension override, sending each call through CyneNix with the
 * pointer in swigCPtr. Besides createObject and cast, two factories return instances already set
 * up: CreateVisibilityOverride from a flag and CreateOffsetOverride from a 2D offset vector. All
 * four factories look up the current memory transaction and split ownership the same way: the
 * owning wrapper goes to the transaction when one exists, and otherwise to the caller. Every
 * native call is followed by a check that rethrows any error recorded on the native side.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDimensionOverrideExtLine : AECDimensionOverride {
  /// <summary>
  /// Pointer typed for this class, kept apart from the upcast pointer held by the base; Dispose
  /// sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  private object locker = new Object();
  /// <summary>
  /// The base is given the upcast pointer and this class keeps cPtr, so calls at each level pass
  /// native code the pointer of their own type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDimensionOverrideExtLine(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDimensionOverrideExtLine_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDimensionOverrideExtLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is switched off before the native delete, so a repeated Dispose cannot delete twice.
  /// The zeroed handle then makes this block a no-op, and base.Dispose is always called within the
  /// lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDimensionOverrideExtLine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  new public static AECDimensionOverrideExtLine cast(Teigha.Core.OdRxObject pObj) {
    // With a transaction, the owning wrapper goes to memoryTr and the result is non-owning, so
    // disposing it leaves the native object to the transaction's wrapper; without one, the
    // caller's wrapper deletes the native object on Dispose.
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDimensionOverrideExtLine_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDimensionOverrideExtLine ret = null;
    if(memoryTr != null)
    {
      memoryTr.AddObject((AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, true ));
      ret = (AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, false);
    }
    else
    {
      ret = (AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, true);
    }
    // A native error recorded during the cast is raised here as a managed exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDimensionOverrideExtLine_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Descriptor wrappers are created with ownership false, so disposing one never frees the
    // native class descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass),CyneNix.AECDimensionOverrideExtLine_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDimensionOverrideExtLine_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDimensionOverrideExtLine createObject() {
    // Ownership follows the same transaction split as cast and the other factories.
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDimensionOverrideExtLine_createObject();
    AECDimensionOverrideExtLine ret = null;
    if(memoryTr != null)
    {
      memoryTr.AddObject((AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, true ));
      ret = (AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, false);
    }
    else
    {
      ret = (AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDimensionOverrideExtLine_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDimensionOverrideExtLine_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native status as OdResult rather than throwing on failure; only a pending native
  /// error throws.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDimensionOverrideExtLine_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDimensionOverrideExtLine_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks native code for an extension-line override already set to bVisible, then wraps the result
  /// with the usual transaction-based ownership split.
  /// </summary>
  public static AECDimensionOverrideExtLine CreateVisibilityOverride(bool bVisible) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDimensionOverrideExtLine_CreateVisibilityOverride(bVisible);
    AECDimensionOverrideExtLine ret = null;
    if(memoryTr != null)
    {
      memoryTr.AddObject((AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, true ));
      ret = (AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, false);
    }
    else
    {
      ret = (AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks native code for an extension-line override already set to the given offset vector;
  /// ownership of the new object follows the same transaction rule as createObject.
  /// </summary>
  public static AECDimensionOverrideExtLine CreateOffsetOverride(Teigha.Core.OdGeVector2d vOffset) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Passes the raw IntPtr from the vector's handle rather than the HandleRef itself, so vOffset
    // is not kept reachable by this argument.
    IntPtr cPtr = CyneNix.AECDimensionOverrideExtLine_CreateOffsetOverride(Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle);
    // Keeps vOffset from being finalized until the native call above has returned and stopped
    // using its pointer.
    GC.KeepAlive(vOffset);
    AECDimensionOverrideExtLine ret = null;
    if(memoryTr != null)
    {
      memoryTr.AddObject((AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, true ));
      ret = (AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, false);
    }
    else
    {
      ret = (AECDimensionOverrideExtLine)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDimensionOverrideExtLine), cPtr, true);
    }
    // Any error recorded while the native side built the override is rethrown here, after the
    // wrappers have been created.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and declared new, so it only hides the base version; the declared type at the call site
  /// chooses which native name lookup runs.
  /// </summary>
  protected new static string getRealClassName(System.IntPtr ptr)
  {
    string ret = CyneNix.AECDimensionOverrideExtLine_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
