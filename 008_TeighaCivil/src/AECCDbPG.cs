/*
 * Wraps a native point group so managed code can read and change its point numbers, its style,
 * query and node object ids, its elevation values, its override flags, its raw description and its
 * priority. Each method passes swigCPtr to a matching CyneNix entry point, then checks for a
 * pending native exception and rethrows it as a managed one before returning. The factory methods
 * (cast, createObject and both CreateAECCObject overloads) share one ownership rule. Inside a
 * current MemoryTransaction, the transaction keeps the owning wrapper and the caller gets a
 * non-owning one; with no transaction, the caller owns the native object. Dispose releases an
 * owned native object once and then hands over to the base class, and the finalizer calls it as a
 * fallback.
 */
namespace Teigha.Civil {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>Point group class</para>
/// <para>Type: OdRxObject-derived native database class wrap</para>
/// </summary>
public class AECCDbPG : AECCDbTreeNode {
  /// <summary>
  /// Native pointer as this class sees it. The base class keeps the upcast pointer on its own, so
  /// each level clears its own handle during Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock, so that the ownership check and the native delete in Dispose happen as one
  /// step.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes it. The base
  /// receives the pointer converted by AECCDbPG_SWIGUpcast, so calls made through the base class
  /// see the base view of the same native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECCDbPG(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCDbPG_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper reachable until a native call that takes the handle has
    // returned.
    this.swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls get a null pointer rather than this
  /// method throwing.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECCDbPG obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Fallback when Dispose was never called: on collection, the native object is released only if
  /// this wrapper still owns it.
  /// </summary>
  ~AECCDbPG() {
     Dispose();
  }

  public override void Dispose() {
    // A zero handle means this level is already disposed, so a repeated call skips the delete but
    // still reaches the base Dispose.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock (locker) {
          // Checked again under the lock, so two Dispose calls racing past the outer test delete
          // the native object only once. The flag is cleared before delete_AECCDbPG, so any later
          // call sees the object as released.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCDbPG(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // The zero handle marks this wrapper as disposed, both for later calls and for getCPtr.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // swigCMemOwn is inherited rather than declared here, so the base class sees the false value
    // set above when it runs its own Dispose.
    base.Dispose();
  }

  /// <summary>
  /// Asks the native side to cast pObj's pointer to a point group and wraps what comes back.
  /// </summary>
  public static new AECCDbPG cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCDbPG_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECCDbPG ret = null;
    // With an active transaction, two wrappers share cPtr. The owning one goes to the transaction,
    // and the returned one does not own, so disposing it leaves the native object alive. Without a
    // transaction, the returned wrapper owns the object and deletes it on Dispose.
    if (mt != null) {
      mt.AddObject((AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // Native errors are stored instead of crossing the boundary; this line retrieves the stored
    // exception and throws it.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Class descriptor of the point group type, wrapped without ownership, so disposing the result
  /// never deletes the native descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPG_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Runtime class of this particular instance, also wrapped without ownership.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPG_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Protocol extension lookup for protocolClass. A null protocolClass reaches native code as a
  /// zero handle, and the result is wrapped without ownership.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECCDbPG_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native point group without a database argument, under the same transaction
  /// ownership rule as cast.
  /// </summary>
  public static AECCDbPG createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCDbPG_createObject();
    AECCDbPG ret = null;
    if (mt != null) {
      mt.AddObject((AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Type code reported by the native object, returned unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECCDbPG_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECCDbPG_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this group's fields from a DXF filer. The native int status is cast to OdResult with its
  /// value unchanged.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECCDbPG_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this group's fields to the filer; no status comes back to the caller.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECCDbPG_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Point count taken from the native group, as an unsigned value.
  /// </summary>
  public uint GetPointCount() {
    uint ret = CyneNix.AECCDbPG_GetPointCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills a vector that the caller creates and keeps ownership of with the group's point numbers.
  /// Nothing is returned; the result is read from aNumbers afterwards.
  /// </summary>
  public void GetNumbers(Teigha.Core.StdVectorOdUInt32 aNumbers) {
    CyneNix.AECCDbPG_GetNumbers(swigCPtr, Teigha.Core.StdVectorOdUInt32.getCPtr(aNumbers));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native group whether it holds the point given by iIndex, which is passed through
  /// unchanged.
  /// </summary>
  public bool HasPoint(uint iIndex) {
    bool ret = CyneNix.AECCDbPG_HasPoint(swigCPtr, iIndex);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native result as is, so false tells the caller the name was not set.
  /// </summary>
  public bool SetName(string strName) {
    bool ret = CyneNix.AECCDbPG_SetName(swigCPtr, strName);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The id wrapper is created with ownership, so its lifetime follows the returned OdDbObjectId
  /// and not this group. The same holds for every object-id getter below.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetLabelStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbPG_GetLabelStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the id's handle. A null idValue becomes a zero handle through getCPtr, and the same
  /// holds for every object-id setter below.
  /// </summary>
  public void SetLabelStyle(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPG_SetLabelStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetPointStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbPG_GetPointStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointStyle(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPG_SetPointStyle(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Id of the query statement object linked to this group; a getter and setter pair like the style
  /// ids.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetQueryStatement() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbPG_GetQueryStatement(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetQueryStatement(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPG_SetQueryStatement(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The points, point-groups and settings node ids each have their own getter and setter and are
  /// stored independently.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPointsNode() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbPG_GetPointsNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointsNode(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPG_SetPointsNode(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetPointGroupsNode() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbPG_GetPointGroupsNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointGroupsNode(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPG_SetPointGroupsNode(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetSettingsNode() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbPG_GetSettingsNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSettingsNode(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPG_SetSettingsNode(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Ids of the extension data used for point elevation and raw description, again stored as plain
  /// object ids.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPointElevationExtDataRef() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbPG_GetPointElevationExtDataRef(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointElevationExtDataRef(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPG_SetPointElevationExtDataRef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetRawDescriptionExtDataRef() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCDbPG_GetRawDescriptionExtDataRef(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRawDescriptionExtDataRef(Teigha.TD.OdDbObjectId idValue) {
    CyneNix.AECCDbPG_SetRawDescriptionExtDataRef(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idValue));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The minimum and maximum elevation are separate values passed through unchanged, with no range
  /// check in this wrapper.
  /// </summary>
  public double GetMinPointElevation() {
    double ret = CyneNix.AECCDbPG_GetMinPointElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMinPointElevation(double dValue) {
    CyneNix.AECCDbPG_SetMinPointElevation(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetMaxPointElevation() {
    double ret = CyneNix.AECCDbPG_GetMaxPointElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMaxPointElevation(double dValue) {
    CyneNix.AECCDbPG_SetMaxPointElevation(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Elevation for the group as a whole, stored apart from the minimum and maximum.
  /// </summary>
  public double GetPointGroupElevation() {
    double ret = CyneNix.AECCDbPG_GetPointGroupElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPointGroupElevation(double dValue) {
    CyneNix.AECCDbPG_SetPointGroupElevation(swigCPtr, dValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each override flag has its own getter and setter, and the flag and the value it governs (here
  /// the raw description) are set by separate calls.
  /// </summary>
  public bool IsOverrideRawDescription() {
    bool ret = CyneNix.AECCDbPG_IsOverrideRawDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverrideRawDescription(bool bValue) {
    CyneNix.AECCDbPG_SetIsOverrideRawDescription(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Elevation, point style and label style override flags, each following the same pattern.
  /// </summary>
  public bool IsOverrideElevation() {
    bool ret = CyneNix.AECCDbPG_IsOverrideElevation(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverrideElevation(bool bValue) {
    CyneNix.AECCDbPG_SetIsOverrideElevation(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverridePointStyle() {
    bool ret = CyneNix.AECCDbPG_IsOverridePointStyle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverridePointStyle(bool bValue) {
    CyneNix.AECCDbPG_SetIsOverridePointStyle(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsOverridePointLabelStyle() {
    bool ret = CyneNix.AECCDbPG_IsOverridePointLabelStyle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsOverridePointLabelStyle(bool bValue) {
    CyneNix.AECCDbPG_SetIsOverridePointLabelStyle(swigCPtr, bValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Raw description text as a managed string, converted at the native boundary.
  /// </summary>
  public string GetRawDescription() {
    string ret = CyneNix.AECCDbPG_GetRawDescription(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetRawDescription(string strValue) {
    CyneNix.AECCDbPG_SetRawDescription(swigCPtr, strValue);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Read-only here: this class has no setter for this flag.
  /// </summary>
  public bool IsOverall() {
    bool ret = CyneNix.AECCDbPG_IsOverall(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Priority as an unsigned value, with its setter below; no ordering rule is checked in this
  /// wrapper.
  /// </summary>
  public uint GetPriority() {
    uint ret = CyneNix.AECCDbPG_GetPriority(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPriority(uint priority) {
    CyneNix.AECCDbPG_SetPriority(swigCPtr, priority);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Adds or removes a point by its number, which is passed to the native group unchanged. Neither
  /// call reports whether the point was present.
  /// </summary>
  public void AddPointByNumber(uint iNumber) {
    CyneNix.AECCDbPG_AddPointByNumber(swigCPtr, iNumber);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void RemovePointByNumber(uint iNumber) {
    CyneNix.AECCDbPG_RemovePointByNumber(swigCPtr, iNumber);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Name of the classification, read only.
  /// </summary>
  public string GetUdpClassificationName() {
    string ret = CyneNix.AECCDbPG_GetUdpClassificationName(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a point group in pDb named strName. The new modifier hides the base class's static
  /// method of the same name, so callers get the derived type. Ownership follows the same
  /// transaction rule as cast.
  /// </summary>
  public new static AECCDbPG CreateAECCObject(Teigha.TD.OdDbDatabase pDb, string strName) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCDbPG_CreateAECCObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDb), strName);
    AECCDbPG ret = null;
    if (mt != null) {
      mt.AddObject((AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the overload above but without a name, using a separate native overload.
  /// </summary>
  public new static AECCDbPG CreateAECCObject(Teigha.TD.OdDbDatabase pDb) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECCDbPG_CreateAECCObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDb));
    AECCDbPG ret = null;
    if (mt != null) {
      mt.AddObject((AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else {
      ret = (AECCDbPG)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
