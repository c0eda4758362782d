/*
 * Wraps the native AECGeSlabLoop object in a .NET class derived from AECGeRing. Each method passes
 * this wrapper's handle to a matching CyneNix function, then rethrows any exception that call left
 * pending. Wrappers come from the constructor, given a raw pointer, or from cast and createObject,
 * which check the current MemoryTransaction to decide which wrapper owns the native memory.
 * Dispose deletes the native object at most once, and only when this wrapper owns it, then hands
 * over to AECGeRing's disposal.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeSlabLoop : AECGeRing {
  /// <summary>
  /// Pointer to this class's own native object; the base gets the upcast pointer instead, which may
  /// differ, so calls in this class pass this handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn goes to the base, whose swigCMemOwn flag later decides whether Dispose deletes the
  /// native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeSlabLoop(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeSlabLoop_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeSlabLoop obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer and no
    // exception is raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The base Dispose runs on every path, inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so no later path can delete the same native
          // object again.
          swigCMemOwn = false;
          CyneNix.delete_AECGeSlabLoop(swigCPtr);
        }
        // Zeroing the handle makes a repeated Dispose skip the delete; this also happens when the
        // wrapper never owned the object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With an active transaction, two wrappers are built over the same pointer: the one added to the
  /// transaction gets ownership true and the returned one gets false, so the native lifetime
  /// follows the transaction. Without a transaction, the returned wrapper owns the object.
  /// </summary>
  public static AECGeSlabLoop cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memTran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeSlabLoop_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeSlabLoop ret = null;
    if (memTran != null) {
      memTran.AddObject((AECGeSlabLoop)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGeSlabLoop) , cPtr , true));
      ret = (AECGeSlabLoop)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGeSlabLoop) , cPtr , false);
    } else {
      ret = (AECGeSlabLoop)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGeSlabLoop) , cPtr , true);
    }
    // The check runs after the wrappers are built, so a native failure surfaces here as a .NET
    // exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class wrapper is created with ownership false, so disposing it never deletes the native
    // class description.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(Teigha.Core.OdRxClass) , CyneNix.AECGeSlabLoop_desc() , false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(Teigha.Core.OdRxClass) , CyneNix.AECGeSlabLoop_isA(swigCPtr) , false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeSlabLoop_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast: the transaction's wrapper owns the new native object
  /// when one is active, otherwise the caller's wrapper does.
  /// </summary>
  public static AECGeSlabLoop createObject() {
    Teigha.Core.MemoryTransaction memTran = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeSlabLoop_createObject();
    AECGeSlabLoop ret = null;
    if (memTran != null) {
      memTran.AddObject((AECGeSlabLoop)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGeSlabLoop) , cPtr , true));
      ret = (AECGeSlabLoop)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGeSlabLoop) , cPtr , false);
    } else {
      ret = (AECGeSlabLoop)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal( typeof(AECGeSlabLoop) , cPtr , true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeSlabLoop_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeSlabLoop_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeSlabLoop_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    // The native int is cast to OdResult without a range check; C# accepts values the enum does
    // not name.
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeSlabLoop_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both overloads forward the contour; this one also passes a segment class. A null argument
  /// reaches native code as a zero handle through getCPtr.
  /// </summary>
  public void Init(Teigha.FacetModeler.Contour2D rContour, Teigha.Core.OdRxClass pSegmentType) {
    CyneNix.AECGeSlabLoop_Init__SWIG_0(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rContour), Teigha.Core.OdRxClass.getCPtr(pSegmentType));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Init(Teigha.FacetModeler.Contour2D rContour) {
    CyneNix.AECGeSlabLoop_Init__SWIG_1(swigCPtr, Teigha.FacetModeler.Contour2D.getCPtr(rContour));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer, so it can be called without any wrapper for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECGeSlabLoop_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
