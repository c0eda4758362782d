/*
 * Wraps a native AECDraw2dSection, an AECDrawCache subclass, for managed callers through CyneNix.
 * Besides lifetime, casting and type queries, it overrides DispPropsDraw, which passes a draw
 * context and two object ids to native code. Each call rethrows any pending native exception.
 * Created or cast objects are owned by the current memory transaction when one exists, and by the
 * caller otherwise.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDraw2dSection : AECDrawCache {
  /// <summary>
  /// Native pointer kept for this class's own calls, apart from the upcast pointer given to the
  /// base class; it is zeroed when disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDraw2dSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDraw2dSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDraw2dSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDraw2dSection() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero ) {
      if (swigCMemOwn) {
        // Because of the recheck inside the lock, only one of two concurrent Dispose calls deletes
        // the native object; the flag is cleared before the delete.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDraw2dSection(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Prevents the finalizer from running Dispose again; the base class then disposes its own
    // part.
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDraw2dSection cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDraw2dSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDraw2dSection obj = null;
    // Two wrappers are made over one pointer: the owning one is registered with the transaction
    // and the non-owning one is returned.
    if (mt != null) {
      mt.AddObject((AECDraw2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDraw2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECDraw2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDraw2dSection_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDraw2dSection_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The extension object returned by queryX is wrapped with the owning flag false, like the
    // descriptors from desc and isA.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDraw2dSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation uses the same ownership rule as cast.
  /// </summary>
  public static AECDraw2dSection createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDraw2dSection_createObject();
    AECDraw2dSection obj = null;
    if (mt != null) {
      mt.AddObject((AECDraw2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDraw2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECDraw2dSection)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  public override void DispPropsDraw(AECGiDraw pAECDraw, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties) {
    // Forwards the draw context and the representation and properties ids as handles. Nothing is
    // returned, so errors appear only as a rethrown pending exception.
    CyneNix.AECDraw2dSection_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pAECDraw), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}
}
