/*
 * Wraps a native stair-model display-properties object in a managed class, and forwards each call
 * through static CyneNix functions that take the stored HandleRef. The factory methods (cast,
 * createObject) and every method that returns a new object or object id follow one lifetime rule.
 * When MemoryManager has a current MemoryTransaction, an owning wrapper goes to that transaction
 * and a non-owning wrapper over the same pointer is returned; otherwise the returned wrapper owns
 * the pointer. Dispose deletes the native object only through an owning wrapper, and only once.
 * After each native call, a pending CyneNix.SWIGPendingException is rethrown before any result is
 * returned.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

/// <summary>
/// Extends AECDbDispProps. The base receives the pointer converted by
/// AECDbDispPropsStairModel_SWIGUpcast, while this class keeps the pointer as received, so calls
/// made at this level use the unconverted pointer and calls made by the base use the upcast one.
/// </summary>
public class AECDbDispPropsStairModel : AECDbDispProps {
  /// <summary>
  /// Handle passed to every instance call of this class. Dispose resets it to a zero handle, and
  /// from then on getCPtr returns that zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// cMemoryOwn goes to the base constructor. Dispose deletes the native object only while the
  /// ownership flag is set, so it should be true only for the one wrapper meant to free the object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsStairModel(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsStairModel_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper reachable for the garbage collector while a native call that
    // received the handle is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsStairModel obj) {
    // A null wrapper maps to a zero pointer, so callers can pass null straight through to the
    // native functions.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance stops two threads disposing the same wrapper from both seeing a
    // non-zero handle and both deleting it.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete call, so repeated Dispose calls reach delete at
        // most once. A non-owning wrapper skips deletion but still drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsStairModel(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose go straight to the base, and makes getCPtr
        // return a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this level still held a pointer, so the base gets to release its own
      // state on every call.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this type, then wraps the pointer it returns. For
  /// example, with a transaction open, two wrappers are built over the same ptr: one created with
  /// ownership true and stored in the transaction, and one with false that is returned. Disposing
  /// the returned one then leaves the native object to the transaction. With no transaction, the
  /// single returned wrapper owns the object.
  /// </summary>
  new public static AECDbDispPropsStairModel cast(Teigha.Core.OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECDbDispPropsStairModel_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispPropsStairModel ret = null;
        if ( mt != null )
        {
            mt.AddObject((AECDbDispPropsStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispPropsStairModel), ptr, true));
            ret = (AECDbDispPropsStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairModel), ptr, false);
        } else
        {
            ret = (AECDbDispPropsStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairModel), ptr, true);
        }
      // The check runs after wrapping, so an error raised by the native call surfaces here as an
      // exception instead of as a returned value.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Returns the class descriptor as a non-owning wrapper, so disposing it never deletes the
  /// descriptor. desc is static and needs no instance; isA asks this instance's own pointer.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsStairModel_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsStairModel_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike desc and isA, this wraps through odrxCreateObjectInternal without naming a target
    // type, and the result is non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsStairModel_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast, applied to a freshly created native object whose pointer comes
  /// from AECDbDispPropsStairModel_createObject rather than from an existing object.
  /// </summary>
  new public static AECDbDispPropsStairModel createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ptr = CyneNix.AECDbDispPropsStairModel_createObject();
      AECDbDispPropsStairModel ret = null;
        if ( mt != null )
        {
            mt.AddObject((AECDbDispPropsStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECDbDispPropsStairModel), ptr, true));
            ret = (AECDbDispPropsStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairModel), ptr, false);
        } else
        {
            ret = (AECDbDispPropsStairModel)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairModel), ptr, true);
        }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsStairModel_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsStairModel_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result becomes OdResult by a plain cast, so a value with no named member still
  /// comes back as that number.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsStairModel_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes through the same filer type that dxfInFields reads from. The filer pointer comes from
  /// getCPtr, so a null filer is sent as a zero pointer.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsStairModel_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the dictionary for pDatabase and passes bCreateIfNotFound through to the native call.
  /// The returned id follows the transaction rule: if a transaction exists, it holds an owning copy
  /// and the caller gets a non-owning one.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry that takes no create flag, so what happens when nothing is found
  /// is decided there, not here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like GetAECDictionary but starts from an object, passed by its pointer, instead of from
  /// a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flagless variant of GetAECDictionaryExt, which reaches its own native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This method and each static lookup or create method after it wraps its native result as an
  /// OdDbObjectId under the same rule: owned by the transaction if one is current, otherwise by the
  /// returned id.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed to the native call as given. The overload without a name calls a different
  /// native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resolves by name starting from pObject rather than from a database, and has no nameless
  /// overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation by name. The returned id follows the same ownership split as the lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless creation, which reaches its own native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation starting from an object instead of a database, with strName passed through unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if ( mt != null ) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
        ret = new Teigha.TD.OdDbObjectId(ptr, false);
    } else {
        ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the stringer component wrapper. The explicit cast to AECDispCompEnt throws
  /// InvalidCastException if the wrapper built for ptr is of another type, while a null result
  /// passes through the cast.
  /// </summary>
  public AECDispCompEnt GetStringerComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetStringerComp(swigCPtr);
    AECDispCompEnt ret = null;
    if ( mt != null ) {
        // With a transaction open, the owning wrapper goes to the transaction and a non-owning one
        // is returned, so disposing the returned component does not free it.
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same steps as GetStringerComp, applied to the tread component.
  /// </summary>
  public AECDispCompEnt GetTreadComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetTreadComp(swigCPtr);
    AECDispCompEnt ret = null;
    if ( mt != null ) {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same steps as GetStringerComp, applied to the landing component.
  /// </summary>
  public AECDispCompEnt GetLandingComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetLandingComp(swigCPtr);
    AECDispCompEnt ret = null;
    if ( mt != null ) {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same steps as GetStringerComp, applied to the riser component.
  /// </summary>
  public AECDispCompEnt GetRiserComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetRiserComp(swigCPtr);
    AECDispCompEnt ret = null;
    if ( mt != null ) {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same steps as GetStringerComp, applied to the clearance component.
  /// </summary>
  public AECDispCompEnt GetClearanceComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetClearanceComp(swigCPtr);
    AECDispCompEnt ret = null;
    if ( mt != null ) {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same steps as GetStringerComp, applied to the defect component.
  /// </summary>
  public AECDispCompEnt GetDefectComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsStairModel_GetDefectComp(swigCPtr);
    AECDispCompEnt ret = null;
    if ( mt != null ) {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes pDb's pointer to the native call. getCPtr sends a null database as a zero pointer.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsStairModel_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Hides the base method with new, so a call made through this class reaches the stair-model
  /// native entry. It takes a raw pointer and needs no wrapper instance.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsStairModel_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A public virtual forwarder to the inherited drawableType, so the value can be read and
  /// overridden under this name.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
