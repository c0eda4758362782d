/*
 * Exposes a native slab edge style record to managed code: each member forwards to a matching
 * CyneNix entry point using the native pointer in swigCPtr, then rethrows any exception the native
 * call left pending. The factory and lookup methods (cast, createObject and the GetAEC/CreateAEC
 * family) check the current MemoryTransaction, which decides whether the transaction or the
 * returned wrapper owns the native result. The instance accessors read and write edge settings:
 * fascia and soffit profiles, angle, overhang, orientation, offsets, auto-adjust flags and
 * materials. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Each instance carries two views of one native object: the base class receives the upcast
/// pointer, while swigCPtr keeps the pointer typed for this class, which every CyneNix call here is
/// given.
/// </summary>
public class AECDbSlabEdgeStyle : AECDbDictRecord {
  /// <summary>
  /// Pointer used by every instance call below; it becomes a zero handle after Dispose, and later
  /// calls then pass a null native pointer.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbSlabEdgeStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbSlabEdgeStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbSlabEdgeStyle obj) {
    // A null wrapper maps to a zero handle, so passing null to any native call sends a null
    // pointer rather than throwing NullReferenceException in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock serialises concurrent Dispose calls on the same instance, so the ownership check
    // and the delete happen once as a unit.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before the delete, so a second Dispose, or a base Dispose
        // that checks the same flag, will not delete the native object again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbSlabEdgeStyle(swigCPtr);
        }
        // The handle is reset even for non-owning wrappers, so that no later call reaches native
        // memory that another owner may already have freed.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base is disposed on every path, including when the handle was already zero, so
      // base-level cleanup still runs on repeated calls.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts a general native object to this type through the native cast; the wrapper it returns
  /// may point to nothing if the cast finds no match, since ret is not checked before wrapping.
  /// </summary>
  public static AECDbSlabEdgeStyle cast(Teigha.Core.OdRxObject pObj) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    // With an active transaction, two wrappers share the same pointer: the one added to mt owns it
    // (true) and the one returned does not (false), so the native object lives as long as the
    // transaction. With no transaction, the returned wrapper owns it and its Dispose deletes it.
    // The pending-exception check runs after wrapping, so the wrappers exist even when the call
    // throws.
    AECDbSlabEdgeStyle ret2 = null; if(mt != null) { mt.AddObject( (AECDbSlabEdgeStyle) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabEdgeStyle), ret, true));; ret2 = (AECDbSlabEdgeStyle) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabEdgeStyle), ret, false); } else {ret2 = (AECDbSlabEdgeStyle) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabEdgeStyle), ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.Core.OdRxClass desc() {
    // The class descriptor is wrapped without ownership, so disposing the returned OdRxClass never
    // deletes the shared native descriptor.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbSlabEdgeStyle_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public override Teigha.Core.OdRxClass isA() {
    // Reports the runtime class of this native instance rather than the static descriptor from
    // desc(). The result is likewise non-owning.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbSlabEdgeStyle_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // The non-universal helper is used here, so the managed type of the result follows the native
    // object returned for protocolClass; the result is non-owning.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbSlabEdgeStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native object and applies the same transaction ownership rule as cast: inside
  /// a transaction the returned wrapper does not own the object.
  /// </summary>
  public static AECDbSlabEdgeStyle createObject() { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_createObject();
    AECDbSlabEdgeStyle ret2 = null; if(mt != null) { mt.AddObject( (AECDbSlabEdgeStyle) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabEdgeStyle), ret, true));; ret2 = (AECDbSlabEdgeStyle) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabEdgeStyle), ret, false); } else {ret2 = (AECDbSlabEdgeStyle) Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbSlabEdgeStyle), ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public override ushort GetAECType() {
    // The type code comes straight from the native object as a ushort, with no managed mapping.
    ushort ret = CyneNix.AECDbSlabEdgeStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbSlabEdgeStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result arrives as an int and is converted to OdResult unchanged, so any value the
    // native side returns passes through even if OdResult has no named member for it.
    int ret = CyneNix.AECDbSlabEdgeStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // Writes this object's fields through the given filer. No result is returned, so native
    // failures show up only as a thrown pending exception.
    CyneNix.AECDbSlabEdgeStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    // bCreateIfNotFound is passed through to the native lookup. The OdDbObjectId result follows
    // the transaction ownership rule: one owning copy goes to mt and a non-owning copy is
    // returned.
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    // The overload without a flag calls a separate native entry point, so its create-or-not
    // behaviour is whatever that entry point applies.
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    // The dictionary is looked up from an object rather than a database; ownership of the returned
    // id follows the same transaction rule.
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    // Returns the id of the standard object for the given database. Outside a transaction the
    // caller owns the returned id wrapper and should dispose it.
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    // strName is marshalled as a managed string into the native lookup by name; the overload
    // without a name at 121 calls a separate native entry point.
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    // Name-based lookup that starts from an object instead of a database. The returned id follows
    // the transaction ownership rule.
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    // Creates a named object in the database and returns its id. Under a transaction, the owning
    // id wrapper stays in mt until the transaction ends.
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    // Unnamed variant backed by its own native entry point; ownership of the result is handled as
    // in the named form.
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    // Creation that starts from an existing object; the overload at 151 omits the name and calls a
    // separate native entry point.
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) { Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbSlabEdgeStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret2 = null; if(mt != null) { mt.AddObject( new Teigha.TD.OdDbObjectId(ret, true));; ret2 = new Teigha.TD.OdDbObjectId(ret, false); } else {ret2 = new Teigha.TD.OdDbObjectId(ret, true);}if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret2;
  }

  public bool GetFascia(Teigha.TD.OdDbObjectId idProfile) {
    // idProfile is passed as the handle of its own native value rather than a copy, so the native
    // call works on the caller's id object; the bool comes back unchanged.
    bool ret = CyneNix.AECDbSlabEdgeStyle_GetFascia(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFascia(Teigha.TD.OdDbObjectId idProfile) {
    // Sets the fascia profile only; whether it takes part is controlled separately through
    // SetFasciaUsed.
    CyneNix.AECDbSlabEdgeStyle_SetFascia(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetFasciaUsed(bool bUsed) {
    // Used flag for the fascia, kept apart from the profile id, so a profile can stay assigned
    // while switched off.
    CyneNix.AECDbSlabEdgeStyle_SetFasciaUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetSoffit(Teigha.TD.OdDbObjectId idProfile) {
    // Same call shape as GetFascia, applied to the soffit profile.
    bool ret = CyneNix.AECDbSlabEdgeStyle_GetSoffit(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSoffit(Teigha.TD.OdDbObjectId idProfile) {
    CyneNix.AECDbSlabEdgeStyle_SetSoffit(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProfile));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetSoffitUsed(bool bUsed) {
    // Used flag for the soffit, independent of SetSoffit.
    CyneNix.AECDbSlabEdgeStyle_SetSoffitUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSoffitAngle() {
    // The soffit angle is a plain double returned with no flag, unlike GetAngle, which pairs its
    // value with a bool.
    double ret = CyneNix.AECDbSlabEdgeStyle_GetSoffitAngle(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSoffitAngle(double dAngle) {
    CyneNix.AECDbSlabEdgeStyle_SetSoffitAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetAngle(out double dAngle) {
    // The bool result and the out value are returned together. The out value is whatever the
    // native call wrote, so callers should test the bool before using dAngle.
    bool ret = CyneNix.AECDbSlabEdgeStyle_GetAngle(swigCPtr, out dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAngle(double dAngle) {
    CyneNix.AECDbSlabEdgeStyle_SetAngle(swigCPtr, dAngle);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetAngleUsed(bool bUsed) {
    // Used flag paired with SetAngle; it toggles independently of the stored angle.
    CyneNix.AECDbSlabEdgeStyle_SetAngleUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetOverhang(out double dOverhang) {
    // Same pattern as GetAngle: check the returned bool before relying on dOverhang.
    bool ret = CyneNix.AECDbSlabEdgeStyle_GetOverhang(swigCPtr, out dOverhang);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOverhang(double dOverhang) {
    CyneNix.AECDbSlabEdgeStyle_SetOverhang(swigCPtr, dOverhang);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetOverhangUsed(bool bUsed) {
    // Used flag for the overhang, independent of the value set through SetOverhang.
    CyneNix.AECDbSlabEdgeStyle_SetOverhangUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool GetOrientation(out SlabEdgeOrientation eOrientation) {
    // The native call writes the enum directly through the out parameter, so an unexpected native
    // value arrives as an unnamed SlabEdgeOrientation value.
    bool ret = CyneNix.AECDbSlabEdgeStyle_GetOrientation(swigCPtr, out eOrientation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetOrientation(SlabEdgeOrientation eOrientation) {
    // The enum is sent as its underlying int. For example, a member whose value is 1 arrives
    // natively as 1, so the enum values must match the native ordering.
    CyneNix.AECDbSlabEdgeStyle_SetOrientation(swigCPtr, (int)eOrientation);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetOrientationUsed(bool bUsed) {
    CyneNix.AECDbSlabEdgeStyle_SetOrientationUsed(swigCPtr, bUsed);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.Core.OdGePoint2d GetSoffitOffset() {
    // The point wrapper is created without ownership, so disposing it leaves the native point
    // memory alone.
    Teigha.Core.OdGePoint2d ret = new Teigha.Core.OdGePoint2d(CyneNix.AECDbSlabEdgeStyle_GetSoffitOffset(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSoffitOffset(Teigha.Core.OdGePoint2d ptOffset) {
    // The offset point is passed by the handle of its native value; the caller keeps ownership of
    // ptOffset.
    CyneNix.AECDbSlabEdgeStyle_SetSoffitOffset(swigCPtr, Teigha.Core.OdGePoint2d.getCPtr(ptOffset));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetHorizontalOffsetFromSlabBaseline() {
    // A plain double offset with no used flag or success result, unlike the angle and overhang
    // pairs.
    double ret = CyneNix.AECDbSlabEdgeStyle_GetHorizontalOffsetFromSlabBaseline(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetHorizontalOffsetFromSlabBaseline(double dOffset) {
    CyneNix.AECDbSlabEdgeStyle_SetHorizontalOffsetFromSlabBaseline(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAutoAdjustToEdgeHeight() {
    // The flag is read directly, with no out value or separate used flag.
    bool ret = CyneNix.AECDbSlabEdgeStyle_IsAutoAdjustToEdgeHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAutoAdjustToEdgeHeight(bool bAutoAdjust) {
    CyneNix.AECDbSlabEdgeStyle_SetIsAutoAdjustToEdgeHeight(swigCPtr, bAutoAdjust);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsAutoAdjustToOverhangDepth() {
    // Same direct flag access as IsAutoAdjustToEdgeHeight, for overhang depth.
    bool ret = CyneNix.AECDbSlabEdgeStyle_IsAutoAdjustToOverhangDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsAutoAdjustToOverhangDepth(bool bAutoAdjust) {
    CyneNix.AECDbSlabEdgeStyle_SetIsAutoAdjustToOverhangDepth(swigCPtr, bAutoAdjust);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetFasciaMaterial() {
    // The id is wrapped without ownership, and no transaction is involved, so disposing it never
    // frees native memory.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbSlabEdgeStyle_GetFasciaMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFasciaMaterial(Teigha.TD.OdDbObjectId id) {
    // Stores the material id given by its native handle; the caller keeps ownership of id.
    CyneNix.AECDbSlabEdgeStyle_SetFasciaMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetSoffitMaterial() {
    // Non-owning id wrapper, as in GetFasciaMaterial.
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbSlabEdgeStyle_GetSoffitMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSoffitMaterial(Teigha.TD.OdDbObjectId id) {
    // Counterpart to SetFasciaMaterial for the soffit.
    CyneNix.AECDbSlabEdgeStyle_SetSoffitMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared with new, so it hides the base class's static of the same name instead of overriding
  /// it. It works on a raw pointer, so no wrapper instance is needed to ask for the native class
  /// name.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbSlabEdgeStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A virtual entry point that forwards to drawableType(), giving callers an overridable path to
  /// the drawable type.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }
}
}
