/*
 * Managed handle for a native keeper that records one owner, which may be a database object, an
 * AECImpObj or an AECSubObj. Each kind has its own setOwner overload and getter, and getOwner
 * returns it as a general OdRxObject. Unlike the derived wrappers, this is a root class that
 * implements IDisposable itself and holds the swigCMemOwn flag. The parameterless constructor
 * creates a native keeper that this wrapper owns. The lock and sub-pointer reference calls forward
 * directly to native code.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

public class AECImpOwnerKeeper : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so subclasses can read and clear ownership; Dispose deletes the native keeper only
  /// while this is true.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpOwnerKeeper(IntPtr cPtr, bool cMemoryOwn) {
    // Ownership is stored before the handle so Dispose sees a consistent pair.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpOwnerKeeper obj) {
    // Null maps to a zero handle.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpOwnerKeeper() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Double-checked under the lock; clearing the flag first prevents a second delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECImpOwnerKeeper(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // There is no base class to chain to, so cleanup ends here.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Creates the native keeper and marks this wrapper as its owner; a pending native error is
  /// thrown after construction.
  /// </summary>
  public AECImpOwnerKeeper() : this(CyneNix.new_AECImpOwnerKeeper(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public int ownerType() {
    // Returns a raw int; OwnerType's members have the implicit values 0 to 3.
    int ret = CyneNix.AECImpOwnerKeeper_ownerType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setOwner(Teigha.TD.OdDbObject pO) {
    CyneNix.AECImpOwnerKeeper_setOwner__SWIG_0(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pO));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setOwner(AECImpObj pO) {
    CyneNix.AECImpOwnerKeeper_setOwner__SWIG_1(swigCPtr, AECImpObj.getCPtr(pO));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void setOwner(AECSubObj pO) {
    CyneNix.AECImpOwnerKeeper_setOwner__SWIG_2(swigCPtr, AECSubObj.getCPtr(pO));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObject getDbOwner() {
    // The owner is wrapped non-owning, so disposing the result does not delete it.
    Teigha.TD.OdDbObject ret = (Teigha.TD.OdDbObject)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOwnerKeeper_getDbOwner(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECImpObj getImpOwner() {
    AECImpObj ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOwnerKeeper_getImpOwner(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECSubObj getSubOwner() {
    AECSubObj ret = (AECSubObj)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOwnerKeeper_getSubOwner(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdRxObject getOwner() {
    // General form of the typed getters, also non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpOwnerKeeper_getOwner(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void lockOwner() {
    CyneNix.AECImpOwnerKeeper_lockOwner(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void unlockOwner() {
    CyneNix.AECImpOwnerKeeper_unlockOwner(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void addRefSubPtr() {
    CyneNix.AECImpOwnerKeeper_addRefSubPtr(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void releaseSubPtr() {
    CyneNix.AECImpOwnerKeeper_releaseSubPtr(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public int numRefsSubPtr() {
    // The reference count is read straight from native code; the managed side keeps no copy.
    int ret = CyneNix.AECImpOwnerKeeper_numRefsSubPtr(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Members take the implicit values 0 through 3 in declaration order.
  /// </summary>
  public enum OwnerType {
    kFree,
    kDbOwner,
    kImpOwner,
    kSubOwner
  }

}

}
