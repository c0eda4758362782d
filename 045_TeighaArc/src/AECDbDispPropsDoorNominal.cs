/*
 * Wraps a native AEC door display-properties object for .NET callers, forwarding most calls to a
 * CyneNix entry point together with the stored native pointer. Methods that hand back a new
 * native-backed value (cast, createObject, the object-id lookups and creators, and the component
 * getters) first read the current MemoryTransaction. With a transaction open, an owning wrapper is
 * given to the transaction and a non-owning wrapper is returned; without one, the returned wrapper
 * owns the pointer. After each native call, a pending native exception is rethrown as a .NET
 * exception. Dispose releases the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from AECDbDispPropsOpeningBase. The constructor gives the base an upcast pointer while
/// this class keeps its own, so base members and the members here reach the same native object
/// through different pointers.
/// </summary>
public class AECDbDispPropsDoorNominal : AECDbDispPropsOpeningBase {
  /// <summary>
  /// Native pointer for this exact type, used by the native calls of the instance methods here.
  /// getCPtr exposes it, and Dispose resets it to IntPtr.Zero once the object is released.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  /// <summary>
  /// Converts an OdRxObject wrapper to this type by asking the native side to cast its pointer.
  /// Whatever pointer the native cast yields is wrapped as returned; no check is made here on
  /// whether the input was compatible.
  /// </summary>
  public new static AECDbDispPropsDoorNominal cast(Teigha.Core.OdRxObject pObj) {
    // The transaction is fetched before the native call so that ownership of the result can be
    // decided as soon as the call returns.
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsDoorNominal ret = null;
    // With a transaction open, two wrappers share cPtr. The one built with true is registered with
    // the transaction, and the returned one is built with false, so disposing the returned wrapper
    // does not delete the native object.
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDbDispPropsDoorNominal)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorNominal), cPtr, true)));
      ret = ((AECDbDispPropsDoorNominal)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorNominal), cPtr, false));
    } else {
      	// With no transaction, the caller's wrapper is built with ownership on, and its Dispose is
      	// what deletes the native object.
      	ret = ((AECDbDispPropsDoorNominal)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorNominal), cPtr, true));
    }
    // Native failures are recorded instead of thrown across the boundary, and this check rethrows
    // them. It runs after the result has been wrapped, so in the transaction case the owning
    // wrapper is already registered when the exception surfaces.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  } 

  /// <summary>
  /// Static class descriptor for this type. It is wrapped with ownership off and without consulting
  /// any transaction, so disposing the returned OdRxClass leaves the native descriptor alone.
  /// </summary>
  public new static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsDoorNominal_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the static desc, this asks the native object behind swigCPtr for its runtime class, so
  /// the answer comes from the instance rather than from this wrapper's declared type.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsDoorNominal_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up a protocol extension for protocolClass. The result goes through the untyped
  /// odrxCreateObjectInternal with ownership off and is returned as a plain OdRxObject, so callers
  /// cast it themselves.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsDoorNominal_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a new native instance and wraps it under the same transaction-based ownership rule as
  /// cast.
  /// </summary>
  public new static AECDbDispPropsDoorNominal createObject() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_createObject();
    AECDbDispPropsDoorNominal ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDbDispPropsDoorNominal)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorNominal), cPtr, true)));
      ret = ((AECDbDispPropsDoorNominal)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorNominal), cPtr, false));
    } else {
      	ret = ((AECDbDispPropsDoorNominal)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorNominal), cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native type code unchanged as a ushort; this override replaces the base class's
  /// code for this type.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsDoorNominal_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes this object's pointer to the native referenceModule entry. It returns nothing, so its
  /// only visible effect here is a possible rethrown pending exception.
  /// </summary>
  public void referenceModule() {
    CyneNix.AECDbDispPropsDoorNominal_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads this object's DXF fields from pFiler. The native int status is cast straight to
  /// OdResult, so the caller must inspect the returned value to learn whether reading succeeded.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsDoorNominal_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's DXF fields to pFiler. Unlike dxfInFields there is no status value, so a
  /// failure can only appear as the rethrown pending exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsDoorNominal_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the id of the AEC dictionary in pDatabase. bCreateIfNotFound is passed through, so the
  /// native side decides whether a missing dictionary is created.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      // OdDbObjectId wrappers are constructed directly instead of through
      // odrxCreateObjectInternalUniversal, but they follow the same owning/non-owning split as the
      // other results.
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Overload without the create flag. It calls a separate native entry rather than passing a
  /// default value from here, so the behaviour for a missing dictionary is set natively.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same dictionary lookup, but starting from pObject instead of a database, with the create flag
  /// passed through.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Object-based overload without the create flag, again served by its own native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the id of the standard AEC object for pDatabase; this variant has no name or create
  /// parameter.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Looks up the object named strName in pDatabase. The string is marshalled directly to the
  /// native call, and no check on the name is made on this side.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unnamed overload. It uses a separate native entry instead of supplying a default name here.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Named lookup starting from pObject. Unlike the database variant, this one has no unnamed
  /// overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an object named strName in pDatabase and returns its id. The id wrapper's ownership
  /// depends on the current transaction.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unnamed creation overload, served by its own native entry.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Named creation starting from pObject instead of a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unnamed creation starting from pObject.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
    Teigha.TD.OdDbObjectId ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject((new Teigha.TD.OdDbObjectId(cPtr, true)));
      ret = (new Teigha.TD.OdDbObjectId(cPtr, false));
    } else {
      	ret = (new Teigha.TD.OdDbObjectId(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the panel display component. This getter and the component getters below differ only
  /// in the native entry they call.
  /// </summary>
  public virtual AECDispCompEnt GetPanelComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetPanelComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      // The untyped wrapper is cast to AECDispCompEnt. A wrapper of an unrelated type would make
      // the cast throw InvalidCastException, while a null reference passes through unchanged.
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECDispCompEnt GetFrameComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetFrameComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECDispCompEnt GetStopComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetStopComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Swing component getter; it uses the same ownership handling and cast as GetPanelComp.
  /// </summary>
  public virtual AECDispCompEnt GetSwingComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetSwingComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECDispCompEnt GetGlassComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetGlassComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECDispCompEnt GetDirectionComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetDirectionComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This getter and the two after it return the components for the part above; they mirror the
  /// panel, frame and swing getters.
  /// </summary>
  public virtual AECDispCompEnt GetPanelAboveComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetPanelAboveComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECDispCompEnt GetFrameAboveComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetFrameAboveComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECDispCompEnt GetSwingAboveComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetSwingAboveComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This getter and the two after it return the components for the part below, with the same
  /// wrapping rules.
  /// </summary>
  public virtual AECDispCompEnt GetPanelBelowComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetPanelBelowComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECDispCompEnt GetFrameBelowComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetFrameBelowComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual AECDispCompEnt GetSwingBelowComp() {
    Teigha.Core.MemoryTransaction memoryTransaction = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorNominal_GetSwingBelowComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (memoryTransaction != null) {
      memoryTransaction.AddObject(((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true)));
      ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false));
    } else {
      	ret = ((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Reads the straight-swing flag from the native object; SetIsStraightSwing writes the same flag.
  /// </summary>
  public bool IsStraightSwing() {
    bool ret = CyneNix.AECDbDispPropsDoorNominal_IsStraightSwing(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetIsStraightSwing(bool bStraight) {
    CyneNix.AECDbDispPropsDoorNominal_SetIsStraightSwing(swigCPtr, bStraight);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns whether the open percentage is overridden. The percentage itself comes back through
  /// dPercent, which the native call fills, so read it together with the returned flag.
  /// </summary>
  public bool GetOverrideOpenPercent(out double dPercent) {
    bool ret = CyneNix.AECDbDispPropsDoorNominal_GetOverrideOpenPercent(swigCPtr, out dPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets only the percentage value. Whether it counts as overridden is set separately by
  /// SetIsOpenPercentOverriden, matching the pair that GetOverrideOpenPercent reports.
  /// </summary>
  public void SetOpenPercent(double dPercent) {
    CyneNix.AECDbDispPropsDoorNominal_SetOpenPercent(swigCPtr, dPercent);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Sets only the override flag, leaving the stored percentage as it is.
  /// </summary>
  public void SetIsOpenPercentOverriden(bool bOverriden) {
    CyneNix.AECDbDispPropsDoorNominal_SetIsOpenPercentOverriden(swigCPtr, bOverriden);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the arrow head size as stored natively; SetArrowHeadSize passes dSize through with no
  /// range check on this side.
  /// </summary>
  public double GetArrowHeadSize() {
    double ret = CyneNix.AECDbDispPropsDoorNominal_GetArrowHeadSize(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetArrowHeadSize(double dSize) {
    CyneNix.AECDbDispPropsDoorNominal_SetArrowHeadSize(swigCPtr, dSize);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads the arrow offset; SetArrowOffset writes it without validation here.
  /// </summary>
  public double GetArrowOffset() {
    double ret = CyneNix.AECDbDispPropsDoorNominal_GetArrowOffset(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetArrowOffset(double dOffset) {
    CyneNix.AECDbDispPropsDoorNominal_SetArrowOffset(swigCPtr, dOffset);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Applies settings taken from pDb to this object; this override replaces the base version.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsDoorNominal_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Asks the native side for the class name of the object at a raw pointer. It is static and takes
  /// an IntPtr rather than a wrapper.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsDoorNominal_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }


    /// <summary>
    /// Exposes the inherited drawableType through a virtual method of its own, so subclasses can
    /// override this entry point without touching drawableType.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
      }

  /// <summary>
  /// cPtr is upcast natively before going to the base constructor, while this class keeps the
  /// original pointer. The ownership flag cMemoryOwn goes to the base.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDbDispPropsDoorNominal(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsDoorNominal_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsDoorNominal obj) {
    // A null obj maps to a zero handle, so passing null to a native call sends a null pointer
    // instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locks on the instance so that concurrent Dispose calls release the native object at most once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object was already disposed or never bound; in that case only the
      // base disposal runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the native delete so that a repeated Dispose cannot delete
          // the object twice.
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsDoorNominal(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls skip the native part. Instance methods
        // called after this pass a zero pointer to native code.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base disposal runs whether or not a native delete happened, inside the same lock, so the
      // base class can clean up its own part.
      base.Dispose(disposing);
    }
  }
}
}
