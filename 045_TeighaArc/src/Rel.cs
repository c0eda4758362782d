/*
 * Wraps a native object holding a RelType and an OdDbObjectId behind a disposable handle. It
 * follows the same ownership and pending-exception rules as the other wrappers: owned instances
 * delete the native object on disposal, and each native call is followed by a check that rethrows
 * any error it recorded. Enum values cross to native code as int casts. objectId differs from the
 * other getters by handing the returned id to the current memory transaction when one exists.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class Rel : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public Rel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(Rel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Rel() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_Rel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Both parameterized and default constructors take ownership of the new native object.
  /// </summary>
  public Rel() : this(CyneNix.new_Rel__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Rel(RelType eType, Teigha.TD.OdDbObjectId id) : this(CyneNix.new_Rel__SWIG_1((int)eType, Teigha.TD.OdDbObjectId.getCPtr(id)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Casts the native int straight back to RelType; an int with no named member still converts
  /// without error.
  /// </summary>
  public RelType type() {
    int ret = CyneNix.Rel_type(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (RelType)ret;
  }

  public void setType(RelType eType) {
    CyneNix.Rel_setType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId objectId() {
      // The transaction is fetched before the native call so the returned id can be registered
      // with it.
      Teigha.Core.MemoryTransaction tr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retIntPtr = CyneNix.Rel_objectId(swigCPtr);
      Teigha.TD.OdDbObjectId retValue;
      // With an active transaction, an owning wrapper is added to it and the caller gets a
      // non-owning one, leaving release to the transaction; without one, the caller's wrapper owns
      // the id and should be disposed.
      if (tr != null)
      {
	  tr.AddObject(new Teigha.TD.OdDbObjectId(retIntPtr, true));
	  retValue = new Teigha.TD.OdDbObjectId(retIntPtr, false);
      }
      else
      {
	  retValue = new Teigha.TD.OdDbObjectId(retIntPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return retValue;
  }

  public void setObjectId(Teigha.TD.OdDbObjectId id) {
    CyneNix.Rel_setObjectId(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets type and id in one native call rather than through setType followed by setObjectId.
  /// </summary>
  public void set(RelType eType, Teigha.TD.OdDbObjectId id) {
    CyneNix.Rel_set(swigCPtr, (int)eType, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
