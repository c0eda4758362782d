/*
 * Exposes a native schedule-table display-properties object to managed code. Each member forwards
 * to a CyneNix entry point, passing swigCPtr as the native object, and turns any error the native
 * side left pending into a thrown managed exception before returning. Members that return new
 * native objects or ids first ask the MemoryManager for a current MemoryTransaction. If one
 * exists, the transaction gets an owning wrapper and the caller gets a non-owning wrapper over the
 * same pointer; otherwise the caller's wrapper owns it. Dispose frees the native object only while
 * this wrapper still owns it, so owning and non-owning wrappers can share one pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Display properties for a schedule table. Beyond the inherited members, it adds one getter for
/// each drawing component (outer frame, row and column lines, text styles, markers), and each
/// getter returns a wrapper over that native component.
/// </summary>
public class AECDbDispPropsScheduleTable : AECDbDispProps {
  /// <summary>
  /// Pointer to the native object as this class's own type. HandleRef keeps this wrapper reachable
  /// while a native call that received it is running. Dispose resets it to zero, after which calls
  /// pass a null handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispPropsScheduleTable(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsScheduleTable_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsScheduleTable obj) {
    // A null wrapper maps to a zero handle, so the native function receives a null pointer instead
    // of this line throwing on obj.swigCPtr.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this wrapper, so concurrent Dispose calls take turns. The zero-handle
  /// check makes every call after the first skip the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the native delete, so a re-entrant Dispose on the same
          // thread (the lock allows it) sees false and cannot delete the object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsScheduleTable(swigCPtr);
        }
        // The handle is reset whether or not this wrapper owned the object. Later calls through a
        // non-owning wrapper then pass null instead of a pointer that its owner may already have
        // freed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base class is disposed every time, even when the handle was already zero, so its own
      // cleanup still runs.
      base.Dispose(disposing);
    }
  }
    /// <summary>
    /// Asks the native side to cast pObj to this type and wraps the returned pointer as
    /// AECDbDispPropsScheduleTable. Inside a transaction, two wrappers are built on ret: the owning
    /// one goes to tr, so the object's release follows tr, and the returned non-owning one can be
    /// disposed without freeing anything. Outside a transaction, the returned wrapper owns the
    /// object.
    /// </summary>
    public static AECDbDispPropsScheduleTable cast(OdRxObject pObj) {
      MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_cast(OdRxObject.getCPtr(pObj));
      AECDbDispPropsScheduleTable retObj = null;
      if(tr != null) {
        tr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsScheduleTable), ret, true) as AECDbDispPropsScheduleTable);
        retObj = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsScheduleTable), ret, false) as AECDbDispPropsScheduleTable;
      } else {
        retObj = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsScheduleTable), ret, true) as AECDbDispPropsScheduleTable;
      }
      // Native failures are recorded rather than thrown across the boundary. This check rethrows
      // them here, before the return, so a caller never receives a result from a failed call.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
    }

    public static OdRxClass desc() {
      // Wrapped with ownership false, so disposing the returned descriptor wrapper never frees the
      // native class descriptor.
      OdRxClass retObj = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsScheduleTable_desc(), false) as OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
    }

  public override OdRxClass isA() {
      // Same non-owning wrapping as desc(), but the class is asked of the native object behind
      // swigCPtr rather than of the type.
      OdRxClass retObj = Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsScheduleTable_isA(swigCPtr), false) as OdRxClass;
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
      // The result is wrapped without ownership and typed only as OdRxObject, so callers cast it
      // to the protocol they asked for with protocolClass.
      OdRxObject retObj = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsScheduleTable_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)),
                                                                              false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
  }

    /// <summary>
    /// Creates a new native instance and follows the same transaction rule as cast. Outside a
    /// transaction, the caller's wrapper is the only owner, and disposing it frees the new object.
    /// </summary>
    public static AECDbDispPropsScheduleTable createObject() {
      MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_createObject();
      AECDbDispPropsScheduleTable retObj = null;
      if(tr != null) {
        tr.AddObject(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsScheduleTable), ret, true) as AECDbDispPropsScheduleTable);
        retObj = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsScheduleTable), ret, false) as AECDbDispPropsScheduleTable;
      } else {
        retObj = Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsScheduleTable), ret, true) as AECDbDispPropsScheduleTable;
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retObj;
    }

  public override ushort GetAECType() {
    // The type code comes straight from the native object as a 16-bit unsigned value; no range
    // check is made here.
    ushort ret = CyneNix.AECDbDispPropsScheduleTable_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // Forwards with no result, so a pending native error surfacing as an exception is the only
    // feedback.
    CyneNix.AECDbDispPropsScheduleTable_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status arrives as a plain int and is cast to OdResult. As with any C# enum cast,
    // a code with no named member passes through as a raw number.
    int ret = CyneNix.AECDbDispPropsScheduleTable_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Writes this object's fields through pFiler. A null filer reaches native code as a zero
    // handle via getCPtr.
    CyneNix.AECDbDispPropsScheduleTable_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup keyed by the database, not by this instance. The id wrapper is built directly
  /// with new rather than through Helpers, but it follows the same split: the owning copy goes to
  /// tr, the non-owning copy goes to the caller.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Same as the overload above, but it calls a separate native entry point that takes no create
  /// flag, so that choice is left to the native side.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Like GetAECDictionary, but it starts from an existing object instead of a database. It
  /// forwards bCreateIfNotFound unchanged and applies the same transaction-based ownership to the
  /// returned id.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Flagless counterpart of the method above; it uses its own native entry point instead of
  /// passing a default from managed code.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// A single native call keyed only by the database, with no name argument. The returned id
  /// wrapper follows the usual rule: the owning copy goes to tr when a transaction is current.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// strName is marshalled to the native string type by the interop layer. The id wrapper is owned
  /// by the transaction if there is one, otherwise by the caller.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Overload with no name. It reaches a different native entry point, so which object it resolves
  /// to is decided there, not by a managed default.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Object-based variant of the named lookup. pObject replaces the database argument and goes
  /// through OdDbObject.getCPtr, so a null object becomes a zero handle.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Creates rather than looks up, using the given name. Inside a transaction, the owning id
  /// wrapper is parked in tr, so disposing the returned id does not release the native id.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Unnamed creation through its own native entry point. Ownership of the returned id follows the
  /// transaction rule above.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Creation starting from an existing object instead of a database. pObject and strName are
  /// forwarded unchanged.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Unnamed, object-based creation. Like the other flagless or nameless overloads, it maps to a
  /// separate native function rather than filling in an argument here.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId retObj = null;
    if(tr != null) {
      tr.AddObject(new OdDbObjectId(ret, true));
      retObj = new OdDbObjectId(ret, false);
    } else {
      retObj = new OdDbObjectId(ret, true); 
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// The component getters share one pattern. They wrap ret with odrxCreateObjectInternal, which
  /// takes no type argument, and then apply `as AECDispCompEnt`. The `as` yields null whenever the
  /// wrapper built for ret is not an AECDispCompEnt. Ownership follows the transaction rule: the
  /// owning wrapper goes to tr, the non-owning one to the caller.
  /// </summary>
  public AECDispCompEnt GetOuterFrameComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetOuterFrameComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Same wrapping and ownership pattern as GetOuterFrameComp, for the title-row line component.
  /// </summary>
  public AECDispCompEnt GetTitleRowLineComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetTitleRowLineComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Returns the header-row lines component. Outside a transaction, the caller owns the wrapper and
  /// must dispose it.
  /// </summary>
  public AECDispCompEnt GetHeaderRowLinesComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetHeaderRowLinesComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Header bottom-row line component, wrapped and owned like the other getters.
  /// </summary>
  public AECDispCompEnt GetHeaderBottomRowLineComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetHeaderBottomRowLineComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Component for the data area's major row lines, the counterpart of GetDataMinorRowLinesComp
  /// below.
  /// </summary>
  public AECDispCompEnt GetDataMajorRowLinesComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetDataMajorRowLinesComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Minor row lines of the data area. Each call asks the native object again rather than reading a
  /// managed cache.
  /// </summary>
  public AECDispCompEnt GetDataMinorRowLinesComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetDataMinorRowLinesComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Total-row line component. A pending native error is rethrown only after both wrappers have
  /// been built.
  /// </summary>
  public AECDispCompEnt GetTotalRowLineComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetTotalRowLineComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Header column lines. The column getters from here to GetTotalColumnLinesComp mirror the row
  /// getters above.
  /// </summary>
  public AECDispCompEnt GetHeaderColumnLinesComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetHeaderColumnLinesComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Data column lines component, with the same null result from `as` if the native component is
  /// not an AECDispCompEnt.
  /// </summary>
  public AECDispCompEnt GetDataColumnLinesComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetDataColumnLinesComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Matrix column lines component; same transaction-based ownership of the returned wrapper.
  /// </summary>
  public AECDispCompEnt GetMatrixColumnLinesComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetMatrixColumnLinesComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Total column lines component, the last of the line getters.
  /// </summary>
  public AECDispCompEnt GetTotalColumnLinesComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetTotalColumnLinesComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Title text component. The text getters from here to GetSubtotal1DataTextComp return the same
  /// wrapper type as the line getters.
  /// </summary>
  public AECDispCompEnt GetTitleTextComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetTitleTextComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Header text component, wrapped and owned like the other component getters.
  /// </summary>
  public AECDispCompEnt GetHeaderTextComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetHeaderTextComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Data text component. Inside a transaction, disposing the returned wrapper does not free the
  /// native component.
  /// </summary>
  public AECDispCompEnt GetDataTextComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetDataTextComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Out-of-data marker component; forwarded with the same wrapping and exception check as the
  /// other getters.
  /// </summary>
  public AECDispCompEnt GetOutOfDataMarkerComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetOutOfDataMarkerComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Subtotal data text component for the level numbered 1 in the native name; it has no
  /// counterpart for other levels in this class.
  /// </summary>
  public AECDispCompEnt GetSubtotal1DataTextComp() {
    MemoryTransaction tr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsScheduleTable_GetSubtotal1DataTextComp(swigCPtr);
    AECDispCompEnt retObj = null;
    if(tr != null) {
      tr.AddObject(Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt);
      retObj = Helpers.odrxCreateObjectInternal(ret, false) as AECDispCompEnt;
    } else {
      retObj = Helpers.odrxCreateObjectInternal(ret, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Passes pDb to the native override. A null database is sent as a zero handle, and any native
  /// failure surfaces as a thrown exception.
  /// </summary>
  public override void SetDbProperties(OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsScheduleTable_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer rather than a wrapper, so it can name the native object's class
  /// before any wrapper for ptr exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsScheduleTable_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns whatever drawableType() returns, including any override, through a separate virtual
  /// member that subclasses can override on its own.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
