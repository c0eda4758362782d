/*
 * Wraps a native label style collector, which derives from the label style above and adds access
 * to component object ids. Each method forwards swigCPtr to a CyneNix entry point and afterwards
 * rethrows any pending native exception. Components are counted with GetComponentCount, fetched by
 * order, index or name as new OdDbObjectId wrappers, and appended with AddComponent, whose bool
 * comes straight from the native side. Disposal and the cast and createObject paths follow the
 * same pattern as the base label style, using the collector's own native pointer.
 */
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>Corresponding C++ library: axaecDb20</para>
/// </summary>
public class AECCDbLabelStyleCollector : Teigha.Civil.AECCDbLabelStyle {
  /// <summary>
  /// Collector-typed native pointer; the base label style and its ancestors each keep their own
  /// HandleRef, bound from the upcast pointer during the constructor chain.
  /// </summary>
  private HandleRef swigCPtr;
  private System.Object locker = new System.Object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbLabelStyleCollector(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbLabelStyleCollector_SWIGUpcast(cPtr), cMemoryOwn) {
    // The base constructor receives the pointer returned by AECCDbLabelStyleCollector_SWIGUpcast,
    // while this level keeps the original cPtr, so both are bound before any method runs.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbLabelStyleCollector obj) {
    // A null collector becomes a zero handle, so native calls that take one get a null pointer
    // instead of a managed exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCDbLabelStyleCollector() {
    // Reached only when Dispose was never called, because Dispose calls GC.SuppressFinalize.
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        // The outer swigCMemOwn test avoids taking the lock for wrappers that do not own the
        // native object; the inner test under the lock keeps concurrent callers from deleting it
        // twice.
        lock(locker) {
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Clearing the flag before the delete call means that any later pass through Dispose
            // finds it false and skips the delete.
            swigCMemOwn = false;
            CyneNix.delete_AECCDbLabelStyleCollector(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // With the handle zeroed, a second Dispose skips this block and goes straight to the base
      // class.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }

    GC.SuppressFinalize(this);
    // The base Dispose then runs the label style's clean-up, and that class chains further up the
    // hierarchy in the same way.
    base.Dispose();
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdSmartPtr&lt; OdDbObject &gt; AECCDbLabelStyleCollector::cast(const OdRxObject *pObj)</para>
  /// </summary>
  public static AECCDbLabelStyleCollector cast(Teigha.Core.OdRxObject pObj) {
    // Without an active transaction the caller gets the only wrapper; with one, the transaction
    // and the caller get separate wrappers over the same pointer.
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECCDbLabelStyleCollector_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCDbLabelStyleCollector obj = null;
    // The wrapper handed to AddObject is built with true, and the one returned to the caller is
    // built with false.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECCDbLabelStyleCollector)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECCDbLabelStyleCollector)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECCDbLabelStyleCollector)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    // Any native exception is rethrown only here, after a wrapper may already have been added to
    // the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdRxClass* AECCDbLabelStyleCollector::desc()</para>
  /// </summary>
  new public static Teigha.Core.OdRxClass desc() {
    // Static, so it needs no collector instance; the class wrapper is built with false.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbLabelStyleCollector_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdRxClass* AECCDbLabelStyleCollector::isA()</para>
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbLabelStyleCollector_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: void* AECCDbLabelStyleCollector::queryX(const OdRxClass *protocolClass) const</para>
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // Returns a wrapper built with false over whatever the native side yields for the protocol
    // class, typed only as OdRxObject.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbLabelStyleCollector_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: static OdSmartPtr&lt; AECCDbLabelStyleCollector &gt; AECCDbLabelStyleCollector::createObject()</para>
  /// </summary>
  new public static AECCDbLabelStyleCollector createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creates a new native collector; the transaction check below then decides which wrapper the
    // caller receives.
    IntPtr ret = CyneNix.AECCDbLabelStyleCollector_createObject();
    AECCDbLabelStyleCollector obj = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((AECCDbLabelStyleCollector)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECCDbLabelStyleCollector)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      obj = (AECCDbLabelStyleCollector)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return obj;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdUInt16 AECCDbLabelStyleCollector::GetAECType() const</para>
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbLabelStyleCollector_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual void AECCDbLabelStyleCollector::referenceModule() const</para>
  /// </summary>
  new public void referenceModule() {
    CyneNix.AECCDbLabelStyleCollector_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdResult AECCDbLabelStyleCollector::dxfInFields(OdDbDxfFiler *pFiler)</para>
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native int is cast straight to OdResult, with no check that it matches a defined member.
    int ret = CyneNix.AECCDbLabelStyleCollector_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual void AECCDbLabelStyleCollector::dxfOutFields(OdDbDxfFiler *pFiler) const</para>
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbLabelStyleCollector_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Corresponding C++ API: virtual OdDbObjectId AECCDbLabelStyleCollector::GetParent() const</para>
  /// </summary>
  public override Teigha.TD.OdDbObjectId GetParent() {
    // Overrides the virtual GetParent of AECCDbLabelStyle, so a collector used through a label
    // style reference still calls the collector's native getter.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbLabelStyleCollector_GetParent(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdUInt32 AECCDbLabelStyleCollector::GetComponentCount() const</para>
  /// </summary>
  public uint GetComponentCount() {
    // The count is a uint, matching the OdUInt32 in the native signature, so it can never be
    // negative.
    uint ret = CyneNix.AECCDbLabelStyleCollector_GetComponentCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdDbObjectId AECCDbLabelStyleCollector::GetComponentByOrder(OdUInt32 iOrder) const</para>
  /// </summary>
  public Teigha.TD.OdDbObjectId GetComponentByOrder(uint iOrder) {
    // Lookup by order and lookup by index go to separate native entry points; each call builds a
    // new OdDbObjectId wrapper with true.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbLabelStyleCollector_GetComponentByOrder(swigCPtr, iOrder), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdDbObjectId AECCDbLabelStyleCollector::GetComponentByIndex(OdUInt32 iIndex) const</para>
  /// </summary>
  public Teigha.TD.OdDbObjectId GetComponentByIndex(uint iIndex) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbLabelStyleCollector_GetComponentByIndex(swigCPtr, iIndex), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: OdDbObjectId AECCDbLabelStyleCollector::GetComponentByName(LPCWSTR strName) const</para>
  /// </summary>
  public Teigha.TD.OdDbObjectId GetComponentByName(string strName) {
    // Passes the name to the native lookup and wraps the returned id in a new OdDbObjectId.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbLabelStyleCollector_GetComponentByName(swigCPtr, strName), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: bool AECCDbLabelStyleCollector::AddComponent(const OdDbObjectId &amp;idComponent)</para>
  /// </summary>
  public bool AddComponent(Teigha.TD.OdDbObjectId idComponent) {
    // Apart from a pending exception, the bool returned by the native side is the only result the
    // caller gets from this call.
    bool ret = CyneNix.AECCDbLabelStyleCollector_AddComponent(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idComponent));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// <para>Corresponding C++ API: void AECCDbLabelStyleCollector::SetDefaults()</para>
  /// </summary>
  public void SetDefaults() {
    // Both defaults methods change the native object in place and return nothing, so their effect
    // can only be seen through the getters.
    CyneNix.AECCDbLabelStyleCollector_SetDefaults(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Corresponding C++ API: void AECCDbLabelStyleCollector::setDefaultsForPointLabelStyle()</para>
  /// </summary>
  public void setDefaultsForPointLabelStyle() {
    CyneNix.AECCDbLabelStyleCollector_setDefaultsForPointLabelStyle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// <para>Corresponding C++ API: AECCDbLabelStyleCollector::DisplayMode</para>
  /// </summary>
  public enum DisplayMode {
    /// <summary>
    /// Explicit values fix the integer each member casts to: edmAsComposed is 0 and edmStackedText
    /// is 1.
    /// </summary>
    edmAsComposed = 0,
    edmStackedText = 1,
  }

}

}
