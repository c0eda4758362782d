/*
 * Wraps a native label-node object whose two integer keys, segment and text_key, are read and
 * written straight through HCSMVOPINVOKE on the held pointer. Nothing is cached on the managed
 * side. The parameterless constructor creates a new native object and owns it, while the pointer
 * constructor wraps an existing one with whatever ownership the caller chooses.
 */
namespace HOOPS {

using System;
using System.Runtime.InteropServices;

public class HGraphLabelNode : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public HGraphLabelNode(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HGraphLabelNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~HGraphLabelNode() {
    Dispose();
  }

  /// <summary>
  /// Idempotent: the handle is zeroed after the first call, so later calls and the finalizer skip
  /// the native delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_HGraphLabelNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int segment {
    set {
      HCSMVOPINVOKE.HGraphLabelNode_segment_set(swigCPtr, value);
    } 
    get {
      return HCSMVOPINVOKE.HGraphLabelNode_segment_get(swigCPtr);
    } 
  }

  public int text_key {
    set {
      HCSMVOPINVOKE.HGraphLabelNode_text_key_set(swigCPtr, value);
    } 
    get {
      return HCSMVOPINVOKE.HGraphLabelNode_text_key_get(swigCPtr);
    } 
  }

  public HGraphLabelNode() : this(HCSMVOPINVOKE.new_HGraphLabelNode(), true) {
  }

}

}
