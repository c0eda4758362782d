/*
 * Wraps a native window style record so managed code can read and change its frame, sash, glass,
 * corner, shape, type, profile and material settings, and can find or create such records in a
 * database or an object's extension dictionary. Every member passes the native pointer held in
 * swigCPtr to a static entry point on CyneNix. It then checks CyneNix.SWIGPendingException and
 * rethrows any error the native side queued during that call. The factory, lookup and profile
 * members share one ownership rule. When the memory manager has a current transaction, an owning
 * wrapper goes to the transaction and a non-owning wrapper is returned. Otherwise the returned
 * wrapper owns the native memory.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Managed face of one native window style object. Instances come from createObject, cast or the
/// constructor. Every accessor works on the native object itself, so a change made through one
/// wrapper is seen through any other wrapper of the same pointer.
/// </summary>
public class AECDbWindowStyle : AECDbDictRecord {
  /// <summary>
  /// Pointer to the native object as this derived type. The base class keeps its own upcast copy.
  /// Dispose sets this to a zero handle, so later calls pass a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor receives cPtr after CyneNix.AECDbWindowStyle_SWIGUpcast, so base-class
  /// calls see the native object as their own type, while swigCPtr keeps the unconverted pointer
  /// for this class's calls. cMemoryOwn decides whether disposing this wrapper deletes the native
  /// object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbWindowStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbWindowStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets callers pass a null wrapper to native calls: a null obj yields a handle with a zero
  /// pointer instead of throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbWindowStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Trace for an owning wrapper: the first call sees a non-zero handle and an owned object, so it
  /// deletes the native object, clears the flag and zeroes the handle. A second call finds the zero
  /// handle and goes straight to base.Dispose, so the native object is never deleted twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so the base class, which sees the
          // same flag, does not try to free the same object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbWindowStyle(swigCPtr);
        }
        // Zeroed even for non-owning wrappers, so this wrapper stops pointing at memory that
        // someone else may free.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to view pObj as a window style and wraps the resulting pointer. A null
  /// pObj is passed on as a zero pointer through OdRxObject.getCPtr.
  /// </summary>
  public new static AECDbWindowStyle cast(OdRxObject pObj) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_cast(OdRxObject.getCPtr(pObj));
    AECDbWindowStyle ret = null;
    if (mt != null)
    {
        // The owning wrapper lives only in the transaction, which releases the native object when
        // the transaction ends. The caller gets a second wrapper of the same pointer that never
        // deletes it, so the caller must not use the result after the transaction is over.
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDbWindowStyle), cPtr, true) as AECDbWindowStyle);
        ret = (AECDbWindowStyle) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowStyle), cPtr, false);
    }
    else
    {
        ret = (AECDbWindowStyle) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowStyle), cPtr, true);
    }
    // Checked only after the wrappers are built, so if the native call failed in transaction mode,
    // a wrapper was already registered before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership and outside any transaction, so disposing
  /// the result never frees the native descriptor.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbWindowStyle_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbWindowStyle_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper of whatever protocol extension the native object reports for
  /// protocolClass. The concrete managed type is chosen by odrxCreateObjectInternal, not fixed
  /// here.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbWindowStyle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native window style and applies the same transaction ownership rule as cast.
  /// Outside a transaction, disposing the returned wrapper deletes the new object.
  /// </summary>
  public new static AECDbWindowStyle createObject() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_createObject();
    AECDbWindowStyle ret = null;
    if (mt != null)
    {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof (AECDbWindowStyle), cPtr, true) as AECDbWindowStyle);
        ret = (AECDbWindowStyle) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowStyle), cPtr, false);
    }
    else
    {
        ret = (AECDbWindowStyle) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowStyle), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged; no mapping happens on the managed side.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbWindowStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbWindowStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast to OdResult without checking that the value is
  /// a named member.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbWindowStyle_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbWindowStyle_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the dictionary for this record type in pDatabase, creating it when bCreateIfNotFound
  /// is true. The returned id wrapper follows the transaction ownership rule.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload with no creation flag. Whatever it does about a missing
  /// dictionary is decided on the native side.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared static with new, so it hides the base-class method instead of overriding it. Which
  /// version runs depends on the type named at the call site.
  /// </summary>
  public new static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id of the database's standard window style. The id wrapper is owned by the current
  /// transaction if there is one, otherwise by the caller.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Finds a window style by strName. The string is marshalled to the native call as given, and any
  /// lookup failure is reported only through the pending-exception check or the returned id.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same name lookup, but in the store tied to pObject rather than to a database.
  /// </summary>
  public new static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a named window style in pDatabase and returns its id under the transaction ownership
  /// rule.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unnamed overload: calls a separate native entry point, which chooses the name.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation in the store tied to pObject. It hides the base-class static member of the same name,
  /// like the other Ext members.
  /// </summary>
  public new static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Whether the style follows the wall width. The value is read straight from the native object on
  /// each call; nothing is cached here.
  /// </summary>
  public bool GetAutoAdjustToWidthOfWall() {
    bool ret = CyneNix.AECDbWindowStyle_GetAutoAdjustToWidthOfWall(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAutoAdjustToWidthOfWall(bool bAutoAdjust) {
    CyneNix.AECDbWindowStyle_SetAutoAdjustToWidthOfWall(swigCPtr, bAutoAdjust);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Dimension getters and setters pass doubles straight through. No range or sign check is made on
  /// the managed side, so any limit comes from the native code.
  /// </summary>
  public double GetFrameWidth() {
    double ret = CyneNix.AECDbWindowStyle_GetFrameWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameWidth(double dFrameWidth) {
    CyneNix.AECDbWindowStyle_SetFrameWidth(swigCPtr, dFrameWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFrameDepth() {
    double ret = CyneNix.AECDbWindowStyle_GetFrameDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameDepth(double dFrameDepth) {
    CyneNix.AECDbWindowStyle_SetFrameDepth(swigCPtr, dFrameDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSashWidth() {
    double ret = CyneNix.AECDbWindowStyle_GetSashWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSashWidth(double dSashWidth) {
    CyneNix.AECDbWindowStyle_SetSashWidth(swigCPtr, dSashWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSashDepth() {
    double ret = CyneNix.AECDbWindowStyle_GetSashDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSashDepth(double dSashDepth) {
    CyneNix.AECDbWindowStyle_SetSashDepth(swigCPtr, dSashDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGlassThickness() {
    double ret = CyneNix.AECDbWindowStyle_GetGlassThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGlassThickness(double dGlassThickness) {
    CyneNix.AECDbWindowStyle_SetGlassThickness(swigCPtr, dGlassThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to WindowType without validation, so an unnamed value comes back as a
  /// plain numeric enum value instead of throwing.
  /// </summary>
  public WindowType GetWindowType() {
    WindowType ret = (WindowType)CyneNix.AECDbWindowStyle_GetWindowType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sent to the native side as its underlying int. The managed side does not restrict which values
  /// can be set.
  /// </summary>
  public void SetWindowType(WindowType eWindowType) {
    CyneNix.AECDbWindowStyle_SetWindowType(swigCPtr, (int)eWindowType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same unchecked int round trip as the window type, using the Shape enum.
  /// </summary>
  public Shape GetWindowShape() {
    Shape ret = (Shape)CyneNix.AECDbWindowStyle_GetWindowShape(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetWindowShape(Shape eShape) {
    CyneNix.AECDbWindowStyle_SetWindowShape(swigCPtr, (int)eShape);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The profile id follows the transaction ownership rule, unlike the material getters below,
  /// which always return non-owning ids.
  /// </summary>
  public OdDbObjectId GetProfile() {
    MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbWindowStyle_GetProfile(swigCPtr);
    OdDbObjectId ret = null;
    if (mt != null)
    {
        mt.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null idProfileDef is passed on as a zero pointer by OdDbObjectId.getCPtr.
  /// </summary>
  public void SetProfile(OdDbObjectId idProfileDef) {
    CyneNix.AECDbWindowStyle_SetProfile(swigCPtr, OdDbObjectId.getCPtr(idProfileDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The id is wrapped with ownership false and kept out of any transaction, so disposing the
  /// result never frees the native id.
  /// </summary>
  public OdDbObjectId GetFrameMaterial() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECDbWindowStyle_GetFrameMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Material setters store the id on the native object; the id is not checked against the database
  /// here.
  /// </summary>
  public void SetFrameMaterial(OdDbObjectId id) {
    CyneNix.AECDbWindowStyle_SetFrameMaterial(swigCPtr, OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetSashMaterial() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECDbWindowStyle_GetSashMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSashMaterial(OdDbObjectId id) {
    CyneNix.AECDbWindowStyle_SetSashMaterial(swigCPtr, OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetGlassMaterial() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECDbWindowStyle_GetGlassMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGlassMaterial(OdDbObjectId id) {
    CyneNix.AECDbWindowStyle_SetGlassMaterial(swigCPtr, OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetMuntinsMaterial() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECDbWindowStyle_GetMuntinsMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMuntinsMaterial(OdDbObjectId id) {
    CyneNix.AECDbWindowStyle_SetMuntinsMaterial(swigCPtr, OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the corner glazing flag. SetIsButtGlazingAtCorner is its counterpart.
  /// </summary>
  public bool IsButtGlazingAtCorner() {
    bool ret = CyneNix.AECDbWindowStyle_IsButtGlazingAtCorner(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsButtGlazingAtCorner(bool bButtGlazingAtCorner) {
    CyneNix.AECDbWindowStyle_SetIsButtGlazingAtCorner(swigCPtr, bButtGlazingAtCorner);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Corner frame width is stored separately from the frame width set by SetFrameWidth.
  /// </summary>
  public double GetCornerFrameWidth() {
    double ret = CyneNix.AECDbWindowStyle_GetCornerFrameWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCornerFrameWidth(double dCornerFrameWidth) {
    CyneNix.AECDbWindowStyle_SetCornerFrameWidth(swigCPtr, dCornerFrameWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can name the native class before any wrapper exists. It
  /// hides the base-class member of the same name.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbWindowStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual entry point that simply returns the inherited drawableType result, so a subclass can
  /// change the reported type by overriding this method.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
