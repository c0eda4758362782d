namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Managed wrapper over a native clip volume display object. The base class keeps the upcast
/// pointer, and this class keeps the pointer to the derived native object.
/// </summary>
public class AECDrawClipVol : AECDrawCache {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the pointer converted to its own type, because base and derived native addresses
  /// can differ. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawClipVol(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawClipVol_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawClipVol obj) {
    // A null wrapper maps to a zero handle, so it can still be passed to native code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawClipVol() {
    // The finalizer takes the same path as Dispose and deletes only if this wrapper still owns the
    // native object.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
          lock(locker) {
              // Checked again under the lock so that two callers, such as Dispose and the
              // finalizer, cannot both delete the native object.
              if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                  // Ownership is cleared before the delete, so a repeated Dispose finds nothing
                  // left to free.
                  swigCMemOwn = false;
                  CyneNix.delete_AECDrawClipVol(swigCPtr);
              }
          }
        swigCMemOwn = false;
      }
      // A zero handle turns later Dispose calls into no-ops at this level.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base releases its own part only after this level has dropped the derived pointer.
    base.Dispose();
  }

  public new static AECDrawClipVol cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction currentTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawClipVol_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawClipVol ret = null;
    // In a memory transaction, the transaction holds the owning wrapper and the caller gets a
    // non-owning one. The native object then lives until the transaction ends, not until the
    // returned wrapper is disposed.
    if(currentTransaction != null) {
      currentTransaction.AddObject(((AECDrawClipVol)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawClipVol)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else {
      ret = ((AECDrawClipVol)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    // Native errors are held as pending and rethrown here as managed exceptions.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static Teigha.Core.OdRxClass desc() {
    // Non-owning, so disposing this wrapper never deletes the class descriptor.
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawClipVol_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawClipVol_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawClipVol_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDrawClipVol createObject() {
    Teigha.Core.MemoryTransaction currentTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawClipVol_createObject();
    AECDrawClipVol ret = null;
    if(currentTransaction != null) {
      currentTransaction.AddObject(((AECDrawClipVol)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDrawClipVol)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    }
    else {
      ret = ((AECDrawClipVol)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void UpdateFields() {
    CyneNix.AECDrawClipVol_UpdateFields(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
