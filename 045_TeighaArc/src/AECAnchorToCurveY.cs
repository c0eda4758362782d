/*
 * Wraps a native anchor setting that places an object across a curve's width, measured from the
 * centre, left edge or right edge of the curve to the object's centre, front or back, with a
 * stored offset. It also relays insertion offsets that the native side computes from widths. Each
 * call passes swigCPtr to CyneNix and then rethrows any pending native exception. createObject and
 * cast decide ownership from the current MemoryTransaction, and Dispose deletes the native object
 * only when this wrapper owns it.
 */
namespace Teigha.Arc {
  using global::System;
  using global::System.Runtime.InteropServices;

  public class AECAnchorToCurveY : AECImpObj {
    /// <summary>
    /// Holds this class's own native address, hiding the base field so the calls below pass the
    /// underived pointer; HandleRef keeps this wrapper alive during a native call.
    /// </summary>
    internal new HandleRef swigCPtr;
    /// <summary>
    /// The base gets the pointer converted by AECAnchorToCurveY_SWIGUpcast, while cPtr is kept
    /// unchanged here; cMemoryOwn decides whether Dispose deletes the native object.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECAnchorToCurveY(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECAnchorToCurveY_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    new public static HandleRef getCPtr(AECAnchorToCurveY obj) {
      // A null wrapper maps to a zero handle instead of throwing.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    protected override void Dispose(bool disposing) {
      lock(this) {
        // Ownership is cleared before the delete, so repeated Dispose calls cannot free the native
        // object twice.
        if(swigCPtr.Handle != IntPtr.Zero) { if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECAnchorToCurveY(swigCPtr);
          }
          // The handle is zeroed even when nothing was deleted, so later calls pass a null
          // pointer.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Passed to native code as ints, so declaration order fixes the stored values:
    /// eCenterOfCurveWidth 0, eLeftEdgeOfCurveWidth 1, eRightEdgeOfCurveWidth 2.
    /// </summary>
    public enum From {
      eCenterOfCurveWidth,
      eLeftEdgeOfCurveWidth,
      eRightEdgeOfCurveWidth
    }

    /// <summary>
    /// Stored through SetTo and GetTo as eCenter 0, eFront 1, eBack 2; reordering the members
    /// changes the stored meaning.
    /// </summary>
    public enum To {
      eCenter,
      eFront,
      eBack
    }

    public static AECAnchorToCurveY cast(Teigha.Core.OdRxObject pObj) {
			global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECAnchorToCurveY_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECAnchorToCurveY ret = null;
      // With an open transaction, the transaction owns one wrapper and the caller receives a
      // non-owning one; otherwise the returned wrapper owns the native object.
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveY), cPtr, true));
        ret = (AECAnchorToCurveY)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveY), cPtr, false);
      } else {
        ret = (AECAnchorToCurveY)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveY), cPtr, true);
      }
      // Checked after the wrappers exist, so a pending cast error throws before ret is returned.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.Core.OdRxClass desc() {
			// Wrapped without ownership, so disposing the descriptor leaves the native class
			// intact.
			global::Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECAnchorToCurveY_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdRxClass isA() {
			global::Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECAnchorToCurveY_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
			// The extension object is returned as a plain OdRxObject that does not own its native
			// counterpart.
			global::Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECAnchorToCurveY_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static AECAnchorToCurveY createObject() {
			global::Teigha.Core.MemoryTransaction mt = global::Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Follows the same transaction ownership split as cast.
      IntPtr cPtr = CyneNix.AECAnchorToCurveY_createObject();
      AECAnchorToCurveY ret = null;
      if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveY), cPtr, true));
        ret = (AECAnchorToCurveY)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveY), cPtr, false);
      } else {
        ret = (AECAnchorToCurveY)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECAnchorToCurveY), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual ushort GetAECType() {
      ushort ret = CyneNix.AECAnchorToCurveY_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECAnchorToCurveY_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      // A failed read is reported through the returned OdResult; only a pending native exception
      // throws.
      Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECAnchorToCurveY_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECAnchorToCurveY_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetOffset() {
      double ret = CyneNix.AECAnchorToCurveY_GetOffset(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetOffset(double dOffset) {
      // The value is forwarded without any range check.
      CyneNix.AECAnchorToCurveY_SetOffset(swigCPtr, dOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECAnchorToCurveY.From GetFrom() {
      AECAnchorToCurveY.From ret = (AECAnchorToCurveY.From)CyneNix.AECAnchorToCurveY_GetFrom(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetFrom(AECAnchorToCurveY.From eFrom) {
      // Converted with (int), so the enum's declaration order is the stored value.
      CyneNix.AECAnchorToCurveY_SetFrom(swigCPtr, (int)eFrom);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public AECAnchorToCurveY.To GetTo() {
      AECAnchorToCurveY.To ret = (AECAnchorToCurveY.To)CyneNix.AECAnchorToCurveY_GetTo(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetTo(AECAnchorToCurveY.To eTo) {
      CyneNix.AECAnchorToCurveY_SetTo(swigCPtr, (int)eTo);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Unlike the X anchor, this takes only a width and has no bounds-adjusting overload.
    /// </summary>
    public double GetInsertionOffset(double dWidth) {
      double ret = CyneNix.AECAnchorToCurveY_GetInsertionOffset(swigCPtr, dWidth);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public double GetOriginInsertionOffset(double dWidth, double dObjectWidth, double dRadius) {
      // The width, object width and radius are passed unchanged; the result is computed natively
      // and relayed.
      double ret = CyneNix.AECAnchorToCurveY_GetOriginInsertionOffset(swigCPtr, dWidth, dObjectWidth, dRadius);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    protected static string getRealClassName(IntPtr ptr) {
      // Static and taking a raw pointer, so it can be called before any wrapper exists for that
      // pointer.
      string ret = CyneNix.AECAnchorToCurveY_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    private object locker = new object();

  }

}
