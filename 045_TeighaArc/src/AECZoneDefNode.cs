/*
 * Wraps a native AECZoneDefNode object. Every member forwards the handle in swigCPtr to a CyneNix
 * function and rethrows any exception the native call left pending. Besides creation, casting,
 * class queries and DXF field input and output, it exposes plain settings stored on the native
 * object: name, description, a zone style id, four boolean flags and an indexed list of modifier
 * ids. Object ids returned by GetZoneStyle and GetModifierByIndex use the same MemoryTransaction
 * ownership rule as createObject and cast: an open transaction owns the native value, otherwise
 * the returned wrapper does.
 */
namespace Teigha.Arc {


public class AECZoneDefNode : AECAbstractTreeNodeSpace {
  /// <summary>
  /// Handle for this class's view of the native object. The base class holds a separate handle
  /// obtained through the upcast function.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base gets the upcast pointer, this class keeps cPtr unchanged, and cMemoryOwn tells
  /// Dispose whether it may delete the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECZoneDefNode(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECZoneDefNode_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECZoneDefNode obj) {
    // A null argument becomes a zero handle, so the native call receives a null pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        // Ownership is dropped before deleting, so a second Dispose cannot delete the same object.
        // A non-owning wrapper just forgets its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECZoneDefNode(swigCPtr);
        }
        // The handle is zeroed so later Dispose calls do nothing here and proceed straight to
        // base.Dispose.
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// If a MemoryTransaction is open, the transaction gets the owning wrapper and the caller gets a
  /// non-owning one over the same pointer. Otherwise the caller's wrapper owns the native object
  /// and deletes it on Dispose.
  /// </summary>
  public static AECZoneDefNode cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    global::System.IntPtr cPtr = CyneNix.AECZoneDefNode_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECZoneDefNode ret = null;
    if(mt != null) {
      mt.AddObject((AECZoneDefNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneDefNode), cPtr, true));
      ret = (AECZoneDefNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneDefNode), cPtr, false);
    } else
      ret = (AECZoneDefNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneDefNode), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing it leaves the native
    // descriptor in place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECZoneDefNode_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Returns the runtime class of this instance as a non-owning wrapper.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECZoneDefNode_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a protocol extension for protocolClass. The result is wrapped without a fixed type
  /// and without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    global::System.IntPtr cPtr = CyneNix.AECZoneDefNode_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass));
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native object with the same ownership split as cast.
  /// </summary>
  public static AECZoneDefNode createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    global::System.IntPtr cPtr = CyneNix.AECZoneDefNode_createObject();
    AECZoneDefNode ret = null;
    if(mt != null) {
      mt.AddObject((AECZoneDefNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneDefNode), cPtr, true));
      ret = (AECZoneDefNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneDefNode), cPtr, false);
    } else
      ret = (AECZoneDefNode)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECZoneDefNode), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECZoneDefNode_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() { CyneNix.AECZoneDefNode_referenceModule(swigCPtr); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The native status comes back as an int and is cast to OdResult unchecked.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECZoneDefNode_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECZoneDefNode_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The name is read from the native object on each call, with no caching on this side, so SetName
  /// is visible immediately.
  /// </summary>
  public string GetName() {
    string ret = CyneNix.AECZoneDefNode_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) { CyneNix.AECZoneDefNode_SetName(swigCPtr, strName); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Like GetName, each call goes to the native object.
  /// </summary>
  public string GetNodeDescription() {
    string ret = CyneNix.AECZoneDefNode_GetNodeDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetNodeDescription(string strDescription) { CyneNix.AECZoneDefNode_SetNodeDescription(swigCPtr, strDescription); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The returned OdDbObjectId is a new wrapper over the native id value. An open transaction holds
  /// the owning copy, so the caller's copy must not outlive that transaction.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetZoneStyle() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    global::System.IntPtr cPtr = CyneNix.AECZoneDefNode_GetZoneStyle(swigCPtr);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the handle of idStyle is passed, and a null id becomes a zero handle through getCPtr.
  /// </summary>
  public void SetZoneStyle(Teigha.TD.OdDbObjectId idStyle) { CyneNix.AECZoneDefNode_SetZoneStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Each of the four flags is a separate native bool with its own getter and setter, and none of
  /// the setters affects the others here.
  /// </summary>
  public bool IsCalculateArea() {
    bool ret = CyneNix.AECZoneDefNode_IsCalculateArea(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCalculateArea(bool bCalculate) { CyneNix.AECZoneDefNode_SetIsCalculateArea(swigCPtr, bCalculate); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  public bool IsCalculatePerimeter() {
    bool ret = CyneNix.AECZoneDefNode_IsCalculatePerimeter(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsCalculatePerimeter(bool bCalculate) { CyneNix.AECZoneDefNode_SetIsCalculatePerimeter(swigCPtr, bCalculate); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Getter for one of the inclusion flags, set through SetCanIncludeSpaces.
  /// </summary>
  public bool CanIncludeSpaces() {
    bool ret = CyneNix.AECZoneDefNode_CanIncludeSpaces(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCanIncludeSpaces(bool bInclude) { CyneNix.AECZoneDefNode_SetCanIncludeSpaces(swigCPtr, bInclude); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Getter for the other inclusion flag, set through SetCanIncludeZones.
  /// </summary>
  public bool CanIncludeZones() {
    bool ret = CyneNix.AECZoneDefNode_CanIncludeZones(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetCanIncludeZones(bool bInclude) { CyneNix.AECZoneDefNode_SetCanIncludeZones(swigCPtr, bInclude); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The count is returned as a uint from the native object.
  /// </summary>
  public uint GetModifierCount() {
    uint ret = CyneNix.AECZoneDefNode_GetModifierCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iIndex is passed to the native side with no range check on this side. The returned id follows
  /// the transaction ownership rule used by GetZoneStyle.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetModifierByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    
    global::System.IntPtr cPtr = CyneNix.AECZoneDefNode_GetModifierByIndex(swigCPtr, iIndex);
    Teigha.TD.OdDbObjectId ret = null;
    if(mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    // A native error for this index surfaces here, after the id wrapper has been built.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds the modifier id to the native list through its handle.
  /// </summary>
  public void AddModifier(Teigha.TD.OdDbObjectId idModifier) { CyneNix.AECZoneDefNode_AddModifier(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idModifier)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Removal is by id value, not by index, and the id is passed as its handle.
  /// </summary>
  public void RemoveModifier(Teigha.TD.OdDbObjectId idModifier) { CyneNix.AECZoneDefNode_RemoveModifier(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idModifier)); if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Pointer-based and static, so it works without a wrapper instance.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECZoneDefNode_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
