/*
 * Wraps a native smart reference whose target is built from a single object id, from an object id
 * plus a path id, or from a database plus a block reference id. Each call passes swigCPtr to
 * CyneNix and rethrows any pending native exception. This class has its own finalizer and
 * IDisposable pair, and only wrappers created with ownership delete the native object. Object ids
 * from getTargetId and getPathId follow the memory-transaction rule. Field properties and kNull
 * return non-owning wrappers.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECSmartReference : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set from the constructor argument and cleared once the native delete has run, so the delete
  /// happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECSmartReference(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSmartReference obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, and Dispose() suppresses finalization after Dispose(true), so the
  /// native delete runs from one path only.
  /// </summary>
  ~AECSmartReference() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps a finalizer and an explicit Dispose from both passing the zero check and
    // deleting twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSmartReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public enum Type {
    eSimple,
    eBlock,
    eBlockReference,
    eXRef
  }

  /// <summary>
  /// The pending check runs only after the chained constructor has wrapped the new pointer with
  /// ownership set.
  /// </summary>
  public AECSmartReference() : this(CyneNix.new_AECSmartReference(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static AECSmartReference createSimple(Teigha.TD.OdDbObjectId idObj) {
    // Each factory wraps its native result with ownership set, so disposing or finalizing the
    // returned reference frees the native object.
    AECSmartReference ret = new AECSmartReference(CyneNix.AECSmartReference_createSimple(Teigha.TD.OdDbObjectId.getCPtr(idObj)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSmartReference createWithPath(Teigha.TD.OdDbObjectId idObj, Teigha.TD.OdDbObjectId idPath) {
    AECSmartReference ret = new AECSmartReference(CyneNix.AECSmartReference_createWithPath(Teigha.TD.OdDbObjectId.getCPtr(idObj), Teigha.TD.OdDbObjectId.getCPtr(idPath)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECSmartReference createPathNode(Teigha.TD.OdDbDatabase pPathDB, Teigha.TD.OdDbObjectId idBlockReference) {
    AECSmartReference ret = new AECSmartReference(CyneNix.AECSmartReference_createPathNode(Teigha.TD.OdDbDatabase.getCPtr(pPathDB), Teigha.TD.OdDbObjectId.getCPtr(idBlockReference)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isNull() {
    bool ret = CyneNix.AECSmartReference_isNull(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isValid(bool bSkipNotLoadedXREFs, Teigha.Core.OdRxClass pTargetClass) {
    // A null pTargetClass passes a zero handle; the shorter overloads call separate native entries
    // and supply no values of their own.
    bool ret = CyneNix.AECSmartReference_isValid__SWIG_0(swigCPtr, bSkipNotLoadedXREFs, Teigha.Core.OdRxClass.getCPtr(pTargetClass));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isValid(bool bSkipNotLoadedXREFs) {
    bool ret = CyneNix.AECSmartReference_isValid__SWIG_1(swigCPtr, bSkipNotLoadedXREFs);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isValid() {
    bool ret = CyneNix.AECSmartReference_isValid__SWIG_2(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId getTargetId() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSmartReference_getTargetId(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    // The transaction gets the owning id wrapper and the caller a non-owning one over the same
    // pointer; with no transaction the caller's wrapper owns it.
    if(mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId getPathId() {
    Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECSmartReference_getPathId(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(mtr != null) {
      mtr.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    }
    else ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdResult getTransform(Teigha.Core.OdGeMatrix3d mTransform) {
    // The caller supplies the matrix by native pointer and gets only a result code back, cast to
    // OdResult unchecked.
    int ret = CyneNix.AECSmartReference_getTransform(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(mTransform));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult )ret;
  }

  public bool IsEqual(AECSmartReference rRef) {
    // A null rRef reaches the native comparison as a zero handle.
    bool ret = CyneNix.AECSmartReference_IsEqual(swigCPtr, AECSmartReference.getCPtr(rRef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(AECSmartReference rRef) {
    bool ret = CyneNix.AECSmartReference_IsNotEqual(swigCPtr, AECSmartReference.getCPtr(rRef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Type eType {
    set {
      // The enum is sent as its int: eXRef, for example, passes 3, and the getter casts back
      // without range checks.
      CyneNix.AECSmartReference_eType_set(swigCPtr, (int)value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = CyneNix.AECSmartReference_eType_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Type)ret;
    } 
  }

  public Teigha.TD.OdDbObjectId idRef1 {
    get {
      IntPtr cPtr = CyneNix.AECSmartReference_idRef1_get(swigCPtr);
      // A zero pointer gives null; otherwise the wrapper does not own the id, so it must not be
      // used after this reference is disposed.
      Teigha.TD.OdDbObjectId ret = (cPtr == IntPtr.Zero) ? null : new Teigha.TD.OdDbObjectId(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Teigha.TD.OdDbObjectId idRef2 {
    get {
      IntPtr cPtr = CyneNix.AECSmartReference_idRef2_get(swigCPtr);
      // Same rule as idRef1: null for a zero pointer, else a non-owning wrapper tied to this
      // reference's native object.
      Teigha.TD.OdDbObjectId ret = (cPtr == IntPtr.Zero) ? null : new Teigha.TD.OdDbObjectId(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Read and written as a raw byte with no range checked on the managed side.
  /// </summary>
  public byte cUnk1 {
    set {
      CyneNix.AECSmartReference_cUnk1_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      byte ret = CyneNix.AECSmartReference_cUnk1_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Teigha.Core.OdDbHandle hObject {
    set {
      // A null value passes a zero handle to the native setter.
      CyneNix.AECSmartReference_hObject_set(swigCPtr, Teigha.Core.OdDbHandle.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECSmartReference_hObject_get(swigCPtr);
      // The getter returns a non-owning handle wrapper, or null when the native pointer is zero.
      Teigha.Core.OdDbHandle ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdDbHandle(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The getter wraps the shared native instance as non-owning, so disposing the returned object
  /// leaves it intact, and the setter passes the new value to the native static for every later
  /// reader.
  /// </summary>
  public static AECSmartReference kNull {
    set {
      CyneNix.AECSmartReference_kNull_set(AECSmartReference.getCPtr(value));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      IntPtr cPtr = CyneNix.AECSmartReference_kNull_get();
      AECSmartReference ret = (cPtr == IntPtr.Zero) ? null : new AECSmartReference(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
