/*
 * Wraps a native display-properties object for hatched opening plans so it can be used from .NET.
 * Each instance holds the native pointer for this class and passes an upcast pointer to its base
 * wrapper. Factory methods such as cast and createObject, and the static object-id lookups, check
 * for a current memory transaction before choosing who owns the returned wrapper. Every call into
 * the native side is followed by a check for a pending native exception, which is rethrown in .NET
 * before any result is returned. Dispose releases the native object only while this wrapper still
 * owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Most members forward to a same-named native entry point and convert the returned pointer or
/// integer into a .NET type.
/// </summary>
public class AECDbDispPropsOpeningPlanCommonHatched : AECDbDispPropsOpeningPlanCommon {
  /// <summary>
  /// Holds the native pointer typed as this class, separate from the upcast pointer kept by the
  /// base; it is zeroed on dispose so later disposal steps see an empty handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Intended for wrapper construction rather than user code; cMemoryOwn decides whether disposing
  /// this wrapper deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsOpeningPlanCommonHatched(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsOpeningPlanCommonHatched_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsOpeningPlanCommonHatched obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance keeps two threads from both seeing a live, owned handle and deleting
    // the native object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so a second Dispose cannot reach
          // the delete again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsOpeningPlanCommonHatched(swigCPtr);
        }
        // The handle is reset even when this wrapper did not own the native object, so no later
        // call uses the old pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base wrapper is disposed every time, whether or not this class still held a pointer.
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispPropsOpeningPlanCommonHatched cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is read before the native call, so the ownership choice below reflects the
    // transaction that was current on entry.
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsOpeningPlanCommonHatched ret = null;
    if(tr != null) {
      // Inside a transaction, an owning wrapper over the same pointer is handed to the
      // transaction, which then holds responsibility for the native object.
      tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommonHatched), ptr, true) as AECDbDispPropsOpeningPlanCommonHatched);
      // The caller gets a second, non-owning wrapper, so disposing it does not delete the object
      // the transaction still tracks.
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommonHatched), ptr, false) as AECDbDispPropsOpeningPlanCommonHatched;
    }
    else {
      // With no transaction open, the caller's wrapper owns the native object and must be disposed
      // to release it.
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommonHatched), ptr, true) as AECDbDispPropsOpeningPlanCommonHatched;
    }
    // The pending-exception check runs only after the wrappers are built, so a native error
    // reaches the caller here as a .NET exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Class descriptors are wrapped without ownership, so disposing the returned wrapper never
    // deletes the native descriptor.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsOpeningPlanCommonHatched_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Reports the runtime class of the native object behind this wrapper, not of the .NET type,
    // again as a non-owning wrapper.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsOpeningPlanCommonHatched_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Unlike cast and createObject, this wraps the result through the non-typed helper and never
    // takes ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsOpeningPlanCommonHatched_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDbDispPropsOpeningPlanCommonHatched createObject() {
    // Follows the same transaction rule as cast: two wrappers inside a transaction, one owning
    // wrapper outside.
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_createObject();
    AECDbDispPropsOpeningPlanCommonHatched ret = null;
    if(tr != null) {
      tr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommonHatched), ptr, true) as AECDbDispPropsOpeningPlanCommonHatched);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommonHatched), ptr, false) as AECDbDispPropsOpeningPlanCommonHatched;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommonHatched), ptr, true) as AECDbDispPropsOpeningPlanCommonHatched;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The native type code is returned unchanged as a 16-bit unsigned value.
    ushort ret = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // Only forwards to the native side; nothing is stored on the .NET wrapper.
    CyneNix.AECDbDispPropsOpeningPlanCommonHatched_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult after the exception check.
    int ret = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields through the given filer; no status is returned, so native
    // failures show up only as a rethrown exception.
    CyneNix.AECDbDispPropsOpeningPlanCommonHatched_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a newly wrapped object id; inside a transaction the transaction gets the owning copy
  /// and the caller a non-owning one.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Omits the creation flag and calls the second native overload, so whether a missing dictionary
  /// is created is decided there.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a database object rather than a database and passes the creation flag through; ownership
  /// of the returned id follows the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flagless form of the object-based lookup, calling its own native overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resolves the standard object for the given database; the returned id is wrapped by the same
  /// owning or non-owning rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name string is passed straight to the native call for the lookup.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless overload that calls a separate native entry point rather than passing an empty
  /// string.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a named object relative to the given database object; there is one overload only.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates through the database by name and returns the id with the same transaction-based
  /// ownership as the lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless creation form, calling the second native overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation keyed on a database object instead of a database, with a name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Nameless object-based creation, calling its own native overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if(tr != null) {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ptr, true));
      ret = new Teigha.TD.OdDbObjectId(ptr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks the native side for the class name behind a raw pointer; being static, it needs no
  /// wrapper instance.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsOpeningPlanCommonHatched_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  private object locker = new object();

  /// <summary>
  /// Virtual so a subclass can replace it; by default it returns the result of drawableType on this
  /// instance.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }

}

}
