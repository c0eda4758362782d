/*
 * Wraps a native graphic property definition whose kind is block or image, and exposes its block
 * name, path, rotation and layer key. Each method passes the wrapped native pointer to a matching
 * CyneNix entry point, then rethrows any exception the native side left pending before it returns
 * or casts the result. The factory methods decide who owns the native object from the current
 * memory transaction, and Dispose releases it only when this wrapper holds ownership.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// <para>
/// This class inherits from AECPropertyDef class and defines a graphic type of property,
/// that can be used only as a value for a AECDbPropertyDefRecord object.
/// </para>
/// <para>
/// The valid values of type parameter are: eBlock
/// and eImage for the graphic (block/image representation) type of property.
/// </para>
/// </summary>
public class AECPropertyDefGraphic : AECPropertyDef {
/// <summary>Graphic property type.</summary>
public  enum Type
{
	/// <summary> The graphic property is a Block</summary>
  eBlock = 0,
	/// <summary> The graphic property is an image</summary>
  eImage = 1
};
  /// <summary>
  /// Native pointer for this type. The base class receives the upcast pointer, so this field and
  /// the base may hold different addresses for the same object.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECPropertyDefGraphic(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECPropertyDefGraphic_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef keeps this wrapper reachable while the pointer is passed to native code.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECPropertyDefGraphic obj) {
    // A null wrapper maps to a zero handle, so callers can pass null through to native calls
    // without a separate check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The ownership flag is cleared before the native delete, so a second or concurrent Dispose
    // finds a zero handle or a false flag and does not delete twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECPropertyDefGraphic(swigCPtr);
        }
        // The handle is zeroed even for a non-owning wrapper, so it never points at an object
        // another owner may free.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs whether or not the native object was deleted here.
      base.Dispose(disposing);
    }
  }

  public static new AECPropertyDefGraphic cast(Teigha.Core.OdRxObject pObj) {
    // With an active transaction, two wrappers share one pointer: an owning one handed to the
    // transaction, which frees the object when the transaction ends, and a non-owning one returned
    // to the caller. Without a transaction, the returned wrapper owns the object itself.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDefGraphic_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECPropertyDefGraphic ret = null;
    if (mt != null) {
      mt.AddObject((AECPropertyDefGraphic)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefGraphic), cPtr, true));
      ret = (AECPropertyDefGraphic)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefGraphic), cPtr, false);
    } else {
      ret = (AECPropertyDefGraphic)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefGraphic), cPtr, true);
    }
    // Native errors are recorded rather than raised across the boundary, so each call checks and
    // rethrows them here.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it does not free the native
    // descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefGraphic_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyDefGraphic_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The extension object is wrapped without ownership, and a null result comes back as whatever
    // the helper yields for a zero pointer.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECPropertyDefGraphic_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new AECPropertyDefGraphic createObject() {
    // Uses the same transaction split as cast: the transaction owns the new native object when one
    // is active, and the caller's wrapper owns it otherwise.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECPropertyDefGraphic_createObject();
    AECPropertyDefGraphic ret = null;
    if (mt != null) {
      mt.AddObject((AECPropertyDefGraphic)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefGraphic), cPtr, true));
      ret = (AECPropertyDefGraphic)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefGraphic), cPtr, false);
    } else {
      ret = (AECPropertyDefGraphic)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyDefGraphic), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECPropertyDefGraphic_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECPropertyDefGraphic_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECPropertyDefGraphic_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native status integer is cast straight to OdResult and is not checked here.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECPropertyDefGraphic_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Through a reference of this class, this method returns the enum; through an object or base
  /// reference, Object.GetType still runs. The native integer is cast without range checks, so
  /// values other than 0 or 1 pass through unchanged.
  /// </summary>
  public AECPropertyDefGraphic.Type GetType() {
    Type ret = (Type)CyneNix.AECPropertyDefGraphic_GetType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetType(AECPropertyDefGraphic.Type eType) {
    // Sends the enum's underlying value, 0 for eBlock or 1 for eImage.
    CyneNix.AECPropertyDefGraphic_SetType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetBlockName() {
    string ret = CyneNix.AECPropertyDefGraphic_GetBlockName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetBlockName(string strName) {
    CyneNix.AECPropertyDefGraphic_SetBlockName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetPath() {
    string ret = CyneNix.AECPropertyDefGraphic_GetPath(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPath(string strPath) {
    CyneNix.AECPropertyDefGraphic_SetPath(swigCPtr, strPath);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetRotation() {
    double ret = CyneNix.AECPropertyDefGraphic_GetRotation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRotation(double dRotation) {
    CyneNix.AECPropertyDefGraphic_SetRotation(swigCPtr, dRotation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetLayerKey() {
    string ret = CyneNix.AECPropertyDefGraphic_GetLayerKey(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLayerKey(string strLayerKey) {
    CyneNix.AECPropertyDefGraphic_SetLayerKey(swigCPtr, strLayerKey);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper, so it can name the native class before any wrapper
  /// of that type exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECPropertyDefGraphic_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
