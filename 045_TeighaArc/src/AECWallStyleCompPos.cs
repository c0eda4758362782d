/*
 * Wraps a native wall style component position object for managed callers. Each method passes this
 * object's handle to a CyneNix entry point, then rethrows any exception the native side left
 * pending. The constructor gives the upcast pointer to AECImpObj and keeps the unconverted one for
 * itself. Dispose deletes the native object only while this wrapper owns it. The factory methods
 * and the elevation, width and edge offset getters check the current MemoryTransaction to decide
 * which wrapper owns each returned native object.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;


public class AECWallStyleCompPos : AECImpObj {
  /// <summary>
  /// Native pointer for this exact type. As a HandleRef it keeps this wrapper reachable while a
  /// native call that uses it runs. Dispose resets it to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by the upcast entry point, while this class stores the
  /// original, so each level calls native code with a pointer of its own type. cMemoryOwn decides
  /// whether disposing deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECWallStyleCompPos(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECWallStyleCompPos_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECWallStyleCompPos obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of a
    // NullReferenceException in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the delete and the handle is zeroed after it, so a second
    // Dispose skips this block. A wrapper that never owned the object only drops its handle.
    // base.Dispose runs either way.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECWallStyleCompPos(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static AECWallStyleCompPos cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleCompPos_cast(OdRxObject.getCPtr(pObj));
    AECWallStyleCompPos ret;
    // With a transaction active, two wrappers share one pointer: an owning one handed to the
    // transaction and a non-owning one returned. Disposing the returned wrapper therefore never
    // deletes the native object. With no transaction, the caller's wrapper owns it.
    if (mt != null) {
      mt.AddObject((AECWallStyleCompPos)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleCompPos), result, true));
      ret = (AECWallStyleCompPos)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleCompPos), result, false);
    } else {
      ret = (AECWallStyleCompPos)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleCompPos), result, true);
    }
    // The check comes after the wrappers are built, so a pending native exception is thrown only
    // after any owning wrapper has already joined the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it never deletes the native
    // descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECWallStyleCompPos_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECWallStyleCompPos_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdRxObject queryX(OdRxClass protocolClass) {
    // Unlike desc and isA, no target type is passed to the helper here, and the caller receives
    // the result only as OdRxObject, without ownership.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECWallStyleCompPos_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the same ownership split as cast, applied to a newly created native object.
  /// </summary>
  public static AECWallStyleCompPos createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleCompPos_createObject();
    AECWallStyleCompPos ret;
    if (mt != null) {
      mt.AddObject((AECWallStyleCompPos)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleCompPos), result, true));
      ret = (AECWallStyleCompPos)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleCompPos), result, false);
    } else {
      ret = (AECWallStyleCompPos)Helpers.odrxCreateObjectInternalUniversal(typeof(AECWallStyleCompPos), result, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECWallStyleCompPos_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECWallStyleCompPos_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native status is cast to OdResult with no check that it is a defined member.
    OdResult ret = (OdResult)CyneNix.AECWallStyleCompPos_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECWallStyleCompPos_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public AECWallElev GetBottomElevation() {
    // Uses the transaction ownership split. The helper's result is cast to AECWallElev, which
    // throws InvalidCastException if the helper built a different wrapper type.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleCompPos_GetBottomElevation(swigCPtr);
    AECWallElev ret;
    if (mt != null) {
      mt.AddObject((AECWallElev)Helpers.odrxCreateObjectInternal(result, true));
      ret = (AECWallElev)Helpers.odrxCreateObjectInternal(result, false);
    } else {
      ret = (AECWallElev)Helpers.odrxCreateObjectInternal(result, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECWallElev GetTopElevation() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleCompPos_GetTopElevation(swigCPtr);
    AECWallElev ret;
    if (mt != null) {
      mt.AddObject((AECWallElev)Helpers.odrxCreateObjectInternal(result, true));
      ret = (AECWallElev)Helpers.odrxCreateObjectInternal(result, false);
    } else {
      ret = (AECWallElev)Helpers.odrxCreateObjectInternal(result, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECInstanceBasedValue GetWidth() {
    // Width and edge offset come back as AECInstanceBasedValue through the same ownership split
    // and cast as the elevation getters.
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleCompPos_GetWidth(swigCPtr);
    AECInstanceBasedValue ret;
    if (mt != null) {
      mt.AddObject((AECInstanceBasedValue)Helpers.odrxCreateObjectInternal(result, true));
      ret = (AECInstanceBasedValue)Helpers.odrxCreateObjectInternal(result, false);
    } else {
      ret = (AECInstanceBasedValue)Helpers.odrxCreateObjectInternal(result, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECInstanceBasedValue GetEdgeOffset() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr result = CyneNix.AECWallStyleCompPos_GetEdgeOffset(swigCPtr);
    AECInstanceBasedValue ret;
    if (mt != null) {
      mt.AddObject((AECInstanceBasedValue)Helpers.odrxCreateObjectInternal(result, true));
      ret = (AECInstanceBasedValue)Helpers.odrxCreateObjectInternal(result, false);
    } else {
      ret = (AECInstanceBasedValue)Helpers.odrxCreateObjectInternal(result, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes a raw pointer instead of a wrapper and needs no instance.
  /// </summary>
  protected static string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECWallStyleCompPos_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
