/*
 * Wraps a native curtain wall unit style object so managed code can use it. Each instance keeps a
 * handle to the native pointer, and most methods forward to a CyneNix native call and then rethrow
 * any exception the native side left pending. The factory and lookup methods share one ownership
 * rule. When the memory manager has a current transaction, an owning wrapper is registered with
 * that transaction and the caller receives a non-owning wrapper over the same pointer; otherwise
 * the caller's wrapper is the owner. Only an owning wrapper's Dispose deletes the native object.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// Adds curtain wall unit style behaviour on top of the grid assembly style wrapper. Every instance
/// method relies on swigCPtr still being non-zero, which stops being true after Dispose.
/// </summary>
public class AECDbCurtainWallUnitStyle : AECDbGridAssemblyStyle {
  /// <summary>
  /// Native pointer for this exact type. HandleRef keeps this wrapper reachable for the duration of
  /// each native call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbCurtainWallUnitStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbCurtainWallUnitStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbCurtainWallUnitStyle obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer rather than a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing)
  {
    // Locking on the instance makes concurrent Dispose calls run one at a time, so only one of
    // them can observe the handle as non-zero.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call. Any later Dispose on this
          // wrapper then cannot delete the same native object a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbCurtainWallUnitStyle(swigCPtr);
        }
        // Zeroing the handle makes a repeat Dispose skip the native part entirely. For example, a
        // first call on an owning wrapper deletes and zeroes, and a second call goes straight to
        // base.Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed on every call, including when this part was already released or
      // never owned the pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type on the native side; the result pointer follows the
  /// transaction ownership rule described below.
  /// </summary>
  public static AECDbCurtainWallUnitStyle cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbCurtainWallUnitStyle ret = null;
  // Under a transaction, two wrappers share cPtr. The one added to mt owns the pointer, and the
  // returned one does not, so disposing the returned wrapper only zeroes its own handle while the
  // transaction controls deletion.
  if(mt != null) {
    mt.AddObject((AECDbCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnitStyle), cPtr, true));
    ret = (AECDbCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnitStyle), cPtr, false);}
  else {
    // With no transaction, the returned wrapper owns the native object, and disposing it deletes
    // that object.
    ret = (AECDbCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnitStyle), cPtr, true);
  }
  // The pending-exception check runs after the wrapper is built. If it throws under a transaction,
  // the owning wrapper is already registered with mt.
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned OdRxClass never
    // deletes the descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbCurtainWallUnitStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public override Teigha.Core.OdRxClass isA() {
    // Reports the runtime class of the native instance behind swigCPtr, wrapped without ownership
    // just as in desc.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbCurtainWallUnitStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the non-universal create helper with ownership off. The caller therefore does not
    // control the lifetime of the returned protocol extension object.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbCurtainWallUnitStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native instance and applies the same transaction-or-caller ownership split as
  /// cast.
  /// </summary>
  public static AECDbCurtainWallUnitStyle createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_createObject();
    AECDbCurtainWallUnitStyle ret = null;
  if(mt != null) {
    mt.AddObject((AECDbCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnitStyle), cPtr, true));
    ret = (AECDbCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnitStyle), cPtr, false);}
  else {
    ret = (AECDbCurtainWallUnitStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbCurtainWallUnitStyle), cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Returns the native type code unchanged as a ushort.
    ushort ret = CyneNix.AECDbCurtainWallUnitStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbCurtainWallUnitStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native call returns a plain int, which is cast to OdResult; any value outside the enum's
    // named members passes through unchanged.
    int ret = CyneNix.AECDbCurtainWallUnitStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbCurtainWallUnitStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed straight to the native lookup. The returned object id follows the
  /// same ownership split as the factories, with OdDbObjectId constructed directly instead of
  /// through the create helper.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload that omits bCreateIfNotFound and calls a separate native entry point, so the native
  /// side chooses that behaviour.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like GetAECDictionary, but starts from an existing database object instead of the
  /// database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an object id from the database only, using the same ownership handling as the other
  /// id-returning helpers.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is marshalled as a managed string to the native lookup; the version without a name
  /// uses a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based lookup by name; the only variant taking an OdDbObject has this single form.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation counterpart of GetAECObject. The resulting id is wrapped under the
  /// transaction-or-caller ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates from an existing database object; the overload without strName calls a separate native
  /// entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbCurtainWallUnitStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
  if(mt != null) {
    mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
    ret = new Teigha.TD.OdDbObjectId(cPtr, false);}
  else {
    ret = new Teigha.TD.OdDbObjectId(cPtr, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base class version through new and works on a raw pointer, so it can report a class
  /// name without any wrapper instance.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbCurtainWallUnitStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType and adds no logic of its own.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
}

}

}
