/*
 * Wraps a native object so that managed code can use it, handing most calls to static interop
 * functions on CyneNix and keeping the native pointer in a HandleRef. After each forwarded native
 * call the pending-exception flag is checked, and any stored exception is rethrown in managed
 * code. Methods that return native objects wrap the returned pointer. When a memory-manager
 * transaction is current, an owning wrapper goes to the transaction and a non-owning one is
 * returned; otherwise the returned wrapper owns the pointer. Dispose deletes the native object
 * only if this wrapper owns it, then clears the pointer and calls the base class.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

public class AECDbWallModStyle : AECDbDictRecord {
  /// <summary>
  /// Holds the pointer as this class sees it, while the base class gets the upcast pointer.
  /// HandleRef keeps this wrapper from being collected while a native call that uses the pointer is
  /// still running.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbWallModStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbWallModStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbWallModStyle obj) {
    // A null argument yields a zero handle, so interop functions that take this handle receive a
    // null pointer rather than the call throwing a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The body runs under a lock on this wrapper, so concurrent Dispose calls run one at a time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock (this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is set to false before the native delete, so a second Dispose never
        // deletes the same native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbWallModStyle(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned it, so a repeated Dispose skips
        // the native branch and only calls the base Dispose.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this type and wraps the pointer it returns. With a
  /// transaction, two wrappers share one pointer: the one passed to AddObject is built with
  /// ownership true, and the returned one with false. Disposing the returned wrapper therefore
  /// leaves the native object alone, because Dispose deletes only when swigCMemOwn is set.
  /// </summary>
  public static AECDbWallModStyle cast(OdRxObject pObj) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_cast(OdRxObject.getCPtr(pObj));
    AECDbWallModStyle ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject((AECDbWallModStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallModStyle), tmpValue, true));
      ret = (AECDbWallModStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallModStyle), tmpValue, false);
    }
    else
      ret = (AECDbWallModStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallModStyle), tmpValue, true);
    // The check comes after the wrappers are built, so if the native side raised an error, a
    // wrapper may already have been added to the transaction before the throw.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the result never deletes
    // the native descriptor.
    OdRxClass ret = (OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbWallModStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Unlike desc, this passes the instance pointer, so the descriptor returned comes from the
    // native object itself.
    OdRxClass ret = (OdRxClass)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbWallModStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // The untyped helper is used here, so the managed type of the result is chosen by the helper
    // and not fixed to one class; the result is not owned.
    OdRxObject ret = Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbWallModStyle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base createObject. The newly created native object follows the same two-wrapper
  /// ownership split as cast.
  /// </summary>
  public new static AECDbWallModStyle createObject() {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_createObject();
    AECDbWallModStyle ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject((AECDbWallModStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallModStyle), tmpValue, true));
      ret = (AECDbWallModStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallModStyle), tmpValue, false);
    }
    else
      ret = (AECDbWallModStyle)Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbWallModStyle), tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // Returns the native ushort unchanged.
    var ret = CyneNix.AECDbWallModStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbWallModStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native integer result is cast straight to OdResult, without any range check.
    OdResult ret = (OdResult)CyneNix.AECDbWallModStyle_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Sends this object's fields through the given filer; no result is returned, so errors surface
    // only through the pending-exception check.
    CyneNix.AECDbWallModStyle_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the dictionary for pDatabase, and bCreateIfNotFound is passed to the native side
  /// unchanged. The returned OdDbObjectId follows the transaction ownership split: an owning id
  /// goes to the transaction, and a non-owning one comes back.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without the flag calls a separate native entry point, so what happens when
  /// nothing is found is decided on the native side.
  /// </summary>
  public new static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as GetAECDictionary, but the lookup starts from an object rather than a database.
  /// </summary>
  public new static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flagless form of GetAECDictionaryExt; it uses a separate native entry point in the same way as
  /// the database overload.
  /// </summary>
  public new static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Passes only the database; the returned id is wrapped under the same ownership rule.
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // strName is marshalled as a string to the native lookup.
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Nameless overload, which goes through its own native entry point.
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Object-based lookup by name, with the id ownership handled as in the database forms.
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Asks the native side to create an object named strName in pDatabase and returns its id.
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Nameless create, which uses its own native entry point.
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Object-based create with a name.
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Object-based create without a name.
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject(new OdDbObjectId(tmpValue, true));
      ret = new OdDbObjectId(tmpValue, false);
    }
    else
      ret = new OdDbObjectId(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECGeCompCurve2d GetCompCurve() {
    var currTransaction = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This is an instance method, so it passes this wrapper's pointer. The result is cast to
    // AECGeCompCurve2d, so if the helper returns another type, the C# cast throws
    // InvalidCastException.
    IntPtr tmpValue = CyneNix.AECDbWallModStyle_GetCompCurve(swigCPtr);
    AECGeCompCurve2d ret = null;
    if (currTransaction != null) {
      currTransaction.AddObject((AECGeCompCurve2d)Core.Helpers.odrxCreateObjectInternal(tmpValue, true));
      ret = (AECGeCompCurve2d)Core.Helpers.odrxCreateObjectInternal(tmpValue, false);
    }
    else
      ret = (AECGeCompCurve2d)Core.Helpers.odrxCreateObjectInternal(tmpValue, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static new string getRealClassName(IntPtr ptr) {
    // Takes a raw pointer rather than an instance and hides the base version, so the name comes
    // from the native side for whatever pointer is passed.
    string ret = CyneNix.AECDbWallModStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    // Forwards to the inherited drawableType with no interop call of its own, so no
    // pending-exception check happens here.
    return drawableType();
  }

}

}
