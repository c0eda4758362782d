/*
 * Wraps a native AECDbDispRep2dSection object, a subclass of AECDbDispRep, and forwards each
 * member to its own CyneNix entry points, rethrowing any exception left pending after the call.
 * The constructor passes the upcast pointer to AECDbDispRep and keeps the derived pointer for
 * calls made here. cast and createObject share the transaction rule: with a current
 * MemoryTransaction the owning wrapper goes to the transaction and the caller gets a non-owning
 * one. Dispose deletes the native object only when this wrapper owns it, then disposes the base
 * level.
 */
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;

    public class AECDbDispRep2dSection : Teigha.Arc.AECDbDispRep {
        /// <summary>
        /// Derived-level pointer, separate from the upcast pointer the base keeps; both must be
        /// released, which the chained Dispose calls do.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// cMemoryOwn is passed to the base as well, so both levels start with the same ownership
        /// flag.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public AECDbDispRep2dSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRep2dSection_SWIGUpcast(cPtr), cMemoryOwn) {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECDbDispRep2dSection obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        protected override void Dispose(bool disposing) {
            lock(this) {
                // A zero handle means this level is already released; only the base Dispose then
                // runs.
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        // Clearing ownership before the native delete means a second Dispose
                        // cannot delete the same object again.
                        swigCMemOwn = false;
                        CyneNix.delete_AECDbDispRep2dSection(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                // Always called, so the AECDbDispRep level releases its own handle too.
                base.Dispose(disposing);
            }
        }

  /// <summary>
  /// Hides AECDbDispRep.cast with new; calling cast through the base type returns a base wrapper
  /// instead of this one.
  /// </summary>
  public new static AECDbDispRep2dSection cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRep2dSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRep2dSection ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRep2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep2dSection), cPtr, true)));
      ret = ((AECDbDispRep2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep2dSection), cPtr, false));
    }
    else {
      ret = ((AECDbDispRep2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep2dSection), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Descriptor of this derived class, returned without ownership.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRep2dSection_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRep2dSection_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned wrapper is non-owning and created without a target type.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRep2dSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// New native instance; with a current transaction the transaction owns it and the returned
  /// wrapper does not.
  /// </summary>
  public static new AECDbDispRep2dSection createObject() {
    Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispRep2dSection_createObject();
    AECDbDispRep2dSection ret = null;
    if (transaction != null) {
      transaction.AddObject(((AECDbDispRep2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep2dSection), cPtr, true)));
      ret = ((AECDbDispRep2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep2dSection), cPtr, false));
    }
    else {
      ret = ((AECDbDispRep2dSection)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRep2dSection), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRep2dSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base referenceModule rather than overriding it, so a call through an AECDbDispRep
  /// reference runs the base's native call.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispRep2dSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as int and is cast to OdResult without checks.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRep2dSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRep2dSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works from a raw pointer, so no wrapper or ownership is involved.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRep2dSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

/// <summary>
/// Forwards to drawableType(); this redeclaration hides the base vb_drawableType instead of
/// overriding it.
/// </summary>
public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}
}
