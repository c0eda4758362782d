/*
 * Wraps a native AECSMemberComponent object so managed code can create or cast to it and read and
 * write its name, index, start and end X offsets, priority and material. It also fetches the start
 * and end node components and runs the object's DXF field input and output. Every method passes
 * the stored native pointer to a CyneNix entry point, then turns any error left pending by that
 * call into a managed exception. The factory methods decide wrapper ownership by whether a
 * MemoryTransaction is open. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECSMemberComponent : AECImpObj {
  /// <summary>
  /// The native pointer for this class. It is kept apart from the base class's pointer, which the
  /// constructor sets from the upcast pointer. Dispose zeroes it, so a second Dispose skips the
  /// delete.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// The base receives the pointer converted by SWIGUpcast, while this wrapper keeps the original
  /// cPtr. cMemoryOwn decides whether Dispose later deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECSMemberComponent(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSMemberComponent_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so a native call given a null argument receives a null
  /// pointer instead of failing here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECSMemberComponent obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so two threads cannot both pass the zero check and delete the object
  /// twice. Ownership is cleared before delete_AECSMemberComponent runs, and the handle is zeroed
  /// afterwards. Repeated calls therefore only reach base.Dispose, which runs every time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECSMemberComponent(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject through the native cast and wraps the pointer that comes back.
  /// </summary>
  public static new AECSMemberComponent cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction openTr_17 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSMemberComponent_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECSMemberComponent ret = null;
    // With an open transaction, the owning wrapper goes to the transaction and the caller gets a
    // second, non-owning wrapper over the same pointer. Disposing the returned object then leaves
    // the native object alive. Without a transaction, the caller's wrapper owns it.
    if(openTr_17 != null) {
      openTr_17.AddObject(ret = (AECSMemberComponent) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberComponent), cPtr, true));
      ret = (AECSMemberComponent) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberComponent), cPtr, false);
    }
    else
      ret = (AECSMemberComponent) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberComponent), cPtr, true);
    // A native error is recorded as pending during the call. This check rethrows it as a managed
    // exception after the wrapper is built, and the same check follows every native call in this
    // class.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor is wrapped with ownership false, so disposing the returned OdRxClass leaves the
  /// native descriptor in place. isA follows the same rule for the instance's runtime class.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberComponent_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECSMemberComponent_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses the untyped factory, so the wrapper's type follows the native object's class. The result
  /// is non-owning.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECSMemberComponent_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native object and wraps it under the same transaction ownership rule as cast.
  /// </summary>
  public new static AECSMemberComponent createObject() {
    Teigha.Core.MemoryTransaction openTr_17 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSMemberComponent_createObject();
    AECSMemberComponent ret = null;
    if(openTr_17 != null) {
      openTr_17.AddObject(ret = (AECSMemberComponent) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberComponent), cPtr, true));
      ret = (AECSMemberComponent) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberComponent), cPtr, false);
    }
    else
      ret = (AECSMemberComponent) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECSMemberComponent), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so a call made through an AECImpObj reference does not reach this method.
  /// </summary>
  public virtual new ushort GetAECType() {
    ushort ret = CyneNix.AECSMemberComponent_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECSMemberComponent_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result arrives as an int and is converted to OdResult unchecked. A code with no
  /// named member still becomes an OdResult value.
  /// </summary>
  public virtual new Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECSMemberComponent_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual new void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECSMemberComponent_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The untyped factory builds the wrapper. The explicit cast throws InvalidCastException if that
  /// wrapper is not an AECSMemberNodeComponent, while a null result passes through as null.
  /// Ownership follows the transaction rule used by cast, and GetEndComponent works the same way.
  /// </summary>
  public AECSMemberNodeComponent GetStartComponent() {
    Teigha.Core.MemoryTransaction openTr_17 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSMemberComponent_GetStartComponent(swigCPtr);
    AECSMemberNodeComponent ret = null;
    if(openTr_17 != null) {
      openTr_17.AddObject(ret = (AECSMemberNodeComponent) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECSMemberNodeComponent) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECSMemberNodeComponent) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECSMemberNodeComponent GetEndComponent() {
    Teigha.Core.MemoryTransaction openTr_17 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECSMemberComponent_GetEndComponent(swigCPtr);
    AECSMemberNodeComponent ret = null;
    if(openTr_17 != null) {
      openTr_17.AddObject(ret = (AECSMemberNodeComponent) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECSMemberNodeComponent) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
      ret = (AECSMemberNodeComponent) Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public string GetName() {
    string ret = CyneNix.AECSMemberComponent_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetName(string strName) {
    CyneNix.AECSMemberComponent_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public ushort GetIndex() {
    ushort ret = CyneNix.AECSMemberComponent_GetIndex(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIndex(ushort iIndex) {
    CyneNix.AECSMemberComponent_SetIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Start and end X offsets pass straight through as doubles, with no range check on the managed
  /// side.
  /// </summary>
  public double GetStartXOffset() {
    double ret = CyneNix.AECSMemberComponent_GetStartXOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStartXOffset(double dOffset) {
    CyneNix.AECSMemberComponent_SetStartXOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetEndXOffset() {
    double ret = CyneNix.AECSMemberComponent_GetEndXOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetEndXOffset(double dOffset) {
    CyneNix.AECSMemberComponent_SetEndXOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Priority and index are ushort values, so the range 0 to 65535 is enforced by the type before
  /// the native call.
  /// </summary>
  public ushort GetPriority() {
    ushort ret = CyneNix.AECSMemberComponent_GetPriority(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPriority(ushort iPriority) {
    CyneNix.AECSMemberComponent_SetPriority(swigCPtr, iPriority);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetMaterial() {
    // The id is wrapped with ownership true, so disposing it frees the native copy.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECSMemberComponent_GetMaterial(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the id's native pointer, so a null id arrives at the native call as a zero handle
  /// through getCPtr.
  /// </summary>
  public void SetMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECSMemberComponent_SetMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer, so it can report the native class name without a wrapper
  /// instance.
  /// </summary>
  protected new static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECSMemberComponent_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
