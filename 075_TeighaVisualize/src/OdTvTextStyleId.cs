/*
 * Wraps a native id that refers to a text style and opens it as an OdTvTextStyle. The three
 * openObject overloads differ only in whether they pass an open mode and a status slot. When a
 * memory transaction is current, the opened object goes to that transaction in an owning wrapper
 * and the caller receives a second, non-owning wrapper over the same pointer; with no transaction
 * the caller's wrapper owns it.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvTextStyleId : OdTvId {
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvTextStyleId(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvTextStyleId_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvTextStyleId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvTextStyleId() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvTextStyleId(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public OdTvTextStyle openObject(OpenMode mode, ref OdTvResult rc) {
	Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() ;
	IntPtr cPtr = TV_GlobalsPINVOKE.OdTvTextStyleId_openObject__SWIG_0(swigCPtr, (int)mode, ref rc);
	OdTvTextStyle ret = null;
	// A zero pointer yields null rather than a wrapper, so callers must check the result before
	// use.
	if (IntPtr.Zero != cPtr) {
		if (transaction != null) {
			// Two wrappers share cPtr here, but only the one given to the transaction owns it, so
			// disposing the returned wrapper does not delete the object.
			transaction.AddObject(new OdTvTextStyle(cPtr, true));
			ret = new OdTvTextStyle(cPtr, false);
		} else {
			ret = new OdTvTextStyle(cPtr, true);
		}
	}
    // The pending exception is checked after the wrappers are built, so on a throw the transaction
    // already holds its wrapper.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvTextStyle openObject(OpenMode mode) {
	Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() ;
	IntPtr cPtr = TV_GlobalsPINVOKE.OdTvTextStyleId_openObject__SWIG_1(swigCPtr, (int)mode);
	OdTvTextStyle ret = null;
	if (IntPtr.Zero != cPtr) {
		if (transaction != null) {
			transaction.AddObject(new OdTvTextStyle(cPtr, true));
			ret = new OdTvTextStyle(cPtr, false);
		} else {
			ret = new OdTvTextStyle(cPtr, true);
		}
	}
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvTextStyle openObject() {
	Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction() ;
	IntPtr cPtr = TV_GlobalsPINVOKE.OdTvTextStyleId_openObject__SWIG_2(swigCPtr);
	OdTvTextStyle ret = null;
	if (IntPtr.Zero != cPtr) {
		if (transaction != null) {
			transaction.AddObject(new OdTvTextStyle(cPtr, true));
			ret = new OdTvTextStyle(cPtr, false);
		} else {
			ret = new OdTvTextStyle(cPtr, true);
		}
	}
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates and owns a fresh native id through new_OdTvTextStyleId.
  /// </summary>
  public OdTvTextStyleId() : this(TV_GlobalsPINVOKE.new_OdTvTextStyleId(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Guards only Dispose, so two threads disposing the same id cannot both delete it.
  /// </summary>
  private object locker = new object() ;
}

}
