/*
 * Wraps a native AECDbDispRepAnchor object derived from AECDbDispRep, routing each member to its
 * own CyneNix function and then rethrowing any pending native exception. The base is built on the
 * upcast pointer while this class stores the derived one for its own calls. When cast or
 * createObject runs inside a MemoryTransaction, the transaction takes the owning wrapper and the
 * caller receives a non-owning one; outside a transaction the caller's wrapper owns the object.
 * Dispose deletes the native object only if owned, then chains to the base.
 */
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;

    public class AECDbDispRepAnchor : Teigha.Arc.AECDbDispRep {
        /// <summary>
        /// Pointer used for the AECDbDispRepAnchor entry points; the base keeps the upcast form for
        /// its own calls.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// The same cMemoryOwn flag goes to the base, so ownership starts out equal at both levels.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispRepAnchor(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepAnchor_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Returns a zero handle for null, which the native side receives as a null pointer.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbDispRepAnchor obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    // The flag is reset before AECDbDispRepAnchor is deleted, so no later Dispose
                    // repeats the delete.
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_AECDbDispRepAnchor(swigCPtr);
                    }
                    // Later member calls on this level now pass a null pointer.
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Chained even on repeat calls so the AECDbDispRep level can release its handle.
                base.Dispose(disposing);
            }
        }

  /// <summary>
  /// Declared new, so the version called depends on the static type used at the call site.
  /// </summary>
  public new static AECDbDispRepAnchor cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepAnchor_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepAnchor ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRepAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchor), cPtr, true)));
      ret = ((AECDbDispRepAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchor), cPtr, false));
    }
    else {
      ret = ((AECDbDispRepAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchor), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static class descriptor, wrapped without ownership.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepAnchor_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the class from this instance's native object rather than from the static descriptor.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepAnchor_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepAnchor_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership of the new native object follows the transaction rule used by cast.
  /// </summary>
  public static new AECDbDispRepAnchor createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRepAnchor_createObject();
    AECDbDispRepAnchor ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRepAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchor), cPtr, true)));
      ret = ((AECDbDispRepAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchor), cPtr, false));
    }
    else {
      ret = ((AECDbDispRepAnchor)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepAnchor), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepAnchor_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Not an override; a call through an AECDbDispRep reference reaches the base native function
  /// instead.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRepAnchor_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int from the native call becomes an OdResult by a direct cast.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepAnchor_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepAnchor_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Needs only a raw pointer, so it can be asked before any wrapper exists.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepAnchor_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Redeclared with its own virtual slot, so it hides AECDbDispRep's forwarder instead of overriding
/// it.
/// </summary>
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}
}
