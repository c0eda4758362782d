/*
 * Wraps a native AECGiViewportImpl so .NET code can create it, cast to it, set its view direction,
 * target, marker size, world-to-eye value and database viewport, and read these back. Each member
 * passes swigCPtr to a matching CyneNix function, then rethrows any exception that
 * CyneNix.SWIGPendingException has queued during that call. Instances come from createObject or
 * cast, which register a second wrapper with the current MemoryTransaction when one is open.
 * Dispose, which the finalizer also runs, deletes the native object at most once under a lock and
 * then hands on to AECGiViewport.Dispose.
 */
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    public class AECGiViewportImpl : AECGiViewport
    {
        /// <summary>
        /// Pointer to the native object as this derived type; the base class was given the upcast
        /// pointer instead. HandleRef keeps this wrapper from being collected while a native call
        /// that received it is still running.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Per-instance lock around the native delete in Dispose, so an explicit Dispose and the
        /// finalizer cannot both reach delete_AECGiViewportImpl.
        /// </summary>
        private object locker = new object();

        /// <summary>
        /// Hands the base the pointer from AECGiViewportImpl_SWIGUpcast, so base members address
        /// the base part of the same native object, and keeps the original cPtr here. cMemoryOwn is
        /// passed to the base unchanged.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECGiViewportImpl(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGiViewportImpl_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECGiViewportImpl obj)
        {
            // A null wrapper maps to a zero handle, so the native side receives a null pointer
            // instead of this method throwing.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~AECGiViewportImpl()
        {
            // The finalizer runs the same Dispose, so an owning wrapper that was never disposed
            // still releases its native object when collected.
            Dispose();
        }

        public override void Dispose()
        {
            // A zero handle means Dispose already ran; then only the finalizer suppression and the
            // base call repeat.
            if (swigCPtr.Handle != IntPtr.Zero)
            {
                if (swigCMemOwn)
                {
                    lock(locker) {
                    // Tested again inside the lock because another thread may have released the
                    // object between the outer test and taking the lock. The flag is cleared
                    // before the delete, so a re-entrant call cannot delete twice.
                    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        CyneNix.delete_AECGiViewportImpl(swigCPtr);
                    }
                    }
                    swigCMemOwn = false;
                }
                // After this, calls on the wrapper hand native code a null pointer.
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
            // Called last, after this level has finished with its own handle.
            base.Dispose();
        }

        /// <summary>
        /// Casts pObj natively and gets back a smart pointer. Inside a transaction two wrappers are
        /// built on that pointer: the one given to mt.AddObject with true and the returned one with
        /// false; with no transaction the returned wrapper gets true. The pending-exception check
        /// comes after wrapping, so a failed cast still builds wrappers before throwing.
        /// </summary>
        public static AECGiViewportImpl cast(Teigha.Core.OdRxObject pObj)
        {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr smartPtrToObj = CyneNix.AECGiViewportImpl_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
  AECGiViewportImpl ret = null;
  if (mt != null)
  {
    mt.AddObject((AECGiViewportImpl) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true));
    ret = (AECGiViewportImpl) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, false);
  }
  else
  {
    ret = (AECGiViewportImpl) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
        }

        public static Teigha.Core.OdRxClass desc() {
            // desc, isA and queryX wrap their results with false, unlike createObject outside a
            // transaction.
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(Teigha.Arc.CyneNix.AECGiViewportImpl_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(Teigha.Arc.CyneNix.AECGiViewportImpl_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(Teigha.Arc.CyneNix.AECGiViewportImpl_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Same transaction handling as cast, applied to a newly created native object.
        /// </summary>
        public static AECGiViewportImpl createObject()
        {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr smartPtrToObj = CyneNix.AECGiViewportImpl_createObject();
  AECGiViewportImpl ret = null;
  if (mt != null)
  {
    mt.AddObject((AECGiViewportImpl) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true));
    ret = (AECGiViewportImpl) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, false);
  }
  else
  {
    ret = (AECGiViewportImpl) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
        }

        /// <summary>
        /// Four overloads choose the native source by argument type: a view direction vector, a
        /// viewport draw context, a viewport table record id or another AECGiViewport, each mapped
        /// to its own SetViewportFrom__SWIG_n entry.
        /// </summary>
        public void SetViewportFrom(Teigha.Core.OdGeVector3d vViewDir) {
            CyneNix.AECGiViewportImpl_SetViewportFrom__SWIG_0(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vViewDir));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetViewportFrom(Teigha.Core.OdGiViewportDraw rOdViewportDraw) {
            CyneNix.AECGiViewportImpl_SetViewportFrom__SWIG_1(swigCPtr, Teigha.Core.OdGiViewportDraw.getCPtr(rOdViewportDraw));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetViewportFrom(Teigha.TD.OdDbObjectId idViewportTableRec) {
            CyneNix.AECGiViewportImpl_SetViewportFrom__SWIG_2(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idViewportTableRec));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetViewportFrom(AECGiViewport rAECViewport) {
            CyneNix.AECGiViewportImpl_SetViewportFrom__SWIG_3(swigCPtr, AECGiViewport.getCPtr(rAECViewport));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetViewDirection(Teigha.Core.OdGeVector3d vDir) {
            CyneNix.AECGiViewportImpl_SetViewDirection(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vDir));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetViewTarget(Teigha.Core.OdGePoint3d vTarget) {
            CyneNix.AECGiViewportImpl_SetViewTarget(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(vTarget));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetMarkerSize(double dMarkerSize) {
            CyneNix.AECGiViewportImpl_SetMarkerSize(swigCPtr, dMarkerSize);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetWorldToEye(Teigha.Core.OdGeVector3d mWorldToEye) {
            CyneNix.AECGiViewportImpl_SetWorldToEye(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(mWorldToEye));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public void SetDbViewport(Teigha.TD.OdDbObjectId idDbViewport) {
            CyneNix.AECGiViewportImpl_SetDbViewport(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idDbViewport));
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

        public override Teigha.Core.OdGeVector3d GetViewDirection() {
            // Each getter passes true as the second constructor argument of the new wrapper, the
            // same ownership flag this class's own constructor takes.
            Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECGiViewportImpl_GetViewDirection(swigCPtr), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdGePoint3d GetViewTarget() {
            Teigha.Core.OdGePoint3d ret = new Teigha.Core.OdGePoint3d(CyneNix.AECGiViewportImpl_GetViewTarget(swigCPtr), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override double GetMarkerSize() {
            // A plain double needs no wrapper; the exception check still runs before it is
            // returned.
            double ret = CyneNix.AECGiViewportImpl_GetMarkerSize(swigCPtr);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdGeMatrix3d GetWorldToEye() {
            Teigha.Core.OdGeMatrix3d ret = new Teigha.Core.OdGeMatrix3d(CyneNix.AECGiViewportImpl_GetWorldToEye(swigCPtr), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.TD.OdDbObjectId GetDbViewport() {
            Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECGiViewportImpl_GetDbViewport(swigCPtr), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

    }

}
