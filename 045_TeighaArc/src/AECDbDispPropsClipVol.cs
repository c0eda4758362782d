/*
 * Wraps a native clip-volume display-properties object so managed code can create, cast, query and
 * serialize it, and read three of its display components. Each member passes the native pointer
 * held in swigCPtr to a matching CyneNix entry point, then checks CyneNix.SWIGPendingException and
 * rethrows any error left pending by the native call. Members that hand back a new wrapper first
 * look up the current MemoryTransaction. When one is open, an owning wrapper is registered with
 * the transaction and a non-owning wrapper is returned; otherwise the returned wrapper owns the
 * native object. Dispose frees the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispPropsClipVol : AECDbDispProps {
  /// <summary>
  /// Native pointer for this class's view of the object; it is kept separately from the upcast
  /// pointer given to the base class and is reset to IntPtr.Zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsClipVol(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsClipVol_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsClipVol obj) {
    // A null wrapper maps to a HandleRef holding IntPtr.Zero, so callers can pass null through to
    // native calls without a separate check.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so that two concurrent Dispose calls cannot both reach the delete. For
  /// example, a second call finds Handle already zero, skips the release and goes straight to
  /// base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes. Non-owning wrappers, such as those returned while a
        // transaction is open, just drop their handle.
        if(swigCMemOwn) {
          // The flag is cleared before the delete call, so a re-entrant Dispose cannot delete the
          // same native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsClipVol(swigCPtr);
        }
        // Zeroing the handle makes every later Dispose skip the native release, and getCPtr will
        // return a zero handle after this point.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs on every path, including when the handle was already zero, so the base
      // class can release its own upcast handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The native cast result is wrapped as AECDbDispPropsClipVol through
  /// odrxCreateObjectInternalUniversal. The `as` conversion yields null if the created wrapper is
  /// not of this type.
  /// </summary>
  public static new AECDbDispPropsClipVol cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsClipVol ret1 = null;
    // With an open transaction, two wrappers share one pointer. The one built with ownership true
    // goes to the transaction, and the caller gets one built with false. The native object's
    // release is therefore tied to the transaction, not to the returned wrapper.
    if (trans1 != null) {
      trans1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsClipVol), cPtr, true) as AECDbDispPropsClipVol);
      ret1 = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsClipVol), cPtr, false) as AECDbDispPropsClipVol;
    }
    else {
      ret1 = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsClipVol), cPtr, true) as AECDbDispPropsClipVol;
    }
    // This check runs only after the wrappers are built, so on the transaction path an owning
    // wrapper is already registered when the pending exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned OdRxClass does
    // not delete it. Statement and exception check share one line.
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsClipVol_desc(), false) as Teigha.Core.OdRxClass;    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the runtime class of this native instance through swigCPtr, wrapped without ownership,
  /// unlike desc, which needs no instance.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsClipVol_isA(swigCPtr), false) as Teigha.Core.OdRxClass;    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is wrapped with ownership false and bypasses any open transaction, so the returned
  /// object never deletes the native object when disposed.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsClipVol_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it under the same transaction ownership split as cast.
  /// </summary>
  public static new AECDbDispPropsClipVol createObject() {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_createObject();
    AECDbDispPropsClipVol ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsClipVol), cPtr, true) as AECDbDispPropsClipVol);
      ret1 = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsClipVol), cPtr, false) as AECDbDispPropsClipVol;
    }
    else {
      ret1 = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsClipVol), cPtr, true) as AECDbDispPropsClipVol;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  public override ushort GetAECType() {
    // The native ushort is returned unchanged; which values it takes is decided on the native
    // side.
    ushort ret = CyneNix.AECDbDispPropsClipVol_GetAECType(swigCPtr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new modifier hides the base method, so the call made depends on the compile-time type of
  /// the reference.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispPropsClipVol_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without range checking, so an
    // unlisted value still converts.
    int ret = CyneNix.AECDbDispPropsClipVol_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields to the given filer; it is the output counterpart of dxfInFields
    // and reports failure only through the pending-exception check.
    CyneNix.AECDbDispPropsClipVol_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and unrelated to any instance. bCreateIfNotFound is forwarded to the native lookup, and
  /// the returned OdDbObjectId is owned as decided by the current transaction.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Overload without the create flag; it calls a separate native entry point, so its behaviour
  /// when nothing is found is settled there.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Same as GetAECDictionary but keyed on an existing database object rather than on a database.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  public static new Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Returns an OdDbObjectId under the transaction ownership split shared by the static lookups in
  /// this class.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// strName is passed to the native call as given, with no null or empty check here.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Overload without a name; it uses its own native entry point instead of forwarding a default
  /// name.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Object-keyed counterpart of GetAECObject. Unlike the other lookups it has a single,
  /// name-taking form.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Static creation by name in a database; the resulting id's wrapper ownership follows the open
  /// transaction, if any.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Nameless creation overload that maps to a separate native entry point.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Creation keyed on an existing database object and a name, with the same ownership handling as
  /// the other static members.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Nameless object-keyed creation; it differs from the named overload only in the native entry
  /// point it calls.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret1 = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    // Applies settings taken from the given database to this native object; a null pDb becomes a
    // zero handle through getCPtr.
    CyneNix.AECDbDispPropsClipVol_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses odrxCreateObjectInternal, not the Universal variant, so the wrapper type is not fixed
  /// here. The `as` conversion yields null unless the created wrapper is an AECDispCompEnt.
  /// </summary>
  public AECDispCompEnt GetDefiningLineComp() {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetDefiningLineComp(swigCPtr);
    AECDispCompEnt ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret1 = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else {
      ret1 = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Reads a second display component with the same wrapping and ownership handling as
  /// GetDefiningLineComp.
  /// </summary>
  public AECDispCompEnt GetSubdivisionLinesComp() {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetSubdivisionLinesComp(swigCPtr);
    AECDispCompEnt ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret1 = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else {
      ret1 = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Third component accessor; like the other two it builds a fresh wrapper on every call rather
  /// than caching one.
  /// </summary>
  public AECDispCompEnt GetBoundaryComp() {
    Teigha.Core.MemoryTransaction trans1 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsClipVol_GetBoundaryComp(swigCPtr);
    AECDispCompEnt ret1 = null;
    if (trans1 != null) {
      trans1.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret1 = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else {
      ret1 = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret1;
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper, so it can be called before any managed object exists
  /// for that pointer.
  /// </summary>
  protected new static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsClipVol_getRealClassName(ptr);    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever drawableType gives for this instance; being virtual, it lets a subclass
  /// supply a different answer through this entry point.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return this.drawableType();
  }

}

}
