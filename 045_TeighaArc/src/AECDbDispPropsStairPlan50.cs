/*
 * Gives managed code a handle on a native stair-plan display-properties object, holding its
 * pointer and passing each call to a matching CyneNix entry point. After every native call the
 * code checks CyneNix.SWIGPendingException and rethrows any error recorded on the native side.
 * Calls that return a native object or object id choose an owner from the memory manager's current
 * transaction. When a transaction is active, an owning wrapper is handed to it and the caller gets
 * a non-owning one. When none is active, the caller's wrapper owns the native object. Dispose
 * releases the native object only while this wrapper owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each member here works on the native object addressed by swigCPtr, so the wrapper is usable only
/// until Dispose clears that handle.
/// </summary>
public class AECDbDispPropsStairPlan50 : AECDbDispPropsStairPlanCommon {
  /// <summary>
  /// Pointer to the native object as this class sees it. The base class is given an upcast form of
  /// the same pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsStairPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsStairPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef ties the native pointer to this wrapper, so the wrapper is not collected while
    // a native call is still using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsStairPlan50 obj) {
    // A null wrapper maps to a zero handle, so native functions receive a null pointer instead of
    // the call throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on the instance keeps two concurrent Dispose calls from both reaching the native
  /// delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. Non-owning wrappers, such as those
        // returned while a transaction is active, just drop their handle.
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose cannot delete the same
          // native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsStairPlan50(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, so later calls on
        // this wrapper pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every path, including when the handle was already zero, so the base
      // class can release its own state.
      base.Dispose(disposing);
    }
  }
  /// <summary>
  /// Asks the native side to convert pObj to this class and wraps the resulting pointer. A null
  /// pObj reaches the native cast as a zero pointer through getCPtr.
  /// </summary>
  public static AECDbDispPropsStairPlan50 cast(Teigha.Core.OdRxObject pObj) {
    var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsStairPlan50 retVal = null;
    // With a transaction active, two wrappers are made over the same pointer. The owning one goes
    // to the transaction, which releases the native object when it finishes, and the caller gets a
    // non-owning view.
    if (mtx != null) {
      // This wrapper is built with ownership true and handed to the transaction, so the
      // transaction, not the caller, ends the native object's life.
      mtx.AddObject((AECDbDispPropsStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan50), cPtr, true));
      // The returned wrapper does not own the object, so disposing it does not delete the native
      // object the transaction still holds.
      retVal = (AECDbDispPropsStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan50), cPtr, false);
    }
    else {
      // With no transaction, the caller's wrapper owns the native object, and disposing it deletes
      // that object.
      retVal = (AECDbDispPropsStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan50), cPtr, true);
    }
    // Native errors are stored instead of thrown across the boundary. The check comes after the
    // wrappers are built, so any wrapper already added to the transaction stays registered when
    // the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the native class descriptor for this type. The new modifier hides the base class's
  /// static desc rather than overriding it.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    // Built with ownership false, so disposing the returned descriptor wrapper never deletes the
    // native class object.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsStairPlan50_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the static desc, this asks the native instance for its class through swigCPtr.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsStairPlan50_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a protocol extension for protocolClass on the native object and wraps the result
  /// without taking ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // odrxCreateObjectInternal is used here without a type argument, unlike the typed calls
    // elsewhere in the class.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsStairPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and applies the same ownership split as cast: the transaction
  /// owns the object if one is active, otherwise the caller does.
  /// </summary>
  public static AECDbDispPropsStairPlan50 createObject() {
    var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_createObject();
    AECDbDispPropsStairPlan50 retVal = null;
    if (mtx != null) {
      mtx.AddObject((AECDbDispPropsStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan50), cPtr, true));
      retVal = (AECDbDispPropsStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan50), cPtr, false);
    }
    else {
      retVal = (AECDbDispPropsStairPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan50), cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retVal;
  }

  /// <summary>
  /// Returns the type code the native object reports as a 16-bit unsigned value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsStairPlan50_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native referenceModule for this object and returns nothing except a pending native
  /// exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsStairPlan50_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from the DXF filer. The native status arrives as an int and is cast
  /// to OdResult without a range check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsStairPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to the DXF filer. A failure appears only as a pending exception,
  /// since nothing is returned.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsStairPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the dictionary for pDatabase, and bCreateIfNotFound is passed to the native lookup.
  /// The returned OdDbObjectId wrapper follows the same transaction ownership rule as createObject.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        // The id wrapper owned by the transaction is built directly with new, not through
        // odrxCreateObjectInternalUniversal, because OdDbObjectId is created from its pointer.
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Overload without the create flag, which calls a separate native entry point, __SWIG_1, instead
  /// of passing a value for bCreateIfNotFound.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but it starts from a database object instead of the database
  /// itself.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Flag-free form of GetAECDictionaryExt. It uses the native __SWIG_1 entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Returns the id of the native standard object for pDatabase, with the same ownership split
  /// between the transaction and the caller.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Looks up an object by strName in pDatabase. The string is passed to the native side unchanged,
  /// and nothing here checks it for null or empty.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Name-free overload of GetAECObject, routed to the native __SWIG_1 entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Looks up strName starting from pObject instead of a database. This method has a single
  /// overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Creates an object named strName in pDatabase and returns its id. The id wrapper's ownership
  /// follows the current transaction as in the other id-returning methods.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Name-free overload of CreateAECObject, routed to the native __SWIG_1 entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Creates a named object starting from pObject instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Name-free overload of CreateAECObjectExt, routed to the native __SWIG_1 entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      var mtx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsStairPlan50_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId retVal = null;
      if (mtx != null) {
        mtx.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
        retVal = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else {
        retVal = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retVal;
  }

  /// <summary>
  /// Takes a raw pointer instead of using swigCPtr, so it can report a native object's class name
  /// without a wrapper for it. The new modifier hides the base class's static method of the same
  /// name.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsStairPlan50_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  } public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}
}
