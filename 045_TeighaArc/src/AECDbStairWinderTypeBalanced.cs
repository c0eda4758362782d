/*
 * Wraps a native balanced stair-winder type object behind a managed class, and every member
 * forwards its work to a matching entry point on CyneNix. Wrappers keep a native pointer and an
 * ownership flag; Dispose deletes the native object only when the flag is set. The factory and
 * lookup methods read the current memory transaction before calling native code, so ownership of
 * each returned wrapper depends on whether a transaction is open. After each native call, any
 * error the native side recorded is thrown as a managed exception before the result is returned.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The pointer kept here is the unconverted native address of this type, while the base class is
/// handed the upcast address, so each level of the hierarchy calls native code with the pointer
/// form it expects.
/// </summary>
public class AECDbStairWinderTypeBalanced : AECDbStairWinderType {
  private HandleRef swigCPtr;
  object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; wrappers built with false leave
  /// it alive when they are disposed.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbStairWinderTypeBalanced(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbStairWinderTypeBalanced_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbStairWinderTypeBalanced obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

/// <exclude/> 
  protected override void Dispose(bool disposing) {
    // All of the teardown runs under one lock so that two concurrent Dispose calls cannot both
    // reach the native delete.
    lock(this) {
      // A zero handle means an earlier call already tore this wrapper down; a second Dispose then
      // goes straight to the base class.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete, so even if teardown is re-entered,
          // the native object is deleted at most once.
          swigCMemOwn = false;

          CyneNix.delete_AECDbStairWinderTypeBalanced(swigCPtr);
        }
        // Zeroing the handle keeps later native calls on this wrapper from using a pointer that
        // may now be freed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed last, after this level's pointer is released, whatever path was
      // taken above.
      base.Dispose(disposing);
    }
  }
  /// <summary>
  /// Asks native code to convert an arbitrary object to this type and wraps whatever pointer comes
  /// back. A null pObject is sent as a zero handle.
  /// </summary>
  public static AECDbStairWinderTypeBalanced cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbStairWinderTypeBalanced r = null;
    // With a transaction open, an owning wrapper is handed to the transaction and the caller
    // receives a non-owning wrapper over the same pointer. The native object then lives until the
    // transaction ends, not until the caller disposes its wrapper.
    if (_tr != null) {
      _tr.AddObject((AECDbStairWinderTypeBalanced)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeBalanced), ret0, true));
    r = (AECDbStairWinderTypeBalanced)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeBalanced), ret0, false);
    } else {
      // With no transaction open, the caller's wrapper is the owner, and disposing it deletes the
      // native object.
      r = (AECDbStairWinderTypeBalanced)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeBalanced), ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The pending-error check runs only after wrapping, so an error raised during the cast still
    // throws here, and the wrapper built above is not returned.
    return r;
  }

  /// <summary>
  /// Returns the class descriptor for this type. The wrapper is built with ownership false, so
  /// disposing it never deletes the descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbStairWinderTypeBalanced_desc(), false);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works like desc but asks the live native object for its class, so the result reflects the
  /// object's runtime class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbStairWinderTypeBalanced_isA(swigCPtr), false);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null protocolClass is passed as a zero handle. The result is wrapped without ownership, and
  /// the pending-error check follows the call.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbStairWinderTypeBalanced_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance, and ownership follows the same transaction rule as cast: the
  /// transaction owns it if one is open, otherwise the returned wrapper does.
  /// </summary>
  public new static AECDbStairWinderTypeBalanced createObject() {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_createObject();
    AECDbStairWinderTypeBalanced r = null;
    if (_tr != null) {
      _tr.AddObject((AECDbStairWinderTypeBalanced)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeBalanced), ret0, true));
    r = (AECDbStairWinderTypeBalanced)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeBalanced), ret0, false);
    } else {
      r = (AECDbStairWinderTypeBalanced)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbStairWinderTypeBalanced), ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Returns the numeric type code straight from native code; nothing on the managed side
  /// interprets it.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbStairWinderTypeBalanced_GetAECType(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to native code and returns nothing, but still throws any error the native side
  /// recorded.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbStairWinderTypeBalanced_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Native code returns a plain int, and it is cast to OdResult unchanged, so a value with no
  /// named member still comes through as a number.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbStairWinderTypeBalanced_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes fields through the given filer. Only a recorded native error is reported, because there
  /// is no return value.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbStairWinderTypeBalanced_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed through, so the native side decides whether a missing dictionary
  /// is created. The returned id wrapper follows the transaction ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Calls a separate native overload that takes no create flag, so its behaviour when the
  /// dictionary is missing is whatever that overload does by default.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Same as GetAECDictionary but keyed by an object instead of a database; a null object becomes a
  /// zero handle.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Overload without the create flag, using its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Looks up the standard object for the database and wraps the returned id under the usual
  /// transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// strName is passed to native code as is; a null or unknown name is handled entirely on the
  /// native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Nameless overload with its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Lookup by name starting from an object rather than a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Creation by name. Each overload here has its own native entry point, so a change to one
  /// overload does not carry over to the others.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Nameless creation overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Creation by name starting from an object.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Nameless object-based creation overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction _tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret0 = CyneNix.AECDbStairWinderTypeBalanced_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId r = null;
    if (_tr != null) {
      _tr.AddObject(new Teigha.TD.OdDbObjectId(ret0, true));
    r = new Teigha.TD.OdDbObjectId(ret0, false);
    } else {
      r = new Teigha.TD.OdDbObjectId(ret0, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return r;
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can name the native class before any managed
  /// wrapper for that pointer exists. The new modifier hides the base class version of this method.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbStairWinderTypeBalanced_getRealClassName(ptr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual pass-through to drawableType, which is not overridden here.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
