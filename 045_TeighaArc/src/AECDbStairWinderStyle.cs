/*
 * Wraps a native stair winder style record so managed code can create, cast, look up and edit it.
 * Each wrapper holds a handle to the native object, and every call passes that handle to a CyneNix
 * function, then checks CyneNix.SWIGPendingException and rethrows any exception the native side
 * queued. Methods that return a new native object or object id first read the current
 * MemoryTransaction. With a transaction open, an owning wrapper is handed to the transaction and a
 * non-owning one is returned; with none open, the caller gets the owning wrapper. Dispose deletes
 * the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

public class AECDbStairWinderStyle : AECDbDictRecord {
  /// <summary>
  /// Pointer to the native object as this type. The base class is built from the pointer returned
  /// by AECDbStairWinderStyle_SWIGUpcast instead. Dispose resets this to IntPtr.Zero.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbStairWinderStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbStairWinderStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbStairWinderStyle obj) {
    // A null wrapper becomes a zero handle, so native functions receive a null pointer instead of
    // this line throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// A second call finds the handle already zero, skips the delete and only runs base.Dispose
  /// again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so this wrapper issues the
          // delete at most once.
          swigCMemOwn = false;
          CyneNix.delete_AECDbStairWinderStyle(swigCPtr);
        }
        // The handle is zeroed for non-owning wrappers too, so any later call through this wrapper
        // passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base disposes its own upcast handle while this lock is still held.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns pObj cast to this type by native code, wrapped by odrxCreateObjectInternalUniversal.
  /// With a transaction open, two wrappers are built over the same pointer. The owning one goes to
  /// mt.AddObject and the non-owning one is returned, so disposing the returned wrapper does not
  /// delete the native object.
  /// </summary>
  public static AECDbStairWinderStyle cast(Core.OdRxObject pObj) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_cast(Core.OdRxObject.getCPtr(pObj));
    AECDbStairWinderStyle retClass = null;
    if (mt != null) {
      mt.AddObject((AECDbStairWinderStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderStyle), ret, true));
      retClass = (AECDbStairWinderStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderStyle), ret, false);
    }
    else {
      retClass = (AECDbStairWinderStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderStyle), ret, true);
    }

    // Native failures are queued rather than thrown across the call boundary. This retrieves the
    // queued exception and rethrows it after the result has been wrapped, so the wrapper above
    // already exists when it throws.
    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public static Core.OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // leaves the native descriptor in place.
    Core.OdRxClass ret = (Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbStairWinderStyle_desc(), false);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
  if (pendingException != null) throw pendingException;
  return ret;
  }

  public override Core.OdRxClass isA() {
    // Unlike the static desc(), this asks the native object held in swigCPtr for its class. The
    // result is wrapped without ownership.
    Core.OdRxClass ret = (Core.OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbStairWinderStyle_isA(swigCPtr), false);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
  if (pendingException != null) throw pendingException;
  return ret;
  }

  public override Core.OdRxObject queryX(Core.OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal, which takes no expected .NET type. The caller receives a
    // plain OdRxObject, wrapped without ownership.
    Core.OdRxObject ret = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbStairWinderStyle_queryX(swigCPtr, Core.OdRxClass.getCPtr(protocolClass)), false);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
  if (pendingException != null) throw pendingException;
  return ret;
  }

  /// <summary>
  /// The new modifier hides the base factory so callers get this derived type. Ownership of the new
  /// native object follows the same transaction rule as cast.
  /// </summary>
  public static new AECDbStairWinderStyle createObject() {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_createObject();
    AECDbStairWinderStyle retClass = null;
    if (mt != null) {
      mt.AddObject((AECDbStairWinderStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderStyle), ret, true));
      retClass = (AECDbStairWinderStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderStyle), ret, false);
    }
    else {
      retClass = (AECDbStairWinderStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderStyle), ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public override UInt16 GetAECType() {
    // Returns the native type code as a UInt16, with no conversion on this side.
    UInt16 ret = CyneNix.AECDbStairWinderStyle_GetAECType(swigCPtr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECDbStairWinderStyle_referenceModule(swigCPtr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
  }

  /// <summary>
  /// The native status is cast to OdResult and returned. A failed read shows up as that status
  /// value, and an exception is thrown only if native code queued one.
  /// </summary>
  public override Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Core.OdResult ret = (Core.OdResult)CyneNix.AECDbStairWinderStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this record's fields through the filer's native pointer. A null pFiler passes a zero
    // handle.
    CyneNix.AECDbStairWinderStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
  }

  /// <summary>
  /// bCreateIfNotFound goes straight to the native lookup. The returned OdDbObjectId follows the
  /// transaction rule: with one open, an owning id is added to mt and a non-owning id over the same
  /// pointer is returned.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public new static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Calls the native overload that takes no create flag. The ownership handling is the same as
    // in the two-argument form.
    IntPtr ret = CyneNix.AECDbStairWinderStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but it starts from an object (pObject) rather than a
  /// database.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public new static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public new static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Returns the id of the standard object of this kind in pDatabase, wrapped by the same
    // transaction rule.
    IntPtr ret = CyneNix.AECDbStairWinderStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public new static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // strName is marshalled to native code as a string. The other lookup, create and Ext members
    // below share the same owning/non-owning id handling.
    IntPtr ret = CyneNix.AECDbStairWinderStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public new static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public new static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  /// <summary>
  /// Creates a named object through native code and returns its id. The Ext forms further down take
  /// an object instead of a database.
  /// </summary>
  public new static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public new static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public new static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  public new static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbStairWinderStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retClass = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retClass = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retClass = new Teigha.TD.OdDbObjectId(ret, true);
    }

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return retClass;
  }

  /// <summary>
  /// The new modifier hides System.Object.GetType. A call through a variable typed
  /// AECDbStairWinderStyle returns the winder type, while the same call through object or a base
  /// type returns the .NET Type. The native int is cast without a range check, so an unknown code
  /// becomes an undeclared WinderType value.
  /// </summary>
  public new WinderType GetType() {
    WinderType ret = (WinderType)CyneNix.AECDbStairWinderStyle_GetType(swigCPtr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  public void SetType(WinderType eType) {
    // The enum is sent as its int value, for example eManual is sent as 2.
    CyneNix.AECDbStairWinderStyle_SetType(swigCPtr, (int)eType);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
  }

  public bool IsUseRiserLine() {
    bool ret = CyneNix.AECDbStairWinderStyle_IsUseRiserLine(swigCPtr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  public void SetIsUseRiserLine(bool bUse) {
    CyneNix.AECDbStairWinderStyle_SetIsUseRiserLine(swigCPtr, bUse);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
  }

  public bool IsAdjustWinderTurn() {
    bool ret = CyneNix.AECDbStairWinderStyle_IsAdjustWinderTurn(swigCPtr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  public void SetIsAdjustWinderTurn(bool bAdjust) {
    CyneNix.AECDbStairWinderStyle_SetIsAdjustWinderTurn(swigCPtr, bAdjust);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
  }

  public UInt16 GetTreadInTurn() {
    // The tread count is carried as a UInt16, so setters accept 0 to 65535 on this side. Any
    // further limits would come from native code.
    UInt16 ret = CyneNix.AECDbStairWinderStyle_GetTreadInTurn(swigCPtr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  public void SetTreadInTurn(UInt16 iCount) {
    CyneNix.AECDbStairWinderStyle_SetTreadInTurn(swigCPtr, iCount);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
  }

  public Core.OdGeVector2d initialTurnPointOffset() {
    // The returned vector wrapper is built with ownership false, so disposing it does not free the
    // native vector.
    Core.OdGeVector2d ret = new Core.OdGeVector2d(CyneNix.AECDbStairWinderStyle_initialTurnPointOffset(swigCPtr), false);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  public void setInitialTurnPointOffset(Core.OdGeVector2d offset) {
    // Only the raw Handle is passed, which drops the HandleRef's hold on offset.
    CyneNix.AECDbStairWinderStyle_setInitialTurnPointOffset(swigCPtr, Core.OdGeVector2d.getCPtr(offset).Handle);
    // Keeps offset reachable until the native call has returned, so its finalizer cannot free the
    // vector while native code still reads it.
    GC.KeepAlive(offset);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
  }

  public override void subClose() {
    CyneNix.AECDbStairWinderStyle_subClose(swigCPtr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can be asked about a native object before any
  /// wrapper for it exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbStairWinderStyle_getRealClassName(ptr);

    global::System.Exception pendingException = CyneNix.SWIGPendingException.Retrieve();
    if (pendingException != null) throw pendingException;
    return ret;
  }

  /// <summary>
  /// Forwards to drawableType(). The new virtual declaration starts a fresh override chain,
  /// separate from any base vb_drawableType.
  /// </summary>
  public new virtual Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

    /// <summary>
    /// The values are fixed by their order: eBalanced 0, eSinglePoint 1 and eManual 2. These are
    /// the ints that SetType sends and that GetType casts back.
    /// </summary>
    public enum WinderType { eBalanced = 0,eSinglePoint,eManual };

}

}
