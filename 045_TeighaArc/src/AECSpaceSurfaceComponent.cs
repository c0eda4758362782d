/*
 * Wraps a native space surface component so managed code can create it, cast to it, read and write
 * its height, width, 2D location, name, opening type, style id and properties id, and pass it
 * through DXF filers. Each member hands swigCPtr to a CyneNix call and then rethrows any exception
 * the native side left pending. Objects returned by cast, createObject, GetStyle and GetProperties
 * are tied to the current MemoryTransaction when one exists; otherwise the caller's wrapper is the
 * owner. Dispose releases the native object at most once.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSpaceSurfaceComponent : AECImpObj {
  /// <summary>
  /// Pointer to the native object as this class sees it; the base class is given the upcast pointer
  /// instead. It is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by AECSpaceSurfaceComponent_SWIGUpcast while this
  /// class keeps the original, so calls made at each level use the pointer that level's native
  /// functions take.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSpaceSurfaceComponent(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSpaceSurfaceComponent_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper reachable until a native call that takes the handle has
    // returned.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so forwarding null to a native call passes a null
  /// pointer instead of throwing in managed code.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSpaceSurfaceComponent obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock makes the check-then-delete sequence atomic when Dispose runs on more than one
    // thread.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before deleting, so a second Dispose cannot delete the
          // same native object again.
          swigCMemOwn = false;
          CyneNix.delete_AECSpaceSurfaceComponent(swigCPtr);
        }
        // The handle is zeroed even for a non-owning wrapper, so any later Dispose skips the
        // native work.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      // The base class is disposed on every call, whether or not this level had a handle to
      // release.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this class and wraps the resulting pointer; a null pObj
  /// is sent as a zero pointer.
  /// </summary>
  public static AECSpaceSurfaceComponent cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ret = CyneNix.AECSpaceSurfaceComponent_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSpaceSurfaceComponent obj = null;
    // With an open transaction two wrappers share one pointer: the one created with ownership true
    // goes to the transaction, and the caller gets one created with ownership false.
    if (mt != null) {
      mt.AddObject((AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceComponent), ret, true));
      obj = (AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceComponent), ret, false);
    }
    else {
      // With no transaction the caller's wrapper is created as the owner, so disposing it is what
      // releases the native object.
      obj = (AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceComponent), ret, true);
    }
    // The pending-exception check runs after wrapping, so when it throws, a transaction may
    // already be holding a wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Static, so the class descriptor is available without an instance; it is wrapped without
  /// ownership.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpaceSurfaceComponent_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the runtime class of this particular native object, wrapped without ownership.
  /// </summary>
  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpaceSurfaceComponent_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The wrapper type is chosen by odrxCreateObjectInternal from the returned pointer rather than
    // fixed here, and it does not own the object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSpaceSurfaceComponent_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast: owning wrapper to the current transaction if there
  /// is one, otherwise to the caller.
  /// </summary>
  public static AECSpaceSurfaceComponent createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ret = CyneNix.AECSpaceSurfaceComponent_createObject();
    AECSpaceSurfaceComponent obj = null;
    if (mt != null) {
      mt.AddObject((AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceComponent), ret, true));
      obj = (AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceComponent), ret, false);
    }
    else {
      obj = (AECSpaceSurfaceComponent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpaceSurfaceComponent), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECSpaceSurfaceComponent_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void referenceModule() {
    CyneNix.AECSpaceSurfaceComponent_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int is cast straight to OdResult with no range check.
    int ret = CyneNix.AECSpaceSurfaceComponent_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSpaceSurfaceComponent_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHeight() {
    double ret = CyneNix.AECSpaceSurfaceComponent_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetHeight(double dHeight) {
    // The value goes to native code unchanged; nothing on the managed side checks for zero or
    // negative heights.
    CyneNix.AECSpaceSurfaceComponent_SetHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetWidth() {
    double ret = CyneNix.AECSpaceSurfaceComponent_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetWidth(double dWidth) {
    CyneNix.AECSpaceSurfaceComponent_SetWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint2d GetLocation() {
    // The point wrapper is created with ownership false, so disposing it does not delete the
    // native point.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECSpaceSurfaceComponent_GetLocation(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetLocation(Teigha.Core.OdGePoint2d ptLocation) {
    // Passes the point's pointer; a null point becomes a zero pointer.
    CyneNix.AECSpaceSurfaceComponent_SetLocation(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptLocation));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetName() {
    string ret = CyneNix.AECSpaceSurfaceComponent_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetName(string strName) {
    CyneNix.AECSpaceSurfaceComponent_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Having the same name and no parameters as object.GetType, this method is reached only through
  /// an AECSpaceSurfaceComponent reference; a call through object or a base type reaches
  /// object.GetType instead.
  /// </summary>
  public AECSpaceSurfaceComponent.Type GetType() {
    // The cast does not validate: a native value such as 150 becomes a Type with no named member
    // rather than an error.
    Type ret = (Type)CyneNix.AECSpaceSurfaceComponent_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public  void SetType(AECSpaceSurfaceComponent.Type eType) {
    // The enum's underlying number is sent, for example eDoorSliding sends 200.
    CyneNix.AECSpaceSurfaceComponent_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetStyle() {
    // The returned id follows the transaction pattern of cast: owning copy to the transaction when
    // one is open, otherwise the caller's id owns the native value.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ret = CyneNix.AECSpaceSurfaceComponent_GetStyle(swigCPtr);
    Teigha.TD.OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public  void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECSpaceSurfaceComponent_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void copyFrom(Teigha.Core.OdRxObject pSource) {
    // A null source is sent as a zero pointer.
    CyneNix.AECSpaceSurfaceComponent_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool isEqualTo(Teigha.Core.OdRxObject pSource) {
    bool ret = CyneNix.AECSpaceSurfaceComponent_isEqualTo(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetProperties() {
    // Same ownership handling as GetStyle.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr ret = CyneNix.AECSpaceSurfaceComponent_GetProperties(swigCPtr);
    Teigha.TD.OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      obj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      obj = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public  void SetProperties(Teigha.TD.OdDbObjectId idProps) {
    CyneNix.AECSpaceSurfaceComponent_SetProperties(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can name the native class before any wrapper
  /// for it exists.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECSpaceSurfaceComponent_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Values are grouped by hundreds: windows at 1 and 2, skylights at 100 and 101, doors at 200 and
/// 201, air at 300, with 0 for an undefined opening.
/// </summary>
public enum Type { 
  eUndefinedOpening = 0, 
  eWindowFixed = 1, 
  eWindowOperable = 2, 
  eSkylightFixed = 100, 
  eSkylightOperable = 101, 
  eDoorSliding = 200, 
  eDoorNonSliding = 201, 
  eAir = 300 
}
}

}
