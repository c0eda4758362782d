/*
 * Wraps a native AECGripClipVolumeEdgePointSideAAndSideB, a kind of AECGrip, giving it its own
 * getGripPoints and moveGripPoints over a derived-type pointer stored next to the upcast one held
 * by AECGrip. Objects are obtained through createObject or cast, both of which register a second
 * wrapper with the current MemoryTransaction when one is open. Grip calls hand the AECGripManager
 * context and their arguments to CyneNix, wrap the returned AECGr result, and rethrow any
 * exception the native call left pending.
 */
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    public class AECGripClipVolumeEdgePointSideAAndSideB : AECGrip
    {
        /// <summary>
        /// Derived-type pointer; AECGrip was given the pointer from
        /// AECGripClipVolumeEdgePointSideAAndSideB_SWIGUpcast, which refers to the same native
        /// object.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// cMemoryOwn is forwarded to AECGrip as it is; no separate ownership flag exists at this
        /// level.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECGripClipVolumeEdgePointSideAAndSideB(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripClipVolumeEdgePointSideAAndSideB_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECGripClipVolumeEdgePointSideAAndSideB obj)
        {
            // Null maps to a zero handle so native functions see a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Forwards straight to AECGrip.Dispose; this class has no finalizer and never deletes the
        /// native object itself.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// With a transaction open, the wrapper given to mt.AddObject gets true and the returned
        /// wrapper false, both built on the one smart pointer; otherwise the returned wrapper gets
        /// true. The exception check follows wrapping, so wrappers exist even when the cast failed
        /// natively.
        /// </summary>
        public static AECGripClipVolumeEdgePointSideAAndSideB cast(Teigha.Core.OdRxObject pObj)
        {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr smartPtrToObj = CyneNix.AECGripClipVolumeEdgePointSideAAndSideB_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
  AECGripClipVolumeEdgePointSideAAndSideB ret = null;
  if (mt != null)
  {
    mt.AddObject((AECGripClipVolumeEdgePointSideAAndSideB) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true));
    ret = (AECGripClipVolumeEdgePointSideAAndSideB) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, false);
  }
  else
  {
    ret = (AECGripClipVolumeEdgePointSideAAndSideB) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
        }

        public static Teigha.Core.OdRxClass desc() {
            // desc, isA and queryX wrap their results with false.
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(Teigha.Arc.CyneNix.AECGripClipVolumeEdgePointSideAAndSideB_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(Teigha.Arc.CyneNix.AECGripClipVolumeEdgePointSideAAndSideB_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(Teigha.Arc.CyneNix.AECGripClipVolumeEdgePointSideAAndSideB_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Follows the same transaction handling as cast, for a newly created native object.
        /// </summary>
        public static AECGripClipVolumeEdgePointSideAAndSideB createObject()
        {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr smartPtrToObj = CyneNix.AECGripClipVolumeEdgePointSideAAndSideB_createObject();
  AECGripClipVolumeEdgePointSideAAndSideB ret = null;
  if (mt != null)
  {
    mt.AddObject((AECGripClipVolumeEdgePointSideAAndSideB) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true));
    ret = (AECGripClipVolumeEdgePointSideAAndSideB) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, false);
  }
  else
  {
    ret = (AECGripClipVolumeEdgePointSideAAndSideB) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
        }

        public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
            // aPts is handed over as a native vector pointer, and the returned result wrapper is
            // created with true.
            SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeEdgePointSideAAndSideB_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
            // ptBase, iAffected, vOffset and iMode are passed through untouched; nothing here
            // checks the index or mode values.
            SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeEdgePointSideAAndSideB_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

    }

}
