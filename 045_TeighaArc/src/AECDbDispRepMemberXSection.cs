/*
 * Exposes a native display-representation object, derived here from AECSDbDispRepMember, to
 * managed code through thin forwarding members. Each call passes swigCPtr to a matching CyneNix
 * function and then checks CyneNix.SWIGPendingException, turning a native error into a managed
 * throw. Ownership rides on the inherited swigCMemOwn flag: Dispose deletes only when it is set.
 * The static cast and createObject factories set it on whichever wrapper should own the pointer,
 * depending on whether a memory transaction is current.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {
public class AECDbDispRepMemberXSection : AECSDbDispRepMember {
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepMemberXSection(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepMemberXSection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native functions receive a null pointer instead of
  /// the call failing on obj.swigCPtr.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepMemberXSection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock on this covers the whole sequence, so two threads disposing the same wrapper cannot
    // both reach the native delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepMemberXSection(swigCPtr);
        }
        // Resetting to a zero handle makes the outer check fail on any later Dispose, so this
        // level deletes the native object at most once per wrapper.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public new static AECDbDispRepMemberXSection cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMemberXSection_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepMemberXSection result;
    if (memoryTr != null) {
      memoryTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMemberXSection), ret, true) as AECDbDispRepMemberXSection);
      AECDbDispRepMemberXSection autoref = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMemberXSection), ret, false) as AECDbDispRepMemberXSection;
      result = autoref;
    }
    else
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMemberXSection), ret, true) as AECDbDispRepMemberXSection;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  /// <summary>
  /// desc reads the class descriptor with no instance needed, whereas isA below reads it through
  /// this object's pointer; both wrap the result with ownership false.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMemberXSection_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepMemberXSection_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result goes through the untyped odrxCreateObjectInternal, so it comes back as a plain,
  /// non-owned OdRxObject that callers cast as needed.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepMemberXSection_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public new static AECDbDispRepMemberXSection createObject() {
    Teigha.Core.MemoryTransaction memoryTr = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispRepMemberXSection_createObject();
    AECDbDispRepMemberXSection result;
    // A new native object is wrapped twice when a transaction is open: the transaction gets the
    // wrapper flagged true, the caller the one flagged false. Example: disposing the caller's
    // wrapper clears its handle but skips delete_AECDbDispRepMemberXSection, because its
    // swigCMemOwn is false.
    if (memoryTr != null) {
      memoryTr.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMemberXSection), ret, true) as AECDbDispRepMemberXSection);
      AECDbDispRepMemberXSection autoref = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMemberXSection), ret, false) as AECDbDispRepMemberXSection;
      result = autoref;
    }
    else
      result = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepMemberXSection), ret, true) as AECDbDispRepMemberXSection;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return result;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispRepMemberXSection_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so the pending-exception check is its only way to report a native failure.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispRepMemberXSection_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispRepMemberXSection_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispRepMemberXSection_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and given a raw pointer, so it can name a native object's class without a managed
  /// wrapper for it.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispRepMemberXSection_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
