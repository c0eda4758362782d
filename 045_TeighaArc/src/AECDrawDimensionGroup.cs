/*
 * Wraps a native dimension group draw cache so managed code can create it, cast to it, ask for its
 * runtime class, draw it, and read or replace three native vectors: grip points, grip location
 * points and chain indices. cast and createObject first get a native pointer, then wrap it in one
 * of two ways, depending on whether the memory manager has an open transaction. desc, isA, queryX
 * and the property getters wrap what they get with the flag false. This class frees nothing itself
 * and leaves native lifetime to the AECDrawCache base, which receives the upcast pointer.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/// <summary>
/// Managed wrapper for a native dimension group draw cache. Every member forwards to
/// CyneNix and then rethrows any error that the native call left pending.
/// </summary>
public class AECDrawDimensionGroup : AECDrawCache {
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDrawDimensionGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawDimensionGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawDimensionGroup obj) {
    // A null wrapper becomes a HandleRef over IntPtr.Zero, so native calls receive a null pointer
    // instead of failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override void Dispose() {
    // Nothing is released at this level and swigCPtr is not reset; all cleanup is left to
    // AECDrawCache.Dispose.
    base.Dispose();
  }

  public static AECDrawDimensionGroup cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawDimensionGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawDimensionGroup ret = null;
    // With an open transaction, two wrappers are made over the same pointer: the one registered
    // through AddObject is created with true and the returned one with false. Without a
    // transaction, the caller gets the only wrapper, created with true.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDrawDimensionGroup)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true))));
      ret = (AECDrawDimensionGroup)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = (AECDrawDimensionGroup)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    // The pending-error check runs after wrapping, so a wrapper may already be registered with the
    // transaction when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // desc and isA wrap the class descriptor with false and never touch the memory transaction.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawDimensionGroup_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)(Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawDimensionGroup_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result comes back as a plain OdRxObject, with no cast to the requested protocol class.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawDimensionGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawDimensionGroup createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawDimensionGroup_createObject();
    AECDrawDimensionGroup ret = null;
    // Same two-wrapper scheme as cast, applied to a newly created native object.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDrawDimensionGroup)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true))));
      ret = (AECDrawDimensionGroup)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      ret = (AECDrawDimensionGroup)(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    // Drawing happens on the native side; pGi and both object ids are only turned into native
    // handles here.
    CyneNix.AECDrawDimensionGroup_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_std__vectorT_AECDimPoint_t m_aDimLineGripPts {
    set {
      // The setter passes only value's native handle.
      CyneNix.AECDrawDimensionGroup_m_aDimLineGripPts_set(swigCPtr, SWIGTYPE_p_std__vectorT_AECDimPoint_t.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECDrawDimensionGroup_m_aDimLineGripPts_get(swigCPtr);
      // A zero pointer from the native getter gives null; otherwise the vector is wrapped with
      // false as its second argument, as desc and isA do.
      SWIGTYPE_p_std__vectorT_AECDimPoint_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_AECDimPoint_t(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Teigha.Core.StdVectorOdGePoint3d m_aDimLineGripLocationPts {
    set {
      CyneNix.AECDrawDimensionGroup_m_aDimLineGripLocationPts_set(swigCPtr, Teigha.Core.StdVectorOdGePoint3d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECDrawDimensionGroup_m_aDimLineGripLocationPts_get(swigCPtr);
      // Same null-or-wrap pattern for the grip location points.
      Teigha.Core.StdVectorOdGePoint3d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.StdVectorOdGePoint3d(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_std__vectorT_OdUInt16_t m_aDimPtsChainIndices {
    set {
      CyneNix.AECDrawDimensionGroup_m_aDimPtsChainIndices_set(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECDrawDimensionGroup_m_aDimPtsChainIndices_get(swigCPtr);
      // Same pattern for the vector of 16-bit chain indices.
      SWIGTYPE_p_std__vectorT_OdUInt16_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_OdUInt16_t(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  readonly private object     locker = new object();
  private HandleRef      swigCPtr;
}

}
