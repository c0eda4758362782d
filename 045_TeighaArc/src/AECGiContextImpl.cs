/*
 * Wraps a native context object in a managed class, forwarding each call through CyneNix with the
 * stored native pointer and turning native return pointers into managed wrappers. Who owns a
 * returned native object depends on whether a memory transaction is current. If one is, an owning
 * wrapper is registered with the transaction and a non-owning wrapper is returned; otherwise the
 * returned wrapper owns the object. After each native call, an exception recorded by the native
 * side is rethrown before any result is returned. Dispose releases the native object at most once,
 * under a lock, and then chains to the base class.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECGiContextImpl : AECGiContext {
  /// <summary>
  /// Native pointer viewed as this class, while the base class is given the upcast pointer;
  /// HandleRef keeps this wrapper reachable for the duration of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that serialises the release in Dispose.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECGiContextImpl(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECGiContextImpl_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECGiContextImpl obj) {
    // A null wrapper yields a zero handle, so native calls receive a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer only runs if Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~AECGiContextImpl() {
    Dispose();
  }

  public override void Dispose() {
    // The outer checks avoid taking the lock when there is nothing to release. The inner check
    // repeats both conditions, so if a finalizer and an explicit Dispose race, the first to enter
    // clears swigCMemOwn and the second skips the delete.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECGiContextImpl(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Zeroing the handle makes repeat calls no-ops at this level and makes getCPtr return a zero
      // handle. Non-owning wrappers also reach this line, so they drop the pointer without
      // deleting the object.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // The base Dispose runs after this level has released its pointer, so the base class then
    // handles its own upcast handle.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Asks the native side to cast pObj to this type and wraps the resulting pointer.
  /// </summary>
  public static AECGiContextImpl cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGiContextImpl_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECGiContextImpl ret = null;
    if (memoryTransaction != null) {
      // With a transaction, two wrappers share one pointer: the owning one is held by the
      // transaction, which keeps the native object alive until the transaction ends, and the
      // returned one is non-owning, so disposing it does not delete the object.
      memoryTransaction.AddObject((AECGiContextImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGiContextImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGiContextImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // This check runs after wrapping, so when it throws, any wrapper already registered with the
    // transaction stays registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped as non-owning, so disposing the result never deletes it.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiContextImpl_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiContextImpl_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Returned as non-owning regardless of any current transaction.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiContextImpl_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the inherited createObject so that the result is typed as this class; it follows the
  /// same ownership rule as cast.
  /// </summary>
  public new static AECGiContextImpl createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGiContextImpl_createObject();
    AECGiContextImpl ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECGiContextImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECGiContextImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECGiContextImpl)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each Initialize overload calls its own native entry point. The overloads with fewer arguments
  /// map to native overloads with fewer parameters, and omitted arguments are not supplied from C#.
  /// The bool result is the native return value, passed through unchanged.
  /// </summary>
  public bool Initialize(EntityStub Entity, Teigha.Core.OdGiCommonDraw pOdDraw, AECGiViewport pViewportOverride) {
    bool ret = CyneNix.AECGiContextImpl_Initialize__SWIG_0(swigCPtr, EntityStub.getCPtr(Entity), Teigha.Core.OdGiCommonDraw.getCPtr(pOdDraw), AECGiViewport.getCPtr(pViewportOverride));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Initialize(EntityStub Entity, Teigha.Core.OdGiCommonDraw pOdDraw) {
    bool ret = CyneNix.AECGiContextImpl_Initialize__SWIG_1(swigCPtr, EntityStub.getCPtr(Entity), Teigha.Core.OdGiCommonDraw.getCPtr(pOdDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Initialize(EntityStub Entity) {
    bool ret = CyneNix.AECGiContextImpl_Initialize__SWIG_2(swigCPtr, EntityStub.getCPtr(Entity));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// C# picks between these overloads and the OdGiCommonDraw ones from the declared type of the
  /// argument at compile time, not from its runtime type.
  /// </summary>
  public bool Initialize(EntityStub Entity, Teigha.Core.OdGiViewportDraw pOdDraw, AECGiViewport pViewportOverride) {
    bool ret = CyneNix.AECGiContextImpl_Initialize__SWIG_3(swigCPtr, EntityStub.getCPtr(Entity), Teigha.Core.OdGiViewportDraw.getCPtr(pOdDraw), AECGiViewport.getCPtr(pViewportOverride));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Initialize(EntityStub Entity, Teigha.Core.OdGiViewportDraw pOdDraw) {
    bool ret = CyneNix.AECGiContextImpl_Initialize__SWIG_4(swigCPtr, EntityStub.getCPtr(Entity), Teigha.Core.OdGiViewportDraw.getCPtr(pOdDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Initialize(EntityStub Entity, AECGiDraw pParentDraw) {
    bool ret = CyneNix.AECGiContextImpl_Initialize__SWIG_5(swigCPtr, EntityStub.getCPtr(Entity), AECGiDraw.getCPtr(pParentDraw));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The object-id arguments are dropped from the end in the shorter overloads below, so supplying
  /// idDispSet without idDispCfg is not possible.
  /// </summary>
  public bool Initialize(EntityStub Entity, AECGiViewport ptrViewport, Teigha.TD.OdDbObjectId idDispCfg, Teigha.TD.OdDbObjectId idDispSet, Teigha.TD.OdDbObjectId idDispTheme) {
    bool ret = CyneNix.AECGiContextImpl_Initialize__SWIG_6(swigCPtr, EntityStub.getCPtr(Entity), AECGiViewport.getCPtr(ptrViewport), Teigha.TD.OdDbObjectId.getCPtr(idDispCfg), Teigha.TD.OdDbObjectId.getCPtr(idDispSet), Teigha.TD.OdDbObjectId.getCPtr(idDispTheme));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Initialize(EntityStub Entity, AECGiViewport ptrViewport, Teigha.TD.OdDbObjectId idDispCfg, Teigha.TD.OdDbObjectId idDispSet) {
    bool ret = CyneNix.AECGiContextImpl_Initialize__SWIG_7(swigCPtr, EntityStub.getCPtr(Entity), AECGiViewport.getCPtr(ptrViewport), Teigha.TD.OdDbObjectId.getCPtr(idDispCfg), Teigha.TD.OdDbObjectId.getCPtr(idDispSet));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Initialize(EntityStub Entity, AECGiViewport ptrViewport, Teigha.TD.OdDbObjectId idDispCfg) {
    bool ret = CyneNix.AECGiContextImpl_Initialize__SWIG_8(swigCPtr, EntityStub.getCPtr(Entity), AECGiViewport.getCPtr(ptrViewport), Teigha.TD.OdDbObjectId.getCPtr(idDispCfg));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool Initialize(EntityStub Entity, AECGiViewport ptrViewport) {
    bool ret = CyneNix.AECGiContextImpl_Initialize__SWIG_9(swigCPtr, EntityStub.getCPtr(Entity), AECGiViewport.getCPtr(ptrViewport));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Makes no managed-side change; it only forwards the request to the native object.
  /// </summary>
  public void RemoveViewport() {
    CyneNix.AECGiContextImpl_RemoveViewport(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.TD.OdDbEntity GetInitialEntity() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The entity pointer follows the transaction ownership rule, so without a transaction the
    // caller's wrapper deletes the returned entity when disposed.
    IntPtr cPtr = CyneNix.AECGiContextImpl_GetInitialEntity(swigCPtr);
    Teigha.TD.OdDbEntity ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((Teigha.TD.OdDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (Teigha.TD.OdDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (Teigha.TD.OdDbEntity)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override AECGiViewport GetViewport() {
    // Unlike GetInitialEntity, the viewport is wrapped as non-owning, so disposing the result
    // leaves the native viewport in place.
    AECGiViewport ret = (AECGiViewport)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECGiContextImpl_GetViewport(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.TD.OdDbObjectId GetDisplayConfiguration() {
    // Each call creates a new OdDbObjectId wrapper that owns its native copy. It is not registered
    // with any memory transaction, so the caller is responsible for disposing it.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECGiContextImpl_GetDisplayConfiguration(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetDefaultCutPlane() {
    // The cut-plane values are returned unchanged from the native side, with no conversion here.
    double ret = CyneNix.AECGiContextImpl_GetDefaultCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetBelowCutPlane() {
    double ret = CyneNix.AECGiContextImpl_GetBelowCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double GetAboveCutPlane() {
    double ret = CyneNix.AECGiContextImpl_GetAboveCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.TD.OdDbObjectId GetDisplaySet() {
    // Like GetDisplayConfiguration, this returns a new owning id wrapper on each call.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECGiContextImpl_GetDisplaySet(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.TD.OdDbObjectId GetDisplayTheme() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECGiContextImpl_GetDisplayTheme(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload taking an entity id passes it to the native lookup; both overloads return a
  /// wrapper under the transaction ownership rule.
  /// </summary>
  public override AECDispCompEnt GetDisplayThemeComp(Teigha.TD.OdDbObjectId idEntity) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECGiContextImpl_GetDisplayThemeComp__SWIG_0(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntity));
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override AECDispCompEnt GetDisplayThemeComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The parameterless overload uses a separate native entry point, with no id argument supplied.
    IntPtr cPtr = CyneNix.AECGiContextImpl_GetDisplayThemeComp__SWIG_1(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetDispRepsForObject(Teigha.TD.OdDbObjectId idObject, SWIGTYPE_p_std__vectorT_OdDbObjectId_t aResult) {
    // aResult is a caller-supplied native vector that the native call fills in. The bool is the
    // native return value, and the vector's contents are not read or checked here.
    bool ret = CyneNix.AECGiContextImpl_GetDispRepsForObject(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject), SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetDispRepsForStandaloneObject(Teigha.TD.OdDbObject pObject, SWIGTYPE_p_std__vectorT_OdDbObjectId_t aResult) {
    // Takes an object instance instead of an id, for objects looked up by instance rather than by
    // id. The result is handled as in GetDispRepsForObject.
    bool ret = CyneNix.AECGiContextImpl_GetDispRepsForStandaloneObject(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), SWIGTYPE_p_std__vectorT_OdDbObjectId_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetDispPropsForObject(Teigha.TD.OdDbObjectId idObject, SWIGTYPE_p_std__vectorT_std__pairT_OdDbObjectId_OdDbObjectId_t_t aResult) {
    // Fills a caller-supplied native vector of id pairs; as with the display-rep lookups, the
    // native call writes the results.
    bool ret = CyneNix.AECGiContextImpl_GetDispPropsForObject(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idObject), SWIGTYPE_p_std__vectorT_std__pairT_OdDbObjectId_OdDbObjectId_t_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool GetDispPropsForStandaloneObject(Teigha.TD.OdDbObject pObject, SWIGTYPE_p_std__vectorT_std__pairT_OdDbObjectId_OdDbObjectId_t_t aResult) {
    // Same as GetDispPropsForObject, but takes an object instance instead of an id.
    bool ret = CyneNix.AECGiContextImpl_GetDispPropsForStandaloneObject(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), SWIGTYPE_p_std__vectorT_std__pairT_OdDbObjectId_OdDbObjectId_t_t.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
