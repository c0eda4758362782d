/*
 * Wraps a native anchor setting that picks a point on a curve (its start, end or midpoint) and an
 * edge or centre of the attached object, plus a stored offset. It also relays insertion offsets
 * that the native side computes from lengths. Each method passes swigCPtr to a CyneNix function
 * and then rethrows any exception the native side left pending, so an error surfaces right after
 * the call that caused it. Instances come from createObject or cast, and the current
 * MemoryTransaction decides which wrapper owns the native object. Dispose deletes the native
 * object only when this wrapper owns it.
 */
namespace Teigha.Arc {
  using global::System;
  using global::System.Runtime.InteropServices;

  public class AECAnchorToCurveX : AECImpObj {
    /// <summary>
    /// Pointer to the native object as this class, kept next to the base's upcast pointer. Hiding
    /// the base field with new lets the methods here pass the underived address, and HandleRef
    /// keeps this wrapper alive during a native call.
    /// </summary>
    internal new HandleRef swigCPtr;
    /// <summary>
    /// The base receives the pointer converted by AECAnchorToCurveX_SWIGUpcast, while this class
    /// stores the original cPtr; cMemoryOwn decides whether Dispose deletes the native object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECAnchorToCurveX(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECAnchorToCurveX_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    new public static HandleRef getCPtr(AECAnchorToCurveX obj) {
      // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
      // failing here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        // Deletion needs both a non-zero handle and ownership; clearing the flag before the delete
        // means a second Dispose cannot delete the same native object again.
        if(swigCPtr.Handle != IntPtr.Zero) { if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECAnchorToCurveX(swigCPtr);
          }
          // The handle is zeroed for non-owning wrappers as well, so later calls through this
          // instance pass a null pointer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Always runs, after this level's pointer is cleared, whether or not this wrapper owned
        // the native object.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// SetFrom passes these values as ints and GetFrom casts them back, so declaration order fixes
    /// the stored number: eStartOfCurve 0, eEndOfCurve 1, eMidpointOfCurve 2. Reordering the
    /// members changes what is stored.
    /// </summary>
    public enum From {
      eStartOfCurve,
      eEndOfCurve,
      eMidpointOfCurve
    }

    /// <summary>
    /// Same int mapping as From, used by SetTo and GetTo: eCenter 0, eStartEdge 1, eEndEdge 2.
    /// </summary>
    public enum To {
      eCenter,
      eStartEdge,
      eEndEdge
    }

    public static AECAnchorToCurveX cast(Teigha.Core.OdRxObject pObj) {
			global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECAnchorToCurveX_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECAnchorToCurveX ret = null;
      // With an open transaction, an owning wrapper is registered with it and a second, non-owning
      // wrapper is returned, so disposing the returned object does not free the native one.
      // Without a transaction, the returned wrapper owns it.
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveX), cPtr, true));
        ret = (AECAnchorToCurveX)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveX), cPtr, false);
      } else {
        ret = (AECAnchorToCurveX)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveX), cPtr, true);
      }
      // Checked only after the wrappers are built, so a pending error from the cast throws and ret
      // is never returned.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.Core.OdRxClass desc() {
			// The class descriptor is wrapped without ownership, so disposing it never deletes the
			// native descriptor.
			global::Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECAnchorToCurveX_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdRxClass isA() {
			// Unlike desc, this is a per-instance call through swigCPtr; the returned descriptor
			// is not owned either.
			global::Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECAnchorToCurveX_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			// The extension object is wrapped as a plain OdRxObject without ownership.
			global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECAnchorToCurveX_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECAnchorToCurveX createObject() {
			global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Same ownership split as cast: an open MemoryTransaction takes the owning wrapper and the
      // caller gets a non-owning one.
      IntPtr cPtr = CyneNix.AECAnchorToCurveX_createObject();
      AECAnchorToCurveX ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveX), cPtr, true));
        ret = (AECAnchorToCurveX)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveX), cPtr, false);
      } else {
        ret = (AECAnchorToCurveX)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveX), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual ushort GetAECType() {
      ushort ret = CyneNix.AECAnchorToCurveX_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECAnchorToCurveX_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // The native result code is cast straight to OdResult, so a failed read comes back as that
      // value; only a pending native exception throws.
      Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECAnchorToCurveX_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECAnchorToCurveX_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetOffset() {
      double ret = CyneNix.AECAnchorToCurveX_GetOffset(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetOffset(double dOffset) {
      // No range check happens here; the value goes to native code unchanged.
      CyneNix.AECAnchorToCurveX_SetOffset(swigCPtr, dOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECAnchorToCurveX.From GetFrom() {
      AECAnchorToCurveX.From ret = (AECAnchorToCurveX.From)CyneNix.AECAnchorToCurveX_GetFrom(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFrom(AECAnchorToCurveX.From eFrom) {
      CyneNix.AECAnchorToCurveX_SetFrom(swigCPtr, (int)eFrom);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECAnchorToCurveX.To GetTo() {
      AECAnchorToCurveX.To ret = (AECAnchorToCurveX.To)CyneNix.AECAnchorToCurveX_GetTo(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetTo(AECAnchorToCurveX.To eTo) {
      CyneNix.AECAnchorToCurveX_SetTo(swigCPtr, (int)eTo);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each overload calls its own native function; this one passes adjustToBounds explicitly, and
    /// the one-argument form calls a function without that flag.
    /// </summary>
    public double GetInsertionOffset(double dLength, bool adjustToBounds) {
      double ret = CyneNix.AECAnchorToCurveX_GetInsertionOffset__SWIG_0(swigCPtr, dLength, adjustToBounds);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public double GetInsertionOffset(double dLength) {
      double ret = CyneNix.AECAnchorToCurveX_GetInsertionOffset__SWIG_1(swigCPtr, dLength);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// All three values are passed unchanged; the offset is computed natively and only relayed.
    /// </summary>
    public double GetOriginInsertionOffset(double dLength, double dObjectLength, double dRadius) {
      double ret = CyneNix.AECAnchorToCurveX_GetOriginInsertionOffset(swigCPtr, dLength, dObjectLength, dRadius);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public double GetDerivInsertionOffset(double dObjectLength) {
      double ret = CyneNix.AECAnchorToCurveX_GetDerivInsertionOffset(swigCPtr, dObjectLength);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    protected static string getRealClassName(IntPtr ptr) {
      // Static and taking a raw pointer, so it can be called before any wrapper exists for that
      // pointer.
      string ret = CyneNix.AECAnchorToCurveX_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    private object locker = new object();

  }

}
