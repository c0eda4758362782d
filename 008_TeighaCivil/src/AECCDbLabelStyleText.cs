/*
 * Wraps a native label style text object so managed code can create it, cast to it, query its
 * class and edit its justification. Every method passes swigCPtr to a matching CyneNix function,
 * then checks CyneNix.SWIGPendingException and rethrows any error the native call recorded.
 * createObject and cast give ownership either to the current memory transaction or to the returned
 * wrapper. Dispose and the finalizer delete the native object only while this wrapper still owns
 * it.
 */
namespace Teigha.Civil {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/**
  <summary>
  .NET wrapper class for AECCDbLabelStyleText.
  </summary>
  <group dotnet_ignore="true"/>
*/
public class AECCDbLabelStyleText : AECCDbLabelStyle {
  /// <summary>
  /// Native pointer typed for this class. The base class keeps its own upcast copy, and Dispose
  /// zeroes this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Per-instance lock around the ownership check and the native delete in Dispose.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base class receives the pointer converted by AECCDbLabelStyleText_SWIGUpcast, while this
  /// class stores the pointer as given. cMemoryOwn decides whether Dispose deletes the native
  /// object.
  /// </summary>
  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public AECCDbLabelStyleText(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbLabelStyleText_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsableAttribute(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbLabelStyleText obj) {
    // A null wrapper maps to a zero handle, so the native call receives a null pointer instead of
    // this method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose. An explicit Dispose followed by finalization does not delete
  /// twice, because the owner flag is already cleared.
  /// </summary>
  ~AECCDbLabelStyleText() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
    if (swigCMemOwn) {
      lock(locker) {
        // Rechecked under the lock. Clearing swigCMemOwn before delete_AECCDbLabelStyleText means
        // a later call finds nothing to release.
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECCDbLabelStyleText(swigCPtr);
        }
      }
      swigCMemOwn = false;
    }
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Runs after this level's handle is cleared, so the base class then releases its own handle.
    base.Dispose();
  }
  public static new AECCDbLabelStyleText cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECCDbLabelStyleText_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCDbLabelStyleText ret = null;
    // With an active memory transaction, the transaction gets an owning wrapper and the caller
    // gets a non-owning one over the same pointer, so the transaction controls the native
    // lifetime. Without one, the returned wrapper owns the object.
    if (mt != null) {
      mt.AddObject((AECCDbLabelStyleText)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECCDbLabelStyleText)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECCDbLabelStyleText)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    // Native errors are held as pending and rethrown here, after the wrapper has already been
    // built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
      // The class descriptor is wrapped with ownership false, so disposing the result never
      // deletes the descriptor.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbLabelStyleText_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbLabelStyleText_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbLabelStyleText_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast, applied to a newly created native object.
  /// </summary>
  public new static AECCDbLabelStyleText createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECCDbLabelStyleText_createObject();
    AECCDbLabelStyleText ret = null;
    if (mt != null) {
      mt.AddObject((AECCDbLabelStyleText)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true));
      ret = (AECCDbLabelStyleText)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false);
    } else {
      ret = (AECCDbLabelStyleText)Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbLabelStyleText_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new void referenceModule() {
    CyneNix.AECCDbLabelStyleText_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECCDbLabelStyleText_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbLabelStyleText_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.TD.OdDbObjectId GetParent() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbLabelStyleText_GetParent(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public TextJustification GetJustification() {
    // The native int is cast straight to TextJustification with no range check, and
    // SetJustification sends (int)eValue back the same way.
    TextJustification ret = (TextJustification)CyneNix.AECCDbLabelStyleText_GetJustification(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetJustification(TextJustification eValue) {
    CyneNix.AECCDbLabelStyleText_SetJustification(swigCPtr, (int)eValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setDefaultsForPointLabelStyleComponent() {
    CyneNix.AECCDbLabelStyleText_setDefaultsForPointLabelStyleComponent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
