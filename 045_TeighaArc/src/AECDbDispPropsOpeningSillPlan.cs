/*
 * Exposes a native sill display-properties object to .NET, with two sill components (A and B),
 * each with an extension and a depth, plus the class-level lookup and creation helpers for its
 * database objects. Every member passes the held native handle to a CyneNix entry point and then
 * rethrows any exception the native side left pending. Native pointers that come back are wrapped
 * in managed objects. When a MemoryTransaction is current, that transaction gets the owning
 * wrapper and the caller gets a non-owning one. Otherwise the caller's wrapper owns the native
 * object, which Dispose releases at most once.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;



/// <summary>
/// Keeps its own handle alongside the one held by AECDbDispProps, so calls specific to this type
/// use the pointer exactly as it was passed in, not the upcast one.
/// </summary>
public class AECDbDispPropsOpeningSillPlan : AECDbDispProps {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsOpeningSillPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsOpeningSillPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsOpeningSillPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }




  /// <summary>
  /// Cleared to IntPtr.Zero on disposal; any call made after that passes a null native pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Safe to call more than once: the second pass finds a zero handle and skips deletion, but still
  /// forwards to the base class.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the native delete, so a repeated or concurrent
        // Dispose cannot delete the same object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsOpeningSillPlan(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object, so a non-owning
        // wrapper also stops referring to it.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }

      // The base class is disposed on every call, including when this wrapper was already
      // released.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a general runtime object into this type on the native side, then wraps the returned
  /// pointer using the same ownership rule as createObject.
  /// </summary>
  public static AECDbDispPropsOpeningSillPlan cast(OdRxObject pObj) {
    // The current transaction, if any, is read before the native call and decides who owns the
    // result.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsOpeningSillPlan ret = null;
    if (mt != null) {
      // Inside a transaction, two wrappers are built around the same pointer: this owning one is
      // handed to the transaction, so the native object lives until the transaction ends.
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningSillPlan), ptr, true));
      // The caller gets a non-owning wrapper, so disposing it inside the transaction does not
      // delete the object the transaction still holds.
      ret = (AECDbDispPropsOpeningSillPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningSillPlan), ptr, false);
    } else {
      // With no transaction, the caller's wrapper owns the object and its Dispose deletes it.
      ret = (AECDbDispPropsOpeningSillPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningSillPlan), ptr, true);
    }
    // The wrappers are built before this check, so when a native exception is pending it is thrown
    // after any transaction has already registered its owner.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native class descriptor as a non-owning wrapper; disposing it does not free the
  /// descriptor.
  /// </summary>
  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsOpeningSillPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native object for its runtime class, which may be a derived class; the result is
  /// non-owning, like desc.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsOpeningSillPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The wrapper type comes from the returned pointer, not a fixed type, and is non-owning; the
  /// result may wrap a null pointer when the native side has no such protocol extension.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsOpeningSillPlan_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it using the transaction rule: the transaction owns it
  /// when one is current, otherwise the returned wrapper does.
  /// </summary>
  public static AECDbDispPropsOpeningSillPlan createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_createObject();
    AECDbDispPropsOpeningSillPlan ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningSillPlan), ptr, true));
      ret = (AECDbDispPropsOpeningSillPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningSillPlan), ptr, false);
    } else {
      ret = (AECDbDispPropsOpeningSillPlan)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningSillPlan), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsOpeningSillPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no result; only a native exception can come out of it.
  /// </summary>
  public  void referenceModule() {
    CyneNix.AECDbDispPropsOpeningSillPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer result is cast straight to OdResult, so the caller must check it for
  /// failure.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    OdResult ret = (OdResult)CyneNix.AECDbDispPropsOpeningSillPlan_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes this object's fields through the filer; nothing is returned, so errors surface only as
  /// thrown native exceptions.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsOpeningSillPlan_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each returned object id follows the transaction ownership rule, so the id wrapper's lifetime
  /// ends with the transaction when one is current.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload without the create flag, so the default for that flag is
  /// decided natively, not here.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like GetAECDictionary, but starts from a database object instead of a database; the id is
  /// wrapped under the same ownership rule.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without a create flag, which leaves the default to the native overload it calls.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes only the database; the returned id wrapper follows the transaction ownership rule.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name string is passed unchanged to native code; nothing is validated on the managed side.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload rather than passing a default name from here.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up by name from a database object instead of a database; the id is wrapped under the
  /// transaction rule.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call reaches native creation code, so when and how the native side handles an existing
  /// name is not decided here.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The unnamed overload calls its own native entry point, so the name it uses is decided
  /// natively.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation that starts from a database object; the returned id follows the same ownership rule
  /// as the other helpers.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The unnamed form, again with the name left to the native overload.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ptr, true));
      ret = new OdDbObjectId(ptr, false);
    } else {
      ret = new OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies the given database's properties to the native object; a null database reaches native
  /// code as a null pointer through getCPtr.
  /// </summary>
  public override void SetDbProperties(OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsOpeningSillPlan_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper type comes from the returned pointer and is then cast to AECDispCompEnt; a null
  /// pointer yields null, and a pointer of another type throws InvalidCastException.
  /// </summary>
  public AECDispCompEnt GetSillAComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_GetSillAComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      // Inside a transaction, the transaction receives the owning wrapper of the component and the
      // caller receives a non-owning one.
      mt.AddObject(Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      // With no transaction, the caller owns the component wrapper.
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping and cast rules as GetSillAComp, applied to component B.
  /// </summary>
  public AECDispCompEnt GetSillBComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningSillPlan_GetSillBComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
      mt.AddObject(Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The four sill getters return native doubles unchanged, with no conversion on the managed side.
  /// </summary>
  public double GetSillAExtension() {
    double ret = CyneNix.AECDbDispPropsOpeningSillPlan_GetSillAExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The value is passed through without a managed range check, so negative or NaN values reach
  /// native code as given.
  /// </summary>
  public void SetSillAExtension(double dExtension) {
    CyneNix.AECDbDispPropsOpeningSillPlan_SetSillAExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads component B's extension in the same way as component A's.
  /// </summary>
  public double GetSillBExtension() {
    double ret = CyneNix.AECDbDispPropsOpeningSillPlan_GetSillBExtension(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSillBExtension(double dExtension) {
    CyneNix.AECDbDispPropsOpeningSillPlan_SetSillBExtension(swigCPtr, dExtension);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads component A's depth, passed through unchanged.
  /// </summary>
  public double GetSillADepth() {
    double ret = CyneNix.AECDbDispPropsOpeningSillPlan_GetSillADepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSillADepth(double dDepth) {
    CyneNix.AECDbDispPropsOpeningSillPlan_SetSillADepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSillBDepth() {
    double ret = CyneNix.AECDbDispPropsOpeningSillPlan_GetSillBDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// As with the other setters, any validation of the depth is left to native code.
  /// </summary>
  public void SetSillBDepth(double dDepth) {
    CyneNix.AECDbDispPropsOpeningSillPlan_SetSillBDepth(swigCPtr, dDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper, so it can be called before any managed wrapper for
  /// that pointer exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsOpeningSillPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

 

  /// <summary>
  /// Calls the base drawableType non-virtually, so it returns the base implementation even when a
  /// subclass overrides drawableType.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() { return base.drawableType(); }
}

}
