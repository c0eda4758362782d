/*
 * Wraps a native factory object behind a handle so managed code can create, load, import and
 * remove databases, clear a font table and set or fetch a limit manager. Each public method passes
 * the stored native pointer and its arguments to a TV_GlobalsPINVOKE entry. It then checks for an
 * exception the native call left pending and rethrows it before returning. Calls that yield a
 * database wrap it in an OdTvDatabaseId that owns its native handle. Dispose, reached directly or
 * through the finalizer, deletes the native object at most once and then runs the base class's
 * cleanup.
 */
namespace Teigha.Visualize {
  using System;
  using System.Runtime.InteropServices;
  using Teigha.Core;

  public class OdTvFactoryId : OdTvId {
    /// <summary>
    /// Holds this type's own native pointer, while the base class receives the upcast pointer; it
    /// is reset to a zero handle once disposed.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    /// <summary>
    /// Per-instance lock that serializes the ownership check and the native delete in Dispose, so
    /// two threads disposing together delete only once.
    /// </summary>
    private object locker = new object();
    
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvFactoryId(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvFactoryId_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvFactoryId obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Finalizer falls back on Dispose when the wrapper was never disposed explicitly; an explicit
    /// Dispose suppresses finalization so this does not run afterwards.
    /// </summary>
    ~OdTvFactoryId() {
      Dispose();
    }

    /// <summary>
    /// Frees the native object only when the handle is nonzero and the inherited swigCMemOwn flag
    /// is set. Both are tested again inside the lock, and the flag is cleared before
    /// delete_OdTvFactoryId. A second concurrent call therefore finds the flag false and skips the
    /// delete. Non-owning wrappers just drop their handle.
    /// </summary>
    public override void Dispose() {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          lock (locker)
          {
            if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn)
            {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvFactoryId(swigCPtr);
            }
          }        
          swigCMemOwn = false;
        }
        // Zeroing the handle makes later calls to this Dispose skip the delete branch and makes
        // getCPtr hand out a zero pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // The base class is disposed last, after the shared ownership flag has already been cleared
      // here.
      base.Dispose();
    }

  

  /// <summary>
  /// Creates a new database and wraps it as an owning OdTvDatabaseId, with the native status
  /// written back into rc. Overloads without rc give no status, and those taking cp pass the code
  /// page enum as its int value.
  /// </summary>
  public OdTvDatabaseId createDatabase(ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_createDatabase__SWIG_0(swigCPtr, ref rc), true);
    // A native failure is recorded as a pending exception rather than thrown across the boundary;
    // this check rethrows it on the managed side, and every method below repeats it before
    // returning.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId createDatabase() {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_createDatabase__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId createDatabase(OdCodePageId cp, ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_createDatabase__SWIG_2(swigCPtr, (int)cp, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId createDatabase(OdCodePageId cp) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_createDatabase__SWIG_3(swigCPtr, (int)cp), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the database's native handle, or a zero pointer for a null id, and returns the native
  /// status cast to OdTvResult.
  /// </summary>
  public OdTvResult removeDatabase(OdTvDatabaseId id) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvFactoryId_removeDatabase(swigCPtr, OdTvDatabaseId.getCPtr(id));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native status cast to OdTvResult; no managed state is touched here.
  /// </summary>
  public OdTvResult clearDatabases() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvFactoryId_clearDatabases(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads a database from the named file, forwarding bMtMode and bPartialMode unchanged. The
  /// shorter overloads call separate native entries that take no value for the omitted flags.
  /// </summary>
  public OdTvDatabaseId readFile(string filename, bool bMtMode, bool bPartialMode, ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_readFile__SWIG_0(swigCPtr, filename, bMtMode, bPartialMode, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId readFile(string filename, bool bMtMode, bool bPartialMode) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_readFile__SWIG_1(swigCPtr, filename, bMtMode, bPartialMode), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId readFile(string filename, bool bMtMode) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_readFile__SWIG_2(swigCPtr, filename, bMtMode), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId readFile(string filename) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_readFile__SWIG_3(swigCPtr, filename), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as readFile but reads from an OdStreamBuf, which is passed by its native pointer,
  /// so a null buff becomes a zero pointer.
  /// </summary>
  public OdTvDatabaseId read(OdStreamBuf buff, bool bMtMode, bool bPartialMode, ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_read__SWIG_0(swigCPtr, OdStreamBuf.getCPtr(buff), bMtMode, bPartialMode, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId read(OdStreamBuf buff, bool bMtMode, bool bPartialMode) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_read__SWIG_1(swigCPtr, OdStreamBuf.getCPtr(buff), bMtMode, bPartialMode), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId read(OdStreamBuf buff, bool bMtMode) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_read__SWIG_2(swigCPtr, OdStreamBuf.getCPtr(buff), bMtMode), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId read(OdStreamBuf buff) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_read__SWIG_3(swigCPtr, OdStreamBuf.getCPtr(buff)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Imports using the settings held in pParams and returns an owning database id; rc receives the
  /// status.
  /// </summary>
  public OdTvDatabaseId importFile(OdTvBaseImportParams pParams, ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_importFile__SWIG_0(swigCPtr, OdTvBaseImportParams.getCPtr(pParams), ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId importFile(OdTvBaseImportParams pParams) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_importFile__SWIG_1(swigCPtr, OdTvBaseImportParams.getCPtr(pParams)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike importFile, this returns only a status and no database id; outPutFileName is forwarded
  /// as a string.
  /// </summary>
  public OdTvResult lowMemoryImportFile(OdTvBaseImportParams pParams, string outPutFileName) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvFactoryId_lowMemoryImportFile(swigCPtr, OdTvBaseImportParams.getCPtr(pParams), outPutFileName);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads through a controller object as well as a stream and forwards closeInput unchanged; null
  /// arguments reach native code as zero pointers.
  /// </summary>
  public OdTvDatabaseId read(OdRxObject controller, OdStreamBuf buff, bool closeInput, ref OdTvResult rc) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_read__SWIG_4(swigCPtr, OdRxObject.getCPtr(controller), OdStreamBuf.getCPtr(buff), closeInput, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId read(OdRxObject controller, OdStreamBuf buff, bool closeInput) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_read__SWIG_5(swigCPtr, OdRxObject.getCPtr(controller), OdStreamBuf.getCPtr(buff), closeInput), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvDatabaseId read(OdRxObject controller, OdStreamBuf buff) {
    OdTvDatabaseId ret = new OdTvDatabaseId(TV_GlobalsPINVOKE.OdTvFactoryId_read__SWIG_6(swigCPtr, OdRxObject.getCPtr(controller), OdStreamBuf.getCPtr(buff)), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvResult clearFontTable() {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvFactoryId_clearFontTable(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the manager's native pointer; this wrapper keeps no managed reference to pLimitManager.
  /// </summary>
  public OdTvResult setLimitManager(OdTvLimitManager pLimitManager) {
    OdTvResult ret = (OdTvResult)TV_GlobalsPINVOKE.OdTvFactoryId_setLimitManager(swigCPtr, OdTvLimitManager.getCPtr(pLimitManager));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native side yields a zero pointer. Otherwise the wrapper is created with
  /// ownership false, so disposing it never deletes the native manager.
  /// </summary>
  public OdTvLimitManager limitManager(ref OdTvResult rc) {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvFactoryId_limitManager__SWIG_0(swigCPtr, ref rc);
    OdTvLimitManager ret = (cPtr == IntPtr.Zero) ? null : new OdTvLimitManager(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdTvLimitManager limitManager() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvFactoryId_limitManager__SWIG_1(swigCPtr);
    OdTvLimitManager ret = (cPtr == IntPtr.Zero) ? null : new OdTvLimitManager(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native factory through new_OdTvFactoryId and owns it, so Dispose or the
  /// finalizer deletes it.
  /// </summary>
  public OdTvFactoryId() : this(TV_GlobalsPINVOKE.new_OdTvFactoryId(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
