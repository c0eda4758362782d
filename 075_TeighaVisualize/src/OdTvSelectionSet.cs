using System;
using System.Runtime.InteropServices;

namespace Teigha.Visualize {
  /**
    <summary>This class implements selection sets in the <see cref="Teigha.Visualize.OdTvDatabase"/>.
    
    <remarks>
    The selection set saves selected entities (or subentities) with no limitations on the number of selected items.

    Selection sets are faster than iterator objects because a selection set object contains
    a path for each selected entity (or subentity)
    so you don't need to perform queries to retrieve the selected entities.
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
    
    </summary>
  */
  public class OdTvSelectionSet : OdTvIObject {
    /// <summary>
    /// Hidden from IntelliSense because it takes a raw native pointer; cMemoryOwn true makes this
    /// wrapper the one that deletes the native selection set in Dispose.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public OdTvSelectionSet(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvSelectionSet_SWIGUpcast(cPtr), cMemoryOwn) {
      // The base receives the upcast pointer while this class keeps the original one for its own
      // calls. Binding the HandleRef to this keeps the wrapper reachable until each P/Invoke
      // returns, so the finalizer cannot delete the object in the middle of a call.
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(OdTvSelectionSet obj) {
      // A null wrapper maps to a zero handle, so native code receives a null pointer instead of
      // the caller getting a NullReferenceException.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// This runs only when Dispose was never called, because Dispose suppresses finalization.
    /// </summary>
    ~OdTvSelectionSet() {
      Dispose();
    }
    
    public override void Dispose() {
      // These outer checks skip the lock when there is nothing to release.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          lock(locker) {
            // The test is repeated inside the lock because the finalizer thread and a caller can
            // both pass the outer check; only the first one deletes.
            if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
              // The flag is cleared before the delete, so no later entry can delete the same
              // pointer a second time.
              swigCMemOwn = false;
              TV_GlobalsPINVOKE.delete_OdTvSelectionSet(swigCPtr);
            }
          }
          swigCMemOwn = false;
        }
        // With the handle zeroed, later Dispose calls skip the delete, and any method called
        // afterwards passes a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Stops the finalizer from running Dispose again after an explicit call.
      GC.SuppressFinalize(this);
      // The base releases its own upcast view last, after this level's handle is cleared.
      base.Dispose();
    }

  /**
    <summary>
    Creates <see cref="OdTvSelectionSet"/> with passed options parameter.This method is static.
    </summary> 
    <param name="opt">Represents {@link OdTvSelectionOptions structure} that defines selection options: enabled/disabled paging, auto features detection, minimal types of subitems to select.</param>
    <returns>Returns the new created object.</returns>
    <remarks>
    Invokes the create() method of the GeneralObjectAPI<OdTvSelectionSet> template class instantiation to create a new object.

    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    <see href="..\..\LibSrcRef\class_general_object_a_p_i.html">GeneralObjectAPI<OdTvSelectionSet></see>
    </para>
    </remarks>
  */
    public static OdTvSelectionSet createObject(OdTvSelectionOptions opt) {
      // The transaction is read before the native call, so ownership is decided by the transaction
      // active at entry.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr retval = TV_GlobalsPINVOKE.OdTvSelectionSet_createObject(OdTvSelectionOptions.getCPtr(opt));
      // With an active transaction the returned wrapper does not own the object. A second, owning
      // wrapper over the same pointer goes to the transaction, so the set lives until the
      // transaction releases it, and disposing the returned wrapper only zeroes its handle.
      // Without a transaction the returned wrapper owns the set. A zero pointer gives null and
      // registers nothing.
      OdTvSelectionSet ret = (IntPtr.Zero == retval) ? null : (mt != null) ? new OdTvSelectionSet(retval, false) : new OdTvSelectionSet(retval, true);
      if(mt != null && ret != null)
        mt.AddObject(new OdTvSelectionSet(retval, true));
      // Native errors recorded during the call are rethrown here. The check runs after
      // registration, so an object created before the failure is still released, either by the
      // transaction or by the finalizer of an owning wrapper.
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  /**
    <summary>
    Returns information about the translation result, including a {@link OdTvSelectionSetIterator}, using the parameter.
    If the selection set does not contain sub-entities, the function returns information
    about entities.This function creates a new instance of OdTvSelectionIterator class.
    
    </summary>
    
    <param name="rc">{@link OdTvResult}</param>
    <returns>A {@link Teigha.Visualize.OdTvSelectionSetIterator} object that is within this selection set and contains the translation result.</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual OdTvSelectionSetIterator getIterator(ref OdTvResult rc) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // This overload reports status through rc. Its result follows the same transaction ownership
      // rule as createObject.
      IntPtr retval = TV_GlobalsPINVOKE.OdTvSelectionSet_getIterator__SWIG_0(swigCPtr, ref rc);
      OdTvSelectionSetIterator ret = (IntPtr.Zero == retval) ? null : (mt != null) ? new OdTvSelectionSetIterator(retval, false) : new OdTvSelectionSetIterator(retval, true);
      if(mt != null && ret != null)
        mt.AddObject(new OdTvSelectionSetIterator(retval, true));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  /**
    <summary>
    Returns information about the translation result, including a {@link OdTvSelectionSetIterator},
    If the selection set does not contain sub-entities, the function returns information
    about entities.
    
    Function creates a new instance of OdTvSelectionIterator class.
    </summary>
    
    <returns>A {@link Teigha.Visualize.OdTvSelectionSetIterator} object that is within this selection set and contains the translation result.</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual OdTvSelectionSetIterator getIterator() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // This overload gives no status, so a null result cannot be told apart from a failed call.
      IntPtr retval = TV_GlobalsPINVOKE.OdTvSelectionSet_getIterator__SWIG_1(swigCPtr);
      OdTvSelectionSetIterator ret = (IntPtr.Zero == retval) ? null : (mt != null) ? new OdTvSelectionSetIterator(retval, false) : new OdTvSelectionSetIterator(retval, true);
      if(mt != null && ret != null)
        mt.AddObject(new OdTvSelectionSetIterator(retval, true));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  /**
    <summary>
    Returns the number of entities in the selection set., use passed parameter to provide result status of a function.
    </summary>
    
    <param name="rc">{@link OdTvResult}</param>
    <returns>The number of entities in the selection set.</returns>
    <remarks>
    If this selection set contains subentities, the number of subentities is returned.
    
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual uint numItems(ref OdTvResult rc) {
      // The result is unsigned, so an empty set returns 0 and never a negative error value;
      // failures show only in rc.
      uint retval = TV_GlobalsPINVOKE.OdTvSelectionSet_numItems__SWIG_0(swigCPtr, ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Returns the number of entities in the selection set.
    </summary>
    
    <returns>The number of entities in the selection set.</returns>
    <remarks>
    If this selection set contains subentities, the number of subentities is returned.
    
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual uint numItems() {
      // Without rc, a count of 0 cannot be told apart from a failed call.
      uint retval = TV_GlobalsPINVOKE.OdTvSelectionSet_numItems__SWIG_1(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Returns a {@link OdTvSelectionOptions structure} that defines selection options: enabled/disabled paging,
    auto features detection, minimal types of sub-items to select. Use passed parameter to get result code of a function.
    </summary>
    
    <param name="rc">{@link OdTvResult}</param>
    <returns>Returns selection options in a {@link OdTvSelectionOptions} structure.</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual OdTvSelectionOptions getOptions(ref OdTvResult rc) {
      // The options wrapper is created as owning its native value, so it is released when that
      // wrapper is disposed or finalized.
      OdTvSelectionOptions retval = new OdTvSelectionOptions(TV_GlobalsPINVOKE.OdTvSelectionSet_getOptions__SWIG_0(swigCPtr, ref rc), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Returns a {@link OdTvSelectionOptions structure} that defines selection options: enabled/disabled paging,
    auto features detection, minimal types of sub-items to select.
    </summary>
    
    <returns>Returns selection options in a {@link OdTvSelectionOptions} structure.</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual OdTvSelectionOptions getOptions() {
      OdTvSelectionOptions retval = new OdTvSelectionOptions(TV_GlobalsPINVOKE.OdTvSelectionSet_getOptions__SWIG_1(swigCPtr), true);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Adds the entity and all of its sub-entities to the selection set.
    </summary>
    
    <param name="id">{@link OdTvEntityId}</param>
    <returns>{@link Teigha.Visualize.OdTvResult}</returns>
    <remarks>
    If id.isValid() returns false, an eInvalidInput exception is thrown.
    
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual OdTvResult appendEntity(OdTvEntityId id) {
      int retval = TV_GlobalsPINVOKE.OdTvSelectionSet_appendEntity(swigCPtr, OdTvEntityId.getCPtr(id));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      // Casting an int to an enum does not validate it, so a native code with no OdTvResult member
      // comes through as an unnamed value.
      return (OdTvResult)retval;
    }

  /**
    <summary>
    Adds the sub-entity to the selection set.
    </summary>
    
    <param name="id">{@link OdTvEntityId}</param>
    <param name="subItemPath">{@link OdTvSubItemPath} - Defines whether the function
    will return information about entities or about faces, edges, or vertices. If subItemPath
    is kOdTvFaceId or kOdTvVertexId, the function returns in the iterator. Otherwise, information about
    edges is returned in the iterator.</param>
    <returns>A {@link Teigha.Visualize.OdTvResult} result object.</returns>
    
    <remarks>
    If id.isValid() returns false, an eInvalidInput exception is thrown.
    
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual OdTvResult appendSubEntity(OdTvEntityId id, OdTvSubItemPath subItemPath) {
      // The path is passed by handle, and its contents choose which face, edge or vertex is added.
      int retval = TV_GlobalsPINVOKE.OdTvSelectionSet_appendSubEntity(swigCPtr, OdTvEntityId.getCPtr(id), OdTvSubItemPath.getCPtr(subItemPath));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retval;
    }

  /**
    <summary>
    Removes the passed entity passed from the selection set.
    </summary>
    
    <param name="id">{@link OdTvEntityId}</param>
    <returns>{@link Teigha.Visualize.OdTvResult}</returns>
    <remarks>
    If the entity has sub-entities, they are all removed as well.

    If id.isValid() returns false, an eInvalidInput exception is thrown.
    
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    
    </para>
    </remarks>
  */
    public virtual OdTvResult removeEntity(OdTvEntityId id) {
      int retval = TV_GlobalsPINVOKE.OdTvSelectionSet_removeEntity(swigCPtr, OdTvEntityId.getCPtr(id));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retval;
    }

  /**
    <summary>
    Removes the passed sub-entity from the selection set.
    </summary>
    
    <param name="id">{@link OdTvEntityId}</param>
    <param name="subItemPath">{@link OdTvSubItemPath} - Indicates whether the sub-entity is a face, edge,
    or vertex.</param>
    <returns>{@link Teigha.Visualize.OdTvResult} Result object.</returns>
    <remarks>
    If id.isValid() returns false, an eInvalidInput exception is thrown.
    </remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
  */
    public virtual OdTvResult removeSubEntity(OdTvEntityId id, OdTvSubItemPath subItemPath) {
      int retval = TV_GlobalsPINVOKE.OdTvSelectionSet_removeSubEntity(swigCPtr, OdTvEntityId.getCPtr(id), OdTvSubItemPath.getCPtr(subItemPath));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retval;
    }

  /**
    <summary>
    Determines whether the entity is in the selection set, use the passed parameter (of the {@link OdTvResult Visualize::OdTvResult} enumeration type)
    to determine whether the function returns <b>true</b> or <b>false</b>.
    </summary>
    
    <param name="id">{@link OdTvEntityId} of the entity that you want to verify.</param>
    <param name="rc">{@link OdTvResult}</param>
    <returns>Returns <ul><li><b>true</b> - If the entity is in the selection set or
    eOk is returned.</li><li><b>false</b> - If the entity is not is the selection set or
    eNotFoundInTable.</li></ul></returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual bool isMember(OdTvEntityId id, ref OdTvResult rc) {
      // A false result alone does not show whether the entity is absent or the call failed; rc
      // tells the two apart.
      bool retval = TV_GlobalsPINVOKE.OdTvSelectionSet_isMember__SWIG_0(swigCPtr, OdTvEntityId.getCPtr(id), ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Determines whether the entity is in the selection set.
    </summary>
    
    <param name="id">{@link OdTvEntityId} of the entity that you want to verify.</param>
    <returns>Returns <ul><li><b>true</b> - If the entity is in the selection set or
    eOk is returned.</li><li><b>false</b> - If the entity is not is the selection set or
    eInvalidInput.</li></ul></returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual bool isMember(OdTvEntityId id) {
      // Without rc, false covers both "not selected" and a failed lookup.
      bool retval = TV_GlobalsPINVOKE.OdTvSelectionSet_isMember__SWIG_1(swigCPtr, OdTvEntityId.getCPtr(id));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Determines whether the sub-entity is in the selection set.
    </summary>
    
    <param name="id">{@link OdTvGeometryDataId} of the subentity.The associated {@link OdTvEntityId} of
    the parent entity is obtained from the {@link Teigha.Visualize.OdTvGeometryDataId} class.</param>
    <param name="rc">{@link OdTvResult}</param>
    <returns>Returns <ul><li><b>true</b> - If the sub-entity is in the selection set or
    eOk is returned.</li><li><b>false</b> - If the sub-entity is not is the selection set or
    eInvalidInput or eNotFoundInTable.</li></ul></returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual bool isMember(OdTvGeometryDataId id, ref OdTvResult rc) {
      // This overload tests one geometry data id; the parent entity is taken from that id, not
      // passed separately.
      bool retval = TV_GlobalsPINVOKE.OdTvSelectionSet_isMember__SWIG_2(swigCPtr, OdTvGeometryDataId.getCPtr(id), ref rc);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Determines whether the sub-entity is in the selection set.
    </summary>
    
    <param name="id">{@link OdTvGeometryDataId} of the sub-entity.The associated {@link OdTvEntityId} of
    the parent entity is obtained from the {@link Teigha.Visualize.OdTvGeometryDataId} class.</param>
    <returns>Returns <ul><li><b>true</b> - If the sub-entity is in the selection set or
    eInvalidInput is returned.</li><li><b>false</b> - If the sub-entity is not is the selection set or
    eInvalidInput or eNotFoundInTable.</li></ul></returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual bool isMember(OdTvGeometryDataId id) {
      bool retval = TV_GlobalsPINVOKE.OdTvSelectionSet_isMember__SWIG_3(swigCPtr, OdTvGeometryDataId.getCPtr(id));
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Determines whether the sub-entities specified by the passed id and indices are in the selection set.
    </summary>
    
    <param name="id">{@link OdTvGeometryDataId} of the sub-entity. The associated {@link OdTvEntityId} of
    the parent entity is obtained from the {@link Teigha.Visualize.OdTvGeometryDataId} class.</param>
    <param name="indexes"><see cref="Teigha.Core.OdUInt32Array"/> of indexes of the sub-entity.</param>
    <param name="type">{@link SubGeometryType}</param>
    <param name="rc">{@link OdTvResult}</param>
    <returns>{@link Teigha.Core.OdUInt8Array}</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual Teigha.Core.OdUInt8Array isMember(OdTvGeometryDataId id, Teigha.Core.OdUInt32Array indexes, SubGeometryType type, ref OdTvResult rc) {
      // Returns a per-index array built natively. The wrapper is created with ownership cleared,
      // unlike the options and id results. The indexes array crosses as a raw pointer, and type is
      // sent as its int value.
      Teigha.Core.OdUInt8Array retval = new Teigha.Core.OdUInt8Array(TV_GlobalsPINVOKE.OdTvSelectionSet_isMember__SWIG_4(swigCPtr, OdTvGeometryDataId.getCPtr(id), Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle, (int)type, ref rc), false);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Determines whether the sub-entities specified by the passed id and indexes are in the selection set.
    </summary>
    
    <param name="id">{@link OdTvGeometryDataId} of the sub-entity.The associated {@link OdTvEntityId} of 
    the parent entity is obtained from the {@link Teigha.Visualize.OdTvGeometryDataId} class.</param>
    <param name="indexes"><see cref="Teigha.Core.OdUInt32Array"/> of indexes of the sub-entity.</param>
    <param name="type">{@link SubGeometryType}</param>
    <returns>{@link Teigha.Core.OdUInt8Array}</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual Teigha.Core.OdUInt8Array isMember(OdTvGeometryDataId id, Teigha.Core.OdUInt32Array indexes, SubGeometryType type) {
      // Same lookup as the rc overload, but without a status, so an empty or short result has no
      // explanation.
      Teigha.Core.OdUInt8Array retval = new Teigha.Core.OdUInt8Array(TV_GlobalsPINVOKE.OdTvSelectionSet_isMember__SWIG_5(swigCPtr, OdTvGeometryDataId.getCPtr(id), Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle, (int)type), false);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Determines whether the sub-entities specified by the passed id and indices are in the selection set.
    by default parameter type is eSltFaces, kSgUndefined
    </summary>
    
    <param name="id">{@link OdTvGeometryDataId} of the sub-entity.The associated {@link OdTvEntityId} of
    the parent entity is obtained from the {@link Teigha.Visualize.OdTvGeometryDataId} class.</param>
    <param name="indexes"><see cref="Teigha.Core.OdUInt32Array"/> of indexes of the sub-entity.</param>
    <returns>{@link Teigha.Core.OdUInt8Array}</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual Teigha.Core.OdUInt8Array isMember(OdTvGeometryDataId id, Teigha.Core.OdUInt32Array indexes) {
      // Neither a type nor a status is passed; the native side supplies the default sub-geometry
      // type.
      Teigha.Core.OdUInt8Array retval = new Teigha.Core.OdUInt8Array(TV_GlobalsPINVOKE.OdTvSelectionSet_isMember__SWIG_6(swigCPtr, OdTvGeometryDataId.getCPtr(id), Teigha.Core.OdUInt32Array.getCPtr(indexes).Handle), false);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return retval;
    }

  /**
    <summary>
    Clears the contents of the selection set.
    </summary>
    
    <returns>{@link Teigha.Visualize.OdTvResult}</returns>
    <remarks>
    <para>
    <p style="font-weight:bold">Corresponding C++ class:</p>
    <see href="..\..\LibSrcRef\class_od_tv_selection_set.html">OdTvSelectionSet</see>
    </para>
    </remarks>
  */
    public virtual OdTvResult clear() {
      // Only the contents are cleared, so the set object and its wrapper stay usable afterwards.
      int retval = TV_GlobalsPINVOKE.OdTvSelectionSet_clear(swigCPtr);
      if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
      return (OdTvResult)retval;
    }
    /// <summary>
    /// Separate from the base's pointer, which holds the upcast address.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// The lock is per instance and only guards releasing this wrapper's native object, not the
    /// other calls.
    /// </summary>
    private object locker = new object();
  }
}
