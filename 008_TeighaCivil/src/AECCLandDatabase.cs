/*
 * Exposes a native civil land database to .NET code: the public constructor asks CyneNix to build
 * a native object from an OdDbDatabase, and every later call forwards the stored swigCPtr to a
 * matching CyneNix entry point. The accessors come in a few shapes: getters that return one
 * OdDbObjectId, getters that return an OdDbObjectIdArray, Create* calls that take a name, and
 * pairs of a root label style collector with its matching list of label styles. Every accessor
 * shares the one native pointer and only reads it, so the order of calls does not matter until
 * Dispose replaces it with a zero handle. Dispose and the finalizer both lead to one guarded
 * delete. The lock and the ownership flag keep this class from deleting the native object twice.
 */
namespace Teigha.Civil {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
/// <summary>
/// Managed handle on a native land database built from a drawing database. It holds two native
/// pointers: its own in swigCPtr and the upcast one given to the base. Each method passes swigCPtr
/// to a CyneNix entry point and then rethrows any exception the native call left pending,
/// so a native failure reaches the caller as a managed exception from that same method. Single ids
/// come back as owning OdDbObjectId wrappers. Lists come back as OdDbObjectIdArray wrappers created
/// with ownership false.
/// </summary>
public class AECCLandDatabase : AECCVBaseDatabase {
  /// <summary>
  /// Native pointer for this wrapper level, kept as a HandleRef so the runtime keeps this object
  /// alive until each platform-invoke call that receives it has returned. It stores the raw cPtr
  /// given to the constructor, not the upcast pointer handed to the base. Dispose resets it to a
  /// zero handle, and the accessors keep passing whatever it holds at that time.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only inside Dispose. Explicit Dispose on a user thread and the
  /// finalizer on the finalizer thread may both reach the delete path, and this lock lets the
  /// re-check inside it run without interference.
  /// </summary>
  private readonly object locker = new object();

  /// <summary>
  /// Hidden from IntelliSense because it is meant for generated interop code that already holds a
  /// native pointer. The upcast is computed from cPtr before the base constructor runs, and the
  /// base receives the same cMemoryOwn flag. If the flag is true, the wrapper treats the native
  /// object as its own to delete on Dispose.
  /// </summary>
  [EditorBrowsable( EditorBrowsableState.Never )]
  public AECCLandDatabase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCLandDatabase_SWIGUpcast(cPtr), cMemoryOwn) {
    // Runs after the base constructor, so the base already holds the upcast pointer by the time
    // swigCPtr is set to the derived pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper into the handle that CyneNix entry points expect. Other wrappers call it when
  /// they pass an AECCLandDatabase into native code.
  /// </summary>
  [EditorBrowsable( EditorBrowsableState.Never )]
  public static HandleRef getCPtr(AECCLandDatabase obj) {
    // For a null wrapper it returns a handle whose pointer is IntPtr.Zero and whose wrapper is
    // null, so the native side receives a null pointer rather than a NullReferenceException being
    // thrown in managed code.
    return (obj != null) ? obj.swigCPtr : new HandleRef( null, IntPtr.Zero );
  }

  /// <summary>
  /// Finalizer that sends the object through the same Dispose path as an explicit call. This is why
  /// Dispose needs the lock and must tolerate running on the finalizer thread.
  /// </summary>
  ~AECCLandDatabase() {
    Dispose();
  }

  /// <summary>
  /// Releases the native object at most once from this class. The outer checks skip the lock when
  /// there is nothing to free. The lock and the re-check stop two callers that both passed the
  /// outer checks from both calling delete_AECCLandDatabase.
  /// </summary>
  public override void Dispose() {
    // A zero handle means Dispose has already run, so all native cleanup is skipped. The finalizer
    // suppression and base disposal below still run.
    if (swigCPtr.Handle != IntPtr.Zero) {
      // A wrapper built with cMemoryOwn false does not own the native object and never deletes it
      // here. It only drops its own pointer.
      if (swigCMemOwn) {
        lock (locker) {
          // Re-checked under the lock because another thread may have finished the delete between
          // the outer checks and acquiring the lock.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the native delete. If delete_AECCLandDatabase throws, the
            // object is then not treated as owned on a later Dispose.
            swigCMemOwn = false;
            // Frees the native land database through the derived pointer, not the upcast one held
            // by the base.
            CyneNix.delete_AECCLandDatabase(swigCPtr);
          }
        }
        // Also clears the flag for a thread that lost the race inside the lock. Because
        // swigCMemOwn is inherited rather than declared here, base.Dispose below sees it as false.
        swigCMemOwn = false;
      }

      // Replacing the handle with a zero one makes repeated Dispose calls skip the cleanup block.
      // Any accessor called afterwards passes a null pointer to CyneNix.
      swigCPtr = new HandleRef( null, IntPtr.Zero );
    }
    // Called on every Dispose, including the finalizer's own run and repeat calls, so an
    // explicitly disposed object is not finalized again.
    GC.SuppressFinalize(this);
    // Hands control to the base class's disposal, which received the upcast pointer and ownership
    // flag in the constructor.
    base.Dispose();
  }

  /// <summary>
  /// Public way to create a land database. new_AECCLandDatabase receives the drawing database's
  /// native handle, and the result goes through the owning (cPtr, true) constructor before this
  /// body runs. If the native call reports an error, the wrapper already exists and owns whatever
  /// pointer came back. The throw below then leaves that object to the finalizer.
  /// </summary>
  public AECCLandDatabase(Teigha.TD.OdDbDatabase dDb) : this(CyneNix.new_AECCLandDatabase(Teigha.TD.OdDbDatabase.getCPtr(dDb)), true) {
    // This check runs only after the chained constructor has finished, because C# runs the
    // this(...) call before the constructor body.
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native side for the points node id and wraps the returned pointer in a new
  /// OdDbObjectId on each call.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPointsNode() {
    // The wrapper is built before the pending-exception check. When the native call failed, this
    // freshly made owning wrapper is dropped unreturned and left to the garbage collector.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetPointsNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    // Reached only when no native exception is pending, so callers never receive a wrapper from a
    // failed call.
    return ret;
  }

  /// <summary>
  /// Returns the id of the point description key sets node, with the same build, check and return
  /// sequence as the other single-id getters.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPointDescKeySetsNode() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetPointDescKeySetsNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id of the point groups node by forwarding swigCPtr to
  /// AECCLandDatabase_GetPointGroupsNode.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPointGroupsNode() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetPointGroupsNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id that the native database reports for its coordinate system, as an owning
  /// OdDbObjectId.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetCoordinateSystem() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetCoordinateSystem(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the label node id. Nothing is cached, so each call queries native code again.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetLabelNode() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetLabelNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a single id from AECCLandDatabase_GetTables. The list of table styles comes from the
  /// separate GetTableStyles overloads.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetTables() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetTables(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless overload. It maps to the __SWIG_0 export, while GetTableStyles(string) further
  /// down maps to __SWIG_1. The suffixes are how the native export table tells the two overloads
  /// apart.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetTableStyles() {
    // Created with ownership false, so disposing this array wrapper is not meant to free the
    // native array it points at.
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetTableStyles__SWIG_0(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the collector id for point label styles. GetPointLabelStyles below returns the styles
  /// themselves as a list.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPointLabelStylesCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetPointLabelStylesCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists point label style ids. A new array wrapper is created on every call, even when the
  /// native side returns the same data.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetPointLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetPointLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id of the point marker style node as an owning OdDbObjectId.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetPointMarkerStyleNode() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetPointMarkerStyleNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// iId is passed through unchanged as an unsigned 32-bit value. Any range or meaning check
  /// happens only on the native side.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetStyles(uint iId) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetStyles(swigCPtr, iId), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a named style beneath a given root style. idRootStyle is converted with
  /// OdDbObjectId.getCPtr, and sStyleName is marshalled as a string by the platform-invoke layer.
  /// The root id would typically come from one of the GetRoot*Style getters in this class.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetChildStyleByName(Teigha.TD.OdDbObjectId idRootStyle, string sStyleName) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetChildStyleByName(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idRootStyle), sStyleName), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the tag manager id through AECCLandDatabase_GetTagManager.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetTagManager() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetTagManager(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the ids of alignment objects as a non-owning array wrapper, refetched on every call.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentIds() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentIds(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the ids of surface TIN objects from the native database.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSurfaceTinIds() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSurfaceTinIds(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the ids of surface grid objects. This is a separate native call from GetSurfaceTinIds,
  /// so the two lists are fetched independently.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSurfaceGridIds() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSurfaceGridIds(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a single id for catchment area groups, unlike the neighbouring list getters.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetCatchmentAreaGroupsId() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetCatchmentAreaGroupsId(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the ids of parcel segment labels as an OdDbObjectIdArray.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetParcelSegmentLabelIds() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetParcelSegmentLabelIds(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the ids reported by AECCLandDatabase_GetVAlignmentIds, separate from GetAlignmentIds.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetVAlignmentIds() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetVAlignmentIds(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Generic id query filtered by a class descriptor. pDesc is converted with OdRxClass.getCPtr, so
  /// the native side decides which entities match that class.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetEntityIds(Teigha.Core.OdRxClass pDesc) {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetEntityIds(swigCPtr, Teigha.Core.OdRxClass.getCPtr(pDesc)), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the root VAlignment style id. Unlike several other root style getters, it has no
  /// createIfNotExist overload here.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootVAlignmentStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootVAlignmentStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the list of VAlignment style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetVAlignmentStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetVAlignmentStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With createIfNotExist the caller chooses whether the native side may create the root graph
  /// profile style. The flag is passed straight to the __SWIG_0 export.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootGraphProfileStyle(bool createIfNotExist) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootGraphProfileStyle__SWIG_0(swigCPtr, createIfNotExist), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Parameterless overload that calls a separate __SWIG_1 export instead of forwarding a managed
  /// default. Whatever default the native overload applies is used.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootGraphProfileStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootGraphProfileStyle__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the graph profile style ids as a non-owning array.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetGraphProfileStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetGraphProfileStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Root surface style getter. createIfNotExist goes unchanged to the __SWIG_0 native overload.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSurfaceStyle(bool createIfNotExist) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSurfaceStyle__SWIG_0(swigCPtr, createIfNotExist), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native overload without a flag, so no createIfNotExist value is chosen in managed
  /// code.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSurfaceStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSurfaceStyle__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a surface style with the given name and returns its id. Duplicate or empty names are
  /// handled, or rejected, only on the native side, and a rejection surfaces as the pending
  /// exception thrown below.
  /// </summary>
  public Teigha.TD.OdDbObjectId CreateSurfaceStyle(string name) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_CreateSurfaceStyle(swigCPtr, name), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists surface style ids. A style made by CreateSurfaceStyle is only seen here if the native
  /// side adds it to this list.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSurfaceStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSurfaceStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Root grading criteria set getter. The flag is passed through to the native overload.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootGradingCriteriaSet(bool createIfNotExist) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootGradingCriteriaSet__SWIG_0(swigCPtr, createIfNotExist), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flagless overload that maps to the __SWIG_1 native export.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootGradingCriteriaSet() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootGradingCriteriaSet__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a grading criteria set from a name and returns the new id.
  /// </summary>
  public Teigha.TD.OdDbObjectId CreateGradingCriteriaSet(string name) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_CreateGradingCriteriaSet(swigCPtr, name), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Despite the singular name, it returns an array of ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetGradingCriteriaSet() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetGradingCriteriaSet(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Root grading criteria getter with an explicit createIfNotExist flag passed to native code.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootGradingCriteria(bool createIfNotExist) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootGradingCriteria__SWIG_0(swigCPtr, createIfNotExist), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flagless overload. It calls a different native entry point rather than passing false or true
  /// from managed code.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootGradingCriteria() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootGradingCriteria__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates grading criteria with the given name and wraps the resulting id as an owning
  /// OdDbObjectId.
  /// </summary>
  public Teigha.TD.OdDbObjectId CreateGradingCriteria(string name) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_CreateGradingCriteria(swigCPtr, name), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the grading criteria ids as a non-owning array.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetGradingCriteria() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetGradingCriteria(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Root alignment style getter. Passing createIfNotExist lets the native side decide whether to
  /// create a missing root.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentStyle(bool createIfNotExist) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentStyle__SWIG_0(swigCPtr, createIfNotExist), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flagless overload mapped to the __SWIG_1 export.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentStyle__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an alignment style named name and returns its id.
  /// </summary>
  public Teigha.TD.OdDbObjectId CreateAlignmentStyle(string name) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_CreateAlignmentStyle(swigCPtr, name), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists alignment style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Root roadway marker style getter with a createIfNotExist flag.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootRoadwayMarkerStyle(bool createIfNotExist) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootRoadwayMarkerStyle__SWIG_0(swigCPtr, createIfNotExist), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Flagless overload for the roadway marker root, using the native default.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootRoadwayMarkerStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootRoadwayMarkerStyle__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a roadway marker style from a name and returns its id.
  /// </summary>
  public Teigha.TD.OdDbObjectId CreateRoadwayMarkerStyle(string name) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_CreateRoadwayMarkerStyle(swigCPtr, name), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Lists roadway marker style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetRoadwayMarkerStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetRoadwayMarkerStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// From here on most members come in pairs: a GetRoot...Collector returns one id, and the
  /// matching Get...Styles returns the list. This pair covers profile view projection labels.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootProfileViewProjectionLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootProfileViewProjectionLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List half of the profile view projection label pair, fetched through its own native call.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetProfileViewProjectionLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetProfileViewProjectionLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for profile view station elevation label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootProfileViewStationElevationLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootProfileViewStationElevationLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of profile view station elevation label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetProfileViewStationElevationLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetProfileViewStationElevationLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for profile view depth label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootProfileViewDepthLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootProfileViewDepthLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of profile view depth label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetProfileViewDepthLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetProfileViewDepthLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a root band set id. It has no matching list getter here.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootProfileViewBandSet() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootProfileViewBandSet(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for profile major station label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootProfileMajorStationLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootProfileMajorStationLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of profile major station label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetProfileMajorStationLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetProfileMajorStationLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for profile minor station label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootProfileMinorStationLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootProfileMinorStationLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of profile minor station label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetProfileMinorStationLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetProfileMinorStationLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for ProfileHGP label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootProfileHGPLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootProfileHGPLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of ProfileHGP label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetProfileHGPLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetProfileHGPLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for profile grade break label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootProfileGradeBreakLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootProfileGradeBreakLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of profile grade break label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetProfileGradeBreakLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetProfileGradeBreakLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for profile line label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootProfileLineLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootProfileLineLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of profile line label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetProfileLineLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetProfileLineLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for profile curve label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootProfileCurveLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootProfileCurveLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of profile curve label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetProfileCurveLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetProfileCurveLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for surface contour label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSurfaceContourLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSurfaceContourLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of surface contour label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSurfaceContourLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSurfaceContourLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for surface slope label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSurfaceSlopeLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSurfaceSlopeLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of surface slope label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSurfaceSlopeLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSurfaceSlopeLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for surface spot elevation label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSurfaceSpotElevationLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSurfaceSpotElevationLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of surface spot elevation label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSurfaceSpotElevationLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSurfaceSpotElevationLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for surface watershed label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSurfaceWatershedLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSurfaceWatershedLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of surface watershed label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSurfaceWatershedLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSurfaceWatershedLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for parcel area label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootParcelAreaLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootParcelAreaLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of parcel area label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetParcelAreaLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetParcelAreaLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for parcel line label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootParcelLineLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootParcelLineLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of parcel line label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetParcelLineLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetParcelLineLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for parcel curve label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootParcelCurveLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootParcelCurveLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of parcel curve label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetParcelCurveLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetParcelCurveLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment line label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentLineLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentLineLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment line label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentLineLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentLineLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment spiral label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentSpiralLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentSpiralLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment spiral label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentSpiralLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentSpiralLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for AlignmentPI label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentPILabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentPILabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of AlignmentPI label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentPILabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentPILabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment curve label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentCurveLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentCurveLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment curve label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentCurveLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentCurveLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment station offset label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentStationOffsetLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentStationOffsetLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment station offset label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentStationOffsetLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentStationOffsetLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment tangent intersection label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentTangentIntersectionLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentTangentIntersectionLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment tangent intersection label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentTangentIntersectionLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentTangentIntersectionLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment profile geometry point label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentProfileGeometryPointLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentProfileGeometryPointLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment profile geometry point label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentProfileGeometryPointLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentProfileGeometryPointLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment major station label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentMajorStationLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentMajorStationLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment major station label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentMajorStationLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentMajorStationLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment minor station label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentMinorStationLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentMinorStationLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment minor station label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentMinorStationLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentMinorStationLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for AlignmentCantCP label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentCantCPLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentCantCPLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of AlignmentCantCP label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentCantCPLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentCantCPLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment geometry point label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentGeometryPointLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentGeometryPointLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment geometry point label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentGeometryPointLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentGeometryPointLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for AlignmentSuperelevationCP label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentSuperelevationCPLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentSuperelevationCPLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of AlignmentSuperelevationCP label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentSuperelevationCPLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentSuperelevationCPLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment station equation label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentStationEquationLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentStationEquationLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment station equation label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentStationEquationLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentStationEquationLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for alignment design speed label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAlignmentDesignSpeedLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAlignmentDesignSpeedLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of alignment design speed label style ids. It ends the alignment label pairs.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentDesignSpeedLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentDesignSpeedLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Named overload of GetTableStyles, mapped to the __SWIG_1 export. The name is marshalled as a
  /// string, and how it narrows the result is decided natively.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetTableStyles(string name) {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetTableStyles__SWIG_1(swigCPtr, name), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The table style list getters below each call their own export, and none has a root collector
  /// partner. This one returns alignment line table styles.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentLineTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentLineTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns alignment curve table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentCurveTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentCurveTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns curve table style ids, fetched through a different export from
  /// GetAlignmentCurveTableStyles.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetCurveTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetCurveTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns alignment spiral table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentSpiralTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentSpiralTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns alignment geometry table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAlignmentGeometryTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAlignmentGeometryTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns slope table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSlopeTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSlopeTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns slope arrow table style ids, through a native call separate from GetSlopeTableStyles.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSlopeArrowTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSlopeArrowTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns lot line table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetLotLineTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetLotLineTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the aggregate earthwork table ids as a non-owning array.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAggregateEarthworkTables() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAggregateEarthworkTables(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns user defined contour table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetUserDefinedContourTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetUserDefinedContourTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns material table ids. GetMaterialsTableStyles further down uses a different export.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetMaterialTables() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetMaterialTables(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns point table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetPointTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetPointTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns pressure pipe table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetPressurePipeTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetPressurePipeTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns contour table style ids, separate from GetUserDefinedContourTableStyles.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetContourTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetContourTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns watershed table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetWatershedTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetWatershedTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns parcel table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetParcelTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetParcelTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns pipe table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetPipeTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetPipeTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns fitting table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetFittingTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetFittingTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns cumulative volume table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetCumulativeVolumeTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetCumulativeVolumeTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns appurtenance table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAppurtenanceTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAppurtenanceTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns direction table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetDirectionTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetDirectionTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns materials table style ids through AECCLandDatabase_GetMaterialsTableStyles.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetMaterialsTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetMaterialsTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns elevation table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetElevationTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetElevationTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns parcel segment table style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetParcelSegmentTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetParcelSegmentTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns structure table style ids. It is the last of the table style list getters.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetStructureTableStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetStructureTableStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for section major offset label styles, starting the section label pairs.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSectionMajorOffsetLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSectionMajorOffsetLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of section major offset label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSectionMajorOffsetLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSectionMajorOffsetLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for section minor offset label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSectionMinorOffsetLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSectionMinorOffsetLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of section minor offset label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSectionMinorOffsetLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSectionMinorOffsetLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for section segment label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSectionSegmentLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSectionSegmentLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of section segment label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSectionSegmentLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSectionSegmentLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for section grade break label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSectionGradeBreakLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSectionGradeBreakLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of section grade break label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSectionGradeBreakLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSectionGradeBreakLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for section corridor points label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSectionCorridorPointsLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSectionCorridorPointsLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of section corridor points label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSectionCorridorPointsLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSectionCorridorPointsLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for section view projection label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSectionViewProjectionLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSectionViewProjectionLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of section view projection label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSectionViewProjectionLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSectionViewProjectionLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for section view offset elevation label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSectionViewOffsetElevationLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSectionViewOffsetElevationLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of section view offset elevation label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSectionViewOffsetElevationLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSectionViewOffsetElevationLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for section view grade label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSectionViewGradeLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSectionViewGradeLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of section view grade label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSectionViewGradeLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSectionViewGradeLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for sample line label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSampleLineLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSampleLineLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of sample line label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSampleLineLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSampleLineLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for catchment area label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootCatchmentAreaLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootCatchmentAreaLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of catchment area label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetCatchmentAreaLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetCatchmentAreaLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for catchment flow segment label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootCatchmentFlowSegmentLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootCatchmentFlowSegmentLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of catchment flow segment label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetCatchmentFlowSegmentLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetCatchmentFlowSegmentLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for pipe plan profile label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootPipePlanProfileLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootPipePlanProfileLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of pipe plan profile label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetPipePlanProfileLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetPipePlanProfileLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for pipe crossing profile label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootPipeCrossingProfileLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootPipeCrossingProfileLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of pipe crossing profile label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetPipeCrossingProfileLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetPipeCrossingProfileLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for pipe crossing section label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootPipeCrossingSectionLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootPipeCrossingSectionLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of pipe crossing section label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetPipeCrossingSectionLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetPipeCrossingSectionLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for structure label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootStructureLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootStructureLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of structure label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetStructureLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetStructureLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for intersection location label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootIntersectionLocationLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootIntersectionLocationLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of intersection location label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetIntersectionLocationLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetIntersectionLocationLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for pressure pipe crossing profile label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootPressurePipeCrossingProfileLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootPressurePipeCrossingProfileLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of pressure pipe crossing profile label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetPressurePipeCrossingProfileLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetPressurePipeCrossingProfileLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for pressure pipe plan profile label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootPressurePipePlanProfileLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootPressurePipePlanProfileLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of pressure pipe plan profile label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetPressurePipePlanProfileLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetPressurePipePlanProfileLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for pressure pipe crossing section label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootPressurePipeCrossingSectionLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootPressurePipeCrossingSectionLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of pressure pipe crossing section label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetPressurePipeCrossingSectionLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetPressurePipeCrossingSectionLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for fitting label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootFittingLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootFittingLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of fitting label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetFittingLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetFittingLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for appurtenance label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootAppurtenanceLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootAppurtenanceLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of appurtenance label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetAppurtenanceLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetAppurtenanceLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for survey figure label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSurveyFigureLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSurveyFigureLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of survey figure label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSurveyFigureLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSurveyFigureLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for survey figure line label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSurveyFigureLineLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSurveyFigureLineLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of survey figure line label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSurveyFigureLineLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSurveyFigureLineLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for survey figure curve label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootSurveyFigureCurveLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootSurveyFigureCurveLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of survey figure curve label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetSurveyFigureCurveLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetSurveyFigureCurveLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for view frame label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootViewFrameLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootViewFrameLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of view frame label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetViewFrameLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetViewFrameLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for match line left label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootMatchLineLeftLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootMatchLineLeftLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of match line left label style ids.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetMatchLineLeftLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetMatchLineLeftLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Collector id for match line right label styles.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetRootMatchLineRightLabelStyleCollector() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECCLandDatabase_GetRootMatchLineRightLabelStyleCollector(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// List of match line right label style ids. It is the last of the collector and list pairs.
  /// </summary>
  public Teigha.TD.OdDbObjectIdArray GetMatchLineRightLabelStyles() {
    Teigha.TD.OdDbObjectIdArray ret = new Teigha.TD.OdDbObjectIdArray(CyneNix.AECCLandDatabase_GetMatchLineRightLabelStyles(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The only void member. It triggers native display system setup and returns nothing, so the
  /// pending-exception check is the only sign that the call failed. Nothing in this class calls it,
  /// so it is up to the caller to decide when to run it.
  /// </summary>
  public void InitDisplaySystem() {
    // No result is built here, so on failure nothing is left behind for the garbage collector,
    // unlike in the getters.
    CyneNix.AECCLandDatabase_InitDisplaySystem(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending)
      throw CyneNix .SWIGPendingException.Retrieve();
  }

}
}
