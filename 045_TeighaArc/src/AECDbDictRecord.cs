/*
 * Wraps a native AEC dictionary record, the base of AECDbDcContent, so managed code can create,
 * cast and save records and can read or set their description, name and classification array. Each
 * member passes the native pointer in swigCPtr to a CyneNix entry point, then rethrows any
 * exception left pending. When a MemoryTransaction is current, the wrappers returned from cast,
 * createObject and GetClassificationArray are non-owning, and an owning copy of each is handed to
 * the transaction.
 */
namespace Teigha.Arc {
  using global::System;
  using global::System.Runtime.CompilerServices;
  using global::System.Collections;
  using global::System.Runtime.InteropServices;
  using global::System.ComponentModel;
  using global::System.IO;
  



  using Teigha.Core;
  using Teigha.TD;

/// <summary>
/// Middle layer between AECDbObject and its record subclasses; each layer keeps its own handle to
/// one native object.
/// </summary>
public class AECDbDictRecord : AECDbObject {
  private HandleRef swigCPtr;
  private Object locker = new Object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDictRecord(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDictRecord_SWIGUpcast(cPtr), cMemoryOwn)
  {
    // Keeps the pointer typed for this class, while the base class receives the upcast pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDictRecord obj) {
    // A null wrapper gives a zero handle, which lets native code receive a missing argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The instance lock stops two Dispose calls from both reaching the delete below.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes the object, and it clears the flag first so the delete
        // cannot run a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDictRecord(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Always reached, so the base handles are released even after this handle has been cleared.
      base.Dispose(disposing);
    }
  }







  /// <summary>
  /// Native code returns the cast pointer, which is wrapped under the transaction rule. A pending
  /// exception is thrown only after the wrapping is done.
  /// </summary>
  public static new AECDbDictRecord cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDictRecord_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDictRecord retObj = null;
    if (mtr != null)
    {
        // The transaction keeps the owning wrapper and the caller gets a non-owning one. The
        // caller's wrapper stops being valid once the transaction frees the object.
        mtr.AddObject((AECDbDictRecord)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDictRecord), ret, true));
        retObj = (AECDbDictRecord)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDictRecord), ret, false);
    }
    else
        retObj = (AECDbDictRecord)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDictRecord),ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }


  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDictRecord_desc(), false);      
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDictRecord_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }




  /// <summary>
  /// The untyped helper picks the managed type from the native object and does not take ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDictRecord_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native record, with ownership decided by the presence of a current
  /// transaction.
  /// </summary>
  public static new AECDbDictRecord createObject() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDictRecord_createObject();
    AECDbDictRecord retObj = null;
    if (mtr != null)
    {
        mtr.AddObject((AECDbDictRecord)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDictRecord), ret, true));
        retObj = (AECDbDictRecord)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDictRecord), ret, false);
    }
    else
        retObj = (AECDbDictRecord)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDictRecord),ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDictRecord_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDictRecord_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast to OdResult without a range check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDictRecord_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDictRecord_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetDictRecordDescription() {
    string ret = CyneNix.AECDbDictRecord_GetDictRecordDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends strDescription to native code, where it is stored. GetDictRecordDescription reads it
  /// back.
  /// </summary>
  public void SetDictRecordDescription(string strDescription) {
    CyneNix.AECDbDictRecord_SetDictRecordDescription(swigCPtr, strDescription);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the native array under the transaction ownership rule.
  /// </summary>
  public AECClassificationArray GetClassificationArray() {
    MemoryTransaction mtr = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDictRecord_GetClassificationArray(swigCPtr);
    AECClassificationArray retObj = null;
    if (mtr != null)
    {
        // The untyped helper chooses the wrapper type, and the explicit cast to
        // AECClassificationArray throws InvalidCastException if another type is returned.
        mtr.AddObject((AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        retObj = (AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else
        retObj = (AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj;
  }

  /// <summary>
  /// Returns the record's name as native code reports it. This class offers no setter for the name.
  /// </summary>
  public string GetName() {
    string ret = CyneNix.AECDbDictRecord_GetName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }



  /// <summary>
  /// Names the native class straight from a raw pointer, with no wrapper needed.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDictRecord_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  /// <summary>
  /// A plain pass-through to drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    return this.drawableType();
  }
}

}
