/*
 * Wraps a native list of color pieces. AddColorPiece passes an index array, a length and a color
 * to the native list. FindMatch asks the list for a piece given a color and two indices and
 * returns it as a non-owning wrapper, or null.
 */
using System;
using System.Runtime.InteropServices;

public class ColorPieceList : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ColorPieceList(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ColorPieceList obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public void owns_memory(bool ownMemory) {
    swigCMemOwn = ownMemory;
  }

  ~ColorPieceList() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSMVOPINVOKE.delete_ColorPieceList(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Creates a new native list and owns it, so disposing this wrapper deletes it.
  /// </summary>
  public ColorPieceList() : this(HCSMVOPINVOKE.new_ColorPieceList(), true) {
  }

  public void AddColorPiece(int[] index, int len, int col) {
    HCSMVOPINVOKE.ColorPieceList_AddColorPiece(swigCPtr, index, len, col);
  }

  /// <summary>
  /// rpos, rlen and reverse are arrays rather than scalars so the native call can work with them as
  /// pointers. The matching piece itself comes back as the return value, null when the native call
  /// yields zero.
  /// </summary>
  public ColorPiece FindMatch(int col, int ii, int ii2, int[] rpos, int[] rlen, bool[] reverse) {
    IntPtr cPtr = HCSMVOPINVOKE.ColorPieceList_FindMatch(swigCPtr, col, ii, ii2, rpos, rlen, reverse);
    return (cPtr == IntPtr.Zero) ? null : new ColorPiece(cPtr, false);
  }

  public SWIGTYPE_p_vlist_s m_ColorPieceList { 
    get {
      IntPtr cPtr = HCSMVOPINVOKE.ColorPieceList_m_ColorPieceList_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_vlist_s(cPtr, false);
    } 
    set {
      HCSMVOPINVOKE.ColorPieceList_m_ColorPieceList_set(swigCPtr, SWIGTYPE_p_vlist_s.getCPtr(value));
    } 
  }

}
