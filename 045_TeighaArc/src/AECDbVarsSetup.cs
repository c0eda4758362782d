/*
 * Wraps a native settings object through the CyneNix interop entry points. Managed code can read
 * and change its unit, precision, suffix, scale, layer-standard and facet settings, and static
 * helpers find or create dictionary and object ids from a database or from an object. Each
 * instance keeps its native pointer in swigCPtr, and each member passes it to a CyneNix call, then
 * rethrows any exception the native side left pending. Methods that hand back new wrappers check
 * the current MemoryTransaction to decide who owns the native object, and Dispose frees the native
 * object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy over the native settings object. Apart from the static helpers and
/// getRealClassName, every member reaches the native side through swigCPtr, so an instance is
/// usable only until Dispose clears that pointer.
/// </summary>
public class AECDbVarsSetup : AECDbVars {
  /// <summary>
  /// Native pointer for this derived view, kept apart from the base class's own handle. Pairing it
  /// with this in a HandleRef keeps the proxy from being collected while a native call that
  /// receives the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbVarsSetup(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbVarsSetup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbVarsSetup obj) {
    // Lets callers pass a null proxy to native code: a null argument becomes a HandleRef with
    // IntPtr.Zero instead of raising an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private object locker = new object();
  /// <summary>
  /// Runs inside lock(this) so that two Dispose calls cannot both free the native object. The
  /// delete happens only when swigCMemOwn is set, and the flag is cleared before the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this proxy was already disposed, so a second call skips the native
      // delete and only runs the base disposal.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbVarsSetup(swigCPtr);
        }
        // The handle is reset whether or not this proxy owned the memory, so no later call on this
        // instance reaches a pointer that may already be freed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs last, after this class has released its own handle, and it runs on
      // every call.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic runtime object to this type on the native side and wraps the result. The
  /// wrapping and ownership steps match createObject.
  /// </summary>
  public static new AECDbVarsSetup cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // With no transaction (m0 null) the returned wrapper owns the native object and frees it on
    // Dispose. With a transaction this first wrapper is non-owning and is replaced just below.
    AECDbVarsSetup ret = (m0 == null) ? (AECDbVarsSetup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsSetup), smartPtrVal, true) : (AECDbVarsSetup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsSetup), smartPtrVal, false);

    // Inside a transaction, an owning wrapper is handed to m0 so the native object lives until the
    // transaction ends. The caller gets a new non-owning wrapper, so disposing it never frees
    // memory the transaction still tracks.
    if(m0 != null){
        m0.AddObject((AECDbVarsSetup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsSetup), smartPtrVal, true));
      ret = (AECDbVarsSetup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsSetup), smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // Returns the class descriptor for this type from a static native call. The wrapper is created
    // non-owning (false), so disposing it leaves the descriptor alone.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbVarsSetup_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
    
  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this asks the specific native instance for its runtime class, so a derived
    // native object can report its own class. The result is non-owning.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbVarsSetup_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Passes the protocol class pointer through, or a zero handle if protocolClass is null, and
    // wraps whatever native object comes back without taking ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbVarsSetup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native instance and wraps it. Ownership follows the current MemoryTransaction:
  /// no transaction gives an owning wrapper, and an open transaction keeps the owning copy while
  /// the caller gets a non-owning one.
  /// </summary>
  public static new AECDbVarsSetup createObject() {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_createObject();
    AECDbVarsSetup ret = (m0 == null) ? (AECDbVarsSetup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsSetup), smartPtrVal, true) : (AECDbVarsSetup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsSetup), smartPtrVal, false);

    if(m0 != null){
        m0.AddObject((AECDbVarsSetup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsSetup), smartPtrVal, true));
      ret = (AECDbVarsSetup)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbVarsSetup), smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Returns the type code as an unsigned 16-bit value straight from the native call, with no
    // mapping on the managed side.
    ushort ret = CyneNix.AECDbVarsSetup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbVarsSetup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native call returns a plain int, which is cast to OdResult. A code with no named member
    // still comes through as a numeric enum value.
    int ret = CyneNix.AECDbVarsSetup_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbVarsSetup_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

/// <summary>
/// Each member is a distinct power of two, so values combine as bit flags. For example kADT4 |
/// kADT5 = 16 + 64 = 80, and all eight together total 255, which fits in the byte that
/// versionHistory returns.
/// </summary>
public enum HistoryFlags {
    kADT1 = 1,
    kADT2 = 2,
    kADT3 = 4,
    kADT4PreRelease = 8,
    kADT4 = 16,
    kADT5PreRelease = 32,
    kADT5 = 64,
    kADT6 = 128
  }
  
  /// <summary>
  /// Looks up a dictionary id for the database. bCreateIfNotFound goes to a separate native entry
  /// from the one-argument overload, which passes no flag. The returned OdDbObjectId follows the
  /// same transaction ownership rule as createObject, built with the id constructor rather than the
  /// runtime-object helper.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a different native entry (__SWIG_1) with only the database, so any default for creating
  /// a missing dictionary is decided on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but it starts from an object instead of a database. The
  /// native side receives the object's pointer, or a zero handle for null.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id reported by the native lookup for the database. Ownership of the returned id
  /// wrapper moves to the current MemoryTransaction when one is open.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Named lookup in the database. strName is marshalled as a string to the __SWIG_0 entry, and the
  /// nameless overload below uses its own entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Named lookup that starts from an object rather than a database. Transaction handling for the
  /// returned id is the same as in the database-based overloads.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation counterpart of GetAECObject, with a name. The result is wrapped under the same
  /// ownership rule, so inside a transaction the caller's id wrapper never frees native memory.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an object starting from an existing object, with a name passed to the __SWIG_0 entry.
  /// The one-argument overload below calls __SWIG_1.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = (m0 == null) ? new Teigha.TD.OdDbObjectId(smartPtrVal, true): new Teigha.TD.OdDbObjectId(smartPtrVal, false);

    if(m0 != null) {
        m0.AddObject(new Teigha.TD.OdDbObjectId(smartPtrVal, true));
        ret = new Teigha.TD.OdDbObjectId(smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A static call that works on the database alone. InitUnits, by contrast, needs an existing
  /// instance and uses that instance's own pointer together with the database.
  /// </summary>
  public static void CreateAndInitUnits(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbVarsSetup_CreateAndInitUnits(Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void InitUnits(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbVarsSetup_InitUnits(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The next three calls take no arguments and act only on this instance's native state. Any
  /// pending native exception is rethrown right away.
  /// </summary>
  public void SetDefaultMetricUnits() {
    CyneNix.AECDbVarsSetup_SetDefaultMetricUnits(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetDefaultImperialUnits() {
    CyneNix.AECDbVarsSetup_SetDefaultImperialUnits(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void FixAreaUnits() {
    CyneNix.AECDbVarsSetup_FixAreaUnits(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsExternalObjectsScaled() {
    bool ret = CyneNix.AECDbVarsSetup_IsExternalObjectsScaled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag goes directly to native code. The getter above reads back whatever value the native
  /// side now holds.
  /// </summary>
  public void SetIsExternalObjectsScaled(bool bScaled) {
    CyneNix.AECDbVarsSetup_SetIsExternalObjectsScaled(swigCPtr, bScaled);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Units GetDrawingUnits() {
    // The native int is cast to Units. Setters do the reverse cast to int, so managed and native
    // code must agree on the enum's numbering.
    Units ret = (Units)CyneNix.AECDbVarsSetup_GetDrawingUnits(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDrawingUnits(Units eUnits) {
    CyneNix.AECDbVarsSetup_SetDrawingUnits(swigCPtr, (int)eUnits);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetImperialConversion() {
    double ret = CyneNix.AECDbVarsSetup_GetImperialConversion(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The conversion factor is passed unchanged as a double, and no range check happens on the
  /// managed side.
  /// </summary>
  public void SetImperialConversion(double dConcversion) {
    CyneNix.AECDbVarsSetup_SetImperialConversion(swigCPtr, dConcversion);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdUnitsFormatter.LUnits GetLinearUnits() {
    // Linear unit format travels as an int and is cast to OdUnitsFormatter.LUnits. The angle
    // methods below do the same with AUnits.
    Teigha.Core.OdUnitsFormatter.LUnits ret = (Teigha.Core.OdUnitsFormatter.LUnits)CyneNix.AECDbVarsSetup_GetLinearUnits(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLinearUnits(Teigha.Core.OdUnitsFormatter.LUnits eUnitFormat) {
    CyneNix.AECDbVarsSetup_SetLinearUnits(swigCPtr, (int)eUnitFormat);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public short GetLinearPrecision() {
    short ret = CyneNix.AECDbVarsSetup_GetLinearPrecision(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Precision is a 16-bit signed value passed through without limits, so any checking is left to
  /// the native side.
  /// </summary>
  public void SetLinearPrecision(short iPrecision) {
    CyneNix.AECDbVarsSetup_SetLinearPrecision(swigCPtr, iPrecision);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetLinearSuffix() {
    string ret = CyneNix.AECDbVarsSetup_GetLinearSuffix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The suffix is marshalled as a managed string. The area and volume suffix methods work the same
  /// way, and each has a SetDefault... call that takes no string.
  /// </summary>
  public void SetLinearSuffix(string strSuffix) {
    CyneNix.AECDbVarsSetup_SetLinearSuffix(swigCPtr, strSuffix);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdUnitsFormatter.AUnits GetAngleUnits() {
    Teigha.Core.OdUnitsFormatter.AUnits ret = (Teigha.Core.OdUnitsFormatter.AUnits)CyneNix.AECDbVarsSetup_GetAngleUnits(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAngleUnits(Teigha.Core.OdUnitsFormatter.AUnits eUnits) {
    CyneNix.AECDbVarsSetup_SetAngleUnits(swigCPtr, (int)eUnits);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public short GetAnglePrecision() {
    short ret = CyneNix.AECDbVarsSetup_GetAnglePrecision(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAnglePrecision(short iPrecision) {
    CyneNix.AECDbVarsSetup_SetAnglePrecision(swigCPtr, iPrecision);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Units GetAreaUnits() {
    Units ret = (Units)CyneNix.AECDbVarsSetup_GetAreaUnits(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAreaUnits(Units eUnits) {
    // Area units reuse the Units enum from drawing units, cast to int on the way in and back to
    // Units on the way out.
    CyneNix.AECDbVarsSetup_SetAreaUnits(swigCPtr, (int)eUnits);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public short GetAreaPrecision() {
    short ret = CyneNix.AECDbVarsSetup_GetAreaPrecision(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAreaPrecision(short iPrecision) {
    CyneNix.AECDbVarsSetup_SetAreaPrecision(swigCPtr, iPrecision);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetAreaSuffix() {
    string ret = CyneNix.AECDbVarsSetup_GetAreaSuffix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAreaSuffix(string strSuffix) {
    CyneNix.AECDbVarsSetup_SetAreaSuffix(swigCPtr, strSuffix);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes only the instance pointer. The suffix chosen is whatever the native default is, and
  /// GetAreaSuffix reads it back.
  /// </summary>
  public void SetDefaultAreaSuffix() {
    CyneNix.AECDbVarsSetup_SetDefaultAreaSuffix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Units GetVolumeUnits() {
    Units ret = (Units)CyneNix.AECDbVarsSetup_GetVolumeUnits(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVolumeUnits(Units eUnits) {
    CyneNix.AECDbVarsSetup_SetVolumeUnits(swigCPtr, (int)eUnits);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public short GetVolumePrecision() {
    short ret = CyneNix.AECDbVarsSetup_GetVolumePrecision(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVolumePrecision(short iPrecision) {
    CyneNix.AECDbVarsSetup_SetVolumePrecision(swigCPtr, iPrecision);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetVolumeSuffix() {
    string ret = CyneNix.AECDbVarsSetup_GetVolumeSuffix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetVolumeSuffix(string strSuffix) {
    CyneNix.AECDbVarsSetup_SetVolumeSuffix(swigCPtr, strSuffix);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetDefaultVolumeSuffix() {
    CyneNix.AECDbVarsSetup_SetDefaultVolumeSuffix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetDrawingScale() {
    double ret = CyneNix.AECDbVarsSetup_GetDrawingScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Drawing scale and annotation plot scale are stored separately; each pair sets and reads its
  /// own native value.
  /// </summary>
  public void SetDrawingScale(double dScale) {
    CyneNix.AECDbVarsSetup_SetDrawingScale(swigCPtr, dScale);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetAnnotationPlotScale() {
    double ret = CyneNix.AECDbVarsSetup_GetAnnotationPlotScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAnnotationPlotScale(double dScale) {
    CyneNix.AECDbVarsSetup_SetAnnotationPlotScale(swigCPtr, dScale);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetLayerStandardsFileName() {
    string ret = CyneNix.AECDbVarsSetup_GetLayerStandardsFileName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The file name and the layer key style name are plain strings handed to native code, and
  /// nothing checks whether the file exists.
  /// </summary>
  public void SetLayerStandardsFileName(string strFilename) {
    CyneNix.AECDbVarsSetup_SetLayerStandardsFileName(swigCPtr, strFilename);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetLayerKeyStyleName() {
    string ret = CyneNix.AECDbVarsSetup_GetLayerKeyStyleName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLayerKeyStyleName(string strLayerKeyStyle) {
    CyneNix.AECDbVarsSetup_SetLayerKeyStyleName(swigCPtr, strLayerKeyStyle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFacetDeviation() {
    double ret = CyneNix.AECDbVarsSetup_GetFacetDeviation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The deviation is a double and the maximum is an unsigned 16-bit count; each is sent to native
  /// code without change.
  /// </summary>
  public void SetFacetDeviation(double dDeviation) {
    CyneNix.AECDbVarsSetup_SetFacetDeviation(swigCPtr, dDeviation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetFacetMaximum() {
    ushort ret = CyneNix.AECDbVarsSetup_GetFacetMaximum(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFacetMaximum(ushort iMaximum) {
    CyneNix.AECDbVarsSetup_SetFacetMaximum(swigCPtr, iMaximum);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetScaleTo(Units eUnits) {
    // Returns a factor for the requested Units, worked out on the native side from this instance's
    // settings.
    double ret = CyneNix.AECDbVarsSetup_GetScaleTo(swigCPtr, (int)eUnits);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The area and volume scale factors take no argument and come straight back from native code as
  /// doubles.
  /// </summary>
  public double GetScaleArea() {
    double ret = CyneNix.AECDbVarsSetup_GetScaleArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetScaleVolume() {
    double ret = CyneNix.AECDbVarsSetup_GetScaleVolume(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Units GetDimensionUnits() {
    Units ret = (Units)CyneNix.AECDbVarsSetup_GetDimensionUnits(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDimensionUnits(Units eUnits) {
    CyneNix.AECDbVarsSetup_SetDimensionUnits(swigCPtr, (int)eUnits);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSuperscriptMMUsed() {
    bool ret = CyneNix.AECDbVarsSetup_IsSuperscriptMMUsed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsSuperscriptMMUsed(bool bUse) {
    CyneNix.AECDbVarsSetup_SetIsSuperscriptMMUsed(swigCPtr, bUse);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsTrailingZeroesForSuperscriptSuppressed() {
    bool ret = CyneNix.AECDbVarsSetup_IsTrailingZeroesForSuperscriptSuppressed(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsTrailingZeroesForSuperscriptSuppressed(bool bSuppress) {
    CyneNix.AECDbVarsSetup_SetIsTrailingZeroesForSuperscriptSuppressed(swigCPtr, bSuppress);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The getter and setter call differently named native entries, GetLastLayerStyleUpdateTime and
  /// SetLastLayerKeyStyleUpdateTime, and each passes a ulong through unchanged.
  /// </summary>
  public ulong GetLastLayerStyleUpdateTime() {
    ulong ret = CyneNix.AECDbVarsSetup_GetLastLayerStyleUpdateTime(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLastLayerKeyStyleUpdateTime(ulong newTime) {
    CyneNix.AECDbVarsSetup_SetLastLayerKeyStyleUpdateTime(swigCPtr, newTime);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public byte versionHistory() {
    // Returns the native history value as a byte, which can be tested against the HistoryFlags
    // bits.
    byte ret = CyneNix.AECDbVarsSetup_versionHistory(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls native decomposeForSave with the target version cast to int and the replacement id
  /// pointer. exchangeXData is filled through the out parameter. The returned object follows the
  /// MemoryTransaction ownership rule used by cast and createObject.
  /// </summary>
  public override Teigha.TD.OdDbObject decomposeForSave(Teigha.Core.DwgVersion ver, Teigha.TD.OdDbObjectId replaceId, out bool exchangeXData) {
    Teigha.Core.MemoryTransaction m0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr smartPtrVal = CyneNix.AECDbVarsSetup_decomposeForSave(swigCPtr, (int)ver, Teigha.TD.OdDbObjectId.getCPtr(replaceId), out exchangeXData);
    Teigha.TD.OdDbObject ret = (m0 == null) ? (Teigha.TD.OdDbObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbObject), smartPtrVal, true) : (Teigha.TD.OdDbObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbObject), smartPtrVal, false);

    if(m0 != null){
        m0.AddObject((Teigha.TD.OdDbObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbObject), smartPtrVal, true));
      ret = (Teigha.TD.OdDbObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.TD.OdDbObject), smartPtrVal, false);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and takes a raw pointer rather than an instance, so it can report the native class name
  /// for a pointer before any proxy wraps it.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbVarsSetup_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Virtual pass-through to the inherited drawableType, so callers that use this name reach the
  /// same result, and a subclass can override it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}

}
