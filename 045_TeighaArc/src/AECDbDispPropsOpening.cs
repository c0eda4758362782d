/*
 * Wraps a native display-properties object for openings in a managed class, forwarding each call
 * to a native entry point on CyneNix and turning returned pointers into managed wrappers. Returned
 * objects follow one ownership pattern: if a MemoryTransaction is current, an owning wrapper is
 * handed to the transaction and a non-owning wrapper over the same pointer is returned; otherwise
 * the returned wrapper owns the pointer. After the native call, the forwarding methods check
 * CyneNix.SWIGPendingException and rethrow any stored error. Dispose releases the native object at
 * most once, and only when this wrapper owns it.
 */
namespace Teigha.Arc {
using System;
using System.Runtime.InteropServices;
using System.Reflection.Emit;
using Teigha.Core;
using Teigha.TD;

/// <summary>
/// Managed counterpart of the native opening display-properties class; the base class receives an
/// upcast pointer, while this class keeps the raw pointer for its own native calls.
/// </summary>
public class AECDbDispPropsOpening : AECDbDispPropsOpeningBase {
  /// <summary>
  /// Raw native pointer used by every instance call here; HandleRef keeps this wrapper from being
  /// collected while a native call that uses it is running, and Dispose sets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsOpening(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsOpening_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsOpening obj) {
    // A null argument yields a zero handle, so native code receives a null pointer instead of the
    // caller hitting a NullReferenceException.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking on this stops two threads disposing at the same time. The zero-handle check makes
  /// later calls skip the native part, but base.Dispose still runs on every call.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so a repeated Dispose cannot
          // delete the same native object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsOpening(swigCPtr);
        }
        // Zeroing the handle marks the wrapper as released; instance methods called after this
        // pass a null pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Asks native code to cast pObj to this type, then wraps the resulting pointer under the
  /// transaction-aware ownership pattern.
  /// </summary>
  public new static AECDbDispPropsOpening cast(OdRxObject pObj) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_cast(OdRxObject.getCPtr(pObj));
    AECDbDispPropsOpening ret = null;
    if (trans != null)
    {
        // Two wrappers share one pointer here: the transaction holds the owning one, so the native
        // object lives until the transaction ends, even after the returned non-owning wrapper is
        // disposed.
        trans.AddObject((AECDbDispPropsOpening)(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpening), cPtr, true)));
        ret = (AECDbDispPropsOpening)(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpening), cPtr, false));
    } 
    else 
    {
        ret = (AECDbDispPropsOpening)(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpening), cPtr, true));
    }
    // The pending-error check runs after the wrappers are built, so when native code reported an
    // error the owning wrapper is already registered with the transaction.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public static OdRxClass desc() {
    // Built with ownership false, so disposing the returned class descriptor never deletes the
    // native descriptor.
    OdRxClass ret = (OdRxClass)(Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsOpening_desc(), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxClass isA() {
    // Same as desc, but asks the native object behind this instance for its runtime class.
    OdRxClass ret = (OdRxClass)(Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsOpening_isA(swigCPtr), false));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override OdRxObject queryX(OdRxClass protocolClass) {
    // Uses the untyped helper, so the concrete wrapper type is chosen by Helpers and not fixed to
    // one class; the result does not own its pointer and is not registered with a transaction.
    OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsOpening_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it with the same transaction-aware ownership as cast.
  /// </summary>
  public new static AECDbDispPropsOpening createObject() {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_createObject();
    AECDbDispPropsOpening ret = null;
    if (trans != null)
    {
        trans.AddObject((AECDbDispPropsOpening)(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpening), cPtr, true)));
        ret = (AECDbDispPropsOpening)(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpening), cPtr, false));
    } 
    else 
    {
        ret = (AECDbDispPropsOpening)(Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsOpening), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged as a ushort.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsOpening_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared with new, so it hides the base method instead of overriding it; a call through a
  /// base-typed reference does not reach this version.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispPropsOpening_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
    // The native result comes back as an integer and is cast to OdResult without range checking.
    OdResult ret = (OdResult)CyneNix.AECDbDispPropsOpening_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes this object's fields to the filer; there is no return value, so errors surface only
  /// through the pending-exception check.
  /// </summary>
  public override void dxfOutFields(OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsOpening_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The integer values are what GetFillType and SetFillType cast to and from when crossing to
  /// native code, so renumbering a member changes the value stored natively.
  /// </summary>
  public enum HatchFillType {
    eCrossA = 0,
    eCrossB = 1,
    eTriangleA = 2,
    eTriangleB = 3,
    eNo = 4
  }

  /// <summary>
  /// Returns an object id wrapper, using the ownership pattern with the OdDbObjectId constructor
  /// instead of Helpers; bCreateIfNotFound is passed to native code unchanged.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }	

  /// <summary>
  /// Calls a separate native overload without the create flag, so native code decides what happens
  /// when the dictionary is missing.
  /// </summary>
  public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }	

  /// <summary>
  /// Same as GetAECDictionary, but the lookup starts from an object rather than a database.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }	

  /// <summary>
  /// Flagless overload of GetAECDictionaryExt, backed by its own native entry point.
  /// </summary>
  public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }	

  /// <summary>
  /// Looks up an object id from the database alone and wraps it with transaction-aware ownership.
  /// </summary>
  public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }	

  /// <summary>
  /// strName is marshaled to native code as given; the returned id is wrapped like the other
  /// lookups.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }		

  /// <summary>
  /// Overload without a name; native code handles the missing argument.
  /// </summary>
  public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }	

  /// <summary>
  /// Name-based lookup starting from an object instead of a database.
  /// </summary>
  public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }		

  /// <summary>
  /// Creation counterpart of GetAECObject; the new object's id comes back under the same ownership
  /// pattern.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }	

  /// <summary>
  /// Unnamed creation overload, backed by its own native entry point.
  /// </summary>
  public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }	

  /// <summary>
  /// Creates through an object instead of a database, passing strName unchanged.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }	

  /// <summary>
  /// Unnamed creation overload starting from an object.
  /// </summary>
  public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
    OdDbObjectId ret = null;
    if (trans != null)
    {
        trans.AddObject(new OdDbObjectId(cPtr, true));
        ret = new OdDbObjectId(cPtr, false);
    } 
    else 
    {
        ret = new OdDbObjectId(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }	

  /// <summary>
  /// The untyped helper builds the wrapper, and the explicit cast to AECDispCompEnt throws
  /// InvalidCastException if the helper returns an incompatible type; a null result passes through
  /// as null.
  /// </summary>
  public virtual AECDispCompEnt GetOpeningComp() {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetOpeningComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (trans != null)
    {
        trans.AddObject((AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, false));
    } 
    else 
    {
        ret = (AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping and casting as GetOpeningComp, for the length-lines component.
  /// </summary>
  public virtual AECDispCompEnt GetLengthLinesComp() {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetLengthLinesComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (trans != null)
    {
        trans.AddObject((AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, false));
    } 
    else 
    {
        ret = (AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same wrapping and casting as GetOpeningComp, for the width-lines component.
  /// </summary>
  public virtual AECDispCompEnt GetWidthLinesComp() {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetWidthLinesComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (trans != null)
    {
        trans.AddObject((AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, false));
    } 
    else 
    {
        ret = (AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern, for the first cross-line component.
  /// </summary>
  public virtual AECDispCompEnt GetCrossLineAComp() {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetCrossLineAComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (trans != null)
    {
        trans.AddObject((AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, false));
    } 
    else 
    {
        ret = (AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern, for the second cross-line component.
  /// </summary>
  public virtual AECDispCompEnt GetCrossLineBComp() {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetCrossLineBComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (trans != null)
    {
        trans.AddObject((AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, false));
    } 
    else 
    {
        ret = (AECDispCompEnt)(Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Like the line components, but the result is cast to AECDispCompHatch, so a wrapper of another
  /// type makes the cast throw.
  /// </summary>
  public virtual AECDispCompHatch GetHatchComp() {
    MemoryTransaction trans = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    global::System.IntPtr cPtr = CyneNix.AECDbDispPropsOpening_GetHatchComp(swigCPtr);
    AECDispCompHatch ret = null;
    if (trans != null)
    {
        trans.AddObject((AECDispCompHatch)(Helpers.odrxCreateObjectInternal(cPtr, true)));
        ret = (AECDispCompHatch)(Helpers.odrxCreateObjectInternal(cPtr, false));
    } 
    else 
    {
        ret = (AECDispCompHatch)(Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public HatchFillType GetFillType() {
    // The native integer is cast without validation, so a value outside 0–4 produces an enum value
    // that matches no named member.
    HatchFillType ret = (HatchFillType)CyneNix.AECDbDispPropsOpening_GetFillType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetFillType(HatchFillType eType) {
    // The enum is sent as its underlying int; for example, eNo is sent as 4.
    CyneNix.AECDbDispPropsOpening_SetFillType(swigCPtr, (int)eType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDbProperties(OdDbDatabase pDb) {
    // Forwards the database pointer; a null pDb becomes a zero handle through getCPtr.
    CyneNix.AECDbDispPropsOpening_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void ChangePlanComponentsStatus(bool bHasPlanComponents) {
    // Forwards the flag unchanged to the native object.
    CyneNix.AECDbDispPropsOpening_ChangePlanComponentsStatus(swigCPtr, bHasPlanComponents);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Static and takes a raw pointer, so it can name the native class before any managed wrapper
  /// exists.
  /// </summary>
  protected static string getRealClassName(global::System.IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsOpening_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  public virtual OdGiDrawable.DrawableType vb_drawableType() {
    // Returns the inherited drawableType result unchanged; being virtual, a subclass can replace
    // this without touching drawableType itself.
    return drawableType();
  }
}

}
