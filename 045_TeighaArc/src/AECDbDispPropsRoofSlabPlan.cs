/*
 * Wraps a native roof-slab plan display-properties object in a managed class: each instance keeps
 * a handle to the native pointer and forwards each call to a matching CyneNix entry point with
 * that handle. After every native call the code checks CyneNix.SWIGPendingException and rethrows
 * any error raised on the native side before returning. Methods that produce a new native object
 * or object id consult the current MemoryTransaction: with one active, an owning wrapper goes to
 * the transaction and the caller gets a non-owning one; without one, the caller's wrapper owns the
 * result and frees it on Dispose. Dispose deletes the native object only while this wrapper owns
 * it, then defers to the base class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each level of the hierarchy keeps its own handle: this class stores the pointer as given, while
/// the base class receives the upcast pointer, so each layer passes the pointer form its own native
/// calls expect.
/// </summary>
public class AECDbDispPropsRoofSlabPlan : AECDbDispPropsSlabPlan {
  /// <summary>
  /// Native pointer for this object, paired with the wrapper so the wrapper stays reachable during
  /// a native call; it is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Takes a raw native pointer; cMemoryOwn tells whether this wrapper is responsible for deleting
  /// the native object, and it is passed on to the base class, which holds the swigCMemOwn flag
  /// that Dispose reads.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsRoofSlabPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsRoofSlabPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to pass to native calls; a null wrapper maps to a zero pointer, so native
  /// code receives a null object rather than the managed side throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsRoofSlabPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so two threads disposing the same wrapper cannot both reach the native
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed, or never had a native pointer, so the
      // native release is skipped.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so if Dispose runs again the
          // native object is not deleted a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsRoofSlabPlan(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip the block above; other calls made after
        // this point pass a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this level freed anything, so the base class still releases its own
      // state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code to view pObj as this type; the returned pointer is wrapped through
  /// odrxCreateObjectInternalUniversal, which receives this class's type.
  /// </summary>
  public static new AECDbDispPropsRoofSlabPlan cast(Teigha.Core.OdRxObject pObj) {
    // Read before the native call so the ownership decision below uses the transaction that was
    // current when the call was made.
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsRoofSlabPlan retVal = null;
    if (mtr != null) {
      // With a transaction, two wrappers share the same pointer: the owning one is registered with
      // the transaction, which controls when the native object is released, and the non-owning one
      // is returned, so disposing it does not free the object.
      mtr.AddObject((AECDbDispPropsRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoofSlabPlan), ret, true));
      retVal = (AECDbDispPropsRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoofSlabPlan), ret, false);
    }
    else {
      // Without a transaction the returned wrapper owns the object, so the caller must dispose it
      // or leave it to finalization.
      retVal = (AECDbDispPropsRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoofSlabPlan), ret, true);
    }
    // The check comes after wrapping, so when native code reported an error the wrappers above
    // already exist before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the native class descriptor for this type; the wrapper is created non-owning, so
  /// disposing it never deletes the descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRoofSlabPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as desc, but asks the native instance behind swigCPtr, so it reports the runtime class of
  /// that object.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRoofSlabPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped without ownership and through odrxCreateObjectInternal rather than the
  /// typed helper, so callers receive the base OdRxObject type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsRoofSlabPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it with the same transaction-dependent ownership as
  /// cast.
  /// </summary>
  public static AECDbDispPropsRoofSlabPlan createObject() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_createObject();
    AECDbDispPropsRoofSlabPlan retVal = null;
    if (mtr != null) {
      mtr.AddObject((AECDbDispPropsRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoofSlabPlan), ret, true));
      retVal = (AECDbDispPropsRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoofSlabPlan), ret, false);
    }
    else {
      retVal = (AECDbDispPropsRoofSlabPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoofSlabPlan), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the type code the native object reports for itself.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsRoofSlabPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only forwards to the native referenceModule call; no managed state changes.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsRoofSlabPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from the filer; the native status comes back as an int and is
  /// converted to OdResult, so callers should check it against the success value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsRoofSlabPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the filer; there is no status to return, so failures surface
  /// only through the pending-exception check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsRoofSlabPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the dictionary in pDatabase, passing bCreateIfNotFound on to native code; the
  /// returned OdDbObjectId follows the same transaction ownership rule as the object wrappers.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Overload without the flag; it calls a separate native entry point, so its default behavior is
  /// decided on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but starting from an object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Overload without the flag, again using its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the id from the native GetStandardAECObject call for pDatabase, wrapped with the usual
  /// transaction ownership.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Looks up an object by strName; the string is handed to native code unchanged, with no check
  /// here for null or empty values.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Name-less overload backed by its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Name lookup starting from an object rather than a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Creates an object named strName in pDatabase and returns its id, with the usual transaction
  /// ownership.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Name-less overload backed by its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Creation variant that starts from an object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Name-less overload of CreateAECObjectExt backed by its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsRoofSlabPlan_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retVal = null;
    if (mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retVal = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retVal = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Takes a raw pointer rather than an instance, so it can be called before a wrapper exists for
  /// that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsRoofSlabPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual wrapper around drawableType, so derived classes can override it without changing the
  /// inherited method.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
