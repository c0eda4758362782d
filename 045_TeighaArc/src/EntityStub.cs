/*
 * Wraps a native stub that refers to a drawing entity, either by the entity itself or by its
 * object ID. From the stub, callers can get the entity, its ID and its database, and can compare
 * two stubs. The three public constructors own their native stub. `GetEntity` cooperates with the
 * `MemoryManager`'s current transaction to decide which wrapper releases the entity. Each call
 * rethrows any exception the native side left pending.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class EntityStub : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Used by `Dispose`, so that an owned stub is deleted only once even if two threads dispose it
  /// together.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public EntityStub(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(EntityStub obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~EntityStub() {
    Dispose();
  }

  public virtual void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
       lock (locker)
       {
        if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_EntityStub(swigCPtr);
        }
       }
       swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
  }

  public EntityStub() : this(CyneNix.new_EntityStub__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned stub from `pEnt`; a null entity is passed as a zero pointer.
  /// </summary>
  public EntityStub(OdDbEntity pEnt) : this(CyneNix.new_EntityStub__SWIG_1(OdDbEntity.getCPtr(pEnt)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds an owned stub from an object ID rather than from an entity.
  /// </summary>
  public EntityStub(OdDbObjectId id) : this(CyneNix.new_EntityStub__SWIG_2(OdDbObjectId.getCPtr(id)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbEntity GetEntity() {
    // The transaction is looked up before the native call, because it decides how the returned
    // entity is wrapped.
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr tmp = CyneNix.EntityStub_GetEntity(swigCPtr);
    OdDbEntity ret = null;
    if (mtr != null) {
      // When a transaction is active, the owning wrapper is handed to the transaction and the
      // caller receives a second, non-owning wrapper over the same pointer. The entity is then
      // released through the transaction, not through the caller.
      mtr.AddObject((OdDbEntity)Helpers.odrxCreateObjectInternal(tmp, true));
      ret = (OdDbEntity)Helpers.odrxCreateObjectInternal(tmp, false);
    } else {
      // With no transaction active, the caller receives the owning wrapper and is responsible for
      // disposing it.
      ret = (OdDbEntity)Helpers.odrxCreateObjectInternal(tmp, true);
    }
    // This check runs after the wrappers have already been built, so an entity added to a
    // transaction stays there even if an exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetObjectId() {
    // Unlike the other results, the ID wrapper owns its native copy, so disposing it frees that
    // copy.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.EntityStub_GetObjectId(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbDatabase GetDatabase() {
    IntPtr cPtr = CyneNix.EntityStub_GetDatabase(swigCPtr);
    // The database is returned non-owning, and a zero pointer yields null.
    OdDbDatabase ret = (cPtr == IntPtr.Zero) ? null : new OdDbDatabase(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isNull() {
    bool ret = CyneNix.EntityStub_isNull(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsEqual(EntityStub Ent) {
    // The comparison is done in native code. A null `Ent` is passed as a zero pointer.
    bool ret = CyneNix.EntityStub_IsEqual(swigCPtr, EntityStub.getCPtr(Ent));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsNotEqual(EntityStub Ent) {
    bool ret = CyneNix.EntityStub_IsNotEqual(swigCPtr, EntityStub.getCPtr(Ent));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static EntityStub kNull {
    get {
      IntPtr cPtr = CyneNix.EntityStub_kNull_get();
      // Every read creates a new, non-owning wrapper, so two reads give distinct managed objects.
      // Use `IsEqual` rather than reference equality to compare them.
      EntityStub ret = (cPtr == IntPtr.Zero) ? null : new EntityStub(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
