/*
 * Wraps a native mass-element style so managed code can use it. Each method passes its stored
 * handle to a matching CyneNix entry point, then checks whether the native call left an exception
 * pending and rethrows it before returning. When a memory transaction is active, the static
 * methods that return objects or ids (cast, createObject and the dictionary/object lookups) build
 * two wrappers around the same native pointer. The owning one goes to the transaction and a
 * non-owning one goes to the caller. With no transaction, the caller's wrapper owns the pointer.
 * Dispose deletes the native object only if this wrapper owns it.
 */
namespace Teigha.Arc {


using System;
using System.Runtime.InteropServices;


public class AECDbMassElemStyle : AECDbDictRecord {
  /// <summary>
  /// The native pointer for this class, zeroed once Dispose has run. HandleRef keeps this wrapper
  /// reachable while a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  /// <summary>
  /// The base class receives the upcast pointer, while this class keeps the original pointer for
  /// its own native calls. cMemoryOwn decides whether Dispose may delete the native object.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbMassElemStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbMassElemStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbMassElemStyle obj) {
    // A null argument yields a zero handle, so native calls get a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this wrapper was already disposed, so a second Dispose skips the
      // native delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so no later path through this method
          // can delete the same native object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbMassElemStyle(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so it no longer
        // refers to memory another owner may free.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed every time, whether or not a delete happened here.
      base.Dispose(disposing);
    }
  }

  public static new AECDbMassElemStyle cast(Teigha.Core.OdRxObject pObj) {
	// Suppose a transaction is active and the native cast returns pointer P. The transaction gets
	// a wrapper of P with ownership true, and the caller gets one with ownership false, so
	// disposing the returned object never deletes P. The "as" conversion gives null instead of
	// throwing when the created wrapper is not this type.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));AECDbMassElemStyle result = null;if (mt != null) { mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElemStyle), ret, true) as AECDbMassElemStyle); result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElemStyle), ret, false) as AECDbMassElemStyle; } else { result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElemStyle), ret, true) as AECDbMassElemStyle; }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public new static Teigha.Core.OdRxClass desc() {
    // The class descriptor comes back as a non-owning wrapper, so disposing it never deletes the
    // native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMassElemStyle_desc(), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;
}

  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this asks the native instance for its class through swigCPtr, so it needs a
    // live, undisposed wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbMassElemStyle_isA(swigCPtr), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;
}

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The result is a non-owning wrapper that is never registered with a transaction.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbMassElemStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;
}

  public new static AECDbMassElemStyle createObject() {
	// Ownership follows the same transaction rule as cast. Inside a transaction, the caller's
	// wrapper does not own the new native object.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_createObject();AECDbMassElemStyle result = null;if (mt != null) { mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElemStyle), ret, true) as AECDbMassElemStyle); result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElemStyle), ret, false) as AECDbMassElemStyle; } else { result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbMassElemStyle), ret, true) as AECDbMassElemStyle; }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public override ushort GetAECType() {
    // The native numeric type code is returned unchanged.
    ushort ret = CyneNix.AECDbMassElemStyle_GetAECType(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;
}

  public void referenceModule() {
    // The call takes no argument but this instance's pointer and returns nothing. A pending native
    // exception is rethrown right after it.
    CyneNix.AECDbMassElemStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result arrives as an int and is cast to OdResult without a range check. An
    // unlisted value still becomes an OdResult.
    int ret = CyneNix.AECDbMassElemStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return (Teigha.Core.OdResult)ret;
}

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The filer is passed as a raw handle, so a null filer reaches the native side as a null
    // pointer.
    CyneNix.AECDbMassElemStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
	// bCreateIfNotFound is passed to the native side. The returned id follows the same two-wrapper
	// transaction rule as the other static lookups.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
	// This overload calls a separate native entry point without the flag, so its behaviour when no
	// dictionary exists is set natively.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
	// Same as GetAECDictionary, but the lookup starts from an object rather than a database.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
	// The id wrapper is built with "new" rather than the generic factory, so its type is always
	// OdDbObjectId.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
	// strName is marshalled as a string, and the native call decides which object that name
	// selects.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
	// The name-less overload calls its own native entry point, so the object it looks up is chosen
	// there.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
	// The object-based lookup takes a name and has no name-less overload.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
	// Ownership of the returned id follows the transaction rule. Disposing the caller's copy
	// inside a transaction does not free the native id.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
	// This calls a separate native entry point from the named overload.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
	// The object-based creation takes an object handle in place of a database.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
	// Like the named form, but through the native entry point that takes no name.
	Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECDbMassElemStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));Teigha.TD.OdDbObjectId result = null;if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true)); result = new Teigha.TD.OdDbObjectId(ret, false); } else { result = new Teigha.TD.OdDbObjectId(ret, true); }if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result;
}

  public Teigha.TD.OdDbObjectId GetMaterial() {
    // The material id is wrapped without ownership and never registered with a transaction, unlike
    // the static id lookups.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbMassElemStyle_GetMaterial(swigCPtr), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;
}

  public void SetMaterial(Teigha.TD.OdDbObjectId id) {
    // Only the id's handle is passed. The caller keeps its own OdDbObjectId wrapper.
    CyneNix.AECDbMassElemStyle_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected new static string getRealClassName(IntPtr ptr) {
    // This works on a raw pointer, so no wrapper has to exist before the native class name is
    // read.
    string ret = CyneNix.AECDbMassElemStyle_getRealClassName(ptr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret;
}

  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // This virtual member forwards to drawableType, so subclasses can override the two separately.
    return drawableType();
  }
}

}
