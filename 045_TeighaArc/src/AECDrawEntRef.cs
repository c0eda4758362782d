/*
 * Wraps a native entity-reference drawing object derived from AECDrawCache, exposing creation,
 * casting, runtime class queries and the display-properties draw call. Each method after Dispose
 * calls CyneNix and then rethrows any pending native exception. Dispose deletes the native object
 * only while this wrapper owns it, then chains to the base. As with the door wrapper, cast and
 * createObject hand ownership to an active memory transaction and return a non-owning wrapper.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECDrawEntRef : AECDrawCache {
  /// <summary>
  /// This class's own native pointer, kept apart from the upcast pointer given to the base. It is
  /// zeroed once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object ();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDrawEntRef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDrawEntRef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDrawEntRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECDrawEntRef() {
    Dispose();
  }

  public override void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) { 
          // Rechecked under the lock so that two concurrent Dispose calls cannot both reach the
          // delete. The flag is cleared before the delete.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) { 
            swigCMemOwn = false;
            CyneNix.delete_AECDrawEntRef(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECDrawEntRef cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawEntRef_cast(OdRxObject.getCPtr(pObj));
    AECDrawEntRef ret = null;
    // The transaction keeps the owning wrapper, and the caller's copy is non-owning. With no
    // transaction, the caller owns the object outright.
    if(mt != null)
    {
      mt.AddObject((AECDrawEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false)
      ;
    }
    else
      ret = (AECDrawEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)
      ;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Wrapped with ownership false, so disposing the descriptor never deletes the native class
    // object.
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawEntRef_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawEntRef_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDrawEntRef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDrawEntRef createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDrawEntRef_createObject();
    AECDrawEntRef ret = null;
    if(mt != null)
    {
      mt.AddObject((AECDrawEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDrawEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false)
      ;
    }
    else
      ret = (AECDrawEntRef)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)
      ;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void DispPropsDraw(AECGiDraw pGi, OdDbObjectId idRepresentation, OdDbObjectId idProperties) {
    // The object ids and the draw context are passed as native handles. A null argument becomes a
    // zero handle through getCPtr.
    CyneNix.AECDrawEntRef_DispPropsDraw(swigCPtr, AECGiDraw.getCPtr(pGi), OdDbObjectId.getCPtr(idRepresentation), OdDbObjectId.getCPtr(idProperties));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
