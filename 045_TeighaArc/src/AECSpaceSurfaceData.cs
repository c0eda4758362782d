/*
 * Wraps a native space surface data object, exposing its surface type, name, thickness, style id,
 * properties id and an array of components, along with DXF field reading and writing. Each member
 * passes swigCPtr to a CyneNix call and then rethrows any exception the native side left pending.
 * Returned objects differ in lifetime: cast, createObject and Components join the current
 * MemoryTransaction when one exists, GetStyle returns an owning id, and GetProperties a non-owning
 * one. Dispose deletes the native object at most once and then hands off to the base class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSpaceSurfaceData : AECImpObj {
  /// <summary>
  /// Holds this class's own pointer, while the base class keeps the upcast one passed in the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The upcast by AECSpaceSurfaceData_SWIGUpcast gives the base a pointer of its own type; the
  /// unconverted pointer stays here for this class's native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSpaceSurfaceData(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSpaceSurfaceData_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSpaceSurfaceData obj) {
    // Null yields a zero handle rather than an exception.
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Deletion happens only for an owning wrapper, and the flag is cleared first so a repeated
        // Dispose does nothing further.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSpaceSurfaceData(swigCPtr);
        }
        // Zeroing the handle marks the wrapper as released, so the outer check fails on any later
        // call.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Casts pObj on the native side and wraps the result for the caller.
  /// </summary>
  public static AECSpaceSurfaceData cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ret = CyneNix.AECSpaceSurfaceData_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSpaceSurfaceData obj = null;
    // When a transaction is open, the owning wrapper is given to it and the caller receives a
    // second wrapper over the same pointer created without ownership.
    if (mt != null) {
      mt.AddObject((AECSpaceSurfaceData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceData), ret, true));
      obj = (AECSpaceSurfaceData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceData), ret, false);
    }
    else {
      obj = (AECSpaceSurfaceData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceData), ret, true);
    }
    // This check comes after the wrappers are built and any transaction has been given one.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Static class descriptor, wrapped without ownership.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpaceSurfaceData_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpaceSurfaceData_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The concrete wrapper type is picked by odrxCreateObjectInternal from the pointer, not fixed
    // to a class here.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceSurfaceData_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSpaceSurfaceData createObject() {
    // Creates a new native object, then splits ownership between the current transaction and the
    // caller as cast does.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ret = CyneNix.AECSpaceSurfaceData_createObject();
    AECSpaceSurfaceData obj = null;
    if (mt != null) {
      mt.AddObject((AECSpaceSurfaceData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceData), ret, true));
      obj = (AECSpaceSurfaceData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceData), ret, false);
    }
    else {
      obj = (AECSpaceSurfaceData)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceData), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECSpaceSurfaceData_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void referenceModule() {
    CyneNix.AECSpaceSurfaceData_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int is cast directly to OdResult.
    int ret = CyneNix.AECSpaceSurfaceData_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSpaceSurfaceData_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public SurfaceType GetSurfaceType() {
    // The enum cast performs no validation, so an unlisted native value passes through as a
    // number.
    SurfaceType ret = (SurfaceType)CyneNix.AECSpaceSurfaceData_GetSurfaceType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetSurfaceType(SurfaceType type) {
    // Sends the enum's underlying int value.
    CyneNix.AECSpaceSurfaceData_SetSurfaceType(swigCPtr, (int)type);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = CyneNix.AECSpaceSurfaceData_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetName(string name) {
    CyneNix.AECSpaceSurfaceData_SetName(swigCPtr, name);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The id is a copy owned by the returned wrapper, without any transaction, and is freed
  /// when that wrapper is disposed.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECSpaceSurfaceData_GetStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the id's pointer; a null id becomes a zero pointer.
  /// </summary>
  public  void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECSpaceSurfaceData_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetThickness() {
    double ret = CyneNix.AECSpaceSurfaceData_GetThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetThickness(double thickness) {
    // Passed through with no managed-side range check.
    CyneNix.AECSpaceSurfaceData_SetThickness(swigCPtr, thickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wrapped without ownership.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetProperties() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECSpaceSurfaceData_GetProperties(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with SetStyle, a null id is sent as a zero pointer.
  /// </summary>
  public  void SetProperties(Teigha.TD.OdDbObjectId props) {
    CyneNix.AECSpaceSurfaceData_SetProperties(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(props));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public  void DeleteProperties() {
    CyneNix.AECSpaceSurfaceData_DeleteProperties(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECImpArray Components() {
    // Unlike GetStyle and GetProperties, this member consults the current transaction before
    // wrapping the result.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ret = CyneNix.AECSpaceSurfaceData_Components(swigCPtr);
    AECImpArray obj = null;
    if (mt != null) {
      // The owning wrapper is given to the transaction; the cast to AECImpArray throws
      // InvalidCastException if the wrapper built for the pointer is of another type.
      mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  protected static string getRealClassName(global::System.IntPtr ptr) {
    // Static and pointer-based, so it needs no wrapper instance.
    string ret = CyneNix.AECSpaceSurfaceData_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

// C# wrappers.
public AECImpArray vb_Components() {
// Simply returns Components, so ownership and transaction handling are the same.
return Components();
}
// End of C# wrappers

}

}
