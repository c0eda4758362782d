/*
 * Wraps a native standard-size opening list record so managed code can create it, cast to it, read
 * and write its fields, and query its dictionaries and entries. Each wrapper keeps a handle to the
 * native object. Every method passes that handle to a matching CyneNix entry point, then rethrows
 * any exception the native side left pending. Methods that hand back new wrappers first check the
 * current memory transaction. When one exists, the transaction receives an owning wrapper and the
 * caller gets a non-owning one; otherwise the caller's wrapper owns the native object, and Dispose
 * deletes it only while that ownership flag is set.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

/// <summary>
/// Instances are built from a raw native pointer: the base level gets the pointer converted for its
/// type, and this level keeps the original for its own calls.
/// </summary>
public class AECDbStdSizeOpeningList : AECDbDictRecord {
  /// <summary>
  /// Native pointer for this exact type, used by every instance method. It becomes a zero handle
  /// once disposed, after which calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The base constructor receives
  /// the pointer returned by AECDbStdSizeOpeningList_SWIGUpcast instead of cPtr.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbStdSizeOpeningList(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbStdSizeOpeningList_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a null wrapper reaches native code as a null pointer
  /// instead of throwing here.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbStdSizeOpeningList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance, so two Dispose calls on one wrapper run one after the other. The second
  /// finds a zero handle and skips the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is inherited, so clearing it before the delete means base.Dispose,
        // which runs next under the same lock, sees it already false.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbStdSizeOpeningList(swigCPtr);
        }
        // Zeroing the handle marks this level disposed even when it never owned the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this level still held a pointer, so the base level always gets its own
      // cleanup.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code to cast pObj to this type; a null pObj is passed as a null pointer. With a
  /// transaction active, the same pointer is wrapped twice: the owning copy goes to the transaction
  /// and the non-owning copy to the caller, so disposing the result does not delete the native
  /// object.
  /// </summary>
  public static AECDbStdSizeOpeningList cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbStdSizeOpeningList result = null;
    if (mt != null) {
      mt.AddObject((AECDbStdSizeOpeningList)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStdSizeOpeningList), tmp, true));
      result = (AECDbStdSizeOpeningList)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStdSizeOpeningList), tmp, false);
    }
    else {
      result = (AECDbStdSizeOpeningList)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStdSizeOpeningList), tmp, true);
    }
      // The pending-exception check runs only after wrapping. If the native cast failed, an owning
      // wrapper may already be registered with the active transaction.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  /// <summary>
  /// The class descriptor is wrapped as non-owning, so disposing the returned object never deletes
  /// the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbStdSizeOpeningList_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like desc, but asked of this instance's native object through swigCPtr. It is also wrapped
  /// without ownership.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbStdSizeOpeningList_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native result is wrapped without ownership and without a target type, so
  /// odrxCreateObjectInternal picks the wrapper type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbStdSizeOpeningList_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and splits ownership as cast does: the transaction holds the
  /// owning wrapper when one is active, otherwise the returned wrapper owns it.
  /// </summary>
  public static AECDbStdSizeOpeningList createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_createObject();
    AECDbStdSizeOpeningList result = null;
    if (mt != null) {
      mt.AddObject((AECDbStdSizeOpeningList)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStdSizeOpeningList), tmp, true));
      result = (AECDbStdSizeOpeningList)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStdSizeOpeningList), tmp, false);
    }
    else {
      result = (AECDbStdSizeOpeningList)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStdSizeOpeningList), tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  /// <summary>
  /// Overrides the base, so a caller holding a base reference still gets the type code this native
  /// object reports.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbStdSizeOpeningList_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call returns nothing; only a pending exception reaches the caller.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbStdSizeOpeningList_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads fields from the filer. The native status integer is cast to OdResult and returned, so a
  /// failure shows as a result value unless native code also left an exception pending.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbStdSizeOpeningList_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes fields to the filer. Nothing is returned, so errors surface only as a pending
  /// exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbStdSizeOpeningList_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each static lookup below wraps the returned object id by the same rule: with a transaction
  /// active, the transaction owns one OdDbObjectId wrapper and the caller gets a non-owning one.
  /// bCreateIfNotFound is passed through unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  /// <summary>
  /// Calls a separate native entry that takes no create flag, so what happens when nothing is found
  /// is decided there, not here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  /// <summary>
  /// The Ext variants start from an existing database object instead of a database; a null pObject
  /// becomes a null pointer.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  /// <summary>
  /// Takes only the database; the id is wrapped as in the other lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  /// <summary>
  /// strName is marshalled to native code as given. The overload below omits it and calls a
  /// different native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  /// <summary>
  /// Each create overload maps to its own native entry, so any difference between passing strName
  /// and omitting it comes from native code; the id wrapping matches the lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId result = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(tmp, true));
      result = new Teigha.TD.OdDbObjectId(tmp, false);
    }
    else {
      result = new Teigha.TD.OdDbObjectId(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  /// <summary>
  /// The count is read from the native list on every call; the wrapper caches nothing.
  /// </summary>
  public uint GetStdSizeOpeningCount() {
    uint ret = CyneNix.AECDbStdSizeOpeningList_GetStdSizeOpeningCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex goes to native code without a managed check. The result is wrapped without a target
  /// type and then cast, so a wrapper of another type raises InvalidCastException, while null
  /// passes through.
  /// </summary>
  public AECStdSizeOpening GetStdSizeOpeningByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_GetStdSizeOpeningByIndex(swigCPtr, iIndex);
    AECStdSizeOpening result = null;
    if (mt != null) {
      mt.AddObject((AECStdSizeOpening)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true));
      result = (AECStdSizeOpening)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, false);
    }
    else {
      result = (AECStdSizeOpening)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  /// <summary>
  /// Returns the whole list as an AECImpArray, with the same transaction ownership split as the
  /// other factories.
  /// </summary>
  public AECImpArray GetStdSizeOpenings() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.AECDbStdSizeOpeningList_GetStdSizeOpenings(swigCPtr);
    AECImpArray result = null;
    if (mt != null) {
      mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true));
      result = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, false);
    }
    else {
      result = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper and returns the native class name for that pointer.
  /// </summary>
  protected static String getRealClassName(IntPtr ptr) {
    String ret = CyneNix.AECDbStdSizeOpeningList_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType. It is virtual, so subclasses can replace it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
