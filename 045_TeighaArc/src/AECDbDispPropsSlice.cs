/*
 * Wraps a native display-properties object of the AEC (architecture) object model so managed code
 * can create, cast, query and serialize it through calls into CyneNix. Each wrapper keeps a native
 * pointer in swigCPtr and passes it on every call. A flag inherited from the base class records
 * whether the wrapper owns the native memory, and Dispose frees that memory only when it does.
 * Methods that return new native objects ask the MemoryManager for a current transaction. With a
 * transaction they register an owning wrapper there and return a non-owning one; without one they
 * return an owning wrapper. After each native call, an exception left pending by the native side
 * is rethrown in managed code.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    using Teigha.Core;
    using Teigha.TD;

    public class AECDbDispPropsSlice : AECDbDispProps {
      /// <summary>
      /// Native pointer typed for this class. The base class receives a separately upcast pointer,
      /// so each level of the hierarchy passes its own view of the same native object.
      /// </summary>
      private HandleRef swigCPtr;
      private object locker = new object();

      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECDbDispPropsSlice(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsSlice_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new HandleRef(this, cPtr);
      }

      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public new static HandleRef getCPtr(AECDbDispPropsSlice obj) {
        // A null wrapper maps to a zero handle, so a null argument reaches the native side as a
        // null pointer instead of throwing in managed code.
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }
      protected override void Dispose(bool disposing) {
        // The lock stops two threads disposing the same wrapper from both reaching the native
        // delete.
        lock(this) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The ownership flag is cleared before the delete, so a repeated Dispose finds it
            // false and skips the native call.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsSlice(swigCPtr);
          }
          // The handle is reset even for a non-owning wrapper, so later calls through this wrapper
          // pass a zero pointer rather than one the owner may already have freed.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
          // The base class then releases its own upcast pointer under the same lock.
          base.Dispose(disposing);
        }
      }

  /// <summary>
  /// Asks the native side to cast pObj to this class and wraps the resulting pointer with the
  /// transaction rule described at the top of the file. The "as" conversion gives null if the
  /// created wrapper is not an AECDbDispPropsSlice.
  /// </summary>
  public static AECDbDispPropsSlice cast(OdRxObject pObj) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsSlice ret = null;
    // With a transaction open, two wrappers share one pointer. The owning one goes into the
    // transaction, which decides when the native object is freed, and the caller gets the
    // non-owning one. Disposing the caller's wrapper therefore never deletes the object early.
    if (tr != null)
    {
      tr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlice), cPtr, true) as AECDbDispPropsSlice);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlice), cPtr, false) as AECDbDispPropsSlice;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlice), cPtr, true) as AECDbDispPropsSlice;
    // This check runs after the wrappers are built, so when it throws, an owning wrapper may
    // already be registered in the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped as non-owning (false), so disposing the returned OdRxClass
    // never deletes the shared descriptor.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsSlice_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Unlike desc, this asks the native instance behind swigCPtr for its class. For a subclass
    // instance it can therefore report the more derived class.
    OdRxClass ret = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsSlice_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The protocol-extension result is wrapped as non-owning and is never added to a transaction.
    // Its lifetime stays with the native side.
    OdRxObject ret = Helpers.odrxCreateObjectInternal( CyneNix.AECDbDispPropsSlice_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native instance and applies the same ownership split as cast. With no
  /// transaction, the caller's wrapper is the only owner and must be disposed to free the native
  /// object.
  /// </summary>
  public static AECDbDispPropsSlice createObject() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_createObject();
    AECDbDispPropsSlice ret = null;
    if (tr != null)
    {
      tr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlice), cPtr, true) as AECDbDispPropsSlice);
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlice), cPtr, false) as AECDbDispPropsSlice;
    }
    else
      ret = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsSlice), cPtr, true) as AECDbDispPropsSlice;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The type code comes straight from the native side and is passed back unchanged.
    ushort ret = CyneNix.AECDbDispPropsSlice_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsSlice_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native call returns a plain int status, and it is cast to OdResult without any range
    // check.
    int ret = CyneNix.AECDbDispPropsSlice_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsSlice_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the AEC dictionary of the given database. bCreateIfNotFound is forwarded to the
  /// native side, which decides whether a missing dictionary is created. The returned OdDbObjectId
  /// follows the same owning and non-owning split as the object factories.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point with no create flag, so the behaviour when the dictionary
  /// is missing is decided natively and not by this overload.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as GetAECDictionary, but keyed on an existing database object rather than on a database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an object id from the native side and wraps it with the same transaction handling as
  /// the other lookups.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is passed to the native side as it is. How an empty or unknown name is handled is
  /// decided there.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without a name, served by its own native entry point.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the object by name, keyed on pObject instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation differs from GetAECObject only in the native entry point used. The id wrapper gets
  /// the same ownership handling.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-keyed creation, with and without a name, mirrors the database-keyed overloads above.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (tr != null)
    {
      tr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
      ret = new OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetDbProperties(OdDbDatabase pDb) {
    // Applies the database pDb to the native instance. Nothing is returned, and only a pending
    // native exception signals failure.
    CyneNix.AECDbDispPropsSlice_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// "new" hides the base-class member instead of overriding it. A call made through a base-typed
  /// reference therefore reaches the base version, not this one.
  /// </summary>
  public new AECDispCompEnt GetCutPlaneComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetCutPlaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (tr != null)
    {
      // The component is wrapped through odrxCreateObjectInternal, so its concrete type comes from
      // the native object. The "as" conversion gives null when that type is not an AECDispCompEnt.
      tr.AddObject(Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret = Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else
      ret = Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as GetCutPlaneComp, for the elevation component.
  /// </summary>
  public new AECDispCompEnt GetElevationComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetElevationComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (tr != null)
    {
      tr.AddObject(Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret = Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else
      ret = Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern again, for the outline component. It also hides the base member rather than
  /// overriding it.
  /// </summary>
  public new AECDispCompEnt GetOutlineComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsSlice_GetOutlineComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (tr != null)
    {
      tr.AddObject(Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret = Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else
      ret = Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper, so it can report the native class name before any
  /// wrapper exists for that pointer.
  /// </summary>
  protected static string getRealClassName( global::System.IntPtr ptr ) {
    string ret = CyneNix.AECDbDispPropsSlice_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType and returns its result unchanged, so any override of drawableType
  /// also decides what this method returns.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() 
  {
    var swigResult = drawableType();
    return swigResult;
  }

}
}
