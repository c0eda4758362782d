/*
 * Wraps a native door style object in a managed class. Each member passes swigCPtr, or an
 * argument's handle from getCPtr, to a matching static entry on CyneNix, then rethrows any
 * exception that CyneNix.SWIGPendingException reports as pending. Members that return objects
 * build fresh wrappers around the returned pointers. When a MemoryTransaction is current, they
 * give it one wrapper created with the ownership flag true and give the caller a second one
 * created with the flag false. The static factory and lookup helpers work from a database or an
 * object, while the instance getters and setters read and write frame, stop, door, glass, profile
 * and material values.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Keeps two views of one native pointer: the base constructor receives the pointer returned by
/// AECDbDoorStyle_SWIGUpcast, while swigCPtr keeps cPtr exactly as the caller supplied it for the
/// AECDbDoorStyle_* calls.
/// </summary>
public class AECDbDoorStyle : AECDbDictRecord {
  /// <summary>
  /// First argument of every instance call below; Dispose resets it to a zero handle, and HandleRef
  /// keeps this wrapper reachable for the duration of each platform invoke call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Hidden from IntelliSense by EditorBrowsableState.Never; cMemoryOwn goes to the base
  /// constructor, and Dispose later decides deletion from the inherited swigCMemOwn flag.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDoorStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDoorStyle_SWIGUpcast(cPtr), cMemoryOwn) {
    // Stored unconverted, so instance calls pass the same pointer the caller handed in rather than
    // the upcast one held by the base.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native calls; a null argument yields a HandleRef
  /// around IntPtr.Zero instead of throwing, so a null object reaches native code as a zero
  /// pointer.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDoorStyle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this), so two threads disposing the same wrapper do not both enter the delete
  /// branch.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before delete_AECDbDoorStyle is called, so a repeated Dispose on
        // this wrapper cannot delete the native object a second time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDoorStyle(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the memory, so a non-owning
        // wrapper also stops pointing at the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called in every case, even when the handle was already zero, and still inside the same
      // lock.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts pObj through AECDbDoorStyle_cast and wraps the result as this type; new hides the
  /// base class cast of the same name.
  /// </summary>
  public new static AECDbDoorStyle cast(Teigha.Core.OdRxObject pObj) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
	AECDbDoorStyle retObject = null;
	// With a current transaction, two wrappers around the same pointer are made: the one created
	// with the flag true is handed to mt.AddObject, and the caller receives the one created with
	// false.
	if (mt != null) {
      mt.AddObject(((global::Teigha.Arc.AECDbDoorStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDoorStyle), ret, true)));
	  retObject = ((global::Teigha.Arc.AECDbDoorStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDoorStyle), ret, false));
	} else {
		// Without a transaction, the caller's wrapper is the only one and is created with the flag
		// true.
		retObject = ((global::Teigha.Arc.AECDbDoorStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDoorStyle), ret, true));
	}
	// This check runs only after the wrappers are built, so when a native failure is raised, the
	// transaction already holds its wrapper.
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  /// <summary>
  /// Static: fetches the class descriptor for the type itself, with no instance, and wraps it with
  /// the flag false outside any transaction.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDoorStyle_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Per-instance counterpart of desc that uses swigCPtr; its result is also wrapped with false and
  /// is not registered with a transaction.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = ((global::Teigha.Core.OdRxClass)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Core.OdRxClass), CyneNix.AECDbDoorStyle_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc and isA, no target type is passed to the wrapper helper, so the result is typed
  /// only as OdRxObject; it is wrapped with the flag false.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = global::Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDoorStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same transaction pattern as cast, but the pointer comes from AECDbDoorStyle_createObject and
  /// needs no input object.
  /// </summary>
  public static AECDbDoorStyle createObject() { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_createObject();
	AECDbDoorStyle retObject = null;
	if (mt != null) {
      mt.AddObject(((global::Teigha.Arc.AECDbDoorStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDoorStyle), ret, true)));
	  retObject = ((global::Teigha.Arc.AECDbDoorStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDoorStyle), ret, false));
	} else {
		retObject = ((global::Teigha.Arc.AECDbDoorStyle)global::Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(global::Teigha.Arc.AECDbDoorStyle), ret, true));
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  /// <summary>
  /// Overrides the base member with the value the native side reports; the ushort is passed through
  /// unchanged.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDoorStyle_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes no arguments beyond swigCPtr and returns nothing, so a pending native exception is its
  /// only failure signal.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDoorStyle_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to OdResult without a range check, so a code with no named member still
  /// comes back as that numeric value.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDoorStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Write counterpart of dxfInFields; it returns nothing, so failures surface only through the
  /// pending-exception check.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDoorStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This helper and each static lookup or create helper through CreateAECObjectExt follow the
  /// createObject transaction pattern, but they wrap the pointer as an OdDbObjectId;
  /// bCreateIfNotFound is passed straight to native code.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  /// <summary>
  /// This overload calls its own native entry (__SWIG_1) instead of forwarding to the first with a
  /// managed default, so what happens without bCreateIfNotFound is settled on the native side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  /// <summary>
  /// The Ext variants start from an existing OdDbObject rather than a database and otherwise repeat
  /// the GetAECDictionary return handling.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  /// <summary>
  /// Takes only a database; unlike GetAECObject, it has no name parameter.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  /// <summary>
  /// strName is marshalled by the interop layer as a managed string; the one-argument overload
  /// below uses a separate native entry rather than passing a default name.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  /// <summary>
  /// Only the named form exists for GetAECObjectExt, while CreateAECObjectExt below has both named
  /// and unnamed overloads.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  /// <summary>
  /// Same wrapping as the lookups: when a transaction is current, it receives the wrapper created
  /// with the flag true, and the caller gets a second wrapper created with false.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  /// <summary>
  /// This getter and each getter and setter through SetGlassThickness make one native call with
  /// swigCPtr and pass values unchanged with no managed-side range check; for example,
  /// SetFrameWidth(-1.0) reaches native code as -1.0.
  /// </summary>
  public bool GetAutoAdjustToWidthOfWall() {
    bool ret = CyneNix.AECDbDoorStyle_GetAutoAdjustToWidthOfWall(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetAutoAdjustToWidthOfWall(bool bAutoAdjust) {
    CyneNix.AECDbDoorStyle_SetAutoAdjustToWidthOfWall(swigCPtr, bAutoAdjust);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFrameWidth() {
    double ret = CyneNix.AECDbDoorStyle_GetFrameWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameWidth(double dFrameWidth) {
    CyneNix.AECDbDoorStyle_SetFrameWidth(swigCPtr, dFrameWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetFrameDepth() {
    double ret = CyneNix.AECDbDoorStyle_GetFrameDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFrameDepth(double dFrameDepth) {
    CyneNix.AECDbDoorStyle_SetFrameDepth(swigCPtr, dFrameDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStopWidth() {
    double ret = CyneNix.AECDbDoorStyle_GetStopWidth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStopWidth(double dStopWidth) {
    CyneNix.AECDbDoorStyle_SetStopWidth(swigCPtr, dStopWidth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetStopDepth() {
    double ret = CyneNix.AECDbDoorStyle_GetStopDepth(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStopDepth(double dStopDepth) {
    CyneNix.AECDbDoorStyle_SetStopDepth(swigCPtr, dStopDepth);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetDoorThickness() {
    double ret = CyneNix.AECDbDoorStyle_GetDoorThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetDoorThickness(double dDoorThickness) {
    CyneNix.AECDbDoorStyle_SetDoorThickness(swigCPtr, dDoorThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int is cast to DoorType unchecked, as in dxfInFields, and GetDoorShape below does
  /// the same with Shape.
  /// </summary>
  public global::Teigha.Arc.DoorType GetDoorType() {
    int ret = CyneNix.AECDbDoorStyle_GetDoorType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Arc.DoorType)ret;
  }

  public global::Teigha.Arc.Shape GetDoorShape() {
    int ret = CyneNix.AECDbDoorStyle_GetDoorShape(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (global::Teigha.Arc.Shape)ret;
  }

  /// <summary>
  /// Shape and type are set together in one call, each enum converted to int; this class has no
  /// separate setter for either, so changing only the shape means passing the current type, e.g.
  /// SetShapeAndType(newShape, GetDoorType()).
  /// </summary>
  public void SetShapeAndType(global::Teigha.Arc.Shape eShape, global::Teigha.Arc.DoorType eType) {
    CyneNix.AECDbDoorStyle_SetShapeAndType(swigCPtr, (int)eShape, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Uses the transaction pattern, unlike the material getters below, which never consult a
  /// MemoryTransaction.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetProfile() { 
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDbDoorStyle_GetProfile(swigCPtr);
	Teigha.TD.OdDbObjectId retObject = null;
	if (mt != null) {
      mt.AddObject((new global::Teigha.TD.OdDbObjectId(ret, true)));
	  retObject = new global::Teigha.TD.OdDbObjectId(ret, false);
	} else {
		retObject = new global::Teigha.TD.OdDbObjectId(ret, true);
	}
	if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
	return retObject;
  }

  /// <summary>
  /// Stores a reference through the id's native handle only; the profile object itself is neither
  /// opened nor checked here.
  /// </summary>
  public void SetProfile(Teigha.TD.OdDbObjectId idProfileDef) {
    CyneNix.AECDbDoorStyle_SetProfile(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(idProfileDef));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetGlassThickness() {
    double ret = CyneNix.AECDbDoorStyle_GetGlassThickness(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGlassThickness(double dGlassThickness) {
    CyneNix.AECDbDoorStyle_SetGlassThickness(swigCPtr, dGlassThickness);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each material getter wraps the returned pointer with the flag false and never consults a
  /// MemoryTransaction, in contrast to GetProfile.
  /// </summary>
  public Teigha.TD.OdDbObjectId GetFrameMaterial() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDoorStyle_GetFrameMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each material setter passes only the id's handle; the same shape repeats for the stop, panel,
  /// glass and muntins materials.
  /// </summary>
  public void SetFrameMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbDoorStyle_SetFrameMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetStopMaterial() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDoorStyle_GetStopMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetStopMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbDoorStyle_SetStopMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetPanelMaterial() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDoorStyle_GetPanelMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetPanelMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbDoorStyle_SetPanelMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetGlassMaterial() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDoorStyle_GetGlassMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetGlassMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbDoorStyle_SetGlassMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public Teigha.TD.OdDbObjectId GetMuntinsMaterial() {
    Teigha.TD.OdDbObjectId ret = new Teigha.TD.OdDbObjectId(CyneNix.AECDbDoorStyle_GetMuntinsMaterial(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetMuntinsMaterial(Teigha.TD.OdDbObjectId id) {
    CyneNix.AECDbDoorStyle_SetMuntinsMaterial(swigCPtr, Teigha.TD.OdDbObjectId.getCPtr(id));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and protected, it works on a raw pointer with no wrapper instance; new hides the base
  /// method of the same name.
  /// </summary>
  protected new static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDoorStyle_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual, so derived wrappers can override it; it casts this to Teigha.Core.OdGiDrawable and
  /// returns drawableType(), and the explicit cast throws InvalidCastException at run time if this
  /// object is not an OdGiDrawable.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() { 
	return ((Teigha.Core.OdGiDrawable)this).drawableType();
 } 

}

}
