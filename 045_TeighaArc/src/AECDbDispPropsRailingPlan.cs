/*
 * Wraps a native railing plan display-properties object so managed code can create it, cast to it,
 * read and write its settings, and fetch its display components. Every member forwards to a static
 * entry point on CyneNix, passing the stored handle. After each call it checks
 * CyneNix.SWIGPendingException and rethrows any pending native error as a managed exception.
 * Methods that return new native objects check whether a Teigha memory transaction is current; if
 * one is, the transaction is given an owning wrapper, and otherwise the caller's wrapper owns the
 * pointer. Dispose ends the wrapper's life by releasing the native object only when this wrapper
 * owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle over one native railing plan display-properties object; base-class state such as
/// the ownership flag swigCMemOwn is shared with AECDbDispProps, which is built over the upcast
/// pointer.
/// </summary>
public class AECDbDispPropsRailingPlan : AECDbDispProps {
  /// <summary>
  /// Raw pointer to the native object as this exact type, paired with this wrapper so the wrapper
  /// stays reachable while the pointer is in use; Dispose resets it to IntPtr.Zero, which marks the
  /// wrapper as released.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new Object();

  /// <summary>
  /// Hidden from editor completion because callers normally get instances from createObject or
  /// cast. The base receives the pointer converted by AECDbDispPropsRailingPlan_SWIGUpcast while
  /// this class keeps the original, so each level of the hierarchy holds a pointer typed for its
  /// own native calls. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsRailingPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsRailingPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the stored handle for passing to native calls; a null wrapper maps to a handle over
  /// IntPtr.Zero instead of throwing, so callers can pass null through to native code.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsRailingPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Releases the native object at most once; it is safe to reach here from both an explicit
  /// Dispose and finalization because the handle check makes a second pass a no-op for this level.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // Locks on the instance so two threads disposing at once cannot both see a live handle and
    // delete it twice.
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; a non-owning wrapper, such as the one returned while a
        // memory transaction is active, just drops its pointer.
        if (swigCMemOwn) {
          // The flag is cleared before the delete call, so even if deletion throws the object is
          // never deleted again through this wrapper.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsRailingPlan(swigCPtr);
        }
        // Zeroing the handle makes every later Dispose skip the block above, and getCPtr then
        // hands out a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs last, still under the lock, so the base can clean up its own upcast
      // pointer after this level is finished.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type through the native cast and wraps the result. A null pObj
  /// is passed as a zero pointer, and what comes back for an object of another class is decided
  /// natively.
  /// </summary>
  public static new AECDbDispPropsRailingPlan cast(Teigha.Core.OdRxObject pObj) {
    // The current transaction is read before the native call, so the ownership decision below uses
    // the transaction that was active when cast was entered.
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsRailingPlan __result = null;
    // With a transaction, one wrapper created with ownership true is registered with it, and a
    // second wrapper created with ownership false over the same pointer is returned. The
    // transaction's wrapper then governs release, and disposing the returned one does not delete
    // the object.
    if (tr != null) {
      tr.AddObject(__result = (AECDbDispPropsRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan), __ret, true));
      __result = (AECDbDispPropsRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan), __ret, false);
    } else {      
      // Without a transaction, the caller's wrapper owns the pointer and deletes it on Dispose.
      __result = (AECDbDispPropsRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan), __ret, true);
    }
    // The pending-error check runs after wrapping, so when a transaction is active the owning
    // wrapper is already registered with it when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the native class descriptor for this type; it is wrapped with ownership false, so
  /// disposing the result never deletes the descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRailingPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Reports the runtime class of the native object behind this handle, which may be a more derived
  /// class than this wrapper; the descriptor is not owned by the returned wrapper.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass __ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRailingPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Looks up the protocol extension object registered for protocolClass on this object. The result
  /// is wrapped with the generic factory rather than a fixed type and is never owned by the
  /// wrapper.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject __ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsRailingPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it using the same ownership rule as cast: the memory
  /// transaction owns it when one is current, otherwise the returned wrapper does.
  /// </summary>
  public static AECDbDispPropsRailingPlan createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_createObject();
    AECDbDispPropsRailingPlan __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDbDispPropsRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan), __ret, true));
      __result = (AECDbDispPropsRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan), __ret, false);
    } else {      
      __result = (AECDbDispPropsRailingPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlan), __ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the numeric AEC type code reported natively for this object.
  /// </summary>
  public override ushort GetAECType() {
    ushort __ret = CyneNix.AECDbDispPropsRailingPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Calls the native referenceModule for this object; nothing is returned, and only a pending
  /// native error is surfaced.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsRailingPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from a DXF filer; the native int result is converted directly to
  /// OdResult, so status codes pass through unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int __ret = CyneNix.AECDbDispPropsRailingPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)__ret;
  }

  /// <summary>
  /// Writes this object's fields to a DXF filer; failures surface only as a pending native
  /// exception, since there is no return value.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsRailingPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup of the AEC dictionary in pDatabase, hiding the base-class member of the same
  /// name. bCreateIfNotFound is passed through unchanged. The returned OdDbObjectId follows the
  /// transaction ownership rule: owned by the transaction when one is current, otherwise by the
  /// caller.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Overload without the create flag; it calls a separate native entry point, so its behaviour
  /// when the dictionary is missing is decided natively, not by a managed default.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Like GetAECDictionary but keyed on a database object instead of a database; bCreateIfNotFound
  /// is passed through and the id wrapper follows the same transaction rule.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Overload without the create flag, calling its own native entry point; ownership of the
  /// returned id follows the transaction rule.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the id of the standard AEC object for pDatabase, wrapped so a current transaction owns
  /// it and the caller gets a non-owning copy.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Looks up an AEC object by strName in pDatabase; the string is marshalled as given, and the
  /// result id follows the transaction ownership rule.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Overload without a name, using a separate native entry point rather than a managed default
  /// name.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Looks up an AEC object by strName starting from a database object instead of a database; the
  /// id is wrapped under the usual transaction rule.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Creates an AEC object named strName in pDatabase and returns its id. Whether an existing name
  /// is reused or replaced is decided natively.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Overload without a name, calling its own native creation entry point; the returned id follows
  /// the transaction rule.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Creates an AEC object named strName relative to a database object and returns its id under the
  /// transaction ownership rule.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Nameless overload of CreateAECObjectExt with its own native entry point.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId __result = null;
    if (tr != null) {
      tr.AddObject(__result = new Teigha.TD.OdDbObjectId(__ret, true));
      __result = new Teigha.TD.OdDbObjectId(__ret, false);
    } else {      
      __result = new Teigha.TD.OdDbObjectId(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the display component for fixed posts in the up group. Like every component getter
  /// below, it wraps the native pointer with the generic factory and casts to AECDispCompEnt, so a
  /// pointer of another type throws InvalidCastException. Ownership follows the transaction rule.
  /// </summary>
  public AECDispCompEnt GetFixedPostUpComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetFixedPostUpComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the up-group component for the first fixed post, kept apart from the general
  /// fixed-post component so the first post can be styled separately.
  /// </summary>
  public AECDispCompEnt GetFirstFixedPostUpComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetFirstFixedPostUpComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the up-group component for the last fixed post; same wrapping and ownership as the
  /// other component getters.
  /// </summary>
  public AECDispCompEnt GetLastFixedPostUpComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetLastFixedPostUpComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the up-group component for dynamic posts.
  /// </summary>
  public AECDispCompEnt GetDynamicPostUpComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetDynamicPostUpComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the up-group guardrail component.
  /// </summary>
  public AECDispCompEnt GetGuardrailUpComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetGuardrailUpComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the up-group handrail component.
  /// </summary>
  public AECDispCompEnt GetHandrailUpComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetHandrailUpComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the up-group bottomrail component.
  /// </summary>
  public AECDispCompEnt GetBottomrailUpComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetBottomrailUpComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the down-group fixed post component, the counterpart of GetFixedPostUpComp.
  /// </summary>
  public AECDispCompEnt GetFixedPostDownComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetFixedPostDownComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the down-group component for the first fixed post.
  /// </summary>
  public AECDispCompEnt GetFirstFixedPostDownComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetFirstFixedPostDownComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the down-group component for the last fixed post.
  /// </summary>
  public AECDispCompEnt GetLastFixedPostDownComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetLastFixedPostDownComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the down-group dynamic post component.
  /// </summary>
  public AECDispCompEnt GetDynamicPostDownComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetDynamicPostDownComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the down-group guardrail component.
  /// </summary>
  public AECDispCompEnt GetGuardrailDownComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetGuardrailDownComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the down-group handrail component.
  /// </summary>
  public AECDispCompEnt GetHandrailDownComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetHandrailDownComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the down-group bottomrail component.
  /// </summary>
  public AECDispCompEnt GetBottomrailDownComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetBottomrailDownComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the fixed post component for the above-cut-plane group, the third set alongside the up
  /// and down groups.
  /// </summary>
  public AECDispCompEnt GetFixedPostAboveCutPlaneComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetFixedPostAboveCutPlaneComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the above-cut-plane component for the first fixed post.
  /// </summary>
  public AECDispCompEnt GetFirstFixedPostAboveCutPlaneComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetFirstFixedPostAboveCutPlaneComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the above-cut-plane component for the last fixed post.
  /// </summary>
  public AECDispCompEnt GetLastFixedPostAboveCutPlaneComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetLastFixedPostAboveCutPlaneComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the above-cut-plane dynamic post component.
  /// </summary>
  public AECDispCompEnt GetDynamicPostAboveCutPlaneComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetDynamicPostAboveCutPlaneComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the above-cut-plane guardrail component.
  /// </summary>
  public AECDispCompEnt GetGuardrailAboveCutPlaneComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetGuardrailAboveCutPlaneComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the above-cut-plane handrail component.
  /// </summary>
  public AECDispCompEnt GetHandrailAboveCutPlaneComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetHandrailAboveCutPlaneComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the above-cut-plane bottomrail component, the last of the component getters, which
  /// share a single wrapping pattern.
  /// </summary>
  public AECDispCompEnt GetBottomrailAboveCutPlaneComp() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetBottomrailAboveCutPlaneComp(swigCPtr);
    AECDispCompEnt __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Reads the native flag controlling custom profiles; it pairs with SetIsDisableCustomProfiles.
  /// </summary>
  public bool IsDisableCustomProfiles() {
    bool __ret = CyneNix.AECDbDispPropsRailingPlan_IsDisableCustomProfiles(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Stores the custom-profile disable flag natively; the value is passed through unchanged.
  /// </summary>
  public void SetIsDisableCustomProfiles(bool bDisable) {
    CyneNix.AECDbDispPropsRailingPlan_SetIsDisableCustomProfiles(swigCPtr, bDisable);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns how many custom railing profiles the native object holds, as an unsigned count.
  /// </summary>
  public uint GetProfileCount() {
    uint __ret = CyneNix.AECDbDispPropsRailingPlan_GetProfileCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Fetches one custom profile by unsigned index; the count is available from GetProfileCount, and
  /// an out-of-range index is handled natively. The result is cast to AECCustomRailingProfile and
  /// its ownership follows the transaction rule.
  /// </summary>
  public AECCustomRailingProfile GetProfileByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetProfileByIndex(swigCPtr, iIndex);
    AECCustomRailingProfile __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECCustomRailingProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECCustomRailingProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECCustomRailingProfile)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Returns the whole profile collection as one AECImpArray wrapper, under the same transaction
  /// ownership rule as the single-profile getter.
  /// </summary>
  public AECImpArray GetProfiles() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr __ret = CyneNix.AECDbDispPropsRailingPlan_GetProfiles(swigCPtr);
    AECImpArray __result = null;
    if (tr != null) {
      tr.AddObject(__result = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true));
      __result = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, false);
    } else {      
      __result = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(__ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __result;
  }

  /// <summary>
  /// Reads the elevation value stored natively; it pairs with SetElevation.
  /// </summary>
  public double GetElevation() {
    double __ret = CyneNix.AECDbDispPropsRailingPlan_GetElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Writes the elevation; the value goes to native code without managed range checks.
  /// </summary>
  public void SetElevation(double dElevation) {
    CyneNix.AECDbDispPropsRailingPlan_SetElevation(swigCPtr, dElevation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the distance value; it pairs with SetDistance.
  /// </summary>
  public double GetDistance() {
    double __ret = CyneNix.AECDbDispPropsRailingPlan_GetDistance(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Writes the distance, passed unchanged with no managed validation.
  /// </summary>
  public void SetDistance(double dDistance) {
    CyneNix.AECDbDispPropsRailingPlan_SetDistance(swigCPtr, dDistance);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the angle value, in whatever units native code stores it.
  /// </summary>
  public double GetAngle() {
    double __ret = CyneNix.AECDbDispPropsRailingPlan_GetAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Writes the angle, passed unchanged; no managed conversion or range check is done.
  /// </summary>
  public void SetAngle(double dAngle) {
    CyneNix.AECDbDispPropsRailingPlan_SetAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks natively whether the fixed post at iOverall and iIndex is skipped in plan display; both
  /// indices pass through as given.
  /// </summary>
  public bool IsSkippedFixedPost(uint iOverall, uint iIndex) {
    bool __ret = CyneNix.AECDbDispPropsRailingPlan_IsSkippedFixedPost(swigCPtr, iOverall, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Same skip query for dynamic posts, taking the same iOverall and iIndex pair.
  /// </summary>
  public bool IsSkippedDynamicPost(uint iOverall, uint iIndex) {
    bool __ret = CyneNix.AECDbDispPropsRailingPlan_IsSkippedDynamicPost(swigCPtr, iOverall, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Same skip query for balusters.
  /// </summary>
  public bool IsSkippedBaluster(uint iOverall, uint iIndex) {
    bool __ret = CyneNix.AECDbDispPropsRailingPlan_IsSkippedBaluster(swigCPtr, iOverall, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Reports whether the guardrail is skipped; unlike the post and baluster queries, it takes no
  /// index.
  /// </summary>
  public bool IsSkippedGuardrail() {
    bool __ret = CyneNix.AECDbDispPropsRailingPlan_IsSkippedGuardrail(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Reports whether the handrail is skipped; like the guardrail query, it takes no index.
  /// </summary>
  public bool IsSkippedHandrail() {
    bool __ret = CyneNix.AECDbDispPropsRailingPlan_IsSkippedHandrail(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Reports whether the bottomrail at iOverall and iIndex is skipped; unlike the guardrail and
  /// handrail queries, it is indexed.
  /// </summary>
  public bool IsSkippedBottomrail(uint iOverall, uint iIndex) {
    bool __ret = CyneNix.AECDbDispPropsRailingPlan_IsSkippedBottomrail(swigCPtr, iOverall, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Applies database-dependent properties from pDb to this object by native call; a null pDb
  /// reaches native code as a zero pointer.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsRailingPlan_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native class name for a raw pointer without wrapping it first, so code that builds
  /// wrappers can use it to choose the managed type.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string __ret = CyneNix.AECDbDispPropsRailingPlan_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return __ret;
  }

  /// <summary>
  /// Exposes the inherited drawableType result through a separately named virtual member that hides
  /// the base one; the value comes straight from drawableType.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
	return drawableType();
  }

}

}
