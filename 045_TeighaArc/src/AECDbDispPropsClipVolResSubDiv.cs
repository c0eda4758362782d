/*
 * Wraps a native AEC display-properties object so managed code can create it, cast to it, query
 * its type, read and write its DXF fields, look up or create AEC objects and dictionaries, and
 * fetch its defining-line and ten subdivision display components. Every member forwards to a
 * CyneNix static entry point, passing the stored native handle where the member acts on an
 * instance, then rethrows any exception the native side left pending. Several returned native
 * pointers pass through one of three wrap helpers, which check the current MemoryManager
 * transaction to decide whether the caller's wrapper or the transaction owns the native memory.
 * Dispose deletes the native object only if this wrapper owns it, and at most once.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

public class AECDbDispPropsClipVolResSubDiv : AECDbDispProps {
  /// <summary>
  /// Handle to this class's own view of the native object. The base class receives the upcast
  /// pointer instead, so calls specific to this class must use this field. Dispose resets it to a
  /// zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Keeps the original pointer for this type while handing the base the pointer converted by
  /// AECDbDispPropsClipVolResSubDiv_SWIGUpcast, so each level of the hierarchy addresses its own
  /// view. cMemoryOwn decides whether disposing this wrapper deletes the native object.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsClipVolResSubDiv(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsClipVolResSubDiv_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native entry points receive a null pointer instead of
  /// a NullReferenceException being raised here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsClipVolResSubDiv obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle is zeroed afterwards, so a second
  /// Dispose call skips both steps and cannot delete twice. A wrapper that never owned the memory
  /// only drops its handle. base.Dispose runs in every case, including when the handle was already
  /// zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsClipVolResSubDiv(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// With a transaction active, two wrappers are made for the same pointer: an owning one handed to
  /// the transaction and a non-owning one returned. The native object therefore lives until the
  /// transaction releases it, even if the returned wrapper is disposed first. Without a transaction
  /// the returned wrapper owns it. For example, createObject inside a transaction yields a caller
  /// wrapper whose Dispose deletes nothing.
  /// </summary>
  private static AECDbDispPropsClipVolResSubDiv wrapSelf(IntPtr cPtr) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDbDispPropsClipVolResSubDiv ret = null;
    if (xx != null) {
      xx.AddObject((AECDbDispPropsClipVolResSubDiv)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsClipVolResSubDiv), cPtr, true));
      ret = (AECDbDispPropsClipVolResSubDiv)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsClipVolResSubDiv), cPtr, false);
    } else {
      ret = (AECDbDispPropsClipVolResSubDiv)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsClipVolResSubDiv), cPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Same ownership split as wrapSelf, applied to object ids built directly with the OdDbObjectId
  /// constructor.
  /// </summary>
  private static Teigha.TD.OdDbObjectId wrapObjectId(IntPtr cPtr) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    Teigha.TD.OdDbObjectId ret = null;
    if (xx != null) {
      xx.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
      ret = new Teigha.TD.OdDbObjectId(cPtr, false);
    } else {
      ret = new Teigha.TD.OdDbObjectId(cPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// Same ownership split, but odrxCreateObjectInternal picks the wrapper type without one being
  /// requested. The explicit cast throws InvalidCastException if that wrapper is not an
  /// AECDispCompEnt, while a null result passes through the cast as null.
  /// </summary>
  private static AECDispCompEnt wrapComp(IntPtr cPtr) {
    Teigha.Core.MemoryTransaction xx = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    AECDispCompEnt ret = null;
    if (xx != null) {
      xx.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    } else {
      ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    return ret;
  }

  /// <summary>
  /// The native cast result goes through wrapSelf, so its ownership follows the current transaction
  /// just as with createObject. The pending-exception check runs only after wrapping.
  /// </summary>
  public static AECDbDispPropsClipVolResSubDiv cast(Teigha.Core.OdRxObject pObj) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsClipVolResSubDiv ret = wrapSelf(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
  /// never deletes the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsClipVolResSubDiv_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the static desc, this asks the native instance through swigCPtr, so on a disposed
  /// wrapper it passes a zero handle.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsClipVolResSubDiv_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned extension object is wrapped without ownership, and odrxCreateObjectInternal
  /// chooses its managed type rather than this method.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsClipVolResSubDiv_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it through wrapSelf. Whether the caller or the active
  /// transaction must release it depends on MemoryManager state at call time.
  /// </summary>
  public static AECDbDispPropsClipVolResSubDiv createObject() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_createObject();
    AECDbDispPropsClipVolResSubDiv ret = wrapSelf(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsClipVolResSubDiv_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Only forwards this object's handle to the native entry point. It takes no arguments and
  /// returns nothing.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsClipVolResSubDiv_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is cast from its raw value to OdResult. The filer passes as its handle, so a
  /// null filer becomes a zero pointer.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    Teigha.Core.OdResult ret = (Teigha.Core.OdResult)CyneNix.AECDbDispPropsClipVolResSubDiv_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes through the filer natively and returns nothing, so a failure shows up only as the
  /// rethrown pending exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsClipVolResSubDiv_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each dictionary and AEC object lookup below is static, needs no instance, and wraps the
  /// returned id through wrapObjectId, so the id's ownership follows the current transaction.
  /// bCreateIfNotFound is passed straight through, and any creation happens on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload has no create flag and calls a separate native entry point, so that entry point
  /// decides what happens when the dictionary is missing.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Ext variants take an existing database object instead of a database and pass its handle.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// strName is marshalled as a string to the native call. The overload without it uses a separate
  /// entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Create variants mirror the Get variants' parameters and wrap the resulting id the same way.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = wrapObjectId(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overrides the base version but only forwards the database handle to native code. A null
  /// database becomes a zero pointer through getCPtr.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsClipVolResSubDiv_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each component getter below returns a new wrapper from wrapComp on every call. Two calls can
  /// therefore give distinct managed objects for the same native component, and the ownership of
  /// each follows the current transaction.
  /// </summary>
  public AECDispCompEnt GetDefiningLineComp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetDefiningLineComp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Subdivision getters 1 through 10 differ only in the native entry point they call. Adding or
  /// renumbering one means changing both the method name and its entry point name.
  /// </summary>
  public AECDispCompEnt GetSubdivision1Comp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetSubdivision1Comp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetSubdivision2Comp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetSubdivision2Comp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetSubdivision3Comp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetSubdivision3Comp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetSubdivision4Comp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetSubdivision4Comp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetSubdivision5Comp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetSubdivision5Comp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetSubdivision6Comp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetSubdivision6Comp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetSubdivision7Comp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetSubdivision7Comp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetSubdivision8Comp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetSubdivision8Comp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetSubdivision9Comp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetSubdivision9Comp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public AECDispCompEnt GetSubdivision10Comp() {
    IntPtr __cPtr = CyneNix.AECDbDispPropsClipVolResSubDiv_GetSubdivision10Comp(swigCPtr);
    AECDispCompEnt ret = wrapComp(__cPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Static and takes a raw pointer rather than an instance, so it can report a native object's
  /// class name before any wrapper for it exists.
  /// </summary>
  protected static string getRealClassName( IntPtr ptr ) {
    string ret = CyneNix.AECDbDispPropsClipVolResSubDiv_getRealClassName( ptr );
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual pass-through to the inherited drawableType, so a subclass can override this entry
  /// point separately from drawableType itself.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  } 



}

}
