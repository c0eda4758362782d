/*
 * Wraps a native query-info record holding an object class name, a query name, a property name and
 * an unsigned index, each read or written by one static CyneNix call on the stored handle. A
 * wrapper either adopts an existing native pointer or, through the parameterless constructor,
 * creates a new record that it owns. Dispose or the finalizer releases an owned record once. Every
 * accessor checks for a pending native exception after its call and rethrows it, so an error
 * surfaces at the call that raised it.
 */
namespace Teigha.Arc {
    using System;
    using System.Runtime.InteropServices;
    
    public class AECQueryInfo : global::System.IDisposable {
        /// <summary>
        /// Handle to the native record. HandleRef keeps this wrapper reachable while a native call
        /// is using it. Reset to a zero handle on disposal.
        /// </summary>
        private global::System.Runtime.InteropServices.HandleRef swigCPtr;
        /// <summary>
        /// True only while this wrapper must delete the native record. It is cleared before
        /// deletion so a repeated Dispose cannot delete the record twice.
        /// </summary>
        protected bool swigCMemOwn;
        private object locker = new Object();
        
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public AECQueryInfo(System.IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECQueryInfo obj) {
	  // A null wrapper maps to a zero handle, so native code receives a null pointer instead of
	  // this throwing a NullReferenceException.
	  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }
      
      /// <summary>
      /// Runs only if Dispose was never called, because Dispose suppresses finalization.
      /// </summary>
      ~AECQueryInfo() {
	  Dispose(false);
      }

      public void Dispose() {
	  Dispose(true);
	  global::System.GC.SuppressFinalize(this);
      }

      protected virtual void Dispose(bool disposing) {
	  lock (this) {
	      // The zero check makes disposal idempotent: the first pass zeroes the handle, and any
	      // later Dispose or finalizer run does nothing.
	      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
		  if (swigCMemOwn) {
		      swigCMemOwn = false;
		      CyneNix.delete_AECQueryInfo(swigCPtr);
		  }
		  // Zeroed even when the record is not owned, so a borrowed pointer is dropped without
		  // being deleted.
		  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
	      }
	  }
      }

      /// <summary>
      /// Creates a fresh native record and passes true, which makes this wrapper responsible for
      /// deleting it.
      /// </summary>
      public AECQueryInfo() : this(CyneNix.new_AECQueryInfo(), true) {
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public string GetObjectClassName() {
	  string ret = CyneNix.AECQueryInfo_GetObjectClassName(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetObjectClassName(string strObject) {
	  CyneNix.AECQueryInfo_SetObjectClassName(swigCPtr, strObject);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public string GetQueryName() {
	  string ret = CyneNix.AECQueryInfo_GetQueryName(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetQueryName(string strQuery) {
	  CyneNix.AECQueryInfo_SetQueryName(swigCPtr, strQuery);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      public string GetPropertyName() {
	  string ret = CyneNix.AECQueryInfo_GetPropertyName(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetPropertyName(string strProperty) {
	  CyneNix.AECQueryInfo_SetPropertyName(swigCPtr, strProperty);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// The index is an unsigned integer, so negative values cannot be passed in.
      /// </summary>
      public uint GetIndex() {
	  uint ret = CyneNix.AECQueryInfo_GetIndex(swigCPtr);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	  return ret;
      }

      public void SetIndex(uint iValue) {
	  CyneNix.AECQueryInfo_SetIndex(swigCPtr, iValue);
	  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

  }

}
