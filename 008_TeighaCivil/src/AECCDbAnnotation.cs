/*
 * Wraps a native AEC annotation style object and exposes runtime type queries, creation and
 * casting, and DXF field reading and writing. It also holds enums named for borders, leaders and
 * layout modes. Creation and casting check the current memory transaction, so the native object's
 * lifetime can be tied to that transaction. Type queries return non-owning wrappers. Every native
 * call is followed by a check that rethrows any exception the native side left pending. Dispose
 * frees this class's pointer and then the base style's.
 */
using Teigha.Core;

namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

public class AECCDbAnnotation : AECCDbStyle {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbAnnotation(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbAnnotation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbAnnotation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbAnnotation() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if( swigCMemOwn ) {
        lock(locker) {
          // Ownership is cleared before the delete inside the lock, so a second Dispose or the
          // finalizer does not delete again.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbAnnotation(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECCDbAnnotation cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCDbAnnotation_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCDbAnnotation ret = null;
    // With an active transaction, an owning wrapper is handed to the transaction, and a second,
    // non-owning wrapper over the same pointer is returned. The transaction rather than the caller
    // then decides when the native object is released. Without a transaction, the returned wrapper
    // owns the object.
    if (t != null) {
      t.AddObject((AECCDbAnnotation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECCDbAnnotation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECCDbAnnotation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // Class descriptors are wrapped without ownership, so disposing the result never deletes the
    // descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbAnnotation_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbAnnotation_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The object found by the native query is wrapped without ownership, so disposing it does not
    // delete it.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbAnnotation_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECCDbAnnotation createObject() {
    Teigha.Core.MemoryTransaction t = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCDbAnnotation_createObject();
    AECCDbAnnotation ret = null;
    // Same transaction handling as cast: the transaction holds the owning wrapper and the caller
    // gets a non-owning one.
    if (t != null) {
      t.AddObject((AECCDbAnnotation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECCDbAnnotation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECCDbAnnotation)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbAnnotation_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCDbAnnotation_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult without any range check.
    int ret = CyneNix.AECCDbAnnotation_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbAnnotation_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public enum BorderType {
    /// <summary>
    /// The values start at 0, so ebtRectangular is the default value of a BorderType field.
    /// </summary>
    ebtRectangular,
    ebtRoundedRectangular,
    ebtCircular
  }

  public enum ForcedInsertion {
    efiNone,
    efiTop,
    efiBottom
  }

  public enum LayoutMode {
    /// <summary>
    /// The values act like bits: elmLabelAndTagModes is 3, which equals elmLabelMode 1 OR
    /// elmTagMode 2.
    /// </summary>
    elmLabelMode = 1,
    elmTagMode = 2,
    elmLabelAndTagModes = 3
  }

  public enum LeaderAttachment {
    elaTopOfTopLine,
    elaMiddleOfTopLine,
    elaMiddle,
    elaMiddleOfBottomLine,
    elaBottomOfBottomLine
  }

  public enum LeaderType {
    eltStraightLeader,
    eltSplineLeader
  }

  public enum PlaneReadable {
    eprFalse,
    eprTrue
  }

}

}
