/*
 * Wraps a native AEC 3D layout-grid display-properties object so managed code can create it, cast
 * to it, inspect its runtime class, read and write its DXF fields, and look up or create related
 * AEC objects and dictionaries in a database. Every member forwards to a matching CyneNix entry
 * point, passing the stored native handle, then rethrows any exception the native side left
 * pending. Methods that hand back new native objects check for a current MemoryTransaction: if one
 * exists, an owning wrapper is registered with it and a non-owning wrapper is returned; otherwise
 * the caller gets the owning wrapper. Native memory is released only through Dispose, and only
 * while this instance still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Each instance holds two native pointers: the base class keeps an upcast pointer, and this class
/// keeps the original one for its own native calls.
/// </summary>
public class AECDbDispPropsLayoutGrid3d : AECDbDispPropsLayoutGrid2d {
  /// <summary>
  /// Native pointer used by every instance method of this class; it is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Passes the upcast pointer to the base so base-class calls see the base-typed object, and
  /// cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsLayoutGrid3d(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsLayoutGrid3d_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsLayoutGrid3d obj) {
    // A null wrapper maps to a zero handle, so static native calls still receive a well-formed
    // argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locks on the instance so concurrent Dispose calls cannot both pass the handle check and
    // delete the same native object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete call, so a later Dispose on this wrapper
        // will not delete the object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsLayoutGrid3d(swigCPtr);
        }
        // The handle is zeroed even for non-owning wrappers, so later instance calls pass a null
        // pointer instead of a stale one.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs inside the lock after this level's cleanup, so the base releases its own upcast
      // pointer last.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns a wrapper for pObj's native object viewed as this class; what the native cast returns
  /// for an object of another class is decided on the native side.
  /// </summary>
  public static new AECDbDispPropsLayoutGrid3d cast(OdRxObject pObj) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsLayoutGrid3d result = null;
    // With a transaction, two wrappers share the same pointer: the owning one is kept by the
    // transaction, which frees the object when it ends, and the returned one does not own it, so
    // disposing it frees nothing.
    if (tr != null) {
      result = (AECDbDispPropsLayoutGrid3d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid3d), ret, true);
      tr.AddObject(result);
      result = (AECDbDispPropsLayoutGrid3d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid3d), ret, false);
    }
    else {
      // With no transaction, the caller's wrapper owns the native object and must be disposed to
      // release it.
      result = (AECDbDispPropsLayoutGrid3d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid3d), ret, true);
    }
    // The pending-exception check runs only after the result is wrapped and, in the transaction
    // case, already registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static new OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned OdRxClass never
    // deletes the native descriptor.
    OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsLayoutGrid3d_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the native object's runtime class, which may differ from desc() when the object
  /// belongs to a further derived class.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (Teigha.Core.OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsLayoutGrid3d_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses the untyped factory, so the returned wrapper's type follows the native object found,
    // and the caller does not own it.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsLayoutGrid3d_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same ownership rule as cast: inside a transaction the returned wrapper does not
  /// own the new native object.
  /// </summary>
  public static new AECDbDispPropsLayoutGrid3d createObject() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_createObject();
    AECDbDispPropsLayoutGrid3d result = null;
    if (tr != null) {
      result = (AECDbDispPropsLayoutGrid3d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid3d), ret, true);
      tr.AddObject(result);
      result = (AECDbDispPropsLayoutGrid3d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid3d), ret, false);
    }
    else {
      result = (AECDbDispPropsLayoutGrid3d)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsLayoutGrid3d), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the native AEC type code as a 16-bit value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsLayoutGrid3d_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbDispPropsLayoutGrid3d_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native call returns an int status, which is converted to OdResult without checking its
  /// range.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsLayoutGrid3d_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields through the given filer; exceptions arise only via the
  /// pending-exception check.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsLayoutGrid3d_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the AEC dictionary for pDatabase; bCreateIfNotFound is passed to the native call,
  /// which decides whether a missing dictionary is created.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId result = null;
    // Object ids follow the same pattern: the transaction holds an owning id wrapper and the
    // caller gets a non-owning one over the same native id.
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      // Outside a transaction the returned id owns its native storage and is released when
      // disposed.
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Calls a separate native overload without the create flag, so its behavior for a missing
  /// dictionary comes from that entry point.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but starts from an object rather than a database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the id of the standard AEC object for this class in pDatabase, using the same
  /// transaction-based id ownership.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// strName is passed unchanged to the native lookup; matching and the result for an unknown name
  /// are decided natively.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Name-less overload backed by its own native entry point rather than forwarding to the named
  /// overload.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Name-based lookup that starts from an existing object instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Creates a named AEC object in pDatabase and returns its id under the same ownership rules as
  /// the lookups.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Creation overload without a name, mapped to a separate native entry point.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Creates a named AEC object relative to pObject instead of a database.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    OdDbObjectId result = null;
    if (tr != null) {
      
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      result = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Applies database-derived properties from pDb to this object through the native call.
  /// </summary>
  public override void SetDbProperties(OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsLayoutGrid3d_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base method with new, so the call made depends on the reference's static type rather
  /// than its runtime type.
  /// </summary>
  public new AECDispCompEnt GetZAxisComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsLayoutGrid3d_GetZAxisComp(swigCPtr);
    AECDispCompEnt result = null;
    if (tr != null) {
      // The untyped factory builds a wrapper matching the native object's class; the cast to
      // AECDispCompEnt throws InvalidCastException if that wrapper is not of this type.
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
      tr.AddObject(result);
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Asks the native side for the real class name behind a raw pointer, which lets wrapper creation
  /// pick the most derived managed type.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsLayoutGrid3d_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the virtual drawableType(), so any managed override of drawableType is what this
  /// method reports.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
