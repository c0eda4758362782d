/*
 * Wraps a native display-properties entity behind a managed class, forwarding each call to a
 * CyneNix entry point that takes the native handle held in swigCPtr. The factory and lookup
 * methods (cast, createObject, the dictionary and object getters and creators, GetEntityComp)
 * share one ownership pattern. When MemoryManager reports a current MemoryTransaction, the
 * returned wrapper does not own native memory, and a second, owning wrapper over the same pointer
 * is handed to the transaction; otherwise the returned wrapper owns it. After every native call,
 * an exception left pending by the native side is rethrown before the result is returned. Dispose
 * frees native memory at most once and clears the handle before chaining to the base class.
 */
namespace Teigha.Arc {
    public class AECDbDispPropsEnt : AECDbDispProps {
    private object locker = new object();

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispPropsEnt(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsEnt_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsEnt obj) {
      // A null wrapper yields a zero handle, so native calls receive a null pointer rather than
      // failing with a managed NullReferenceException.
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      // Holding the lock makes concurrent Dispose calls run one after another, so the ownership
      // check and handle reset cannot interleave.
      lock(this) {
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            // Ownership is cleared before the native delete. A repeated or reentrant Dispose then
            // finds nothing to free, so the delete runs at most once.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsEnt(swigCPtr);
          }
          // The handle is zeroed even when this wrapper never owned the memory, so later Dispose
          // calls skip the native branch entirely.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // The base Dispose runs on every path, still inside the lock, so the base class can
        // release its own upcast handle.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Asks the native side to view pObject as this type and wraps the pointer it returns.
    /// </summary>
    public static new AECDbDispPropsEnt cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      // Example: inside a transaction, ret is built with ownership false and the transaction
      // receives an owning wrapper. Disposing ret then deletes nothing, because its swigCMemOwn is
      // false. Without a transaction, ret itself owns the pointer and deletes it on Dispose.
      AECDbDispPropsEnt ret = (mt != null)
        ? (AECDbDispPropsEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEnt), cPtr, false)
        : (AECDbDispPropsEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEnt), cPtr, true);
      if (mt != null) {
        mt.AddObject((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEnt), cPtr, true));
      }
      // The pending-exception check comes after wrapping. If the native call failed, the wrappers
      // already exist, and inside a transaction one is already registered, before the exception is
      // thrown.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static new Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped with ownership false whether or not a transaction exists,
      // so disposing it never deletes the native descriptor.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsEnt_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      // Returns the runtime class of this instance, not the static descriptor from desc. It is
      // also non-owning.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsEnt_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // Unlike the factory methods, the result is always wrapped without ownership and never
      // registered with a transaction.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsEnt_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static new AECDbDispPropsEnt createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Follows the same transaction ownership rule as cast. The new native object is owned either
      // by the returned wrapper or by the transaction's copy.
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_createObject();
      AECDbDispPropsEnt ret = (mt != null)
        ? (AECDbDispPropsEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEnt), cPtr, false)
        : (AECDbDispPropsEnt)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEnt), cPtr, true);
      if (mt != null) {
        mt.AddObject((Teigha.Core.OdRxObject)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsEnt), cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      // The native type code is returned unchanged.
      ushort ret = CyneNix.AECDbDispPropsEnt_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDbDispPropsEnt_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native int is cast straight to OdResult. The cast does not check that the value is a
      // defined member.
      int ret = CyneNix.AECDbDispPropsEnt_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // Writes this object's fields through the native filer. Any failure surfaces only through
      // the pending-exception check.
      CyneNix.AECDbDispPropsEnt_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // The returned OdDbObjectId follows the same rule: non-owning inside a transaction, with an
      // owning copy added to it; owning otherwise. bCreateIfNotFound is passed to the native side
      // unchanged.
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // This overload calls its own native entry point instead of forwarding to the two-argument
      // version with a fixed flag. Any default for creating the dictionary is therefore decided
      // natively.
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Same ownership handling as GetAECDictionary, but it starts from an existing database
      // object instead of a database.
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Takes only the database; no name is passed to the native lookup.
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // strName is marshalled to the native call as given, with no managed-side checks.
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // This no-name overload uses a separate native entry point, so it may resolve a different
      // object than any named lookup.
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Creation follows the same transaction ownership rule as the lookups, so the returned id is
      // owning only when no transaction is active.
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Takes an existing database object rather than a database; the id wrapping matches
      // CreateAECObject.
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = (mt != null) ? new Teigha.TD.OdDbObjectId(cPtr, false) : new Teigha.TD.OdDbObjectId(cPtr, true);
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
      // Passes the database handle to the native object. A null pDb arrives there as a zero
      // pointer through getCPtr.
      CyneNix.AECDbDispPropsEnt_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECDispCompEnt GetEntityComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECDbDispPropsEnt_GetEntityComp(swigCPtr);
      // The wrapper is built without a named type and then cast to AECDispCompEnt. If the wrapper
      // created is not of that type, the cast throws InvalidCastException.
      AECDispCompEnt ret = (mt != null) ? (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false) : (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    protected static string getRealClassName(global::System.IntPtr ptr) {
      // Static, and it works on a raw pointer rather than swigCPtr, so it can name the native
      // class of any pointer without a wrapper instance.
      string ret = CyneNix.AECDbDispPropsEnt_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      // Exposes drawableType through a separate virtual method, calling it through the
      // OdGiDrawable view of this object.
      return ((Teigha.Core.OdGiDrawable)this).drawableType();
    }
    /// <summary>
    /// This class's own handle, kept apart from the upcast handle the base class holds. Dispose
    /// sets it to zero after the native object is released.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  }
}
