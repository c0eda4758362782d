/*
 * Wraps the native object behind AECDbWindowAssemblyStyle for .NET code. Most methods pass the
 * stored handle to a native function through CyneNix, then rethrow any exception the native side
 * left pending. Native objects that come back are wrapped in one of two ways. If a
 * MemoryTransaction is current, the transaction holds the owning wrapper and the caller gets a
 * non-owning one; otherwise the caller's wrapper owns the native object. Dispose deletes the
 * native object only when this wrapper owns it, then always hands off to the base class. Static
 * helpers look up or create related database objects and dictionaries and return them as
 * OdDbObjectId wrappers.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;                                            

public class AECDbWindowAssemblyStyle : AECDbGridAssemblyStyle {
  /// <summary>
  /// Handle to the native object as this class sees it. It is kept apart from the upcast pointer
  /// the base class holds, and it becomes a zero handle once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbWindowAssemblyStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbWindowAssemblyStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbWindowAssemblyStyle obj) {
    // A null wrapper maps to a zero handle, so callers can pass a missing argument on to native
    // code without a null check of their own.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two concurrent Dispose calls from both seeing a live handle and deleting the
    // native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so the native object is not deleted a
          // second time even if Dispose runs again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbWindowAssemblyStyle(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip this block. base.Dispose sits outside
        // the handle check, so it still runs on every call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbWindowAssemblyStyle cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call, and whether one exists decides which wrapper
    // owns the returned native object.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbWindowAssemblyStyle returnObj = null;
    if (transaction != null) {
      // Two wrappers are built over the same pointer. The owning one is handed to the transaction,
      // and the caller gets a non-owning one, so the caller's object must not be used after the
      // transaction has released the native object.
      transaction.AddObject((AECDbWindowAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssemblyStyle), ptrToReturn, true));
      returnObj = (AECDbWindowAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssemblyStyle), ptrToReturn, false);
    }
    else {
      // With no transaction, the caller's wrapper is the owner, so disposing it deletes the native
      // object.
      returnObj = (AECDbWindowAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssemblyStyle), ptrToReturn, true);
    }
    // This check runs after the wrappers are built, so a native failure still surfaces as a
    // managed exception even though wrappers already exist. Every native call in this class is
    // followed by the same check.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership set to false, so disposing the returned
    // OdRxClass never deletes the descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbWindowAssemblyStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Reads the class through swigCPtr, so it needs a wrapper that has not been disposed. As with
    // desc, the result does not own the native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbWindowAssemblyStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal with no target type, so the caller gets a plain OdRxObject and
    // must cast it. The wrapper does not own the result.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbWindowAssemblyStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes a new native instance and applies the same transaction ownership rule as cast.
  /// </summary>
  public static AECDbWindowAssemblyStyle createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_createObject();
    AECDbWindowAssemblyStyle returnObj = null;
    if (transaction != null) {
      transaction.AddObject((AECDbWindowAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssemblyStyle), ptrToReturn, true));
      returnObj = (AECDbWindowAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssemblyStyle), ptrToReturn, false);
    }
    else {
      returnObj = (AECDbWindowAssemblyStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWindowAssemblyStyle), ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  public override ushort GetAECType() {
    // Returns the type code exactly as the native side reports it; no mapping to an enum is done
    // here.
    ushort ret = CyneNix.AECDbWindowAssemblyStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // There is no return value, so a pending native exception is the only failure signal.
    CyneNix.AECDbWindowAssemblyStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result arrives as an int and is cast to OdResult. A number with no named OdResult
    // member still casts without error.
    int ret = CyneNix.AECDbWindowAssemblyStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Only the filer's handle, obtained through OdDbDxfFiler.getCPtr, is passed; the filer wrapper
    // itself is not changed here.
    CyneNix.AECDbWindowAssemblyStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so no instance is needed. bCreateIfNotFound goes straight to the native overload that
  /// takes it.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // When a transaction is active, the returned id is wrapped twice: an owning copy goes to the
    // transaction and a non-owning copy goes to the caller, just as objects are handled in cast.
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// Calls a separate native overload that takes no flag, so this wrapper sets no creation choice
  /// of its own.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// Same wrapping as GetAECDictionary, but it starts from an object instead of a database; the
  /// flag is passed through unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// Calls the flag-less native overload, mirroring the single-argument GetAECDictionary.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// Needs only the database handle; the returned id follows the same transaction ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// strName is passed as a managed string to the native entry. The overload below with no name
  /// calls a different native function.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// Calls the native entry that takes no name, with the same id wrapping and exception check.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// Starts from an object instead of a database and needs a name; there is no overload without a
  /// name here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// Same wrapping and exception check as GetAECObject; only the native entry differs.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// Calls the native entry that takes no name, mirroring the single-argument GetAECObject.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// Object-based counterpart of CreateAECObject, with the same id ownership handling.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  /// <summary>
  /// Calls the native entry that takes no name; otherwise the same as the overload above.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  public bool GetDefaultWidth(out double dDefaultWidth) {
    // The native call writes the out value. Callers receive both the flag and the value exactly as
    // the native side reports them, with no defaulting done here.
    bool ret = CyneNix.AECDbWindowAssemblyStyle_GetDefaultWidth(swigCPtr, out dDefaultWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetDefaultHeight(out double dDefaultHeight) {
    // Follows the same pattern as GetDefaultWidth, with its own native entry.
    bool ret = CyneNix.AECDbWindowAssemblyStyle_GetDefaultHeight(swigCPtr, out dDefaultHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool GetDefaultRise(out double dDefaultRise) {
    // Follows the same pattern as GetDefaultWidth, with its own native entry.
    bool ret = CyneNix.AECDbWindowAssemblyStyle_GetDefaultRise(swigCPtr, out dDefaultRise);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Shape GetShapeType() {
    int ret = CyneNix.AECDbWindowAssemblyStyle_GetShapeType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast to Shape without a range check, so an undefined number still yields a
    // Shape value.
    return (Shape)ret;
  }

  public void SetShapeType(Shape eShapeType) {
    // The enum is passed as its underlying int, so the native side sees the numeric value of
    // eShapeType.
    CyneNix.AECDbWindowAssemblyStyle_SetShapeType(swigCPtr, (int)eShapeType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetProfile() {
    // The profile id follows the same transaction ownership rule as the static id helpers.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptrToReturn = CyneNix.AECDbWindowAssemblyStyle_GetProfile(swigCPtr);
    Teigha.TD.OdDbObjectId returnObj = null;
    if (transaction != null) {
      transaction.AddObject((new Teigha.TD.OdDbObjectId(ptrToReturn, true)));
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, false);
    }
    else {
      returnObj = new Teigha.TD.OdDbObjectId(ptrToReturn, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return returnObj;
  }

  public void SetProfile(Teigha.TD.OdDbObjectId idProfile) {
    // Only the handle of idProfile is passed, so the caller's id wrapper keeps its ownership.
    CyneNix.AECDbWindowAssemblyStyle_SetProfile(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(System.IntPtr ptr) {
    // Takes a raw pointer instead of a wrapper, so it works on any native pointer that has no
    // wrapper yet.
    string ret = CyneNix.AECDbWindowAssemblyStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to drawableType through the OdGiDrawable view of this object; nothing here calls
    // native code directly.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
}

}
}
