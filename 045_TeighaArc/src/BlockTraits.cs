/*
 * Wraps a native set of eight flags for a block: mirroring on X, Y and Z, fitting to width, height
 * and depth, locking the XY ratio, and marking an opening block. Three constructors create an
 * owned native object: one with native defaults, one with all eight flags, and one with the first
 * seven, which leaves bOpening to the native side. Each property then reads or writes one flag
 * through its own native call, followed by a pending-exception check.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class BlockTraits : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Serialises the owned delete so that two threads disposing at once free the native flags only
  /// once.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public BlockTraits(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(BlockTraits obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BlockTraits() {
    Dispose();
  }

  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Test again, just in case Dispose was called between first check and lock
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_BlockTraits(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Reset whether or not the wrapper owned the flags, so a disposed BlockTraits passes a zero
      // pointer to every later property call.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Owned object holding whatever flag values the native default constructor sets.
  /// </summary>
  public BlockTraits() : this(CyneNix.new_BlockTraits__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Arguments go to the native constructor in this order, which matches the property order below:
  /// three mirrors, three fits, the XY lock, then the opening flag.
  /// </summary>
  public BlockTraits(bool bMirrorX, bool bMirrorY, bool bMirrorZ, bool bFitWidth, bool bFitHeight, bool bFitDepth, bool bLockXY, bool bOpening) : this(CyneNix.new_BlockTraits__SWIG_1(bMirrorX, bMirrorY, bMirrorZ, bFitWidth, bFitHeight, bFitDepth, bLockXY, bOpening), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the eight-argument form without bOpening, so that flag keeps its native default.
  /// </summary>
  public BlockTraits(bool bMirrorX, bool bMirrorY, bool bMirrorZ, bool bFitWidth, bool bFitHeight, bool bFitDepth, bool bLockXY) : this(CyneNix.new_BlockTraits__SWIG_2(bMirrorX, bMirrorY, bMirrorZ, bFitWidth, bFitHeight, bFitDepth, bLockXY), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool bMirror_X {
    set {
      // Written straight to the native field with no managed copy, so a later read always reflects
      // the native state.
      CyneNix.BlockTraits_bMirror_X_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      // Each get is a separate native call; cache the value when reading it repeatedly in a loop.
      bool ret = CyneNix.BlockTraits_bMirror_X_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool bMirror_Y {
    set {
      CyneNix.BlockTraits_bMirror_Y_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = CyneNix.BlockTraits_bMirror_Y_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool bMirror_Z {
    set {
      CyneNix.BlockTraits_bMirror_Z_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = CyneNix.BlockTraits_bMirror_Z_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool bFit_Width {
    set {
      CyneNix.BlockTraits_bFit_Width_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = CyneNix.BlockTraits_bFit_Width_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool bFit_Height {
    set {
      CyneNix.BlockTraits_bFit_Height_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = CyneNix.BlockTraits_bFit_Height_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool bFit_Depth {
    set {
      CyneNix.BlockTraits_bFit_Depth_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = CyneNix.BlockTraits_bFit_Depth_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Stored independently of the three fit flags; no combination of flags is checked on this side.
  /// </summary>
  public bool bLockXYRatio {
    set {
      CyneNix.BlockTraits_bLockXYRatio_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = CyneNix.BlockTraits_bLockXYRatio_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// The only flag that the seven-argument constructor leaves out.
  /// </summary>
  public bool bOpeningBlock {
    set {
      CyneNix.BlockTraits_bOpeningBlock_set(swigCPtr, value);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    } 
    get {
      bool ret = CyneNix.BlockTraits_bOpeningBlock_get(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
