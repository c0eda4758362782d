/*
 * Wraps a native window display-properties object for plan views. It exposes the object's frame,
 * sash, glass, swing and window components, its frame display type and frame offset, and static
 * helpers that look up or create objects and dictionaries by database or owner object. Every
 * method passes a native handle to a CyneNix entry point and then rethrows any error the native
 * side left pending. Methods that hand back newly wrapped native results consult the current
 * MemoryTransaction to decide which wrapper owns the native memory. Dispose deletes the native
 * object at most once, and only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Derives from AECDbDispPropsWindow, so the base class keeps its own upcast pointer and this class
/// keeps the pointer typed for this class.
/// </summary>
public class AECDbDispPropsWindowPlan50 : AECDbDispPropsWindow {
  /// <summary>
  /// Native pointer as received by the constructor, used for every call made by this class; Dispose
  /// sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsWindowPlan50(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWindowPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECDbDispPropsWindowPlan50 obj) {
    // A null wrapper maps to a zero handle, so static native calls receive a null pointer instead
    // of the wrapper throwing NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance keeps two concurrent Dispose calls from both seeing a non-zero
    // handle and deleting the same native object.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so a later Dispose call never deletes
          // the same native object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsWindowPlan50(swigCPtr);
        }
        // The handle is zeroed even for a non-owning wrapper, so any later Dispose skips the
        // native part and goes straight to the base.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, including repeated ones, so the base class can release its own upcast
      // pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to convert a generic OdRxObject to this type, then wraps the returned
  /// pointer using the same ownership rules as createObject.
  /// </summary>
  public static AECDbDispPropsWindowPlan50 cast(OdRxObject pObj) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_cast(OdRxObject.getCPtr(pObj));


    AECDbDispPropsWindowPlan50 res = null;

    // When a transaction is open, two wrappers are built over the same pointer. The owning one is
    // registered with the transaction and the caller gets a non-owning one, so the caller's
    // Dispose never deletes the object. Without a transaction, the caller's wrapper owns the
    // object.
    if (tr != null) {
      tr.AddObject((AECDbDispPropsWindowPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan50), ret, true));
      res = (AECDbDispPropsWindowPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan50), ret, false);
    }
    else {
      res = (AECDbDispPropsWindowPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan50), ret, true);
    }

    // The check happens after wrapping, so on a native error the wrappers already exist, and may
    // already be registered with the transaction, when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  public static OdRxClass desc() {
    // Passing false builds a non-owning wrapper, so disposing the returned class descriptor does
    // not delete the native descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsWindowPlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Same as desc but resolved through this instance's native pointer; the returned descriptor is
    // also non-owning.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsWindowPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The result is wrapped as non-owning and is not registered with any transaction.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWindowPlan50_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it by the transaction rule described in cast.
  /// </summary>
  public static AECDbDispPropsWindowPlan50 createObject() {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_createObject();


    AECDbDispPropsWindowPlan50 res = null;

    if (tr != null) {
      tr.AddObject((AECDbDispPropsWindowPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan50), ret, true));
      res = (AECDbDispPropsWindowPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan50), ret, false);
    }
    else {
      res = (AECDbDispPropsWindowPlan50)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan50), ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  public override ushort GetAECType() {
    // The native ushort is returned unchanged.
    ushort ret = CyneNix.AECDbDispPropsWindowPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // Forwards to the native side with this object's pointer; nothing is returned.
    CyneNix.AECDbDispPropsWindowPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native int is cast to OdResult without a range check.
    int ret = CyneNix.AECDbDispPropsWindowPlan50_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Writes this object's fields through the supplied filer; no result is returned.
    CyneNix.AECDbDispPropsWindowPlan50_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed through unchanged. The returned id follows the transaction
  /// ownership rule used throughout this class.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);


    OdDbObjectId res = null;

    // With a transaction, the owning OdDbObjectId is registered with it and the caller receives a
    // non-owning copy over the same native pointer.
    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Calls a separate native entry point that takes no create flag, so whatever default applies is
  /// decided on the native side.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Resolves the dictionary from a given object instead of a database; the flag and ownership
  /// handling match GetAECDictionary.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Overload without the create flag; it calls its own native entry point.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Returns the id from the native lookup, wrapped under the transaction rule.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// strName is marshaled as a string to the native lookup.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Overload without a name; it uses a separate native entry point.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Lookup by name relative to an object rather than a database.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Forwards the database and name to the native create call and wraps the resulting id.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Overload without a name, using its own native entry point.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Create variant keyed on an owner object instead of a database.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Object-based create without a name, using its own native entry point.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));


    OdDbObjectId res = null;

    if (tr != null) {
      tr.AddObject((new OdDbObjectId(ret, true)));
      res = (new OdDbObjectId(ret, false));
    }
    else {
      res = (new OdDbObjectId(ret, true));
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// The untyped odrxCreateObjectInternal result is cast to AECDispCompEnt, so a wrapper of any
  /// other type throws InvalidCastException. Ownership follows the transaction rule.
  /// </summary>
  public override AECDispCompEnt GetFrameComp() {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetFrameComp(swigCPtr);


    AECDispCompEnt res = null;

    if (tr != null) {
      tr.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      res = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      res = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Same pattern as GetFrameComp for the sash component.
  /// </summary>
  public override AECDispCompEnt GetSashComp() {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetSashComp(swigCPtr);


    AECDispCompEnt res = null;

    if (tr != null) {
      tr.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      res = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      res = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Same pattern as GetFrameComp for the glass component.
  /// </summary>
  public override AECDispCompEnt GetGlassComp() {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetGlassComp(swigCPtr);


    AECDispCompEnt res = null;

    if (tr != null) {
      tr.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      res = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      res = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Same pattern as GetFrameComp for the swing component.
  /// </summary>
  public override AECDispCompEnt GetSwingComp() {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetSwingComp(swigCPtr);


    AECDispCompEnt res = null;

    if (tr != null) {
      tr.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      res = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      res = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  /// <summary>
  /// Same pattern as GetFrameComp for the window component.
  /// </summary>
  public override AECDispCompEnt GetWindowComp() {
    MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan50_GetWindowComp(swigCPtr);


    AECDispCompEnt res = null;

    if (tr != null) {
      tr.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      res = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      res = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return res;

  }

  public AECDbDispPropsWindowPlan50.FrameDisplayType GetFrameDisplayType() {
    int ret = CyneNix.AECDbDispPropsWindowPlan50_GetFrameDisplayType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast straight to the enum, so a value other than 0 or 1 comes back as an
    // unnamed enum value rather than an error.
    return (AECDbDispPropsWindowPlan50.FrameDisplayType)ret;
  }

  public void SetFrameDisplayType(AECDbDispPropsWindowPlan50.FrameDisplayType eType) {
    // The enum goes to native code as its underlying int, 0 for standard and 1 for offset.
    CyneNix.AECDbDispPropsWindowPlan50_SetFrameDisplayType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFrameOffset() {
    // Reads the frame offset as a double from the native object, with no conversion.
    double ret = CyneNix.AECDbDispPropsWindowPlan50_GetFrameOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameOffset(double dFrameOffset) {
    // The value is forwarded unchanged; any range rule is applied on the native side.
    CyneNix.AECDbDispPropsWindowPlan50_SetFrameOffset(swigCPtr, dFrameOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than an instance, so it can be called before any wrapper exists
    // for that pointer.
    string ret = CyneNix.AECDbDispPropsWindowPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() {
        // Virtual forwarder to drawableType so a subclass can override it.
        return drawableType();
  }

  /// <summary>
  /// Member values must keep matching the ints exchanged in GetFrameDisplayType and
  /// SetFrameDisplayType.
  /// </summary>
  public enum FrameDisplayType {
    ewp50Standard = 0,
    ewp50Offset = 1
  }

}
}
