/*
 * Wraps native Visualize objects in managed classes: a database identifier, database statistics, a
 * device iterator, and parameter holders for DGN import and append and for DWG append and export.
 * Each class keeps a HandleRef to its own native object, plus the inherited swigCMemOwn flag that
 * says whether this wrapper must delete that object. Dispose runs either directly or from the
 * finalizer, deletes the native object at most once under a per-instance lock, clears the handle,
 * then chains to the base Dispose. Methods that forward to TV_GlobalsPINVOKE then check
 * SWIGPendingException and rethrow any error the native side queued.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// The base receives a pointer upcast by the native layer so OdTvLinkId works on its own subobject,
/// while this class keeps the original pointer for its own calls.
/// </summary>
public class OdTvDatabaseId : OdTvLinkId {
  /// <summary>
  /// Pointer to the native object of this exact type. Dispose zeroes it, so a second Dispose skips
  /// deletion.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock so that a user-thread Dispose and a finalizer-thread Dispose cannot both
  /// reach the native delete.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// With cMemoryOwn true this wrapper deletes the native object on Dispose; with false the native
  /// object must be freed elsewhere. The HandleRef ties the pointer to this wrapper so the wrapper
  /// stays alive during calls that pass it.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDatabaseId(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDatabaseId_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
  /// call failing with a managed NullReferenceException.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDatabaseId obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Explicit Dispose suppresses finalization, so this runs only for wrappers that were never
  /// disposed.
  /// </summary>
  ~OdTvDatabaseId() {
    Dispose();
  }

  /// <summary>
  /// The outer checks avoid taking the lock when nothing is owned. The inner check repeats them
  /// because another thread may have deleted the object between the first test and acquiring the
  /// lock.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the delete, so a reentrant or racing Dispose sees the
            // object as no longer owned.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDatabaseId(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed even for non-owned objects, so the wrapper never reaches the native
      // object again after Dispose.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // The base class then releases its own handle to the upcast pointer.
    base.Dispose();
  }

  /// <summary>
  /// Opens the database behind this id. The native result code is written to rc, and the method
  /// returns null when the native pointer is zero. When a memory transaction is active, an owning
  /// wrapper goes into the transaction and the caller gets a non-owning wrapper on the same
  /// pointer, so disposing the returned object leaves the database alive until the transaction
  /// handles it. Without a transaction, the returned wrapper owns it.
  /// </summary>
  public OdTvDatabase openObject(OpenMode mode, ref OdTvResult rc) {
    // The transaction is read before the native call, so the ownership choice uses the transaction
    // current at entry.
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabaseId_openObject__SWIG_0(swigCPtr, (int)mode, ref rc);
    OdTvDatabase ret = null;
    if (IntPtr.Zero != cPtr)
    {
      if (null != mt)
      {
        mt.AddObject(new OdTvDatabase(cPtr, true));
        ret = new OdTvDatabase(cPtr, false);
      }
      else
      {
        ret = new OdTvDatabase(cPtr, true);
      }
    }
    // This check runs after any wrapper has been built, so a queued native error throws and the
    // built wrapper is never returned.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership handling as the overload above, but this one does not report a result code.
  /// </summary>
  public OdTvDatabase openObject(OpenMode mode) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabaseId_openObject__SWIG_1(swigCPtr, (int)mode);
    OdTvDatabase ret = null;
    if (IntPtr.Zero != cPtr)
    {
      if (null != mt)
      {
        mt.AddObject(new OdTvDatabase(cPtr, true));
        ret = new OdTvDatabase(cPtr, false);
      }
      else
      {
        ret = new OdTvDatabase(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes no mode, so the native entry point decides how the object is opened.
  /// </summary>
  public OdTvDatabase openObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDatabaseId_openObject__SWIG_2(swigCPtr);
    OdTvDatabase ret = null;
    if (IntPtr.Zero != cPtr)
    {
      if (null != mt)
      {
        mt.AddObject(new OdTvDatabase(cPtr, true));
        ret = new OdTvDatabase(cPtr, false);
      }
      else
      {
        ret = new OdTvDatabase(cPtr, true);
      }
    }
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native id that this wrapper owns. The pending-error check runs after the chained
  /// constructor has already wrapped the returned pointer.
  /// </summary>
  public OdTvDatabaseId() : this(TV_GlobalsPINVOKE.new_OdTvDatabaseId(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Holds native counts and sizes for a database. Every getter asks the native object directly, and
/// no value is cached on the managed side.
/// </summary>
public class OdTvDatabaseStatistic : OdTvStatistic {
  private HandleRef swigCPtr;
  /// <summary>
  /// Serialises the owned-delete path in Dispose, the same way as in the other classes here.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDatabaseStatistic(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDatabaseStatistic_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDatabaseStatistic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDatabaseStatistic() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native statistic only when owned, then zeroes the handle and chains to
  /// OdTvStatistic's Dispose.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDatabaseStatistic(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public OdTvDatabaseStatistic() : this(TV_GlobalsPINVOKE.new_OdTvDatabaseStatistic(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Values reach native code as plain ints. kLast equals the number of kinds listed before it, so
  /// 0 through kLast minus 1 covers every listed kind, for example as a loop bound.
  /// </summary>
  public enum Types {
    kModel = 0,
    kBlock = 1,
    kLinetype = 2,
    kLayer = 3,
    kTextStyle = 4,
    kMaterial = 5,
    kRasterImage = 6,
    kDevice = 7,
    kVisualStyle = 8,
    kBackground = 9,
    kLast = 10
  }

  /// <summary>
  /// Casts the kind to int and returns the native unsigned 64-bit count for it, for example
  /// getCount(Types.kLayer) sends 3.
  /// </summary>
  public System.UInt64 getCount(OdTvDatabaseStatistic.Types type) {
    System.UInt64 ret = TV_GlobalsPINVOKE.OdTvDatabaseStatistic_getCount(swigCPtr, (int)type);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native value unchanged as an unsigned 64-bit number; no conversion happens on this
  /// side.
  /// </summary>
  public System.UInt64 getInitialSize() {
    System.UInt64 ret = TV_GlobalsPINVOKE.OdTvDatabaseStatistic_getInitialSize(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwarded the same way as getInitialSize, with no managed-side arithmetic.
  /// </summary>
  public System.UInt64 getAttributesSize() {
    System.UInt64 ret = TV_GlobalsPINVOKE.OdTvDatabaseStatistic_getAttributesSize(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Managed view of a native iterator over devices. Stepping and position checks come from
/// OdTvIterator.
/// </summary>
public class OdTvDevicesIterator : OdTvIterator {
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the upcast pointer, so the inherited iterator methods and these device
  /// methods act on the same native iterator.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDevicesIterator(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDevicesIterator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDevicesIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDevicesIterator() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDevicesIterator(swigCPtr);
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
  /// Each call wraps the native result in a new owning OdTvGsDeviceId, so every returned id should
  /// be disposed. The result code goes to rc.
  /// </summary>
  public virtual OdTvGsDeviceId getDevice(ref OdTvResult rc) {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDevicesIterator_getDevice__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above, but without a result code. The returned id is still owned by the
  /// caller.
  /// </summary>
  public virtual OdTvGsDeviceId getDevice() {
    OdTvGsDeviceId ret = new OdTvGsDeviceId(TV_GlobalsPINVOKE.OdTvDevicesIterator_getDevice__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null deviceId is passed as a zero handle through getCPtr. The native int result is cast
  /// straight to OdTvResult.
  /// </summary>
  public virtual OdTvResult seek(OdTvGsDeviceId deviceId) {
    int ret = TV_GlobalsPINVOKE.OdTvDevicesIterator_seek(swigCPtr, OdTvGsDeviceId.getCPtr(deviceId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)ret;
  }

}

}
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Adds no managed members. Its distinct native type is chosen only by the constructor, and the DGN
/// settings are inherited.
/// </summary>
public class OdTvDgnAppendParams : OdTvDgnImportParams {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDgnAppendParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDgnAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDgnAppendParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDgnAppendParams() {
    Dispose();
  }

  /// <summary>
  /// Deletes only the append-params native object. Each base Dispose then releases its own upcast
  /// handle down the chain.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDgnAppendParams(swigCPtr);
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
  /// Creates and owns a fresh native append-params object.
  /// </summary>
  public OdTvDgnAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvDgnAppendParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Settings are kept in the native object, so each getter returns whatever native code currently
/// holds, including changes made there.
/// </summary>
public class OdTvDgnImportParams : OdTvBaseImportParams {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDgnImportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDgnImportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDgnImportParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDgnImportParams() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDgnImportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public OdTvDgnImportParams() : this(TV_GlobalsPINVOKE.new_OdTvDgnImportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null rect reaches native code as a zero handle through getCPtr.
  /// </summary>
  public void setDCRect(OdTvDCRect rect) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setDCRect(swigCPtr, OdTvDCRect.getCPtr(rect));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new owning OdTvDCRect wrapper on each call; dispose it when finished.
  /// </summary>
  public OdTvDCRect getDCRect() {
    OdTvDCRect ret = new OdTvDCRect(TV_GlobalsPINVOKE.OdTvDgnImportParams_getDCRect(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the flag as is; getObjectNaming reads it back from native storage.
  /// </summary>
  public void setObjectNaming(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setObjectNaming(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getObjectNaming() {
    bool ret = TV_GlobalsPINVOKE.OdTvDgnImportParams_getObjectNaming(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The flag lives only in native storage, and getStoreSourceObjects reads it from there.
  /// </summary>
  public void setStoreSourceObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setStoreSourceObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getStoreSourceObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDgnImportParams_getStoreSourceObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes an opaque wrapper around a native function pointer. A null wrapper sends a zero pointer
  /// through getCPtr.
  /// </summary>
  public void setFeedbackForChooseCallback(SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void pCallback) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setFeedbackForChooseCallback(swigCPtr, SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void.getCPtr(pCallback));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void getFeedbackForChooseCallback() {
    IntPtr cPtr = TV_GlobalsPINVOKE.OdTvDgnImportParams_getFeedbackForChooseCallback(swigCPtr);
    // A zero pointer gives null. Otherwise the wrapper is non-owning, so disposing it never frees
    // the callback.
    SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_r_OdTvFilerFeedbackForChooseObject__void(cPtr, false);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the flag; getClearEmptyObjects reads it back from native storage.
  /// </summary>
  public void setClearEmptyObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setClearEmptyObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getClearEmptyObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDgnImportParams_getClearEmptyObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Forwards the flag; getUseIsolinesFor3DObjects reads it back from native storage.
  /// </summary>
  public void setUseIsolinesFor3DObjects(bool bSet) {
    TV_GlobalsPINVOKE.OdTvDgnImportParams_setUseIsolinesFor3DObjects(swigCPtr, bSet);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool getUseIsolinesFor3DObjects() {
    bool ret = TV_GlobalsPINVOKE.OdTvDgnImportParams_getUseIsolinesFor3DObjects(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Adds no managed members. It exists so the native append-params type is created and deleted,
/// while the inherited DWG setters act on its base subobject.
/// </summary>
public class OdTvDwgAppendParams : OdTvDwgImportParams {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDwgAppendParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDwgAppendParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDwgAppendParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDwgAppendParams() {
    Dispose();
  }

  /// <summary>
  /// Deletes the append-params native object only when owned, then lets OdTvDwgImportParams release
  /// its own handle.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDwgAppendParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public OdTvDwgAppendParams() : this(TV_GlobalsPINVOKE.new_OdTvDwgAppendParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// Holds the view and model choices passed to native DWG export. Values are stored natively and
/// read back through the getters.
/// </summary>
public class OdTvDwgExportParams : OdTvBaseExportParams {
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public OdTvDwgExportParams(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvDwgExportParams_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvDwgExportParams obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~OdTvDwgExportParams() {
    Dispose();
  }

  /// <summary>
  /// Deletes the export-params native object only when owned, then lets OdTvBaseExportParams
  /// release its upcast handle.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock (locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvDwgExportParams(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public OdTvDwgExportParams() : this(TV_GlobalsPINVOKE.new_OdTvDwgExportParams(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Passes the view id's handle; a null id becomes a zero handle.
  /// </summary>
  public void setView(OdTvGsViewId viewId) {
    TV_GlobalsPINVOKE.OdTvDwgExportParams_setView(swigCPtr, OdTvGsViewId.getCPtr(viewId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning OdTvGsViewId, which the caller should dispose.
  /// </summary>
  public OdTvGsViewId getView() {
    OdTvGsViewId ret = new OdTvGsViewId(TV_GlobalsPINVOKE.OdTvDwgExportParams_getView(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the model id's handle; a null id becomes a zero handle.
  /// </summary>
  public void setModel(OdTvModelId modelId) {
    TV_GlobalsPINVOKE.OdTvDwgExportParams_setModel(swigCPtr, OdTvModelId.getCPtr(modelId));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call returns a new owning OdTvModelId, which the caller should dispose.
  /// </summary>
  public OdTvModelId getModel() {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvDwgExportParams_getModel(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
