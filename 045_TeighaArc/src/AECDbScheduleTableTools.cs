namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbScheduleTableTools : IDisposable {
		    private HandleRef swigCPtr;
		    protected bool swigCMemOwn;
		    private object locker = new object();

		    /// <summary>
		    /// Only for internal use
		    /// </summary>
		    /// <param name="cPtr"></param>
		    /// <param name="cMemoryOwn"></param>
		    [EditorBrowsable(EditorBrowsableState.Never)]
		    public AECDbScheduleTableTools(IntPtr cPtr, bool cMemoryOwn) {
		      // Records whether this wrapper must free the native object; only an owning wrapper
		      // calls the native delete on dispose.
		      swigCMemOwn = cMemoryOwn;
		      swigCPtr = new HandleRef(this, cPtr);
		    }

		    [EditorBrowsable(EditorBrowsableState.Never)]
		    public static HandleRef getCPtr(AECDbScheduleTableTools obj) {
		      // A null wrapper maps to a zero handle, so native calls receive a null pointer
		      // instead of a managed exception.
		      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		    }

		    ~AECDbScheduleTableTools() {
		      Dispose(false);
		    }


		    /**
		    Releases all resources used by this AECDbScheduleTableTools.
		    */
		    public void Dispose() {
		      Dispose(true);
		      // Once cleanup has run, the finalizer would only repeat a no-op, so it is
		      // suppressed.
		      GC.SuppressFinalize(this);
		    }

		    /// <summary>
		    /// Dispose(bool disposing) executes in two distinct scenarios. 
		    /// If disposing equals true, the method has been called directly 
		    /// or indirectly by a user's code. Managed and unmanaged resources can be disposed. 
		    /// If disposing equals false, the method has been called by the 
		    /// runtime from inside the finalizer and you should not reference other 
		    /// objects. Only unmanaged resources can be disposed.
		    /// </summary>
		    /// <param name="disposing"></param>
		    protected virtual void Dispose(bool disposing) {
		      // The lock makes a concurrent Dispose and finalizer free the native object at most
		      // once.
		      lock(this) {
			if (swigCPtr.Handle != IntPtr.Zero) {
			  if (swigCMemOwn) {
			    // Cleared before the delete call, so a repeated Dispose never frees the same
			    // native object twice.
			    swigCMemOwn = false;
			    CyneNix.delete_AECDbScheduleTableTools(swigCPtr);
			  }
			  // The zeroed handle marks the wrapper as disposed and makes later calls pass a null
			  // pointer.
			  swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
		      }
		    }


		    public static Teigha.Core.OdResult ExportToFile(AECDbScheduleTable pTable, Teigha.Core.OdStreamBuf pStream, TableExportFormat eFormat) {
		      int ret = CyneNix.AECDbScheduleTableTools_ExportToFile__SWIG_0(AECDbScheduleTable.getCPtr(pTable), Teigha.Core.OdStreamBuf.getCPtr(pStream), (int)eFormat);
		      // A native error is queued during the call and rethrown here as a managed exception
		      // before the result is used.
		      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		      return (Teigha.Core.OdResult)ret;
		    }


		    /// <summary>
		    /// Same export as the stream overload, but the native side writes to the named file.
		    /// </summary>
		    public static Teigha.Core.OdResult ExportToFile(AECDbScheduleTable pTable, string strFilename, TableExportFormat eFormat) {
		      int ret = CyneNix.AECDbScheduleTableTools_ExportToFile__SWIG_1(AECDbScheduleTable.getCPtr(pTable), strFilename, (int)eFormat);
		      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		      return (Teigha.Core.OdResult)ret;
		    }

		    /// <summary>
		    /// Creates a new native instance that this wrapper owns and deletes on dispose.
		    /// </summary>
		    public AECDbScheduleTableTools() : this(CyneNix.new_AECDbScheduleTableTools(), true) {
		      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
		    }
}
}
