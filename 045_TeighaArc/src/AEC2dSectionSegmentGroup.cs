/*
 * Exposes a native section segment group to .NET through a native handle, forwarding each call to
 * a matching CyneNix entry point and then rethrowing any exception the native side left pending.
 * Results that wrap native objects first read the current memory transaction. If one exists, the
 * owning wrapper goes to the transaction and the caller gets a non-owning wrapper over the same
 * pointer. Disposal deletes the native object only while this wrapper owns it. Segments are read
 * in three sets (all, surface, section), each with a count, indexed access and an array form.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AEC2dSectionSegmentGroup : AECImpObj {
  /// <summary>
  /// Native pointer used by every instance call. Dispose resets it to a zero handle, so a later
  /// disposal skips the native delete.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer. The base class receives the pointer converted by the upcast
  /// entry point, while this class keeps the unconverted one for its own calls. cMemoryOwn decides
  /// whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AEC2dSectionSegmentGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AEC2dSectionSegmentGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AEC2dSectionSegmentGroup obj) {
    // A null wrapper maps to a zero handle, so a native call receives a null pointer instead of
    // this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance, so two concurrent disposals cannot both reach the native
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing)
  {
    lock(this)
    {
      if(swigCPtr.Handle != IntPtr.Zero)
      {
        // Clearing the ownership flag before the delete stops a repeated dispose from freeing the
        // same pointer twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AEC2dSectionSegmentGroup(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs even when the handle was already zero, so the base releases its own
      // state on every call.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic object pointer to this type on the native side. The returned wrapper owns
  /// the native object unless a memory transaction is active.
  /// </summary>
  public static AEC2dSectionSegmentGroup cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AEC2dSectionSegmentGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AEC2dSectionSegmentGroup result = (mt != null) ? (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ret, true) : (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ret, true);
    // With a transaction, the owning wrapper is registered there and the caller gets a non-owning
    // wrapper over the same pointer. Disposing the returned object therefore does not free the
    // native object.
    if (mt != null) {
      mt.AddObject(result);
      result = (AEC2dSectionSegmentGroup) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ret, false);
    }
    // The native side records errors instead of throwing them across the boundary, and this check
    // turns a recorded error into a .NET exception before the result is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the class descriptor as a non-owning wrapper, so disposing it never deletes the native
  /// descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AEC2dSectionSegmentGroup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like desc but asks this native instance for its runtime class.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AEC2dSectionSegmentGroup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper type is chosen from the returned pointer instead of being fixed, and the wrapper
  /// does not own the result.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AEC2dSectionSegmentGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and splits ownership the same way cast does when a memory
  /// transaction is active.
  /// </summary>
  public static AEC2dSectionSegmentGroup createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AEC2dSectionSegmentGroup_createObject();
    AEC2dSectionSegmentGroup result = (mt != null) ? (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ret, true) : (AEC2dSectionSegmentGroup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ret, true);
    if (mt != null) {
      mt.AddObject(result);
      result = (AEC2dSectionSegmentGroup) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AEC2dSectionSegmentGroup), ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the native type code unchanged as an unsigned 16-bit value.
  /// </summary>
  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AEC2dSectionSegmentGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to native code and returns nothing, so only a pending native exception can surface
  /// here.
  /// </summary>
  public void referenceModule() {
    CyneNix.AEC2dSectionSegmentGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from the DXF filer and casts the native integer result to OdResult.
  /// </summary>
  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AEC2dSectionSegmentGroup_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the DXF filer, the counterpart of dxfInFields.
  /// </summary>
  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AEC2dSectionSegmentGroup_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned id pointer in a new OdDbObjectId and follows the same transaction ownership
  /// rules as the object results.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetMaterial() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AEC2dSectionSegmentGroup_GetMaterial(swigCPtr);
    Teigha.TD.OdDbObjectId result = (mt != null) ? new Teigha.TD.OdDbObjectId(ret, true) : new Teigha.TD.OdDbObjectId(ret, true);
    if (mt != null) {
      mt.AddObject(result);
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Passes the id's native pointer, and a null id becomes a zero handle through getCPtr.
  /// </summary>
  public void SetMaterial(Teigha.TD.OdDbObjectId idMaterialDef) {
    CyneNix.AEC2dSectionSegmentGroup_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idMaterialDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetSegmentCount() {
    uint ret = CyneNix.AEC2dSectionSegmentGroup_GetSegmentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No range check happens here, and the index goes straight to native code. The count from
  /// GetSegmentCount gives the number of segments a caller iterates over.
  /// </summary>
  public AECSectionSegment GetSegmentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AEC2dSectionSegmentGroup_GetSegmentByIndex(swigCPtr, iIndex);
    // odrxCreateObjectInternal picks the wrapper type from the native object, so the explicit cast
    // throws InvalidCastException if a non-null result is of another type.
    AECSectionSegment result = (mt != null) ? (AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) {
      mt.AddObject(result);
      result = (AECSectionSegment) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns every segment at once as an array wrapper instead of through per-index calls.
  /// </summary>
  public AECImpArray GetSegments() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AEC2dSectionSegmentGroup_GetSegments(swigCPtr);
    AECImpArray result = (mt != null) ? (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) {
      mt.AddObject(result);
      result = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Counts only surface segments, which are read through the surface accessors below and not
  /// through GetSegmentByIndex.
  /// </summary>
  public uint GetSurfaceSegmentCount() {
    uint ret = CyneNix.AEC2dSectionSegmentGroup_GetSurfaceSegmentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Surface counterpart of GetSegmentByIndex, with the same unchecked index and ownership
  /// handling.
  /// </summary>
  public AECSectionSegment GetSurfaceSegmentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AEC2dSectionSegmentGroup_GetSurfaceSegmentByIndex(swigCPtr, iIndex);
    AECSectionSegment result = (mt != null) ? (AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) {
      mt.AddObject(result);
      result = (AECSectionSegment) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the surface segments as one array wrapper.
  /// </summary>
  public AECImpArray GetSurfaceSegments() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AEC2dSectionSegmentGroup_GetSurfaceSegments(swigCPtr);
    AECImpArray result = (mt != null) ? (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) {
      mt.AddObject(result);
      result = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Counts only section segments, which are read through the section accessors below.
  /// </summary>
  public uint GetSectionSegmentCount() {
    uint ret = CyneNix.AEC2dSectionSegmentGroup_GetSectionSegmentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Section counterpart of GetSegmentByIndex, with the same unchecked index and ownership
  /// handling.
  /// </summary>
  public AECSectionSegment GetSectionSegmentByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AEC2dSectionSegmentGroup_GetSectionSegmentByIndex(swigCPtr, iIndex);
    AECSectionSegment result = (mt != null) ? (AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECSectionSegment)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) {
      mt.AddObject(result);
      result = (AECSectionSegment) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the section segments as one array wrapper.
  /// </summary>
  public AECImpArray GetSectionSegments() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AEC2dSectionSegmentGroup_GetSectionSegments(swigCPtr);
    AECImpArray result = (mt != null) ? (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true) : (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (mt != null) {
      mt.AddObject(result);
      result = (AECImpArray) Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Asks native code for the runtime class name behind a raw pointer. The method is static, so it
  /// needs no wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AEC2dSectionSegmentGroup_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
