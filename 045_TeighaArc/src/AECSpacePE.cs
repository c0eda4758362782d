/*
 * Wraps a native AECSpacePE object through a HandleRef, using the same ownership, disposal and
 * pending-exception handling as the other wrappers here. Its own behaviour is a pair of static
 * calls that read and write a BoundSpaces value on an OdDbObject passed in by the caller. These
 * calls convert between the enum and an int at the native boundary and never touch an instance or
 * its pointer.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSpacePE : Teigha.Core.OdRxObject {
  /// <summary>
  /// Native pointer used for this class's calls. The base keeps the upcast copy.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Hands the upcast pointer to the base and keeps cPtr for itself. cMemoryOwn decides whether
  /// Dispose deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSpacePE(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSpacePE_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSpacePE obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only while this wrapper still owns it, then resets the handle.
  /// Repeated calls therefore only reach base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSpacePE(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  /// <summary>
  /// With a current transaction, mt gets the owning wrapper and the caller gets a non-owning one
  /// over the same pointer. Otherwise the caller's wrapper owns it.
  /// </summary>
  public static new AECSpacePE cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpacePE_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSpacePE ret = null;
    if(mt != null) {
      mt.AddObject((AECSpacePE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpacePE), ptr, true));
      ret = (AECSpacePE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpacePE), ptr, false);
    }
    else {
      ret = (AECSpacePE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpacePE), ptr, true);
    }
    // Checked after the wrappers are made, so a native error still leaves the owning wrapper
    // registered with mt.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpacePE_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSpacePE_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSpacePE_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Same ownership split as cast, applied to a freshly created object.
  /// </summary>
  public static new AECSpacePE createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECSpacePE_createObject();
    AECSpacePE ret = null;
    if(mt != null) {
      mt.AddObject((AECSpacePE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpacePE), ptr, true));
      ret = (AECSpacePE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpacePE), ptr, false);
    }
    else {
      ret = (AECSpacePE)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSpacePE), ptr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// Static: the value is read from pObject, not from this wrapper. The native int is cast to
  /// BoundSpaces with no check that it names a defined member.
  /// </summary>
  public static BoundSpaces GetBoundSpaces(Teigha.TD.OdDbObject pObject) {
    BoundSpaces ret = (BoundSpaces)CyneNix.AECSpacePE_GetBoundSpaces(Teigha.TD.OdDbObject.getCPtr(pObject));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// eType is sent as its int value. A null pObject reaches the native side as a zero pointer
  /// through getCPtr.
  /// </summary>
  public static void SetBoundSpaces(Teigha.TD.OdDbObject pObject, BoundSpaces eType) {
    CyneNix.AECSpacePE_SetBoundSpaces(Teigha.TD.OdDbObject.getCPtr(pObject), (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }
  
  /// <summary>
  /// Looks up the native class name from a raw pointer. The new modifier hides the base class's
  /// method.
  /// </summary>
  protected static new string getRealClassName(System.IntPtr ptr) {
    string ret = CyneNix.AECSpacePE_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
} // class AECSpacePE

} // namespace
