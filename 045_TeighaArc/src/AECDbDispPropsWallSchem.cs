/*
 * Wraps a native display-properties object so managed code can drive it through the CyneNix
 * interop entry points. Each instance method passes the stored native pointer to a matching native
 * function, and each static method passes the native pointers of its database or object arguments.
 * After every native call the wrapper checks CyneNix.SWIGPendingException and rethrows any
 * exception the native side recorded. Methods that return new wrappers share one ownership rule:
 * if a MemoryTransaction is current, an owning wrapper is handed to the transaction and the caller
 * gets a non-owning one; otherwise the caller's wrapper owns the native object. Dispose deletes
 * the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
    using Teigha.Core;
    using Teigha.TD;

    public class AECDbDispPropsWallSchem : AECDbDispProps {
		/// <summary>
		/// Native pointer for this class's own view of the object; the base class is given a
		/// separately upcast pointer, so the two may differ. Dispose sets it to zero, and later
		/// native calls would then receive a null pointer.
		/// </summary>
		private HandleRef swigCPtr;
		private object locker = new object();

		/// <summary>
		/// cPtr must point at a native object of this class; the base constructor gets the pointer
		/// converted by AECDbDispPropsWallSchem_SWIGUpcast. When cMemoryOwn is true, this wrapper
		/// becomes responsible for deleting the native object in Dispose.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public AECDbDispPropsWallSchem(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWallSchem_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new HandleRef(this, cPtr);
		}

		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		public static HandleRef getCPtr(AECDbDispPropsWallSchem obj) {
			// A null wrapper maps to a zero handle, so static helpers that take optional objects
			// can forward null to native code without dereferencing anything.
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}

		/// <summary>
		/// Runs under a lock on this instance, so concurrent Dispose calls run one at a time.
		/// swigCMemOwn is cleared before the native delete, and the handle is zeroed afterwards, so
		/// a second call skips the delete and cannot free the object twice. The base Dispose runs
		/// on every call, including repeated ones.
		/// </summary>
		protected override void Dispose(bool disposing) {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if(swigCMemOwn) {
						swigCMemOwn = false;
						CyneNix.delete_AECDbDispPropsWallSchem(swigCPtr);
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				base.Dispose(disposing);
			}
		}

    /// <summary>
    /// Static members marked new hide the base class versions, so calling through a base-typed
    /// reference reaches the base implementation instead. The pointer from the native cast is
    /// wrapped as returned, without a null check here.
    /// </summary>
    public static new AECDbDispPropsWallSchem cast(OdRxObject pObj) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_cast(OdRxObject.getCPtr(pObj));
      AECDbDispPropsWallSchem result = null;
      if (trans != null) {
        // Two wrappers share one native pointer: the owning one is held by the transaction, which
        // ties the native object's lifetime to the transaction, and the non-owning one goes to the
        // caller. Disposing the caller's copy therefore never deletes the object.
        trans.AddObject((AECDbDispPropsWallSchem)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallSchem), ret, true));
        result = (AECDbDispPropsWallSchem)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallSchem), ret, false);
      }
      else {
        result = (AECDbDispPropsWallSchem)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallSchem), ret, true);
      }
      // The check comes after wrapping, so if the native call recorded an exception, an owning
      // wrapper may already have been added to the transaction before the throw.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// The class descriptor is wrapped as non-owning, so disposing the returned OdRxClass never
    /// deletes the native descriptor.
    /// </summary>
    public new static OdRxClass desc() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsWallSchem_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same non-owning wrapping as desc, but the descriptor is looked up from this instance's
    /// native pointer.
    /// </summary>
    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsWallSchem_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The helper chooses the managed wrapper type itself, and the result is non-owning; a null
    /// protocolClass is sent to native code as a zero pointer.
    /// </summary>
    public override OdRxObject queryX(OdRxClass protocolClass) {
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWallSchem_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Uses the same ownership split as cast: with an active transaction, the transaction owns the
    /// new native object, not the caller.
    /// </summary>
    public new static AECDbDispPropsWallSchem createObject() {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_createObject();
      AECDbDispPropsWallSchem result = null;
      if (trans != null) {
        trans.AddObject((AECDbDispPropsWallSchem)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallSchem), ret, true));
        result = (AECDbDispPropsWallSchem)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallSchem), ret, false);
      }
      else {
        result = (AECDbDispPropsWallSchem)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWallSchem), ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// The value is the unsigned 16-bit code returned by the native object, passed through
    /// unchanged.
    /// </summary>
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispPropsWallSchem_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Hides rather than overrides the base referenceModule, so the wrapper that runs depends on
    /// the reference's static type.
    /// </summary>
    public new void referenceModule() {
      CyneNix.AECDbDispPropsWallSchem_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native int status is cast straight to OdResult; codes not defined in the enum still come
    /// through as raw numeric values.
    /// </summary>
    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispPropsWallSchem_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
    }

    /// <summary>
    /// Writes through the given filer's native pointer; this method has no return status, so only a
    /// pending native exception signals failure.
    /// </summary>
    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispPropsWallSchem_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Object ids follow the same transaction ownership split as the wrappers above.
    /// bCreateIfNotFound is passed straight through, and what is returned when the flag is false
    /// and nothing is found depends on native code.
    /// </summary>
    public static new OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Calls a separate native overload that takes no create flag, so whatever default applies is
    /// chosen on the native side, not in this wrapper.
    /// </summary>
    public static new OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Takes an existing database object rather than a database; the object's native pointer is
    /// forwarded with the create flag.
    /// </summary>
    public static new OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Object-based lookup without a create flag, routed to its own native overload.
    /// </summary>
    public static new OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Takes only the database; the returned id is wrapped with the usual transaction ownership
    /// rule.
    /// </summary>
    public static new OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// strName is marshalled to native code as is; a null string is not checked here before the
    /// call.
    /// </summary>
    public static new OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Name-less overload; it resolves through a separate native entry point from the named
    /// version.
    /// </summary>
    public static new OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Same as the named database lookup, but it is anchored on an existing object's native
    /// pointer.
    /// </summary>
    public static new OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Creation counterpart of GetAECObject; the returned id follows the same ownership split, so
    /// with a transaction active the transaction holds the owning id.
    /// </summary>
    public static new OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Name-less creation overload with its own native entry point.
    /// </summary>
    public static new OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Creates relative to an existing object, not a database, passing strName through.
    /// </summary>
    public static new OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Object-based creation without a name, using a separate native overload.
    /// </summary>
    public static new OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId result = null;
      if (trans != null) {
        trans.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      }
      else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// The untyped helper builds the wrapper and the result is cast to AECDispCompEnt; a null stays
    /// null, but a wrapper of any other type would raise InvalidCastException. Ownership follows
    /// the transaction rule.
    /// </summary>
    public AECDispCompEnt GetBaselineComp() {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetBaselineComp(swigCPtr);
      AECDispCompEnt result = null;
      if (trans != null) {
        trans.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
        result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Same wrapping and ownership pattern as GetBaselineComp, for a different component of this
    /// object.
    /// </summary>
    public AECDispCompEnt GetMarkerComp() {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetMarkerComp(swigCPtr);
      AECDispCompEnt result = null;
      if (trans != null) {
        trans.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
        result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Same pattern as GetBaselineComp; each call builds new wrappers, so repeated calls return
    /// distinct managed objects over native components.
    /// </summary>
    public AECDispCompEnt GetCenterLineComp() {
      MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWallSchem_GetCenterLineComp(swigCPtr);
      AECDispCompEnt result = null;
      if (trans != null) {
        trans.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
        result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
      }
      else {
        result = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Passes the database's native pointer to the native object; a null pDb is sent as a zero
    /// handle.
    /// </summary>
    public override void SetDbProperties(OdDbDatabase pDb) {
      CyneNix.AECDbDispPropsWallSchem_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Works from a raw pointer, not an instance, so a class name can be obtained before any
    /// wrapper exists.
    /// </summary>
    protected static new string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECDbDispPropsWallSchem_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Gives callers a separately named entry point that returns whatever the inherited
    /// drawableType reports for this object.
    /// </summary>
    new public virtual OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }

    }

}
