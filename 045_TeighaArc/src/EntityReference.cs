/*
 * Wraps a native reference made of a target object id and a block-reference path. The constructors
 * allocate an owned native instance. The shared kNull value and the results of set, GetTarget and
 * GetPath are wrapped without ownership, so disposing those wrappers frees nothing on the native
 * side. Each native call is followed by a check that rethrows any pending native exception.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class EntityReference : IDisposable {
  private HandleRef swigCPtr;

  protected bool swigCMemOwn;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public EntityReference(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(EntityReference obj) { 
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr; 
  }

  ~EntityReference() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_EntityReference(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static EntityReference kNull {
    get {
      // Each read builds a fresh non-owning wrapper around the same native value, so disposing it
      // cannot delete the shared instance. A zero pointer yields null.
      IntPtr cPtr = CyneNix.EntityReference_kNull_get();
      EntityReference ret = (cPtr == IntPtr.Zero) ? null : new EntityReference(cPtr, false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public EntityReference() : this(CyneNix.new_EntityReference__SWIG_0(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null idTarget is passed to the native constructor as a zero handle through getCPtr.
  /// </summary>
  public EntityReference(OdDbObjectId idTarget) : this(CyneNix.new_EntityReference__SWIG_1(OdDbObjectId.getCPtr(idTarget)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public EntityReference(OdDbObjectId idTarget, BlockRefPath rPath) : this(CyneNix.new_EntityReference__SWIG_2(OdDbObjectId.getCPtr(idTarget), BlockRefPath.getCPtr(rPath)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Acts on this reference's native object and wraps the pointer the native call returns without
  /// ownership, so disposing the returned wrapper leaves that native object alive.
  /// </summary>
  public EntityReference set(OdDbObjectId idTarget, BlockRefPath rPath) {
    EntityReference ret = new EntityReference(CyneNix.EntityReference_set__SWIG_0(swigCPtr, OdDbObjectId.getCPtr(idTarget), BlockRefPath.getCPtr(rPath)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public EntityReference set(OdDbObjectId idTarget) {
    EntityReference ret = new EntityReference(CyneNix.EntityReference_set__SWIG_1(swigCPtr, OdDbObjectId.getCPtr(idTarget)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetTarget() {
    // The returned id wrapper is non-owning, so disposing it does not free the native id. GetPath
    // returns its path the same way.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.EntityReference_GetTarget(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public BlockRefPath GetPath() {
    BlockRefPath ret = new BlockRefPath(CyneNix.EntityReference_GetPath(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
