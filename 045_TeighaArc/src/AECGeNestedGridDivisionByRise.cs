/*
 * Wraps a native nested-grid division object that is controlled by a rise offset. Every method
 * forwards to CyneNix using the handle in swigCPtr, then rethrows any pending native exception.
 * createObject and cast decide ownership from the current memory transaction, and Dispose deletes
 * the native object only while this wrapper owns it. This wrapper overrides neither GetCellCount
 * nor GetCellsDims, so calls to those reach the base class implementation.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGeNestedGridDivisionByRise : AECGeNestedGridDivision {
  /// <summary>
  /// Unconverted native pointer used by this class's own calls. It is zeroed on Dispose so later
  /// calls pass a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base constructor receives the upcast form of cPtr, while this field keeps the original.
  /// Both wrappers share the same ownership flag value.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGeNestedGridDivisionByRise(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGeNestedGridDivisionByRise_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null wrapper so native calls receive a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGeNestedGridDivisionByRise obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is dropped before the native delete, which stops a repeated Dispose from deleting
  /// twice. The base class is disposed in every case, inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECGeNestedGridDivisionByRise(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a current transaction, the transaction keeps an owning wrapper and the caller receives a
  /// second, non-owning wrapper over the same pointer. Without one, the caller's wrapper owns it.
  /// The pending-exception check only runs after these wrappers exist.
  /// </summary>
  public static AECGeNestedGridDivisionByRise cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionByRise_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECGeNestedGridDivisionByRise ret = null;
      if (mt != null)
      {
          mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByRise), cPtr, true) as AECGeNestedGridDivisionByRise);
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByRise), cPtr, false) as AECGeNestedGridDivisionByRise);
      }
      else
      {
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByRise), cPtr, true) as AECGeNestedGridDivisionByRise);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// The descriptor comes back without ownership, so its wrapper never deletes the native class
  /// descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionByRise_desc();
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionByRise_isA(swigCPtr);
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), cPtr, false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The answering object is wrapped without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGeNestedGridDivisionByRise_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ownership is decided the same way as in cast, based on whether a memory transaction is
  /// current.
  /// </summary>
  public static AECGeNestedGridDivisionByRise createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr cPtr = CyneNix.AECGeNestedGridDivisionByRise_createObject();
      AECGeNestedGridDivisionByRise ret = null;
      if (mt != null)
      {
          mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByRise), cPtr, true) as AECGeNestedGridDivisionByRise);
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByRise), cPtr, false) as AECGeNestedGridDivisionByRise);
      }
      else
      {
          ret = (Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECGeNestedGridDivisionByRise), cPtr, true) as AECGeNestedGridDivisionByRise);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECGeNestedGridDivisionByRise_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECGeNestedGridDivisionByRise_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is converted to OdResult without validation.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECGeNestedGridDivisionByRise_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECGeNestedGridDivisionByRise_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The offset is read from native code on each call; no copy is cached on the .NET side.
  /// </summary>
  public double GetRiseOffset() {
    double ret = CyneNix.AECGeNestedGridDivisionByRise_GetRiseOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// val is passed through unchanged, with no range check on this side.
  /// </summary>
  public void SetRiseOffset(double val) {
    CyneNix.AECGeNestedGridDivisionByRise_SetRiseOffset(swigCPtr, val);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static, so it can resolve the class name from a bare pointer before any wrapper exists.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECGeNestedGridDivisionByRise_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
