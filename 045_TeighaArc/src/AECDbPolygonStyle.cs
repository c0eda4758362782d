/*
 * Wraps a native polygon style record in a managed class whose members pass swigCPtr to a matching
 * static entry point on CyneNix, then check CyneNix.SWIGPendingException and rethrow any error
 * raised natively before returning. Members that hand back objects or object ids pick ownership
 * from the current memory transaction. With a transaction open, an owning wrapper goes to the
 * transaction and a non-owning one goes to the caller; otherwise the caller's wrapper owns the
 * native object. Edge width and justification are read and written straight through native calls,
 * with no checks on the managed side.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

/// <summary>
/// The base class gets an upcast pointer while this class keeps the pointer in its own form, so the
/// two levels may hold different pointer values for one native object.
/// </summary>
public class AECDbPolygonStyle : AECDbDictRecord {
  /// <summary>
  /// Pointer used for every instance call here; Dispose resets it to zero, so later calls pass a
  /// null handle to native code.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbPolygonStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbPolygonStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbPolygonStyle obj) {
    // A null wrapper maps to a zero pointer, so static helpers can forward a missing argument to
    // native code instead of failing on a managed null dereference.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The handle check makes a second Dispose skip the delete. Clearing swigCMemOwn before
    // delete_AECDbPolygonStyle keeps the delete to one run. Non-owning wrappers only drop the
    // pointer. base.Dispose runs in every path, so the base releases its upcast pointer after this
    // level is cleared.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbPolygonStyle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECDbPolygonStyle cast(Teigha.Core.OdRxObject pObj) {
    // pObj goes through OdRxObject.getCPtr, so a null pObj reaches the native cast as a zero
    // pointer.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
// With a current memory transaction, two wrappers are built over the same cPtr. The owning one
// (true) is passed to AddObject, and the caller gets a non-owning one (false). Without a
// transaction, the caller's wrapper owns cPtr. The pending-exception check runs after wrapping, so
// wrappers exist even when it throws.
AECDbPolygonStyle ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject((AECDbPolygonStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygonStyle), cPtr, true));        ret = (AECDbPolygonStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygonStyle), cPtr, false);    }    else    {        ret = (AECDbPolygonStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygonStyle), cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public static Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped with ownership false, so disposing the returned object
      // does not delete the native descriptor through this wrapper.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbPolygonStyle_desc(), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public override Teigha.Core.OdRxClass isA() {
      // Unlike desc, this asks the native instance for its class, so after Dispose it sends a zero
      // handle.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbPolygonStyle_isA(swigCPtr), false); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
	  // Uses odrxCreateObjectInternal with no type argument, so the wrapper's managed type comes
	  // from that helper rather than being fixed here; the result is non-owning.
	  Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbPolygonStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public static AECDbPolygonStyle createObject() {
    // Ownership follows the same transaction rule as cast: the transaction gets the owning wrapper
    // when one is open.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_createObject();
AECDbPolygonStyle ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject((AECDbPolygonStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygonStyle), cPtr, true));        ret = (AECDbPolygonStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygonStyle), cPtr, false);    }    else    {        ret = (AECDbPolygonStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbPolygonStyle), cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public override ushort GetAECType() {
    // The type code is returned exactly as native code gives it, with no mapping on the managed
    // side.
    ushort ret = CyneNix.AECDbPolygonStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public void referenceModule() {
    // Nothing is returned; the only effects visible here are the native call and the exception
    // check.
    CyneNix.AECDbPolygonStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int status is cast to OdResult, so a failed read shows up in the return value
    // unless native code raised a pending exception instead.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbPolygonStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Fields are written through pFiler with no status; errors surface only as a pending
    // exception.
    CyneNix.AECDbPolygonStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    // Returned ids follow the transaction rule: an owning OdDbObjectId goes to the transaction,
    // and the caller gets a non-owning one over the same cPtr.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    // This overload calls its own native entry point rather than forwarding with a fixed
    // bCreateIfNotFound, so the default is decided natively.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    // Same as GetAECDictionary, but the lookup starts from pObject rather than from a database.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    // Separate native entry point for the overload without bCreateIfNotFound; no managed default
    // is applied.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    // Only the database is passed; which object counts as standard is decided natively.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    // strName is passed as a managed string to the native call; a null or empty name is not
    // checked here.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    // Nameless overload with its own native entry point, so the name used is chosen natively.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    // Lookup by name starting from pObject; the id wrapper follows the same transaction rule.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    // Creation goes through a native entry point, and the resulting id is wrapped like the lookups
    // above.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    // Creates without a name; any name used comes from the native side.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    // Creates relative to pObject instead of a database.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    // Nameless variant of CreateAECObjectExt with its own native entry point.
    global::System.IntPtr cPtr = CyneNix.AECDbPolygonStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
Teigha.TD.OdDbObjectId ret = null;    var memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();    if(memoryTransaction != null)    {        memoryTransaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));        ret = new Teigha.TD.OdDbObjectId(cPtr, false);    }    else    {        ret = new Teigha.TD.OdDbObjectId(cPtr, true);    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetEdgeWidth() {
    // The width is read natively on each call, with no caching on the managed side.
    double ret = CyneNix.AECDbPolygonStyle_GetEdgeWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEdgeWidth(double dWidth) {
    // No range check is made here, so negative or NaN widths reach native code as given.
    CyneNix.AECDbPolygonStyle_SetEdgeWidth(swigCPtr, dWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public PolygonJustification GetJustification() {
    // The native int is cast to PolygonJustification; C# accepts values outside the enum's named
    // members without error.
    PolygonJustification ret = (PolygonJustification)CyneNix.AECDbPolygonStyle_GetJustification(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetJustification(PolygonJustification eJustification) {
    // The enum is sent as an int, so undefined values pass through unchecked.
    CyneNix.AECDbPolygonStyle_SetJustification(swigCPtr, (int)eJustification);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  protected static string getRealClassName(IntPtr ptr) {
    // Static and takes a raw pointer, so it can name the native class before any wrapper exists.
    string ret = CyneNix.AECDbPolygonStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Virtual forwarder to the inherited drawableType, so subclasses can override it separately.
    return this.drawableType();
  }

}

}
