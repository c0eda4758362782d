/*
 * Wraps a native raster image object so managed code can describe an image as raw pixels, palette
 * indices, a monochrome bitmap or a source file, and read those properties back. Every call passes
 * the stored native handle to a TV_GlobalsPINVOKE entry point, then checks the shared
 * pending-exception slot and rethrows anything the native side recorded before returning. Most
 * getters come in pairs: one writes a status into a caller-supplied OdTvResult, the other returns
 * only the value. Native memory is released once through Dispose, which both the finalizer and
 * explicit callers reach.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed proxy over a native raster image; the base class receives an upcast pointer while this
/// class keeps the pointer to its own native type.
/// </summary>
public class OdTvRasterImage : OdTvHandledIObject {
  /// <summary>
  /// Pointer to the native raster image, wrapped in a HandleRef so this wrapper stays reachable
  /// while a native call is using the handle; Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Private per-instance lock guarding the delete in Dispose, so two threads, for example the
  /// finalizer and an explicit caller, cannot both free the native object.
  /// </summary>
  private Object locker = new Object();

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvRasterImage(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvRasterImage_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvRasterImage obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // throwing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only runs Dispose; if Dispose was already called, SuppressFinalize has stopped
  /// it from running.
  /// </summary>
  ~OdTvRasterImage() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means the object was already disposed or never bound, and then the delete is
    // skipped.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // The ownership test is repeated inside the lock because another thread may have freed
          // the object after the outer check.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the delete, so a later Dispose call cannot free the same
            // native object a second time.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvRasterImage(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle turns any later call on this wrapper into a call with a null native
      // pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // After explicit disposal the finalizer is no longer needed, and the base class then releases
    // its own state.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public virtual bool isBinary(ref OdTvResult rc) {
    // The native side writes its status into rc, and the returned value is checked against the
    // pending-exception slot.
    bool ret = TV_GlobalsPINVOKE.OdTvRasterImage_isBinary__SWIG_0(swigCPtr, ref rc);
    // Native code cannot throw across the interop boundary, so it stores an exception that is
    // rethrown here before a value is returned.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isBinary() {
    bool ret = TV_GlobalsPINVOKE.OdTvRasterImage_isBinary__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImage.Type getType(ref OdTvResult rc) {
    // The integer from native code is cast directly to Type, so the enum values must match the
    // native numbering.
    OdTvRasterImage.Type ret = (OdTvRasterImage.Type)TV_GlobalsPINVOKE.OdTvRasterImage_getType__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImage.Type getType() {
    OdTvRasterImage.Type ret = (OdTvRasterImage.Type)TV_GlobalsPINVOKE.OdTvRasterImage_getType__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector2d getSize(ref OdTvResult rc) {
    // Passing true makes the new OdGeVector2d own the native vector it wraps, and disposing it
    // frees that copy.
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(TV_GlobalsPINVOKE.OdTvRasterImage_getSize__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGeVector2d getSize() {
    Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(TV_GlobalsPINVOKE.OdTvRasterImage_getSize__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setBinaryData(OdTvRasterImage.Format format, uint width, uint height, byte[] data, uint iAlignment) {
    // Format is passed as its integer value, and iAlignment is forwarded unchanged; the result
    // cast back to OdTvResult is the status.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_setBinaryData__SWIG_0(swigCPtr, (int)format, width, height, data, iAlignment);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setBinaryData(OdTvRasterImage.Format format, uint width, uint height, byte[] data) {
    // Without iAlignment, the alignment used is whatever the native overload applies.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_setBinaryData__SWIG_1(swigCPtr, (int)format, width, height, data);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPaletteData(OdTvRasterImage.Format paletteformat, uint paletteSize, ref byte[] paletteData, OdTvRasterImage.BitPerIndex bpi, uint width, uint height, byte[] data, uint iAlignment) {
    // The palette format and bits-per-index enums are sent as integers, and paletteData is passed
    // by reference to the native call.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_setPaletteData__SWIG_0(swigCPtr, (int)paletteformat, paletteSize, ref paletteData, (int)bpi, width, height, data, iAlignment);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setPaletteData(OdTvRasterImage.Format paletteformat, uint paletteSize, ref byte[] paletteData, OdTvRasterImage.BitPerIndex bpi, uint width, uint height, byte[] data) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_setPaletteData__SWIG_1(swigCPtr, (int)paletteformat, paletteSize, ref paletteData, (int)bpi, width, height, data);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMonochromeData(uint width, uint height, byte[] data, bool bInverted, uint iAlignment) {
    // bInverted and iAlignment are forwarded as given; the shorter overloads below leave them to
    // the native side.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_setMonochromeData__SWIG_0(swigCPtr, width, height, data, bInverted, iAlignment);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMonochromeData(uint width, uint height, byte[] data, bool bInverted) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_setMonochromeData__SWIG_1(swigCPtr, width, height, data, bInverted);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setMonochromeData(uint width, uint height, byte[] data) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_setMonochromeData__SWIG_2(swigCPtr, width, height, data);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImage.Format getFormat(ref OdTvResult rc) {
    OdTvRasterImage.Format ret = (OdTvRasterImage.Format)TV_GlobalsPINVOKE.OdTvRasterImage_getFormat__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImage.Format getFormat() {
    OdTvRasterImage.Format ret = (OdTvRasterImage.Format)TV_GlobalsPINVOKE.OdTvRasterImage_getFormat__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getAlignment(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvRasterImage_getAlignment__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getAlignment() {
    uint ret = TV_GlobalsPINVOKE.OdTvRasterImage_getAlignment__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte[] getBinaryData(ref OdTvResult rc) {
      // The native result is converted into a new managed byte array by
      // Helpers.UnMarshalbyteFixedArray.
      byte[] ret = Teigha.Core.Helpers.UnMarshalbyteFixedArray(TV_GlobalsPINVOKE.OdTvRasterImage_getBinaryData__SWIG_0(swigCPtr, ref rc));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte[] getBinaryData() {
      byte[] ret = Teigha.Core.Helpers.UnMarshalbyteFixedArray(TV_GlobalsPINVOKE.OdTvRasterImage_getBinaryData__SWIG_1(swigCPtr));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getPaletteSize(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvRasterImage_getPaletteSize__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getPaletteSize() {
    uint ret = TV_GlobalsPINVOKE.OdTvRasterImage_getPaletteSize__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult getPalette(ref byte[] bytes) {
    // The caller's array is first copied into an unmanaged buffer that the native call can write
    // into.
    IntPtr tmp_bytes = Teigha.Core.Helpers.MarshalbyteFixedArray(bytes);
    try {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_getPalette(swigCPtr, tmp_bytes);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } finally {
      // bytes is replaced with a fresh array read back from the buffer, and only after that copy
      // is the buffer released with FreeCoTaskMem.
      bytes = Teigha.Core.Helpers.UnMarshalbyteFixedArray(tmp_bytes);
      Marshal.FreeCoTaskMem(tmp_bytes);
    }
  }

  public virtual OdTvRasterImage.BitPerIndex getBitPerIndex(ref OdTvResult rc) {
    // The integer is cast to BitPerIndex, where 0 is kFourBits and 1 is kEightBits.
    OdTvRasterImage.BitPerIndex ret = (OdTvRasterImage.BitPerIndex)TV_GlobalsPINVOKE.OdTvRasterImage_getBitPerIndex__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvRasterImage.BitPerIndex getBitPerIndex() {
    OdTvRasterImage.BitPerIndex ret = (OdTvRasterImage.BitPerIndex)TV_GlobalsPINVOKE.OdTvRasterImage_getBitPerIndex__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getInverted(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvRasterImage_getInverted__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getInverted() {
    bool ret = TV_GlobalsPINVOKE.OdTvRasterImage_getInverted__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult setSourceFileName(string pathName) {
    // The path string is marshalled to the native setter, and only the status comes back.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_setSourceFileName(swigCPtr, pathName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getSourceFileName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvRasterImage_getSourceFileName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getSourceFileName() {
    string ret = TV_GlobalsPINVOKE.OdTvRasterImage_getSourceFileName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult load() {
    // load and unload return only a status; isLoaded reports the resulting state.
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_load(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvResult unload() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvRasterImage_unload(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isLoaded(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvRasterImage_isLoaded__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isLoaded() {
    bool ret = TV_GlobalsPINVOKE.OdTvRasterImage_isLoaded__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Palette index width, numbered to match the native values that are cast to it.
  /// </summary>
  public enum BitPerIndex {
    kFourBits = 0,
    kEightBits = 1
  }

  /// <summary>
  /// Channel layouts sent to and read from native code as integers; reordering them would change
  /// which layout native code sees.
  /// </summary>
  public enum Format {
    kRGB = 0,
    kRGBA = 1,
    kBGR = 2,
    kBGRA = 3,
    kBGR_16 = 4
  }

  /// <summary>
  /// Kind of image content, as returned by getType.
  /// </summary>
  public enum Type {
    kFile = 0,
    kBinary = 1,
    kPaletteBased = 2,
    kMonochrome = 3
  }

  }
}
