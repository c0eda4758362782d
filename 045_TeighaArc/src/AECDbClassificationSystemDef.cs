/*
 * Wraps a native classification system definition record for managed callers. Each instance member
 * forwards to a CyneNix entry point with the handle held in swigCPtr, then rethrows any exception
 * the native side left pending. Instances come from the constructor over an existing pointer, from
 * cast on another OdRxObject, or from createObject; the static helpers return object ids looked up
 * or created in a database or under an object. Methods that produce new native objects first check
 * for a current MemoryTransaction: when one exists, the wrapper built with the true flag is
 * registered with it and the caller gets a second wrapper over the same pointer built with false.
 * Dispose deletes the native object only while this wrapper still owns it, then zeroes the handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed view of one native record, layered on AECDbDictRecord; the base class receives an upcast
/// pointer while this class keeps the original one for its own native calls.
/// </summary>
public class AECDbClassificationSystemDef : AECDbDictRecord {
  /// <summary>
  /// Raw native pointer passed to every CyneNix call made by an instance member; it becomes
  /// IntPtr.Zero after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose in this class deletes the
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbClassificationSystemDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbClassificationSystemDef_SWIGUpcast(cPtr), cMemoryOwn) {
    // Using this as the HandleRef wrapper keeps the managed object reachable until each platform
    // invoke that receives the handle has returned.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Exposes the stored handle to other wrappers so they can pass this object into native calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbClassificationSystemDef obj) {
    // A null argument yields a zero handle, so a null object reaches the native side as a zero
    // pointer rather than throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Can run more than once: the handle check makes later calls skip the native delete and only
  /// reach the base Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper built with cMemoryOwn false, such as the one returned to callers inside a
        // transaction, only drops its handle and never deletes the native object.
        if(swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so even if that call does not
          // complete, a repeated Dispose finds the flag false and cannot issue a second delete.
          swigCMemOwn = false;
          CyneNix.delete_AECDbClassificationSystemDef(swigCPtr);
        }
        // Zeroing the handle makes any later native call through this instance receive a zero
        // pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, including when no handle was held, so the base class always gets its
      // own cleanup.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject into this wrapper type through the native cast; a null pObj is sent as
  /// a zero pointer.
  /// </summary>
  public static AECDbClassificationSystemDef cast(Teigha.Core.OdRxObject pObj) {
    // With the empty try, the work in the finally block runs as a constrained region that a thread
    // abort cannot interrupt, so the native pointer is never left without a wrapper.
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    AECDbClassificationSystemDef ret_Wrapper = null;
    // Read once before the native call; a null result means no transaction is active and the
    // caller receives the owning wrapper.
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        // The native cast runs only once; its pointer is stored in ret so the second wrapper
        // refers to the same object instead of casting again.
        tr.AddObject(ret_Wrapper = (AECDbClassificationSystemDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationSystemDef), ret = CyneNix.AECDbClassificationSystemDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj)), true));
        // The caller's wrapper uses the false flag, so disposing it leaves the native object to
        // the wrapper the transaction holds.
        ret_Wrapper = (AECDbClassificationSystemDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationSystemDef), ret, false);
      }
      else {
        // Without a transaction there is just one wrapper, built with the true flag and returned
        // to the caller.
        ret_Wrapper = (AECDbClassificationSystemDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationSystemDef), ret = CyneNix.AECDbClassificationSystemDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj)), true);
      }
    }
    // Checked after the finally block so a native error is thrown in ordinary managed code,
    // outside the constrained region.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Returns the class descriptor without consulting the transaction; the wrapper is built with the
  /// false flag.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.Core.OdRxClass ret_Wrapper = null;

    try {}
    finally {
      // The native call and wrapper creation sit together in the finally so the returned pointer
      // is always wrapped.
      ret_Wrapper = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), ret = CyneNix.AECDbClassificationSystemDef_desc(), false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Same as desc, but asks the native instance through swigCPtr for its runtime class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    IntPtr ret;
    Teigha.Core.OdRxClass ret_Wrapper = null;

    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
    try {}
    finally {
      ret_Wrapper = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), ret = CyneNix.AECDbClassificationSystemDef_isA(swigCPtr), false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Uses the non-typed helper, so the returned wrapper's type is chosen from the native object
  /// rather than fixed here; the flag is false and no transaction is consulted.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    IntPtr ret;
    Teigha.Core.OdRxObject ret_Wrapper;

    try {}
    finally {
      // A null protocolClass is passed as a zero pointer through OdRxClass.getCPtr.
      ret_Wrapper = Teigha.Core.Helpers.odrxCreateObjectInternal(ret = CyneNix.AECDbClassificationSystemDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper;
  }

  /// <summary>
  /// Creates a new native instance; ownership follows the same transaction rule as cast.
  /// </summary>
  public static AECDbClassificationSystemDef createObject() { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    AECDbClassificationSystemDef ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        // The native create call runs once, and ret is reused below for the non-owning wrapper.
        tr.AddObject(ret_Wrapper = (AECDbClassificationSystemDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationSystemDef), ret = CyneNix.AECDbClassificationSystemDef_createObject(), true));
        ret_Wrapper = (AECDbClassificationSystemDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationSystemDef), ret, false);
      }
      else {
        ret_Wrapper = (AECDbClassificationSystemDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationSystemDef), ret = CyneNix.AECDbClassificationSystemDef_createObject(), true);
      }
    }
    if(CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Reads a 16-bit type code from the native object; the value is returned unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbClassificationSystemDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No result is returned; the only managed effect is a possible rethrown native exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbClassificationSystemDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this record's fields from the DXF filer and returns the native result code cast to
  /// OdResult.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbClassificationSystemDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The write counterpart of dxfInFields, sending this record's fields to the same kind of filer.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbClassificationSystemDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the id of a dictionary in pDatabase; bCreateIfNotFound is passed straight to the
  /// native call.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        // The OdDbObjectId built with true goes to the transaction, and the caller gets a second
        // id object built with false over the same pointer.
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Overload without the create flag; the native side applies its own behaviour for that case.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Like GetAECDictionary, but starts from an object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Overload of GetAECDictionaryExt without the create flag.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Returns an object id from pDatabase using the same transaction handling as the dictionary
  /// lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Looks up an object id by strName in pDatabase; the string is passed to the native call
  /// unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Overload without a name, resolved by the native call.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Name lookup starting from an object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Creates an object named strName in pDatabase and returns its id, with the same id ownership
  /// rule as the lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Overload without a name, handled by the native call.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Creation starting from an object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Overload of CreateAECObjectExt without a name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) { 
    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();

    IntPtr ret;
    Teigha.TD.OdDbObjectId ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    try {}
    finally {
      if(tr != null) {
        tr.AddObject(ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)), true));
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
        ret_Wrapper = new Teigha.TD.OdDbObjectId(ret = CyneNix.AECDbClassificationSystemDef_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Queries the native record by class name and returns its answer directly.
  /// </summary>
  public bool IsAppliedTo(string strClassName) {
    bool ret = CyneNix.AECDbClassificationSystemDef_IsAppliedTo(swigCPtr, strClassName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes strClassName and the bInlcude flag to the native setter.
  /// </summary>
  public void SetIsAppliedTo(string strClassName, bool bInlcude) {
    CyneNix.AECDbClassificationSystemDef_SetIsAppliedTo__SWIG_0(swigCPtr, strClassName, bInlcude);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload without the flag; the native setter decides the value used.
  /// </summary>
  public void SetIsAppliedTo(string strClassName) {
    CyneNix.AECDbClassificationSystemDef_SetIsAppliedTo__SWIG_1(swigCPtr, strClassName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// One native call instead of setting each class name separately.
  /// </summary>
  public void SetIsAppliedToAll() {
    CyneNix.AECDbClassificationSystemDef_SetIsAppliedToAll(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Counterpart of SetIsAppliedToAll, also made with a single native call.
  /// </summary>
  public void SetIsAppliedToNone() {
    CyneNix.AECDbClassificationSystemDef_SetIsAppliedToNone(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a tree object wrapped by the non-typed helper and cast to AECClassificationTree; the
  /// cast throws if the helper returns another type.
  /// </summary>
  public AECClassificationTree GetClassificationTree() {
    IntPtr ret;
    AECClassificationTree ret_Wrapper = null;
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();

    global::System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
    try {}
    finally {
      if(tr != null) {
        // The native getter is called once, and ret is reused for the caller's wrapper built with
        // the false flag.
        tr.AddObject(ret_Wrapper = (AECClassificationTree)Teigha.Core.Helpers.odrxCreateObjectInternal(ret = CyneNix.AECDbClassificationSystemDef_GetClassificationTree(swigCPtr), true));
        ret_Wrapper = (AECClassificationTree)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
        ret_Wrapper = (AECClassificationTree)Teigha.Core.Helpers.odrxCreateObjectInternal(ret = CyneNix.AECDbClassificationSystemDef_GetClassificationTree(swigCPtr), true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret_Wrapper; 
  }

  /// <summary>
  /// Takes a raw pointer instead of an instance, so a class name can be read before any wrapper
  /// exists for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbClassificationSystemDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Virtual forwarder to drawableType so a subclass can override this entry point.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
