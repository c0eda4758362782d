/*
 * Wraps a native record whose two fields are exposed as properties. Each property reads or writes
 * native memory directly on every access. The parameterless constructor creates the record and
 * owns it; the pointer constructor wraps an existing record.
 */
using System;
using System.Runtime.InteropServices;

public class IT_Index_Key_Extra : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IT_Index_Key_Extra(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IT_Index_Key_Extra obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IT_Index_Key_Extra() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          HCSSTREAMPINVOKE.delete_IT_Index_Key_Extra(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SWIGTYPE_p_a_2__int m_variants {
    get {
      IntPtr cPtr = HCSSTREAMPINVOKE.IT_Index_Key_Extra_m_variants_get(swigCPtr);
      // Each get builds a new non-owning wrapper around the field's address, or returns null for a
      // zero pointer.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_a_2__int(cPtr, false);
    } 
    set {
      // A null value is sent as a zero pointer through getCPtr.
      HCSSTREAMPINVOKE.IT_Index_Key_Extra_m_variants_set(swigCPtr, SWIGTYPE_p_a_2__int.getCPtr(value));
    } 
  }

  public int m_options {
    get {
      return HCSSTREAMPINVOKE.IT_Index_Key_Extra_m_options_get(swigCPtr);
    } 
    set {
      HCSSTREAMPINVOKE.IT_Index_Key_Extra_m_options_set(swigCPtr, value);
    } 
  }

  public IT_Index_Key_Extra() : this(HCSSTREAMPINVOKE.new_IT_Index_Key_Extra(), true) {
  }

}
