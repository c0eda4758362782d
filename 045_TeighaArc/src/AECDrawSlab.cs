/*
 * Wraps a native slab drawing object, exposing creation, casting, type queries, display drawing
 * and two cache refreshes. Each method hands swigCPtr to its CyneNix counterpart and afterwards
 * rethrows any exception the native call left pending. Whether Dispose deletes the native slab
 * follows the inherited swigCMemOwn flag. createObject and cast set that flag on either the
 * current memory transaction's wrapper or the returned one.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawSlab : AECDrawCache {
  /// <summary>
  /// Native slab pointer in this class's own form; the base holds the upcast form.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn goes to the base and governs deletion in Dispose.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawSlab(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawSlab_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null so the native side sees a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawSlab obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalization reuses Dispose, so an owning wrapper still frees its slab.
  /// </summary>
  ~AECDrawSlab() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The flag is tested twice, outside and inside the lock, and cleared before
        // delete_AECDrawSlab so only one call deletes.
        lock(locker)
        {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawSlab(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // After the handle is zeroed, finalization is suppressed and the base releases its part.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECDrawSlab cast(Teigha.Core.OdRxObject pObj) {
    // If a memory transaction is running, it takes the owning wrapper and the caller gets a
    // non-owning one; otherwise the caller owns the result.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawSlab_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawSlab ret = null;
    if (mt != null) {
      mt.AddObject((AECDrawSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECDrawSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The descriptor wrapper is created without ownership.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawSlab_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawSlab_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawSlab_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECDrawSlab createObject() {
    // Follows the same ownership rule as cast for a fresh native slab.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawSlab_createObject();
    AECDrawSlab ret = null;
    if (mt != null) {
      mt.AddObject((AECDrawSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECDrawSlab)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    // Forwards the drawing context and both object ids as raw handles.
    CyneNix.AECDrawSlab_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateModelCache() {
    // Cache work happens entirely on the native side; the managed call only checks for a pending
    // exception afterwards.
    CyneNix.AECDrawSlab_UpdateModelCache(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void UpdateFields() {
    CyneNix.AECDrawSlab_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
