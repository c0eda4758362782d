/*
 * Gives managed code a handle to a native object: each method passes the stored pointer to an
 * entry point on CyneNix and then turns any exception the native side left pending into a thrown
 * managed exception. Pointers that come back are wrapped in managed objects. For new objects and
 * object ids, whether the returned wrapper owns its native memory depends on whether a memory
 * transaction is current. Disposal frees the native object only when this wrapper owns it, and
 * then hands off to the base class so the base can release its own view of the same object.
 */
namespace Teigha.Arc {
    public class AECDbDispPropsRailingPlanCommon : AECDbDispPropsRailingPlan {
        /// <summary>
        /// Native pointer for this level of the hierarchy. The base class keeps its own copy of the
        /// upcast pointer, so both must be cleared on disposal.
        /// </summary>
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbDispPropsRailingPlanCommon(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsRailingPlanCommon_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsRailingPlanCommon obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The whole release runs under a lock on this instance, so concurrent Dispose calls are
    /// serialised.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) 
          {
            // The ownership flag is cleared before the delete call, so a second Dispose, or one
            // reached again through the base, cannot delete the same native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsRailingPlanCommon(swigCPtr);
          }
          // The handle is zeroed even when the object was not owned, so later calls see a null
          // pointer instead of a stale address.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Converts a generic runtime object to this type on the native side; a failed conversion still
    /// reaches the wrapping step with whatever pointer was returned.
    /// </summary>
    public static AECDbDispPropsRailingPlanCommon cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlanCommon_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispPropsRailingPlanCommon ret = null;
      // With a transaction active, two wrappers share one pointer: the transaction keeps an owning
      // one, and the caller gets a non-owning one. Deleting the native object is then left to the
      // transaction's wrapper, not to the caller's Dispose. Without a transaction the caller's
      // wrapper owns it.
      if (null != mTrans)
      {
        mTrans.AddObject((AECDbDispPropsRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlanCommon), cPtr, true));
        ret = (AECDbDispPropsRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlanCommon), cPtr, false);
      }
      else
      {
        ret = (AECDbDispPropsRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlanCommon), cPtr, true);
      }
      // The check comes after wrapping, so on a native error the wrappers have already been built
      // before the exception is thrown.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Static class descriptor for the type. It is wrapped as non-owning, so disposing the result
    /// does not delete the descriptor.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRailingPlanCommon_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Runtime class of this particular instance, resolved natively through the stored pointer.
    /// Like desc, the result is non-owning.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRailingPlanCommon_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Asks the native object for the extension matching protocolClass. The returned object is
    /// wrapped without ownership, using the non-typed helper that desc and isA do not use.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsRailingPlanCommon_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native instance and wraps it with the same transaction-dependent ownership
    /// split as cast.
    /// </summary>
    public static AECDbDispPropsRailingPlanCommon createObject() {
      Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsRailingPlanCommon_createObject();
      AECDbDispPropsRailingPlanCommon ret = null;
      if (null != mTrans)
      {
        mTrans.AddObject((AECDbDispPropsRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlanCommon), cPtr, true));
        ret = (AECDbDispPropsRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlanCommon), cPtr, false);
      }
      else
      {
        ret = (AECDbDispPropsRailingPlanCommon)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRailingPlanCommon), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The numeric type code comes straight from the native object, with no conversion on the
    /// managed side.
    /// </summary>
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispPropsRailingPlanCommon_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public  void referenceModule() {
      CyneNix.AECDbDispPropsRailingPlanCommon_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native status code arrives as an int and is cast to OdResult; the value itself is not
    /// checked here.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispPropsRailingPlanCommon_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// Writes the fields through the filer. Unlike dxfInFields, it reports nothing back, so errors
    /// surface only as pending native exceptions.
    /// </summary>
    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispPropsRailingPlanCommon_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Shared by every static lookup below. It applies the same split as cast: with a transaction
    /// active, the transaction holds an owning OdDbObjectId and the caller gets a non-owning one on
    /// the same pointer; otherwise the caller's id owns it. It does no pending-exception check of
    /// its own, so each caller checks after it returns.
    /// </summary>
    private static Teigha.TD.OdDbObjectId wrapObjectId(global::System.IntPtr cPtr) {
      Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (null != mTrans)
      {
        mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
      {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      return ret;
    }

    /// <summary>
    /// bCreateIfNotFound is passed to the native lookup, which decides whether a missing dictionary
    /// is created.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This overload calls a separate native entry point with no flag; what it does when the
    /// dictionary is absent is settled natively.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same as GetAECDictionary, but the dictionary is looked up from a database object instead of
    /// from the database.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// strName is passed to the native call unchanged; no check for null or empty names is made
    /// here.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each CreateAECObject overload maps to its own native entry point, and the returned id is
    /// wrapped through wrapObjectId.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.TD.OdDbObjectId ret = wrapObjectId(CyneNix.AECDbDispPropsRailingPlanCommon_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes a raw pointer instead of an instance, so a class name can be read before a managed
    /// wrapper exists.
    /// </summary>
    protected static string getRealClassName(global::System.IntPtr ptr) {
      string ret = CyneNix.AECDbDispPropsRailingPlanCommon_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Reaches drawableType through a cast of this object to OdGiDrawable, so the answer comes from
    /// that type's member.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return ((Teigha.Core.OdGiDrawable)this).drawableType();
    }
  }
}
