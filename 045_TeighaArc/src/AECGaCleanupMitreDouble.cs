/*
 * Wraps a native AECGaCleanupMitreDouble object with separate top and bottom cut offsets and a 2D
 * middle-point offset vector. Every method hands the stored native pointer to a matching CyneNix
 * entry, then rethrows any exception left pending by the native side. createObject and cast follow
 * the same ownership rule as AECGaCleanupButt: an active memory transaction keeps the owning
 * wrapper, otherwise the returned wrapper owns the native object. Offsets can be read and written
 * either through the Get/Set methods or through the m_ properties, which reach the native side
 * through their own entries.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECGaCleanupMitreDouble : AECGaCleanup {
  /// <summary>
  /// Hides the base pointer so this level holds the pointer for its own type; the base holds the
  /// upcast one.
  /// </summary>
  private new HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGaCleanupMitreDouble(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGaCleanupMitreDouble_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGaCleanupMitreDouble obj) {
    // Null maps to a zero handle, which reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership first prevents a second delete on a repeated Dispose.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGaCleanupMitreDouble(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECGaCleanupMitreDouble cast(Teigha.Core.OdRxObject pObj) {
    {
      Teigha.Core.MemoryTransaction instance = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECGaCleanupMitreDouble_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECGaCleanupMitreDouble tmp_ret = null;
      // The transaction receives the owning wrapper and the caller gets a non-owning one over the
      // same pointer, so disposing the returned object deletes nothing.
      if (instance != null) {
        instance.AddObject((AECGaCleanupMitreDouble)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupMitreDouble), cPtr, true));
        tmp_ret = (AECGaCleanupMitreDouble)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupMitreDouble), cPtr, false);
      } else {
        tmp_ret = (AECGaCleanupMitreDouble)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupMitreDouble), cPtr, true);
      }
      // A native failure is turned into a managed exception before any result is returned.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public static Teigha.Core.OdRxClass desc() {
    {
      Teigha.Core.OdRxClass tmp_ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGaCleanupMitreDouble_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public override Teigha.Core.OdRxClass isA() {
    {
      Teigha.Core.OdRxClass tmp_ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGaCleanupMitreDouble_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    {
      Teigha.Core.OdRxObject tmp_ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGaCleanupMitreDouble_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public static AECGaCleanupMitreDouble createObject() {
    {
      Teigha.Core.MemoryTransaction instance = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECGaCleanupMitreDouble_createObject();
      AECGaCleanupMitreDouble tmp_ret = null;
      // Same ownership split as cast, applied to a newly created native object.
      if (instance != null) {
        instance.AddObject((AECGaCleanupMitreDouble)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupMitreDouble), cPtr, true));
        tmp_ret = (AECGaCleanupMitreDouble)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupMitreDouble), cPtr, false);
      } else {
        tmp_ret = (AECGaCleanupMitreDouble)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGaCleanupMitreDouble), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public override ushort GetAECType() {
    ushort tmp_ret = CyneNix.AECGaCleanupMitreDouble_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_ret;
  }

  /// <summary>
  /// Hides rather than overrides, so base-typed calls reach the base entry.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECGaCleanupMitreDouble_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    {
      // The native result is cast to OdResult and returned, not thrown.
      Teigha.Core.OdResult tmp_ret = (Teigha.Core.OdResult)CyneNix.AECGaCleanupMitreDouble_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGaCleanupMitreDouble_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Top and bottom offsets each have their own native getter and setter; no range check is made on
  /// this side.
  /// </summary>
  public double GetTopCutOffset() {
    double tmp_ret = CyneNix.AECGaCleanupMitreDouble_GetTopCutOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_ret;
  }

  public void SetTopCutOffset(double dOffset) {
    CyneNix.AECGaCleanupMitreDouble_SetTopCutOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetBottomCutOffset() {
    double tmp_ret = CyneNix.AECGaCleanupMitreDouble_GetBottomCutOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_ret;
  }

  public void SetBottomCutOffset(double dOffset) {
    CyneNix.AECGaCleanupMitreDouble_SetBottomCutOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGeVector2d GetMiddlePointOffset() {
    {
      // The vector wrapper is built with ownership false, so disposing it does not delete the
      // native vector.
      Teigha.Core.OdGeVector2d tmp_ret = new Teigha.Core.OdGeVector2d(CyneNix.AECGaCleanupMitreDouble_GetMiddlePointOffset__SWIG_0(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  public void SetMiddlePointOffset(Teigha.Core.OdGeVector2d vMPOffset) {
    // The raw Handle is passed without the HandleRef, so vMPOffset is kept reachable until this
    // call returns.
    CyneNix.AECGaCleanupMitreDouble_SetMiddlePointOffset(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(vMPOffset).Handle);
    GC.KeepAlive(vMPOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base method; both out values are filled by one native call, so a caller gets top
  /// and bottom together.
  /// </summary>
  public override void GetOffsets(out double dTopOffset, out double dBottomOffset) {
    CyneNix.AECGaCleanupMitreDouble_GetOffsets(swigCPtr, out dTopOffset, out dBottomOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the parameterless overload, this one hands the native side the caller's own vector and
  /// returns the native bool; the two overloads reach different native entries.
  /// </summary>
  public override bool GetMiddlePointOffset(Teigha.Core.OdGeVector2d vOffset) {
    {
      bool tmp_ret = CyneNix.AECGaCleanupMitreDouble_GetMiddlePointOffset__SWIG_1(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return tmp_ret;
    }
  }

  /// <summary>
  /// These properties use native entries separate from GetTopCutOffset and SetTopCutOffset; the
  /// same holds for the bottom and middle-point members below.
  /// </summary>
  public double m_dTopOffset {
    set {
      CyneNix.AECGaCleanupMitreDouble_m_dTopOffset_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      {
        double tmp_ret = CyneNix.AECGaCleanupMitreDouble_m_dTopOffset_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return tmp_ret;
      }
    }
  }

  public double m_dBottomOffset {
    set {
      CyneNix.AECGaCleanupMitreDouble_m_dBottomOffset_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      {
        double tmp_ret = CyneNix.AECGaCleanupMitreDouble_m_dBottomOffset_get(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return tmp_ret;
      }
    }
  }

  public Teigha.Core.OdGeVector2d m_vMiddlePointOffset {
    set {
      // The HandleRef passed here keeps value reachable for the duration of the call.
      CyneNix.AECGaCleanupMitreDouble_m_vMiddlePointOffset_set(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      {
        IntPtr cPtr = CyneNix.AECGaCleanupMitreDouble_m_vMiddlePointOffset_get(swigCPtr);
        // A zero pointer yields null instead of a wrapper; otherwise the wrapper does not own the
        // vector, so disposing it leaves the native vector in place.
        Teigha.Core.OdGeVector2d tmp_ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGeVector2d(cPtr, false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return tmp_ret;
      }
    }
  }

  /// <summary>
  /// Static and taking a raw pointer, so no wrapper instance is needed.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string tmp_ret = CyneNix.AECGaCleanupMitreDouble_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return tmp_ret;
  }
}

}
