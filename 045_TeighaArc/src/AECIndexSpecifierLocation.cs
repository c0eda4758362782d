/*
 * Wraps a native index specifier whose state is three boolean flags, start, middle and end, and
 * lets callers ask whether it applies to an element index within a count. Each member forwards
 * swigCPtr to a CyneNix entry point and then checks SWIGPendingException so native errors become
 * managed exceptions. cast and createObject register a flagged wrapper with the current
 * transaction when MemoryManager reports one, and Dispose deletes the native object only while
 * this wrapper still owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECIndexSpecifierLocation : AECIndexSpecifier {
  /// <summary>
  /// Holds the native pointer as this derived type, separate from the upcast pointer the base class
  /// keeps.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base is built from the SWIGUpcast pointer because the derived and base native addresses
  /// need not be equal.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECIndexSpecifierLocation(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECIndexSpecifierLocation_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, so a null wrapper reaches native code as a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECIndexSpecifierLocation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops concurrent Dispose calls from racing, and clearing swigCMemOwn before the
  /// delete keeps a repeat call from freeing the object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECIndexSpecifierLocation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Two wrappers over one smart pointer when a transaction exists: the transaction gets the one
  /// created with true, the caller gets the one created with false.
  /// </summary>
  public static AECIndexSpecifierLocation cast(OdRxObject pObj) {
    var trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var smartPtr = CyneNix.AECIndexSpecifierLocation_cast(OdRxObject.getCPtr(pObj));
    AECIndexSpecifierLocation ret = null;

    if (trans != null) {
      trans.AddObject((AECIndexSpecifierLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierLocation), smartPtr, true));
      ret = (AECIndexSpecifierLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierLocation), smartPtr, false);
    } else {
      ret = (AECIndexSpecifierLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierLocation), smartPtr, true);
    }
      
    // Native errors from the cast are raised only after the wrappers above are built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;

  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECIndexSpecifierLocation_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECIndexSpecifierLocation_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECIndexSpecifierLocation_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same transaction rule as cast; with no transaction the caller receives the only wrapper,
  /// created with true.
  /// </summary>
  public static AECIndexSpecifierLocation createObject() {
    var trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();

    var smartPtr = CyneNix.AECIndexSpecifierLocation_createObject();
    AECIndexSpecifierLocation ret = null;

    if (trans != null) {
      trans.AddObject((AECIndexSpecifierLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierLocation), smartPtr, true));
      ret = (AECIndexSpecifierLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierLocation), smartPtr, false);
    } else {
      ret = (AECIndexSpecifierLocation)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierLocation), smartPtr, true);
    }
      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECIndexSpecifierLocation_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECIndexSpecifierLocation_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int status is returned as OdResult.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECIndexSpecifierLocation_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECIndexSpecifierLocation_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Start, middle and end are separate flags with their own setters, so any combination, including
  /// all false, can be stored.
  /// </summary>
  public bool IsStart() {
    bool ret = CyneNix.AECIndexSpecifierLocation_IsStart(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsStart(bool bIsStart) {
    CyneNix.AECIndexSpecifierLocation_SetIsStart(swigCPtr, bIsStart);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsMiddle() {
    bool ret = CyneNix.AECIndexSpecifierLocation_IsMiddle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsMiddle(bool bIsMiddle) {
    CyneNix.AECIndexSpecifierLocation_SetIsMiddle(swigCPtr, bIsMiddle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsEnd() {
    bool ret = CyneNix.AECIndexSpecifierLocation_IsEnd(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsEnd(bool bIsEnd) {
    CyneNix.AECIndexSpecifierLocation_SetIsEnd(swigCPtr, bIsEnd);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// For a given element index out of iNumOfElements, the native code decides which of the start,
  /// middle or end flags covers it.
  /// </summary>
  public override bool IsAppliedTo(ushort iIndex, ushort iNumOfElements) {
    bool ret = CyneNix.AECIndexSpecifierLocation_IsAppliedTo(swigCPtr, iIndex, iNumOfElements);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static lookup of the native class name, taking a raw pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECIndexSpecifierLocation_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
