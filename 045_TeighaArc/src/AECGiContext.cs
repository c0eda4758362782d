namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// The base component class for all drawable objects used by the architectural object displays.
/// This base class provides a context used to display a component. It is analogous to its
/// similar OdGiDrawable object. The context is derived from the basic gi context
/// (OdGiContext).  Additional classes are provided for generic and built in architectural
/// displays (see the Displays folder).
///
/// </summary>
public class AECGiContext : Teigha.Core.OdRxObject {
  /// <summary>
  /// The native pointer as this class sees it. The base class holds its own converted copy. Dispose
  /// zeroes this field, which tells later Dispose calls there is nothing left to release.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Each instance has its own lock, so an explicit Dispose and the finalizer cannot both release
  /// the same native object.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGiContext(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGiContext_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base class receives the pointer converted by AECGiContext_SWIGUpcast, while this field
    // keeps the unconverted one. Under native inheritance the two addresses need not be equal.
    // cMemoryOwn decides whether Dispose deletes the native object.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGiContext obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
    // call failing on the managed side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECGiContext() {
    // This is the finalizer path. Dispose has to tolerate running again after an explicit Dispose,
    // and it does because of the zeroed handle.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // The condition is tested again under the lock because another thread, such as the
          // finalizer, may have released the object after the outer test. This keeps
          // delete_AECGiContext to a single call.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the native delete, so a re-entrant Dispose during
            // deletion finds nothing to free.
            swigCMemOwn = false;
            CyneNix.delete_AECGiContext(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // With a zero handle, every later Dispose goes straight to base.Dispose. Non-owning wrappers
      // also reach this line, so they stop referring to the native object even though it was never
      // deleted.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // The object is already released, so the finalizer must not run Dispose a second time.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static AECGiContext cast(Teigha.Core.OdRxObject pObj) {
    // With an active MemoryTransaction, an owning wrapper is handed to the transaction and the
    // caller gets a second, non-owning wrapper over the same pointer. The native object then lives
    // until the transaction ends, and the returned object must not be used after that. With no
    // transaction, the returned wrapper owns the object and frees it on disposal or finalization.
    // GetInitialEntity, createObject and both GetDisplayThemeComp overloads use the same pattern.
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiContext_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGiContext result = null;
    if (txn != null) {
      txn.AddObject((AECGiContext)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECGiContext)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECGiContext)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // Native errors are recorded during the P/Invoke call instead of crossing the boundary, and
    // they are rethrown here once the call has returned.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped without ownership, so disposing the returned object leaves the
    // native class description intact. isA and queryX follow the same rule.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiContext_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiContext_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiContext_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECGiContext createObject() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiContext_createObject();
    AECGiContext result = null;
    if (txn != null) {
      txn.AddObject((AECGiContext)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECGiContext)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECGiContext)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public static AECGiContext GetNullContext() {
    // The wrapper does not own the null context, so disposing it never deletes the native object.
    AECGiContext ret = (AECGiContext)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiContext_GetNullContext(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the initial entity or AEC component being flagged for display. The entity may or may not be the same
  /// as the object provided for display. Thus it allows you to obtain the owning component or parent entity rather
  /// than the actual drawable being drawn. For instance a wall which includes multiple components will return the
  /// original component passed in the draw() method, rather than the wall containing that component.
  ///
  /// </summary>
  /// <remarks> Corresponds to C++ method SWIGTYPE_p_OdDbEntity AECGiContext::getInitialEntity()</remarks>
  public virtual Teigha.TD.OdDbEntity GetInitialEntity() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiContext_GetInitialEntity(swigCPtr);
    Teigha.TD.OdDbEntity result = null;
    if (txn != null) {
      txn.AddObject((Teigha.TD.OdDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      result = (Teigha.TD.OdDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (Teigha.TD.OdDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Returns the viewport to which all context parameters refer.
  ///
  /// </summary>
  /// <remarks> Corresponds to C++ method SWIGTYPE_p_AECGiViewport AECGiContext::getViewport()</remarks>
  public virtual AECGiViewport GetViewport() {
    // The viewport is returned without ownership, so disposing the wrapper does not delete it.
    AECGiViewport ret = (AECGiViewport)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiContext_GetViewport(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Obtains the dbobject identification number of the display configuration for the specified viewport.
  ///
  /// </summary>
  /// <remarks> Corresponds to C++ method SWIGTYPE_p_OdDbObjectId AECGiContext::displayConfiguration()</remarks>
  public virtual Teigha.TD.OdDbObjectId GetDisplayConfiguration() {
    // Here the id wrapper takes ownership of the native id returned by the call and frees it on
    // disposal. GetDisplaySet and GetDisplayTheme do the same.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECGiContext_GetDisplayConfiguration(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Obtains the setting for the cut plane, where the current viewing direction is straight down.
  ///
  /// </summary>
  /// <remarks> Corresponds to C++ method double AECGiContext::defaultCutPlane()</remarks>
  public virtual double GetDefaultCutPlane() {
    double ret = CyneNix.AECGiContext_GetDefaultCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Obtains the value of the level that will be used to cut components when rendering the full plan display
  /// representation. See the display preferences dialog (Detail tab) for more information. The format of the
  /// distance value is dependent on the current database units as obtained via database's insert method.
  /// values in meters anyway. Insertion units are obtained via OdDbDatabase::getUnits.
  ///
  /// </summary>
  /// <remarks> Corresponds to C++ method double AECGiContext::belowCutPlane()</remarks>
  public virtual double GetBelowCutPlane() {
    double ret = CyneNix.AECGiContext_GetBelowCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Obtains the default setting for the reference display plane. This plane is above and parallel to the
  /// floor of the current display space. This plane is the top of the boundary plane for the display area.
  /// It is used only when displaying reference plans (including the layer). The format of the distance value
  /// is dependent on the current database units as obtained via database's insert method. Dependent on databse insert units
  /// values in meters anyway. Insertion units are obtained via OdDbDatabase::getUnits.
  ///
  /// </summary>
  /// <remarks> Corresponds to C++ method double AECGiContext::aboveCutPlane()</remarks>
  public virtual double GetAboveCutPlane() {
    double ret = CyneNix.AECGiContext_GetAboveCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the current display set.
  ///
  /// </summary>
  /// <remarks> Corresponds to C++ method SWIGTYPE_p_OdDbObjectId AECGiContext::displaySet()</remarks>
  public virtual Teigha.TD.OdDbObjectId GetDisplaySet() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECGiContext_GetDisplaySet(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the current display theme id.
  ///
  /// </summary>
  /// <remarks> Corresponds to C++ method SWIGTYPE_p_OdDbObjectId AECGiContext::displayTheme()</remarks>
  public virtual Teigha.TD.OdDbObjectId GetDisplayTheme() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECGiContext_GetDisplayTheme(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the current display theme component.
  ///
  /// </summary>
  /// <remarks> Corresponds to C++ method SWIGTYPE_p_OdArx2Wrappers__AECDispCompEnt AECGiContext::displayThemeComp(const OdDbObjectId & idEntity)</remarks>
  public virtual AECDispCompEnt GetDisplayThemeComp(Teigha.TD.OdDbObjectId idEntity) {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The entity id is passed by pointer. Ownership of the returned component follows the
    // transaction pattern described in cast.
    IntPtr ret = CyneNix.AECGiContext_GetDisplayThemeComp__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
    AECDispCompEnt result = null;
    if (txn != null) {
      txn.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Gets the current display theme component.
  ///
  /// </summary>
  /// <remarks> Corresponds to C++ method SWIGTYPE_p_OdArx2Wrappers__AECDispCompEnt AECGiContext::displayThemeComp()</remarks>
  public virtual AECDispCompEnt GetDisplayThemeComp() {
    Teigha.Core.MemoryTransaction txn = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECGiContext_GetDisplayThemeComp__SWIG_1(swigCPtr);
    AECDispCompEnt result = null;
    if (txn != null) {
      txn.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      result = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// Maps the ids of the proxies that will be used for the display of the first argument into the list - argument 2.
  /// </summary>
  /// <remarks> Corresponds to C++ method bool AECGiContext::getDispRepsForObject(const OdDbObjectId & idObject, std::vector &lt; OdDbObjectId &gt; & aResult)</remarks>
  public virtual bool GetDispRepsForObject(Teigha.TD.OdDbObjectId idObject, SWIGTYPE_p_std__vectorT_OdDbObjectId_t aResult) {
    // aResult is passed by pointer and filled in place by native code. The bool is the native
    // return value, passed through unchanged.
    bool ret = CyneNix.AECGiContext_GetDispRepsForObject(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject), SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Maps the ids of the proxies that will be used for the display of the first argument into the list - argument 2.
  /// </summary>
  /// <remarks> Corresponds to C++ method bool AECGiContext::getDispRepsForStandaloneObject(OdDbObject * pObject, std::vector &lt; OdDbObjectId &gt; & aResult)</remarks>
  public virtual bool GetDispRepsForStandaloneObject(Teigha.TD.OdDbObject pObject, SWIGTYPE_p_std__vectorT_OdDbObjectId_t aResult) {
    // This overload takes the object itself instead of its id. Only the object's native pointer is
    // passed.
    bool ret = CyneNix.AECGiContext_GetDispRepsForStandaloneObject(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the object ids of the objects for which the representation is used along with the display prop associated with
  /// the representation.
  ///
  /// </summary>
  /// <param name="idObject">The object to retrieve the display objects for</param>
  /// <param name="aResult">a vector of pairs, where the first is the object id
  /// of the representation, and the second is the associated display prop.</param>
  /// <returns>true if object representations were determined, false otherwise.
  /// </returns>
  /// <remarks> Corresponds to C++ method bool AECGiContext::getDispPropsForObject(const OdDbObjectId & idObject, std::vector &lt; pair &lt; OdDbObjectId,OdDbObjectId &gt; &gt; & aResult)</remarks>
  public virtual bool GetDispPropsForObject(Teigha.TD.OdDbObjectId idObject, SWIGTYPE_p_std__vectorT_std__pairT_OdDbObjectId_OdDbObjectId_t_t aResult) {
    // Each pair placed in aResult holds the representation id first and the display prop id
    // second. A false return means no representations were determined.
    bool ret = CyneNix.AECGiContext_GetDispPropsForObject(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject), SWIGTYPE_p_std__vectorT_std__pairT_OdDbObjectId_OdDbObjectId_t_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Gets the object ids of the objects for which the representation is used along with the display prop associated with
  /// the representation.
  ///
  /// </summary>
  /// <param name="pObject">The object to retrieve the display objects for</param>
  /// <param name="aResult">a vector of pairs, where the first is the object id
  /// of the representation, and the second is the associated display prop.</param>
  /// <returns>true if object representations were determined, false otherwise.
  /// </returns>
  /// <remarks> Corresponds to C++ method bool AECGiContext::getDispPropsForStandaloneObject(OdDbObject * pObject, std::vector &lt; pair &lt; OdDbObjectId,OdDbObjectId &gt; &gt; & aResult)</remarks>
  public virtual bool GetDispPropsForStandaloneObject(Teigha.TD.OdDbObject pObject, SWIGTYPE_p_std__vectorT_std__pairT_OdDbObjectId_OdDbObjectId_t_t aResult) {
    bool ret = CyneNix.AECGiContext_GetDispPropsForStandaloneObject(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), SWIGTYPE_p_std__vectorT_std__pairT_OdDbObjectId_OdDbObjectId_t_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
