/*
 * Wraps a native AEC content dictionary record so managed code can create, cast, query and save
 * it, and can find or create AEC dictionaries and AEC objects in a database or on a single object.
 * Most members pass the native pointer in swigCPtr to a CyneNix entry point, then rethrow any
 * exception the native call left pending. The factory, cast and lookup methods share one ownership
 * rule. If a MemoryTransaction is current, an owning wrapper goes to the transaction and the
 * caller gets a non-owning wrapper over the same pointer. Otherwise the caller's wrapper owns the
 * pointer. Dispose frees the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {
  using global::System;
  using global::System.Runtime.CompilerServices;
  using global::System.Collections;
  using global::System.Runtime.InteropServices;
  using global::System.ComponentModel;
  using global::System.IO;
  



  using Teigha.Core;
  using Teigha.TD;

/// <summary>
/// Sits on top of AECDbDictRecord, which in turn wraps AECDbObject; each layer keeps its own handle
/// to the same native object.
/// </summary>
public class AECDbDcContent : AECDbDictRecord {
  /// <summary>
  /// Pointer typed for this class. The base class receives the upcast pointer instead, so each
  /// level of the hierarchy calls native code with the pointer type it expects.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDcContent(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDcContent_SWIGUpcast(cPtr), cMemoryOwn)
  {
    // Stores the pointer exactly as given, after the base constructor has already been handed the
    // upcast form of it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDcContent obj) {
    // A null wrapper maps to a zero handle, so static methods can pass a missing argument through
    // to native code without a null check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so that concurrent Dispose calls cannot delete the native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. Clearing the flag first means a later
        // call through this wrapper cannot free the object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDcContent(swigCPtr);
        }
        // Zeroing the handle makes any repeat Dispose skip straight to the base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the base classes release their own upcast
      // handles.
      base.Dispose(disposing);
    }
  }







  /// <summary>
  /// Asks native code to treat pObj as this class and wraps whatever pointer comes back. Because
  /// the wrapper is created before the pending-exception check, a failed cast still builds a
  /// wrapper before the exception is thrown.
  /// </summary>
  public static new AECDbDcContent cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDcContent retObj = null;
    if (mtr != null)
    {
        // Two wrappers share one pointer here. The owning one is kept by the transaction, which
        // frees the object when the transaction ends. The returned one never frees it, so the
        // caller must not use it after that point.
        mtr.AddObject((AECDbDcContent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDcContent), ret, true));
        retObj = (AECDbDcContent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDcContent), ret, false);
    }
    else
        retObj = (AECDbDcContent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDcContent),ret, true);
    // Native errors are recorded rather than thrown across the boundary. This check turns them
    // into a managed exception before the result is returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }


  /// <summary>
  /// Returns the runtime class descriptor for this type as a non-owning wrapper. Disposing it never
  /// frees the native descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDcContent_desc(), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports the class of the actual native object, which may be a subclass, also wrapped without
  /// ownership.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDcContent_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }




  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped wrapper helper, so the concrete managed type follows the native object that
    // comes back. Ownership is not taken.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDcContent_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and follows the same transaction ownership rule as cast.
  /// </summary>
  public static new AECDbDcContent createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_createObject();
    AECDbDcContent retObj = null;
    if (mtr != null)
    {
        mtr.AddObject((AECDbDcContent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDcContent), ret, true));
        retObj = (AECDbDcContent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDcContent), ret, false);
    }
    else
        retObj = (AECDbDcContent)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDcContent),ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Returns the native AEC type code unchanged, as a 16-bit unsigned value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDcContent_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDcContent_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code returns the result as an int, which is cast straight to OdResult. An unlisted
  /// value still converts without error.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDcContent_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this record's fields through pFiler; native code does the formatting.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDcContent_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the AEC dictionary of pDatabase. bCreateIfNotFound is passed on to native code, which
  /// decides whether a missing dictionary is created. The returned OdDbObjectId follows the
  /// transaction ownership rule.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Calls a separate native overload without the create flag, so its behaviour when nothing is
  /// found is set on the native side.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Like GetAECDictionary, but the dictionary is looked up from pObject instead of from a
  /// database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Returns the id of the standard AEC object in pDatabase, wrapped by the same ownership rule.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Looks an AEC object up by strName in pDatabase. The string is marshalled to native code as
  /// given.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// The overload without a name uses its own native entry point, so the name it looks up is chosen
  /// there.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Finds a named AEC object starting from pObject. There is no overload of this method without a
  /// name.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Creates a named AEC object in pDatabase and returns its id, with the same transaction
  /// ownership as the lookups.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Creates the AEC object starting from pObject rather than from a database.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDcContent_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId retObj = null;
    if (mtr != null)
    {
        mtr.AddObject(new OdDbObjectId(ret, true));
        retObj = new OdDbObjectId(ret, false);
    }
    else
        retObj = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }



  /// <summary>
  /// Takes a raw native pointer rather than a wrapper, so it can name the native class of an object
  /// before any wrapper exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDcContent_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// Passes straight through to drawableType and adds nothing.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return this.drawableType();
  }
}

}
