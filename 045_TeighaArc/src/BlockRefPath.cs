/*
 * Holds a managed handle to a native path of block references, together with a flag that says
 * whether this wrapper owns it. The public constructors create native objects that the wrapper
 * owns. Assign, GetBlockRefs, GetTransform and kNull return non-owning wrappers. Dispose, called
 * directly or from the finalizer, deletes the native object only when the wrapper owns it.
 */
namespace Teigha.Arc {

using global::System;
using global::System.Runtime.InteropServices;

public class BlockRefPath : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True means Dispose must delete the native object. The flag is cleared just before the delete
  /// so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public BlockRefPath(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(BlockRefPath obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BlockRefPath() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose stops the finalizer from running
    // Dispose(false) a second time.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_BlockRefPath(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BlockRefPath() : this(CyneNix.new_BlockRefPath__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public BlockRefPath(Teigha.TD.StdVectorOdDbObjectId vecBlockRefs) : this(CyneNix.new_BlockRefPath__SWIG_1(Teigha.TD.StdVectorOdDbObjectId.getCPtr(vecBlockRefs)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a separate native object from rPath, owned by this wrapper.
  /// </summary>
  public BlockRefPath(BlockRefPath rPath) : this(CyneNix.new_BlockRefPath__SWIG_2(BlockRefPath.getCPtr(rPath)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public BlockRefPath Assign(BlockRefPath rPath) {
    // The native assignment's return value is wrapped without ownership, so disposing the result
    // leaves this object's native data alone.
    BlockRefPath ret = new BlockRefPath(CyneNix.BlockRefPath_Assign(swigCPtr, BlockRefPath.getCPtr(rPath)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEmpty() {
    bool ret = CyneNix.BlockRefPath_IsEmpty(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.StdVectorOdDbObjectId GetBlockRefs() {
    // The vector wrapper does not own its native storage, so disposing it frees nothing.
    Teigha.TD.StdVectorOdDbObjectId ret = new Teigha.TD.StdVectorOdDbObjectId(CyneNix.BlockRefPath_GetBlockRefs(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.Core.OdGeMatrix3d GetTransform() {
    // Non-owning wrapper around the native matrix result.
    Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.BlockRefPath_GetTransform(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static BlockRefPath kNull {
    get {
      IntPtr cPtr = CyneNix.BlockRefPath_kNull_get();
      // A zero native pointer gives null instead of a wrapper. Any wrapper returned does not own
      // the shared native value.
      BlockRefPath ret = (cPtr == IntPtr.Zero) ? null : new BlockRefPath(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
