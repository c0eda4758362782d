/*
 * Wraps a native AECOverrideDispProps object so .NET code can call it through CyneNix. Every
 * method passes the held native pointer to CyneNix and, once the call returns, rethrows any
 * exception the native side left pending in CyneNix.SWIGPendingException. The constructor gives
 * AECOverride the upcast pointer and keeps the given pointer for this class's own calls. Dispose
 * deletes the native object only while the wrapper owns it. cast, createObject and GetDispProps
 * consult the current MemoryTransaction, so each returned object is owned either by the caller or
 * by that transaction. GetDispRep does the same.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECOverrideDispProps : Teigha.Arc.AECOverride {
  /// <summary>
  /// Pointer exactly as passed to the constructor; every CyneNix call in this class uses it, while
  /// the base class works on the upcast form.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer; cMemoryOwn decides whether Dispose deletes the native
  /// object, and the base receives the pointer converted by AECOverrideDispProps_SWIGUpcast.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECOverrideDispProps(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECOverrideDispProps_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so the native call receives a null pointer instead of a
  /// NullReferenceException being raised here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECOverrideDispProps obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete so a repeated Dispose cannot delete the same
          // native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECOverrideDispProps(swigCPtr);
        }
        // Zeroed even when the wrapper never owned the object, so later calls through this wrapper
        // pass a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to cast pObj to this class and wraps the resulting pointer with the
  /// transaction rule below.
  /// </summary>
  public static AECOverrideDispProps cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction _tmpc = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr _ret_swig = CyneNix.AECOverrideDispProps_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECOverrideDispProps _ret = null;
    // With a transaction open, the transaction keeps an owning wrapper and the caller gets a
    // second, non-owning wrapper over the same pointer, so disposing the caller's copy does not
    // delete it; with none, the caller's wrapper owns the object.
    if (_tmpc != null) {
      _tmpc.AddObject((AECOverrideDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideDispProps), _ret_swig, true));
      _ret = (AECOverrideDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideDispProps), _ret_swig, false);
    }
    else
      _ret = (AECOverrideDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideDispProps), _ret_swig, true);

    // Checked only after the wrapper exists, so a native error from the cast still reaches the
    // caller as a managed exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  /// <summary>
  /// desc returns the class descriptor of the type itself, isA the one for this instance; both are
  /// wrapped with ownership false, so disposing them deletes nothing.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass _ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECOverrideDispProps_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass _ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECOverrideDispProps_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Uses the untyped helper with ownership false, so the result comes back as a plain OdRxObject
    // that the caller does not own.
    Teigha.Core.OdRxObject _ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECOverrideDispProps_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  /// <summary>
  /// The new modifier hides the base factory, so calling it on this type creates this class;
  /// ownership follows the same transaction rule as cast.
  /// </summary>
  public static new AECOverrideDispProps createObject() {
    Teigha.Core.MemoryTransaction _tmpc = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr _ret_swig = CyneNix.AECOverrideDispProps_createObject();
    AECOverrideDispProps _ret = null;
    if (_tmpc != null) {
      _tmpc.AddObject((AECOverrideDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideDispProps), _ret_swig, true));
      _ret = (AECOverrideDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideDispProps), _ret_swig, false);
    }
    else
      _ret = (AECOverrideDispProps)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECOverrideDispProps), _ret_swig, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public override ushort GetAECType() {
    ushort _ret = CyneNix.AECOverrideDispProps_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public new void referenceModule() {
    CyneNix.AECOverrideDispProps_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native status arrives as an int and is cast to OdResult unchanged.
    int _ret = CyneNix.AECOverrideDispProps_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)_ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECOverrideDispProps_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public new Teigha.TD.OdDbObjectId GetDispRep() {
    Teigha.Core.MemoryTransaction _tmpc = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The returned object id is wrapped with the same transaction rule as cast.
    IntPtr _ret_swig = CyneNix.AECOverrideDispProps_GetDispRep(swigCPtr);
    Teigha.TD.OdDbObjectId _ret = null;
    if (_tmpc != null) {
      _tmpc.AddObject(new Teigha.TD.OdDbObjectId(_ret_swig, true));
      _ret = new Teigha.TD.OdDbObjectId(_ret_swig, false);
    }
    else
      _ret = new Teigha.TD.OdDbObjectId(_ret_swig, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public new void SetDispRep(Teigha.TD.OdDbObjectId idRep) {
    CyneNix.AECOverrideDispProps_SetDispRep(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idRep));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetDispProps() {
    Teigha.Core.MemoryTransaction _tmpc = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr _ret_swig = CyneNix.AECOverrideDispProps_GetDispProps(swigCPtr);
    Teigha.TD.OdDbObjectId _ret = null;
    if (_tmpc != null) {
      _tmpc.AddObject(new Teigha.TD.OdDbObjectId(_ret_swig, true));
      _ret = new Teigha.TD.OdDbObjectId(_ret_swig, false);
    }
    else
      _ret = new Teigha.TD.OdDbObjectId(_ret_swig, true);

    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return _ret;
  }

  public void SetDispProps(Teigha.TD.OdDbObjectId idProps) {
    CyneNix.AECOverrideDispProps_SetDispProps(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProps));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer, so it needs no wrapper instance; it returns the class name the
  /// native side reports for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECOverrideDispProps_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
