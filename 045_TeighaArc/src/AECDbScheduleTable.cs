/*
 * Wraps a native schedule-table object in a managed class and forwards each call to a CyneNix
 * entry point, passing the stored native handle. After every native call, the method checks
 * CyneNix.SWIGPendingException.Pending and rethrows any exception the native side queued, so a
 * result computed alongside a pending error is never returned. The factories (cast, createObject,
 * CreateAECObject) and GetEntryByIndex check the current MemoryManager transaction. When a
 * transaction is open, an owning wrapper goes to the transaction and the caller gets a non-owning
 * one; otherwise the caller gets the owning wrapper. Entries, flags, sizes and strings all live on
 * the native side, and this class holds only the handle.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECDbScheduleTable : AECDbGeo {
  /// <summary>
  /// Native handle used by every instance call. Dispose replaces it with a zero handle, so calls
  /// made after disposal pass IntPtr.Zero to the native side. HandleRef keeps this wrapper
  /// reachable for the duration of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  private Object locker = new Object();

  /// <summary>
  /// The base class receives the pointer returned by AECDbScheduleTable_SWIGUpcast, while swigCPtr
  /// keeps cPtr exactly as given for the calls made in this class. cMemoryOwn goes to the base and
  /// becomes swigCMemOwn, which decides whether Dispose deletes the native object.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbScheduleTable(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbScheduleTable_SWIGUpcast(cPtr), cMemoryOwn) { swigCPtr = new HandleRef(this, cPtr); }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbScheduleTable obj) {
    // A null wrapper maps to a zero handle, so static callers can pass null without a
    // NullReferenceException being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance serialises concurrent Dispose calls on the same wrapper.
    lock(this) {
      // The zero-handle check makes Dispose repeatable: a second call skips deletion and goes
      // straight to the base.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before the delete call, so no later Dispose path can delete the
          // same native object a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbScheduleTable(swigCPtr);
        }
        // The handle is zeroed even when this wrapper never owned the object, so the wrapper stops
        // pointing at it either way.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs on every call, including repeated ones, and it runs while the lock
      // is still held.
      base.Dispose(disposing);
    }
  }

  public static AECDbScheduleTable cast(Teigha.Core.OdRxObject pObj)
  {
    // With an open transaction, two wrappers share the same native pointer. The transaction gets
    // the one built with ownership true, and the caller gets the one built with false. The
    // returned wrapper therefore never deletes the object; its lifetime follows the owning wrapper
    // held by the transaction. With no transaction, the caller's wrapper is the owner.
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); AECDbScheduleTable ret = null; var tmp_ret = CyneNix.AECDbScheduleTable_cast(Teigha.Core.OdRxObject.getCPtr(pObj)); if (mt != null) { mt.AddObject((AECDbScheduleTable) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTable), tmp_ret, true)); ret = (AECDbScheduleTable) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTable), tmp_ret, false); } else { ret = (AECDbScheduleTable) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTable), tmp_ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); return ret;
  }

  public static Teigha.Core.OdRxClass desc()
  {
    // The descriptor wrapper is built without ownership, so disposing it leaves the native class
    // descriptor in place.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbScheduleTable_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA()
  {
    // Works like desc but asks the native object for its own class through the instance handle;
    // the result is again non-owning.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbScheduleTable_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass)
  {
    // Unlike desc and isA, no target type is given to the helper. The result is a non-owning
    // OdRxObject, and what it is depends on the native queryX for protocolClass.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbScheduleTable_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static AECDbScheduleTable createObject()
  {
    // Follows the same ownership split as cast. With a transaction open, the returned wrapper does
    // not own the new native object; the transaction's copy of the wrapper does.
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); AECDbScheduleTable ret = null; var tmp_ret = CyneNix.AECDbScheduleTable_createObject(); if (mt != null) { mt.AddObject((AECDbScheduleTable) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTable), tmp_ret, true)); ret = (AECDbScheduleTable) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTable), tmp_ret, false); } else { ret = (AECDbScheduleTable) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTable), tmp_ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType()
  {
    // Returns the type code reported by the native object; the value is passed through without
    // interpretation here.
    ushort ret = CyneNix.AECDbScheduleTable_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule()
  {
    CyneNix.AECDbScheduleTable_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler)
  {
    // The native status is cast to OdResult and returned. A failing status stays a return value
    // and becomes an exception only if the native side also queued one.
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbScheduleTable_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler)
  {
    // Writes this object's fields to the filer. There is no return value, so failures surface only
    // through the pending-exception check.
    CyneNix.AECDbScheduleTable_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public uint GetEntryCount()
  {
    // Count as reported natively. GetEntryByIndex does not check its index against this value, so
    // callers walking the entries should bound their loop with it.
    uint ret = CyneNix.AECDbScheduleTable_GetEntryCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public Teigha.TD.OdDbObjectId GetEntryByIndex(uint iIndex)
  {
    // iIndex goes to the native side unchecked. The returned object id follows the same
    // transaction ownership split as cast, built directly with new OdDbObjectId.
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); Teigha.TD.OdDbObjectId ret = null; var tmp_ret = CyneNix.AECDbScheduleTable_GetEntryByIndex(swigCPtr, iIndex); if (mt != null) { mt.AddObject(new Teigha.TD.OdDbObjectId(tmp_ret, true)); ret = new Teigha.TD.OdDbObjectId(tmp_ret, false); } else { ret = new Teigha.TD.OdDbObjectId(tmp_ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void AddEntry(Teigha.TD.OdDbObjectId idEntry)
  {
    // Passes the id's native handle. Any effect of adding the same id twice is decided natively.
    CyneNix.AECDbScheduleTable_AddEntry(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntry));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveEntry(Teigha.TD.OdDbObjectId idEntry)
  {
    // Removal is by object id, not by index, so indices seen through GetEntryByIndex may shift
    // afterwards only as the native side decides.
    CyneNix.AECDbScheduleTable_RemoveEntry(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idEntry));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemoveAllEntries()
  {
    // Clears every entry in one native call; GetEntryCount reflects the result afterwards.
    CyneNix.AECDbScheduleTable_RemoveAllEntries(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAutomaticUpdate()
  {
    bool ret = CyneNix.AECDbScheduleTable_IsAutomaticUpdate(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAutomaticUpdate(bool bIsAutomaticUpdate)
  {
    // Stores the flag natively. Whether it changes existing contents before Update is called is
    // not decided in this class.
    CyneNix.AECDbScheduleTable_SetIsAutomaticUpdate(swigCPtr, bIsAutomaticUpdate);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAddNewObjectsAutomatically()
  {
    bool ret = CyneNix.AECDbScheduleTable_IsAddNewObjectsAutomatically(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAddNewObjectsAutomatically(bool bIsAddNewObjectsAutomatically)
  {
    CyneNix.AECDbScheduleTable_SetIsAddNewObjectsAutomatically(swigCPtr, bIsAddNewObjectsAutomatically);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsScanBlockReferences()
  {
    bool ret = CyneNix.AECDbScheduleTable_IsScanBlockReferences(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsScanBlockReferences(bool bIsScanBlockReferences)
  {
    CyneNix.AECDbScheduleTable_SetIsScanBlockReferences(swigCPtr, bIsScanBlockReferences);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsScanScanXRefs()
  {
    bool ret = CyneNix.AECDbScheduleTable_IsScanScanXRefs(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsScanScanXRefs(bool bIsScanScanXRefs)
  {
    CyneNix.AECDbScheduleTable_SetIsScanScanXRefs(swigCPtr, bIsScanScanXRefs);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetLayerWildcard()
  {
    // The returned string is built from the native value for each call; changing it does not
    // change the table.
    string ret = CyneNix.AECDbScheduleTable_GetLayerWildcard(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetLayerWildcard(string strLayerWildcard)
  {
    // The wildcard is passed through as given, with no validation or null handling in this
    // wrapper.
    CyneNix.AECDbScheduleTable_SetLayerWildcard(swigCPtr, strLayerWildcard);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetScale()
  {
    double ret = CyneNix.AECDbScheduleTable_GetScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetScale(double dScale)
  {
    // The scale is passed through with no range check; zero or negative values reach the native
    // side unchanged.
    CyneNix.AECDbScheduleTable_SetScale(swigCPtr, dScale);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsDownDirection()
  {
    bool ret = CyneNix.AECDbScheduleTable_IsDownDirection(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsDownDirection(bool bIsDownDirection)
  {
    CyneNix.AECDbScheduleTable_SetIsDownDirection(swigCPtr, bIsDownDirection);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsRepeatTitle()
  {
    bool ret = CyneNix.AECDbScheduleTable_IsRepeatTitle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsRepeatTitle(bool bIsRepeatTitle)
  {
    CyneNix.AECDbScheduleTable_SetIsRepeatTitle(swigCPtr, bIsRepeatTitle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsRepeatHeaders()
  {
    bool ret = CyneNix.AECDbScheduleTable_IsRepeatHeaders(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsRepeatHeaders(bool bIsRepeatHeaders)
  {
    CyneNix.AECDbScheduleTable_SetIsRepeatHeaders(swigCPtr, bIsRepeatHeaders);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsManualHeights()
  {
    bool ret = CyneNix.AECDbScheduleTable_IsManualHeights(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsManualHeights(bool bIsManualHeights)
  {
    CyneNix.AECDbScheduleTable_SetIsManualHeights(swigCPtr, bIsManualHeights);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSpacing()
  {
    double ret = CyneNix.AECDbScheduleTable_GetSpacing(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSpacing(double dSpacing)
  {
    // Passed through unchecked, like the other numeric setters.
    CyneNix.AECDbScheduleTable_SetSpacing(swigCPtr, dSpacing);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMaximumHeight()
  {
    double ret = CyneNix.AECDbScheduleTable_GetMaximumHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaximumHeight(double dMaximumHeight)
  {
    CyneNix.AECDbScheduleTable_SetMaximumHeight(swigCPtr, dMaximumHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.StdVectorDouble GetManualHeights()
  {
    // The vector wrapper is created as owner of the native vector returned by the call, unlike the
    // non-owning desc and isA results, so the caller is responsible for disposing it.
    Teigha.Core.StdVectorDouble ret = new Teigha.Core.StdVectorDouble(CyneNix.AECDbScheduleTable_GetManualHeights(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetManualHeights(Teigha.Core.StdVectorDouble vManualHeights)
  {
    // Passes the vector's native handle. The heights are read by the native side during the call.
    CyneNix.AECDbScheduleTable_SetManualHeights(swigCPtr, Teigha.Core.StdVectorDouble.getCPtr(vManualHeights));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsScheduleExternalDrawing()
  {
    bool ret = CyneNix.AECDbScheduleTable_IsScheduleExternalDrawing(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsScheduleExternalDrawing(bool bIsScheduleExternalDrawing)
  {
    // Pairs with SetReferencePath below, which supplies the path string kept alongside this flag.
    CyneNix.AECDbScheduleTable_SetIsScheduleExternalDrawing(swigCPtr, bIsScheduleExternalDrawing);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetReferencePath()
  {
    string ret = CyneNix.AECDbScheduleTable_GetReferencePath(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetReferencePath(string strReferencePath)
  {
    CyneNix.AECDbScheduleTable_SetReferencePath(swigCPtr, strReferencePath);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public string GetTitle()
  {
    string ret = CyneNix.AECDbScheduleTable_GetTitle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetTitle(string strTitle)
  {
    // Title text is passed through as given.
    CyneNix.AECDbScheduleTable_SetTitle(swigCPtr, strTitle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void Update()
  {
    // Asks the native object to refresh itself. The settings and entries above are the inputs it
    // works from, so calling it after changing them keeps the order explicit.
    CyneNix.AECDbScheduleTable_Update(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static AECDbScheduleTable CreateAECObject(Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idScheduleTableStyle)
  {
    // Creates a table from a block id and a schedule-table-style id. Ownership follows the same
    // transaction split as createObject, and both ids are passed as native handles.
    var mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); AECDbScheduleTable ret = null; var tmp_ret = CyneNix.AECDbScheduleTable_CreateAECObject(Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idScheduleTableStyle)); if (mt != null) { mt.AddObject((AECDbScheduleTable) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTable), tmp_ret, true)); ret = (AECDbScheduleTable) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTable), tmp_ret, false); } else { ret = (AECDbScheduleTable) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbScheduleTable), tmp_ret, true); } if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  protected static string getRealClassName(IntPtr ptr)
  {
    // Static and takes a raw pointer rather than a wrapper, so it can be called before any managed
    // object exists for that pointer.
    string ret = CyneNix.AECDbScheduleTable_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void vb_gripStatus(Teigha.Core.GripStat status)
  {
    // Forwards to the inherited gripStatus. This method and the vb_ methods after it add no logic
    // of their own.
    gripStatus(status);
  }

  public Teigha.TD.Visibility vb_visibility()
  {
    return visibility();
  }

  public string vb_material()
  {
    return material();
  }

  public virtual Teigha.TD.CollisionType vb_collisionType()
  {
    // Declared virtual, unlike most vb_ forwarders, so a subclass can override it independently of
    // collisionType.
    return collisionType();
  }

  public string vb_linetype()
  {
    return linetype();
  }

  public Teigha.Core.LineWeight vb_lineWeight()
  {
    return lineWeight();
  }

  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
  {
    // Also virtual; it returns whatever the inherited drawableType reports for this object.
    return drawableType();
  }

}

}
