/*
 * Wraps a native zone definition record for managed callers. Each method passes its arguments as
 * raw handles to a CyneNix entry point, turns the returned pointer into a managed wrapper, and
 * then rethrows any exception the native side left pending. The instance keeps its own handle
 * alongside the upcast handle held by the base record, and Dispose deletes the native object only
 * when this wrapper owns it. Methods that return objects or object ids check the current memory
 * transaction to decide whether the caller or the transaction owns the result. The static
 * dictionary and object helpers need no instance, while the instance methods use the stored
 * handle.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbZoneDef : AECDbDictRecord {
  /// <summary>
  /// Handle to the native object typed as this class. The base record holds the upcast form of the
  /// same pointer, so Dispose zeroes this one before handing over to the base.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether disposing this wrapper deletes the native object. The base receives
  /// the pointer after AECDbZoneDef_SWIGUpcast, so the base's own calls work on the base-class view
  /// while this class keeps the original pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbZoneDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbZoneDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so callers can pass null straight to a native entry
  /// point without a separate check.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbZoneDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the instance stops two threads from both seeing a non-zero handle and deleting the
    // same native object twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so a repeated Dispose on this
          // wrapper never deletes again.
          swigCMemOwn = false;
          CyneNix.delete_AECDbZoneDef(swigCPtr);
        }
        // The handle is zeroed even when this wrapper did not own the object. Later calls then
        // pass a zero pointer instead of one that may already be released.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base disposes only after this handle is cleared, so it releases its own view of the
      // pointer last.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to convert pObj to this type. With an open memory transaction, an owning
  /// wrapper goes to the transaction and a second, non-owning wrapper goes to the caller, so the
  /// native object lives until the transaction ends and disposing the returned wrapper does not
  /// delete it. With no transaction, the caller's wrapper owns the object.
  /// </summary>
  public static AECDbZoneDef cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbZoneDef retObject = null;
    if (tr != null)
    {
      tr.AddObject((AECDbZoneDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneDef), ret, true));
      retObject = (AECDbZoneDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneDef), ret, false);
    }
    else
    {
      retObject = (AECDbZoneDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneDef), ret, true);
    }

    // The pending native exception is checked only after the wrappers are built. If the native
    // call failed, the transaction has already been given its wrapper by the time the exception is
    // thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the returned object leaves the
  /// native descriptor alive.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbZoneDef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks this instance, through its handle, for its class descriptor, returned without ownership
  /// just as in desc.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbZoneDef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The helper chooses the managed type from the returned pointer rather than a fixed type. The
  /// result is not owned by the caller.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbZoneDef_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast. Under an open transaction the caller receives a
  /// non-owning wrapper over the new native object, and the transaction decides when it is
  /// released.
  /// </summary>
  public static AECDbZoneDef createObject() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_createObject();
    AECDbZoneDef retObject = null;
    if (tr != null)
    {
      tr.AddObject((AECDbZoneDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneDef), ret, true));
      retObject = (AECDbZoneDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneDef), ret, false);
    }
    else
    {
      retObject = (AECDbZoneDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbZoneDef), ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// The type code comes straight from the native object as an unsigned 16-bit value.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbZoneDef_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbZoneDef_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status arrives as an int and is cast to OdResult without a range check, so an
  /// unlisted code becomes an unnamed enum value rather than an error.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbZoneDef_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this record's fields to pFiler. Unlike dxfInFields it returns no status, so a pending
  /// exception is the only failure signal.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbZoneDef_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an object id wrapped under the same transaction rule as the object-returning methods.
  /// This overload passes bCreateIfNotFound, while the one-argument overload calls a separate
  /// native entry point that leaves that choice to the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Same result handling as the two-argument overload, but with no create flag sent from managed
  /// code.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// The Ext forms start from an existing object instead of a database and otherwise follow the
  /// same pattern, including the overload that omits bCreateIfNotFound.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Returns the id from the native lookup for the given database, wrapped under the transaction
  /// rule, and takes no name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Looks up an object by strName in pDatabase. The nameless overload below calls its own native
  /// entry point rather than passing an empty name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Name lookup starting from pObject instead of a database. Only this form with a name exists for
  /// the Ext lookup.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// The CreateAECObject overloads mirror GetAECObject, with the name optional. The returned id
  /// follows the transaction ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Creates the object starting from pObject. The nameless overload below uses a separate native
  /// entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retObject = null;
    if (tr != null)
    {
      tr.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else
    {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// The helper builds a wrapper from the pointer's runtime type, which the cast requires to be
  /// AECZoneDefNode or a subclass; any other type raises InvalidCastException. Under an open
  /// transaction, the transaction owns the node.
  /// </summary>
  public AECZoneDefNode GetRootNode() {
    Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbZoneDef_GetRootNode(swigCPtr);
    AECZoneDefNode retObject = null;
    if (tr != null)
    {
      tr.AddObject((AECZoneDefNode)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECZoneDefNode)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
    {
      retObject = (AECZoneDefNode)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Takes a raw pointer instead of an instance, so it can report the native class name before any
  /// wrapper for that pointer exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbZoneDef_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the inherited member and reaches drawableType through the OdGiDrawable view of this
  /// object.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return ((Teigha.Core.OdGiDrawable)this).drawableType();
  }
}

}
