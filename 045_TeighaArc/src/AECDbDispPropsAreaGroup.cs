/*
 * Wraps a native area-group display-properties object, handing each call to CyneNix and wrapping
 * the pointer or value it returns. Each native call is followed by a check of
 * CyneNix.SWIGPendingException, which rethrows as a managed exception any error the native side
 * recorded. Methods that return display-component objects or a new or cast instance decide
 * ownership by whether a Teigha.Core.MemoryTransaction is current. Dispose, also reached from the
 * finalizer, frees the native object only while this wrapper owns it, then clears the handle and
 * passes on to the base class.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Holds its own typed native pointer alongside the base class, which holds the same object seen as
/// the base type.
/// </summary>
public class AECDbDispPropsAreaGroup : AECDbDispProps {
  /// <summary>
  /// Native pointer for this type, sent to every CyneNix call here; it is reset to IntPtr.Zero once
  /// disposed, which the checks in Dispose rely on.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock object so that the native delete in Dispose runs at most once for this
  /// wrapper.
  /// </summary>
  private object locker = new object();

  /// <summary>
  /// The base constructor receives the pointer after CyneNix converts it to the base type, while
  /// this class keeps the raw pointer; cMemoryOwn decides whether disposing this wrapper deletes
  /// the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsAreaGroup(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsAreaGroup_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for a null argument rather than throwing, so null can be passed on to
  /// native calls that take this type.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public new static HandleRef getCPtr(AECDbDispPropsAreaGroup obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer uses the same Dispose path, so an owned native object is deleted even when
  /// Dispose is never called explicitly.
  /// </summary>
  ~AECDbDispPropsAreaGroup() {
    Dispose();
  }

  /// <summary>
  /// The outer checks skip the lock when there is no handle or no ownership; the same test inside
  /// the lock ensures that two calls racing past the outer checks cannot both reach the delete.
  /// </summary>
  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // Ownership is cleared before the native delete, so a later or nested Dispose sees the
            // object as no longer owned.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsAreaGroup(swigCPtr);
          }
        }
        // Also cleared outside the lock, covering the case where the inner test failed, so the
        // flag ends false on every path through this branch.
        swigCMemOwn = false;
      }
      // Replacing the handle with a zero handle makes later Dispose calls, and a later finalizer
      // run, skip the native work entirely.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Once disposed, the finalizer has nothing left to do, so it is suppressed; base.Dispose then
    // runs in every case, even when this handle was already zero.
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// Asks CyneNix to cast any OdRxObject to this type and wraps the resulting pointer; the as-cast
  /// yields null if the wrapper created for the pointer is not of this type.
  /// </summary>
  public new static AECDbDispPropsAreaGroup cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsAreaGroup_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsAreaGroup ret = null;
    // With a current transaction, one wrapper that owns the native object is registered with the
    // transaction and a second, non-owning wrapper is returned, so the object's lifetime follows
    // the transaction rather than the caller.
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDbDispPropsAreaGroup);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECDbDispPropsAreaGroup;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDbDispPropsAreaGroup;
    // The pending-error check comes after wrapping, so in the transaction case the object is
    // already registered when the exception is thrown.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Class descriptors are wrapped with ownership false, so disposing the returned OdRxClass never
  /// deletes the native descriptor; the same holds for isA and queryX below.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsAreaGroup_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsAreaGroup_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The protocol object returned by queryX is wrapped as a plain OdRxObject with no cast, and
  /// callers must cast it to the protocol type they asked for.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsAreaGroup_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and assigns ownership by the same transaction rule used in cast.
  /// </summary>
  public static new AECDbDispPropsAreaGroup createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsAreaGroup_createObject();
    AECDbDispPropsAreaGroup ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDbDispPropsAreaGroup);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECDbDispPropsAreaGroup;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDbDispPropsAreaGroup;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base type code with the value returned by CyneNix for this class.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsAreaGroup_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsAreaGroup_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reading fields returns the native OdResult status cast to the managed enum, while the writing
  /// counterparts return nothing and report failure only through the pending-exception check.
  /// </summary>
  public override Teigha.Core.OdResult dwgInFieldsEx(AECDbDwgFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispPropsAreaGroup_dwgInFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dwgOutFieldsEx(AECDbDwgFiler pFiler) {
    CyneNix.AECDbDispPropsAreaGroup_dwgOutFieldsEx(swigCPtr, AECDbDwgFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The DXF pair follows the same pattern as the DWG pair above, but takes a
  /// Teigha.TD.OdDbDxfFiler rather than an AECDbDwgFiler.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispPropsAreaGroup_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsAreaGroup_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each id-returning static helper below wraps the returned native id in a new OdDbObjectId with
  /// the flag true, unlike the false passed when wrapping class descriptors.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls a separate native overload without bCreateIfNotFound, so whether a missing dictionary is
  /// created is decided on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The Ext variants take a database object instead of a database and pass its pointer on; as with
  /// the other overload pairs, the shorter form leaves the omitted argument to the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The name string is passed straight to CyneNix; the overload without strName uses a different
  /// native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creation helpers return the id of the object CyneNix creates in the given database or for the
  /// given object, following the same overload split as the lookup helpers.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each display-component getter uses the transaction rule from cast, so outside a transaction
  /// the caller owns the returned wrapper and should dispose it.
  /// </summary>
  public AECDispCompEnt GetEntityComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsAreaGroup_GetEntityComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      // Inside a transaction, the owning wrapper goes to the transaction and the caller gets a
      // non-owning view of the same native component.
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECDispCompEnt;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompEnt;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompHatch GetHatchComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsAreaGroup_GetHatchComp(swigCPtr);
    AECDispCompHatch ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompHatch);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECDispCompHatch;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompHatch;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetNameComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsAreaGroup_GetNameComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECDispCompEnt;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompEnt;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetMarkerComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsAreaGroup_GetMarkerComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECDispCompEnt;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompEnt;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetGroupConnectionLineComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsAreaGroup_GetGroupConnectionLineComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECDispCompEnt;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompEnt;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetAreaConnectionLineComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ptr = CyneNix.AECDbDispPropsAreaGroup_GetAreaConnectionLineComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null)
    {
      mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompEnt);
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, false) as AECDispCompEnt;
    }
    else
      ret = Teigha.Core.Helpers.odrxCreateObjectInternal(ptr, true) as AECDispCompEnt;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Plain values such as width, height and text height are returned exactly as CyneNix reports
  /// them, with no managed conversion or range check.
  /// </summary>
  public double GetWidth() {
    double ret = CyneNix.AECDbDispPropsAreaGroup_GetWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetHeight() {
    double ret = CyneNix.AECDbDispPropsAreaGroup_GetHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The text style is returned as an object id wrapped the same way as the static helpers, not as
  /// an opened style object.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetTextStyle() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDispPropsAreaGroup_GetTextStyle(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetTextHeight() {
    double ret = CyneNix.AECDbDispPropsAreaGroup_GetTextHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DrawAllAreas and UseDisplayScale return native flags unchanged, so their meaning depends only
  /// on the native object's state.
  /// </summary>
  public bool DrawAllAreas() {
    bool ret = CyneNix.AECDbDispPropsAreaGroup_DrawAllAreas(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool UseDisplayScale() {
    bool ret = CyneNix.AECDbDispPropsAreaGroup_UseDisplayScale(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the database pointer through unchanged; a null database reaches CyneNix as whatever
  /// handle OdDbDatabase.getCPtr gives for null.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsAreaGroup_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
