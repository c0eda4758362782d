/*
 * Wraps a native display-representation dictionary record so managed code can create, cast, query
 * and persist it through CyneNix entry points. Every member passes the object's native pointer to
 * a matching CyneNix function, then rethrows any exception that call left pending. Methods
 * returning a new native object share one ownership rule: when a MemoryTransaction is current, an
 * owning wrapper is added to it and the caller gets a non-owning wrapper over the same pointer;
 * otherwise the caller's wrapper owns it. Dispose deletes the native object only if this wrapper
 * owns it, then lets the base clean up its own handle.
 */
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;

    public class AECDbDispRep : Teigha.Arc.AECDbDictRecord {
        /// <summary>
        /// Pointer to the native object as this class knows it; the base class holds the upcast
        /// pointer instead, so each level passes the pointer that matches its own entry points. It
        /// becomes zero after Dispose.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// The base receives the pointer converted by AECDbDispRep_SWIGUpcast, while this class
        /// keeps the unconverted one. cMemoryOwn decides whether Dispose deletes the native object.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispRep(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRep_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper maps to a zero handle, so passing null into a native call hands it a null
        /// pointer instead of throwing here.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbDispRep obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            // Locking the instance stops two concurrent Dispose calls from both deleting the
            // native object.
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // The ownership flag is cleared before the delete, so a repeated Dispose
                        // finds nothing to delete.
                        swigCMemOwn = false;
                        CyneNix.delete_AECDbDispRep(swigCPtr);
                    }
                    // With the handle zeroed, later Dispose calls skip straight to the base, and
                    // any later member call passes a null pointer.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Runs even when this level is already disposed, so the base can still release the
                // upcast handle it holds.
                base.Dispose(disposing);
            }
        }

  /// <summary>
  /// Asks the native side to cast pObj to this type and wraps the result. With a transaction, the
  /// transaction gets the owning wrapper and the caller a non-owning one; without one, the caller's
  /// wrapper owns the pointer and its Dispose deletes it. Declared new, so it hides the base cast
  /// instead of overriding it.
  /// </summary>
  public new static AECDbDispRep cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRep_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRep ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep), cPtr, true)));
      ret = ((AECDbDispRep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep), cPtr, false));
    }
    else {
      ret = ((AECDbDispRep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep), cPtr, true));
    }
    // This check follows every native call in the class; here the wrappers are already built when
    // a pending exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static descriptor for this class, wrapped without ownership, so disposing the result leaves
  /// the native descriptor alone.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRep_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Asks this instance's own native object for its class, unlike desc, which needs no instance.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRep_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses odrxCreateObjectInternal, which takes no target type, unlike the other wrapping calls
  /// here; the result never owns its pointer.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRep_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native instance; who owns it follows the same transaction rule as cast.
  /// </summary>
  public static AECDbDispRep createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRep_createObject();
    AECDbDispRep ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep), cPtr, true)));
      ret = ((AECDbDispRep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep), cPtr, false));
    }
    else {
      ret = ((AECDbDispRep)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRep_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not virtual: the derived wrappers hide it with new, so which native call runs depends on the
  /// static type of the reference.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispRep_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast straight to OdResult; no value is checked here.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRep_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRep_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes bCreateIfNotFound through unchanged, so the native side decides whether a missing
  /// dictionary is created. The returned OdDbObjectId wrapper follows the transaction ownership
  /// rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRep_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload without bCreateIfNotFound, so the native default applies.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRep_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same flow as GetAECDictionary, but the lookup starts from pObject rather than a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRep_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without bCreateIfNotFound; the native default applies.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRep_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each call builds a new OdDbObjectId wrapper, owned under the transaction rule, rather than
  /// returning a cached one.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetDispProps() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRep_GetDispProps(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if (transaction != null) {
      transaction.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null idDispProps reaches the native call as a null pointer through getCPtr.
  /// </summary>
  public void SetDispProps(Teigha.TD.OdDbObjectId idDispProps) {
    CyneNix.AECDbDispRep_SetDispProps(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDispProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is a managed string, so it stays usable after this object is disposed.
  /// </summary>
  public string GetExtendedName() {
    string ret = CyneNix.AECDbDispRep_GetExtendedName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetExtendedName(string strExtendedName) {
    CyneNix.AECDbDispRep_SetExtendedName(swigCPtr, strExtendedName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsBackground() {
    bool ret = CyneNix.AECDbDispRep_IsBackground(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsBackground(bool bBackground) {
    CyneNix.AECDbDispRep_SetIsBackground(swigCPtr, bBackground);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void subClose() {
    CyneNix.AECDbDispRep_subClose(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so it can report the native class name without a wrapper;
  /// declared new to hide the base version.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRep_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Virtual forwarder that returns drawableType(), giving derived classes a virtual member they can
/// override.
/// </summary>
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}
}
