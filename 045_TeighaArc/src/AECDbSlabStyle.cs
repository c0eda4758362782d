/*
 * Wraps a native slab style object in a managed class. Each instance keeps the native pointer in a
 * HandleRef and passes it to CyneNix with every call. The static methods create or look up objects
 * and return wrappers. Whether the returned wrapper owns the native memory depends on whether a
 * MemoryTransaction is current. Instance getters and setters hand values, object ids and filers
 * straight to the native side. Most calls check for a pending exception from the native side
 * before returning, and Dispose frees the native object at most once, and only when this wrapper
 * owns it.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

namespace Teigha.Arc {

/// <summary>
/// Extends AECDbDictRecord with its own copy of the native pointer. Base-class calls go through the
/// upcast pointer given to the base constructor, while the calls in this class use the pointer as
/// passed in.
/// </summary>
public class AECDbSlabStyle : AECDbDictRecord {
  /// <summary>
  /// Hides the base field of the same name. The HandleRef keeps this wrapper reachable while a
  /// native call is using the pointer. The field is reset to a zero handle on Dispose, so getCPtr
  /// returns a zero handle after that.
  /// </summary>
  private new System.Runtime.InteropServices.HandleRef swigCPtr;
  private new object locker = new object();

  /// <summary>
  /// The base class gets the pointer converted by AECDbSlabStyle_SWIGUpcast, along with the
  /// ownership flag. This class stores the unconverted cPtr, so the two levels can hold different
  /// addresses for the same object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbSlabStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbSlabStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbSlabStyle obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so that two threads disposing together cannot both free the object.
  /// swigCMemOwn is cleared before the delete call, and the handle is zeroed after it, so a second
  /// Dispose finds IntPtr.Zero and skips straight to base.Dispose. A wrapper that does not own the
  /// memory only drops its handle and never deletes.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this)  {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbSlabStyle(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// If a transaction is current, an owning wrapper is given to the transaction and a separate
  /// non-owning wrapper is returned, so the native object lives until the transaction ends rather
  /// than until the returned wrapper is disposed. With no transaction, the returned wrapper owns
  /// the object. The as-cast yields null when the created wrapper is not an AECDbSlabStyle. The
  /// pending-exception check runs after wrapping, so in the transaction case the owning wrapper is
  /// already registered when the exception is thrown.
  /// </summary>
  public new static AECDbSlabStyle cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_cast(OdRxObject.getCPtr(pObj));
    AECDbSlabStyle obj = null;
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbSlabStyle), ret, true));
      obj = Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbSlabStyle), ret, false) as AECDbSlabStyle;
    }
    else
    {
      obj = Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbSlabStyle), ret, true) as AECDbSlabStyle;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
  /// never deletes the native descriptor.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbSlabStyle_desc(), false) as OdRxClass);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses this instance's pointer, so the result reflects the runtime class of the native object
  /// rather than the static descriptor from desc; it is also returned as a non-owning wrapper.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbSlabStyle_isA(swigCPtr), false) as OdRxClass);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped odrxCreateObjectInternal, so the wrapper type is picked from the returned
  /// pointer, and the result is non-owning.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbSlabStyle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership split as cast: within a transaction the transaction holds the
  /// owning wrapper and the caller gets a non-owning one; otherwise the caller owns the new native
  /// object and must dispose it.
  /// </summary>
  public new static AECDbSlabStyle createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_createObject();
    AECDbSlabStyle obj = null;
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbSlabStyle), ret, true));
      obj = Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbSlabStyle), ret, false) as AECDbSlabStyle;
    }
    else
    {
      obj = Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbSlabStyle), ret, true) as AECDbSlabStyle;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns the native ushort unchanged; no mapping to an enum is done here.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbSlabStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbSlabStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns an int, which is cast to OdResult without range checking, so an
  /// unknown code comes back as an unnamed enum value.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbSlabStyle_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes through the filer's native pointer; a null filer is passed as a zero pointer by
  /// OdDbDatabase-style getCPtr handling.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbSlabStyle_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same transaction split as createObject, but for an OdDbObjectId: within a transaction the
  /// caller gets a non-owning id whose memory is released with the transaction.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Calls a separate native entry point without the create flag; any default for it is chosen on
  /// the native side.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Looks up by an existing database object instead of a database, using that object's native
  /// pointer.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Returns an id wrapper following the same ownership rule as the other static lookups.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// strName is marshaled to the native side as given; a null string is passed on without checking
  /// here.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Has a single overload, unlike GetAECObject and CreateAECObject, so a name must always be
  /// supplied.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// The returned id follows the transaction ownership rule, so it is not safe to keep a
  /// transaction-returned id after the transaction has been released.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId obj = null;
    if (mt != null)
    {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    }
    else
    {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// idSlabEdgeStyle is passed by its native pointer, so the call works on the caller's own id
  /// object. The bool is the native result and is returned as is.
  /// </summary>
  public bool GetPerimeterEdgeStyle(OdDbObjectId idSlabEdgeStyle) {
    bool ret = CyneNix.AECDbSlabStyle_GetPerimeterEdgeStyle(swigCPtr, OdDbObjectId.getCPtr(idSlabEdgeStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPerimeterEdgeStyle(OdDbObjectId idSlabEdgeStyle) {
    CyneNix.AECDbSlabStyle_SetPerimeterEdgeStyle(swigCPtr, OdDbObjectId.getCPtr(idSlabEdgeStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets the used flag separately from the value, so SetPerimeterEdgeStyle alone does not change
  /// it.
  /// </summary>
  public void SetPerimeterEdgeStyleUsed(bool bUsed) {
    CyneNix.AECDbSlabStyle_SetPerimeterEdgeStyleUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetInternalEdgeStyle(OdDbObjectId idSlabEdgeStyle) {
    bool ret = CyneNix.AECDbSlabStyle_GetInternalEdgeStyle(swigCPtr, OdDbObjectId.getCPtr(idSlabEdgeStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetInternalEdgeStyle(OdDbObjectId idSlabEdgeStyle) {
    CyneNix.AECDbSlabStyle_SetInternalEdgeStyle(swigCPtr, OdDbObjectId.getCPtr(idSlabEdgeStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetInternalEdgeStyleUsed(bool bUsed) {
    CyneNix.AECDbSlabStyle_SetInternalEdgeStyleUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call assigns dThickness through the out parameter and returns a separate bool. The
  /// two values are returned together, so a caller should check the bool before relying on the
  /// number.
  /// </summary>
  public bool GetThickness(out double dThickness) {
    bool ret = CyneNix.AECDbSlabStyle_GetThickness(swigCPtr, out dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetThickness(double dThickness) {
    CyneNix.AECDbSlabStyle_SetThickness(swigCPtr, dThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the used flag changes; a thickness stored earlier by SetThickness is passed to no call
  /// here.
  /// </summary>
  public void SetThicknessUsed(bool bUsed) {
    CyneNix.AECDbSlabStyle_SetThicknessUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same pattern as GetThickness: an out value paired with a native bool result.
  /// </summary>
  public bool GetVerticalOffset(out double dVerticalOffset) {
    bool ret = CyneNix.AECDbSlabStyle_GetVerticalOffset(swigCPtr, out dVerticalOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVerticalOffset(double dVerticalOffset) {
    CyneNix.AECDbSlabStyle_SetVerticalOffset(swigCPtr, dVerticalOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetVerticalOffsetUsed(bool bUsed) {
    CyneNix.AECDbSlabStyle_SetVerticalOffsetUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same value-plus-bool pattern as GetVerticalOffset, for the horizontal offset.
  /// </summary>
  public bool GetHorizontalOffset(out double dHorizontalOffset) {
    bool ret = CyneNix.AECDbSlabStyle_GetHorizontalOffset(swigCPtr, out dHorizontalOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHorizontalOffset(double dHorizontalOffset) {
    CyneNix.AECDbSlabStyle_SetHorizontalOffset(swigCPtr, dHorizontalOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetHorizontalOffsetUsed(bool bUsed) {
    CyneNix.AECDbSlabStyle_SetHorizontalOffsetUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The angle is passed through unchanged, so its unit is whatever the native side uses.
  /// </summary>
  public bool GetSlopeAngle(out double dSlopeAngle) {
    bool ret = CyneNix.AECDbSlabStyle_GetSlopeAngle(swigCPtr, out dSlopeAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSlopeAngle(double dSlopeAngle) {
    CyneNix.AECDbSlabStyle_SetSlopeAngle(swigCPtr, dSlopeAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetSlopeAngleUsed(bool bUsed) {
    CyneNix.AECDbSlabStyle_SetSlopeAngleUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the static lookups, this id is wrapped with ownership false and ignores any current
  /// transaction, so disposing it never frees the native id.
  /// </summary>
  public OdDbObjectId GetShrinkwrapMaterial() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECDbSlabStyle_GetShrinkwrapMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetShrinkwrapMaterial(OdDbObjectId id) {
    CyneNix.AECDbSlabStyle_SetShrinkwrapMaterial(swigCPtr, OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the untyped wrapper factory and then as AECImpArray, so the result is null if the pointer
  /// wraps some other type. The ownership split by transaction is the same as in createObject.
  /// </summary>
  public AECImpArray GetComponents() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbSlabStyle_GetComponents(swigCPtr);
    AECImpArray obj = null;
    if (mt != null)
    {
      mt.AddObject(Helpers.odrxCreateObjectInternal(ret, true));
      obj = Helpers.odrxCreateObjectInternal(ret, false) as AECImpArray;
    }
    else
    {
      obj = Helpers.odrxCreateObjectInternal(ret, true) as AECImpArray;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// The interval is wrapped as owning and no transaction is consulted, so the caller is
  /// responsible for disposing the OdGeInterval.
  /// </summary>
  public OdGeInterval GetRealThickness(double dBaseThickness) {
    OdGeInterval ret = new OdGeInterval(CyneNix.AECDbSlabStyle_GetRealThickness(swigCPtr, dBaseThickness), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and takes a raw pointer, so the class name can be read before any wrapper exists for
  /// that pointer.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbSlabStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType with no native call of its own and no pending-exception check.
  /// </summary>
  public virtual new global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
