/*
 * Wraps a native graphics device object in a managed class: each public method forwards to a
 * TV_GlobalsPINVOKE entry point with the native pointer held in swigCPtr. Enum arguments are cast
 * to int on the way in, and int results are cast back to OdTvResult or to a nested enum on the way
 * out. After every native call except getLogicalPalette, the method checks SWIGPendingException
 * and rethrows anything the native side recorded, so failures can arrive as managed exceptions as
 * well as result codes. Most queries come in pairs: one writes a status into a ref OdTvResult and
 * the other omits it. Dispose deletes the native object at most once under a lock and then clears
 * the pointer.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base class receives the upcast pointer while this class keeps the pointer as it was passed
/// in. Each layer therefore addresses the same native object through its own pointer, and each
/// layer releases its own part in Dispose.
/// </summary>
public class OdTvGsDevice : OdTvHandledIObject {
  /// <summary>
  /// The HandleRef keeps this wrapper reachable for the duration of each native call that receives
  /// it, so the finalizer cannot run mid-call. Dispose sets it to a zero pointer, and any call made
  /// afterwards passes that zero pointer to the native side.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  // Ensures thread-safety for operations on unmanaged class related to the class instance
  private object locker = new object();

  /// <summary>
  /// cMemoryOwn decides whether Dispose calls delete_OdTvGsDevice. Passing false makes this a view
  /// onto a native object whose lifetime is managed elsewhere, as getRegenAbort does for its own
  /// wrapper type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGsDevice(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGsDevice_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvGsDevice obj) {
    // For a null argument this returns a HandleRef with a zero pointer instead of throwing. Other
    // methods rely on this pattern (OdTvDCRect.getCPtr, OdTvGsViewId.getCPtr) to pass null objects
    // across as null native pointers.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer funnels into Dispose. Dispose calls GC.SuppressFinalize, so an explicit Dispose
  /// stops this finalizer from running later.
  /// </summary>
  ~OdTvGsDevice() {
    Dispose();
  }

  /// <summary>
  /// The outer test on the handle and ownership flag avoids taking the lock when there is nothing
  /// to release. The same test is repeated inside the lock, so that when the finalizer and an
  /// explicit Dispose race, only the first thread through calls delete_OdTvGsDevice.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker)
        {
          if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
          {
            // The flag is cleared before the native delete. Any other thread that reaches the
            // inner test afterwards therefore sees false and skips the delete, even if the delete
            // has not finished yet.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvGsDevice(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The pointer is cleared whether or not this wrapper owned the native object, so a
      // non-owning wrapper also stops referring to it after Dispose.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    // Base disposal runs last, after this layer has dropped its pointer, so the base releases its
    // own upcast pointer independently.
    base.Dispose();
  }

  /// <summary>
  /// Hands the native result to Teigha.Core.Helpers.UnMarshalPalette to build a managed uint array.
  /// It is the read counterpart of setLogicalPalette.
  /// </summary>
  public uint[] getLogicalPalette() {
    return Teigha.Core.Helpers.UnMarshalPalette(TV_GlobalsPINVOKE.OdTvGsDevice_getLogicalPalette(swigCPtr));
  }

  /// <summary>
  /// rc receives the native status, while the returned int is cast straight to Name. A C# enum cast
  /// does not validate, so an int outside 0 to 5 comes back as an unnamed Name value rather than an
  /// error.
  /// </summary>
  public virtual OdTvGsDevice.Name getGsDeviceName(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_getGsDeviceName__SWIG_0(swigCPtr, ref rc);
    // The native layer cannot throw across the call boundary, so it parks an exception in
    // SWIGPendingException. This check rethrows it here, before the possibly meaningless result is
    // returned. Every later wrapper repeats the same check.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvGsDevice.Name)ret;
  }

  /// <summary>
  /// Same query as the overload above, calling a separate native entry point that takes no status
  /// argument, so only a pending exception can signal failure.
  /// </summary>
  public virtual OdTvGsDevice.Name getGsDeviceName() {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_getGsDeviceName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvGsDevice.Name)ret;
  }

  /// <summary>
  /// The string is marshalled by the PInvoke declaration, and the int status is converted to
  /// OdTvResult.
  /// </summary>
  public virtual OdTvResult setName(string sName) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setName(swigCPtr, sName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the string produced by the native side after marshalling. rc carries the status in
  /// this overload only.
  /// </summary>
  public virtual string getName(ref OdTvResult rc) {
    string ret = TV_GlobalsPINVOKE.OdTvGsDevice_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getName() {
    string ret = TV_GlobalsPINVOKE.OdTvGsDevice_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports whether the device is a bitmap device, with the status written to rc.
  /// </summary>
  public virtual bool isBitmap(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_isBitmap__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isBitmap() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_isBitmap__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Binds the device to a window: the handle goes across unchanged, the rectangle as its native
  /// pointer (zero if wndRect is null), and the device kind as its int value. For example,
  /// Name.kDirectX is sent as 3. This overload also names a vectorizer explicitly.
  /// </summary>
  public virtual OdTvResult setupGs(IntPtr wnd_handle, OdTvDCRect wndRect, OdTvGsDevice.Name device, string strVectorizerName) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setupGs__SWIG_0(swigCPtr, wnd_handle, OdTvDCRect.getCPtr(wndRect), (int)device, strVectorizerName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Same window setup without a vectorizer name, calling a distinct native entry point, so
  /// whatever default applies is chosen on the native side.
  /// </summary>
  public virtual OdTvResult setupGs(IntPtr wnd_handle, OdTvDCRect wndRect, OdTvGsDevice.Name device) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setupGs__SWIG_1(swigCPtr, wnd_handle, OdTvDCRect.getCPtr(wndRect), (int)device);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Differs from setupGs in that the IntPtr is a context rather than a window handle. The
  /// rectangle and device kind are passed the same way.
  /// </summary>
  public virtual OdTvResult setupGsWithContext(IntPtr wnd_context, OdTvDCRect wndRect, OdTvGsDevice.Name device, string strVectorizerName) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setupGsWithContext__SWIG_0(swigCPtr, wnd_context, OdTvDCRect.getCPtr(wndRect), (int)device, strVectorizerName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setupGsWithContext(IntPtr wnd_context, OdTvDCRect wndRect, OdTvGsDevice.Name device) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setupGsWithContext__SWIG_1(swigCPtr, wnd_context, OdTvDCRect.getCPtr(wndRect), (int)device);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Sets up a bitmap device from the two ints x and y instead of a window and rectangle. The Name
  /// value and optional vectorizer name are passed as in setupGs.
  /// </summary>
  public virtual OdTvResult setupGsBitmap(int x, int y, OdTvGsDevice.Name device, string strVectorizerName) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setupGsBitmap__SWIG_0(swigCPtr, x, y, (int)device, strVectorizerName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult setupGsBitmap(int x, int y, OdTvGsDevice.Name device) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setupGsBitmap__SWIG_1(swigCPtr, x, y, (int)device);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reports whether a graphics system is currently loaded for this device. It can be checked
  /// before unloadGs or a new setup call.
  /// </summary>
  public virtual bool isGsLoaded(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_isGsLoaded__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isGsLoaded() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_isGsLoaded__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unloads the graphics system. Only the status comes back; no object is returned.
  /// </summary>
  public virtual OdTvResult unloadGs() {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_unloadGs(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// When a MemoryTransaction is current, two wrappers are made over the same vectPtr: an owning
  /// one registered with the transaction, and a non-owning one returned to the caller. Disposing
  /// the returned image therefore does not free the native image; the transaction's copy does that.
  /// With no transaction, the returned wrapper owns the pointer itself.
  /// </summary>
  public virtual Teigha.Core.OdGiRasterImage getRasterImage(ref OdTvResult rc) {
    Teigha.Core.MemoryTransaction mt       = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr                        vectPtr  = TV_GlobalsPINVOKE.OdTvGsDevice_getRasterImage__SWIG_0(swigCPtr, ref rc);
    Teigha.Core.OdGiRasterImage   ret      = null;
    if(mt != null)
    {
       mt.AddObject((Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternal(vectPtr, true));
       ret = (Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternal(vectPtr, false);
    }
    else
       ret = (Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternal(vectPtr, true);
    // The pending-exception check runs only after the wrappers are created, so on failure an
    // owning wrapper may already be registered with the transaction.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same transaction-aware ownership split as the overload above, using the entry point without a
  /// status argument.
  /// </summary>
  public virtual Teigha.Core.OdGiRasterImage getRasterImage() {
    Teigha.Core.MemoryTransaction mt       = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr                        vectPtr  = TV_GlobalsPINVOKE.OdTvGsDevice_getRasterImage__SWIG_1(swigCPtr);
    Teigha.Core.OdGiRasterImage   ret      = null;
    if(mt != null)
    {
       mt.AddObject((Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternal(vectPtr, true));
       ret = (Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternal(vectPtr, false);
    }
    else
       ret = (Teigha.Core.OdGiRasterImage)Teigha.Core.Helpers.odrxCreateObjectInternal(vectPtr, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Invalidates the whole device. The overload below limits the invalidation to a screen
  /// rectangle.
  /// </summary>
  public virtual OdTvResult invalidate() {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_invalidate__SWIG_0(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The rectangle travels as its native pointer. A null screenRect becomes a zero pointer rather
  /// than a managed exception.
  /// </summary>
  public virtual OdTvResult invalidate(OdTvDCRect screenRect) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_invalidate__SWIG_1(swigCPtr, OdTvDCRect.getCPtr(screenRect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Validity query with the status in rc.
  /// </summary>
  public virtual bool isValid(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_isValid__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isValid() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_isValid__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes an optional rectangle pointer and the bSkipPartialRequest flag. The two shorter
  /// overloads call their own native entry points rather than delegating to this method with
  /// default values.
  /// </summary>
  public virtual OdTvResult update(OdTvDCRect pUpdatedRect, bool bSkipPartialRequest) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_update__SWIG_0(swigCPtr, OdTvDCRect.getCPtr(pUpdatedRect), bSkipPartialRequest);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual OdTvResult update(OdTvDCRect pUpdatedRect) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_update__SWIG_1(swigCPtr, OdTvDCRect.getCPtr(pUpdatedRect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Update with no rectangle and no flag, using the third native entry point.
  /// </summary>
  public virtual OdTvResult update() {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_update__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Passes the new output rectangle to the native device, and only a status comes back.
  /// </summary>
  public virtual OdTvResult onSize(OdTvDCRect outputRect) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_onSize(swigCPtr, OdTvDCRect.getCPtr(outputRect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The return value is a status code, so the rectangle argument is the only path by which the
  /// size can reach the caller.
  /// </summary>
  public virtual OdTvResult getSize(OdTvDCRect outputRect) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_getSize(swigCPtr, OdTvDCRect.getCPtr(outputRect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The mode crosses as an int: kRegenAll is 0 and kRegenVisible is 1.
  /// </summary>
  public virtual OdTvResult regen(OdTvGsDevice.RegenMode regenMode) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_regen(swigCPtr, (int)regenMode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The three ints are forwarded unchanged in the order bitsPerPixel, xPixels, yPixels.
  /// </summary>
  public virtual OdTvResult onDisplayChange(int bitsPerPixel, int xPixels, int yPixels) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_onDisplayChange(swigCPtr, bitsPerPixel, xPixels, yPixels);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The returned OdTvGsViewId is built with ownership true, so the managed id owns its native
  /// copy. This happens before the pending-exception check, so a failing call still creates that
  /// wrapper.
  /// </summary>
  public virtual OdTvGsViewId createView(string name, bool bNeedSaveInFile, ref OdTvResult rc) {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsDevice_createView__SWIG_0(swigCPtr, name, bNeedSaveInFile, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same creation, with no status output.
  /// </summary>
  public virtual OdTvGsViewId createView(string name, bool bNeedSaveInFile) {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsDevice_createView__SWIG_1(swigCPtr, name, bNeedSaveInFile), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shortest overload: only the name, so bNeedSaveInFile is settled on the native side.
  /// </summary>
  public virtual OdTvGsViewId createView(string name) {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsDevice_createView__SWIG_2(swigCPtr, name), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Attaches an existing view id, passed as its native pointer; a null id becomes a zero pointer.
  /// </summary>
  public virtual OdTvResult addView(OdTvGsViewId viewId) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_addView(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Inserts at viewIndex. What the native side does with an index outside 0 to numViews is
  /// reported only through the status.
  /// </summary>
  public virtual OdTvResult insertView(int viewIndex, OdTvGsViewId viewId) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_insertView(swigCPtr, viewIndex, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// There are four eraseView overloads: by id or by index, each with or without rc. All of them
  /// return a bool rather than an OdTvResult.
  /// </summary>
  public virtual bool eraseView(OdTvGsViewId viewId, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_eraseView__SWIG_0(swigCPtr, OdTvGsViewId.getCPtr(viewId), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool eraseView(OdTvGsViewId viewId) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_eraseView__SWIG_1(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Erase by position instead of by id, with the status in rc.
  /// </summary>
  public virtual bool eraseView(int viewIndex, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_eraseView__SWIG_2(swigCPtr, viewIndex, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool eraseView(int viewIndex) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_eraseView__SWIG_3(swigCPtr, viewIndex);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// removeView is a separate native operation from eraseView, with its own pair of overloads.
  /// </summary>
  public virtual bool removeView(OdTvGsViewId viewId, ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_removeView__SWIG_0(swigCPtr, OdTvGsViewId.getCPtr(viewId), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool removeView(OdTvGsViewId viewId) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_removeView__SWIG_1(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Erases every view in one native call and returns a status code.
  /// </summary>
  public virtual OdTvResult eraseAllViews() {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_eraseAllViews(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reports the current view count. Indices given to viewAt, insertView and eraseView are
  /// interpreted by the native side against this collection.
  /// </summary>
  public virtual int numViews(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_numViews__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int numViews() {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_numViews__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a view by position. The returned id owns its native copy, as in createView.
  /// </summary>
  public virtual OdTvGsViewId viewAt(int viewIndex, ref OdTvResult rc) {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsDevice_viewAt__SWIG_0(swigCPtr, viewIndex, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsViewId viewAt(int viewIndex) {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsDevice_viewAt__SWIG_1(swigCPtr, viewIndex), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the view under a screen point, which is passed as its OdGePoint2d native pointer.
  /// </summary>
  public virtual OdTvGsViewId viewAt(Teigha.Core.OdGePoint2d screenPoint, ref OdTvResult rc) {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsDevice_viewAt__SWIG_2(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(screenPoint), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsViewId viewAt(Teigha.Core.OdGePoint2d screenPoint) {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsDevice_viewAt__SWIG_3(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(screenPoint)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the active view as an owning id wrapper, with the status in rc.
  /// </summary>
  public virtual OdTvGsViewId getActiveView(ref OdTvResult rc) {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsDevice_getActiveView__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual OdTvGsViewId getActiveView() {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsDevice_getActiveView__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The colour is a raw uint forwarded unchanged; no channel packing or conversion happens in this
  /// wrapper.
  /// </summary>
  public virtual OdTvResult setBackgroundColor(uint backgroundColor) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setBackgroundColor(swigCPtr, backgroundColor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  public virtual uint getBackgroundColor(ref OdTvResult rc) {
    uint ret = TV_GlobalsPINVOKE.OdTvGsDevice_getBackgroundColor__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getBackgroundColor() {
    uint ret = TV_GlobalsPINVOKE.OdTvGsDevice_getBackgroundColor__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The array and the count are passed separately, and numColors is not derived from
  /// logicalPalette.Length here. For example, passing a 256-entry array with numColors 16 forwards
  /// exactly those values to the native side.
  /// </summary>
  public virtual OdTvResult setLogicalPalette(uint[] logicalPalette, int numColors) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setLogicalPalette(swigCPtr, logicalPalette, numColors);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The setOption overloads differ only in the value type, and C# overload resolution picks the
  /// native entry point. For example, setOption(opt, 4) binds to the int version, setOption(opt,
  /// (short)4) to the short one, and setOption(opt, 4u) to the uint one.
  /// </summary>
  public virtual OdTvResult setOption(OdTvGsDevice.Options opt, bool bVal) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setOption__SWIG_0(swigCPtr, (int)opt, bVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Short-valued variant of setOption.
  /// </summary>
  public virtual OdTvResult setOption(OdTvGsDevice.Options opt, short nVal) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setOption__SWIG_1(swigCPtr, (int)opt, nVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Int-valued variant.
  /// </summary>
  public virtual OdTvResult setOption(OdTvGsDevice.Options opt, int nVal) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setOption__SWIG_2(swigCPtr, (int)opt, nVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Double-valued variant.
  /// </summary>
  public virtual OdTvResult setOption(OdTvGsDevice.Options opt, double dVal) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setOption__SWIG_3(swigCPtr, (int)opt, dVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Unsigned variant.
  /// </summary>
  public virtual OdTvResult setOption(OdTvGsDevice.Options opt, uint nVal) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setOption__SWIG_4(swigCPtr, (int)opt, nVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// The getOption overloads mirror setOption: the type of the out variable chooses the native
  /// entry point, and the value comes back through it while the status is the return value.
  /// </summary>
  public virtual OdTvResult getOption(OdTvGsDevice.Options opt, out bool bVal) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_getOption__SWIG_0(swigCPtr, (int)opt, out bVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Short-valued read.
  /// </summary>
  public virtual OdTvResult getOption(OdTvGsDevice.Options opt, out short nVal) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_getOption__SWIG_1(swigCPtr, (int)opt, out nVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Int-valued read.
  /// </summary>
  public virtual OdTvResult getOption(OdTvGsDevice.Options opt, out int nVal) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_getOption__SWIG_2(swigCPtr, (int)opt, out nVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Double-valued read.
  /// </summary>
  public virtual OdTvResult getOption(OdTvGsDevice.Options opt, out double dVal) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_getOption__SWIG_3(swigCPtr, (int)opt, out dVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Unsigned read.
  /// </summary>
  public virtual OdTvResult getOption(OdTvGsDevice.Options opt, out uint nVal) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_getOption__SWIG_4(swigCPtr, (int)opt, out nVal);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Turns the frame-rate display on or off and returns a status code.
  /// </summary>
  public virtual OdTvResult setShowFPS(bool bShow) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setShowFPS(swigCPtr, bShow);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the frame-rate display flag, with the status in rc.
  /// </summary>
  public virtual bool getShowFPS(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_getShowFPS__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getShowFPS() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_getShowFPS__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The LineWeightStyle entry is sent as its int index and the setting as a single byte. For
  /// example, kLineJoinStyle goes across as 2.
  /// </summary>
  public virtual OdTvResult setLineWeightConfiguration(OdTvGsDevice.LineWeightStyle styleEntry, byte uValue) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setLineWeightConfiguration(swigCPtr, (int)styleEntry, uValue);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the byte stored for one LineWeightStyle entry, with the status in rc.
  /// </summary>
  public virtual byte getLineWeightConfiguration(OdTvGsDevice.LineWeightStyle styleEntry, ref OdTvResult rc) {
    byte ret = TV_GlobalsPINVOKE.OdTvGsDevice_getLineWeightConfiguration__SWIG_0(swigCPtr, (int)styleEntry, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual byte getLineWeightConfiguration(OdTvGsDevice.LineWeightStyle styleEntry) {
    byte ret = TV_GlobalsPINVOKE.OdTvGsDevice_getLineWeightConfiguration__SWIG_1(swigCPtr, (int)styleEntry);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the active flag; only a status comes back.
  /// </summary>
  public virtual OdTvResult setActive(bool bIsActive) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setActive(swigCPtr, bIsActive);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the active flag, with the status in rc.
  /// </summary>
  public virtual bool getActive(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_getActive__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getActive() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_getActive__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the background partial view flag. getBackgroundPartialViewingInProgress is a separate
  /// query, not a read of this flag.
  /// </summary>
  public virtual OdTvResult setBackgroundPartialView(bool bIsInBackground) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setBackgroundPartialView(swigCPtr, bIsInBackground);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Returns the flag set by setBackgroundPartialView, with the status in rc.
  /// </summary>
  public virtual bool getBackgroundPartialView(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_getBackgroundPartialView__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getBackgroundPartialView() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_getBackgroundPartialView__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reports whether background partial viewing is currently running, as opposed to whether it is
  /// enabled.
  /// </summary>
  public virtual bool getBackgroundPartialViewingInProgress(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_getBackgroundPartialViewingInProgress__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getBackgroundPartialViewingInProgress() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_getBackgroundPartialViewingInProgress__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the abort object's native pointer; a null argument becomes a zero pointer.
  /// </summary>
  public virtual OdTvResult setRegenAbort(OdTvRegenAbort pRegenAbort) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setRegenAbort(swigCPtr, OdTvRegenAbort.getCPtr(pRegenAbort));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// A zero pointer maps to null. Otherwise the wrapper is created without ownership, so disposing
  /// it does not delete the native object that the device refers to.
  /// </summary>
  public virtual OdTvRegenAbort getRegenAbort(ref OdTvResult rc) {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsDevice_getRegenAbort__SWIG_0(swigCPtr, ref rc);
    OdTvRegenAbort ret = (cPtr == IntPtr.Zero) ? null : new OdTvRegenAbort(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same null mapping and non-owning wrapper as the overload above.
  /// </summary>
  public virtual OdTvRegenAbort getRegenAbort() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsDevice_getRegenAbort__SWIG_1(swigCPtr);
    OdTvRegenAbort ret = (cPtr == IntPtr.Zero) ? null : new OdTvRegenAbort(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Turns line smoothing on or off and returns a status code.
  /// </summary>
  public virtual OdTvResult setLineSmoothing(bool bOn) {
    int ret = TV_GlobalsPINVOKE.OdTvGsDevice_setLineSmoothing(swigCPtr, bOn);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

  /// <summary>
  /// Reads the line smoothing flag, with the status in rc.
  /// </summary>
  public virtual bool getLineSmoothing(ref OdTvResult rc) {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_getLineSmoothing__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getLineSmoothing() {
    bool ret = TV_GlobalsPINVOKE.OdTvGsDevice_getLineSmoothing__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values run 0 to 4 in declaration order.
  /// </summary>
  public enum LineEndStyle {
    kLesButt,
    kLesSquare,
    kLesRound,
    kLesDiamond,
    kLesUseObject
  }

  /// <summary>
  /// kLjsUseObject is pinned to 5, so the values are 0 to 3 and then 5, and no member has the value
  /// 4.
  /// </summary>
  public enum LineJoinStyle {
    kLjsMiter,
    kLjsBevel,
    kLjsRound,
    kLjsDiamond,
    kLjsUseObject = 5
  }

  /// <summary>
  /// The values are indices 0, 1, 2 used by setLineWeightConfiguration and
  /// getLineWeightConfiguration to pick which byte setting they touch.
  /// </summary>
  public enum LineWeightStyle {
    kPointLineWeight,
    kLineCapStyle,
    kLineJoinStyle
  }

  /// <summary>
  /// Values 0 to 5 in declaration order, sent as int by the setupGs variants and returned by
  /// getGsDeviceName.
  /// </summary>
  public enum Name {
    kOpenGLES2,
    kOpenGL,
    kBitmap,
    kDirectX,
    kGDI,
    kCustom
  }

  /// <summary>
  /// kBadOption is -1 and the real options count up from 0, so kDoubleBufferEnabled is 0 and
  /// kAntiAliasLevelExt is 23. kOptionCount is therefore 24, equal to the number of real options.
  /// </summary>
  public enum Options {
    kBadOption = -1,
    kDoubleBufferEnabled,
    kBlocksCache,
    kEnableMultithread,
    kMaxRegenThreads,
    kEnableSoftwareHLR,
    kDiscardBackFaces,
    kUseTTFCache,
    kUseDynamicSubEntHlt,
    kForcePartialUpdate,
    kClearScreen,
    kRegenCoef,
    kUseLutPalette,
    kUseVisualStyles,
    kUseOverlayBuffers,
    kAlternativeHlt,
    kAlternativeHltColor,
    kUseSceneGraph,
    kUseCompositeMetafiles,
    kGeometryShaderUsage,
    kCreateGLContext,
    kBlendingMode,
    kDelaySceneGraphProc,
    kAntiAliasLevel,
    kAntiAliasLevelExt,
    kOptionCount
  }

  /// <summary>
  /// Sent as int by regen: 0 or 1.
  /// </summary>
  public enum RegenMode {
    kRegenAll,
    kRegenVisible
  }

  /// <summary>
  /// Both values are written out explicitly, 0 and 1.
  /// </summary>
  public enum HltMode {
    kHltStippleMode = 0,
    kHltColorMode = 1
  }
}

}
