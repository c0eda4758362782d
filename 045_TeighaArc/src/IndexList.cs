/*
 * Wraps a native list of uint indices, which can be created empty, with a size, or with a size and
 * an incremental flag. The list is then queried, edited, grown, inverted and cleared through
 * CyneNix calls. Each call passes this wrapper's handle and rethrows any exception left pending by
 * native code, so the contents live only on the native side.
 */
namespace Teigha.Arc{

using System;
using System.Runtime.InteropServices;

public class IndexList : IDisposable {
  /// <summary>
  /// Dispose sets this to a zero handle. Until then it is passed to every native call made by this
  /// class.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private object locker=new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public IndexList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(IndexList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IndexList() {
    Dispose(false);
  }

  /// <summary>
  /// Dispose is virtual here, unlike in HLRSegment and HLRStorage, so a subclass can override the
  /// public entry as well as the protected overload.
  /// </summary>
  public virtual void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_IndexList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// These three constructors map to three native constructors. All of them set the ownership flag
  /// true, so Dispose deletes the native list.
  /// </summary>
  public IndexList() : this(CyneNix.new_IndexList__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public IndexList(uint iSize, bool bIncremental) : this(CyneNix.new_IndexList__SWIG_1(iSize, bIncremental), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public IndexList(uint iSize) : this(CyneNix.new_IndexList__SWIG_2(iSize), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetIndexCount() {
    uint ret = CyneNix.IndexList_GetIndexCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// GetIndex and GetItem both take a position and return a uint, but they call different native
  /// entries. SetIndex overwrites the value at a position, while Insert places a new value at one.
  /// </summary>
  public uint GetIndex(uint iPosition) {
    uint ret = CyneNix.IndexList_GetIndex(swigCPtr, iPosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(uint iPosition, uint iIndex) {
    CyneNix.IndexList_SetIndex(swigCPtr, iPosition, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetItem(uint iPosition) {
    uint ret = CyneNix.IndexList_GetItem__SWIG_0(swigCPtr, iPosition);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Add(uint iIndex) {
    CyneNix.IndexList_Add__SWIG_0(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Add(IndexList ilIndices) {
    // Appends another list passed by handle. A null argument is passed as a zero handle via
    // getCPtr.
    CyneNix.IndexList_Add__SWIG_1(swigCPtr, IndexList.getCPtr(ilIndices));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Insert(uint iPosition, uint iIndex) {
    CyneNix.IndexList_Insert(swigCPtr, iPosition, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual void Invert() {
    // Invert is virtual and forwards to native code. An override replaces the native call unless
    // it calls the base method.
    CyneNix.IndexList_Invert(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Clear() {
    CyneNix.IndexList_Clear(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool Contains(uint iIndex) {
    bool ret = CyneNix.IndexList_Contains(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void Resize(uint iSize) {
    // Resize and Reserve are separate native calls that each take a uint size.
    CyneNix.IndexList_Resize(swigCPtr, iSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Reserve(uint iSize) {
    CyneNix.IndexList_Reserve(swigCPtr, iSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
