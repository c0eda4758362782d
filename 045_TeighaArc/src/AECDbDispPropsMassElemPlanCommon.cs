/*
 * Wraps a native display-properties object for mass elements in plan view and forwards every call
 * to native entry points on CyneNix. The constructor stores the native pointer and hands an upcast
 * copy to the base class, and Dispose releases it. Factory-style methods (cast, createObject, the
 * AEC dictionary and object lookups, and the component getters) share one pattern: if a memory
 * transaction is active, the transaction receives a wrapper built with true and the caller gets a
 * second wrapper built with false over the same pointer; otherwise the caller's wrapper is built
 * with true. After each native call, any pending native exception is rethrown before a value is
 * returned.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {
using Core = Teigha.Core;
using TD = Teigha.TD;

/// <summary>
/// <para>
/// This class defines the display properties object that customizes the
/// symbolic representation of a mass element object in a plan view.
/// </para>
/// <para>
/// The display properties are exposed as a collection of display
/// representations within this display properties object.
/// </para>
/// <para>
/// As such, this display properties object behaves much like a type with
/// which display representation groups can be associated, including:
/// </para>
/// <para>
/// • Masking display representations on and off based on an override in this
/// display properties object
/// </para>
/// <para>
/// • Blending in values of unset display representation properties (excluding
/// individually overridden display representation properties in the display
/// representation group) based on a value on this display properties object
/// </para>
/// <para>
/// • Setting values on the display representation, specifically for display
/// properties based on the value of this display properties object
/// </para>
/// <para>Library: AecDbMgd.dll</para>
/// </summary>
public class AECDbDispPropsMassElemPlanCommon : AECDbDispPropsMassElem {
  /// <summary>
  /// Native pointer for this class's own view of the object; the base class holds the upcast
  /// pointer separately, and Dispose resets this one to zero.
  /// </summary>
  private HandleRef swigCPtr;

  object locker = new object ();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispPropsMassElemPlanCommon(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsMassElemPlanCommon_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsMassElemPlanCommon obj) {
    // A null wrapper maps to a handle over IntPtr.Zero, so static methods below that take a
    // wrapper pass a null native pointer instead of throwing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two threads that dispose the same wrapper at once from both deleting the
    // native object.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete, so only the first call that sees ownership
          // deletes; a wrapper built with false never deletes the object here.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsMassElemPlanCommon(swigCPtr);
        }
        // Zeroing the handle makes a repeat Dispose skip this block entirely, yet base.Dispose
        // below still runs on every call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Casting operator
  /// </summary>
  /// <param name="pObj">Pointer to instance</param>
  /// <returns>Casted class instance</returns>
  public static new AECDbDispPropsMassElemPlanCommon cast(Core.OdRxObject pObj) {
    // The transaction is read before the native call, so the ownership choice depends on the
    // transaction current at entry.
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A null pObj goes through as a zero handle, and the native side decides the result.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_cast(Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsMassElemPlanCommon ret = null;
    if (mt != null) {
        // Both wrappers wrap the same tmp pointer: the transaction gets the one built with true
        // and the caller gets one built with false. When the caller disposes its wrapper, the
        // native object is not deleted; deletion is left to the transaction's wrapper.
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElemPlanCommon), tmp, true) as AECDbDispPropsMassElemPlanCommon);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElemPlanCommon), tmp, false) as AECDbDispPropsMassElemPlanCommon;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElemPlanCommon), tmp, true) as AECDbDispPropsMassElemPlanCommon;
    }
    // This check runs after the wrappers are built, so when it throws, a wrapper added to the
    // transaction above stays there.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new Core.OdRxClass desc() {
    // The class descriptor is wrapped with false, so disposing the returned OdRxClass never
    // deletes the native descriptor, and no transaction is involved.
    Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbDispPropsMassElemPlanCommon_desc(), false) as Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Core.OdRxClass isA() {
    // Same as desc, but the native call gets this instance's pointer, so the result describes the
    // runtime class of the native object.
    Core.OdRxClass ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Core.OdRxClass), CyneNix.AECDbDispPropsMassElemPlanCommon_isA(swigCPtr), false) as Core.OdRxClass;
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an object that corresponds to the specified protocol extension
  /// for an instance of this class, if such an object is available. Returns null otherwise
  /// </summary>
  /// <param name="protocolClass">Protocol class</param>
  /// <returns>Protocol extension. If no protocol extension is available returns null</returns>
  public override Core.OdRxObject queryX(Core.OdRxClass protocolClass) {
    // The wrapper type is left to the untyped helper instead of being fixed to a class, and it is
    // built with false, so the caller never owns the extension object.
    Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsMassElemPlanCommon_queryX(swigCPtr, Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Constructs a new instance of this class
  /// </summary>
  /// <returns>Pointer to instance</returns>
  public static new AECDbDispPropsMassElemPlanCommon createObject() {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // A fresh native object is created on every call; the ownership of its wrapper then follows
    // the same transaction rule as cast.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_createObject();
    AECDbDispPropsMassElemPlanCommon ret = null;
    if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElemPlanCommon), tmp, true) as AECDbDispPropsMassElemPlanCommon);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElemPlanCommon), tmp, false) as AECDbDispPropsMassElemPlanCommon;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMassElemPlanCommon), tmp, true) as AECDbDispPropsMassElemPlanCommon;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The native type code is returned as is, with no managed range check.
    ushort ret = CyneNix.AECDbDispPropsMassElemPlanCommon_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    // The call has no return value; only a pending native exception can signal a problem.
    CyneNix.AECDbDispPropsMassElemPlanCommon_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads .dxf data of this entity/object (fields that are specific to this entity/object)
  /// </summary>
  /// <param name="pFiler">Filer to read data from</param>
  /// <returns>Filing result</returns>
  public override Core.OdResult dxfInFields(TD.OdDbDxfFiler pFiler) {
    // The native int is cast straight to OdResult, so a code with no named enum member is still
    // returned unchanged.
    int ret = CyneNix.AECDbDispPropsMassElemPlanCommon_dxfInFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Core.OdResult)ret;
  }

  /// <summary>
  /// Writes .dxf data of this entity/object (fields that are specific to this entity/object)
  /// </summary>
  /// <param name="pFiler">Filer to write data to</param>
  public override void dxfOutFields(TD.OdDbDxfFiler pFiler) {
    // Writes go to the filer passed in; a null filer becomes a zero handle as with getCPtr.
    CyneNix.AECDbDispPropsMassElemPlanCommon_dxfOutFields(swigCPtr, TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static new TD.OdDbObjectId GetAECDictionary(TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // bCreateIfNotFound is forwarded as is; the overload below with no flag calls a separate
    // native entry point, so its behaviour is set natively rather than by a managed default.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetAECDictionary__SWIG_0(TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        // OdDbObjectId results follow the same dual-wrapper rule: the transaction gets the
        // instance built with true and the caller gets the one built with false.
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId GetAECDictionary(TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Single-argument form of the lookup above; ownership of the returned id follows the same
    // transaction rule.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetAECDictionary__SWIG_1(TD.OdDbDatabase.getCPtr(pDatabase));
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId GetAECDictionaryExt(TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same as GetAECDictionary, but keyed by a database object instead of a database; the flag is
    // forwarded unchanged.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetAECDictionaryExt__SWIG_0(TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId GetAECDictionaryExt(TD.OdDbObject pObject) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Object-based lookup without the flag, routed to its own native entry point.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetAECDictionaryExt__SWIG_1(TD.OdDbObject.getCPtr(pObject));
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId GetStandardAECObject(TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Takes only the database; the native side chooses which object counts as standard.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetStandardAECObject(TD.OdDbDatabase.getCPtr(pDatabase));
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId GetAECObject(TD.OdDbDatabase pDatabase, string strName) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // strName is marshalled straight to native code; the managed side does no check for null or
    // empty names.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetAECObject__SWIG_0(TD.OdDbDatabase.getCPtr(pDatabase), strName);
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId GetAECObject(TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Lookup without a name goes to a separate native entry point rather than passing a default
    // string from here.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetAECObject__SWIG_1(TD.OdDbDatabase.getCPtr(pDatabase));
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId GetAECObjectExt(TD.OdDbObject pObject, string strName) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Object-based named lookup; this method has no overload without a name.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetAECObjectExt(TD.OdDbObject.getCPtr(pObject), strName);
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId CreateAECObject(TD.OdDbDatabase pDatabase, string strName) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Each call asks native code for a new object with the given name; what happens with a
    // duplicate name is decided natively.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_CreateAECObject__SWIG_0(TD.OdDbDatabase.getCPtr(pDatabase), strName);
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId CreateAECObject(TD.OdDbDatabase pDatabase) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Creation without a name, through its own native entry point.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_CreateAECObject__SWIG_1(TD.OdDbDatabase.getCPtr(pDatabase));
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId CreateAECObjectExt(TD.OdDbObject pObject, string strName) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Object-based creation with a name; ownership of the returned id follows the transaction
    // rule.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_CreateAECObjectExt__SWIG_0(TD.OdDbObject.getCPtr(pObject), strName);
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static new TD.OdDbObjectId CreateAECObjectExt(TD.OdDbObject pObject) {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Object-based creation without a name, mirroring CreateAECObject(pDatabase).
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_CreateAECObjectExt__SWIG_1(TD.OdDbObject.getCPtr(pObject));
    TD.OdDbObjectId ret = null;
    if (mt != null) {
        mt.AddObject(new TD.OdDbObjectId(tmp, true));
        ret = new TD.OdDbObjectId(tmp, false);
    } else {
        ret = new TD.OdDbObjectId(tmp, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void SetDbProperties(TD.OdDbDatabase pDb) {
    // Applies database-level properties natively to this object, using the database pointer from
    // getCPtr.
    CyneNix.AECDbDispPropsMassElemPlanCommon_SetDbProperties(swigCPtr, TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Retrieves the display representation component for the mass element below cut generated.
  /// </summary>
  public AECDispCompEnt GetBelowCutPlaneComp() {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The helper picks the wrapper type for tmp and the result is converted with as, so when that
    // type is not an AECDispCompEnt the caller receives null.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetBelowCutPlaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true) as AECDispCompEnt);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, false) as AECDispCompEnt;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieves the display representation component for the mass element above cut generated.
  /// </summary>
  public AECDispCompEnt GetAboveCutPlaneComp() {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Same pattern as GetBelowCutPlaneComp, with one more native pointer wrapped per call.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetAboveCutPlaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true) as AECDispCompEnt);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, false) as AECDispCompEnt;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieves the display representation component for elements lines
  /// generated on the cut plane.
  /// </summary>
  public AECDispCompEnt GetCutPlaneComp() {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Each call builds new wrappers; two calls give separate managed objects even if the native
    // pointer is the same.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetCutPlaneComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true) as AECDispCompEnt);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, false) as AECDispCompEnt;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true) as AECDispCompEnt;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieves the display representation component for hatch generated on the cut plane.
  /// </summary>
  public AECDispCompHatch GetHatchComp() {
    Core.MemoryTransaction mt = Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // Here the as conversion targets AECDispCompHatch, so an incompatible wrapper type comes back
    // as null.
    IntPtr tmp = CyneNix.AECDbDispPropsMassElemPlanCommon_GetHatchComp(swigCPtr);
    AECDispCompHatch ret = null;
    if (mt != null) {
        mt.AddObject(Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true) as AECDispCompHatch);
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, false) as AECDispCompHatch;
    } else {
        ret = Teigha.Core.Helpers.odrxCreateObjectInternal(tmp, true) as AECDispCompHatch;
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Retrieves the cut height in the Z direction (if overridden).
  /// </summary>
  public double GetCutHeight() {
    // The value comes from native code each time; the managed wrapper caches nothing, so it
    // reflects the latest SetCutHeight.
    double ret = CyneNix.AECDbDispPropsMassElemPlanCommon_GetCutHeight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the cut height in the Z direction.
  /// </summary>
  public void SetCutHeight(double dHeight) {
    // dHeight goes to native code unchanged; the managed side checks neither sign nor range.
    CyneNix.AECDbDispPropsMassElemPlanCommon_SetCutHeight(swigCPtr, dHeight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Gets whether to override cut planes as defined by a display representation
  /// with cut planes defined by this DispProps member.
  /// </summary>
  public bool IsOverrideCutPlane() {
    // Read from native code on each call, just like the cut height.
    bool ret = CyneNix.AECDbDispPropsMassElemPlanCommon_IsOverrideCutPlane(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets whether to override cut planes defined by a display representation
  /// with cut planes defined by this object.
  /// </summary>
  public void SetIsOverrideCutPlane(bool bOverride) {
    // Only the flag is forwarded; this call does not change the stored cut height.
    CyneNix.AECDbDispPropsMassElemPlanCommon_SetIsOverrideCutPlane(swigCPtr, bOverride);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Takes a raw pointer instead of an instance, so the native class name can be read before any
  /// wrapper exists for that pointer.
  /// </summary>
  protected static new string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsMassElemPlanCommon_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Core.OdGiDrawable.DrawableType vb_drawableType() {
    // Returns the inherited drawableType() result; being virtual, subclasses can replace it
    // without overriding drawableType itself.
    return drawableType();
  }
}
}
