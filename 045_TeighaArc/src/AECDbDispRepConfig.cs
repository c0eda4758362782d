/*
 * Wraps a native display-representation configuration record so managed code can read and change
 * it through CyneNix calls. Each instance holds a HandleRef to its native object, and Dispose
 * deletes that object only while the wrapper still owns it. Methods that return an object id,
 * along with cast and createObject, share one ownership pattern. When a MemoryTransaction is
 * current, an owning wrapper goes to the transaction and the caller gets a non-owning one;
 * otherwise the caller's wrapper owns the memory. Static helpers find or create AEC dictionaries
 * and objects, and instance members manage display sets, view-direction settings and cut-plane
 * ranges.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed face of one native record, derived from AECDbDictRecord, whose state lives entirely on
/// the native side; every member forwards to a CyneNix entry point and adds only ownership handling
/// and exception checks.
/// </summary>
public class AECDbDispRepConfig : AECDbDictRecord {
  /// <summary>
  /// Pointer to the native object as this exact type, kept apart from the base class's pointer,
  /// which receives the upcast address; it becomes a zero handle once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Takes a raw native pointer and an ownership flag; the base constructor receives the pointer
  /// converted by AECDbDispRepConfig_SWIGUpcast, while this class keeps the unconverted one for its
  /// own calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispRepConfig(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispRepConfig_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef keeps this wrapper from being collected while a native call that uses the handle
    // is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispRepConfig obj) {
    // A null wrapper yields a zero handle, so native entry points get IntPtr.Zero rather than a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  object locker = new object();

  /// <summary>
  /// Locks on the instance so two threads disposing at once cannot both reach the delete; the
  /// native object is deleted at most once because the ownership flag and the handle are both
  /// cleared.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; a non-owning one, such as the copy handed back when a
        // transaction holds the owner, just drops its handle.
        if(swigCMemOwn) {
          // The flag is cleared before the delete call, so a repeat Dispose cannot delete again
          // even if the handle were somehow still set.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispRepConfig(swigCPtr);
        }
        // Zeroing the handle makes later calls to Dispose skip straight to the base class, and
        // getCPtr then hands out a zero handle.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs even when the handle was already zero, so the base class always gets to release its
      // own state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a generic OdRxObject into this wrapper type through the native cast; what the native
  /// side returns for an object of another class is not decided here.
  /// </summary>
  public static new AECDbDispRepConfig cast(Teigha.Core.OdRxObject pObj) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispRepConfig retObj = null;
    // With a transaction, two wrappers share one pointer: the one passed to AddObject owns it and
    // is freed with the transaction, and the one returned owns nothing, so the caller must not
    // outlive the transaction with it.
    if (mt != null) {
        mt.AddObject((AECDbDispRepConfig)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepConfig), ret, true));
        retObj = (AECDbDispRepConfig)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepConfig), ret, false);
    }
    else retObj = (AECDbDispRepConfig)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepConfig), ret, true);
    // The pending-exception check comes after the wrappers are built, so on failure an owning
    // wrapper may already be registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Returns the class descriptor as a non-owning wrapper; disposing it never deletes the shared
  /// descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepConfig_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// Reports the runtime class of this native instance, again as a non-owning wrapper.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() { 
Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispRepConfig_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// Looks up a protocol extension for the given class; the result is wrapped without ownership, so
  /// the caller does not free it through this wrapper.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { 
Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispRepConfig_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// Allocates a fresh native instance and applies the same transaction ownership split as cast.
  /// </summary>
  public new static AECDbDispRepConfig createObject() { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_createObject();
    AECDbDispRepConfig retObj = null;
    if (mt != null) {
        mt.AddObject((AECDbDispRepConfig)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepConfig), ret, true));
        retObj = (AECDbDispRepConfig)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepConfig), ret, false);
    }
    else retObj = (AECDbDispRepConfig)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispRepConfig), ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Returns the numeric type code that the native object reports for itself.
  /// </summary>
  public override ushort GetAECType() { 
ushort ret = CyneNix.AECDbDispRepConfig_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  public new void referenceModule() { 
CyneNix.AECDbDispRepConfig_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The native call returns a plain int, which is cast to OdResult so callers can compare it
  /// against the result enumeration.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) { 
int ret = CyneNix.AECDbDispRepConfig_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret; }

  /// <summary>
  /// Writes this record's fields through the filer; nothing is returned, so failures surface only
  /// through the pending-exception check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { 
CyneNix.AECDbDispRepConfig_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Finds the AEC dictionary of a database, creating it first when bCreateIfNotFound is true; the
  /// returned id follows the transaction ownership split.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        // Example: inside an active transaction both wrappers point at the same native id, and
        // only the one added here is freed when the transaction ends.
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Overload without the create flag; it calls a separate native entry point rather than passing a
  /// default value from here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Same lookup as GetAECDictionary, but starting from a database object instead of the database
  /// itself.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Flag-less overload of the object-based lookup, backed by its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Returns the id of the standard AEC object of this type in the given database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Looks up an AEC object by name in the database; the string is passed to native code unchanged.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Unnamed overload of the lookup, backed by a distinct native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Name-based lookup that starts from a database object instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Creates an AEC object with the given name in the database and returns its id.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Creation without a name, through its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Creates a named AEC object starting from a database object.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Number of display sets this configuration holds, as reported natively.
  /// </summary>
  public new uint GetDisplaySetCount() { 
uint ret = CyneNix.AECDbDispRepConfig_GetDisplaySetCount(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// Both the index and the view direction go straight to native code; no range check on iIndex
  /// happens on this side.
  /// </summary>
  public new Teigha.TD.OdDbObjectId GetDisplaySetByIndex(uint iIndex, Teigha.Core.OdGeVector3d vViewDirection) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetDisplaySetByIndex(swigCPtr, iIndex, Teigha.Core.OdGeVector3d.getCPtr(vViewDirection));
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Id of the display set that this configuration treats as default.
  /// </summary>
  public new Teigha.TD.OdDbObjectId GetDefaultDisplaySet() { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetDefaultDisplaySet(swigCPtr);
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// The orthographic view enumeration is passed as its underlying int, so its values must match
  /// the native enumeration.
  /// </summary>
  public new void AssignDisplaySet(Teigha.Core.OrthographicView eViewDirection, Teigha.TD.OdDbObjectId idDisplaySet) { 
CyneNix.AECDbDispRepConfig_AssignDisplaySet(swigCPtr, (int)eViewDirection, Teigha.TD.OdDbObjectId.getCPtr(idDisplaySet));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Reads whether the configuration depends on the viewport.
  /// </summary>
  public new bool IsViewportDependent() { 
bool ret = CyneNix.AECDbDispRepConfig_IsViewportDependent(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  public new void SetIsViewportDependent(bool bViewportDependent) { 
CyneNix.AECDbDispRepConfig_SetIsViewportDependent(swigCPtr, bViewportDependent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Reads whether a fixed view direction is used instead of the current one.
  /// </summary>
  public new bool IsUseFixedViewDirection() { 
bool ret = CyneNix.AECDbDispRepConfig_IsUseFixedViewDirection(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  public new void SetIsUseFixedViewDirection(bool bUseFixedViewDirection) { 
CyneNix.AECDbDispRepConfig_SetIsUseFixedViewDirection(swigCPtr, bUseFixedViewDirection);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// The returned vector is wrapped without ownership, so disposing it leaves the native vector in
  /// place.
  /// </summary>
  public new Teigha.Core.OdGeVector3d GetFixedViewDirection() { 
Teigha.Core.OdGeVector3d ret = new Teigha.Core.OdGeVector3d(CyneNix.AECDbDispRepConfig_GetFixedViewDirection(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// Stores the given direction on the native record.
  /// </summary>
  public new void SetFixedViewDirection(Teigha.Core.OdGeVector3d vViewDirection) { 
CyneNix.AECDbDispRepConfig_SetFixedViewDirection(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vViewDirection));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Id of the display set used together with the fixed view direction.
  /// </summary>
  public new Teigha.TD.OdDbObjectId GetFixedDisplaySet() { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetFixedDisplaySet(swigCPtr);
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  public new void SetFixedDisplaySet(Teigha.TD.OdDbObjectId idFixedDisplaySet) { 
CyneNix.AECDbDispRepConfig_SetFixedDisplaySet(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idFixedDisplaySet));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Picks a display set for an arbitrary view direction vector.
  /// </summary>
  public new Teigha.TD.OdDbObjectId GetDisplaySet(Teigha.Core.OdGeVector3d vViewDirection) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetDisplaySet__SWIG_0(swigCPtr, Teigha.Core.OdGeVector3d.getCPtr(vViewDirection));
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Picks a display set for one of the orthographic views, passing the enumeration as an int.
  /// </summary>
  public new Teigha.TD.OdDbObjectId GetDisplaySet(Teigha.Core.OrthographicView eViewDirection) { 
Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
IntPtr ret = CyneNix.AECDbDispRepConfig_GetDisplaySet__SWIG_1(swigCPtr, (int)eViewDirection);
    Teigha.TD.OdDbObjectId retObj = null;
    if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        retObj = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else retObj = new Teigha.TD.OdDbObjectId(ret, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObj; }

  /// <summary>
  /// Cut-plane height stored on the native record, returned as is.
  /// </summary>
  public new double GetCutPlane() { 
double ret = CyneNix.AECDbDispRepConfig_GetCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// The value is forwarded without any check on sign or range here.
  /// </summary>
  public new void SetCutPlane(double dCutPlane) { 
CyneNix.AECDbDispRepConfig_SetCutPlane(swigCPtr, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Above-range value of the cut-plane settings.
  /// </summary>
  public new double GetAboveRange() { 
double ret = CyneNix.AECDbDispRepConfig_GetAboveRange(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// Forwards the value unchanged; the parameter name dCutPlane is shared with the other range
  /// setters.
  /// </summary>
  public new void SetAboveRange(double dCutPlane) { 
CyneNix.AECDbDispRepConfig_SetAboveRange(swigCPtr, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Below-range value of the cut-plane settings.
  /// </summary>
  public new double GetBelowRange() { 
double ret = CyneNix.AECDbDispRepConfig_GetBelowRange(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// Forwards the value unchanged to the native record.
  /// </summary>
  public new void SetBelowRange(double dCutPlane) { 
CyneNix.AECDbDispRepConfig_SetBelowRange(swigCPtr, dCutPlane);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Marks this configuration as the default through a single native call.
  /// </summary>
  public new void SetAsDefault() { 
CyneNix.AECDbDispRepConfig_SetAsDefault(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve(); }

  /// <summary>
  /// Static helper that asks native code for the real class name behind any raw pointer, without
  /// creating a wrapper for it.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) { 
string ret = CyneNix.AECDbDispRepConfig_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret; }

  /// <summary>
  /// Overridable member that returns the same value as drawableType, so subclasses can change what
  /// is reported.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}

}
