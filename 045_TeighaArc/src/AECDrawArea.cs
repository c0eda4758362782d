/*
 * Wraps a native AECDrawArea object in a managed handle so that .NET code can create one, cast to
 * it, read its runtime class, query extensions and ask it to draw its display properties. Each
 * method passes swigCPtr to a matching CyneNix entry point, then rethrows any exception the native
 * side left pending. Whether Dispose frees the native object depends on swigCMemOwn, which is set
 * at construction and cleared once the object has been released.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDrawArea : AECDrawCache {
  /// <summary>
  /// This holds the pointer for this exact type. The base class receives the separately upcast
  /// pointer, and the two can differ.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDrawArea(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawArea_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawArea obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private object locker = new object();
  /// <summary>
  /// If Dispose was never called, the garbage collector still reaches the native delete through
  /// this finalizer.
  /// </summary>
  ~AECDrawArea() {
    Dispose();
  }
    /// <summary>
    /// Releases all resources used by this AECDrawArea.
    /// </summary>
    public override void Dispose() {    
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The check is repeated inside the lock so that two threads racing into Dispose delete
          // the native object at most once. Ownership is cleared before the delete runs.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDrawArea(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed even for a non-owning wrapper, so repeated Dispose calls skip
      // straight to the base.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECDrawArea cast(OdRxObject pObj) {
    MemoryTransaction mt1 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawArea_cast(OdRxObject.getCPtr(pObj));
    AECDrawArea ret = null;
    if (mt1 != null)
    {
        // Under an active transaction, the transaction keeps the owning wrapper and the caller
        // receives a second, non-owning wrapper over the same pointer. The native object's
        // lifetime then follows the transaction, not the returned object.
        mt1.AddObject(ret = (AECDrawArea)Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDrawArea)Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
        ret = (AECDrawArea)Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Native errors are recorded during the call rather than thrown across the boundary. This line
    // raises them as managed exceptions.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The false flag means the returned class descriptor wrapper never deletes the native
    // descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawArea_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternal(CyneNix.AECDrawArea_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDrawArea_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawArea createObject() {
    MemoryTransaction mt1 = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawArea_createObject();
    AECDrawArea ret = null;
        if (mt1 != null)
        {
          mt1.AddObject(ret = (AECDrawArea)Helpers.odrxCreateObjectInternal(cPtr, true));
          ret = (AECDrawArea)Helpers.odrxCreateObjectInternal(cPtr, false);
        }
        else
        {
          ret = (AECDrawArea)Helpers.odrxCreateObjectInternal(cPtr, true);
        }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    // The draw context and both object ids go across as raw handles, and a null pGi becomes a null
    // native pointer through getCPtr.
    CyneNix.AECDrawArea_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

} // Namespace Arc
