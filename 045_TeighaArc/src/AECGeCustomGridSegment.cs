/*
 * Wraps a native segment type deriving from AECGeSegment2d so managed code can create or cast one,
 * read its type code, class descriptor and index, stream it through a DXF filer and copy another
 * object's state into it. Each call passes the segment's own native handle to a CyneNix entry
 * point and rethrows a pending native exception afterwards. Dispose frees the native segment only
 * if this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECGeCustomGridSegment : AECGeSegment2d {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn is passed to the base, where the ownership flag read by Dispose lives; the pointer
  /// stored here is the unconverted one, not the upcast one.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGeCustomGridSegment(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeCustomGridSegment_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeCustomGridSegment obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the ownership flag before the delete and zeroing the handle afterwards makes repeat
  /// calls do nothing at this level while still letting base.Dispose run.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeCustomGridSegment(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With no transaction open the caller receives the only wrapper and owns the native result; with
  /// one open, the caller's wrapper owns nothing.
  /// </summary>
  public static new AECGeCustomGridSegment cast (Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomGridSegment_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGeCustomGridSegment ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGridSegment), cPtr, true) as AECGeCustomGridSegment);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGridSegment), cPtr, false) as AECGeCustomGridSegment;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGridSegment), cPtr, true) as AECGeCustomGridSegment;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeCustomGridSegment_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECGeCustomGridSegment_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeCustomGridSegment_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native segment under the same ownership split as cast, so whether disposing the
  /// result frees the segment depends on whether a transaction was open at creation.
  /// </summary>
  public static AECGeCustomGridSegment createObject () {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGeCustomGridSegment_createObject();
    AECGeCustomGridSegment ret;
    if (mt != null) {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGridSegment), cPtr, true) as AECGeCustomGridSegment);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGridSegment), cPtr, false) as AECGeCustomGridSegment;
    }
    else {
      ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeCustomGridSegment), cPtr, true) as AECGeCustomGridSegment;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeCustomGridSegment_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeCustomGridSegment_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native status cast to OdResult; a failing status is returned, not thrown, unless
  /// native code also leaves an exception pending.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeCustomGridSegment_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeCustomGridSegment_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read from native code on each call; the managed wrapper stores no index.
  /// </summary>
  public uint GetIndex() {
    uint ret = CyneNix.AECGeCustomGridSegment_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null source becomes a zero handle through getCPtr, so native code receives a null pointer;
  /// what gets copied is decided there.
  /// </summary>
  public override void copyFrom(Teigha.Core.OdRxObject pSource) {
    CyneNix.AECGeCustomGridSegment_copyFrom(swigCPtr, Teigha.Core.OdRxObject.getCPtr(pSource));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Works on a raw pointer and touches no instance, so it can run before a wrapper for that
  /// pointer exists.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
	string ret = CyneNix.AECGeCustomGridSegment_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
