/*
 * Exposes a native display-properties object to managed code: each member passes this wrapper's
 * native pointer, or a static argument, to a matching CyneNix entry point and wraps whatever
 * pointer comes back. Pointers returned by factory, lookup and component methods follow one
 * ownership rule: with a current MemoryManager transaction, an owning wrapper is handed to the
 * transaction and a second, non-owning wrapper is returned; without one, the returned wrapper owns
 * the native object. After most native calls the code checks CyneNix.SWIGPendingException and
 * rethrows any stored native error. Dispose deletes the native object at most once, and only when
 * this wrapper owns it.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;
  using Teigha.Core;
  
/// <summary>
/// Overrides the base window display-properties members so that each call reaches the native
/// functions specific to this class.
/// </summary>
public class AECDbDispPropsWindowPlan100 : AECDbDispPropsWindow {
  /// <summary>
  /// Pointer to this class's native part. The base class is given the upcast pointer instead, and
  /// the two values need not be equal, so members of this class must use this field.
  /// </summary>
  private HandleRef swigCPtr;
  object locker = new object();
  
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsWindowPlan100(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWindowPlan100_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsWindowPlan100 obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Tears down this class's native part first and then always calls base.Dispose, even when the
  /// handle is already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the native delete, so a repeated or re-entered Dispose
        // cannot delete the same object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsWindowPlan100(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so a later Dispose skips the
        // native branch entirely.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks the native side to convert pObj to this class and wraps the result. A null or
  /// unconvertible input yields whatever pointer the native cast returns, and that pointer is
  /// wrapped unchanged.
  /// </summary>
  public static new AECDbDispPropsWindowPlan100 cast(Teigha.Core.OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsWindowPlan100 retObject = null;
    if (mt != null) {
      // Example: with a transaction open and the native cast returning pointer P, wrapper A owns P
      // and is given to the transaction, while wrapper B, created on the next line, does not own
      // P. Disposing B then leaves P alive until the transaction releases A.
      mt.AddObject((AECDbDispPropsWindowPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan100), ret, true));
      retObject = (AECDbDispPropsWindowPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan100), ret, false);
    }
    else {
      retObject = (AECDbDispPropsWindowPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan100), ret, true);
    }
    // The pending-error check runs after wrapping, so when a native error is rethrown here, any
    // wrapper already added to the transaction stays registered.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// The class descriptor is wrapped without ownership, so disposing the returned OdRxClass never
  /// deletes the native descriptor.
  /// </summary>
  public static new Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWindowPlan100_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as desc, but the native call goes through this instance's pointer and reports its runtime
  /// class.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWindowPlan100_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The untyped helper decides the managed wrapper type from the native result. The result does
  /// not own its native object.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWindowPlan100_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it under the transaction ownership rule described for
  /// cast.
  /// </summary>
  public static new AECDbDispPropsWindowPlan100 createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_createObject();
    AECDbDispPropsWindowPlan100 retObject = null;
    if (mt != null) {
      mt.AddObject((AECDbDispPropsWindowPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan100), ret, true));
      retObject = (AECDbDispPropsWindowPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan100), ret, false);
    }
    else {
      retObject = (AECDbDispPropsWindowPlan100)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowPlan100), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Returns the native ushort type code unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsWindowPlan100_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hides the base method, so which native entry point runs depends on the static type of the
  /// reference used for the call.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispPropsWindowPlan100_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native status comes back as an int and is cast to OdResult without any range check.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsWindowPlan100_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes through the filer's native pointer; a null filer is passed on as a zero pointer by
  /// getCPtr.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsWindowPlan100_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static lookup that does not use any instance; bCreateIfNotFound goes straight to the native
  /// call. The returned OdDbObjectId follows the transaction ownership rule.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Calls a separate native overload that takes no creation flag; the behaviour for a missing
  /// dictionary is decided on the native side.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Like GetAECDictionary, but the native lookup starts from an object instead of a database.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Object-based variant without the creation flag, using its own native overload.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Asks the database for its standard object and returns the id under the same ownership rule.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// strName is marshalled as given; matching the name is done entirely on the native side.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Overload without a name, bound to a separate native entry point.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Name lookup that starts from an object, not a database; it has only this one overload.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Creation counterpart of GetAECObject; the returned id wrapper follows the transaction
  /// ownership rule.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Nameless creation overload, bound to its own native entry point.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Object-based creation with a name; the id comes back under the same ownership rule.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Object-based creation without a name.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId retObject = null;
    if (mt != null) {
      mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
      retObject = new Teigha.TD.OdDbObjectId(ret, false);
    }
    else {
      retObject = new Teigha.TD.OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Returns the frame component. The untyped helper builds the wrapper, and the cast to
  /// AECDispCompEnt throws InvalidCastException if the helper produces another type; a null result
  /// casts to null.
  /// </summary>
  public override AECDispCompEnt GetFrameComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetFrameComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      // The cast on the transaction-owned wrapper runs before the returned wrapper is built, so a
      // type mismatch throws before anything is returned.
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Same wrapping and ownership steps as GetFrameComp, for the sash component.
  /// </summary>
  public override AECDispCompEnt GetSashComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetSashComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Glass component, built through the same untyped helper and cast.
  /// </summary>
  public override AECDispCompEnt GetGlassComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetGlassComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Swing component, built through the same steps.
  /// </summary>
  public override AECDispCompEnt GetSwingComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetSwingComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Window component, built through the same steps.
  /// </summary>
  public override AECDispCompEnt GetWindowComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetWindowComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// The Above getters mirror the plain ones, each calling its own native entry point.
  /// </summary>
  public override AECDispCompEnt GetFrameAboveComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetFrameAboveComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Sash-above component, wrapped like the others.
  /// </summary>
  public override AECDispCompEnt GetSashAboveComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetSashAboveComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Glass-above component, wrapped like the others.
  /// </summary>
  public override AECDispCompEnt GetGlassAboveComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetGlassAboveComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Window-above component, wrapped like the others.
  /// </summary>
  public override AECDispCompEnt GetWindowAboveComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetWindowAboveComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// The Below getters mirror the Above set, each calling a separate native function.
  /// </summary>
  public override AECDispCompEnt GetFrameBelowComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetFrameBelowComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Sash-below component, wrapped like the others.
  /// </summary>
  public override AECDispCompEnt GetSashBelowComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetSashBelowComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Glass-below component, wrapped like the others.
  /// </summary>
  public override AECDispCompEnt GetGlassBelowComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetGlassBelowComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Window-below component, the last of the component getters.
  /// </summary>
  public override AECDispCompEnt GetWindowBelowComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDispPropsWindowPlan100_GetWindowBelowComp(swigCPtr);
    AECDispCompEnt retObject = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
    }
    else {
      retObject = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return retObject;
  }

  /// <summary>
  /// Takes a raw pointer rather than an instance, so it can report the native class name before any
  /// wrapper exists for that pointer.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsWindowPlan100_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the inherited drawableType result without a pending-error check of its own. Because it
  /// is virtual, subclasses can override it apart from drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
