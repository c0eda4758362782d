/*
 * Wraps a native index specifier that holds an explicit collection of ushort index values, with
 * calls to count, read, add and remove them. Every call forwards swigCPtr to CyneNix and then
 * rethrows any pending native exception. As in the other specifiers, cast and createObject hand a
 * flagged wrapper to the current transaction when one exists, and Dispose deletes the native
 * object only while this wrapper owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECIndexSpecifierExplicit : AECIndexSpecifier {
  /// <summary>
  /// Derived-type native pointer; the base class keeps its own upcast copy passed in by the
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Before storing cPtr, the constructor passes the upcast pointer and the ownership flag to the
  /// base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECIndexSpecifierExplicit(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECIndexSpecifierExplicit_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECIndexSpecifierExplicit obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before delete_AECIndexSpecifierExplicit and the handle is then
  /// zeroed, so repeated Dispose calls never delete twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECIndexSpecifierExplicit(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// If a transaction is active, it keeps the wrapper created with true and the caller receives a
  /// second wrapper created with false over the same smart pointer.
  /// </summary>
  public static AECIndexSpecifierExplicit cast(OdRxObject pObj) {
    var trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    var smartPtr = CyneNix.AECIndexSpecifierExplicit_cast(OdRxObject.getCPtr(pObj));
    AECIndexSpecifierExplicit ret = null;

    if (trans != null) {
      trans.AddObject((AECIndexSpecifierExplicit)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierExplicit), smartPtr, true));
      ret = (AECIndexSpecifierExplicit)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierExplicit), smartPtr, false);
    } else {
      ret = (AECIndexSpecifierExplicit)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierExplicit), smartPtr, true);
    }
      
    // The pending-exception check comes after wrapper creation, so a failed cast throws here
    // rather than returning silently.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;

  }

  public static OdRxClass desc() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECIndexSpecifierExplicit_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECIndexSpecifierExplicit_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECIndexSpecifierExplicit_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native object and wraps it using the same transaction-dependent choice of flag as
  /// cast.
  /// </summary>
  public static AECIndexSpecifierExplicit createObject() {
    var trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();

    var smartPtr = CyneNix.AECIndexSpecifierExplicit_createObject();
    AECIndexSpecifierExplicit ret = null;

    if (trans != null) {
      trans.AddObject((AECIndexSpecifierExplicit)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierExplicit), smartPtr, true));
      ret = (AECIndexSpecifierExplicit)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierExplicit), smartPtr, false);
    } else {
      ret = (AECIndexSpecifierExplicit)Helpers.odrxCreateObjectInternalUniversal(typeof(AECIndexSpecifierExplicit), smartPtr, true);
    }
      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECIndexSpecifierExplicit_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECIndexSpecifierExplicit_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The int returned by the native reader becomes OdResult unchanged.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECIndexSpecifierExplicit_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECIndexSpecifierExplicit_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns uint while stored values are ushort: positions and values use different types, so
  /// GetIndexByIndex takes a uint position and returns a ushort value.
  /// </summary>
  public uint GetIndexCount() {
    uint ret = CyneNix.AECIndexSpecifierExplicit_GetIndexCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The argument is a position in the collection, not an index value; its valid range and
  /// out-of-range behavior are up to the native side.
  /// </summary>
  public ushort GetIndexByIndex(uint iIndex) {
    ushort ret = CyneNix.AECIndexSpecifierExplicit_GetIndexByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Whether a value already present is stored again is left to the native implementation.
  /// </summary>
  public void AddIndex(ushort uiIndex) {
    CyneNix.AECIndexSpecifierExplicit_AddIndex(swigCPtr, uiIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a uint position, the same kind of argument GetIndexByIndex reads.
  /// </summary>
  public void RemoveIndexByIndex(uint uiIndex) {
    CyneNix.AECIndexSpecifierExplicit_RemoveIndexByIndex(swigCPtr, uiIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a ushort value rather than a position; passing a position here by mistake compiles only
  /// if it fits in ushort, so the two overload-like calls are easy to confuse.
  /// </summary>
  public void RemoveIndexByValue(ushort uiIndex) {
    CyneNix.AECIndexSpecifierExplicit_RemoveIndexByValue(swigCPtr, uiIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side decides whether index iIndex out of iNumOfElements is one of the stored
  /// values.
  /// </summary>
  public override bool IsAppliedTo(ushort iIndex, ushort iNumOfElements) {
    bool ret = CyneNix.AECIndexSpecifierExplicit_IsAppliedTo(swigCPtr, iIndex, iNumOfElements);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works from a raw pointer without a wrapper instance.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECIndexSpecifierExplicit_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
