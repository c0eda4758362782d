/*
 * Wraps a native roof display-properties object so managed code can call it through CyneNix entry
 * points, with the native pointer kept in swigCPtr. Instance methods pass that handle, while
 * static methods pass handles taken from their database or object arguments through getCPtr.
 * Results that point at native objects come back as new wrappers. When a MemoryManager transaction
 * is current, the transaction gets an owning wrapper and the caller gets a non-owning one;
 * otherwise the caller's wrapper owns the object. After each native call, a pending native
 * exception is rethrown as a managed one, and Dispose deletes the native object only when this
 * wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

public class AECDbDispPropsRoof : AECDbDispProps {
  /// <summary>
  /// Pointer to the native object as this class sees it, which can differ from the upcast pointer
  /// the base class holds. A zero handle marks the wrapper as released.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispPropsRoof(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsRoof_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsRoof obj) {
    // A null wrapper maps to a zero handle, so native calls built on it receive a null pointer
    // instead of causing a managed NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Everything runs under one lock so that two threads disposing together cannot both see a
    // non-zero handle and delete twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before delete_AECDbDispPropsRoof runs, and the handle is zeroed
        // afterwards. A second Dispose call therefore finds a zero handle and skips deletion,
        // while base.Dispose still runs every time.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsRoof(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any OdRxObject to this type on the native side and wraps the result. With a
  /// transaction current, two wrappers share the same pointer: the one built with ownership true
  /// goes to the transaction, and the one built with false is returned. Disposing the returned
  /// wrapper therefore does not delete the object. Because of the `as` casts, a wrapper that is not
  /// an AECDbDispPropsRoof comes back as null.
  /// </summary>
  public static new AECDbDispPropsRoof cast(Teigha.Core.OdRxObject pObj) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispPropsRoof swigRetValue = null;
      if(memoryTransaction0 != null) {
        memoryTransaction0.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoof), swigConvertResult, true) as AECDbDispPropsRoof);
        swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoof), swigConvertResult, false) as AECDbDispPropsRoof; } else {
        swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoof), swigConvertResult, true) as AECDbDispPropsRoof; }
      // The pending-exception check runs only after both wrappers are built and the owning one is
      // registered, so a native failure surfaces here with the transaction already holding that
      // wrapper.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Returns the class descriptor for this type, wrapped with ownership false, so disposing the
  /// result leaves the native descriptor alone.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() { Teigha.Core.OdRxClass swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRoof_desc(), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRetValue;
  }

  /// <summary>
  /// Asks the native instance for its runtime class, which can be a subclass. This differs from
  /// desc, which is static and always describes this type.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() { Teigha.Core.OdRxClass swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsRoof_isA(swigCPtr), false) as Teigha.Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRetValue;
  }

  /// <summary>
  /// Looks up the protocol extension that the native side holds for protocolClass. The result is
  /// wrapped without ownership and uses odrxCreateObjectInternal with no target type, so its
  /// managed type follows what the helper builds for that pointer.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) { Teigha.Core.OdRxObject swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsRoof_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRetValue;
  }

  /// <summary>
  /// Creates a new native instance and wraps it, following the same ownership rule as cast: the
  /// transaction owns it when one is current, otherwise the returned wrapper does.
  /// </summary>
  public static new AECDbDispPropsRoof createObject() { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_createObject();
      AECDbDispPropsRoof swigRetValue = null;
      if(memoryTransaction0 != null) {
        memoryTransaction0.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoof), swigConvertResult, true) as AECDbDispPropsRoof);
        swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoof), swigConvertResult, false) as AECDbDispPropsRoof; } else {
        swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsRoof), swigConvertResult, true) as AECDbDispPropsRoof; }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Returns the native type code as an unsigned 16-bit value, unchanged.
  /// </summary>
  public override ushort GetAECType() { ushort swigRetValue = CyneNix.AECDbDispPropsRoof_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRetValue;
  }

  public void referenceModule() { CyneNix.AECDbDispPropsRoof_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's fields from pFiler. The native integer status is cast straight to
  /// OdResult, so a caller must check it, because only a pending native exception throws.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) { Teigha.Core.OdResult swigRetValue = (Teigha.Core.OdResult)CyneNix.AECDbDispPropsRoof_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRetValue;
  }

  /// <summary>
  /// Writes this object's fields to pFiler. Nothing is returned, so failure shows up only as a
  /// rethrown pending exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) { CyneNix.AECDbDispPropsRoof_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the dictionary for pDatabase and passes bCreateIfNotFound through unchanged. The
  /// resulting OdDbObjectId is wrapped with the same transaction rule as createObject: owning copy
  /// to the transaction, non-owning copy to the caller.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Calls a separate native overload with no create flag, so its behaviour comes from the native
  /// default rather than from a value chosen here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Same lookup as GetAECDictionary, but starting from a database object instead of a database.
  /// bCreateIfNotFound is forwarded as given.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Overload without the flag that calls its own native entry point. The id is wrapped under the
  /// same transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Fetches an object id for pDatabase through a single native call with no name argument. The id
  /// wrapper follows the transaction ownership rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Looks up an object by strName in pDatabase. The string is handed to the native call as it is,
  /// with no check for null or empty here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Overload without a name that uses its own native entry point instead of passing a default
  /// string from managed code.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Lookup by name starting from pObject. There is only one overload, so a name is always
  /// required.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Creates an object under strName in pDatabase and returns its id, wrapped like the lookups so
  /// that the same ownership rule applies.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Overload without a name. Any name the object gets is decided on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Creates an object by name starting from pObject instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Overload of CreateAECObjectExt without a name, mapped to its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) { Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId swigRetValue = null;
      if(memoryTransaction0 != null) { 
        memoryTransaction0.AddObject(new Teigha.TD.OdDbObjectId(swigConvertResult, true));
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, false); } else {
        swigRetValue = new Teigha.TD.OdDbObjectId(swigConvertResult, true); }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Returns the roof display component. The result is wrapped through odrxCreateObjectInternal and
  /// then cast with `as`, so a wrapper of any other type becomes null. With a transaction current,
  /// the returned wrapper does not own the component.
  /// </summary>
  public AECDispCompEnt GetRoofComp() {Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_GetRoofComp(swigCPtr);
      AECDispCompEnt swigRetValue = null;
      if(memoryTransaction0 != null) {
        memoryTransaction0.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(swigConvertResult, true) as AECDispCompEnt);
        swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternal(swigConvertResult, false) as AECDispCompEnt; } else {
        swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternal(swigConvertResult, true) as AECDispCompEnt; }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Returns the eave display component, with the same wrapping, null-on-mismatch and ownership
  /// behaviour as GetRoofComp.
  /// </summary>
  public AECDispCompEnt GetEaveComp() {Teigha.Core.MemoryTransaction memoryTransaction0 = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction(); 
      IntPtr swigConvertResult = CyneNix.AECDbDispPropsRoof_GetEaveComp(swigCPtr);
      AECDispCompEnt swigRetValue = null;
      if(memoryTransaction0 != null) {
        memoryTransaction0.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(swigConvertResult, true) as AECDispCompEnt);
        swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternal(swigConvertResult, false) as AECDispCompEnt; } else {
        swigRetValue = Teigha.Core.Helpers.odrxCreateObjectInternal(swigConvertResult, true) as AECDispCompEnt; }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return swigRetValue;
  }

  /// <summary>
  /// Applies settings from pDb to this object on the native side. The database handle comes from
  /// getCPtr, so a null pDb reaches native code as a null pointer.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) { CyneNix.AECDbDispPropsRoof_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and taking a raw pointer, so it can name the native class behind a pointer before any
  /// wrapper exists. `new` hides the base class version instead of overriding it.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) { string swigRetValue = CyneNix.AECDbDispPropsRoof_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return swigRetValue;
  }

  /// <summary>
  /// Forwards to the inherited drawableType, so derived classes can override this virtual entry
  /// without changing drawableType itself.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { return drawableType(); }

}

}
