/*
 * Wraps a native sphere geometry record so callers can set and read its center, radius and
 * orientation basis (axis and prime meridian). Each instance keeps its own pointer to the native
 * object, and the base class receives a separately upcast pointer. Every method passes this
 * pointer, plus the native pointers of any point or vector arguments, to a native entry point. It
 * then rethrows any exception the native side left pending before returning the status code or
 * value. Dispose releases an owned native object at most once and then lets the base class clear
 * its own handle.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Visualize {

  public class OdTvSphereData : OdTvIObject {
    /// <summary>
    /// Pointer typed as this class. The base class holds a separately upcast pointer to the same
    /// object, and each level zeroes its own handle on Dispose.
    /// </summary>
    private HandleRef swigCPtr;


    /// <summary>
    /// With cMemoryOwn true, this wrapper deletes the native object on Dispose. With false, it
    /// wraps memory owned elsewhere, and Dispose only drops the handle.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public OdTvSphereData(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvSphereData_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvSphereData obj) {
      // A null wrapper maps to a zero handle, so native calls get a null pointer instead of a .NET
      // exception here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

      /// <summary>
      /// Per-instance lock, so concurrent Dispose calls on this object serialize the native delete.
      /// </summary>
      private object locker = new object();
    /// <summary>
    /// An owning wrapper that was never disposed still releases its native object when the
    /// collector finalizes it.
    /// </summary>
    ~OdTvSphereData() {
      Dispose();
    }

    public override void Dispose() {
      // Once the handle is zero, the delete is skipped, so a second Dispose only suppresses
      // finalization and calls the base.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          lock(locker) {
            // Rechecked under the lock so that two racing Dispose calls, such as the finalizer and
            // an explicit call, delete the native object once.
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              // The ownership flag is the one inherited from the base class, so clearing it before
              // base.Dispose keeps the base from deleting the same object again.
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvSphereData(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }

    /// <summary>
    /// Sets all four parameters in one native call. The OdTvResult returned is the native status
    /// code.
    /// </summary>
    public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvSphereData_setParam__SWIG_0(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian));
      // Native code records failures as a pending exception instead of throwing across the
      // boundary. The exception is raised here, so ret is returned only when none is pending.
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Shorter overloads map to separate native entry points. The omitted basis vectors take
    /// whatever values that native overload uses.
    /// </summary>
    public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d center, double radius, Teigha.Core.OdGeVector3d axis) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvSphereData_setParam__SWIG_1(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius, Teigha.Core.OdGeVector3d.getCPtr(axis));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdTvResult setParam(Teigha.Core.OdGePoint3d center, double radius) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvSphereData_setParam__SWIG_2(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), radius);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdTvResult setRadius(double radius) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvSphereData_setRadius(swigCPtr, radius);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdTvResult setCenter(Teigha.Core.OdGePoint3d center) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvSphereData_setCenter(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual OdTvResult setBasis(Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvSphereData_setBasis(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Center, axis and primeMeridian are caller-created objects whose native pointers are passed
    /// for output, while radius comes back through the out parameter.
    /// </summary>
    public virtual OdTvResult getParam(Teigha.Core.OdGePoint3d center, out double radius, Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvSphereData_getParam(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(center), out radius, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// rc receives the native status code alongside the radius. The parameterless overload below
    /// drops that status.
    /// </summary>
    public virtual double getRadius(ref OdTvResult rc) {
      double ret = TV_GlobalsPINVOKE.OdTvSphereData_getRadius__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual double getRadius() {
      double ret = TV_GlobalsPINVOKE.OdTvSphereData_getRadius__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdGePoint3d getCenter(ref OdTvResult rc) {
      // The returned point wrapper is created with ownership true, so disposing or collecting it
      // frees its native memory independently of this sphere.
      Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvSphereData_getCenter__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual Teigha.Core.OdGePoint3d getCenter() {
      Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(TV_GlobalsPINVOKE.OdTvSphereData_getCenter__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Like getParam, the two vector arguments are passed by native pointer as outputs, and the
    /// return value is only the status code.
    /// </summary>
    public virtual OdTvResult getBasis(Teigha.Core.OdGeVector3d axis, Teigha.Core.OdGeVector3d primeMeridian) {
      OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvSphereData_getBasis(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(axis), Teigha.Core.OdGeVector3d.getCPtr(primeMeridian));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
