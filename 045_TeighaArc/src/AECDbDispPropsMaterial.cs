/*
 * Wraps a native display-properties material object so .NET code can read and change its render,
 * cut-surface and sectioned-body material ids, its linework and hatch display components, six
 * per-face flags, its render mapping mode and several section-display switches, and can find or
 * create related AEC dictionaries and objects in a database. Each method passes the stored handle
 * to a matching CyneNix entry point, then checks CyneNix.SWIGPendingException and rethrows any
 * exception recorded during the native call. Methods that return a native object wrap it according
 * to the current MemoryTransaction: with one open, the transaction gets an owning wrapper and the
 * caller a non-owning one over the same pointer; otherwise the caller's wrapper owns it.
 */
namespace Teigha.Arc {
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;

public class AECDbDispPropsMaterial : AECDbDispProps {
  /// <summary>
  /// Raw native pointer for this class, used by every instance call below; Dispose sets it to a
  /// zero handle, after which instance calls pass a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispPropsMaterial(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsMaterial_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsMaterial obj) {
    // A null wrapper maps to a zero handle, so static helpers and native calls can accept a null
    // argument and receive a null pointer rather than throwing a NullReferenceException here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under a lock on the instance so two threads cannot both pass the ownership check and
  /// delete the same native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or never had a pointer, so only the
      // base disposal runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so a repeated Dispose can never
          // reach the delete a second time.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsMaterial(swigCPtr);
        }
        // The handle is zeroed whether or not this wrapper owned the memory, so a non-owning
        // wrapper also stops referring to the native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Converts any runtime object to this type on the native side; a null pObj is passed as a null
  /// pointer through OdRxObject.getCPtr.
  /// </summary>
  public static new AECDbDispPropsMaterial cast(OdRxObject pObj) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsMaterial obj = null;
    // With a transaction open the transaction holds the owning wrapper and frees the native object
    // when it ends, so the returned wrapper is built with ownership false to avoid a second
    // delete.
    if (mt != null) {
      mt.AddObject((AECDbDispPropsMaterial)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaterial), ret, true));
      obj = (AECDbDispPropsMaterial)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaterial), ret, false);
    } else {
      // No transaction: the returned wrapper owns the native object and its Dispose deletes it.
      obj = (AECDbDispPropsMaterial)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaterial), ret, true);
    }
    // The pending-exception check comes after wrapping, so an error raised inside the native cast
    // surfaces here as a managed exception.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  public new static OdRxClass desc() {
    // The class descriptor is wrapped with ownership false, so disposing the returned OdRxClass
    // never deletes the native descriptor.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsMaterial_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public override OdRxClass isA() {
    // Unlike desc, this asks the native instance for its runtime class, so an object reached
    // through cast reports its actual class; the result is again a non-owning wrapper.
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsMaterial_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses odrxCreateObjectInternal without a target type and with ownership false, so the caller
    // gets whatever wrapper the helper builds for the returned protocol object and does not own
    // it.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsMaterial_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it under the same transaction ownership rule as cast.
  /// </summary>
  public static AECDbDispPropsMaterial createObject() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_createObject();
    AECDbDispPropsMaterial obj = null;
    if (mt != null) {
      mt.AddObject((AECDbDispPropsMaterial)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaterial), ret, true));
      obj = (AECDbDispPropsMaterial)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaterial), ret, false);
    } else {
      obj = (AECDbDispPropsMaterial)Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaterial), ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  public override ushort GetAECType() {
    // Returns the native type code unchanged as a ushort; no mapping is applied on the managed
    // side.
    ushort ret = CyneNix.AECDbDispPropsMaterial_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsMaterial_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer result is cast directly to OdResult, so any code the native side returns
  /// passes through even if OdResult has no member for it.
  /// </summary>
  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsMaterial_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return (OdResult)ret;
  }

  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsMaterial_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Looks up the AEC dictionary id for a database; bCreateIfNotFound is forwarded as given, and
  /// the returned id follows the transaction ownership rule.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Calls a separate native overload with no create flag, so whatever the native side does when
  /// the flag is omitted applies rather than a value chosen here.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Same as GetAECDictionary but keyed on an object instead of a database; a null pObject reaches
  /// the native side as a null pointer.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Returns the id of the standard AEC object for the database, wrapped under the transaction
  /// ownership rule.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Looks an AEC object up by name; strName is passed straight to the native call with no managed
  /// check for null or empty.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Name lookup keyed on an object instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// The create overloads mirror the lookup overloads: with or without a name, and keyed on a
  /// database or an object, each going to its own native entry point.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Forwards the database whose properties the native object should take; no managed-side state
  /// changes.
  /// </summary>
  public override void SetDbProperties(OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsMaterial_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The cast to AECDispCompEnt is a plain C# cast, so if the helper builds a wrapper of another
  /// type this throws InvalidCastException before the pending native exception is checked.
  /// </summary>
  public AECDispCompEnt GetPlanLineworkComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetPlanLineworkComp(swigCPtr);
    AECDispCompEnt obj = null;
    if (mt != null) {
      // As with the factory methods, the transaction owns one wrapper and the caller receives a
      // non-owning wrapper over the same component pointer.
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Same wrapping and ownership pattern as GetPlanLineworkComp, for the 2D section and elevation
  /// linework component.
  /// </summary>
  public AECDispCompEnt Get2DSectElevLineworkComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_Get2DSectElevLineworkComp(swigCPtr);
    AECDispCompEnt obj = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Same pattern, for the 3D body component.
  /// </summary>
  public AECDispCompEnt Get3DBodyComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_Get3DBodyComp(swigCPtr);
    AECDispCompEnt obj = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Same pattern, for the sectioned body component.
  /// </summary>
  public AECDispCompEnt GetSectionedBodyComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetSectionedBodyComp(swigCPtr);
    AECDispCompEnt obj = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Same pattern, for the sectioned boundary component.
  /// </summary>
  public AECDispCompEnt GetSectionedBoundaryComp() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetSectionedBoundaryComp(swigCPtr);
    AECDispCompEnt obj = null;
    if (mt != null) {
      mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Hatch getters cast to AECDispCompHatch, so a component wrapper of a different type throws
  /// InvalidCastException here.
  /// </summary>
  public AECDispCompHatch GetSectionHatch() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetSectionHatch(swigCPtr);
    AECDispCompHatch obj = null;
    if (mt != null) {
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Same as GetSectionHatch, for the surface hatch component.
  /// </summary>
  public AECDispCompHatch GetSurfaceHatch() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetSurfaceHatch(swigCPtr);
    AECDispCompHatch obj = null;
    if (mt != null) {
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Same as GetSectionHatch, for the plan hatch component.
  /// </summary>
  public AECDispCompHatch GetPlanHatch() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetPlanHatch(swigCPtr);
    AECDispCompHatch obj = null;
    if (mt != null) {
      mt.AddObject((AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, true));
      obj = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, false);
    } else {
      obj = (AECDispCompHatch)Helpers.odrxCreateObjectInternal(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// Material getters return object ids under the transaction ownership rule; each has a matching
  /// setter that passes an id handle back.
  /// </summary>
  public OdDbObjectId GetRenderMaterial() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetRenderMaterial(swigCPtr);
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  /// <summary>
  /// A null idMaterial is passed as a null pointer through OdDbObjectId.getCPtr.
  /// </summary>
  public void SetRenderMaterial(OdDbObjectId idMaterial) {
    CyneNix.AECDbDispPropsMaterial_SetRenderMaterial(swigCPtr, OdDbObjectId.getCPtr(idMaterial));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Id of the material used for the cut surface, wrapped like GetRenderMaterial.
  /// </summary>
  public OdDbObjectId GetCutSurfaceMaterial() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetCutSurfaceMaterial(swigCPtr);
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  public void SetCutSurfaceMaterial(OdDbObjectId idMaterial) {
    CyneNix.AECDbDispPropsMaterial_SetCutSurfaceMaterial(swigCPtr, OdDbObjectId.getCPtr(idMaterial));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Id of the material used for the sectioned body, wrapped like GetRenderMaterial.
  /// </summary>
  public OdDbObjectId GetSectionedBodyMaterial() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction ();
    IntPtr ret = CyneNix.AECDbDispPropsMaterial_GetSectionedBodyMaterial(swigCPtr);
    OdDbObjectId obj = null;
    if (mt != null) {
      mt.AddObject(new OdDbObjectId(ret, true));
      obj = new OdDbObjectId(ret, false);
    } else {
      obj = new OdDbObjectId(ret, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return obj;
  }

  public void SetSectionedBodyMaterial(OdDbObjectId idMaterial) {
    CyneNix.AECDbDispPropsMaterial_SetSectionedBodyMaterial(swigCPtr, OdDbObjectId.getCPtr(idMaterial));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The six IsSHP getters and setters each read or write one independent boolean on the native
  /// object; setting one has no managed effect on the others.
  /// </summary>
  public bool IsSHPTop() {
    bool ret = CyneNix.AECDbDispPropsMaterial_IsSHPTop(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public void SetIsSHPTop(bool bOn) {
    CyneNix.AECDbDispPropsMaterial_SetIsSHPTop(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSHPBottom() {
    bool ret = CyneNix.AECDbDispPropsMaterial_IsSHPBottom(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public void SetIsSHPBottom(bool bOn) {
    CyneNix.AECDbDispPropsMaterial_SetIsSHPBottom(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSHPRight() {
    bool ret = CyneNix.AECDbDispPropsMaterial_IsSHPRight(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public void SetIsSHPRight(bool bOn) {
    CyneNix.AECDbDispPropsMaterial_SetIsSHPRight(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSHPLeft() {
    bool ret = CyneNix.AECDbDispPropsMaterial_IsSHPLeft(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public void SetIsSHPLeft(bool bOn) {
    CyneNix.AECDbDispPropsMaterial_SetIsSHPLeft(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSHPFront() {
    bool ret = CyneNix.AECDbDispPropsMaterial_IsSHPFront(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public void SetIsSHPFront(bool bOn) {
    CyneNix.AECDbDispPropsMaterial_SetIsSHPFront(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public bool IsSHPBack() {
    bool ret = CyneNix.AECDbDispPropsMaterial_IsSHPBack(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public void SetIsSHPBack(bool bOn) {
    CyneNix.AECDbDispPropsMaterial_SetIsSHPBack(swigCPtr, bOn);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native integer is cast to RenderMapping without range checking, so 2 yields eFaceMapping
  /// and a value such as 7 comes back as an unnamed enum value rather than an error.
  /// </summary>
  public AECDbDispPropsMaterial.RenderMapping GetRenderMapping() {
    int ret = CyneNix.AECDbDispPropsMaterial_GetRenderMapping(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return (AECDbDispPropsMaterial.RenderMapping)ret;
  }

  public void SetRenderMapping(AECDbDispPropsMaterial.RenderMapping eMapping) {
    // The enum is sent as its integer value, so changing member order in RenderMapping changes
    // what the native side receives.
    CyneNix.AECDbDispPropsMaterial_SetRenderMapping(swigCPtr, (int)eMapping);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the flag that excludes this material from the 2D section shrinkwrap.
  /// </summary>
  public bool IsExcludeFrom2DSectionShrinkwrap() {
    bool ret = CyneNix.AECDbDispPropsMaterial_IsExcludeFrom2DSectionShrinkwrap(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public void SetIsExcludeFrom2DSectionShrinkwrap(bool bExclude) {
    CyneNix.AECDbDispPropsMaterial_SetIsExcludeFrom2DSectionShrinkwrap(swigCPtr, bExclude);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads whether common materials are merged.
  /// </summary>
  public bool IsMergeCommonMaterials() {
    bool ret = CyneNix.AECDbDispPropsMaterial_IsMergeCommonMaterials(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public void SetIsMergeCommonMaterials(bool bMerge) {
    CyneNix.AECDbDispPropsMaterial_SetIsMergeCommonMaterials(swigCPtr, bMerge);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads whether hidden edges are displayed.
  /// </summary>
  public bool IsDisplayHiddenEdges() {
    bool ret = CyneNix.AECDbDispPropsMaterial_IsDisplayHiddenEdges(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  public void SetIsDisplayHiddenEdges(bool bDisplay) {
    CyneNix.AECDbDispPropsMaterial_SetIsDisplayHiddenEdges(swigCPtr, bDisplay);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and pointer-based, so it can report a native class name before any wrapper exists for
  /// that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsMaterial_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();

    return ret;
  }

  /// <summary>
  /// Members take the implicit values 0, 1 and 2, which must match the integers used by
  /// GetRenderMapping and SetRenderMapping.
  /// </summary>
  public enum RenderMapping {
    eDefaultMapping,
    eSameAsSurfaceHatch,
    eFaceMapping
  }

  /// <summary>
  /// Virtual, so a derived class can supply its own drawable type; by default it returns the
  /// inherited drawableType() result.
  /// </summary>
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }
}
}
