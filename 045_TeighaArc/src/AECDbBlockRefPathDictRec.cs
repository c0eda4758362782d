/*
 * Wraps a native dictionary record that lists block reference paths, so managed code can create,
 * cast, query, serialize and dispose it. Each call goes through CyneNix and uses the native
 * pointer held in swigCPtr. Any method that returns a new native object or object id splits
 * ownership the same way. If a MemoryTransaction is current, the transaction holds an owning
 * wrapper and the caller gets a non-owning one over the same pointer; otherwise the caller gets
 * the only wrapper and owns it. After every native call, any exception the native side left
 * pending is rethrown before the result is returned.
 */
namespace Teigha.Arc {
  using Teigha.TD;
using Teigha.Core;

/**
<summary>Object of this type stores path to block that is referenced by as-built drawing.</summary>
<remarks>The table itself stores list of AECDbBlockRefPathDictRec objects (one per block) that in
turn provide list of AECDbBlockRefPath objects, each of which points to individual block reference.

With AEC Classic this dictionary was used for efficient dependency calculations. In other verticals
this information must be provided by application by creating custom objects derived from
OdDbEvalVariant.</remarks>
*/
public class AECDbBlockRefPathDictRec : AECDbDictRecord {
  /// <summary>
  /// Native pointer as this exact type, used by every type-specific CyneNix call below. The base
  /// constructor receives the pointer after CyneNix upcasting, so this field, not the base's copy,
  /// is what these calls pass.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /**
    <param name="cPtr">Native object pointer.</param>
    <param name="cMemoryOwn">Memory ownership flag.</param>
     <code>TD_Arc</code> C# API
  */
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbBlockRefPathDictRec(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbBlockRefPathDictRec_SWIGUpcast(cPtr), cMemoryOwn) {
    // Wrapping the pointer in a HandleRef that names this wrapper keeps the wrapper reachable by
    // the garbage collector while a native call that receives swigCPtr is still running.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbBlockRefPathDictRec obj) {
    // A null wrapper maps to a zero pointer, so callers such as cast pass a native null instead of
    // failing on obj.swigCPtr.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking the wrapper makes concurrent Dispose calls on it run one after another, so the
    // ownership check and the delete below cannot interleave.
    lock(this) {
      // A zeroed handle means this wrapper was already disposed, so a repeated Dispose skips the
      // delete and goes straight to base.Dispose.
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete, so this wrapper deletes the native object at
          // most once. Non-owning wrappers, such as the one a caller receives under a transaction,
          // never reach the delete.
          swigCMemOwn = false;
          CyneNix.delete_AECDbBlockRefPathDictRec(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the object, which marks it
        // disposed for the check above.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts an object with base OdRx type to object of this type via instantiation on <paramref name="pObj"/>
  /// </summary>
  /// <param name="pObj">Object to convert.</param>
  /// <returns>Object of the type instantiated on the <paramref name="pObj"/></returns>
  public static AECDbBlockRefPathDictRec cast(OdRxObject pObj) {
    // When a transaction is current, two wrappers share cPtr: the owning one is registered with
    // the transaction and a non-owning one is returned. With no transaction, the single wrapper
    // returned owns the native object.
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_cast(OdRxObject.getCPtr(pObj));
    AECDbBlockRefPathDictRec ret = null;
    if (memTr != null)
    {
      memTr.AddObject((AECDbBlockRefPathDictRec)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPathDictRec), cPtr, true));
      ret = (AECDbBlockRefPathDictRec)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPathDictRec), cPtr, false);
    }
    else
    {
      ret = (AECDbBlockRefPathDictRec)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPathDictRec), cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns pointer to class description
  /// </summary>
  /// <returns>OdRxClass that contains the description for this class</returns>
  public static OdRxClass desc() {
    // The description wrapper is created non-owning, so disposing it never deletes the native
    // class object.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbBlockRefPathDictRec_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns runtime type info for the current object.
  /// </summary>
  /// <returns>Runtime type info for this class</returns>
  public override OdRxClass isA() {
    // Unlike desc, this call passes swigCPtr, so the answer comes from this instance rather than
    // from the static class. The wrapper is likewise created non-owning.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbBlockRefPathDictRec_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Internal use only.
  /// </summary>
  /// <param name="protocolClass">The native pointer of OdRxClass</param>
  /// <returns>The OdRxObject</returns>
  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses the untyped factory, so the result is typed only as OdRxObject. It is non-owning, so
    // disposing it leaves the native object alone.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbBlockRefPathDictRec_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static factory method create instance of this class.
  /// </summary>
  /// <returns>created instance</returns>
  public static AECDbBlockRefPathDictRec createObject() {
    // The fresh native object is split the same way as in cast. Under a transaction, its lifetime
    // follows the transaction's owning wrapper, not the one returned here.
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_createObject();
    AECDbBlockRefPathDictRec ret = null;
    if (memTr != null)
    {
      memTr.AddObject((AECDbBlockRefPathDictRec)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPathDictRec), cPtr, true));
      ret = (AECDbBlockRefPathDictRec)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPathDictRec), cPtr, false);
    }
    else
    {
      ret = (AECDbBlockRefPathDictRec)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbBlockRefPathDictRec), cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbBlockRefPathDictRec_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbBlockRefPathDictRec_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status is cast to OdResult and returned as is, so a failure code does not throw
    // unless an exception is also pending.
    OdResult ret = (OdResult)CyneNix.AECDbBlockRefPathDictRec_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    // Nothing is returned, so a native failure can surface only through the pending-exception
    // check.
    CyneNix.AECDbBlockRefPathDictRec_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The resulting OdDbObjectId wrappers share cPtr and follow the same transaction ownership
    // split as cast.
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // This overload calls a separate native entry point that takes no bCreateIfNotFound argument,
    // so the absent-dictionary behavior is whatever that entry point applies.
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same lookup as GetAECDictionary, but it starts from pObject's native pointer rather than
    // from a database.
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // strName is handed to native unchanged; the overload below calls a distinct entry point that
    // takes no name.
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creation follows the same id-ownership split as the lookups, so under a transaction the
    // returned id is non-owning.
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Object-based counterpart of CreateAECObject, driven by pObject's native pointer instead of a
    // database.
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public uint GetBlockRefPathCount() {
    // The count comes straight from native as a uint and is meant for looping over
    // GetBlockRefPathByIndex.
    uint ret = CyneNix.AECDbBlockRefPathDictRec_GetBlockRefPathCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetBlockRefPathByIndex(uint iIndex) {
    MemoryTransaction memTr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // iIndex is passed through without a range check here, so any bound is enforced only on the
    // native side. The returned id follows the transaction ownership split.
    global::System.IntPtr cPtr = CyneNix.AECDbBlockRefPathDictRec_GetBlockRefPathByIndex(swigCPtr, iIndex);
    OdDbObjectId ret = null;
    if (memTr != null)
    {
      memTr.AddObject(new OdDbObjectId(cPtr, true));
      ret = new OdDbObjectId(cPtr, false);
    }
    else
    {
      ret = new OdDbObjectId(cPtr, true);
    }    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(global::System.IntPtr ptr) {
    // Static and pointer-based, so it needs only a native pointer and no wrapper instance.
    string ret = CyneNix.AECDbBlockRefPathDictRec_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    // drawableType is called virtually, so an override of it in a derived wrapper decides the
    // result.
    return drawableType();
  }

}
}
