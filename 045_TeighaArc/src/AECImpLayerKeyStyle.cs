/*
 * Wraps a native layer key style object through a handle, forwarding each call to a CyneNix entry
 * point and turning any pending native error into a managed exception right after it. Instances
 * come from createObject or cast, and whether a memory transaction is current decides who owns the
 * native object. Through the wrapper a caller reads and writes the style's name, its layer key
 * definitions and its override name pairs, and serializes them through DWG and DXF filers.
 * Dispose, called directly or from the finalizer, deletes the native object only when this wrapper
 * owns it and then hands on to the base class.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECImpLayerKeyStyle : AECImpDictRecord {
  /// <summary>
  /// Points at this class's own native object, while the base class gets the upcast pointer.
  /// Dispose resets it to a zero handle, and that zero is how a released wrapper is told apart from
  /// a live one.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock around the owned delete in Dispose, so two threads disposing at once can't
  /// both delete the same native object.
  /// </summary>
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECImpLayerKeyStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpLayerKeyStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpLayerKeyStyle obj) {
    // A null wrapper maps to a zero handle, so native calls get a null pointer instead of the
    // managed side throwing on obj.swigCPtr.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECImpLayerKeyStyle() {
    // The finalizer reuses Dispose; the cleared ownership flag and zeroed handle stop a second run
    // from deleting again.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Ownership is tested again inside the lock because another thread may have deleted the
          // object between the outer test and taking the lock. The flag is cleared before the
          // delete call, so a later or reentrant Dispose can't delete twice.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                     swigCMemOwn = false;
                CyneNix.delete_AECImpLayerKeyStyle(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The handle is zeroed whether or not this wrapper owned the object, so later calls through
      // this wrapper pass a null pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // After an explicit Dispose the finalizer no longer runs, and base.Dispose then runs for the
    // base class's state.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  public static new AECImpLayerKeyStyle cast(Teigha.Core.OdRxObject pObj) {
    // With a current memory transaction, an owning wrapper is registered with the transaction and
    // the caller gets a second, non-owning wrapper over the same pointer. The native object's
    // lifetime is then tied to the transaction, and disposing the returned wrapper doesn't delete
    // it. With no transaction, the returned wrapper owns the object.
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpLayerKeyStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpLayerKeyStyle retValue = null;
    if (mTrans != null) {
      mTrans.AddObject((AECImpLayerKeyStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      retValue = (AECImpLayerKeyStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      retValue = (AECImpLayerKeyStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The pending-exception check runs after the wrapper is built, so a native failure throws here
    // instead of returning that wrapper.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public static new Teigha.Core.OdRxClass desc() {
    // desc, isA and queryX wrap their result without ownership, so disposing what they return
    // never deletes the native class or object.
    Teigha.Core.OdRxClass retValue = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpLayerKeyStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass retValue = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpLayerKeyStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject retValue = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpLayerKeyStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public new static AECImpLayerKeyStyle createObject() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A new native object follows the same rule as cast: the transaction owns it when one is
    // current, otherwise the returned wrapper does.
    IntPtr cPtr = CyneNix.AECImpLayerKeyStyle_createObject();
    AECImpLayerKeyStyle retValue = null;
    if (mTrans != null) {
      mTrans.AddObject((AECImpLayerKeyStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      retValue = (AECImpLayerKeyStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      retValue = (AECImpLayerKeyStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public override ushort GetAECType() {
    ushort retValue = CyneNix.AECImpLayerKeyStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void referenceModule() {
    CyneNix.AECImpLayerKeyStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    // The native result arrives as an int and is cast to OdResult unchanged, so whatever code the
    // native side returns reaches the caller as is.
    int retValue = CyneNix.AECImpLayerKeyStyle_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)retValue;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpLayerKeyStyle_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int retValue = CyneNix.AECImpLayerKeyStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)retValue;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpLayerKeyStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetDefinitionCount() {
    // The index passed to GetDefinitionByIndex goes straight to native code. No managed range
    // check exists against this count, so an out-of-range value is handled only on the native
    // side.
    uint retValue = CyneNix.AECImpLayerKeyStyle_GetDefinitionCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public AECLayerKeyDefinition GetDefinitionByIndex(uint iIndex) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpLayerKeyStyle_GetDefinitionByIndex(swigCPtr, iIndex);
    AECLayerKeyDefinition retValue = null;
    if (mTrans != null) {
      mTrans.AddObject((AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      retValue = (AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      retValue = (AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public AECLayerKeyDefinition GetDefinitionByLayerKey(string strLayerKey) {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The lookup is by key string rather than by position, and the returned definition follows the
    // same transaction ownership rule as the index lookup.
    IntPtr cPtr = CyneNix.AECImpLayerKeyStyle_GetDefinitionByLayerKey(swigCPtr, strLayerKey);
    AECLayerKeyDefinition retValue = null;
    if (mTrans != null) {
      mTrans.AddObject((AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      retValue = (AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      retValue = (AECLayerKeyDefinition)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public AECImpArray GetDefinitions() {
    Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The whole definition collection comes back as one AECImpArray wrapper under the transaction
    // ownership rule.
    IntPtr cPtr = CyneNix.AECImpLayerKeyStyle_GetDefinitions(swigCPtr);
    AECImpArray retValue = null;
    if (mTrans != null) {
      mTrans.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      retValue = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      retValue = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public string GetName() {
    string retValue = CyneNix.AECImpLayerKeyStyle_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void SetName(string strName) {
    CyneNix.AECImpLayerKeyStyle_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetOverrideCount() {
    // GetOverrideByIndex and GetNewNameByIndex both take an index in the range this count implies,
    // and neither checks it on the managed side.
    uint retValue = CyneNix.AECImpLayerKeyStyle_GetOverrideCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public string GetOverrideByIndex(uint iIndex) {
    string retValue = CyneNix.AECImpLayerKeyStyle_GetOverrideByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public string GetNewNameByIndex(uint iIndex) {
    string retValue = CyneNix.AECImpLayerKeyStyle_GetNewNameByIndex(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retValue;
  }

  public void AddOverride(string strName, string strNewName) {
    // Both strings go to the native object in one call. RemoveOverride identifies an entry by the
    // strName argument alone.
    CyneNix.AECImpLayerKeyStyle_AddOverride(swigCPtr, strName, strNewName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveOverride(string strName) {
    CyneNix.AECImpLayerKeyStyle_RemoveOverride(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
