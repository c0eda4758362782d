/*
 * Exposes a native AECGeNestedGridDef, derived here from AECGeGridAssemblyDef, to .NET by passing
 * the handle in swigCPtr to CyneNix for every member. Instances come from cast or createObject,
 * which enlist a wrapper in the current MemoryTransaction when one exists. Besides the type,
 * class-description and DXF members, it reads and sets a division index as a ushort. Each
 * forwarding method checks CyneNix.SWIGPendingException right after the native call and rethrows,
 * so a failed call never returns a value.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class AECGeNestedGridDef : AECGeGridAssemblyDef {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Keeps the unconverted cPtr for its own calls, while AECGeGridAssemblyDef receives the pointer
  /// converted by AECGeNestedGridDef_SWIGUpcast.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECGeNestedGridDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridDef_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
    
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridDef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is cleared before delete_AECGeNestedGridDef, so base.Dispose finds the inherited
  /// flag false. Resetting swigCPtr to zero turns a repeated Dispose into a no-op at this level.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridDef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// When a transaction is current, the wrapper created with true goes to the transaction and a
  /// second wrapper over the same pointer, created with false, is returned. Otherwise one wrapper
  /// created with true is returned.
  /// </summary>
  public static AECGeNestedGridDef cast(OdRxObject pObj) { MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECGeNestedGridDef_cast(OdRxObject.getCPtr(pObj));AECGeNestedGridDef result = null;if(mt != null) {mt.AddObject((AECGeNestedGridDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDef), ret, true));result = (AECGeNestedGridDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDef), ret, false);}else{result = (AECGeNestedGridDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDef), ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result; }

  public static OdRxClass desc() { OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeNestedGridDef_desc(), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public override OdRxClass isA() { OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECGeNestedGridDef_isA(swigCPtr), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// Unlike the typed factories, the result is built by odrxCreateObjectInternal with no target
  /// type and with false.
  /// </summary>
  public override OdRxObject queryX(OdRxClass protocolClass) { OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridDef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// Same transaction handling as cast, applied to the pointer returned by
  /// AECGeNestedGridDef_createObject.
  /// </summary>
  public static AECGeNestedGridDef createObject() { MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();IntPtr ret = CyneNix.AECGeNestedGridDef_createObject();AECGeNestedGridDef result = null;if(mt != null) {mt.AddObject((AECGeNestedGridDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDef), ret, true));result = (AECGeNestedGridDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDef), ret, false);}else{result = (AECGeNestedGridDef)Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDef), ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return result; }

  public override ushort GetAECType() { ushort ret = CyneNix.AECGeNestedGridDef_GetAECType(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  public void referenceModule() { CyneNix.AECGeNestedGridDef_referenceModule(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) { int ret = CyneNix.AECGeNestedGridDef_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return (OdResult)ret; }

  public override void dxfOutFields(OdDbDxfFiler pFiler) { CyneNix.AECGeNestedGridDef_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The index travels as a ushort, so only 0 to 65535 can be expressed, and no range check is made
  /// on this side.
  /// </summary>
  public ushort GetDivisionIndex() { ushort ret = CyneNix.AECGeNestedGridDef_GetDivisionIndex(swigCPtr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }

  /// <summary>
  /// The value is handed to CyneNix unchanged, and a pending native exception surfaces here as a
  /// throw.
  /// </summary>
  public void SetDivision(ushort uiIndex) { CyneNix.AECGeNestedGridDef_SetDivision(swigCPtr, uiIndex);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  protected new static string getRealClassName(IntPtr ptr) { string ret = CyneNix.AECGeNestedGridDef_getRealClassName(ptr);if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();return ret; }
}
}
