/*
 * Wraps a native user-defined attribute classification tree node so managed code can create or
 * cast one, read its class descriptors, read and write its DXF fields, and look up the attribute
 * object ids it holds by index or by name. Every member passes the stored native pointer to a
 * CyneNix entry point, then rethrows any exception the native side left pending. The wrapper keeps
 * its own pointer while the AECCDbTreeNode base holds the upcast one. Dispose releases this level
 * first and then calls the base. Instances come from createObject or cast, which also register a
 * wrapper with the current memory transaction when one is open.
 */
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

public class AECCDbUserDefinedAttributeClassification : AECCDbTreeNode {
  /// <summary>
  /// Native pointer as this class sees it. It is reset to a zero handle once disposed, so later
  /// Dispose calls skip the release block.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock that keeps an explicit Dispose and the finalizer from both deleting the
  /// native object.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbUserDefinedAttributeClassification(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbUserDefinedAttributeClassification_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);}

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbUserDefinedAttributeClassification obj) {
    // A null wrapper maps to a zero handle, and that zero handle is what native calls then
    // receive.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbUserDefinedAttributeClassification() {  Dispose();  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Ownership is checked again inside the lock and cleared before the delete, so a second
          // Dispose racing this one sees false and skips the delete.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbUserDefinedAttributeClassification(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Called after this level has cleared its own handle, so the base wrapper releases its state
    // as well.
    base.Dispose();
  }

    new public static AECCDbUserDefinedAttributeClassification cast(Teigha.Core.OdRxObject pObj) {
      // With a transaction open, one wrapper built with true is added to the transaction and a
      // second one built with false goes to the caller. With no transaction, the caller gets the
      // wrapper built with true.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr pCloneObj = CyneNix.AECCDbUserDefinedAttributeClassification_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECCDbUserDefinedAttributeClassification ret = null;
      if (mt != null) {
        mt.AddObject((AECCDbUserDefinedAttributeClassification)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, true));
        ret = (AECCDbUserDefinedAttributeClassification)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, false);
      } else {
        ret = (AECCDbUserDefinedAttributeClassification)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, true);
      }
      // Checked only after the wrappers exist, so when the native call failed, any wrapper already
      // added to the transaction stays there.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static new Teigha.Core.OdRxClass desc() {
      // Descriptor wrappers are built with false, unlike the objects returned by cast and
      // createObject.
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbUserDefinedAttributeClassification_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbUserDefinedAttributeClassification_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      // The result comes back typed only as OdRxObject, so callers cast it to the protocol type
      // they asked for.
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbUserDefinedAttributeClassification_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }


  /// <summary>
  /// Same transaction handling as cast, but the pointer comes from a newly created native object
  /// instead of a conversion of an existing one.
  /// </summary>
  public static AECCDbUserDefinedAttributeClassification createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr pCloneObj = CyneNix.AECCDbUserDefinedAttributeClassification_createObject();
    AECCDbUserDefinedAttributeClassification ret = null;
    if (mt != null) {
      mt.AddObject((AECCDbUserDefinedAttributeClassification)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, true));
      ret = (AECCDbUserDefinedAttributeClassification)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, false);
    } else {
      ret = (AECCDbUserDefinedAttributeClassification)Teigha.Core.Helpers.odrxCreateObjectInternal(pCloneObj, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbUserDefinedAttributeClassification_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCDbUserDefinedAttributeClassification_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result code is converted to OdResult and returned unchanged. Only a pending
    // native exception becomes a throw.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECCDbUserDefinedAttributeClassification_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbUserDefinedAttributeClassification_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetUserDefinedAttributesCount() {
    uint ret = CyneNix.AECCDbUserDefinedAttributeClassification_GetUserDefinedAttributesCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetUserDefinedAttribute(uint iIndex) {
    // Index lookup; use GetUserDefinedAttributesCount as the bound to walk every entry. The
    // returned id wrapper is built with true.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbUserDefinedAttributeClassification_GetUserDefinedAttribute__SWIG_0(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetUserDefinedAttribute(string strName) {
    // Name lookup through a separate native overload; the string goes to CyneNix unchanged.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbUserDefinedAttributeClassification_GetUserDefinedAttribute__SWIG_1(swigCPtr, strName), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
