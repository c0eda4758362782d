/*
 * Wraps one native linetype shape element so managed code can create it and read or change its
 * shape number, text style, size, rotation, scale, offset and the UCS-oriented and upright flags.
 * Each accessor passes this wrapper's own native pointer to a matching TV_GlobalsPINVOKE entry and
 * then rethrows any exception the native side left pending. createObject uses the current memory
 * transaction to decide which wrapper owns the native object. Dispose clears the ownership flag
 * and handle here before handing over to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {
  public class OdTvLinetypeShapeElement : OdTvLinetypeElement {
    /// <summary>
    /// Hides the base pointer. This field keeps the pointer exactly as the caller passed it, while
    /// the base receives the result of OdTvLinetypeShapeElement_SWIGUpcast, so the calls below use
    /// this field and base members use their own.
    /// </summary>
    private new HandleRef swigCPtr;
    /// <summary>
    /// Per-instance lock used only by Dispose, so two threads disposing the same wrapper do not
    /// both act on the ownership flag.
    /// </summary>
    private object locker = new object();

    /// <summary>
    /// cMemoryOwn is handed to the base constructor unchanged. It is true only when this wrapper
    /// alone is to own the native object, as in createObject when no transaction is open.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvLinetypeShapeElement(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument yields an empty HandleRef, so native calls receive a zero pointer instead of
    /// a managed NullReferenceException being thrown here.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static new HandleRef getCPtr(OdTvLinetypeShapeElement obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The class declares no finalizer of its own. All work here is guarded by the handle, so
    /// calling it again skips straight to SuppressFinalize and base.Dispose.
    /// </summary>
    public override void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is tested again under the lock because another thread may have
          // cleared it between the outer test and taking the lock. swigCMemOwn is inherited rather
          // than declared here, so clearing it changes the state the base class holds too.
          lock(locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
            }
          }
          swigCMemOwn = false;
        }
        // Zeroing the handle makes any later Dispose call skip this whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // The base is disposed last, after this class has cleared the shared ownership flag.
      base.Dispose();
    }

    public static new OdTvLinetypeShapeElement createObject() {
      // When a transaction is open, the transaction keeps an owning wrapper and the caller gets a
      // non-owning one over the same pointer. The native object's release then follows the
      // transaction, not the returned object.
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_createObject();
      OdTvLinetypeShapeElement ret = null;
      // A zero pointer from native code leaves ret null. If the native side also recorded an
      // error, the check below throws it; otherwise null is returned.
      if (IntPtr.Zero != cPtr)
        if (transaction != null) {
          transaction.AddObject(new OdTvLinetypeShapeElement(cPtr, true));
          ret = new OdTvLinetypeShapeElement(cPtr, false);
        } else {
          ret = new OdTvLinetypeShapeElement(cPtr, true);
        }
      // Native errors are recorded rather than thrown across the boundary and are rethrown here
      // after the call. Every accessor below repeats this check.
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public ushort getSourceNumber() {
      ushort ret = TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_getSourceNumber(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The parameter type limits the stored number to 0 through 65535.
    /// </summary>
    public void setSourceNumber(ushort shapeNumber) {
      TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_setSourceNumber(swigCPtr, shapeNumber);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public new OdTvTextStyleId getStyle() {
      // The id wrapper is created as owning, so the caller receives an id object of its own to
      // dispose.
      OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_getStyle(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setStyle(OdTvTextStyleId idTextStyle) {
      // Passes the style id's HandleRef, which is empty when idTextStyle is null.
      TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_setStyle(swigCPtr, OdTvTextStyleId.getCPtr(idTextStyle));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getSize() {
      double ret = TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_getSize(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setSize(double dSize) {
      TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_setSize(swigCPtr, dSize);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getRotation() {
      double ret = TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_getRotation(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setRotation(double dRotation) {
      TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_setRotation(swigCPtr, dRotation);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getScale() {
      double ret = TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_getScale(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setScale(double dScale) {
      TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_setScale(swigCPtr, dScale);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public new Teigha.Core.OdGeVector2d getOffset() {
      // The offset comes back wrapped as a new owning OdGeVector2d.
      Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_getOffset(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setOffset(Teigha.Core.OdGeVector2d vOffset) {
      // Unlike setStyle, this passes the raw IntPtr taken from the vector's HandleRef rather than
      // the HandleRef itself.
      TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_setOffset(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public new bool getUcsOriented() {
      bool ret = TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_getUcsOriented(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setUcsOriented(bool isUcsOriented) {
      TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_setUcsOriented(swigCPtr, isUcsOriented);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public new bool getUpright() {
      bool ret = TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_getUpright(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setUpright(bool isUpright) {
      TV_GlobalsPINVOKE.OdTvLinetypeShapeElement_setUpright(swigCPtr, isUpright);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
