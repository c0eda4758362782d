/*
 * Wraps a native label style in a managed class: each method passes the stored native handle
 * swigCPtr to a matching CyneNix entry point, then checks CyneNix.SWIGPendingException and
 * rethrows anything the native side recorded before it returns. Instances come from the
 * constructor, from cast or from createObject, and the latter two look at the current
 * MemoryTransaction to decide which wrapper the caller receives. Dispose releases the native
 * object under a per-instance lock, clears the handle and then chains to the base Dispose. The
 * collector object id is read and written through GetLabelStyleCollector and
 * SetLabelStyleCollector.
 */
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>Corresponding C++ library: axaecDb20</para>
/// </summary>
public class AECCDbLabelStyle : Teigha.Civil.AECCDbAnnotation {
  /// <summary>
  /// Native pointer of this class's own type, kept apart from the upcast pointer handed to the base
  /// constructor; every native call in this class passes it, and Dispose resets it to a zero
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only by Dispose; a field initializer creates it, so it exists even when
  /// Dispose runs from the finalizer.
  /// </summary>
  private System.Object locker = new System.Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbLabelStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbLabelStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    // The HandleRef names this wrapper as its owner, so the wrapper stays reachable for the length
    // of each native call that receives swigCPtr.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbLabelStyle obj) {
    // A null wrapper maps to a zero handle, so passing null on to a native call hands it a null
    // pointer instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbLabelStyle() {
    // The finalizer runs only if Dispose was never called, because Dispose calls
    // GC.SuppressFinalize.
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means this level was already released, so deletion is skipped and only the
    // base class is disposed.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Re-checked under the lock, because two threads can both pass the outer test and only
          // the first one to enter may delete the native object.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The ownership flag is cleared before the delete call so that a later Dispose on this
            // wrapper cannot delete the same object again.
            swigCMemOwn = false;
            CyneNix.delete_AECCDbLabelStyle(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // After this, later calls from this wrapper pass a zero handle, and a repeated Dispose skips
      // straight to the base class.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    GC.SuppressFinalize(this);
    // Chains to the base Dispose only after this level's handle is cleared, so each level of the
    // hierarchy runs its own clean-up in turn.
    base.Dispose();
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdSmartPtr&lt; OdDbObject &gt; AECCDbLabelStyle::cast(const OdRxObject *pObj)</para>
  /// </summary>
  public static AECCDbLabelStyle cast(Teigha.Core.OdRxObject pObj) {
    // A null transaction selects the plain path below; otherwise the transaction and the caller
    // each receive a separate wrapper over the same native pointer ret.
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCDbLabelStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCDbLabelStyle obj = null;
    if (memoryTransaction != null) {
      // The wrapper registered with the transaction is built with true; the one returned to the
      // caller is built with false.
      memoryTransaction.AddObject((AECCDbLabelStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECCDbLabelStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECCDbLabelStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // The exception check runs after the wrappers are built, so on a native failure a wrapper may
    // already be registered with the transaction when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdRxClass* AECCDbLabelStyle::desc()</para>
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    // Needs no instance, so it can be called before any label style exists; the class wrapper is
    // built with false.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbLabelStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdRxClass* AECCDbLabelStyle::isA()</para>
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this goes through the instance handle, so it reports the class of the native
    // object this wrapper points at.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbLabelStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: void* AECCDbLabelStyle::queryX(const OdRxClass *protocolClass) const</para>
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbLabelStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: static OdSmartPtr&lt; AECCDbLabelStyle &gt; AECCDbLabelStyle::createObject()</para>
  /// </summary>
  new public static AECCDbLabelStyle createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCDbLabelStyle_createObject();
    AECCDbLabelStyle obj = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECCDbLabelStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECCDbLabelStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECCDbLabelStyle)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdUInt16 AECCDbLabelStyle::GetAECType() const</para>
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbLabelStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual void AECCDbLabelStyle::referenceModule() const</para>
  /// </summary>
  new public void referenceModule() {
    CyneNix.AECCDbLabelStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdResult AECCDbLabelStyle::dxfInFields(OdDbDxfFiler *pFiler)</para>
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int result is cast directly to OdResult without any range check.
    int ret = CyneNix.AECCDbLabelStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual void AECCDbLabelStyle::dxfOutFields(OdDbDxfFiler *pFiler) const</para>
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbLabelStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdDbObjectId AECCDbLabelStyle::GetParent() const</para>
  /// </summary>
  public virtual Teigha.TD.OdDbObjectId GetParent() {
    // Declared virtual here and overridden by the collector subclass, which calls its own native
    // getter.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbLabelStyle_GetParent(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdDbObjectId AECCDbLabelStyle::GetLabelStyleCollector() const</para>
  /// </summary>
  public Teigha.TD.OdDbObjectId GetLabelStyleCollector() {
    // Each call returns a new OdDbObjectId wrapper, built with true over the pointer that the
    // native getter returns.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbLabelStyle_GetLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: void AECCDbLabelStyle::SetLabelStyleCollector(const OdDbObjectId &amp;idLabelStyleCollector)</para>
  /// </summary>
  public void SetLabelStyleCollector(Teigha.TD.OdDbObjectId idLabelStyleCollector) {
    // The id is passed by handle, so a null argument reaches the native setter as a zero handle
    // through getCPtr.
    CyneNix.AECCDbLabelStyle_SetLabelStyleCollector(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idLabelStyleCollector));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
