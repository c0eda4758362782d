/*
 * Wraps the native implementation shared by AEC entities. It exposes their style and material ids,
 * classification array, location, hidden profile, extents, scaling matrices, geometry version
 * container, and flags for re-entered drawing, grip state and highlighting, along with DWG and DXF
 * filing. Filing, type queries and several geometry queries are virtual, so derived wrappers can
 * override them. Apart from Dispose, each instance method passes the held native pointer to a
 * CyneNix function and then rethrows any exception the native call left pending. Depending on the
 * member, returned native objects come back as owning wrappers, transaction-managed wrappers or
 * non-owning references.
 */
using Teigha.FacetModeler;
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECImpEnt : AECImpObj {
  /// <summary>
  /// Pointer to this class's view of the native entity. HandleRef keeps the wrapper alive for the
  /// length of each native call, and Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Serialises the native delete in Dispose so it runs only once across threads and the finalizer.
  /// </summary>
  private object locker = new object();
  
  /// <summary>
  /// The base gets the AECImpEnt_SWIGUpcast view of cPtr while this class keeps the original.
  /// cMemoryOwn controls whether Dispose deletes.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpEnt(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECImpEnt_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a zero handle, so native callers receive a null pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpEnt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Only reached for wrappers that were never disposed. Once Dispose has cleared ownership, the
  /// native object is not deleted again.
  /// </summary>
  ~AECImpEnt() {
    Dispose();
  }

  public override void Dispose() {
    // The unlocked check avoids taking the lock when nothing is owned. The locked recheck covers a
    // delete that another thread completed in between.
    if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
      lock(locker) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          // Clearing ownership first means any nested or repeated Dispose sees the object as
          // already released.
          swigCMemOwn = false;
          CyneNix.delete_AECImpEnt(swigCPtr);
        }
      }
      swigCMemOwn = false;
    }
    // Cleared for owning and non-owning wrappers alike, so later calls pass a zero pointer.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
    GC.SuppressFinalize(this);
    // AECImpObj then releases its own upcast view. The inherited ownership flag is false by this
    // point whenever this class owned the object.
    base.Dispose();
  }

  /// <summary>
  /// While a memory transaction is open, the transaction receives the owning wrapper and the caller
  /// gets a non-owning one over the same pointer. Otherwise the caller's wrapper owns the native
  /// object.
  /// </summary>
  public static AECImpEnt cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpEnt_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECImpEnt ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Runs after the wrappers are created, so a failed native cast may already have added a
    // wrapper to the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The descriptor wrapper does not own the native class object.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpEnt_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpEnt_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a non-owning OdRxObject wrapper for whatever the native query yields.
  /// </summary>
  public virtual Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECImpEnt_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same ownership split as cast, applied to a freshly created native entity.
  /// </summary>
  public static AECImpEnt createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpEnt_createObject();
    AECImpEnt ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ushort GetAECType() {
    ushort ret = CyneNix.AECImpEnt_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECImpEnt_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status integer becomes an OdResult by a plain cast, with no validation of its
  /// range.
  /// </summary>
  public virtual Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    int ret = CyneNix.AECImpEnt_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECImpEnt_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECImpEnt_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public virtual void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECImpEnt_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The id wrapper is created with ownership true and without reference to any memory transaction,
  /// unlike the object accessors that check for one.
  /// </summary>
  public virtual Teigha.TD.OdDbObjectId GetStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpEnt_GetStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only the native pointer of idStyle is passed, so a null id reaches the native side as a zero
  /// pointer.
  /// </summary>
  public virtual void SetStyle(Teigha.TD.OdDbObjectId idStyle) {
    CyneNix.AECImpEnt_SetStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Follows the transaction ownership split: registered with an open transaction and returned
  /// non-owning, or returned owning when none is open.
  /// </summary>
  public AECClassificationArray GetClassificationArray() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpEnt_GetClassificationArray(swigCPtr);
    AECClassificationArray ret = null;
    if(mt != null)
    {
      mt.AddObject((AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECClassificationArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The target entity is passed separately from this wrapper's own pointer, and strKey is
  /// marshalled as a string.
  /// </summary>
  public void SetLayer(Teigha.TD.OdDbObject pEnt, string strKey) {
    CyneNix.AECImpEnt_SetLayer(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pEnt), strKey);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes the entity, block id and style id as separate native pointers and returns the native
  /// bool result unchanged.
  /// </summary>
  public bool SetDefaults(Teigha.TD.OdDbObject pEnt, Teigha.TD.OdDbObjectId idBlock, Teigha.TD.OdDbObjectId idStyle) {
    bool ret = CyneNix.AECImpEnt_SetDefaults(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pEnt), Teigha.TD.OdDbObjectId.getCPtr(idBlock), Teigha.TD.OdDbObjectId.getCPtr(idStyle));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so any ids can only reach the caller through aIds.
  /// </summary>
  public virtual void GetMaterialIds(SWIGTYPE_p_std__vectorT_OdUInt16_t aIds) {
    CyneNix.AECImpEnt_GetMaterialIds(swigCPtr, SWIGTYPE_p_std__vectorT_OdUInt16_t.getCPtr(aIds));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The material id is a ushort, and the result wraps an owning native object id, as in GetStyle.
  /// </summary>
  public virtual Teigha.TD.OdDbObjectId GetMaterial(ushort iMaterialId) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECImpEnt_GetMaterial(swigCPtr, iMaterialId), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The bool is the only return value, so the location itself can only come back through pt.
  /// </summary>
  public virtual bool GetLocation(Teigha.Core.OdGePoint3d pt) {
    bool ret = CyneNix.AECImpEnt_GetLocation(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns nothing, so the profile can only come back through rProfile.
  /// </summary>
  public virtual void GetProfileHidden(Profile2D rProfile) {
    CyneNix.AECImpEnt_GetProfileHidden(swigCPtr, Profile2D.getCPtr(rProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual bool IsPointInsideEntity(Teigha.Core.OdGePoint3d pt) {
    bool ret = CyneNix.AECImpEnt_IsPointInsideEntity(swigCPtr, Teigha.Core.OdGePoint3d.getCPtr(pt));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the re-entrance flag for drawing. SetDrawReentered writes it, and the anchor pair below
  /// follows the same pattern.
  /// </summary>
  public bool DrawReentered() {
    bool ret = CyneNix.AECImpEnt_DrawReentered(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDrawReentered(bool bDrawReentered) {
    CyneNix.AECImpEnt_SetDrawReentered(swigCPtr, bDrawReentered);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool DrawAnchorReentered() {
    bool ret = CyneNix.AECImpEnt_DrawAnchorReentered(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDrawAnchorReentered(bool bDrawReentered) {
    CyneNix.AECImpEnt_SetDrawAnchorReentered(swigCPtr, bDrawReentered);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Grip state is exchanged as a single byte. SetGripState passes its value through unchecked.
  /// </summary>
  public byte GetGripState() {
    byte ret = CyneNix.AECImpEnt_GetGripState(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGripState(byte iState) {
    CyneNix.AECImpEnt_SetGripState(swigCPtr, iState);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public virtual string GetDispRepPrefix() {
    string ret = CyneNix.AECImpEnt_GetDispRepPrefix(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into the caller's extResult and returns the native status as an OdResult.
  /// </summary>
  public virtual Teigha.Core.OdResult GetAnchorExtents(Teigha.Core.OdGeExtents3d extResult) {
    int ret = CyneNix.AECImpEnt_GetAnchorExtents(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(extResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public bool GetHighlited() {
    bool ret = CyneNix.AECImpEnt_GetHighlited(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHighlited(bool bIsHighlited) {
    CyneNix.AECImpEnt_SetHighlited(swigCPtr, bIsHighlited);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike GetScalingExtents, this returns a new owning extents wrapper rather than filling one
  /// the caller supplies.
  /// </summary>
  public Teigha.Core.OdGeExtents3d CalculateModelExtents() {
    Teigha.Core.OdGeExtents3d ret = new Teigha.Core.OdGeExtents3d(CyneNix.AECImpEnt_CalculateModelExtents(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three overloads map to three distinct native entry points. This one fills an extents
  /// object.
  /// </summary>
  public bool GetScalingExtents(Teigha.Core.OdGeExtents3d extResult) {
    bool ret = CyneNix.AECImpEnt_GetScalingExtents__SWIG_0(swigCPtr, Teigha.Core.OdGeExtents3d.getCPtr(extResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills a matrix and forwards bUpdate as given.
  /// </summary>
  public bool GetScalingExtents(Teigha.Core.OdGeMatrix3d extResult, bool bUpdate) {
    bool ret = CyneNix.AECImpEnt_GetScalingExtents__SWIG_1(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(extResult), bUpdate);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls its own native entry point instead of forwarding a bUpdate value from here.
  /// </summary>
  public bool GetScalingExtents(Teigha.Core.OdGeMatrix3d extResult) {
    bool ret = CyneNix.AECImpEnt_GetScalingExtents__SWIG_2(swigCPtr, Teigha.Core.OdGeMatrix3d.getCPtr(extResult));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer becomes null. Otherwise the wrapper does not own the container, so
  /// disposing it never deletes the container.
  /// </summary>
  public SWIGTYPE_p_AECGeometryVersionContainer CreateGeometryVersionContainer() {
    IntPtr cPtr = CyneNix.AECImpEnt_CreateGeometryVersionContainer(swigCPtr);
    SWIGTYPE_p_AECGeometryVersionContainer ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_AECGeometryVersionContainer(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// May return null. Like CreateGeometryVersionContainer, it hands back a non-owning reference.
  /// </summary>
  public SWIGTYPE_p_AECGeometryVersionContainer GeometryVersionContainer() {
    IntPtr cPtr = CyneNix.AECImpEnt_GeometryVersionContainer__SWIG_0(swigCPtr);
    SWIGTYPE_p_AECGeometryVersionContainer ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_AECGeometryVersionContainer(cPtr, false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void RemoveGeometryVersionContainer() {
    CyneNix.AECImpEnt_RemoveGeometryVersionContainer(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status integer is returned as an OdResult through a plain cast.
  /// </summary>
  public Teigha.Core.OdResult ExtentMatrixUpdate() {
    int ret = CyneNix.AECImpEnt_ExtentMatrixUpdate(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

}

}
