/*
 * Wraps a native geometry-data identifier so managed code can ask what type of geometry it refers
 * to and open that geometry as a typed data object. Each instance holds a HandleRef to the native
 * pointer and, through the base class, a flag saying whether it must delete that pointer; Dispose
 * and the finalizer share one locked release path. Every wrapped open method takes the same path:
 * read the current MemoryTransaction, call the native open entry, wrap a non-zero pointer, then
 * rethrow any exception the native side left pending. When a transaction is active, the owning
 * wrapper is registered with that transaction and the caller gets a non-owning one; otherwise the
 * caller's wrapper owns the pointer. Most operations come in pairs: one overload passes a ref
 * OdTvResult to the native call and one does not.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;

/// <summary>
/// The base class receives the pointer returned by the upcast call, while this class keeps the
/// pointer it was given in swigCPtr. Native calls made from this class therefore pass the
/// identifier in the form that this type's own entry points take.
/// </summary>
public class OdTvGeometryDataId : OdTvLinkId {
  /// <summary>
  /// Native pointer for this wrapper, passed to every native call below and set to IntPtr.Zero by
  /// Dispose. Because it is a HandleRef, this managed object stays reachable for the whole of any
  /// platform call that receives it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock, used only by Dispose. It ensures that an explicit Dispose and the
  /// finalizer, if they overlap, delete the native object at most once.
  /// </summary>
  private object locker = new object();
  /// <summary>
  /// Wraps an existing native pointer. If cMemoryOwn is true, this wrapper becomes responsible for
  /// deleting the pointer in Dispose; if false, another holder is responsible. The attribute hides
  /// this constructor from editor completion.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvGeometryDataId(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvGeometryDataId_SWIGUpcast(cPtr), cMemoryOwn) {
    // Stores the pointer as passed, not the upcast value handed to the base constructor.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the handle to pass to native calls. For a null wrapper it returns a handle with
  /// IntPtr.Zero, so the native side receives a null pointer and no NullReferenceException is
  /// raised here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvGeometryDataId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs when the garbage collector reclaims a wrapper that was never disposed. It goes through
  /// the same Dispose, so base.Dispose also runs on the finalizer thread.
  /// </summary>
  ~OdTvGeometryDataId()
  {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object if this wrapper owns it, clears the handle, suppresses finalization
  /// and then lets the base class release its own state. A second call finds the handle zero and
  /// skips straight to SuppressFinalize and base.Dispose.
  /// </summary>
  public override void Dispose() {
    // A zero handle means the wrapper was already disposed or never held a pointer, so there is
    // nothing to delete.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        // The handle and ownership are tested again inside the lock. Another thread may have
        // completed the delete between the outer test and acquiring the lock.
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the native delete, so even if delete throws, no later
            // call attempts to delete the same pointer.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvGeometryDataId(swigCPtr);
          }
        }
        // Cleared outside the inner test as well, so the flag ends up false whether this thread or
        // another one performed the delete.
        swigCMemOwn = false;
      }
      // Non-owning wrappers also drop their pointer here, so any later native call through this
      // instance passes IntPtr.Zero.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // The finalizer's work is now done, so the collector will not run it afterward.
    GC.SuppressFinalize(this);
    // The base releases the handle and ownership flag it set from the upcast pointer in the
    // constructor.
    base.Dispose();
  }

  /// <summary>
  /// Queries the native side for the geometry type, and rc receives the status reported by that
  /// call. The int result is cast directly to OdTvGeometryDataType with no range check, so a value
  /// with no enum name passes through as an unnamed enum value.
  /// </summary>
  public OdTvGeometryDataType getType(ref OdTvResult rc) {
    int ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_getType__SWIG_0(swigCPtr, ref rc);
    // Native failures are stored in SWIGPendingException during the call. They are rethrown here
    // as a managed exception before the result is cast and returned.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvGeometryDataType)ret;
  }

  /// <summary>
  /// Same query through a second native entry, without a status output. Failures surface only as a
  /// pending exception or as whatever value the native side returns.
  /// </summary>
  public OdTvGeometryDataType getType() {
    int ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_getType__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvGeometryDataType)ret;
  }

  /// <summary>
  /// Opens the referenced geometry as its generic data object. It returns null when the native call
  /// yields IntPtr.Zero; in that case rc holds the status the native call reported.
  /// </summary>
  public OdTvGeometryData openObject(ref OdTvResult rc) {
    // The transaction is read before the native call, so the opened object is tied to whichever
    // transaction is current at call time. A transaction started later does not receive it.
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openObject__SWIG_0(swigCPtr, ref rc);
    OdTvGeometryData result = null;
    // Because this if has no braces, the if/else below runs only for a non-zero pointer. For zero,
    // result stays null and no wrapper is created or registered.
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      // With a transaction present, the wrapper built with ownership true is handed to the
      // transaction rather than to the caller.
      mtr.AddObject(new OdTvGeometryData(ret, true));
      // The caller gets a second wrapper over the same pointer, built with ownership false. The
      // owning copy is the one the transaction holds.
      result = new OdTvGeometryData(ret, false);
    } else result = new OdTvGeometryData(ret, true);
    // This check runs after wrapping. If a native exception is pending, it is thrown even though a
    // wrapper was built, and any wrapper already added to the transaction stays there.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Same steps as the overload above, but it calls the native entry that takes no status output.
  /// </summary>
  public OdTvGeometryData openObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openObject__SWIG_1(swigCPtr);
    OdTvGeometryData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvGeometryData(ret, true));
      result = new OdTvGeometryData(ret, false);
    } else result = new OdTvGeometryData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as polyline data through the first native entry, with the status written to
  /// rc. A zero pointer yields null.
  /// </summary>
  public OdTvPolylineData openAsPolyline(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsPolyline__SWIG_0(swigCPtr, ref rc);
    OdTvPolylineData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvPolylineData(ret, true));
      result = new OdTvPolylineData(ret, false);
    } else result = new OdTvPolylineData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Polyline open without a status output. It follows the same ownership split between the
  /// transaction and the caller.
  /// </summary>
  public OdTvPolylineData openAsPolyline() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsPolyline__SWIG_1(swigCPtr);
    OdTvPolylineData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvPolylineData(ret, true));
      result = new OdTvPolylineData(ret, false);
    } else result = new OdTvPolylineData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as circle data. The result is null if the native call returns no pointer,
  /// and rc carries the reported status.
  /// </summary>
  public OdTvCircleData openAsCircle(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsCircle__SWIG_0(swigCPtr, ref rc);
    OdTvCircleData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvCircleData(ret, true));
      result = new OdTvCircleData(ret, false);
    } else result = new OdTvCircleData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Circle open without a status output. Check the result for null before use.
  /// </summary>
  public OdTvCircleData openAsCircle() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsCircle__SWIG_1(swigCPtr);
    OdTvCircleData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvCircleData(ret, true));
      result = new OdTvCircleData(ret, false);
    } else result = new OdTvCircleData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as circle-arc data. With a transaction active, the returned wrapper does
  /// not carry the ownership flag.
  /// </summary>
  public OdTvCircleArcData openAsCircleArc(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsCircleArc__SWIG_0(swigCPtr, ref rc);
    OdTvCircleArcData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvCircleArcData(ret, true));
      result = new OdTvCircleArcData(ret, false);
    } else result = new OdTvCircleArcData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Circle-arc open through the native entry that takes no status argument.
  /// </summary>
  public OdTvCircleArcData openAsCircleArc() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsCircleArc__SWIG_1(swigCPtr);
    OdTvCircleArcData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvCircleArcData(ret, true));
      result = new OdTvCircleArcData(ret, false);
    } else result = new OdTvCircleArcData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as circle-wedge data. rc receives the native status, and a zero pointer
  /// gives null.
  /// </summary>
  public OdTvCircleWedgeData openAsCircleWedge(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsCircleWedge__SWIG_0(swigCPtr, ref rc);
    OdTvCircleWedgeData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvCircleWedgeData(ret, true));
      result = new OdTvCircleWedgeData(ret, false);
    } else result = new OdTvCircleWedgeData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Circle-wedge open without a status output. Any native error arrives only as the rethrown
  /// pending exception.
  /// </summary>
  public OdTvCircleWedgeData openAsCircleWedge() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsCircleWedge__SWIG_1(swigCPtr);
    OdTvCircleWedgeData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvCircleWedgeData(ret, true));
      result = new OdTvCircleWedgeData(ret, false);
    } else result = new OdTvCircleWedgeData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as ellipse data, following the same transaction and null rules as
  /// openObject.
  /// </summary>
  public OdTvEllipseData openAsEllipse(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsEllipse__SWIG_0(swigCPtr, ref rc);
    OdTvEllipseData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvEllipseData(ret, true));
      result = new OdTvEllipseData(ret, false);
    } else result = new OdTvEllipseData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Ellipse open without a status output.
  /// </summary>
  public OdTvEllipseData openAsEllipse() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsEllipse__SWIG_1(swigCPtr);
    OdTvEllipseData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvEllipseData(ret, true));
      result = new OdTvEllipseData(ret, false);
    } else result = new OdTvEllipseData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as elliptic-arc data. rc receives the status, and a zero pointer yields
  /// null.
  /// </summary>
  public OdTvEllipticArcData openAsEllipticArc(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsEllipticArc__SWIG_0(swigCPtr, ref rc);
    OdTvEllipticArcData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvEllipticArcData(ret, true));
      result = new OdTvEllipticArcData(ret, false);
    } else result = new OdTvEllipticArcData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Elliptic-arc open through the native entry that takes no status argument.
  /// </summary>
  public OdTvEllipticArcData openAsEllipticArc() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsEllipticArc__SWIG_1(swigCPtr);
    OdTvEllipticArcData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvEllipticArcData(ret, true));
      result = new OdTvEllipticArcData(ret, false);
    } else result = new OdTvEllipticArcData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as polygon data. With no current transaction, the caller's wrapper owns the
  /// native object.
  /// </summary>
  public OdTvPolygonData openAsPolygon(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsPolygon__SWIG_0(swigCPtr, ref rc);
    OdTvPolygonData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvPolygonData(ret, true));
      result = new OdTvPolygonData(ret, false);
    } else result = new OdTvPolygonData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Polygon open without a status output.
  /// </summary>
  public OdTvPolygonData openAsPolygon() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsPolygon__SWIG_1(swigCPtr);
    OdTvPolygonData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvPolygonData(ret, true));
      result = new OdTvPolygonData(ret, false);
    } else result = new OdTvPolygonData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as shell data. rc receives the native status, and a zero pointer gives
  /// null.
  /// </summary>
  public OdTvShellData openAsShell(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsShell__SWIG_0(swigCPtr, ref rc);
    OdTvShellData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvShellData(ret, true));
      result = new OdTvShellData(ret, false);
    } else result = new OdTvShellData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Shell open without a status output. The ownership split is the same as in the other open
  /// methods.
  /// </summary>
  public OdTvShellData openAsShell() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsShell__SWIG_1(swigCPtr);
    OdTvShellData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvShellData(ret, true));
      result = new OdTvShellData(ret, false);
    } else result = new OdTvShellData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as OdTvBrepData. rc receives the native status, and a zero pointer yields
  /// null.
  /// </summary>
  public OdTvBrepData openAsBrep(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsBrep__SWIG_0(swigCPtr, ref rc);
    OdTvBrepData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvBrepData(ret, true));
      result = new OdTvBrepData(ret, false);
    } else result = new OdTvBrepData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// OdTvBrepData open through the native entry that takes no status argument.
  /// </summary>
  public OdTvBrepData openAsBrep() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsBrep__SWIG_1(swigCPtr);
    OdTvBrepData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvBrepData(ret, true));
      result = new OdTvBrepData(ret, false);
    } else result = new OdTvBrepData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as mesh data. With a transaction active, the owning wrapper goes to the
  /// transaction.
  /// </summary>
  public OdTvMeshData openAsMesh(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsMesh__SWIG_0(swigCPtr, ref rc);
    OdTvMeshData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvMeshData(ret, true));
      result = new OdTvMeshData(ret, false);
    } else result = new OdTvMeshData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Mesh open without a status output.
  /// </summary>
  public OdTvMeshData openAsMesh() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsMesh__SWIG_1(swigCPtr);
    OdTvMeshData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvMeshData(ret, true));
      result = new OdTvMeshData(ret, false);
    } else result = new OdTvMeshData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as sphere data. rc receives the status, and a zero pointer gives null.
  /// </summary>
  public OdTvSphereData openAsSphere(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsSphere__SWIG_0(swigCPtr, ref rc);
    OdTvSphereData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvSphereData(ret, true));
      result = new OdTvSphereData(ret, false);
    } else result = new OdTvSphereData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Sphere open without a status output.
  /// </summary>
  public OdTvSphereData openAsSphere() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsSphere__SWIG_1(swigCPtr);
    OdTvSphereData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvSphereData(ret, true));
      result = new OdTvSphereData(ret, false);
    } else result = new OdTvSphereData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as cylinder data, following the same transaction and null rules as
  /// openObject.
  /// </summary>
  public OdTvCylinderData openAsCylinder(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsCylinder__SWIG_0(swigCPtr, ref rc);
    OdTvCylinderData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvCylinderData(ret, true));
      result = new OdTvCylinderData(ret, false);
    } else result = new OdTvCylinderData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Cylinder open through the native entry that takes no status argument.
  /// </summary>
  public OdTvCylinderData openAsCylinder() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsCylinder__SWIG_1(swigCPtr);
    OdTvCylinderData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvCylinderData(ret, true));
      result = new OdTvCylinderData(ret, false);
    } else result = new OdTvCylinderData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as box data. rc receives the status, and a zero pointer yields null.
  /// </summary>
  public OdTvBoxData openAsBox(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsBox__SWIG_0(swigCPtr, ref rc);
    OdTvBoxData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvBoxData(ret, true));
      result = new OdTvBoxData(ret, false);
    } else result = new OdTvBoxData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Box open without a status output.
  /// </summary>
  public OdTvBoxData openAsBox() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsBox__SWIG_1(swigCPtr);
    OdTvBoxData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvBoxData(ret, true));
      result = new OdTvBoxData(ret, false);
    } else result = new OdTvBoxData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as text data. With no current transaction, the returned wrapper owns the
  /// native object.
  /// </summary>
  public OdTvTextData openAsText(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsText__SWIG_0(swigCPtr, ref rc);
    OdTvTextData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvTextData(ret, true));
      result = new OdTvTextData(ret, false);
    } else result = new OdTvTextData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Text open without a status output.
  /// </summary>
  public OdTvTextData openAsText() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsText__SWIG_1(swigCPtr);
    OdTvTextData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvTextData(ret, true));
      result = new OdTvTextData(ret, false);
    } else result = new OdTvTextData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as OdTvNurbsData. rc receives the native status, and a zero pointer gives
  /// null.
  /// </summary>
  public OdTvNurbsData openAsNurbs(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsNurbs__SWIG_0(swigCPtr, ref rc);
    OdTvNurbsData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvNurbsData(ret, true));
      result = new OdTvNurbsData(ret, false);
    } else result = new OdTvNurbsData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// OdTvNurbsData open through the native entry that takes no status argument.
  /// </summary>
  public OdTvNurbsData openAsNurbs() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsNurbs__SWIG_1(swigCPtr);
    OdTvNurbsData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvNurbsData(ret, true));
      result = new OdTvNurbsData(ret, false);
    } else result = new OdTvNurbsData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as infinite-line data. rc receives the status, and a zero pointer yields
  /// null.
  /// </summary>
  public OdTvInfiniteLineData openAsInfiniteLine(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsInfiniteLine__SWIG_0(swigCPtr, ref rc);
    OdTvInfiniteLineData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvInfiniteLineData(ret, true));
      result = new OdTvInfiniteLineData(ret, false);
    } else result = new OdTvInfiniteLineData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Infinite-line open without a status output.
  /// </summary>
  public OdTvInfiniteLineData openAsInfiniteLine() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsInfiniteLine__SWIG_1(swigCPtr);
    OdTvInfiniteLineData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvInfiniteLineData(ret, true));
      result = new OdTvInfiniteLineData(ret, false);
    } else result = new OdTvInfiniteLineData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as raster-image data, following the same transaction and null rules as
  /// openObject.
  /// </summary>
  public OdTvRasterImageData openAsRasterImage(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsRasterImage__SWIG_0(swigCPtr, ref rc);
    OdTvRasterImageData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvRasterImageData(ret, true));
      result = new OdTvRasterImageData(ret, false);
    } else result = new OdTvRasterImageData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Raster-image open without a status output.
  /// </summary>
  public OdTvRasterImageData openAsRasterImage() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsRasterImage__SWIG_1(swigCPtr);
    OdTvRasterImageData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvRasterImageData(ret, true));
      result = new OdTvRasterImageData(ret, false);
    } else result = new OdTvRasterImageData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as point-cloud data. rc receives the native status, and a zero pointer
  /// gives null.
  /// </summary>
  public OdTvPointCloudData openAsPointCloud(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsPointCloud__SWIG_0(swigCPtr, ref rc);
    OdTvPointCloudData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvPointCloudData(ret, true));
      result = new OdTvPointCloudData(ret, false);
    } else result = new OdTvPointCloudData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Point-cloud open through the native entry that takes no status argument.
  /// </summary>
  public OdTvPointCloudData openAsPointCloud() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsPointCloud__SWIG_1(swigCPtr);
    OdTvPointCloudData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvPointCloudData(ret, true));
      result = new OdTvPointCloudData(ret, false);
    } else result = new OdTvPointCloudData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as grid data. With a transaction active, the caller receives a non-owning
  /// wrapper.
  /// </summary>
  public OdTvGridData openAsGrid(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsGrid__SWIG_0(swigCPtr, ref rc);
    OdTvGridData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvGridData(ret, true));
      result = new OdTvGridData(ret, false);
    } else result = new OdTvGridData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Grid open without a status output.
  /// </summary>
  public OdTvGridData openAsGrid() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsGrid__SWIG_1(swigCPtr);
    OdTvGridData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvGridData(ret, true));
      result = new OdTvGridData(ret, false);
    } else result = new OdTvGridData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as colored-shape data. rc receives the status, and a zero pointer yields
  /// null.
  /// </summary>
  public OdTvColoredShapeData openAsColoredShape(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsColoredShape__SWIG_0(swigCPtr, ref rc);
    OdTvColoredShapeData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvColoredShapeData(ret, true));
      result = new OdTvColoredShapeData(ret, false);
    } else result = new OdTvColoredShapeData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Colored-shape open without a status output.
  /// </summary>
  public OdTvColoredShapeData openAsColoredShape() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsColoredShape__SWIG_1(swigCPtr);
    OdTvColoredShapeData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvColoredShapeData(ret, true));
      result = new OdTvColoredShapeData(ret, false);
    } else result = new OdTvColoredShapeData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as an OdTvEntity. mode is passed to native code as its integer value, so an
  /// OpenMode value with no enum name passes through unchanged. rc receives the status, and a zero
  /// pointer yields null.
  /// </summary>
  public OdTvEntity openAsSubEntity(OpenMode mode, ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsSubEntity__SWIG_0(swigCPtr, (int)mode, ref rc);
    OdTvEntity result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvEntity(ret, true));
      result = new OdTvEntity(ret, false);
    } else result = new OdTvEntity(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Sub-entity open with a mode but no status output. It calls the second of three native entries.
  /// </summary>
  public OdTvEntity openAsSubEntity(OpenMode mode) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsSubEntity__SWIG_1(swigCPtr, (int)mode);
    OdTvEntity result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvEntity(ret, true));
      result = new OdTvEntity(ret, false);
    } else result = new OdTvEntity(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Calls a third native entry that takes neither a mode nor a status. Which mode applies is
  /// decided on the native side.
  /// </summary>
  public OdTvEntity openAsSubEntity() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsSubEntity__SWIG_2(swigCPtr);
    OdTvEntity result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvEntity(ret, true));
      result = new OdTvEntity(ret, false);
    } else result = new OdTvEntity(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as insert data, following the same transaction and null rules as
  /// openObject.
  /// </summary>
  public OdTvInsertData openAsInsert(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsInsert__SWIG_0(swigCPtr, ref rc);
    OdTvInsertData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvInsertData(ret, true));
      result = new OdTvInsertData(ret, false);
    } else result = new OdTvInsertData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Insert open through the native entry that takes no status argument.
  /// </summary>
  public OdTvInsertData openAsInsert() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsInsert__SWIG_1(swigCPtr);
    OdTvInsertData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvInsertData(ret, true));
      result = new OdTvInsertData(ret, false);
    } else result = new OdTvInsertData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Opens the geometry as OdTvRcsPointCloudData. rc receives the native status, and a zero pointer
  /// gives null.
  /// </summary>
  public OdTvRcsPointCloudData openAsRcsPointCloud(ref OdTvResult rc) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsRcsPointCloud__SWIG_0(swigCPtr, ref rc);
    OdTvRcsPointCloudData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvRcsPointCloudData(ret, true));
      result = new OdTvRcsPointCloudData(ret, false);
    } else result = new OdTvRcsPointCloudData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// OdTvRcsPointCloudData open without a status output.
  /// </summary>
  public OdTvRcsPointCloudData openAsRcsPointCloud() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsRcsPointCloud__SWIG_1(swigCPtr);
    OdTvRcsPointCloudData result = null;
    if (IntPtr.Zero != ret)
    if (mtr != null) {
      mtr.AddObject(new OdTvRcsPointCloudData(ret, true));
      result = new OdTvRcsPointCloudData(ret, false);
    } else result = new OdTvRcsPointCloudData(ret, true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Unlike the other open methods, this one neither consults the current transaction nor tests for
  /// IntPtr.Zero. It always returns a new wrapper built with ownership true, even around a zero
  /// pointer, so a null comparison cannot detect failure; rc receives the native status.
  /// </summary>
  public SWIGTYPE_p_OdTvProgressiveMeshDataPtr openAsProgressiveMesh(ref OdTvResult rc) {
    SWIGTYPE_p_OdTvProgressiveMeshDataPtr ret = new SWIGTYPE_p_OdTvProgressiveMeshDataPtr(TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsProgressiveMesh__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above, but through the native entry that takes no status argument. The result is never
  /// null.
  /// </summary>
  public SWIGTYPE_p_OdTvProgressiveMeshDataPtr openAsProgressiveMesh() {
    SWIGTYPE_p_OdTvProgressiveMeshDataPtr ret = new SWIGTYPE_p_OdTvProgressiveMeshDataPtr(TV_GlobalsPINVOKE.OdTvGeometryDataId_openAsProgressiveMesh__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native identifier and takes ownership of it. The constructor chain runs first,
  /// so if a native exception is pending, it is thrown only after the wrapper exists, and the
  /// finalizer then releases any non-zero pointer through Dispose.
  /// </summary>
  public OdTvGeometryDataId() : this(TV_GlobalsPINVOKE.new_OdTvGeometryDataId(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }
}
}
