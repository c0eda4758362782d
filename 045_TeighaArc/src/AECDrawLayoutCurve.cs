/*
 * Wraps a native layout-curve draw object whose only operation of its own is drawing it for a
 * display representation and property set. Its constructor gives the base class the upcast pointer
 * and keeps the raw pointer for its own calls. cast and createObject wrap returned pointers and,
 * when a memory transaction is open, also register a wrapper with it. Dispose deletes the native
 * object at most once before calling the base Dispose.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawLayoutCurve : AECDrawCache {
  /// <summary>
  /// Raw native pointer used by this class's calls; the base class holds the upcast form.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDrawLayoutCurve obj) {
    // Null maps to a zero handle, which native calls see as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawLayoutCurve(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawLayoutCurve_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  ~AECDrawLayoutCurve() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero ) {
      if (swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock so a finalizer and an explicit Dispose cannot both delete the
          // object.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Clearing the inherited flag first means base.Dispose finds ownership already
            // released.
            swigCMemOwn = false;
            CyneNix.delete_AECDrawLayoutCurve(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

	public new static AECDrawLayoutCurve cast( Teigha.Core.OdRxObject pObj ) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDrawLayoutCurve_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDrawLayoutCurve obj = null;
    if (mt != null) {
      // A wrapper made with true goes to the open transaction; the caller gets a second one made
      // with false over the same pointer.
      mt.AddObject((AECDrawLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDrawLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDrawLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

	new public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawLayoutCurve_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawLayoutCurve_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public override Teigha.Core.OdRxObject queryX( Teigha.Core.OdRxClass protocolClass ) {
	Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawLayoutCurve_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

	public static AECDrawLayoutCurve createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDrawLayoutCurve_createObject();
    AECDrawLayoutCurve obj = null;
    if (mt != null) {
      mt.AddObject((AECDrawLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDrawLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDrawLayoutCurve)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

	public override void DispPropsDraw( AECGiDraw pGi, Teigha.TD.OdDbObjectId idRepresentation, Teigha.TD.OdDbObjectId idProperties ) {
    // Both object ids are passed by handle; a null id reaches the native side as a null pointer.
    CyneNix.AECDrawLayoutCurve_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), Teigha.TD.OdDbObjectId.getCPtr(idRepresentation), Teigha.TD.OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
