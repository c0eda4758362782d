/*
 * Wraps a native AECGripClipVolumeEdge, a kind of AECGrip, adding its own getGripPoints and
 * moveGripPoints over a native pointer kept alongside the upcast one given to AECGrip. Instances
 * come from createObject or cast, which tie a wrapper to the current MemoryTransaction when one is
 * open. Each grip call forwards the manager context and its arguments to CyneNix, returns a
 * wrapped AECGr result and rethrows any exception queued during the call.
 */
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    public class AECGripClipVolumeEdge : AECGrip
    {
        /// <summary>
        /// Pointer to the derived native type; the base holds the pointer from
        /// AECGripClipVolumeEdge_SWIGUpcast for the same object.
        /// </summary>
        private HandleRef swigCPtr;
        private object locker = new object();

        /// <summary>
        /// cMemoryOwn goes to AECGrip unchanged; this class keeps no ownership flag of its own.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECGripClipVolumeEdge(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGripClipVolumeEdge_SWIGUpcast(cPtr), cMemoryOwn)
        {
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECGripClipVolumeEdge obj)
        {
            // A null wrapper yields a zero handle, which native code receives as a null pointer.
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        /// <summary>
        /// Only forwards to AECGrip.Dispose; this class declares no finalizer and makes no native
        /// delete call of its own.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Inside a transaction, the wrapper registered through mt.AddObject is created with true
        /// and the returned one with false, both on the same smart pointer; without a transaction
        /// the returned wrapper gets true. Pending native exceptions are thrown only after
        /// wrapping.
        /// </summary>
        public static AECGripClipVolumeEdge cast(Teigha.Core.OdRxObject pObj)
        {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr smartPtrToObj = CyneNix.AECGripClipVolumeEdge_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
  AECGripClipVolumeEdge ret = null;
  if (mt != null)
  {
    mt.AddObject((AECGripClipVolumeEdge) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true));
    ret = (AECGripClipVolumeEdge) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, false);
  }
  else
  {
    ret = (AECGripClipVolumeEdge) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
        }

        public static Teigha.Core.OdRxClass desc() {
            // Class descriptor, isA and queryX results are wrapped with false.
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(Teigha.Arc.CyneNix.AECGripClipVolumeEdge_desc(), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdRxClass isA() {
            Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(Teigha.Arc.CyneNix.AECGripClipVolumeEdge_isA(swigCPtr), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
            Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(Teigha.Arc.CyneNix.AECGripClipVolumeEdge_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static AECGripClipVolumeEdge createObject()
        {
            Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
  IntPtr smartPtrToObj = CyneNix.AECGripClipVolumeEdge_createObject();
  AECGripClipVolumeEdge ret = null;
  if (mt != null)
  {
    mt.AddObject((AECGripClipVolumeEdge) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true));
    ret = (AECGripClipVolumeEdge) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, false);
  }
  else
  {
    ret = (AECGripClipVolumeEdge) Teigha.Core.Helpers.odrxCreateObjectInternal(smartPtrToObj, true);
  }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  return ret;
        }

        /// <summary>
        /// aPts is passed as a native vector pointer; the result wrapper is created with true.
        /// </summary>
        public override SWIGTYPE_p_AECGr__Result getGripPoints(AECGripManager pContext, SWIGTYPE_p_std__vectorT_AECGrPoint_t aPts) {
            SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeEdge_getGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), SWIGTYPE_p_std__vectorT_AECGrPoint_t.getCPtr(aPts)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public override SWIGTYPE_p_AECGr__Result moveGripPoints(AECGripManager pContext, Teigha.Core.OdGePoint3d ptBase, uint iAffected, Teigha.Core.OdGeVector3d vOffset, uint iMode) {
            // ptBase, iAffected, vOffset and iMode reach the native call unchanged; no check is
            // made here on iAffected or iMode.
            SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGripClipVolumeEdge_moveGripPoints(swigCPtr, AECGripManager.getCPtr(pContext), Teigha.Core.OdGePoint3d.getCPtr(ptBase), iAffected, Teigha.Core.OdGeVector3d.getCPtr(vOffset), iMode), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

    }

}
