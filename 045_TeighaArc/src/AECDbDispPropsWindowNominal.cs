/*
 * Wraps a native window display-properties object so managed code can create, cast, query, file
 * and dispose it, and reach its display components, open-percent settings and database helper
 * objects. Each method passes the native pointer held in swigCPtr to a CyneNix entry point, wraps
 * any returned pointer, and then throws any exception the native side left pending in
 * CyneNix.SWIGPendingException. Methods that return new wrappers check for a current
 * MemoryTransaction. When one exists, the transaction receives the wrapper built with the true
 * flag and the caller gets a second wrapper built with false over the same pointer. Dispose
 * releases the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each instance holds two views of one native object: the base class keeps the upcast pointer and
/// this class keeps its own pointer in swigCPtr.
/// </summary>
public class AECDbDispPropsWindowNominal : AECDbDispPropsOpeningBase {
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsWindowNominal(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWindowNominal_SWIGUpcast(cPtr), cMemoryOwn) {
    // The pointer is stored as it was passed in, not upcast, because every CyneNix call in this
    // class expects this class's own native type.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsWindowNominal obj) {
    // A null argument gives a HandleRef with IntPtr.Zero, so native calls receive a null pointer
    // instead of the managed call failing on a null reference.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Set to IntPtr.Zero once Dispose has run, and Dispose checks for that value to skip work on
  /// later calls.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  protected override void Dispose(bool disposing) {
    // The handle check, the ownership change and the delete happen inside one lock, so two threads
    // calling Dispose cannot both pass the check and delete the object twice.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so even if the delete call does not
          // return normally, a later Dispose will not try to delete again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsWindowNominal(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the object, so a wrapper that
        // never owned it also stops pointing at native memory.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the base class always gets its own chance
      // to clean up its upcast pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns this type's view of any OdRxObject. A null pObj reaches native code as a null pointer
  /// through OdRxObject.getCPtr. The result is cast with `as`, so it is null when the wrapper built
  /// for the pointer is not of this type.
  /// </summary>
  public static new AECDbDispPropsWindowNominal cast(Teigha.Core.OdRxObject pObj) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsWindowNominal ret = null;
    // Inside a transaction, the wrapper built with true goes to the transaction and the caller's
    // wrapper is built with false, so the transaction, not the caller, decides when the object is
    // released. Without a transaction, the caller's wrapper is built with true.
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowNominal), cPtr, true) as AECDbDispPropsWindowNominal);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowNominal), cPtr, false) as AECDbDispPropsWindowNominal;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowNominal), cPtr, true) as AECDbDispPropsWindowNominal;
    }
    // The check comes after the wrappers are built. In the transaction path, an object already
    // added to the transaction stays there even when an exception is then thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped with false and never added to a transaction, so disposing
    // the returned OdRxClass does not ask this wrapper to release it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWindowNominal_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this asks the native instance itself, so the answer reflects the runtime class
    // behind swigCPtr.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWindowNominal_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal without a requested type and builds the wrapper with false, so
    // the caller receives a non-owning OdRxObject of whatever type the helper chooses.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWindowNominal_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same transaction rule as cast, but the pointer comes from a new native object
  /// instead of an existing one.
  /// </summary>
  public static new AECDbDispPropsWindowNominal createObject() {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_createObject();
    AECDbDispPropsWindowNominal ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowNominal), cPtr, true) as AECDbDispPropsWindowNominal);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowNominal), cPtr, false) as AECDbDispPropsWindowNominal;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowNominal), cPtr, true) as AECDbDispPropsWindowNominal;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The native value is returned unchanged, and any pending native exception replaces it.
    ushort ret = CyneNix.AECDbDispPropsWindowNominal_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no result. Its only managed effect is to surface a pending native exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsWindowNominal_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast straight to OdResult, so any value the native side returns
    // passes through even if OdResult names no member for it.
    int ret = CyneNix.AECDbDispPropsWindowNominal_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields through the filer. A null filer reaches native code as a null
    // pointer.
    CyneNix.AECDbDispPropsWindowNominal_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed straight to native code, and the returned OdDbObjectId follows the
  /// same transaction ownership rule as cast.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point without the flag, so its behaviour when the dictionary is
  /// missing is decided entirely on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as GetAECDictionary, but it starts from an existing OdDbObject instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag-less overload of GetAECDictionaryExt, which calls a separate native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up an object id from the database alone. The id wrapper follows the same transaction
  /// rule as the other lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is handed to native code as given, so a null or unmatched name is handled there. The
  /// result is then wrapped like the other ids.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without a name calls its own native entry point instead of passing a default name
  /// from managed code.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Starts from an existing object instead of a database. This lookup has no overload without a
  /// name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an object in the database under strName and returns its id, using the same ownership
  /// rule as the lookups.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without a name calls a separate native entry point, so managed code supplies no
  /// name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as CreateAECObject, but it starts from an existing object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag-less, name-less form of CreateAECObjectExt, which calls its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (mt != null)
    {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The six component getters below share one shape. Each one asks native code for a pointer,
  /// wraps it with odrxCreateObjectInternal and casts the wrapper with `as`, so a wrapper of
  /// another type comes back as null instead of throwing.
  /// </summary>
  public AECDispCompEnt GetWindowComp() {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetWindowComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      // Inside a transaction, the wrapper built with true goes to the transaction and the caller
      // gets a wrapper built with false, matching cast and createObject.
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping and ownership steps as GetWindowComp, using the native frame-component entry
  /// point.
  /// </summary>
  public AECDispCompEnt GetFrameComp() {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetFrameComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same steps as GetWindowComp, using the native entry point for the window component above.
  /// </summary>
  public AECDispCompEnt GetWindowAboveComp() {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetWindowAboveComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same steps as GetWindowComp, using the native entry point for the frame component above.
  /// </summary>
  public AECDispCompEnt GetFrameAboveComp() {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetFrameAboveComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same steps as GetWindowComp, using the native entry point for the window component below.
  /// </summary>
  public AECDispCompEnt GetWindowBelowComp() {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetWindowBelowComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same steps as GetWindowComp, using the native entry point for the frame component below.
  /// </summary>
  public AECDispCompEnt GetFrameBelowComp() {
    global::Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWindowNominal_GetFrameBelowComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) as AECDispCompEnt;
    }
    else
    {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code writes dPercent through the out parameter and returns the flag as the result. If
  /// an exception is pending, the throw happens after dPercent has already been assigned.
  /// </summary>
  public bool GetOverrideOpenPercent(out double dPercent) {
    bool ret = CyneNix.AECDbDispPropsWindowNominal_GetOverrideOpenPercent(swigCPtr, out dPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets only the percentage. Whether it is marked as overridden is set separately through
  /// SetIsOpenPercentOverriden.
  /// </summary>
  public void SetOpenPercent(double dPercent) {
    CyneNix.AECDbDispPropsWindowNominal_SetOpenPercent(swigCPtr, dPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets only the override flag and leaves the stored percentage alone. GetOverrideOpenPercent
  /// reads the flag and the value back together.
  /// </summary>
  public void SetIsOpenPercentOverriden(bool bOverriden) {
    CyneNix.AECDbDispPropsWindowNominal_SetIsOpenPercentOverriden(swigCPtr, bOverriden);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    // A null database reaches native code as a null pointer through OdDbDatabase.getCPtr.
    CyneNix.AECDbDispPropsWindowNominal_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer instead of using swigCPtr, so it can name the native class of any pointer
  /// given to it. It hides the base class's static method with `new`.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsWindowNominal_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards to the inherited drawableType and adds no logic of its own. Derived classes may
  /// override it.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return drawableType();
  }
}

}
