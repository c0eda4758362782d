/*
 * Wraps a native AECSpaceSurface object, derived from AECGeSegment2d, through a HandleRef. Each
 * property read and write is forwarded to CyneNix, and any pending native exception is rethrown
 * after the call. State is read and written in getter and setter pairs: name, a height-override
 * flag with its height, surface type, thickness and a style object id. Openings are read by index,
 * by name or as one AECImpArray, each wrapped under the same transaction-based ownership rule used
 * by cast and createObject. DXF input and output pass a caller's filer to the native object.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSpaceSurface : AECGeSegment2d {
  /// <summary>
  /// This class's own native pointer, separate from the upcast one held by the AECGeSegment2d base.
  /// Dispose sets it to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base is built from the upcast pointer, while cPtr is kept for this class's calls.
  /// cMemoryOwn decides whether Dispose deletes the object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSpaceSurface(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSpaceSurface_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSpaceSurface obj) {
    // Null becomes a zero handle, so a null wrapper reaches native calls as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before the delete, so the native object is deleted at most once.
  /// The handle is reset and base.Dispose is called even when nothing was owned.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSpaceSurface(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  /// <summary>
  /// Under a current transaction, mt holds the owning wrapper and the caller receives a non-owning
  /// one for the same ptr. With no transaction, the caller's wrapper owns ptr.
  /// </summary>
  public static new AECSpaceSurface cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpaceSurface_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSpaceSurface ret = null;
    if(mt != null) {
      mt.AddObject((AECSpaceSurface)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurface), ptr, true));
      ret = (AECSpaceSurface)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurface), ptr, false);
    }
    else {
      ret = (AECSpaceSurface)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurface), ptr, true);
    }
    // By this point the owning wrapper is already in mt. A pending native error is thrown and the
    // returned wrapper is discarded.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpaceSurface_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Not owned: disposing the returned class wrapper leaves the native descriptor intact.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpaceSurface_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// The helper chooses the wrapper type for the returned object itself, and the result never owns
  /// it.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceSurface_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Same ownership split as cast, for a new native object.
  /// </summary>
  public static new AECSpaceSurface createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpaceSurface_createObject();
    AECSpaceSurface ret = null;
    if(mt != null) {
      mt.AddObject((AECSpaceSurface)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurface), ptr, true));
      ret = (AECSpaceSurface)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurface), ptr, false);
    }
    else {
      ret = (AECSpaceSurface)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurface), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECSpaceSurface_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public void referenceModule() {
    CyneNix.AECSpaceSurface_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECSpaceSurface_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSpaceSurface_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public string GetName() {
    string ret = CyneNix.AECSpaceSurface_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public void SetName(string strName) {
    CyneNix.AECSpaceSurface_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Reads only the flag. The height value itself comes from GetHeightOverride.
  /// </summary>
  public bool IsOverrideHeight() {
    bool ret = CyneNix.AECSpaceSurface_IsOverrideHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public void SetIsOverrideHeight(bool bOverride) {
    CyneNix.AECSpaceSurface_SetIsOverrideHeight(swigCPtr, bOverride);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public double GetHeightOverride() {
    double ret = CyneNix.AECSpaceSurface_GetHeightOverride(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public void SetHeightOverride(double dHeight) {
    CyneNix.AECSpaceSurface_SetHeightOverride(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public SurfaceType GetSurfaceType() {
    // The native int is cast to SurfaceType with no defined-member check, so an unknown code comes
    // back as an unnamed enum value.
    SurfaceType ret = (SurfaceType)CyneNix.AECSpaceSurface_GetSurfaceType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public void SetSurfaceType(SurfaceType eType) {
    // eType crosses the native boundary as its int value.
    CyneNix.AECSpaceSurface_SetSurfaceType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  public double GetThickness() {
    double ret = CyneNix.AECSpaceSurface_GetThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public void SetThickness(double thickness) {
    CyneNix.AECSpaceSurface_SetThickness(swigCPtr, thickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// The object id wrapper is built directly rather than through the helper. Under a transaction,
  /// mt owns the id wrapper and the returned one does not; otherwise the returned one owns it.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetStyle() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpaceSurface_GetStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// A null idStyle becomes a zero pointer through getCPtr.
  /// </summary>
  public void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECSpaceSurface_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Gives the count to use with GetOpeningByIndex. This wrapper does not range-check the index.
  /// </summary>
  public uint GetOpeningCount() {
    uint ret = CyneNix.AECSpaceSurface_GetOpeningCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// odrxCreateObjectInternal picks the wrapper type itself. The explicit cast throws
  /// InvalidCastException if that type is not AECSpaceSurfaceComponent, and a null result stays
  /// null.
  /// </summary>
  public AECSpaceSurfaceComponent GetOpeningByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpaceSurface_GetOpeningByIndex(swigCPtr, iIndex);
    AECSpaceSurfaceComponent ret = null;
    if(mt != null) {
      mt.AddObject((AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else {
      ret = (AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Same wrapping and transaction ownership as GetOpeningByIndex, with the opening looked up by
  /// strName.
  /// </summary>
  public AECSpaceSurfaceComponent GetOpeningByName(string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpaceSurface_GetOpeningByName(swigCPtr, strName);
    AECSpaceSurfaceComponent ret = null;
    if(mt != null) {
      mt.AddObject((AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else {
      ret = (AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Returns all openings as one AECImpArray wrapper. Under a transaction, the caller's array does
  /// not own the native memory; mt's copy does.
  /// </summary>
  public AECImpArray GetOpenings() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpaceSurface_GetOpenings(swigCPtr);
    AECImpArray ret = null;
    if(mt != null) {
      mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    }
    else {
      ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Works from a raw pointer rather than an instance. The new modifier hides the AECGeSegment2d
  /// version.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECSpaceSurface_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
} // class AECSpaceSurface

} // namespace
