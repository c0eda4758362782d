/*
 * Wraps a native AECGeGridUVWRect object in a .NET class that keeps its own handle next to the
 * upcast pointer held by AECGeGridUVW. The static cast and createObject turn a raw pointer into a
 * wrapper and register it with the current MemoryTransaction when there is one. The other members
 * pass the stored handle to the matching CyneNix call. After each native call, a pending exception
 * recorded in CyneNix.SWIGPendingException is thrown before any result is returned. Dispose
 * deletes the native object only while this wrapper still owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class AECGeGridUVWRect : AECGeGridUVW {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor gets the pointer converted by AECGeGridUVWRect_SWIGUpcast, while swigCPtr
  /// keeps the unconverted cPtr, so this class and its base each call CyneNix with the pointer form
  /// of their own type.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGeGridUVWRect(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeGridUVWRect_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
    
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so null can go straight into CyneNix calls.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeGridUVWRect obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on the instance stops two concurrent Dispose calls from both deleting. swigCMemOwn is
  /// cleared before the delete, so the inherited flag is already false when base.Dispose runs.
  /// Zeroing swigCPtr makes a later Dispose skip this block.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeGridUVWRect(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a current transaction, two wrappers are built over the same pointer: the one added to the
  /// transaction is created with true and the returned one with false. With no transaction, the
  /// returned wrapper itself gets true. A null pObj becomes a zero handle through
  /// OdRxObject.getCPtr.
  /// </summary>
  public static AECGeGridUVWRect cast(OdRxObject pObj) { MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECGeGridUVWRect_cast(OdRxObject.getCPtr(pObj));AECGeGridUVWRect result = null;if(mt != null) {mt.AddObject((AECGeGridUVWRect)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVWRect), ret, true));result = (AECGeGridUVWRect)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVWRect), ret, false);}else{result = (AECGeGridUVWRect)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVWRect), ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result; }

  public static OdRxClass desc() { OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeGridUVWRect_desc(), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public override OdRxClass isA() { OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeGridUVWRect_isA(swigCPtr), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public override OdRxObject queryX(OdRxClass protocolClass) { OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGeGridUVWRect_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public static AECGeGridUVWRect createObject() { MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECGeGridUVWRect_createObject();AECGeGridUVWRect result = null;if(mt != null) {mt.AddObject((AECGeGridUVWRect)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVWRect), ret, true));result = (AECGeGridUVWRect)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVWRect), ret, false);}else{result = (AECGeGridUVWRect)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeGridUVWRect), ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result; }

  public override ushort GetAECType() { ushort ret = CyneNix.AECGeGridUVWRect_GetAECType(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public void referenceModule() { CyneNix.AECGeGridUVWRect_referenceModule(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The native int status is cast to OdResult unchanged, so a code with no named member still
  /// comes back as an OdResult value.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) { int ret = CyneNix.AECGeGridUVWRect_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return (OdResult)ret; }

  public override void dxfOutFields(OdDbDxfFiler pFiler) { CyneNix.AECGeGridUVWRect_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  protected new static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECGeGridUVWRect_getRealClassName(ptr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }
}
}
