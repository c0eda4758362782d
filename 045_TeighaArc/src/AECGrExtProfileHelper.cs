/*
 * Exposes two static native profile edits, ModifyVertex and ModifyEdge, which take a source
 * Profile2D, a loop index, a vertex or segment index, a mode and a 2D offset, and return a wrapped
 * AECGr result. The instance side only creates and frees a native AECGrExtProfileHelper through
 * CyneNix, using the same lock-guarded, once-only Dispose pattern as the other wrappers in this
 * namespace.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc
{
    using System;
    using System.Runtime.InteropServices;
    using System.ComponentModel;

    public class AECGrExtProfileHelper : IDisposable
    {
        private HandleRef swigCPtr;
        /// <summary>
        /// Whether Dispose deletes the native object; cleared before the delete so that it happens
        /// once.
        /// </summary>
        protected bool swigCMemOwn;
        private object locker = new object();

        [EditorBrowsable(EditorBrowsableState.Never)]
        public AECGrExtProfileHelper(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public static HandleRef getCPtr(AECGrExtProfileHelper obj)
        {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~AECGrExtProfileHelper()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            if (swigCPtr.Handle != IntPtr.Zero)
            {
                if (swigCMemOwn)
                {
                    lock(locker) {
                    if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn)
                    {
                        swigCMemOwn = false;
                        CyneNix.delete_AECGrExtProfileHelper(swigCPtr);
                    }
                    }
                    swigCMemOwn = false;
                }
                swigCPtr = new HandleRef(null, IntPtr.Zero);
            }
            GC.SuppressFinalize(this);
        }

        public static SWIGTYPE_p_AECGr__Result ModifyVertex(Profile2D cOrigin, uint iLoop, uint iVertex, uint iMode, Teigha.Core.OdGeVector2d vOffset, Profile2D cResult) {
            // vOffset goes in as the raw IntPtr taken from its HandleRef rather than as the
            // HandleRef itself, and a null Profile2D becomes a zero pointer through getCPtr. The
            // result wrapper is created with true.
            SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGrExtProfileHelper_ModifyVertex(Profile2D.getCPtr(cOrigin), iLoop, iVertex, iMode, Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle, Profile2D.getCPtr(cResult)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        public static SWIGTYPE_p_AECGr__Result ModifyEdge(Profile2D cOrigin, uint iLoop, uint iSegment, uint iMode, Teigha.Core.OdGeVector2d vOffset, Profile2D cResult) {
            SWIGTYPE_p_AECGr__Result ret = new SWIGTYPE_p_AECGr__Result(CyneNix.AECGrExtProfileHelper_ModifyEdge(Profile2D.getCPtr(cOrigin), iLoop, iSegment, iMode, Teigha.Core.OdGeVector2d.getCPtr(vOffset).Handle, Profile2D.getCPtr(cResult)), true);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
            return ret;
        }

        /// <summary>
        /// Creates the native helper and owns it; the pending-exception check runs only after the
        /// chained constructor has stored the pointer.
        /// </summary>
        public AECGrExtProfileHelper() : this(CyneNix.new_AECGrExtProfileHelper(), true) {
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }

    }

}
