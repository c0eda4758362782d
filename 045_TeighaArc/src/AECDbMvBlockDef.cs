/*
 * Wraps a native multi-view block definition object in a managed class and passes each call to a
 * native entry point in CyneNix through the pointer held in swigCPtr. Every member follows the
 * same sequence: call the native function, wrap any returned pointer, then check
 * CyneNix.SWIGPendingException and rethrow an error the native side left pending. Returned objects
 * are wrapped according to the current MemoryTransaction. When one is active, an owning wrapper
 * goes to the transaction and the caller gets a second, non-owning wrapper over the same pointer.
 * Otherwise the caller gets the owning wrapper. Dispose deletes the native object only when this
 * wrapper owns it, and it clears the handle so later calls do nothing.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbMvBlockDef : AECDbDictRecord {
  /// <summary>
  /// Pairs this wrapper with its native pointer. HandleRef keeps the managed object reachable while
  /// a native call that receives it is running. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbMvBlockDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbMvBlockDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbMvBlockDef obj) {
    // A null wrapper maps to a zero handle, so native functions get a null pointer and no
    // NullReferenceException is raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(Boolean disposing) {
    // Locking on the instance keeps two Dispose calls from racing to delete the same native
    // object.
    lock(this) {
      // A zero handle means the object is already disposed, so a repeated Dispose skips the native
      // delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so the native object is deleted at most once by
          // this wrapper, even if disposal is re-entered.
          swigCMemOwn = false;
          CyneNix.delete_AECDbMvBlockDef(swigCPtr);
        }
        // The handle is reset even when this wrapper never owned the object, so later calls on
        // this wrapper cannot reach the old native pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs every time, inside the same lock, after this class has released its own
      // handle.
      base.Dispose(disposing);
    }
  }

  /**
   * <p> Returns an object of this class based on a pointer of the base class.
   */
  public static new AECDbMvBlockDef cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call, so the ownership choice below matches the
    // transaction that was current when cast started.
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbMvBlockDef ret = null;
    if (transaction != null) {
      // With a transaction, two wrappers share cPtr. The owning one (true) is registered with the
      // transaction and the non-owning one (false) is returned, so disposing the returned value
      // does not delete the native object.
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockDef), cPtr, true) as AECDbMvBlockDef);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockDef), cPtr, false) as AECDbMvBlockDef;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockDef), cPtr, true) as AECDbMvBlockDef;
    // The pending check comes after wrapping, so a native error still surfaces as a managed
    // exception before ret reaches the caller.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <p> Returns the Runtime metaclass for this class.
   */
  public static new  Teigha.Core.OdRxClass desc() {
    // The metaclass is wrapped as non-owning (false), so disposing the result never deletes the
    // shared class description.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMvBlockDef_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <p> Returns the Runtime metaclass for instances of this class.
   */
  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this asks the native object for its own class through swigCPtr, so it reflects
    // the instance's runtime class.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMvBlockDef_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <p> Returns the pointer to the required protocol extension.
   */
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped helper, so the managed type of the result is left to
    // Helpers.odrxCreateObjectInternal. The wrapper is non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbMvBlockDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /**
   * <p> Static class function to create a new instance of the class.
   */
  public static AECDbMvBlockDef createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same ownership split as cast: owning wrapper to the active transaction, non-owning one to
    // the caller, or a single owning wrapper when there is no transaction.
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_createObject();
    AECDbMvBlockDef ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockDef), cPtr, true) as AECDbMvBlockDef);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockDef), cPtr, false) as AECDbMvBlockDef;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMvBlockDef), cPtr, true) as AECDbMvBlockDef;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The native ushort type code is returned unchanged.
    ushort ret = CyneNix.AECDbMvBlockDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // Returns nothing. The only managed work is the pending-exception check.
    CyneNix.AECDbMvBlockDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int result is cast straight to OdResult without a range check, so a code with no
    // named member still comes back as a numeric enum value.
    int ret = CyneNix.AECDbMvBlockDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields to the given filer. A null filer is passed as a zero handle
    // through OdDbDxfFiler.getCPtr.
    CyneNix.AECDbMvBlockDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Object ids are built directly with new OdDbObjectId instead of the odrx helpers, but they
  /// follow the same owning and non-owning split under a transaction.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The __SWIG_0 entry point receives bCreateIfNotFound. The one-argument overload below calls a
    // separate entry point (__SWIG_1), and that native function decides what happens when the
    // dictionary is missing.
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but keyed by a database object instead of a database, through
  /// its own native entry points.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without bCreateIfNotFound, routed to the __SWIG_1 native function.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an id from the database through a native entry point with no name argument, wrapped
  /// like the other id results.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is marshalled as a managed string to the __SWIG_0 entry point. The overload below
  /// omits it and calls __SWIG_1.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-keyed form of GetAECObject. It takes the name and has only one native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Create counterpart of GetAECObject. The named and unnamed forms go to separate native
  /// functions, __SWIG_0 and __SWIG_1.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-keyed create. It splits into named and unnamed overloads the same way as
  /// CreateAECObject.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native count as an unsigned value. Pair it with GetDispRepDefinitionByIndex to
  /// walk the definitions one at a time.
  /// </summary>
  public uint GetDispRepDefinitionCount() {
    uint ret = CyneNix.AECDbMvBlockDef_GetDispRepDefinitionCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex goes to native code with no managed bounds check. The as-cast gives null if the helper
  /// builds an object of another type.
  /// </summary>
  public AECMvBlockDispRepDef GetDispRepDefinitionByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_GetDispRepDefinitionByIndex(swigCPtr, iIndex);
    AECMvBlockDispRepDef ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECMvBlockDispRepDef);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECMvBlockDispRepDef;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECMvBlockDispRepDef;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the definitions as one AECImpArray wrapper and uses the same transaction-based
  /// ownership split as the single-item accessor.
  /// </summary>
  public AECImpArray GetDispRepDefinitions() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbMvBlockDef_GetDispRepDefinitions(swigCPtr);
    AECImpArray ret = null;
    if (transaction != null) {
      transaction.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECImpArray;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECImpArray;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(global::System.IntPtr ptr) {
    // Takes a raw pointer instead of an instance, so it can be called before any wrapper for that
    // pointer exists.
    string ret = CyneNix.AECDbMvBlockDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Casting this to OdGiDrawable calls the drawableType member visible through that type. The
    // new virtual modifier hides any inherited vb_drawableType rather than overriding it.
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }

  private object locker = new object();
  
}

}
