namespace Teigha.Visualize {
  
 /** \details
      This class represents the a polyline data.
      
      <group OdTv_Classes> 
    */
  public class OdTvPolylineData : OdTvIObject {
    /// <summary>
    /// Native pointer typed for this class. Calls made by this class always use it, while the base
    /// keeps its own pointer.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvPolylineData(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvPolylineData_SWIGUpcast(cPtr), cMemoryOwn) {
      // The base receives the pointer converted by SWIGUpcast, but this field keeps cPtr
      // unchanged, because native calls of this class expect the pointer of this type.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvPolylineData obj) {
      // A null wrapper maps to a zero handle, so the native side receives a null pointer and no
      // exception is raised here.
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer and an explicit Dispose share one path. Dispose zeroes the handle, so a second
    /// run only reaches base.Dispose.
    /// </summary>
    ~OdTvPolylineData() {
      Dispose();
    }

    public override void Dispose() {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Only an owning wrapper deletes the native object. A non-owning one just drops its handle
        // below.
        if(swigCMemOwn) {
          lock(locker) {
            // Rechecked under the lock so that a finalizer and an explicit Dispose racing here
            // delete the object at most once.
            if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
              // Cleared before the delete call, so the flag is already false if that call throws.
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvPolylineData(swigCPtr);
            }
          }
          // swigCMemOwn is inherited, so it is already false when base.Dispose runs below.
          swigCMemOwn = false;
        }
        // Zeroed even when this wrapper does not own the object, so later calls pass a null
        // pointer instead of a stale one.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      // Stops the finalizer from running Dispose again after an explicit call.
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }

    /** \details
      The method sets the points for polyline defines segment
            
      \param start [in]  Polyline start point.
      \param end [in]  Polyline end point.
    */
    public virtual OdTvResult setPoints(Teigha.Core.OdGePoint3d start, Teigha.Core.OdGePoint3d end) {
      // The two points define a single segment.
      int retResult = TV_GlobalsPINVOKE.OdTvPolylineData_setPoints__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(start), Teigha.Core.OdGePoint3d.getCPtr(end));
    // A native error is stored and rethrown here as a managed exception before the integer result
    // is cast to OdTvResult.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retResult;
    }

    /** \details
      The method sets the points for polyline.
            
      \param pointArray [in]  Polyline points.
    */
    public virtual OdTvResult setPoints(OdTvPointArray pointArray) {
      int retResult = TV_GlobalsPINVOKE.OdTvPolylineData_setPoints__SWIG_1(swigCPtr, OdTvPointArray.getCPtr(pointArray));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retResult;
    }

    public virtual OdTvResult setPoints(Teigha.Core.OdGePoint3d[] nPoints) {
      // The block is released with FreeCoTaskMem, so MarshalPoint3dArray must allocate it with the
      // COM task allocator.
      System.IntPtr pArr = Teigha.Core.Helpers.MarshalPoint3dArray(nPoints);
      try {
        int retResult = TV_GlobalsPINVOKE.OdTvPolylineData_setPoints__SWIG_2(swigCPtr, pArr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
        return (OdTvResult)retResult;
      } finally {
        // Runs even when a pending native exception is rethrown above, so the block is never
        // leaked.
        System.Runtime.InteropServices.Marshal.FreeCoTaskMem(pArr);
      }
    }

    /** \details
      The method returns a points count.
            
      \param rc [out] optional Result of request
      
      \returns points count
    */
    public virtual int getPointsCount(ref OdTvResult rc) {
      // rc is ref, so the caller must initialise it. The overload below is for callers that do not
      // need the result code.
      int retResult = TV_GlobalsPINVOKE.OdTvPolylineData_getPointsCount__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retResult;
    }

    public virtual int getPointsCount() {
      int retResult = TV_GlobalsPINVOKE.OdTvPolylineData_getPointsCount__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retResult;
    }

    /** \details
      The method get points array.
            
      \param pointArray [out] Result of request
      
      \returns tvOk if getPoints is successful, otherwise returns an error code.
    */
    public virtual OdTvResult getPoints(OdTvPointArray pointArray) {
      // The result comes back through pointArray, so the caller must pass an existing array
      // object.
      int retResult = TV_GlobalsPINVOKE.OdTvPolylineData_getPoints(swigCPtr, OdTvPointArray.getCPtr(pointArray));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retResult;
    }

    /** \details
      The method sets the normal for polyline in case of polyline in 3D space
            
      \param normal [in]  Normal.
    */
    public virtual OdTvResult setNormal(Teigha.Core.OdGeVector3d normal) {
      int retResult = TV_GlobalsPINVOKE.OdTvPolylineData_setNormal(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(normal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retResult;
    }

    /** \details
      The method return the normal if there is it.
            
      \param normal [out]  Normal.
      \param rc [out] optional Result of request
    */
    public virtual bool getNormal(Teigha.Core.OdGeVector3d normal, ref OdTvResult rc) {
      // The return value tells whether a normal is present. The result is written into the vector
      // object passed in.
      bool retResult = TV_GlobalsPINVOKE.OdTvPolylineData_getNormal__SWIG_0(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(normal), ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retResult;
    }

    public virtual bool getNormal(Teigha.Core.OdGeVector3d normal) {
      bool retResult = TV_GlobalsPINVOKE.OdTvPolylineData_getNormal__SWIG_1(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(normal));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retResult;
    }

    /** \details
      The method sets the thickness if there is it.
            
      \param thickness [in]  Thickness.
      \param bFilled [in]  Thickness filling type.
      
      \returns tvOk if setThickness is successful, otherwise returns an error code.
    */
    public virtual OdTvResult setThickness(double thickness, bool bFilled) {
      int retResult = TV_GlobalsPINVOKE.OdTvPolylineData_setThickness__SWIG_0(swigCPtr, thickness, bFilled);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retResult;
    }

    public virtual OdTvResult setThickness(double thickness) {
      int retResult = TV_GlobalsPINVOKE.OdTvPolylineData_setThickness__SWIG_1(swigCPtr, thickness);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retResult;
    }

    /** \details
      The method returns the thickness if there is it.
            
      \param bFilled [out]  Thickness filling type.
      \param rc [out] optional Result of request
      
      \returns value of thickness
    */
    public virtual double getThickness(out bool bFilled, ref OdTvResult rc) {
      // rc is ref and must be initialised before the call. bFilled is out and needs no initial
      // value.
      double retResult = TV_GlobalsPINVOKE.OdTvPolylineData_getThickness__SWIG_0(swigCPtr, out bFilled, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retResult;
    }

    public virtual double getThickness(out bool bFilled) {
      double retResult = TV_GlobalsPINVOKE.OdTvPolylineData_getThickness__SWIG_1(swigCPtr, out bFilled);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retResult;
    }

  }

}
