/*
 * Wraps a native color piece built from an index array, a length and a color value. Its fields are
 * exposed as properties that read and write the native object directly. Three of these properties
 * return raw native pointers and have no setters.
 */
using System;
using System.Runtime.InteropServices;

public class ColorPiece : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ColorPiece(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ColorPiece obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~ColorPiece() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_ColorPiece(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The array and len are passed as given, and this wrapper does not compare len with
  /// index.Length.
  /// </summary>
  public ColorPiece(int[] index, int len, int col) : this(HCSMVOPINVOKE.new_ColorPiece(index, len, col), true) {
  }

  /// <summary>
  /// The value is an unmanaged address, so reading through it needs Marshal methods or unsafe code
  /// on the caller's side.
  /// </summary>
  public IntPtr m_uvindex { 
    get {
      return HCSMVOPINVOKE.ColorPiece_m_uvindex_get(swigCPtr);
    } 
  }

  public IntPtr m_fllen { 
    get {
      return HCSMVOPINVOKE.ColorPiece_m_fllen_get(swigCPtr);
    } 
  }

  public IntPtr m_flindex { 
    get {
      return HCSMVOPINVOKE.ColorPiece_m_flindex_get(swigCPtr);
    } 
  }

  /// <summary>
  /// Setting m_len changes only the stored native value, not the index data the piece was built
  /// from.
  /// </summary>
  public int m_len { 
    get {
      return HCSMVOPINVOKE.ColorPiece_m_len_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.ColorPiece_m_len_set(swigCPtr, value);
    } 
  }

  public int m_col { 
    get {
      return HCSMVOPINVOKE.ColorPiece_m_col_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.ColorPiece_m_col_set(swigCPtr, value);
    } 
  }

  public bool m_done { 
    get {
      return HCSMVOPINVOKE.ColorPiece_m_done_get(swigCPtr);
    } 
    set {
      HCSMVOPINVOKE.ColorPiece_m_done_set(swigCPtr, value);
    } 
  }

}
