using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {

  /**
    <summary>
    This class provides a selection set iterator object.

    <remarks>
    An iterator is a transient object. After the iterator has been used, it must be deleted.
    Iterators cannot be stored in selection sets, groups, dictionaries, or results table.
    Iterators also have a limited lifespan because they become invalid after database operations such as erase, undo, and redo.
    Do not call OdTvIObject::open() or OdTvIObject::close() on iterators.
    All the iterator classes are derived from the {@link Teigha.Visualize.OdTvIterator}
    base class.

    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>    
    </remarks>
    
    </summary>
    */
  public class OdTvSelectionSetIterator : OdTvIterator {
    /// <summary>
    /// Hidden from IntelliSense because it takes a raw pointer. cMemoryOwn true makes this wrapper
    /// delete the native iterator. Under a transaction, getIterator passes false here.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvSelectionSetIterator(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvSelectionSetIterator_SWIGUpcast(cPtr), cMemoryOwn) {
      // The HandleRef is bound to this so the iterator stays reachable during each native call;
      // the base gets the upcast pointer.
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvSelectionSetIterator obj) {
      // A null iterator maps to a zero handle rather than throwing.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~OdTvSelectionSetIterator() {
      Dispose();
    }
    
    public override void Dispose() {
      // The outer checks avoid the lock when the handle is already gone or not owned.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            // The test is repeated under the lock because a caller and the finalizer thread may
            // race; only the first deletes, and clearing the flag first blocks a second delete.
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvSelectionSetIterator(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // A zeroed handle makes repeated Dispose calls harmless at this level.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Stops the finalizer from running Dispose again, then lets the base release its view.
      GC.SuppressFinalize(this);
      base.Dispose();
    }

  /**
    <summary>
    Provides the path of the entity or sub-entity.
    </summary>
    
    <param name="path">{@link OdTvSubItemPath} that allows you to iterate sub-items in the {@link Teigha.Visualize.OdTvEntity} without
    looping through all sub-entities.</param>
    <returns>{@link Teigha.Visualize.OdTvResult}</returns>
    <remarks>
    This value can be used to speed up iteration or determine if the current entity meets the desired criteria.
    
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>
    </remarks>
    */
    public virtual OdTvResult getPath(OdTvSubItemPath path) {
      // The result is written into the caller's path object, so the caller must create it first;
      // the return value reports whether the path was filled.
      int retval = TV_GlobalsPINVOKE.OdTvSelectionSetIterator_getPath(swigCPtr, OdTvSubItemPath.getCPtr(path));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retval;
    }

  /**
    <summary>
    Returns an {@link OdTvEntityId} object of the main entity
    for an entity or sub-entity, using the parameter to provide results status of a function.
    </summary>
    
    <param name="rc">{@link OdTvResult}</param>
    <returns>Returns information about the entity.</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>
    </remarks>
    */
    public virtual OdTvEntityId getEntity(ref OdTvResult rc) {
      // The returned entity id wrapper owns its native value. When rc reports failure, the id is
      // still wrapped, so check rc before using it.
      OdTvEntityId retval = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvSelectionSetIterator_getEntity__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Returns an {@link OdTvEntityId} object of the main entity
    for an entity or sub-entity.
    </summary>
    
    <returns>Returns information about the entity.</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>
    </remarks>
    */
    public virtual OdTvEntityId getEntity() {
      // Without rc, an id from a failed call is indistinguishable here; check its validity before
      // use.
      OdTvEntityId retval = new OdTvEntityId(TV_GlobalsPINVOKE.OdTvSelectionSetIterator_getEntity__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Returns an {@link OdTvGeometryDataId} object for the sub-entity, using the parameter to provide results status of a function.
    </summary>
    
    <param name="rc">{@link OdTvResult}</param>
    <returns>Returns the OdTvGeometryDataId object for the sub-entity.</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>
    </remarks>
    */
    public virtual OdTvGeometryDataId getSubEntity(ref OdTvResult rc) {
      // This reads through a different native entry than getGeometryData, though both return an
      // OdTvGeometryDataId as an owning wrapper.
      OdTvGeometryDataId retval = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvSelectionSetIterator_getSubEntity__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Returns an {@link OdTvGeometryDataId} object for the sub-entity.
    </summary>
    
    <returns>Returns the OdTvGeometryDataId object for the sub-entity.</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>
    </remarks>
    */
    public virtual OdTvGeometryDataId getSubEntity() {
      OdTvGeometryDataId retval = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvSelectionSetIterator_getSubEntity__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Returns an {@link OdTvGeometryDataId} object for the sub-entity, using the parameter to provide results status of a function.
    </summary>
    
    <param name="rc">{@link OdTvResult}</param>
    <returns>Returns the OdTvGeometryDataId object for the sub-entity.</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>
    </remarks>
    */
    public virtual OdTvGeometryDataId getGeometryData(ref OdTvResult rc) {
      // Status goes to rc, and the returned id is wrapped even on failure.
      OdTvGeometryDataId retval = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvSelectionSetIterator_getGeometryData__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Returns an {@link OdTvGeometryDataId} object for the sub-entity.
    </summary>
    
    <returns>Returns the OdTvGeometryDataId object for the sub-entity.</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>
    </remarks>
    */
    public virtual OdTvGeometryDataId getGeometryData() {
      OdTvGeometryDataId retval = new OdTvGeometryDataId(TV_GlobalsPINVOKE.OdTvSelectionSetIterator_getGeometryData__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Returns the face indexes of the entity and passes the calculated face indexes to the passed list.
    If the iterated sub-entities are edges or vertices, an eFalse value is returned.
    </summary>
    
    <param name="indFaces">{@link Teigha.Core.OdUInt32Array} list of indexes of faces.</param>
    <returns>{@link Teigha.Visualize.OdTvResult}</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>
    </remarks>
    */
    public virtual OdTvResult getFaces(Teigha.Core.OdUInt32Array indFaces) {
      // The native side fills the caller's array; read it only after checking the result, since
      // edge or vertex items yield eFalse.
      int retval = TV_GlobalsPINVOKE.OdTvSelectionSetIterator_getFaces(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indFaces).Handle);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retval;
    }

  /**
    <summary>
    Returns the edge indexes of the entity and passes the calculated edge indexes to the passed list.
    If the iterated sub-entities are faces or vertices, an eFalse value is returned.
    </summary>
    
    <param name="indEdges">{@link Teigha.Core.OdUInt32Array} list of indexes of edges.</param>
    <returns>{@link Teigha.Visualize.OdTvResult}</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>
    </remarks>
    */
    public virtual OdTvResult getEdges(Teigha.Core.OdUInt32Array indEdges) {
      // This fills the caller's array with edge indexes; check the result first.
      int retval = TV_GlobalsPINVOKE.OdTvSelectionSetIterator_getEdges(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indEdges).Handle);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retval;
    }

  /**
    <summary>
    Returns the vertex indexes of the entity and passes the calculated vertex indexes to the passed list.
    If the iterated sub-entities are faces or edges, an eFalse value is returned.
    </summary>
    
    <param name="indVertices">{@link Teigha.Core.OdUInt32Array} list of indexes of vertices.</param>
    <returns>{@link Teigha.Visualize.OdTvResult}</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set_iterator.html">OdTvSelectionSetIterator</see>
    </para>
    </remarks>
    */
    public virtual OdTvResult getVertices(Teigha.Core.OdUInt32Array indVertices) {
      // This fills the caller's array with vertex indexes; check the result first.
      int retval = TV_GlobalsPINVOKE.OdTvSelectionSetIterator_getVertices(swigCPtr, Teigha.Core.OdUInt32Array.getCPtr(indVertices).Handle);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retval;
    }
    private HandleRef swigCPtr;
    /// <summary>
    /// The lock is per instance and only serializes release of this iterator's native object.
    /// </summary>
    private object locker = new object();

  }

}
