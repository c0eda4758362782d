/*
 * Wraps a native display-theme style record and exposes static lookups that find or create such
 * records through a database or a database object. Instance methods read the style's component
 * list and cell format. Every native call goes through a CyneNix entry point and is followed by a
 * check of CyneNix.SWIGPendingException, which rethrows any queued native error. Every method that
 * returns an object applies the same MemoryTransaction split: when a transaction is active, it
 * registers one wrapper with the transaction and returns a second wrapper over the same pointer.
 * Dispose deletes the native record only while this wrapper holds ownership.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Stores its own handle in swigCPtr separately from the base record's handle. The inherited
/// swigCMemOwn flag decides whether Dispose deletes the native style.
/// </summary>
public class AECDbDisplayThemeStyle : AECDbDictRecord {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base is built from the pointer returned by AECDbDisplayThemeStyle_SWIGUpcast, while
  /// swigCPtr keeps the unconverted cPtr for this class's own entry points.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDisplayThemeStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDisplayThemeStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDisplayThemeStyle obj) {
    // Returns a zero handle for null so native calls receive a null pointer instead of failing
    // here with NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Reset before the delete so a second Dispose cannot free the same native object again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDisplayThemeStyle(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip straight to base.Dispose. Instance
        // methods called after this point pass a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbDisplayThemeStyle cast(global::Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_cast(global::Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDisplayThemeStyle ret = null;
    // When a transaction is active, the wrapper built with true is handed to the transaction and
    // the wrapper built with false is returned. Without a transaction, the caller receives the
    // wrapper built with true.
    if (mt != null) {
      mt.AddObject((AECDbDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayThemeStyle), p, true));
      ret = ((AECDbDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayThemeStyle), p, false));
    } else {
      ret = ((AECDbDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayThemeStyle), p, true));
    }
    // The pending-exception check comes after the wrappers are built, so a failed native cast is
    // thrown instead of being returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new global::Teigha.Core.OdRxClass desc() {
    // Uses a static entry point with no instance handle; the class descriptor is wrapped with
    // false and is not added to any transaction.
    global::Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDisplayThemeStyle_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxClass isA() {
    global::Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDisplayThemeStyle_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override global::Teigha.Core.OdRxObject queryX(global::Teigha.Core.OdRxClass protocolClass) {
    // The result is wrapped without a target type and is never registered with a transaction,
    // unlike cast and createObject.
    global::Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDisplayThemeStyle_queryX(swigCPtr, global::Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbDisplayThemeStyle createObject() {
    // Same transaction handling as cast, except that the pointer comes from a newly created native
    // style.
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_createObject();
    AECDbDisplayThemeStyle ret = null;
    if (mt != null) {
      mt.AddObject((AECDbDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayThemeStyle), p, true));
      ret = ((AECDbDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayThemeStyle), p, false));
    } else {
      ret = ((AECDbDisplayThemeStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDisplayThemeStyle), p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDisplayThemeStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDisplayThemeStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override global::Teigha.Core.OdResult dxfInFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    // Forwards the filer's handle, so a null filer reaches the native side as a null pointer.
    int ret = CyneNix.AECDbDisplayThemeStyle_dxfInFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int result is cast to OdResult directly, with no check that it matches a defined
    // value.
    return (global::Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(global::Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDisplayThemeStyle_dxfOutFields(swigCPtr, global::Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup keyed by database. bCreateIfNotFound is passed through unchanged, and whatever
  /// it triggers happens inside the native call. The returned id is built with the OdDbObjectId
  /// constructor rather than the typed factory.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECDictionary(global::Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetAECDictionary__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    global::Teigha.TD.OdDbObjectId ret = null;
    // Registers an id wrapper made with true in the active transaction and returns a separate id
    // wrapper made with false over the same pointer. Without a transaction, the id made with true
    // is returned.
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload omits the flag and calls a separate native entry point, __SWIG_1, rather than
  /// forwarding a fixed value to the two-argument version.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECDictionary(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetAECDictionary__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ext variants start from an OdDbObject instead of a database and use the object's handle from
  /// OdDbObject.getCPtr.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECDictionaryExt(global::Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetAECDictionaryExt__SWIG_0(global::Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the two-argument Ext overload but calls its own __SWIG_1 entry point, with no flag
  /// passed.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECDictionaryExt(global::Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetAECDictionaryExt__SWIG_1(global::Teigha.TD.OdDbObject.getCPtr(pObject));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes only a database and returns the id through the same transaction split as the dictionary
  /// lookups.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetStandardAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetStandardAECObject(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks an entry up by strName in the given database; the string is passed to the native call as
  /// given, with no check here.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECObject(global::Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetAECObject__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The nameless overload calls a distinct native entry point, __SWIG_1, instead of passing a
  /// fixed name to the other overload.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetAECObject__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Combines the object-based start of the Ext variants with a name lookup. It has a single
  /// signature, so no __SWIG suffix is used.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId GetAECObjectExt(global::Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetAECObjectExt(global::Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation counterpart of GetAECObject, which also takes a database and a name and returns an id
  /// through the transaction split.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId CreateAECObject(global::Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_CreateAECObject__SWIG_0(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The variant without a name calls its own __SWIG_1 entry point.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId CreateAECObject(global::Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_CreateAECObject__SWIG_1(global::Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts creation from an OdDbObject and a name rather than from a database.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId CreateAECObjectExt(global::Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_CreateAECObjectExt__SWIG_0(global::Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based creation without a name, through the separate __SWIG_1 entry point.
  /// </summary>
  public static global::Teigha.TD.OdDbObjectId CreateAECObjectExt(global::Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_CreateAECObjectExt__SWIG_1(global::Teigha.TD.OdDbObject.getCPtr(pObject));
    global::Teigha.TD.OdDbObjectId ret = null;
    if (mt != null) {
      mt.AddObject(new global::Teigha.TD.OdDbObjectId(p, true));
      ret = (new global::Teigha.TD.OdDbObjectId(p, false));
    } else {
      ret = (new global::Teigha.TD.OdDbObjectId(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native component count as an unsigned value, so a caller looping from zero cannot
  /// receive a negative count.
  /// </summary>
  public uint GetComponentCount() {
    uint ret = CyneNix.AECDbDisplayThemeStyle_GetComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex goes to the native side without any range check here. The unsigned type rules out
  /// negative indices before the call.
  /// </summary>
  public AECDisplayThemeComponentBase GetComponentByIndex(uint iIndex) {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetComponentByIndex(swigCPtr, iIndex);
    AECDisplayThemeComponentBase ret = null;
    if (mt != null) {
      // The untyped wrapper is cast to AECDisplayThemeComponentBase. A result of another managed
      // type raises InvalidCastException, while a null result casts without error.
      mt.AddObject((AECDisplayThemeComponentBase)global::Teigha.Core.Helpers.odrxCreateObjectInternal(p, true));
      ret = ((AECDisplayThemeComponentBase)global::Teigha.Core.Helpers.odrxCreateObjectInternal(p, false));
    } else {
      ret = ((AECDisplayThemeComponentBase)global::Teigha.Core.Helpers.odrxCreateObjectInternal(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the whole component list as an AECImpArray, using the same transaction split as the
  /// single-component accessor.
  /// </summary>
  public AECImpArray GetComponents() {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetComponents(swigCPtr);
    AECImpArray ret = null;
    if (mt != null) {
      mt.AddObject((AECImpArray)global::Teigha.Core.Helpers.odrxCreateObjectInternal(p, true));
      ret = ((AECImpArray)global::Teigha.Core.Helpers.odrxCreateObjectInternal(p, false));
    } else {
      ret = ((AECImpArray)global::Teigha.Core.Helpers.odrxCreateObjectInternal(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The cell format is wrapped untyped and then cast, so the same InvalidCastException rule as
  /// GetComponentByIndex applies.
  /// </summary>
  public AECDisplayThemeCellFormat GetCellFormat() {
    global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr p = CyneNix.AECDbDisplayThemeStyle_GetCellFormat(swigCPtr);
    AECDisplayThemeCellFormat ret = null;
    if (mt != null) {
      mt.AddObject((AECDisplayThemeCellFormat)global::Teigha.Core.Helpers.odrxCreateObjectInternal(p, true));
      ret = ((AECDisplayThemeCellFormat)global::Teigha.Core.Helpers.odrxCreateObjectInternal(p, false));
    } else {
      ret = ((AECDisplayThemeCellFormat)global::Teigha.Core.Helpers.odrxCreateObjectInternal(p, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and declared new, so it hides the base version and reads the class name from a raw
  /// pointer without needing a wrapper.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDisplayThemeStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual forwarder to the inherited drawableType, which a subclass can override to change what
  /// this entry reports.
  /// </summary>
  public virtual global::Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }
}

}
