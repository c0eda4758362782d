/*
 * Wraps a native entity id behind a managed handle, so callers can ask for the entity's kind, open
 * it as a plain entity, an insert or a light, and find the model or block that owns it. Every
 * member passes its handle to a TV_GlobalsPINVOKE function and, before returning, rethrows any
 * exception the native side left pending. The open methods share one ownership rule. When a
 * MemoryTransaction is current, the transaction gets the owning wrapper and the caller gets a
 * non-owning one; otherwise the caller's wrapper owns the opened object. Dispose and the finalizer
 * share a lock, so this wrapper deletes its native id at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {
using Teigha.Core;

public class OdTvEntityId : OdTvId {
  /// <summary>
  /// Handle to the native id in this class's own form, kept apart from the upcast pointer the base
  /// class holds. getCPtr and every native call here use it, and Dispose resets it to a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvEntityId(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvEntityId_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(OdTvEntityId obj) {
    // A null wrapper maps to a zero handle, so native functions receive a null pointer instead of
    // this call throwing NullReferenceException.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the same Dispose as explicit disposal, so a wrapper that was never disposed still
  /// releases a native id it owns.
  /// </summary>
  ~OdTvEntityId() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means the wrapper was already disposed or never held anything, so a repeated
    // Dispose goes straight to the base class.
    if(swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
            lock(locker) {
                // The test is repeated inside the lock so that two disposals at once, such as the
                // finalizer and an explicit call, cannot both reach delete_OdTvEntityId. Clearing
                // the flag before the delete keeps a throwing delete from being retried.
                if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
                    swigCMemOwn = false;
                    TV_GlobalsPINVOKE.delete_OdTvEntityId(swigCPtr);
                }
            }
        swigCMemOwn = false;
      }
      // Zeroing the handle happens whether or not the wrapper owned the object, so later calls
      // through it pass a null pointer.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// getType casts the native integer straight to this enum, so kUndefined is 0, kEntity 1, kInsert
  /// 2 and kLight 3. Any other integer becomes an unnamed enum value rather than an error.
  /// </summary>
  public enum EntityTypes {
    kUndefined,
    kEntity,
    kInsert,
    kLight
  }

  /// <summary>
  /// Overloads that take ref OdTvResult also report the native result code through rc; the others
  /// give the caller no code. Pending native exceptions are rethrown in both.
  /// </summary>
  public  EntityTypes getType( ref OdTvResult rc ) {
    EntityTypes ret = (EntityTypes)TV_GlobalsPINVOKE.OdTvEntityId_getType__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  EntityTypes getType() {
    EntityTypes ret = (EntityTypes)TV_GlobalsPINVOKE.OdTvEntityId_getType__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  OdTvEntity openObject(OpenMode mode, ref OdTvResult rc ) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityId_openObject__SWIG_0(swigCPtr, (int)mode, ref rc);
      OdTvEntity ret = null;
      // A zero pointer means nothing was opened, so the method returns null, though only after the
      // pending-exception check.
      if( cPtr != IntPtr.Zero )
      {
          if (!ReferenceEquals(mt, null))
          {
              // With a transaction, two wrappers share cPtr. The owning one goes to mt, and the
              // returned one has cMemoryOwn false, so the caller's wrapper never takes ownership
              // of the object the transaction holds.
              mt.AddObject(new OdTvEntity(cPtr, true));
              ret = new OdTvEntity(cPtr, false);
          }
          else
          {
              // With no transaction, the caller's wrapper is the only owner of the opened entity.
              ret = new OdTvEntity(cPtr, true);
          }
      }

      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  public  OdTvEntity openObject(OpenMode mode ) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityId_openObject__SWIG_1(swigCPtr, (int)mode);
      OdTvEntity ret = null;
      if( cPtr != IntPtr.Zero )
      {
          if (!ReferenceEquals(mt, null))
          {
              mt.AddObject(new OdTvEntity(cPtr, true));
              ret = new OdTvEntity(cPtr, false);
          }
          else
          {
              ret = new OdTvEntity(cPtr, true);
          }
      }

      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Opens with no explicit mode; which mode applies is left to the native side.
  /// </summary>
  public OdTvEntity openObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityId_openObject__SWIG_2(swigCPtr);
      OdTvEntity ret = null;
      if( cPtr != IntPtr.Zero )
      {
          if (!ReferenceEquals(mt, null))
          {
              mt.AddObject(new OdTvEntity(cPtr, true));
              ret = new OdTvEntity(cPtr, false);
          }
          else
          {
              ret = new OdTvEntity(cPtr, true);
          }
      }

      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Follows the same ownership and null handling as openObject, but wraps the result as
  /// OdTvInsert.
  /// </summary>
  public  OdTvInsert openObjectAsInsert(OpenMode mode, ref OdTvResult rc ) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityId_openObjectAsInsert__SWIG_0(swigCPtr, (int)mode, ref rc);
      OdTvInsert ret = null;
      if( cPtr != IntPtr.Zero )
      {
          if (!ReferenceEquals(mt, null))
          {
              mt.AddObject(new OdTvInsert(cPtr, true));
              ret = new OdTvInsert(cPtr, false);
          }
          else
          {
              ret = new OdTvInsert(cPtr, true);
          }
      }

      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
 }

  public  OdTvInsert openObjectAsInsert(OpenMode mode ) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityId_openObjectAsInsert__SWIG_1(swigCPtr, (int)mode);
      OdTvInsert ret = null;
      if( cPtr != IntPtr.Zero )
      {
          if (!ReferenceEquals(mt, null))
          {
              mt.AddObject(new OdTvInsert(cPtr, true));
              ret = new OdTvInsert(cPtr, false);
          }
          else
          {
              ret = new OdTvInsert(cPtr, true);
          }
      }

      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
 }

  public OdTvInsert openObjectAsInsert() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityId_openObjectAsInsert__SWIG_2(swigCPtr);
      OdTvInsert ret = null;
      if( cPtr != IntPtr.Zero )
      {
          if (!ReferenceEquals(mt, null))
          {
              mt.AddObject(new OdTvInsert(cPtr, true));
              ret = new OdTvInsert(cPtr, false);
          }
          else
          {
              ret = new OdTvInsert(cPtr, true);
          }
      }

      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Follows the same ownership and null handling as openObject, but wraps the result as OdTvLight.
  /// </summary>
  public  OdTvLight openObjectAsLight(OpenMode mode, ref OdTvResult rc ) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityId_openObjectAsLight__SWIG_0(swigCPtr, (int)mode, ref rc);
      OdTvLight ret = null;
      if( cPtr != IntPtr.Zero )
      {
          if (!ReferenceEquals(mt, null))
          {
              mt.AddObject(new OdTvLight(cPtr, true));
              ret = new OdTvLight(cPtr, false);
          }
          else
          {
              ret = new OdTvLight(cPtr, true);
          }
      }

      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
 }

  public  OdTvLight openObjectAsLight(OpenMode mode ) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityId_openObjectAsLight__SWIG_1(swigCPtr, (int)mode);
      OdTvLight ret = null;
      if( cPtr != IntPtr.Zero )
      {
          if (!ReferenceEquals(mt, null))
          {
              mt.AddObject(new OdTvLight(cPtr, true));
              ret = new OdTvLight(cPtr, false);
          }
          else
          {
              ret = new OdTvLight(cPtr, true);
          }
      }

      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  public OdTvLight openObjectAsLight() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = TV_GlobalsPINVOKE.OdTvEntityId_openObjectAsLight__SWIG_2(swigCPtr);
      OdTvLight ret = null;
      if( cPtr != IntPtr.Zero )
      {
          if (!ReferenceEquals(mt, null))
          {
              mt.AddObject(new OdTvLight(cPtr, true));
              ret = new OdTvLight(cPtr, false);
          }
          else
          {
              ret = new OdTvLight(cPtr, true);
          }
      }

      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  public  OdTvModelId getOwnerModel( ref OdTvResult rc ) {
    // There is no null check and no transaction handling here: the result is always a new owning
    // OdTvModelId, never null.
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvEntityId_getOwnerModel__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public  OdTvModelId getOwnerModel() {
    OdTvModelId ret = new OdTvModelId(TV_GlobalsPINVOKE.OdTvEntityId_getOwnerModel__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same pattern as getOwnerModel, returning an owning OdTvBlockId.
  /// </summary>
  public  OdTvBlockId getOwnerBlock( ref OdTvResult rc ) {
      OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvEntityId_getOwnerBlock__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  public  OdTvBlockId getOwnerBlock() {
      OdTvBlockId ret = new OdTvBlockId(TV_GlobalsPINVOKE.OdTvEntityId_getOwnerBlock__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// Creates a new native id through new_OdTvEntityId and owns it, so Dispose or the finalizer
  /// deletes it.
  /// </summary>
  public OdTvEntityId() : this(TV_GlobalsPINVOKE.new_OdTvEntityId(), true) {
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The lock is per instance, so it serializes only disposals of this wrapper.
  /// </summary>
  private object locker = new object();
}
}
