/*
 * Wraps a native object-read result processor pointer, with the same ownership and release rules
 * as other wrappers in this namespace, and forwards one call that reports an object together with
 * a result code.
 */
namespace Teigha.Arc {
    
    using System;
    using System.Runtime.InteropServices;
    
    public class ObjectReadResultProcessor : IDisposable {
        private HandleRef swigCPtr;
        protected bool swigCMemOwn;
        private object locker = new Object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public ObjectReadResultProcessor(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public static HandleRef getCPtr(ObjectReadResultProcessor obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }
        
        ~ObjectReadResultProcessor() {
            Dispose(false);
        }
        
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing) {
            lock(this) {
                if(swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        CyneNix.delete_ObjectReadResultProcessor(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
            }
        }
        
        /// <summary>
        /// After Dispose, swigCPtr is zero, so this call would pass a null pointer. Overriding it
        /// changes only what managed callers of this method get.
        /// </summary>
        public virtual void objectReadResultProcess(Teigha.TD.OdDbObject obj, Teigha.Core.OdResult eResult) {
            // The OdResult is sent as its underlying integer, so its numeric values must match the
            // native codes.
            CyneNix.ObjectReadResultProcessor_objectReadResultProcess(swigCPtr, Teigha.TD.OdDbObject.getCPtr(obj), (int)eResult);
            if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        }
  }
}
