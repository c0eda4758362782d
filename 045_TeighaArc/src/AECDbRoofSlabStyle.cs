/*
 * Wraps a native roof slab style object for managed callers: each member forwards to a CyneNix
 * entry point with the stored native handle, then rethrows any exception the native side left
 * pending before returning. Results that are native objects or object ids are wrapped through
 * Helpers.odrxCreateObjectInternalUniversal or the OdDbObjectId constructor, and an ownership flag
 * decides which wrapper deletes the native memory. When a MemoryManager transaction is current, an
 * owning wrapper goes to that transaction and the caller gets a non-owning one, so the native
 * object's lifetime follows the transaction rather than the returned wrapper. Dispose releases the
 * native object only if this wrapper owns it, then defers to the base class.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {
/// <summary>
/// Derives from AECDbSlabStyle and hides its static factory and lookup members with new, so each
/// one calls this class's own native entry points.
/// </summary>
public class AECDbRoofSlabStyle : AECDbSlabStyle {
  /// <summary>
  /// Native pointer as this class sees it; the base class receives the upcast pointer instead, and
  /// this one is set to zero once released.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// When cMemoryOwn is true, this wrapper deletes the native object on Dispose; the pointer is
  /// upcast for the base constructor while the original is kept here.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbRoofSlabStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbRoofSlabStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// method throwing NullReferenceException.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbRoofSlabStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on this instance so that two threads disposing together cannot both pass the
  /// handle check and delete the same native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the native delete, so swigCMemOwn no longer reports
        // ownership by the time base.Dispose runs.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbRoofSlabStyle(swigCPtr);
        }
        // Zeroing the handle makes a repeated Dispose skip the delete block and go straight to the
        // base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction open, two wrappers share the returned pointer: the one added to mtr owns it
  /// (true) and the returned one does not (false). Without a transaction, the returned wrapper owns
  /// it. Either way, exactly one wrapper deletes the native object.
  /// </summary>
  public static new AECDbRoofSlabStyle cast(OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_cast(OdRxObject.getCPtr(pObj));
    AECDbRoofSlabStyle rt = null;
    if( mtr != null) {
      mtr.AddObject((AECDbRoofSlabStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbRoofSlabStyle), ret, true));
      rt = (AECDbRoofSlabStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbRoofSlabStyle), ret, false);
    }
    else
      rt = (AECDbRoofSlabStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbRoofSlabStyle), ret, true);
    // Native failures are recorded rather than thrown across the interop boundary; this check
    // turns them into a managed exception after the wrapper is built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing the returned object never
  /// deletes the native descriptor.
  /// </summary>
  public new static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRoofSlabStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as desc, but asks the native instance behind swigCPtr for its runtime class, which may be
  /// a more derived class.
  /// </summary>
  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbRoofSlabStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped odrxCreateObjectInternal, so the result is typed by the returned native
  /// object rather than fixed to one wrapper type, and it is not owned.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbRoofSlabStyle_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object and applies the same transaction ownership split as cast.
  /// </summary>
  public static new AECDbRoofSlabStyle createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_createObject();
    AECDbRoofSlabStyle rt = null;
    if( mtr != null) {
      mtr.AddObject((AECDbRoofSlabStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbRoofSlabStyle), ret, true));
      rt = (AECDbRoofSlabStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbRoofSlabStyle), ret, false);
    }
    else
      rt = (AECDbRoofSlabStyle)Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Arc.AECDbRoofSlabStyle), ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// Returns the native type code unchanged as a ushort.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbRoofSlabStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Has no result, so the pending exception check is the only way a native failure reaches the
  /// caller.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbRoofSlabStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as an int and is cast to OdResult without checking its range.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbRoofSlabStyle_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields through the filer; failures surface only through the pending
  /// exception check.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbRoofSlabStyle_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed straight to the native call. The returned id follows the
  /// transaction split: an owning copy goes to mtr and a non-owning one is returned, or an owning
  /// one is returned when no transaction is open.
  /// </summary>
  public static new OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId rt = null;
    if( mtr != null) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// The one-argument overload calls a separate native entry point rather than forwarding to the
  /// two-argument version.
  /// </summary>
  public static new OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId rt = null;
    if( mtr != null ) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// Looks up the dictionary from an OdDbObject instead of a database, with the same create flag
  /// and id ownership rules.
  /// </summary>
  public static new OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId rt = null;
    if( mtr != null) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// One-argument form of GetAECDictionaryExt, bound to its own native entry point.
  /// </summary>
  public static new OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId rt = null;
    if( mtr != null) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// Returns an id wrapped under the same transaction ownership rule as the other lookups.
  /// </summary>
  public static new OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId rt = null;
    if( mtr != null) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// strName is marshalled to the native call as is; no check for null or empty is made here.
  /// </summary>
  public static new OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId rt = null;
    if( mtr != null) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// The overload without a name calls its own native entry point.
  /// </summary>
  public static new OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId rt = null;
    if( mtr != null ) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// Name lookup starting from an OdDbObject rather than a database.
  /// </summary>
  public static new OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId rt = null;
    if( mtr != null) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// Creation counterpart of GetAECObject; the returned id follows the same ownership split.
  /// </summary>
  public static new OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId rt = null;
    if( mtr != null) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// The overload without a name calls its own native entry point.
  /// </summary>
  public static new OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId rt = null;
    if( mtr != null) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// Creates the object starting from an OdDbObject, passing strName through.
  /// </summary>
  public static new OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId rt = null;
    if( mtr != null) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// Unnamed form of CreateAECObjectExt.
  /// </summary>
  public static new OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbRoofSlabStyle_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId rt = null;
    if( mtr != null) {
      mtr.AddObject(new OdDbObjectId(ret, true));
      rt = new OdDbObjectId(ret, false);
    }
    else
      rt = new OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return rt;
  }

  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can report the native class name before any
  /// wrapper exists.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbRoofSlabStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A virtual forwarder to drawableType, declared new, so it hides any base vb_drawableType
  /// instead of overriding it.
  /// </summary>
  public new virtual OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();            
  }
}

}
