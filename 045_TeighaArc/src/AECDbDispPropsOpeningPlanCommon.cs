/*
 * Wraps a native display-properties object for plan-view openings so managed code can create,
 * cast, query and file it through SWIG interop calls on the CyneNix class. Each instance keeps a
 * HandleRef to its native pointer, and the inherited swigCMemOwn flag decides whether Dispose
 * deletes the native object. Methods that return new wrappers first look up the current
 * MemoryTransaction. When one is active, an owning wrapper is handed to the transaction and the
 * caller gets a non-owning one, so the transaction controls the native lifetime; otherwise the
 * caller's wrapper owns it. After every native call, a pending native exception is rethrown as a
 * managed exception.
 */
namespace Teigha.Arc {
    using Teigha.Core;
    using Teigha.TD;

    public class AECDbDispPropsOpeningPlanCommon : AECDbDispPropsOpening {
        /// <summary>
        /// Native pointer as seen by this class. The base constructor gets the upcast pointer
        /// instead, so each level of the hierarchy keeps its own view. Dispose resets it to zero.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;

        /// <summary>
        /// With cMemoryOwn true, this wrapper deletes the native object when disposed; with false,
        /// it only references an object owned elsewhere, such as by a MemoryTransaction.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispPropsOpeningPlanCommon(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsOpeningPlanCommon_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }
        
        /// <summary>
        /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
        /// failing with a NullReferenceException in managed code.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsOpeningPlanCommon obj) {
            return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
        }

        private System.Object locker = new System.Object();
		
        /// <summary>
        /// The ownership flag is cleared before the native delete, so the object is freed at most
        /// once. The handle is then zeroed so a repeated Dispose skips this block. base.Dispose
        /// runs last and releases the base class's own pointer. Holding the lock on this keeps two
        /// concurrent Dispose calls from both passing the zero check.
        /// </summary>
        protected override void Dispose(bool disposing) {
            lock (this)
            {
            if(swigCPtr.Handle != global::System.IntPtr.Zero) {
                if (swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECDbDispPropsOpeningPlanCommon(swigCPtr);
                }
                swigCPtr = new System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
            }
            base.Dispose(disposing);
            }
        }
/// <summary>
/// Returns a wrapper of this type for the pointer the native cast yields. With an active
/// transaction, two wrappers share that pointer: the owning one goes to the transaction and the
/// non-owning one is returned. For example, disposing the returned wrapper leaves the native object
/// alive until the transaction releases its copy.
/// </summary>
public new static AECDbDispPropsOpeningPlanCommon cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // A null pObj is passed to the native side as a zero pointer through OdRxObject.getCPtr.
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_cast(OdRxObject.getCPtr(pObj));
      AECDbDispPropsOpeningPlanCommon obj = null;
      if(mt!=null)
      {
          mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommon), ret, true) as AECDbDispPropsOpeningPlanCommon);
          obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommon), ret, false) as AECDbDispPropsOpeningPlanCommon;
      }
      else
      {
          obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommon), ret, true) as AECDbDispPropsOpeningPlanCommon;
      }
    // This check runs after the wrappers are built, so on a native failure an owning wrapper may
    // already be registered with the transaction before the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass never
/// deletes the native descriptor.
/// </summary>
public new static OdRxClass desc() {
      OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsOpeningPlanCommon_desc(), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
/// <summary>
/// Asks the native object through this instance's pointer, so the result reflects its runtime
/// class. The descriptor is returned as a non-owning wrapper.
/// </summary>
public override OdRxClass isA() {
      OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsOpeningPlanCommon_isA(swigCPtr), false) as OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
/// <summary>
/// Wraps the result with the untyped creator and ownership false, so the returned extension object
/// is never deleted through this wrapper.
/// </summary>
public override OdRxObject queryX(OdRxClass protocolClass) {
      OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsOpeningPlanCommon_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
/// <summary>
/// Creates a new native instance and applies the same transaction ownership split as cast.
/// </summary>
public new static AECDbDispPropsOpeningPlanCommon createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_createObject();
      AECDbDispPropsOpeningPlanCommon obj = null;
      if(mt!=null)
      {
          mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommon), ret, true) as AECDbDispPropsOpeningPlanCommon);
          obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommon), ret, false) as AECDbDispPropsOpeningPlanCommon;
      }
      else
      {
          obj = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpeningPlanCommon), ret, true) as AECDbDispPropsOpeningPlanCommon;
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Returns the native ushort unchanged; no managed mapping is applied.
/// </summary>
public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispPropsOpeningPlanCommon_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
/// <summary>
/// Declared with new rather than override, so a call through a base-typed reference runs the base
/// version instead of this one.
/// </summary>
public new void referenceModule() {
      CyneNix.AECDbDispPropsOpeningPlanCommon_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
/// <summary>
/// Reads fields from the filer. A native status is returned as OdResult, but a pending native
/// exception is thrown instead of being returned.
/// </summary>
public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      OdResult ret = (OdResult)CyneNix.AECDbDispPropsOpeningPlanCommon_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
/// <summary>
/// Writes this object's fields to the filer; failures surface only as a rethrown pending exception.
/// </summary>
public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispPropsOpeningPlanCommon_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
/// <summary>
/// The flag is passed through to native code, which decides whether to create the dictionary when
/// it is absent. The returned OdDbObjectId follows the same ownership split as the wrappers above.
/// </summary>
public new static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Overload without the create flag; it calls a separate native entry point, so the native side
/// chooses the behavior.
/// </summary>
public new static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Same lookup as GetAECDictionary, but keyed by an object instead of a database.
/// </summary>
public new static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Object-keyed overload without the create flag, routed to its own native entry point.
/// </summary>
public new static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Looks up the standard object in the database's native storage and returns its id under the usual
/// ownership split.
/// </summary>
public new static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// strName is passed as a managed string and marshalled by the interop layer; the lookup itself
/// happens in native code.
/// </summary>
public new static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Overload without a name; it calls a separate native entry point rather than passing a default
/// name from managed code.
/// </summary>
public new static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Object-keyed lookup by name; it has no nameless overload here.
/// </summary>
public new static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Creates a named object in native code and returns its id. The id wrapper is owned by the
/// transaction when one is active.
/// </summary>
public new static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Nameless creation overload, routed to its own native entry point.
/// </summary>
public new static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Object-keyed creation by name, with the same id ownership split.
/// </summary>
public new static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }
/// <summary>
/// Nameless object-keyed creation overload.
/// </summary>
public new static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr ret = CyneNix.AECDbDispPropsOpeningPlanCommon_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId obj = null;
      if(mt!=null)
      {
          mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
          obj = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
          obj = new Teigha.TD.OdDbObjectId(ret, true);
      }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// Takes a raw pointer and returns the native class name as a plain string, without building a
  /// wrapper or taking ownership.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
        string ret = CyneNix.AECDbDispPropsOpeningPlanCommon_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

    /// <summary>
    /// Forwards to drawableType. Because it is virtual, a subclass can override it separately from
    /// drawableType.
    /// </summary>
    public virtual OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}
}
