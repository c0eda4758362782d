namespace Teigha.Visualize {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

/**
  <summary>
  This class represents the graphic system View.
  Corresponding C++ library object: <link TD_TvGs.OdTvGsView, OdTvGsView>
  </summary>
*/
public class OdTvGsView : OdTvHandledIObject {
    /// <summary>
    /// Raw pointer to the native view, used by every call in this class. It becomes a zero handle
    /// once Dispose has run.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private HandleRef swigCPtr;

    /// <summary>
    /// Per-instance lock, taken only by Dispose.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    private object locker = new object();

    /// <summary>
    /// cMemoryOwn decides whether disposing this wrapper deletes the native view. Pass false when
    /// the pointer is owned elsewhere.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public OdTvGsView(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGsView_SWIGUpcast(cPtr), cMemoryOwn) {
      // The base class gets the pointer as converted by OdTvGsView_SWIGUpcast, while this field
      // keeps the pointer exactly as given. Every call in this class passes this field, so the two
      // must not be swapped.
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvGsView obj) {
      // A null wrapper maps to a zero handle, so passing null as an argument hands a null pointer
      // to native code instead of throwing here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /**
      <summary>
      For internal use.
      </summary>
    */
    ~OdTvGsView() {
      // This runs only when Dispose was never called, because Dispose suppresses finalization. It
      // takes the same path as an explicit call.
      Dispose();
    }

    /**
      <summary>
      For internal use.
      </summary>
    */
    public override void Dispose() {
      // Both this outer test and the one under the lock are needed. The outer test lets a repeat
      // call on a released wrapper skip the lock. The inner test stops a thread that waited on the
      // lock from deleting the same native view a second time.
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only a wrapper that owns its native view deletes it. A wrapper built with cMemoryOwn
        // false is just detached below.
        if (swigCMemOwn) {
          // The lock object belongs to this instance, so it only serialises Dispose calls made on
          // this same wrapper from different threads.
          lock(locker) {
            if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              // Ownership is dropped before the native delete, so if the delete throws, no later
              // call can try to delete the same pointer again.
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvGsView(swigCPtr);
            }
          }
        }
        // This runs on the borrowed path too. The flag is inherited and shared with the base
        // class, so it is already false when base.Dispose runs below.
        swigCMemOwn = false;
        // After this, any method called on the wrapper passes a zero handle to native code instead
        // of the old pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs on every path, including repeat calls, so the finalizer does not run again after
      // an explicit Dispose.
      GC.SuppressFinalize(this);
      // The base wrapper was built from the upcast pointer. It is disposed only after this level
      // has dropped its own pointer and ownership.
      base.Dispose();
    }

    /**
      <summary>
      Retrieves the device that owns the view.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>ID of the device.</returns>
    */
    public virtual OdTvGsDeviceId device(ref OdTvResult rc) {
      // The returned id wrapper owns its native object and frees it when disposed or finalized. rc
      // receives the result code, which the overload below does not report.
      OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvGsView_device__SWIG_0(swigCPtr, ref rc), true);
      // A native error is recorded as pending during the call and rethrown here on the managed
      // side. When that happens, the method throws instead of returning ret.
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the device that owns the view.
      </summary>
      <returns>ID of the device.</returns>
    */
    public virtual OdTvGsDeviceId device() {
      // This overload has no rc, so the caller gets no result code to inspect. A native error
      // still surfaces through the pending-exception check.
      OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvGsView_device__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Removes a scene model from the view.
      </summary>
      <param name="sceneModelId">Object ID of the scene model.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the model was successfully removed and false otherwise.</returns>
    */
    public virtual bool eraseModel(OdTvModelId sceneModelId, ref OdTvResult rc) {
      // The bool and rc report separately, so a caller that needs both outcomes must check both.
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_eraseModel__SWIG_0(swigCPtr, OdTvModelId.getCPtr(sceneModelId), ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Removes a scene model from the view.
      </summary>
      <param name="sceneModelId">Object ID of the scene model.</param>
      <returns>Returns true if the model was successfully removed and false otherwise.</returns>
    */
    public virtual bool eraseModel(OdTvModelId sceneModelId) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_eraseModel__SWIG_1(swigCPtr, OdTvModelId.getCPtr(sceneModelId));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Erases all scene models previously added to the view.
      </summary>
      <returns>eOk if all scene models were successfully removed from the view.</returns>
    */
    public virtual OdTvResult eraseAllModels() {
      // The native int is cast straight to OdTvResult. A code with no matching member still
      // converts without an exception.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_eraseAllModels(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      This function is inherited from OdGsView.
      </summary>
      <param name="dollyVector">Dolly vector.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
    */
    public virtual OdTvResult dolly(Teigha.Core.OdGeVector3d dollyVector) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_dolly__SWIG_0(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(dollyVector));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      This function is inherited from OdGsView.
      </summary>
      <param name="xDolly">X dolly.</param>
      <param name="yDolly">Y dolly.</param>
      <param name="zDolly">Z dolly.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
    */
    public virtual OdTvResult dolly(double xDolly, double yDolly, double zDolly) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_dolly__SWIG_1(swigCPtr, xDolly, yDolly, zDolly);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      This function is inherited from OdGsView.
      </summary>
      <param name="rollAngle">Roll angle.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
    */
    public virtual OdTvResult roll(double rollAngle) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_roll(swigCPtr, rollAngle);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      This function is inherited from OdGsView.
      </summary>
      <param name="xOrbit">X orbit vector.</param>
      <param name="yOrbit">Y orbit vector.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
    */
    public virtual OdTvResult orbit(double xOrbit, double yOrbit) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_orbit(swigCPtr, xOrbit, yOrbit);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      This function is inherited from OdGsView.
      </summary>
      <param name="zoomFactor">Zoom factor.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
    */
    public virtual OdTvResult zoom(double zoomFactor) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_zoom(swigCPtr, zoomFactor);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      This function is inherited from OdGsView.
      </summary>
      <param name="xPan">X pan.</param>
      <param name="yPan">Y pan.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
    */
    public virtual OdTvResult pan(double xPan, double yPan) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_pan(swigCPtr, xPan, yPan);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Zooms the view to the position and extents encoded in [minPt, maxPt].
      </summary>
      <param name="minPt">Minimal point of the rectangle.</param>
      <param name="maxPt">Maximal point of the rectangle.</param>
      <param name="bCacheIfNonSetup">Cache the command if the view is not set up yet.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
      <remarks>Defines the rectangular area to display. Should make a best effort to respect the aspect ratio of the points.</remarks>
      <remarks>If preserveAspect is false, fit the requested region to the viewport (ignoring aspect ratio).</remarks>
      <remarks>If preserveAspect is true, the requested region will be fit to the viewport while attempting to preserve the requested aspect ratio.</remarks>
      <remarks>The actual region displayed will be greater than the requested region in one of the dimensions to accommodate drawing area aspect ratio.</remarks>
    */
    public virtual OdTvResult zoomExtents(Teigha.Core.OdGePoint3d minPt, Teigha.Core.OdGePoint3d maxPt, bool bCacheIfNonSetup) {
      // bCacheIfNonSetup is only sent by this overload. The overload below leaves caching to the
      // native side.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_zoomExtents__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(minPt), Teigha.Core.OdGePoint3d.getCPtr(maxPt), bCacheIfNonSetup);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Zooms the view to the position and extents encoded in [minPt, maxPt].
      </summary>
      <param name="minPt">Minimal point of the rectangle.</param>
      <param name="maxPt">Maximal point of the rectangle.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
      <remarks>Defines the rectangular area to display. Should make a best effort to respect the aspect ratio of the points.</remarks>
      <remarks>If preserveAspect is false, fit the requested region to the viewport (ignoring aspect ratio).</remarks>
      <remarks>If preserveAspect is true, the requested region will be fit to the viewport while attempting to preserve the requested aspect ratio.</remarks>
      <remarks>The actual region displayed will be greater than the requested region in one of the dimensions to accommodate drawing area aspect ratio.</remarks>
    */
    public virtual OdTvResult zoomExtents(Teigha.Core.OdGePoint3d minPt, Teigha.Core.OdGePoint3d maxPt) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_zoomExtents__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(minPt), Teigha.Core.OdGePoint3d.getCPtr(maxPt));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      This method is equivalent to the zoomExtents() API for OdTvGsView. 
      </summary>
      <param name="lowerLeft">Lower left corner of the window.</param>
      <param name="upperRight">Upper right corner of the window.</param>
      <returns>Returns true if the view successfully zooms to the specified rectangular boundaries and false otherwise.</returns>
      <remarks>This function zooms the view defined from the specified boundaries so that it fills the resized client area of the device. 
      You must implement the boundaries of the view using the rectBoundary array.</remarks>
    */
    public virtual OdTvResult zoomWindow(Teigha.Core.OdGePoint2d lowerLeft, Teigha.Core.OdGePoint2d upperRight) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_zoomWindow(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(lowerLeft), Teigha.Core.OdGePoint2d.getCPtr(upperRight));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Selects entities from the specified models that are picked by the specified DC polygon,
      </summary>
      <param name="pts">Device context polygon vertices.</param>
      <param name="options">Selection options of the command.</param>
      <param name="modelId">Model for the selection</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdTvSelectionSet object or 0.</returns>
    */
    public virtual OdTvSelectionSet select(OdTvDCPoint[] pts, OdTvSelectionOptions options, OdTvModelId modelId, ref OdTvResult rc) {
      // The point array is marshalled into an unmanaged block. The finally block frees that block
      // whether the call returns, throws, or rethrows a pending native error.
      IntPtr ptsPtr = TV_GlobalsPINVOKE.MarshalOdTvDCPointArray(pts);
      try {
        // The current transaction is read before the native call. When one is active, the returned
        // set lives as long as the transaction keeps it, not as long as the caller's wrapper.
        Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retPtr = TV_GlobalsPINVOKE.OdTvGsView_select__SWIG_0(swigCPtr, ptsPtr, OdTvSelectionOptions.getCPtr(options), OdTvModelId.getCPtr(modelId), ref rc);
        OdTvSelectionSet ret = null;
        // A zero pointer means no selection set was produced, and the method returns null rather
        // than an empty set.
        if (IntPtr.Zero != retPtr) {
          if (mtr != null) {
            // The transaction keeps the owning wrapper, so the native set is released when the
            // transaction releases its objects.
            mtr.AddObject(new OdTvSelectionSet(retPtr, true));
            // The caller gets a non-owning wrapper over the same pointer. Disposing it frees
            // nothing, and it must not be used after the transaction has released the set.
            ret = new OdTvSelectionSet(retPtr, false);
          }
          else {
            // With no transaction active, the caller's wrapper owns the set and frees it on
            // Dispose or finalization.
            ret = new OdTvSelectionSet(retPtr, true);
          }
        }
        // This check runs after the wrappers are built, so a pending error can be thrown after a
        // set has already been handed to the transaction.
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
          throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
      finally {
        // This runs only after the native call has returned. Freeing the block earlier would leave
        // native code reading released memory.
        Marshal.FreeCoTaskMem(ptsPtr);
      }
    }

    /**
      <summary>
      Selects entities from the specified models that are picked by the specified DC polygon,
      </summary>
      <param name="pts">Device context polygon vertices.</param>
      <param name="options">Selection options of the command.</param>
      <param name="modelId">Model for the selection</param>
      <returns>OdTvSelectionSet object or 0.</returns>
    */
    public virtual OdTvSelectionSet select(OdTvDCPoint[] pts, OdTvSelectionOptions options, OdTvModelId modelId) {
      // This overload handles marshalling and set ownership exactly like the one that takes rc,
      // but it does not report the result code.
      IntPtr ptsPtr = TV_GlobalsPINVOKE.MarshalOdTvDCPointArray(pts);
      try {
        Teigha.Core.MemoryTransaction mtr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
        IntPtr retPtr = TV_GlobalsPINVOKE.OdTvGsView_select__SWIG_1(swigCPtr, ptsPtr, OdTvSelectionOptions.getCPtr(options), OdTvModelId.getCPtr(modelId));
        OdTvSelectionSet ret = null;
        if (IntPtr.Zero != retPtr) {
          // With an active transaction, the transaction owns the set and the returned wrapper only
          // borrows it. Without one, the returned wrapper owns it.
          if (mtr != null) {
            mtr.AddObject(new OdTvSelectionSet(retPtr, true));
            ret = new OdTvSelectionSet(retPtr, false);
          }
          else {
            ret = new OdTvSelectionSet(retPtr, true);
          }
        }
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
          throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
      finally {
        // This frees the unmanaged point block on every path, including when a pending error is
        // thrown.
        Marshal.FreeCoTaskMem(ptsPtr);
      }
    }

    /**
      <summary>
      Highlights or unhighlights the specified entity or its sub-item in the view.
      </summary>
      <param name="id">Entity ID.</param>
      <param name="path">Path to the sub-item of the entity.</param>
      <param name="bDoIt">True to highlight, false to unhighlight.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult highlight(OdTvEntityId id, OdTvSubItemPath path, bool bDoIt) {
      // bDoIt false removes the highlight. The overload below sends no flag.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_highlight__SWIG_0(swigCPtr, OdTvEntityId.getCPtr(id), OdTvSubItemPath.getCPtr(path), bDoIt);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Highlights the specified entity or its sub-item in the view.
      </summary>
      <param name="id">Entity ID.</param>
      <param name="path">Path to the sub-item of the entity.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult highlight(OdTvEntityId id, OdTvSubItemPath path) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_highlight__SWIG_1(swigCPtr, OdTvEntityId.getCPtr(id), OdTvSubItemPath.getCPtr(path));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Changes the viewport by changing the corners of the viewport to the specified points.
      </summary>
      <param name="lowerLeft">Lower left corner's location.</param>
      <param name="upperRight">Upper right corner's location.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
      <remarks>The viewport is the projection of the view frustum onto the plane of projection that defines what can be seen in an OdTvGsView.</remarks>
    */
    public virtual OdTvResult setViewport(Teigha.Core.OdGePoint2d lowerLeft, Teigha.Core.OdGePoint2d upperRight) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setViewport__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(lowerLeft), Teigha.Core.OdGePoint2d.getCPtr(upperRight));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Changes the viewport by changing the corners of the viewport to the specified points.
      </summary>
      <param name="screenRect">Viewport screen coordinates.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
      <remarks>The viewport is the projection of the view frustum onto the plane of projection that defines what can be seen in an OdTvGsView.</remarks>
    */
    public virtual OdTvResult setViewport(OdTvDCRect screenRect) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setViewport__SWIG_1(swigCPtr, OdTvDCRect.getCPtr(screenRect));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the coordinates of the viewport in NDCS.
      </summary>
      <param name="lowerLeft">Lower left point of the viewport.</param>
      <param name="upperRight">Upper right point of the viewport.</param>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
      <remarks>A default view is specified by pointers of (0, 0) and (1, 1).</remarks>
    */
    public virtual OdTvResult getViewport(Teigha.Core.OdGePoint2d lowerLeft, Teigha.Core.OdGePoint2d upperRight) {
      // The caller supplies both points and reads the corners from them after the call. The return
      // value is only a status.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_getViewport__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(lowerLeft), Teigha.Core.OdGePoint2d.getCPtr(upperRight));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the coordinates of the viewport in device context coordinate system.
      </summary>
      <param name="screenRect">Viewport screen coordinates</param>
      <returns>Returns the previously defined width, length, orientation, and size of the device viewing rectangle in device context coordinates.</returns>
      <remarks>A default view is specified by pointers of (0, 0) and (1, 1).</remarks>
    */
    public virtual OdTvResult getViewport(OdTvDCRect screenRect) {
      // screenRect is filled in place with the device rectangle. The return value is only a
      // status.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_getViewport__SWIG_1(swigCPtr, OdTvDCRect.getCPtr(screenRect));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Defines the view by specifying the position and target of the camera, the up vector, and the field width and height.
      </summary>
      <param name="position">Position.</param>
      <param name="target">Target.</param>
      <param name="upVector">Up vector.</param>
      <param name="fieldWidth">Field width.</param>
      <param name="fieldHeight">Field height.</param>
      <param name="projectionType">Projection type. Is either kParallel, or kPerspective. Default: kParallel.</param>
      <returns>Returns eOk if the function completed successfully and kInvalidInput otherwise.</returns>
    */
    public virtual OdTvResult setView(Teigha.Core.OdGePoint3d position, Teigha.Core.OdGePoint3d target, Teigha.Core.OdGeVector3d upVector, double fieldWidth, double fieldHeight, OdTvGsView.Projection projectionType) {
      // projectionType crosses as its int value, with kParallel as 0 and kPerspective as 1. The
      // overload below sends no projection.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setView__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(position), Teigha.Core.OdGePoint3d.getCPtr(target), Teigha.Core.OdGeVector3d.getCPtr(upVector), fieldWidth, fieldHeight, (int)projectionType);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Defines the view by specifying the position and target of the camera, the up vector, and the field width and height.
      </summary>
      <param name="position">Position.</param>
      <param name="target">Target.</param>
      <param name="upVector">Up vector.</param>
      <param name="fieldWidth">Field width.</param>
      <param name="fieldHeight">Field height.</param>
      <returns>Returns eOk if the function completed successfully and kInvalidInput otherwise.</returns>
    */
    public virtual OdTvResult setView(Teigha.Core.OdGePoint3d position, Teigha.Core.OdGePoint3d target, Teigha.Core.OdGeVector3d upVector, double fieldWidth, double fieldHeight) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setView__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(position), Teigha.Core.OdGePoint3d.getCPtr(target), Teigha.Core.OdGeVector3d.getCPtr(upVector), fieldWidth, fieldHeight);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the position of the camera in eye coordinates.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Position.</returns> 
    */
    public virtual Teigha.Core.OdGePoint3d position(ref OdTvResult rc) {
      // The point wrapper owns the returned native object, so the caller disposes it or leaves it
      // to the finalizer.
      Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvGsView_position__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the position of the camera in eye coordinates.
      </summary>
      <returns>Position.</returns> 
    */
    public virtual Teigha.Core.OdGePoint3d position() {
      Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvGsView_position__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the target of the camera in eye coordinates.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Target.</returns> 
    */
    public virtual Teigha.Core.OdGePoint3d target(ref OdTvResult rc) {
      Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvGsView_target__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the target of the camera in eye coordinates.
      </summary>
      <returns>Target.</returns> 
    */
    public virtual Teigha.Core.OdGePoint3d target() {
      Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvGsView_target__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the view up vector in eye coordinates.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>View up vector.</returns> 
    */
    public virtual Teigha.Core.OdGeVector3d upVector(ref OdTvResult rc) {
      Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvGsView_upVector__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the view up vector in eye coordinates.
      </summary>
      <returns>View up vector.</returns> 
    */
    public virtual Teigha.Core.OdGeVector3d upVector() {
      Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvGsView_upVector__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the lens length of the perspective projection.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Lens length.</returns> 
      <remarks>This value is not used if the view is parallel.</remarks>
      <remarks>The default value is 50.0.</remarks>
    */
    public virtual double lensLength(ref OdTvResult rc) {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_lensLength__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the lens length of the perspective projection.
      </summary>
      <returns>Lens length.</returns> 
      <remarks>This value is not used if the view is parallel.</remarks>
      <remarks>The default value is 50.0.</remarks>
    */
    public virtual double lensLength() {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_lensLength__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Defines the lens length of the perspective projection.
      </summary>
      <param name="lensLength">Lens length.</param>
      <returns>OdTvEeOk</returns> 
      <remarks>This value is not used if the view is parallel.</remarks>
      <remarks>The default value is 50.0.</remarks>
    */
    public virtual OdTvResult setLensLength(double lensLength) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setLensLength(swigCPtr, lensLength);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks for perspective projection.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the current view has perspective and false otherwise.</returns>
      <remarks>This function returns true if the current view has perspective and false if the current view is parallel.</remarks>
    */
    public virtual bool isPerspective(ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_isPerspective__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks for perspective projection.
      </summary>
      <returns>Returns true if the current view has perspective and false otherwise.</returns>
      <remarks>This function returns true if the current view has perspective and false if the current view is parallel.</remarks>
    */
    public virtual bool isPerspective() {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_isPerspective__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the view target field width.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>View target field width.</returns>
      <remarks>The field of view is evaluated by the field width and height.</remarks>
      <remarks>When you set the orthogonal or lens length for perspective projection, the field width and height may be changed according to the specified projection mode.</remarks>
      <image placement="break">images/OdTvGsView_setView.png</image>
    */
    public virtual double fieldWidth(ref OdTvResult rc) {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_fieldWidth__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the view target field width.
      </summary>
      <returns>View target field width.</returns>
      <remarks>The field of view is evaluated by the field width and height.</remarks>
      <remarks>When you set the orthogonal or lens length for perspective projection, the field width and height may be changed according to the specified projection mode.</remarks>
      <image placement="break">images/OdTvGsView_setView.png</image>
    */
    public virtual double fieldWidth() {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_fieldWidth__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the view target field height.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>View target field height</returns>
      <remarks>The field of view is evaluated by the field width and height.</remarks>
      <remarks>When you set the orthogonal or lens length for perspective projection, the field width and height may be changed according to the specified projection mode.</remarks>
      <image placement="break">images/OdTvGsView_setView.png</image>
    */
    public virtual double fieldHeight(ref OdTvResult rc) {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_fieldHeight__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the view target field height.
      </summary>
      <returns>View target field height</returns>
      <remarks>The field of view is evaluated by the field width and height.</remarks>
      <remarks>When you set the orthogonal or lens length for perspective projection, the field width and height may be changed according to the specified projection mode.</remarks>
      <image placement="break">images/OdTvGsView_setView.png</image>
    */
    public virtual double fieldHeight() {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_fieldHeight__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Returns the extents of the view.
      </summary>
      <param name="extents">Size of the object.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the extents are calculated and false otherwise.</returns>
      <remarks>This function calculates the extents of the current view.</remarks>
      <remarks>If the extents calculation fails, extents bounding block is not changed.</remarks>
      <remarks>Extents calculated are in eye coordinates.</remarks>
    */
    public virtual bool viewExtents(Teigha.Core.OdGeBoundBlock3d extents, ref OdTvResult rc) {
      // extents is an in-out object. It is filled when the result is true and, per the documented
      // behaviour, left unchanged when it is false.
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_viewExtents__SWIG_0(swigCPtr, Teigha.Core.OdGeBoundBlock3d.getCPtr(extents), ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Returns the extents of the view.
      </summary>
      <param name="extents">Size of the object.</param>
      <returns>Returns true if the extents are calculated and false otherwise.</returns>
      <remarks>This function calculates the extents of the current view.</remarks>
      <remarks>If the extents calculation fails, extents bounding block is not changed.</remarks>
      <remarks>Extents calculated are in eye coordinates.</remarks>
    */
    public virtual bool viewExtents(Teigha.Core.OdGeBoundBlock3d extents) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_viewExtents__SWIG_1(swigCPtr, Teigha.Core.OdGeBoundBlock3d.getCPtr(extents));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the viewing transformation matrix for the current camera position, target, and up vector.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdGeMatrix3d structure containing the viewing transformation.</returns>
      <remarks>The view transformation matrix maps world coordinates to eye coordinates.</remarks>
      <remarks>The camera position and target are used to calculate the camera position vector.</remarks>
      <remarks>This vector will be z.vector in the device coordinate system.</remarks>
      <remarks>The x.vector is calculated as the cross product of the upVector and the device coordinate system z.vector.</remarks>
      <remarks>The y.vector is then calculated as a cross product of the z.vector and x.vector.</remarks>
      <remarks>The world coordinate system is translated so that the camera target becomes the origin and then rotated by using the calculated vectors as the transformation matrix rows.</remarks>
      <image placement="break">images/OdTvGsView_viewingMatrix.png</image>
    */
    public virtual Teigha.Core.OdGeMatrix3d viewingMatrix(ref OdTvResult rc) {
      // Each matrix wrapper owns its native object, so repeated calls keep allocating native
      // memory until the wrappers are disposed or collected.
      Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_viewingMatrix__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the viewing transformation matrix for the current camera position, target, and up vector.
      </summary>
      <returns>OdGeMatrix3d structure containing the viewing transformation.</returns>
      <remarks>The view transformation matrix maps world coordinates to eye coordinates.</remarks>
      <remarks>The camera position and target are used to calculate the camera position vector.</remarks>
      <remarks>This vector will be z.vector in the device coordinate system.</remarks>
      <remarks>The x.vector is calculated as the cross product of the upVector and the device coordinate system z.vector.</remarks>
      <remarks>The y.vector is then calculated as a cross product of the z.vector and x.vector.</remarks>
      <remarks>The world coordinate system is translated so that the camera target becomes the origin and then rotated by using the calculated vectors as the transformation matrix rows.</remarks>
      <image placement="break">images/OdTvGsView_viewingMatrix.png</image>
    */
    public virtual Teigha.Core.OdGeMatrix3d viewingMatrix() {
      Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_viewingMatrix__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the projection transformation matrix.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdGeMatrix3d structure. This structure contains the viewing frustum defined by the target field of view.</returns>
      <remarks>The projection transformation matrix maps eye coordinates to the unit frustum.</remarks>
      <remarks>The view frustum in eye coordinates is truncated based on the front, back, and field clip planes properties of the view.</remarks>
      <remarks>Because of the way graphics viewports are defined, the near clip plane is always in front of the eye.</remarks>
      <image placement="break">images/OdTvGsView_projectionMatrix.png</image>
    */
    public virtual Teigha.Core.OdGeMatrix3d projectionMatrix(ref OdTvResult rc) {
      Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_projectionMatrix__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the projection transformation matrix.
      </summary>
      <returns>OdGeMatrix3d structure. This structure contains the viewing frustum defined by the target field of view.</returns>
      <remarks>The projection transformation matrix maps eye coordinates to the unit frustum.</remarks>
      <remarks>The view frustum in eye coordinates is truncated based on the front, back, and field clip planes properties of the view.</remarks>
      <remarks>Because of the way graphics viewports are defined, the near clip plane is always in front of the eye.</remarks>
      <image placement="break">images/OdTvGsView_projectionMatrix.png</image>
    */
    public virtual Teigha.Core.OdGeMatrix3d projectionMatrix() {
      Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_projectionMatrix__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the screen transformation matrix.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdGeMatrix3d structure containing the screen transformation matrix.</returns>
      <remarks>This structure contains the pixel dimensions of the viewing rectangle, a translation for the viewport origin, and a transformation to the device context coordinate system</remarks>
      <image placement="break">images/OdTvGsView_screenMatrix.png</image>
    */
    public virtual Teigha.Core.OdGeMatrix3d screenMatrix(ref OdTvResult rc) {
      Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_screenMatrix__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the screen transformation matrix.
      </summary>
      <returns>OdGeMatrix3d structure containing the screen transformation matrix.</returns>
      <remarks>This structure contains the pixel dimensions of the viewing rectangle, a translation for the viewport origin, and a transformation to the device context coordinate system</remarks>
      <image placement="break">images/OdTvGsView_screenMatrix.png</image>
    */
    public virtual Teigha.Core.OdGeMatrix3d screenMatrix() {
      Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_screenMatrix__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the transformation matrix from the world coordinates to the device coordinate system.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdGeMatrix3d structure containing the matrix from the world coordinates to the device coordinate system.</returns>
      <remarks>This transformation is used in in-place editor, layout view position selection and a sibling views layout in all-round view.</remarks>
      <image placement="break">images/OdTvGsView_worldToDeviceMatrix.png</image>
    */
    public virtual Teigha.Core.OdGeMatrix3d worldToDeviceMatrix(ref OdTvResult rc) {
      Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_worldToDeviceMatrix__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the transformation matrix from the world coordinates to the device coordinate system.
      </summary>
      <returns>OdGeMatrix3d structure containing the matrix from the world coordinates to the device coordinate system.</returns>
      <remarks>This transformation is used in in-place editor, layout view position selection and a sibling views layout in all-round view.</remarks>
      <image placement="break">images/OdTvGsView_worldToDeviceMatrix.png</image>
    */
    public virtual Teigha.Core.OdGeMatrix3d worldToDeviceMatrix() {
      Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_worldToDeviceMatrix__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the matrix that transforms the contents of all OdTvGsView objects into eye coordinates.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdGeMatrix3d structure containing the matrix that transforms world coordinates into eye coordinates.</returns>
      <remarks>This transformation is used to preform block transformation to the aligned coordinate system.</remarks>
      <image placement="break">images/OdTvGsView_eyeToWorldMatrix.png</image>
    */
    public virtual Teigha.Core.OdGeMatrix3d eyeToWorldMatrix(ref OdTvResult rc) {
      Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_eyeToWorldMatrix__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the matrix that transforms the contents of all OdTvGsView objects into eye coordinates.
      </summary>
      <returns>OdGeMatrix3d structure containing the matrix that transforms world coordinates into eye coordinates.</returns>
      <remarks>This transformation is used to preform block transformation to the aligned coordinate system.</remarks>
      <image placement="break">images/OdTvGsView_eyeToWorldMatrix.png</image>
    */
    public virtual Teigha.Core.OdGeMatrix3d eyeToWorldMatrix() {
      Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(TV_GlobalsPINVOKE.OdTvGsView_eyeToWorldMatrix__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the clipping rectangle in device context coordinates.
      </summary>
      <param name="lower_left">Lower left corner of the clipping rectangle.</param>
      <param name="upper_right">Upper right corner of the clipping rectangle.</param>
      <returns>Returns eOk.</returns>
      <remarks>The clipping rectangle is specified by pointers to the lower–left and upper–right corners.</remarks>
      <image placement="break">images/OdTvGsView_viewDcCorners.png</image>
    */
    public virtual OdTvResult viewDcCorners(Teigha.Core.OdGePoint2d lower_left, Teigha.Core.OdGePoint2d upper_right) {
      // Both corners are written into the supplied points, and the result is only a status.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_viewDcCorners(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(lower_left), Teigha.Core.OdGePoint2d.getCPtr(upper_right));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the render mode. 
      </summary>
      <param name="mode">The new render mode.</param>
      <returns>Returns eOk if the mode was successfully changed and returns an error code otherwise.</returns>
    */
    public virtual OdTvResult setMode(OdTvGsView.RenderMode mode) {
      // mode crosses as its ordinal, for example kWireframe as 1 and kNone as 7.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setMode(swigCPtr, (int)mode);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieve a render mode. 
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>RenderMode.</returns>
      <remarks>If the renderType() is kNone next rendering changes visual styles.
      After calling of rendering process the render type returns to the kNone value.</remarks>
    */
    public virtual OdTvGsView.RenderMode mode(ref OdTvResult rc) {
      // An int from native code with no matching RenderMode member still casts without error.
      OdTvGsView.RenderMode ret = (OdTvGsView.RenderMode)TV_GlobalsPINVOKE.OdTvGsView_mode__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieve a render mode. 
      </summary>
      <returns>RenderMode.</returns>
      <remarks>If the renderType() is kNone next rendering changes visual styles.
      After calling of rendering process the render type returns to the kNone value.</remarks>
    */
    public virtual OdTvGsView.RenderMode mode() {
      OdTvGsView.RenderMode ret = (OdTvGsView.RenderMode)TV_GlobalsPINVOKE.OdTvGsView_mode__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Adds a scene model to the view. A scene model is not actually added until you call the update() function.
      </summary>
      <param name="sceneModelId">Object ID of the scene model.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the model was successfully added and false otherwise.</returns>
      <remarks>This function appends the model specified by modelId to the end of the model list.</remarks>
      <remarks>The addModel() and addSibling() functions are different methods for including multiple scene models in a view.</remarks>
      <remarks>The addModel() function is geared toward including different scene models in the same view (for example, a layout fill and a model).</remarks>
      <remarks>The addSibling() function is more useful for tiling of multiple scene models in the same view.</remarks>
    */
    public virtual bool addModel(OdTvModelId sceneModelId, ref OdTvResult rc) {
      // The documented behaviour is that the model takes effect in the view only after update(),
      // even when this returns true.
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_addModel__SWIG_0(swigCPtr, OdTvModelId.getCPtr(sceneModelId), ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Adds a scene model to the view. A scene model is not actually added until you call the update() function.
      </summary>
      <param name="sceneModelId">Object ID of the scene model.</param>
      <returns>Returns true if the model was successfully added and false otherwise.</returns>
      <remarks>This function appends the model specified by modelId to the end of the model list.</remarks>
      <remarks>The addModel() and addSibling() functions are different methods for including multiple scene models in a view.</remarks>
      <remarks>The addModel() function is geared toward including different scene models in the same view (for example, a layout fill and a model).</remarks>
      <remarks>The addSibling() function is more useful for tiling of multiple scene models in the same view.</remarks>
    */
    public virtual bool addModel(OdTvModelId sceneModelId) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_addModel__SWIG_1(swigCPtr, OdTvModelId.getCPtr(sceneModelId));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the number of models being shown in the specified view.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Number of models being shown in the view.</returns>
    */
    public virtual int numModels(ref OdTvResult rc) {
      int ret = TV_GlobalsPINVOKE.OdTvGsView_numModels__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the number of models being shown in the specified view.
      </summary>
      <returns>Number of models being shown in the view.</returns>
    */
    public virtual int numModels() {
      int ret = TV_GlobalsPINVOKE.OdTvGsView_numModels__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the ID of the specified model.
      </summary>
      <param name="modelIndex">Index of the model in the current view model list.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdTvModelId object containing the ID of the model to be retrieved.</returns>
    */
    public virtual OdTvModelId modelAt(int modelIndex, ref OdTvResult rc) {
      // modelIndex indexes the same model list whose size numModels reports.
      OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvGsView_modelAt__SWIG_0(swigCPtr, modelIndex, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the ID of the specified model.
      </summary>
      <param name="modelIndex">Index of the model in the current view model list.</param>
      <returns>OdTvModelId object containing the ID of the model to be retrieved.</returns>
    */
    public virtual OdTvModelId modelAt(int modelIndex) {
      OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvGsView_modelAt__SWIG_1(swigCPtr, modelIndex), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Determines whether a specified 3D point is visible in the specified view.
      </summary>
      <param name="pt">Point being checked.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the point is visible in current view and false otherwise.</returns>
    */
    public virtual bool isPointVisibleInView(Teigha.Core.OdGePoint3d pt, ref OdTvResult rc) {
      // This takes a 3D point. pointInView below takes a 2D point in screen coordinates.
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_isPointVisibleInView__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt), ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Determines whether a specified 3D point is visible in the specified view.
      </summary>
      <param name="pt">Point being checked.</param>
      <returns>Returns true if the point is visible in current view and false otherwise.</returns>
    */
    public virtual bool isPointVisibleInView(Teigha.Core.OdGePoint3d pt) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_isPointVisibleInView__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks whether a 2D point is in the view.
      </summary>
      <param name="screenPoint">Point's location in screen coordinates.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the point is in the view.</returns>
    */
    public virtual bool pointInView(Teigha.Core.OdGePoint2d screenPoint, ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_pointInView__SWIG_0(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(screenPoint), ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks whether a 2D point is in the view.
      </summary>
      <param name="screenPoint">Point's location in screen coordinates.</param>
      <returns>Returns true if the point is in the view.</returns>
    */
    public virtual bool pointInView(Teigha.Core.OdGePoint2d screenPoint) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_pointInView__SWIG_1(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(screenPoint));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the number of pixels in a square of one-world-unit dimensions at a specified viewed point and density.
      </summary>
      <param name="point">Point to test.</param>
      <param name="pixelDensity">Number of pixels per inch.</param>
      <param name="bUsePerspective">True if perspective should be used</param>
      <returns>Returns eOk if the function completed successfully.</returns>
      <remarks>This function is used to help determine the resolution of raster images that will be shown at a given zoom factor and point on the display.</remarks>
    */
    public virtual OdTvResult getNumPixelsInUnitSquare(Teigha.Core.OdGePoint3d point, Teigha.Core.OdGePoint2d pixelDensity, bool bUsePerspective) {
      // Only this overload sends bUsePerspective.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_getNumPixelsInUnitSquare__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point), Teigha.Core.OdGePoint2d.getCPtr(pixelDensity), bUsePerspective);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the number of pixels in a square of one-world-unit dimensions at a specified viewed point and density.
      </summary>
      <param name="point">Point to test.</param>
      <param name="pixelDensity">Number of pixels per inch.</param>
      <returns>Returns eOk if the function completed successfully.</returns>
      <remarks>This function is used to help determine the resolution of raster images that will be shown at a given zoom factor and point on the display.</remarks>
    */
    public virtual OdTvResult getNumPixelsInUnitSquare(Teigha.Core.OdGePoint3d point, Teigha.Core.OdGePoint2d pixelDensity) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_getNumPixelsInUnitSquare__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(point), Teigha.Core.OdGePoint2d.getCPtr(pixelDensity));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Defines the view as a 2D-only view, optimized for two-dimensional graphics.
      </summary>
      <param name="b2dEnable">2D mode.</param>
      <returns>Returns eOk if the function completed successfully and kInvalidInput otherwise.</returns>
      <remarks>The view's internal settings are optimized to handle only 2D vectors. Consequently, it will not display rasters or shaded 3D objects in the view. 
      You can set the logical palette to be dependent on, or independent of, the implementation by passing true to the set2dModeMapping() function. 
      By default, the implementation is dependent on a logical palette.</remarks>
    */
    public virtual OdTvResult set2dMode(bool b2dEnable) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_set2dMode(swigCPtr, b2dEnable);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the 2D-only mode of the current view.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the current view 2D-optimized and false otherwise.</returns>
      <remarks>The associated device is also automatically set to 2D mode.</remarks>
      <remarks>The view's internal settings are optimized to handle only 2D vectors. 
      Consequently, it will not display rasters or shaded 3D objects in a view. 
      You can set the view's palette to be dependent on, or independent of, the device. 
      By default, the logical view palette is dependent on a device palette.</remarks>
    */
    public virtual bool get2dMode(ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_get2dMode__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the 2D-only mode of the current view.
      </summary>
      <returns>Returns true if the current view 2D-optimized and false otherwise.</returns>
      <remarks>The associated device is also automatically set to 2D mode.</remarks>
      <remarks>The view's internal settings are optimized to handle only 2D vectors. 
      Consequently, it will not display rasters or shaded 3D objects in a view. 
      You can set the view's palette to be dependent on, or independent of, the device. 
      By default, the logical view palette is dependent on a device palette.</remarks>
    */
    public virtual bool get2dMode() {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_get2dMode__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Hides the specified layer object.
      </summary>
      <param name="id">Id of layer.</param>
      <returns>Returns OdTvStatus eOk if the command was successful and OdTvStatus eKeyWasntFound otherwise.</returns>
    */
    public virtual OdTvResult hideLayer(OdTvLayerId id) {
      // Per the documented results, an unknown layer id comes back as a result code, not an
      // exception.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_hideLayer(swigCPtr, OdTvLayerId.getCPtr(id));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Unhides the specified layer object.
      </summary>
      <param name="id">Id of layer.</param>
      <returns>Returns OdTvStatus eOk if the command was successful and OdTvStatus eKeyWasntFound otherwise.</returns>
    */
    public virtual OdTvResult unhideLayer(OdTvLayerId id) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_unhideLayer(swigCPtr, OdTvLayerId.getCPtr(id));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Unhides all hidden layers.
      </summary>
      <returns>Returns OdTvStatus eOk if the command was successful and OdTvStatus eKeyWasntFound otherwise.</returns>
    */
    public virtual OdTvResult unhideAllLayers() {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_unhideAllLayers(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks whether the specified layer is hidden.
      </summary>
      <param name="id">Id of layer.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the specified layer is hidden or false otherwise.</returns>
    */
    public virtual bool isLayerHidden(OdTvLayerId id, ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_isLayerHidden__SWIG_0(swigCPtr, OdTvLayerId.getCPtr(id), ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks whether the specified layer is hidden.
      </summary>
      <param name="id">Id of layer.</param>
      <returns>Returns true if the specified layer is hidden or false otherwise.</returns>
    */
    public virtual bool isLayerHidden(OdTvLayerId id) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_isLayerHidden__SWIG_1(swigCPtr, OdTvLayerId.getCPtr(id));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the hidden layers.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdArray of OdTvLayerId.</returns>
    */
    public virtual SWIGTYPE_p_OdArrayT_OdTvLayerId_OdObjectsAllocatorT_OdTvLayerId_t_t getHiddenLayers(ref OdTvResult rc) {
      // The returned array wrapper is an opaque pointer type that owns and frees the native array.
      SWIGTYPE_p_OdArrayT_OdTvLayerId_OdObjectsAllocatorT_OdTvLayerId_t_t ret = new SWIGTYPE_p_OdArrayT_OdTvLayerId_OdObjectsAllocatorT_OdTvLayerId_t_t(TV_GlobalsPINVOKE.OdTvGsView_getHiddenLayers__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the hidden layers.
      </summary>
      <returns>OdArray of OdTvLayerId.</returns>
    */
    public virtual SWIGTYPE_p_OdArrayT_OdTvLayerId_OdObjectsAllocatorT_OdTvLayerId_t_t getHiddenLayers() {
      SWIGTYPE_p_OdArrayT_OdTvLayerId_OdObjectsAllocatorT_OdTvLayerId_t_t ret = new SWIGTYPE_p_OdArrayT_OdTvLayerId_OdObjectsAllocatorT_OdTvLayerId_t_t(TV_GlobalsPINVOKE.OdTvGsView_getHiddenLayers__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the state and value of the front clipping plane.
      </summary>
      <param name="bEnable">Command type.</param>
      <param name="frontClip">Front clipping plane height in the world coordinate system.</param>
      <returns>Returns eOk if the values are set successfully and eNotPerspective otherwise.</returns>
      <remarks>You can clip geometry in 3D space by using front and back clipping planes.
      If the clipping planes are set in a perspective view, you see a portion of the 3D frustum. 
      The following diagram shows the front and back clipping planes of a visualization view.</remarks>
      <image placement="break">images/OdTvGsView_setClipPlanes.png</image>
    */
    public virtual OdTvResult setFrontClip(bool bEnable, double frontClip) {
      // The enable flag and the distance are set together. The one-argument overload below sends
      // only the flag.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setFrontClip__SWIG_0(swigCPtr, bEnable, frontClip);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the state and value of the front clipping plane.
      </summary>
      <param name="bEnable">Command type.</param>
      <returns>Returns eOk if the values are set successfully and eNotPerspective otherwise.</returns>
      <remarks>You can clip geometry in 3D space by using front and back clipping planes.
      If the clipping planes are set in a perspective view, you see a portion of the 3D frustum. 
      The following diagram shows the front and back clipping planes of a visualization view.</remarks>
      <image placement="break">images/OdTvGsView_setClipPlanes.png</image>
    */
    public virtual OdTvResult setFrontClip(bool bEnable) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setFrontClip__SWIG_1(swigCPtr, bEnable);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the value of the front clipping plane.
      </summary>
      <param name="frontClip">Front clipping plane height in the world coordinate system.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the current parameters are retrieved successfully and false otherwise.</returns>
      <remarks>You can clip geometry in 3D space by using front and back clipping planes.
      If the clipping planes are set in a perspective view, you see a portion of the 3D frustum. 
      The following diagram shows the front and back clipping planes of a visualization view.</remarks>
      <image placement="break">images/OdTvGsView_setClipPlanes.png</image>
    */
    public virtual bool getFrontClip(out double frontClip, ref OdTvResult rc) {
      // frontClip is an out parameter, so it is assigned even when the result is false. Check the
      // result before using the value.
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getFrontClip__SWIG_0(swigCPtr, out frontClip, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the value of the front clipping plane.
      </summary>
      <param name="frontClip">Front clipping plane height in the world coordinate system.</param>
      <returns>Returns true if the current parameters are retrieved successfully and false otherwise.</returns>
      <remarks>You can clip geometry in 3D space by using front and back clipping planes.
      If the clipping planes are set in a perspective view, you see a portion of the 3D frustum. 
      The following diagram shows the front and back clipping planes of a visualization view.</remarks>
      <image placement="break">images/OdTvGsView_setClipPlanes.png</image>
    */
    public virtual bool getFrontClip(out double frontClip) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getFrontClip__SWIG_1(swigCPtr, out frontClip);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the state and value of the back clipping plane.
      </summary>
      <param name="bEnable">Command type.</param>
      <param name="backClip">Back clipping plane height in the world coordinate system.</param>
      <returns>Returns eOk if the values are set successfully and eNotPerspective otherwise.</returns>
      <remarks>You can clip geometry in 3D space by using front and back clipping planes.
      If the clipping planes are set in a perspective view, you see a portion of the 3D frustum. 
      The following diagram shows the front and back clipping planes of a visualization view.</remarks>
      <image placement="break">images/OdTvGsView_setClipPlanes.png</image>
    */
    public virtual OdTvResult setBackClip(bool bEnable, double backClip) {
      // The enable flag and the distance are set together. The one-argument overload below sends
      // only the flag.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setBackClip__SWIG_0(swigCPtr, bEnable, backClip);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the state and value of the back clipping plane.
      </summary>
      <param name="bEnable">Back clipping plane height in the world coordinate system.</param>
      <returns>Returns eOk if the values are set successfully and eNotPerspective otherwise.</returns>
      <remarks>You can clip geometry in 3D space by using front and back clipping planes.
      If the clipping planes are set in a perspective view, you see a portion of the 3D frustum. 
      The following diagram shows the front and back clipping planes of a visualization view.</remarks>
      <image placement="break">images/OdTvGsView_setClipPlanes.png</image>
    */
    public virtual OdTvResult setBackClip(bool bEnable) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setBackClip__SWIG_1(swigCPtr, bEnable);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the state and value of the back clipping plane.
      </summary>
      <param name="backClip">State of the clipping plane and a back clipping plane height in the world coordinate system.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the test completed successfully and false otherwise.</returns>
      <remarks>You can clip geometry in 3D space by using front and back clipping planes.
      If the clipping planes are set in a perspective view, you see a portion of the 3D frustum. 
      The following diagram shows the front and back clipping planes of a visualization view.</remarks>
      <image placement="break">images/OdTvGsView_setClipPlanes.png</image>
    */
    public virtual bool getBackClip(out double backClip, ref OdTvResult rc) {
      // backClip is assigned even when the result is false, so check the result first.
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getBackClip__SWIG_0(swigCPtr, out backClip, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the state and value of the back clipping plane.
      </summary>
      <param name="backClip">State of the clipping plane and a back clipping plane height in the world coordinate system.</param>
      <returns>Returns true if the test completed successfully and false otherwise.</returns>
      <remarks>You can clip geometry in 3D space by using front and back clipping planes.
      If the clipping planes are set in a perspective view, you see a portion of the 3D frustum. 
      The following diagram shows the front and back clipping planes of a visualization view.</remarks>
      <image placement="break">images/OdTvGsView_setClipPlanes.png</image>
    */
    public virtual bool getBackClip(out double backClip) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getBackClip__SWIG_1(swigCPtr, out backClip);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the view background.
      </summary>
      <param name="backgroundId">Background object id.</param>
      <returns>eOk.</returns>
      <remarks>The background can be a simple solid or gradient background, image background, ground plane background, 
      environment background or sky background with specified sun position.</remarks>
    */
    public virtual OdTvResult setBackground(OdTvGsViewBackgroundId backgroundId) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setBackground(swigCPtr, OdTvGsViewBackgroundId.getCPtr(backgroundId));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the view background.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdTvGsViewBackground object..</returns>
      <remarks>You can set the view to use the background according to a specified set of characteristics.</remarks>
    */
    public virtual OdTvGsViewBackgroundId getBackground(ref OdTvResult rc) {
      // The id wrapper owns its native object and frees it on Dispose or finalization.
      OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvGsView_getBackground__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the view background.
      </summary>
      <returns>OdTvGsViewBackground object..</returns>
      <remarks>You can set the view to use the background according to a specified set of characteristics.</remarks>
    */
    public virtual OdTvGsViewBackgroundId getBackground() {
      OdTvGsViewBackgroundId ret = new OdTvGsViewBackgroundId(TV_GlobalsPINVOKE.OdTvGsView_getBackground__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Starts the 3D navigation session. 
      </summary>
      <param name="frameRateInHz">Frame rate.</param>
      <returns>Returns eOk if the session was started successfully and eWrongObjectType otherwise.</returns>
      <remarks>The beginInteractivity() and endInteractivity() functions are used to help the device implementation optimize the attributes and functions 
      that are needed for specific activities.</remarks>
      <remarks>For example, you can bracket the execution of the orbit(), pan(), zoom(), and update() functions with Interactivity calls. 
      Bracketing these calls using the BeginInteractivity() and endInteractivity() functions alerts the display system that
       it should be ready to handle a series of interactive (that is, real-time) modifications to the view. For example, 
       it might copy a bitmap of the view to an offscreen device as a scratch area for creating the fastest possible display during&mdash;for example&mdash;3D navigation.</remarks>
      <remarks>The call to tvGsView->update() renders the interactive part of the scene provided that the supplied OdGsView object was linked with OdGsDevice. 
      If the view has no device, the rendered image can be retrieved with OdGsView:: getSnapShot().</remarks>
    */
    public virtual OdTvResult beginInteractivity(double frameRateInHz) {
      // This pairs with endInteractivity. While the session is active, getInteractivityFrameRate
      // reports the rate given here, and 0 otherwise.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_beginInteractivity(swigCPtr, frameRateInHz);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the current interactivity settings. 
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the view is currently in 3D navigation session and false otherwise.</returns>
      <remarks>The beginInteractivity() and endInteractivity() functions are used to help the device implementation optimize the attributes and functions 
      that are needed for specific activities.</remarks>
      <remarks>For example, you can bracket the execution of the orbit(), pan(), zoom(), and update() functions with Interactivity calls. 
      Bracketing these calls using the BeginInteractivity() and endInteractivity() functions alerts the display system that
       it should be ready to handle a series of interactive (that is, real-time) modifications to the view. For example, 
       it might copy a bitmap of the view to an offscreen device as a scratch area for creating the fastest possible display during&mdash;for example&mdash;3D navigation.</remarks>
      <remarks>The call to tvGsView->update() renders the interactive part of the scene provided that the supplied OdGsView object was linked with OdGsDevice. 
      If the view has no device, the rendered image can be retrieved with OdGsView:: getSnapShot().</remarks>
    */
    public virtual bool isInInteractivity(ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_isInInteractivity__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the current interactivity settings. 
      </summary>
      <returns>Returns true if the view is currently in 3D navigation session and false otherwise.</returns>
      <remarks>The beginInteractivity() and endInteractivity() functions are used to help the device implementation optimize the attributes and functions 
      that are needed for specific activities.</remarks>
      <remarks>For example, you can bracket the execution of the orbit(), pan(), zoom(), and update() functions with Interactivity calls. 
      Bracketing these calls using the BeginInteractivity() and endInteractivity() functions alerts the display system that
       it should be ready to handle a series of interactive (that is, real-time) modifications to the view. For example, 
       it might copy a bitmap of the view to an offscreen device as a scratch area for creating the fastest possible display during&mdash;for example&mdash;3D navigation.</remarks>
      <remarks>The call to tvGsView->update() renders the interactive part of the scene provided that the supplied OdGsView object was linked with OdGsDevice. 
      If the view has no device, the rendered image can be retrieved with OdGsView:: getSnapShot().</remarks>
    */
    public virtual bool isInInteractivity() {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_isInInteractivity__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the current interactivity settings. 
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns the current set frame rate if the view is in 3D navigation session and 0 otherwise.</returns>
      <remarks>The beginInteractivity() and endInteractivity() functions are used to help the device implementation optimize the attributes and functions 
      that are needed for specific activities.</remarks>
      <remarks>For example, you can bracket the execution of the orbit(), pan(), zoom(), and update() functions with Interactivity calls. 
      Bracketing these calls using the BeginInteractivity() and endInteractivity() functions alerts the display system that
       it should be ready to handle a series of interactive (that is, real-time) modifications to the view. For example, 
       it might copy a bitmap of the view to an offscreen device as a scratch area for creating the fastest possible display during&mdash;for example&mdash;3D navigation.</remarks>
      <remarks>The call to tvGsView->update() renders the interactive part of the scene provided that the supplied OdGsView object was linked with OdGsDevice. 
      If the view has no device, the rendered image can be retrieved with OdGsView:: getSnapShot().</remarks>
    */
    public virtual double getInteractivityFrameRate(ref OdTvResult rc) {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_getInteractivityFrameRate__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the current interactivity settings. 
      </summary>
      <returns>Returns the current set frame rate if the view is in 3D navigation session and 0 otherwise.</returns>
      <remarks>The beginInteractivity() and endInteractivity() functions are used to help the device implementation optimize the attributes and functions 
      that are needed for specific activities.</remarks>
      <remarks>For example, you can bracket the execution of the orbit(), pan(), zoom(), and update() functions with Interactivity calls. 
      Bracketing these calls using the BeginInteractivity() and endInteractivity() functions alerts the display system that
       it should be ready to handle a series of interactive (that is, real-time) modifications to the view. For example, 
       it might copy a bitmap of the view to an offscreen device as a scratch area for creating the fastest possible display during&mdash;for example&mdash;3D navigation.</remarks>
      <remarks>The call to tvGsView->update() renders the interactive part of the scene provided that the supplied OdGsView object was linked with OdGsDevice. 
      If the view has no device, the rendered image can be retrieved with OdGsView:: getSnapShot().</remarks>
    */
    public virtual double getInteractivityFrameRate() {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_getInteractivityFrameRate__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Stops the 3D navigation session. 
      </summary>
      <returns>Returns eOk if the session was stopped successfully and eWrongObjectType otherwise.</returns>
      <remarks>The beginInteractivity() and endInteractivity() functions are used to help the device implementation optimize the attributes and functions 
      that are needed for specific activities.</remarks>
      <remarks>For example, you can bracket the execution of the orbit(), pan(), zoom(), and update() functions with Interactivity calls. 
      Bracketing these calls using the BeginInteractivity() and endInteractivity() functions alerts the display system that
       it should be ready to handle a series of interactive (that is, real-time) modifications to the view. For example, 
       it might copy a bitmap of the view to an offscreen device as a scratch area for creating the fastest possible display during&mdash;for example&mdash;3D navigation.</remarks>
      <remarks>The call to tvGsView->update() renders the interactive part of the scene provided that the supplied OdGsView object was linked with OdGsDevice. 
      If the view has no device, the rendered image can be retrieved with OdGsView:: getSnapShot().</remarks>
    */
    public virtual OdTvResult endInteractivity() {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_endInteractivity(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the size of the bounding box in the eye coordinate.
      </summary>
      <param name="extents">Size of the object.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the size is retrieved and false otherwise.</returns>
      <remarks>This function retrieves the extents of the current view based on the last viewExtents() call.
      If the viewExtents() function was not called before or the function has failed, they have an invalid extents bounding block.
      Extents retrieved are in eye coordinates and are not updated automatically when the eye position changes.</remarks>
    */
    public virtual bool getLastViewExtents(Teigha.Core.OdGeBoundBlock3d extents, ref OdTvResult rc) {
      // This reads the extents stored by the last viewExtents call without recalculating them.
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getLastViewExtents__SWIG_0(swigCPtr, Teigha.Core.OdGeBoundBlock3d.getCPtr(extents), ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the size of the bounding box in the eye coordinate.
      </summary>
      <param name="extents">Size of the object.</param>
      <returns>Returns true if the size is retrieved and false otherwise.</returns>
      <remarks>This function retrieves the extents of the current view based on the last viewExtents() call.
      If the viewExtents() function was not called before or the function has failed, they have an invalid extents bounding block.
      Extents retrieved are in eye coordinates and are not updated automatically when the eye position changes.</remarks>
    */
    public virtual bool getLastViewExtents(Teigha.Core.OdGeBoundBlock3d extents) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getLastViewExtents__SWIG_1(swigCPtr, Teigha.Core.OdGeBoundBlock3d.getCPtr(extents));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Adds a cutting plane to the view.
      </summary>
      <param name="plane">Cutting plane.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult addCuttingPlane(Teigha.Core.OdGePlane plane) {
      // A plane added here is addressed afterwards by index, and numCuttingPlanes gives the count.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_addCuttingPlane(swigCPtr, Teigha.Core.OdGePlane.getCPtr(plane));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the cutting plane with the specified index.
      </summary>
      <param name="idPlane">Index of the cutting plane.</param>
      <param name="plane">Receives the cutting plane.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult getCuttingPlane(uint idPlane, Teigha.Core.OdGePlane plane) {
      // plane is filled in place with the plane at index idPlane.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_getCuttingPlane(swigCPtr, idPlane, Teigha.Core.OdGePlane.getCPtr(plane));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Replaces the cutting plane with the specified index.
      </summary>
      <param name="idPlane">Index of the cutting plane.</param>
      <param name="plane">New cutting plane.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult updateCuttingPlane(uint idPlane, Teigha.Core.OdGePlane plane) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_updateCuttingPlane(swigCPtr, idPlane, Teigha.Core.OdGePlane.getCPtr(plane));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the number of cutting planes of the view.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Number of cutting planes.</returns>
    */
    public virtual uint numCuttingPlanes(ref OdTvResult rc) {
      uint ret = TV_GlobalsPINVOKE.OdTvGsView_numCuttingPlanes__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the number of cutting planes of the view.
      </summary>
      <returns>Number of cutting planes.</returns>
    */
    public virtual uint numCuttingPlanes() {
      uint ret = TV_GlobalsPINVOKE.OdTvGsView_numCuttingPlanes__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Removes the cutting plane with the specified index.
      </summary>
      <param name="idPlane">Index of the cutting plane.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult removeCuttingPlane(uint idPlane) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_removeCuttingPlane(swigCPtr, idPlane);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Removes all cutting planes of the view.
      </summary>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult removeCuttingPlanes() {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_removeCuttingPlanes(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Enables or disables filling of cut areas.
      </summary>
      <param name="bEnable">True to enable the fill.</param>
      <param name="color">Fill color.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult setEnableCuttingPlaneFill(bool bEnable, uint color) {
      // color is passed as a raw uint. The overload below changes only the enable flag.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setEnableCuttingPlaneFill__SWIG_0(swigCPtr, bEnable, color);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Enables or disables filling of cut areas.
      </summary>
      <param name="bEnable">True to enable the fill.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult setEnableCuttingPlaneFill(bool bEnable) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setEnableCuttingPlaneFill__SWIG_1(swigCPtr, bEnable);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks whether filling of cut areas is enabled.
      </summary>
      <param name="color">Receives the fill color.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the fill is enabled.</returns>
    */
    public virtual bool getCuttingPlaneFillEnabled(out uint color, ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getCuttingPlaneFillEnabled__SWIG_0(swigCPtr, out color, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks whether filling of cut areas is enabled.
      </summary>
      <param name="color">Receives the fill color.</param>
      <returns>Returns true if the fill is enabled.</returns>
    */
    public virtual bool getCuttingPlaneFillEnabled(out uint color) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getCuttingPlaneFillEnabled__SWIG_1(swigCPtr, out color);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Enables or disables a fill pattern for cut areas.
      </summary>
      <param name="bEnable">True to enable the pattern.</param>
      <param name="fillStyle">Fill style.</param>
      <param name="color">Pattern color.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult setCuttingPlaneFillPatternEnabled(bool bEnable, OdTvGsView.CuttingPlaneFillStyle fillStyle, uint color) {
      // fillStyle crosses as an int, for example kCrosshatch as 2.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setCuttingPlaneFillPatternEnabled__SWIG_0(swigCPtr, bEnable, (int)fillStyle, color);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Enables or disables a fill pattern for cut areas.
      </summary>
      <param name="bEnable">True to enable the pattern.</param>
      <param name="fillStyle">Fill style.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult setCuttingPlaneFillPatternEnabled(bool bEnable, OdTvGsView.CuttingPlaneFillStyle fillStyle) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setCuttingPlaneFillPatternEnabled__SWIG_1(swigCPtr, bEnable, (int)fillStyle);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks whether a fill pattern for cut areas is enabled.
      </summary>
      <param name="fillStyle">Receives the fill style.</param>
      <param name="color">Receives the pattern color.</param>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the pattern is enabled.</returns>
    */
    public virtual bool getCuttingPlaneFillPatternEnabled(SWIGTYPE_p_OdTvGsView__CuttingPlaneFillStyle fillStyle, out uint color, ref OdTvResult rc) {
      // The fill style comes back through an opaque pointer wrapper that the caller supplies, not
      // as the enum. color comes back through the out parameter.
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getCuttingPlaneFillPatternEnabled__SWIG_0(swigCPtr, SWIGTYPE_p_OdTvGsView__CuttingPlaneFillStyle.getCPtr(fillStyle), out color, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks whether a fill pattern for cut areas is enabled.
      </summary>
      <param name="fillStyle">Receives the fill style.</param>
      <param name="color">Receives the pattern color.</param>
      <returns>Returns true if the pattern is enabled.</returns>
    */
    public virtual bool getCuttingPlaneFillPatternEnabled(SWIGTYPE_p_OdTvGsView__CuttingPlaneFillStyle fillStyle, out uint color) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getCuttingPlaneFillPatternEnabled__SWIG_1(swigCPtr, SWIGTYPE_p_OdTvGsView__CuttingPlaneFillStyle.getCPtr(fillStyle), out color);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Adds the specified view to this view's sibling list.
      </summary>
      <param name="id">ID of a previously created OdTvGsView object.</param>
      <returns>kInvalidInput if the view is not good, kWrongVariant if the specified view is a sibling and eOk otherwise.</returns>
      <remarks>The addModel() and addSibling() functions are different methods for including multiple scene models in a view. 
      The addModel() function is geared toward including different scene models in the same view (for example, a layout fill and a model). 
      The addSibling() function is more useful for tiling of multiple scene models in the same view.</remarks>
      <remarks>The view that is passed to addSibling() becomes a sibling of the view object that is the target of the function.</remarks>
      <remarks>This sibling must have its own corresponding device (which is unlike a view passed to the addView() function).</remarks>
      <remarks>A sibling of a view can never be added as a view to a device.</remarks>
    */
    public virtual OdTvResult addSibling(OdTvGsViewId id) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_addSibling(swigCPtr, OdTvGsViewId.getCPtr(id));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Removes the specified OdTvGsView object from this view's sibling list.
      </summary>
      <param name="id">ID of a previously created OdTvGsView object.</param>
      <returns>kInvalidInput if the view is not good, kWrongVariant if the specified view has no owner and eOk otherwise.</returns>
    */
    public virtual OdTvResult removeSibling(OdTvGsViewId id) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_removeSibling(swigCPtr, OdTvGsViewId.getCPtr(id));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves a pointer to the current view's sibling owner.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdTvGsView object.</returns>
    */
    public virtual OdTvGsViewId getSiblingOwner(ref OdTvResult rc) {
      OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsView_getSiblingOwner__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves a pointer to the current view's sibling owner.
      </summary>
      <returns>OdTvGsView object.</returns>
    */
    public virtual OdTvGsViewId getSiblingOwner() {
      OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsView_getSiblingOwner__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Adds the specified viewport object together with its information to the current view.
      </summary>
      <param name="id">ID of a previously created OdTvGsView object.</param>
      <param name="viewportInfo">Viewport object information.</param>
      <returns>kInvalidInput if the view is not good, kWrongVariant if the specified view is the own viewport object and eOk otherwise.</returns>
      <remarks>Viewport object is a clipping area for an OdTvGsView object.</remarks>
    */
    public virtual OdTvResult addViewportObject(OdTvGsViewId id, OdTvGsView.ViewportObjectInfo viewportInfo) {
      // viewportInfo is read by native code during this call. A null info becomes a null pointer.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_addViewportObject(swigCPtr, OdTvGsViewId.getCPtr(id), OdTvGsView.ViewportObjectInfo.getCPtr(viewportInfo));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the owner of the viewport object.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdTvGsView object.</returns>
    */
    public virtual OdTvGsViewId getViewportObjectOwner(ref OdTvResult rc) {
      OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsView_getViewportObjectOwner__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the owner of the viewport object.
      </summary>
      <returns>OdTvGsView object.</returns>
    */
    public virtual OdTvGsViewId getViewportObjectOwner() {
      OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvGsView_getViewportObjectOwner__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the visual style to the current view.
      </summary>
      <param name="id">Visual style Id.</param>
      <returns>eOk for good visual style and eWrongObjectType otherwise.</returns>
      <remarks>The visual style defines the look of the geometry.
      It contains additional information about the appearance of the  faces, edges and other 
      display properties such as shadows, background, and so forth.</remarks>
      <remarks>The visual style can be overridden depending on the presence or absence of headlight, light presets, or the user-defined lighting configuration.</remarks>
    */
    public virtual OdTvResult setVisualStyle(SWIGTYPE_p_OdTvVisualStyleId id) {
      // The visual style id is an opaque pointer type of the kind that getVisualStyle returns.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setVisualStyle(swigCPtr, SWIGTYPE_p_OdTvVisualStyleId.getCPtr(id));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the visual style for the current view.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>OdTvVisualStyle object.</returns>
    */
    public virtual SWIGTYPE_p_OdTvVisualStyleId getVisualStyle(ref OdTvResult rc) {
      // The returned id wrapper owns its native object.
      SWIGTYPE_p_OdTvVisualStyleId ret = new SWIGTYPE_p_OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvGsView_getVisualStyle__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the visual style for the current view.
      </summary>
      <returns>OdTvVisualStyle object.</returns>
    */
    public virtual SWIGTYPE_p_OdTvVisualStyleId getVisualStyle() {
      SWIGTYPE_p_OdTvVisualStyleId ret = new SWIGTYPE_p_OdTvVisualStyleId(TV_GlobalsPINVOKE.OdTvGsView_getVisualStyle__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Enables or disables the default lighting of the current view, that is: one or two lights, back lights, and none.
      </summary>
      <param name="bEnable">Command type.</param>
      <param name="lightType">Type of lighting.</param>
      <returns>eOk.</returns>
    */
    public virtual OdTvResult enableDefaultLighting(bool bEnable, OdTvGsView.DefaultLightingType lightType) {
      // lightType crosses as an int, from kOneLight as 0 to kUserDefined as 3.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_enableDefaultLighting__SWIG_0(swigCPtr, bEnable, (int)lightType);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Enables or disables the default lighting of the current view, that is: one or two lights, back lights, and none.
      </summary>
      <param name="bEnable">Command type.</param>
      <returns>eOk.</returns>
    */
    public virtual OdTvResult enableDefaultLighting(bool bEnable) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_enableDefaultLighting__SWIG_1(swigCPtr, bEnable);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks the visibility of the headlight.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the headlight is enabled and false otherwise.</returns>
    */
    public virtual bool defaultLightingEnabled(ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_defaultLightingEnabled__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks the visibility of the headlight.
      </summary>
      <returns>Returns true if the headlight is enabled and false otherwise.</returns>
    */
    public virtual bool defaultLightingEnabled() {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_defaultLightingEnabled__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the type of default lighting of the current view.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Type of default lighting.</returns>
    */
    public virtual OdTvGsView.DefaultLightingType defaultLightingType(ref OdTvResult rc) {
      OdTvGsView.DefaultLightingType ret = (OdTvGsView.DefaultLightingType)TV_GlobalsPINVOKE.OdTvGsView_defaultLightingType__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the type of default lighting of the current view.
      </summary>
      <returns>Type of default lighting.</returns>
    */
    public virtual OdTvGsView.DefaultLightingType defaultLightingType() {
      OdTvGsView.DefaultLightingType ret = (OdTvGsView.DefaultLightingType)TV_GlobalsPINVOKE.OdTvGsView_defaultLightingType__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the default ambient lighting color.
      </summary>
      <param name="color">New ambient light color.</param>
      <returns>eOk.</returns>
      <remarks>Does not work in visual styles having the setFaceLightingMode() parameter set to kNone.</remarks>
    */
    public virtual OdTvResult setAmbientLightColor(OdTvColorDef color) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setAmbientLightColor(swigCPtr, OdTvColorDef.getCPtr(color));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the default ambient lighting color.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Current ambient light color.</returns>
      <remarks>Does not work in visual styles having the setFaceLightingMode() parameter set to kNone.</remarks>
    */
    public virtual OdTvColorDef getAmbientLightColor(ref OdTvResult rc) {
      OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsView_getAmbientLightColor__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the default ambient lighting color.
      </summary>
      <returns>Current ambient light color.</returns>
      <remarks>Does not work in visual styles having the setFaceLightingMode() parameter set to kNone.</remarks>
    */
    public virtual OdTvColorDef getAmbientLightColor() {
      OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsView_getAmbientLightColor__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the lighting properties of the view for the DefaultLightingType::kUserDefined type.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Current light direction.</returns> 
      <remarks>Does not work in visual styles having the setFaceLightingMode() parameter set to kNone.</remarks>
    */
    public virtual Teigha.Core.OdGeVector3d userDefinedLightDirection(ref OdTvResult rc) {
      Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvGsView_userDefinedLightDirection__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the lighting properties of the view for the DefaultLightingType::kUserDefined type.
      </summary>
      <returns>Current light direction.</returns> 
      <remarks>Does not work in visual styles having the setFaceLightingMode() parameter set to kNone.</remarks>
    */
    public virtual Teigha.Core.OdGeVector3d userDefinedLightDirection() {
      Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(TV_GlobalsPINVOKE.OdTvGsView_userDefinedLightDirection__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the current light direction.
      </summary>
      <param name="lightDirection">Current light direction.</param>
      <returns>eOk if direction was set and kInvalidInput otherwise.</returns> 
      <remarks>This function does not return eOk if the lightDirection parameter is a null vector.</remarks>
      <remarks>Does not work in visual styles having the setFaceLightingMode() parameter set to kNone.</remarks>
    */
    public virtual OdTvResult setUserDefinedLightDirection(Teigha.Core.OdGeVector3d lightDirection) {
      // Per the documented behaviour, a null vector is rejected with a result code rather than an
      // exception.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setUserDefinedLightDirection(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(lightDirection));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the intensity of the default lighting.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Default lighting intensity.</returns>
    */
    public virtual double defaultLightingIntensity(ref OdTvResult rc) {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_defaultLightingIntensity__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the intensity of the default lighting.
      </summary>
      <returns>Default lighting intensity.</returns>
    */
    public virtual double defaultLightingIntensity() {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_defaultLightingIntensity__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the intensity of the default lighting.
      </summary>
      <param name="dIntensity">Default lighting intensity.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult setDefaultLightingIntensity(double dIntensity) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setDefaultLightingIntensity(swigCPtr, dIntensity);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the color of the default lighting.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Default lighting color.</returns>
    */
    public virtual OdTvColorDef defaultLightingColor(ref OdTvResult rc) {
      OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsView_defaultLightingColor__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the color of the default lighting.
      </summary>
      <returns>Default lighting color.</returns>
    */
    public virtual OdTvColorDef defaultLightingColor() {
      OdTvColorDef ret = new OdTvColorDef(TV_GlobalsPINVOKE.OdTvGsView_defaultLightingColor__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the color of the default lighting.
      </summary>
      <param name="color">Default lighting color.</param>
      <returns>Result of the operation.</returns>
    */
    public virtual OdTvResult setDefaultLightingColor(OdTvColorDef color) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setDefaultLightingColor(swigCPtr, OdTvColorDef.getCPtr(color));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the ability to save this view in a Teigha file.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if information for this object should be saved in a Teigha file and false otherwise.</returns>
      <remarks>Makes the view id available based on the iterator order of the TdTvDatabase object. 
      Does not impact iterator serialization. 
      When false Teigha files can be unreadable if they contain references to these objects.</remarks>
      <remarks>getNeedSaveInFile() returns true for Generic and Spatial view types.</remarks>
      <remarks>getNeedSaveInFile() returns false for VisualStylePreset and Background view types.</remarks>
    */
    public virtual bool getNeedSaveInFile(ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getNeedSaveInFile__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the ability to save this view in a Teigha file.
      </summary>
      <returns>Returns true if information for this object should be saved in a Teigha file and false otherwise.</returns>
      <remarks>Makes the view id available based on the iterator order of the TdTvDatabase object. 
      Does not impact iterator serialization. 
      When false Teigha files can be unreadable if they contain references to these objects.</remarks>
      <remarks>getNeedSaveInFile() returns true for Generic and Spatial view types.</remarks>
      <remarks>getNeedSaveInFile() returns false for VisualStylePreset and Background view types.</remarks>
    */
    public virtual bool getNeedSaveInFile() {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getNeedSaveInFile__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the current view as the active view in the associated database's view list so that subsequent view operations are performed on it.
      </summary>
      <param name="bIsActive">Flag to specify whether or not the current view is to be made active.</param>
      <returns>eOk.</returns>
      <remarks>If bIsActive is true, makes the current view active; if bIsActive is false, makes the last stored view active.</remarks>
    */
    public virtual OdTvResult setActive(bool bIsActive) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setActive(swigCPtr, bIsActive);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks whether the current view is active.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the view is active.</returns>
      <remarks>Makes the current view active; if bMakeActive is false, makes the last stored view active.</remarks>
      <remarks>The view is marked as active in the associated database's view list so that subsequent view operations are performed on it.</remarks>
    */
    public virtual bool getActive(ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getActive__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Checks whether the current view is active.
      </summary>
      <returns>Returns true if the view is active.</returns>
      <remarks>Makes the current view active; if bMakeActive is false, makes the last stored view active.</remarks>
      <remarks>The view is marked as active in the associated database's view list so that subsequent view operations are performed on it.</remarks>
    */
    public virtual bool getActive() {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getActive__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the color of the viewport border for a view.
      </summary>
      <param name="color">Border color. Must contain a valid RGB value. Use OdCmEntity::closestColor to obtain the nearest RGB to a given 24-bit color.</param>
      <param name="width">Border width in pixels.</param>
      <returns>eOk if arguments are fine and eInvalidInput otherwise.</returns>
      <remarks>By default, OdTvGsView objects have a 1-pixel thick blue border.</remarks>
    */
    public virtual OdTvResult setBorderProperties(uint color, uint width) {
      // color and width travel as raw uints, and width is in pixels.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setBorderProperties(swigCPtr, color, width);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the color of the viewport border for a view.
      </summary>
      <param name="color">Returns border color.</param>
      <param name="width">Returns border width in pixels.</param>
      <returns>eOk if arguments are fine and eInvalidInput otherwise.</returns>
      <remarks>By default, OdTvGsView objects have a 1-pixel thick red border.</remarks>
    */
    public virtual OdTvResult getBorderProperties(out uint color, out uint width) {
      // Both values are out parameters, so check the result before using them.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_getBorderProperties(swigCPtr, out color, out width);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the viewport border visibility.
      </summary>
      <param name="bVisible">Flag to specify whether or not the viewport border is visible.</param>
      <returns>eOk.</returns>
      <remarks>If bVisible is false, the viewport border is not shown.</remarks>
    */
    public virtual OdTvResult setBorderVisibility(bool bVisible) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setBorderVisibility(swigCPtr, bVisible);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the visibility of the viewport border.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Returns true if the viewport border is visible.</returns>
    */
    public virtual bool getBorderVisibility(ref OdTvResult rc) {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getBorderVisibility__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the visibility of the viewport border.
      </summary>
      <returns>Returns true if the viewport border is visible.</returns>
    */
    public virtual bool getBorderVisibility() {
      bool ret = TV_GlobalsPINVOKE.OdTvGsView_getBorderVisibility__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the current clipping region for the view.
      </summary>
      <param name="numContours">The number of regions to clip.</param>
      <param name="numVertices">An array of numbers - the number of points (vertexes), which describe a region.</param>
      <param name="vertices">Vertexes.</param>
      <param name="bWCS">Defines whether the region is defined in the WCS or in the current OCS.</param>
      <returns>eOk for succesful call, eInvalidInput otherwise.</returns>
      <remarks>The part of the drawing that you see can be changed by setting the clipping region. 
      Clipping removes a part of the drawing, making it invisible. 
      You can clip the geometry by setting the clipping region. 
      With the help of clipping, you cut a part of the region based on your requirements. 
      You can apply clipping to the geometry at some incremental positions. 
      When the region is cut into a desirable shape and size, view the remaining geometry without the clipped region. 
      Sets a boundary region to control clippiing of objects. 
      The border clips objects that pass beyond the boundary.</remarks>
    */
    public virtual OdTvResult setClipRegion(uint numContours, ref uint numVertices, Teigha.Core.OdGePoint2d vertices, bool bWCS) {
      // bWCS chooses whether the vertices are in world coordinates or the current OCS. The
      // overload below sends no flag, so that choice is left to the native side.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setClipRegion__SWIG_0(swigCPtr, numContours, ref numVertices, Teigha.Core.OdGePoint2d.getCPtr(vertices), bWCS);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the current clipping region for the view.
      </summary>
      <param name="numContours">The number of regions to clip.</param>
      <param name="numVertices">An array of numbers - the number of points (vertexes), which describe a region.</param>
      <param name="vertices">Vertexes.</param>
      <returns>eOk for succesful call, eInvalidInput otherwise.</returns>
      <remarks>The part of the drawing that you see can be changed by setting the clipping region. 
      Clipping removes a part of the drawing, making it invisible. 
      You can clip the geometry by setting the clipping region. 
      With the help of clipping, you cut a part of the region based on your requirements. 
      You can apply clipping to the geometry at some incremental positions. 
      When the region is cut into a desirable shape and size, view the remaining geometry without the clipped region. 
      Sets a boundary region to control clippiing of objects. 
      The border clips objects that pass beyond the boundary.</remarks>
    */
    public virtual OdTvResult setClipRegion(uint numContours, ref uint numVertices, Teigha.Core.OdGePoint2d vertices) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setClipRegion__SWIG_1(swigCPtr, numContours, ref numVertices, Teigha.Core.OdGePoint2d.getCPtr(vertices));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves a clipping region for the view.
      </summary>
      <param name="counts">The number of regions to clip.</param>
      <param name="vertices">An array of numbers-the number of points (vertexes)-which describes a region.</param>
      <param name="bWCS">Vertexes.</param>
      <returns>eOk always.</returns>
      <remarks>The border clips objects that pass beyond the boundary.</remarks>
    */
    public virtual OdTvResult getClipRegion(Teigha.Core.OdUInt32Array counts, OdTvPoint2dArray vertices, out bool bWCS) {
      // counts is passed as a raw handle while vertices goes as a HandleRef. Both are containers
      // for the retrieved region, and the marshaller assigns bWCS on return.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_getClipRegion(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(counts).Handle, OdTvPoint2dArray.getCPtr(vertices), out bWCS);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Removes a previously set clip region to the view.
      </summary>
      <returns>eOk always.</returns>
    */
    public virtual OdTvResult removeClipRegion() {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_removeClipRegion(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the name of the view.
      </summary>
      <param name="sName">Name of the OdTvGsView object as a null-terminated character string.</param>
      <returns>eOk.</returns>
      <remarks>A view's name is returned by the getName() function.</remarks>
    */
    public virtual OdTvResult setName(string sName) {
      // A null string reaches native code as a null pointer under default string marshalling.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setName(swigCPtr, sName);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the name of the OdTvGsView object.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Name of the OdTvGsView object as a null-terminated character string.</returns>
      <remarks>A view's name is set through the setName() function.</remarks>
    */
    public virtual string getName(ref OdTvResult rc) {
      string ret = TV_GlobalsPINVOKE.OdTvGsView_getName__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the name of the OdTvGsView object.
      </summary>
      <returns>Name of the OdTvGsView object as a null-terminated character string.</returns>
      <remarks>A view's name is set through the setName() function.</remarks>
    */
    public virtual string getName() {
      string ret = TV_GlobalsPINVOKE.OdTvGsView_getName__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the meaning of the line weights in the entire view.
      </summary>
      <param name="lwMode">Line weight mode.</param>
      <returns>eOk.</returns>
      <remarks>The default mode is kIndexed.</remarks>
      <remarks>Used in the CNL-modules for line weight in AcDbEntities.</remarks>
    */
    public virtual OdTvResult setLineWeightMode(OdTvGsView.LineWeightMode lwMode) {
      // lwMode crosses as an int: kDeviceFixed is 0, kWorldFixed is 1 and kIndexed is 2.
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setLineWeightMode(swigCPtr, (int)lwMode);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the meaning of the line weights in the entire view.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Line weight mode.</returns>
      <remarks>The default mode is kIndexed.</remarks>
      <remarks>Used in the CNL-modules for line weight in AcDbEntities.</remarks>
    */
    public virtual OdTvGsView.LineWeightMode getLineWeightMode(ref OdTvResult rc) {
      OdTvGsView.LineWeightMode ret = (OdTvGsView.LineWeightMode)TV_GlobalsPINVOKE.OdTvGsView_getLineWeightMode__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the meaning of the line weights in the entire view.
      </summary>
      <returns>Line weight mode.</returns>
      <remarks>The default mode is kIndexed.</remarks>
      <remarks>Used in the CNL-modules for line weight in AcDbEntities.</remarks>
    */
    public virtual OdTvGsView.LineWeightMode getLineWeightMode() {
      OdTvGsView.LineWeightMode ret = (OdTvGsView.LineWeightMode)TV_GlobalsPINVOKE.OdTvGsView_getLineWeightMode__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the scale factor for the line weights in the entire view.
      </summary>
      <param name="dScale">Scale factor.</param>
      <returns>eOk.</returns>
      <remarks>The default scale factor is 1.0.</remarks>
    */
    public virtual OdTvResult setLineWeightScale(double dScale) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setLineWeightScale(swigCPtr, dScale);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the scale factor currently in effect for the line weights in the entire view.
      </summary>
      <param name="rc">Time to process the command and return the result.</param>
      <returns>Scale factor.</returns>
      <remarks>The default scale factor is 1.0.</remarks>
    */
    public virtual double getLineWeightScale(ref OdTvResult rc) {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_getLineWeightScale__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Retrieves the scale factor currently in effect for the line weights in the entire view.
      </summary>
      <returns>Scale factor.</returns>
      <remarks>The default scale factor is 1.0.</remarks>
    */
    public virtual double getLineWeightScale() {
      double ret = TV_GlobalsPINVOKE.OdTvGsView_getLineWeightScale__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <summary>
      Sets the physical width of the OdTv line weight indexes.
      </summary>
      <param name="numLineweights">A 32-byte array.</param>
      <returns>eOk.</returns>
      <remarks>Used in CNL modules. A line weight code is of little meaning until specific line weights have been assigned to each of several line weight index values.</remarks>
      <remarks>This is a bulk command to be used in CNL modules only.</remarks>
    */
    public virtual OdTvResult setLineWeightEnum(byte[] numLineweights) {
      // The byte array is marshalled into a fixed-size unmanaged block. The finally block frees it
      // after the native call.
      IntPtr numLineweightsPtr = Teigha.Core.Helpers.MarshalbyteFixedArray(numLineweights);
      try {
        OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_setLineWeightEnum(swigCPtr, numLineweightsPtr);
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
          throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return ret;
      }
      finally {
        // This runs on every path, including when a pending native error is rethrown above.
        Marshal.FreeCoTaskMem(numLineweightsPtr);
      }
    }

    /**
      <summary>
      Triggers a complete regeneration of the view.
      </summary>
      <returns>eNotApplicable, always returns this value in this implementation.</returns>
      <remarks>When regen is automatically called, only visible entities are redrawn by redraw(). 
      For example, after zoomOut, the visible area can cover more area than was available in real-time graphics at the current level of detail. 
      The function regen() always gives well-qualified graphics, but there is of course a time penalty.</remarks>
    */
    public virtual OdTvResult regen() {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvGsView_regen(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
        throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /**
      <remarks>
      The definition of OdTvGsView::RenderMode.
      </remarks>
      <example>
      <code>
      // Set the view be optimized for two-dimensional graphics.
      view.mode(OdTvGsView::k2DOptimized);
      // 
      // Set the view to be optimize for wireframe representations of 3D objects.
      view.mode(OdTvGsView::kWireframe);
      // 
      // Hide any lines that are normally obscured in wireframe representations of 3D objects.
      view.mode(OdTvGsView::kHiddenLine);
      // 
      // Show all 3D objects as polygons, smoothed with lighting.
      view.mode(OdTvGsView::kFlatShaded);
      // 
      // Show all 3D surfaces shaded.
      view.mode(OdTvGsView::kGouraudShaded); 
      // 
      // Show 3D objects flat-shaded with visible component edges.
      view.mode(OdTvGsView::kFlatShadedWithWireframe);
      // 
      // Show 3D objects Gouraud-shaded with visible component edges.
      view.mode(OdTvGsView::kGouraudShadedWithWireframe);
      </code>
      </example>
    */
    public enum RenderMode {
      /**
        <summary>
        The view is optimized for two-dimensional graphics.
        </summary>
        <remarks>
        The view's internal settings are optimized to handle only two-dimensional vectors, no rasters or shaded three-dimensional objects can be displayed. 
        You can set the view's palette to be dependent on, or independent of, the device. 
        By default, the logical view palette is dependent on a device palette. 
        </remarks>
      */
      k2DOptimized,
      /**
        <summary>
        The view is optimized for wireframe representations of three-dimensional objects.
        </summary>
        <remarks>
        Shading is ignored in this mode.
        </remarks>
      */
      kWireframe,
      /**
        <summary>
        Hides lines that are normally obscured in wireframe representations of three-dimensional objects.
        </summary>
        <remarks>
        Shading is ignored in this mode.
        </remarks>
      */
      kHiddenLine,
      /**
        <summary>
        Shows all three-dimensional objects as polygons, smoothed with lighting.
        </summary>
      */
      kFlatShaded,
      /**
        <summary>
        Shows three-dimensional surfaces shaded but without visible component edges.
        </summary>
      */
      kGouraudShaded,
      /**
        <summary>
        Shows three-dimensional objects as polygons, smoothed with lighting with visible component edges.
        </summary>
      */
      kFlatShadedWithWireframe,
      /**
        <summary>
        Shows three-dimensional surfaces shaded with visible component edges.
        </summary>
      */
      kGouraudShadedWithWireframe,

      /// <summary>
      /// kNone is the eighth member, so its value is 7. RenderMode values cross to and from native
      /// code as plain ints, so the member order must not change.
      /// </summary>
      kNone
    };

    /**
      <summary>
      This enumeration encodes formats of line-weight value. 
      These formats are used as arguments of the setLineWeightMode() and getLineWeightMode() functions of the OdTvGsView class.
      </summary>
      <remarks>
      There are three types of line weights: indexed line, weight fixed in world units, and weight fixed in device coordinate units.
      The line weight value is represented into different formats in different display environments.
      This enumeration defines formats of line-weight value as bit masks: device-fixed, world-fixed and indexed.
      </remarks>
    */
    public enum LineWeightMode {
      /**
        <summary>
        Creates a valued for device-fixed line.
        </summary>
        <remarks>
        Maps to the eFixed. In this case, all the lines will appear same size at any zoom level.
        </remarks>
      */
      kDeviceFixed,
      /**
        <summary>
        Creates a valued for world-fixed line.
        </summary>
        <remarks>
        Maps to the eWorld. In this case, all the lines get proportionately larger (or smaller) as the user zooms in (Or zooms out), similar to other geometry.
        </remarks>
      */
      kWorldFixed,
      /**
        <summary>
        Creates a valued for indexed line.
        </summary>
        <remarks>
        Maps to the eIndexed. Each index value lines to the OdDbDatabaseSummaryInfo::setLineweight(int index,OdUInt8 lw) member function to set a physical width for each index value.
        Positive weight values use the same lw index value table as standard entities. Special negative weight values in addition to US mapping these are:
        <table>
        <tr><td>-1</td><td>kByLineWeight</td></tr>
        <tr><td>-2</td><td>kByBlock</td></tr>
        <tr><td>-3</td><td>kByLayer</td></tr>
        <tr><td>-4 (invalid value)</td><td>kByPen</td></tr>
        <tr><td>-5</td><td>kLnWtByLwDefault</td></tr>
        </table>
        </remarks>
      */
      kIndexed
    };

    /**
      <param name="orthoType">The current projection of the view is orthogonal.</param>
      <param name="perspectiveType">The current projection of the view is perspective.</param>
      <remarks>
      The view can be rendered in different projections: perspective or parallel. Perspective and parallel projections have point of view as shift factor for the scene. The point of view is a location from which the scene is observed.
      </remarks>
    */
    public enum Projection {
      /// <summary>
      /// kParallel is 0 and kPerspective is 1. setView casts the value to int, so reordering would
      /// change what native code receives.
      /// </summary>
      kParallel, // Orthogonal projection.
      kPerspective
    };

    /**
      <param name="kOneLight">
      Single distant light from the left of camera.
      </param>
      <param name="kTwoLights">
      Default. Two distant lights from the left of camera.
      </param>
      <param name="kBackLight">
      A back light is placed behind the camera and in the same direction.
      </param>
      <param name="kUserDefined">
      Custom lighting.
      </param>
      <remarks>
        You must have OdTvVisualStyle::FaceLightingMode set to kOne for any headlight mode to have an effect.
      </remarks>
    */
    public enum DefaultLightingType {
      /// <summary>
      /// The members run from 0 to 3 in this order. They cross to native code as ints, both in
      /// enableDefaultLighting and on the way back through defaultLightingType.
      /// </summary>
      kOneLight,
      kTwoLights,
      kBackLight,
      /// <summary>
      /// kUserDefined is 3. userDefinedLightDirection and setUserDefinedLightDirection apply to
      /// this type.
      /// </summary>
      kUserDefined
    };

    /**
      <summary>
      This class defines view port object that clips another view.
      </summary>
    */
    public class ViewportObjectInfo : IDisposable {
      /** <summary>For internal use.</summary> */
      [EditorBrowsable(EditorBrowsableState.Never)]
      private HandleRef swigCPtr;

      /** <summary>For internal use.</summary> */
      protected bool swigCMemOwn;

      /** <summary>For internal use.</summary> */
      private object locker = new object();

      /// <summary>
      /// cMemoryOwn decides whether Dispose deletes the native info object. The public
      /// parameterless constructor always passes true.
      /// </summary>
      [EditorBrowsable(EditorBrowsableState.Never)]
      public ViewportObjectInfo(IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        // There is no base wrapper here, so the pointer is stored as given with no upcast.
        swigCPtr = new HandleRef(this, cPtr);
      }

      [EditorBrowsable(EditorBrowsableState.Never)]
      public static HandleRef getCPtr(ViewportObjectInfo obj) {
        // A null info maps to a zero handle, so addViewportObject then hands a null pointer to
        // native code.
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
      }

      /**
        <summary>
        For internal use.
        </summary>
      */
      ~ViewportObjectInfo() {
        // This runs only when Dispose was not called explicitly.
        Dispose();
      }

      /**
        <summary>
        For internal use.
        </summary>
      */
      public virtual void Dispose() {
        // This is the same double-checked pattern as OdTvGsView.Dispose. The outer test turns
        // repeat calls into no-ops, and the test under the lock keeps two threads from deleting
        // the object twice.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            lock(locker) {
              if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                // Ownership is cleared before the delete, so no later call can delete this pointer
                // again.
                swigCMemOwn = false;
                TV_GlobalsPINVOKE.delete_OdTvGsView_ViewportObjectInfo(swigCPtr);
              }
            }
          }
          // Once zeroed, every later property access passes a null pointer to native code.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // There is no base class to dispose, so suppressing finalization is the last step.
        GC.SuppressFinalize(this);
      }

      /// <summary>
      /// The setter passes the point's native pointer. A null value passes a zero handle.
      /// </summary>
      public Teigha.Core.OdGePoint2d m_wcsLowerLeft {
        set {
          TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsLowerLeft_set(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(value));
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
            throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsLowerLeft_get(swigCPtr);
          // The getter returns a borrowed wrapper over the field inside this object, or null for a
          // zero pointer. Disposing the result frees nothing, and it must not be used after this
          // info object is disposed.
          Teigha.Core.OdGePoint2d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGePoint2d(cPtr, false);
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
            throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret; 
        } 
      }

      public Teigha.Core.OdGePoint2d m_wcsUpperRight {
        set {
          TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsUpperRight_set(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(value));
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
            throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsUpperRight_get(swigCPtr);
          // This is borrowed like m_wcsLowerLeft, so it is valid only while this info object is
          // alive.
          Teigha.Core.OdGePoint2d ret = (cPtr == IntPtr.Zero) ? null : new Teigha.Core.OdGePoint2d(cPtr, false);
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
            throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret; 
        } 
      }

      public Teigha.Core.OdUInt32Array m_numPtsInContours {
        set {
          // The array goes to native code as a raw handle rather than a HandleRef.
          TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_numPtsInContours_set(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(value).Handle);
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
            throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          // This returns a borrowed wrapper over the array held by this object. It does not free
          // the array and must not outlive this info object.
          Teigha.Core.OdUInt32Array ret = new Teigha.Core.OdUInt32Array(TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_numPtsInContours_get(swigCPtr), false);
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
            throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret; 
        } 
      }

      public OdTvPoint2dArray m_wcsCountoursPts {
        set {
          // A null value reaches the native setter as a zero handle.
          TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsCountoursPts_set(swigCPtr, OdTvPoint2dArray.getCPtr(value));
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
            throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        } 
        get {
          IntPtr cPtr = TV_GlobalsPINVOKE.OdTvGsView_ViewportObjectInfo_m_wcsCountoursPts_get(swigCPtr);
          // This is a borrowed wrapper, or null for a zero pointer, and it is valid only while
          // this info object is alive.
          OdTvPoint2dArray ret = (cPtr == IntPtr.Zero) ? null : new OdTvPoint2dArray(cPtr, false);
          if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
            throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
          return ret; 
        } 
      }

      /// <summary>
      /// This allocates a new native info object, which this wrapper owns. The pending-error check
      /// has to follow the chained this(...) call, because C# allows nothing to run before it.
      /// </summary>
      public ViewportObjectInfo() : this(TV_GlobalsPINVOKE.new_OdTvGsView_ViewportObjectInfo(), true) {
        if (TV_GlobalsPINVOKE.SWIGPendingException.Pending)
          throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      }
    }

    /**
      <summary>
      Color fill styles for cut planes.
      </summary>
      <param name="kSolid">Use the cutting plane fill color to draw the fill area.</param>  
      <param name="kCheckerboard">Fill the area with a checkerboard made up of the cutting plane fill color.</param>  
      <param name="kCrosshatch">Fill the area with crossed vertical and horizontal lines made up of the cutting plane fill color.</param>  
      <param name="kDiamonds">Fill the area with diamonds made up of the cutting plane fill color.</param>  
      <param name="kHorizontalBars">Fill the area with horizontal stripes made up of the cutting plane fill color.</param>  
      <param name="kSlantLeft">Fill the area with diagonal lines slanting up to the left and made up of the cutting plane fill color.</param>  
      <param name="kSlantRight">Fill the area with diagonal lines slanting up the right and made up of the cutting plane fill color.</param>  
      <param name="kSquareDots">Fill the area with squares of dots made up of the cutting plane fill color.</param>  
      <param name="kVerticalBars">Fill the area with vertical stripes made up of the cutting plane fill color.</param>  
    */
    public enum CuttingPlaneFillStyle {
      /// <summary>
      /// kSolid is pinned to 0 and the rest follow in order, so kVerticalBars is 8. The value
      /// crosses to native code as an int, so the order must match.
      /// </summary>
      kSolid = 0,
      kCheckerboard,
      kCrosshatch,
      kDiamonds,
      kHorizontalBars,
      kSlantLeft,
      kSlantRight,
      kSquareDots,
      kVerticalBars
    };
}
}
