/*
 * Wraps one native linetype text element so managed code can create it and read or change its text
 * string, text style, size, rotation, scale, offset and the UCS-oriented and upright flags. Every
 * accessor forwards this wrapper's own pointer to the matching TV_GlobalsPINVOKE entry, then
 * rethrows any native error left pending. createObject uses the current memory transaction to
 * decide which wrapper owns the native object. Dispose drops ownership and the handle before
 * calling the base.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {
  public class OdTvLinetypeTextElement : OdTvLinetypeElement {
    /// <summary>
    /// Holds the pointer as passed to the constructor, while the base receives the
    /// OdTvLinetypeTextElement_SWIGUpcast result. Methods here must use this field, not the base
    /// one.
    /// </summary>
    private new HandleRef swigCPtr;
    /// <summary>
    /// Lock private to this instance, taken only inside Dispose.
    /// </summary>
    private object locker = new object();

    /// <summary>
    /// The base constructor receives cMemoryOwn unchanged. Non-owning wrappers are made by
    /// createObject when a transaction keeps the owning one.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvLinetypeTextElement(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvLinetypeTextElement_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null argument gives an empty HandleRef, so native code sees a zero pointer.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static new HandleRef getCPtr(OdTvLinetypeTextElement obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// No finalizer is declared in this class. The handle test makes repeated calls skip the
    /// ownership work.
    /// </summary>
    public override void Dispose() {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The second test inside the lock catches a concurrent Dispose that cleared the flag
          // first. The flag is the inherited swigCMemOwn, so the base sees the cleared value.
          lock(locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
            }
          }
          swigCMemOwn = false;
        }
        // After this, swigCPtr is empty, and calls made through it pass a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    public static new OdTvLinetypeTextElement createObject() {
      // A transaction, when present, takes the owning wrapper, and the caller's wrapper does not
      // own, so disposing it leaves the native object to the transaction.
      Teigha.Core.MemoryTransaction transaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvLinetypeTextElement_createObject();
      OdTvLinetypeTextElement ret = null;
      // A zero pointer leaves ret null; a pending native error is still thrown below.
      if (IntPtr.Zero != cPtr)
        if (transaction != null) {
          transaction.AddObject(new OdTvLinetypeTextElement(cPtr, true));
          ret = new OdTvLinetypeTextElement(cPtr, false);
        } else {
          ret = new OdTvLinetypeTextElement(cPtr, true);
        }
      // Native errors are held until this check and then thrown as managed exceptions.
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public string getText() {
      // The native text is returned marshalled as a managed string.
      string ret = TV_GlobalsPINVOKE.OdTvLinetypeTextElement_getText(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Passes textString through the interop layer unchanged.
    /// </summary>
    public void setText(string textString) {
      TV_GlobalsPINVOKE.OdTvLinetypeTextElement_setText(swigCPtr, textString);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public new OdTvTextStyleId getStyle() {
      // The id is wrapped as owning, giving the caller an independent wrapper to dispose.
      OdTvTextStyleId ret = new OdTvTextStyleId(TV_GlobalsPINVOKE.OdTvLinetypeTextElement_getStyle(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setStyle(OdTvTextStyleId idTextStyle) {
      // A null idTextStyle becomes an empty HandleRef through getCPtr.
      TV_GlobalsPINVOKE.OdTvLinetypeTextElement_setStyle(swigCPtr, OdTvTextStyleId.getCPtr(idTextStyle));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getSize() {
      double ret = TV_GlobalsPINVOKE.OdTvLinetypeTextElement_getSize(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setSize(double dSize) {
      TV_GlobalsPINVOKE.OdTvLinetypeTextElement_setSize(swigCPtr, dSize);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getRotation() {
      double ret = TV_GlobalsPINVOKE.OdTvLinetypeTextElement_getRotation(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setRotation(double dRotation) {
      TV_GlobalsPINVOKE.OdTvLinetypeTextElement_setRotation(swigCPtr, dRotation);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public double getScale() {
      double ret = TV_GlobalsPINVOKE.OdTvLinetypeTextElement_getScale(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setScale(double dScale) {
      TV_GlobalsPINVOKE.OdTvLinetypeTextElement_setScale(swigCPtr, dScale);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public new Teigha.Core.OdGeVector2d getOffset() {
      // The result is wrapped as an owning OdGeVector2d.
      Teigha.Core.OdGeVector2d ret = new Teigha.Core.OdGeVector2d(TV_GlobalsPINVOKE.OdTvLinetypeTextElement_getOffset(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setOffset(Teigha.Core.OdGeVector2d vOffset) {
      // Passes the raw IntPtr from the vector's HandleRef instead of the HandleRef itself.
      TV_GlobalsPINVOKE.OdTvLinetypeTextElement_setOffset(swigCPtr, Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public new bool getUcsOriented() {
      bool ret = TV_GlobalsPINVOKE.OdTvLinetypeTextElement_getUcsOriented(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setUcsOriented(bool isUcsOriented) {
      TV_GlobalsPINVOKE.OdTvLinetypeTextElement_setUcsOriented(swigCPtr, isUcsOriented);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }

    public new bool getUpright() {
      bool ret = TV_GlobalsPINVOKE.OdTvLinetypeTextElement_getUpright(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public new void setUpright(bool isUpright) {
      TV_GlobalsPINVOKE.OdTvLinetypeTextElement_setUpright(swigCPtr, isUpright);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    }
  }
}
