/*
 * Exposes a native display-properties object to managed code by holding its raw pointer and
 * passing most method calls to a matching CyneNix entry point. After each native call, any pending
 * native exception is rethrown as a managed one. The factory methods and the getters that return
 * objects or ids share one ownership rule: inside a current memory transaction, the transaction
 * gets an owning wrapper and the caller a non-owning one; otherwise the caller owns the result.
 * Dispose deletes the native object only when this wrapper owns it. The threshold symbol kind and
 * its X and Y constants are read and written through paired get and set calls.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispPropsDoorThresholdSymbolPlan : AECDbDispProps {
  /// <summary>
  /// Raw pointer to the native object, kept as given. The base class receives the upcast form of
  /// the same pointer from the constructor. Every instance-level native call in this class passes
  /// this handle, and Dispose sets it to zero after release, so later calls send a null pointer.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispPropsDoorThresholdSymbolPlan(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsDoorThresholdSymbolPlan obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Ownership is cleared before the native delete, so a repeated Dispose finds swigCMemOwn false
    // and does not delete the same pointer twice. The handle is zeroed whether or not this wrapper
    // owned the object, and base.Dispose then runs inside the same lock.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
		  swigCMemOwn = false;          
          CyneNix.delete_AECDbDispPropsDoorThresholdSymbolPlan(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public static new AECDbDispPropsDoorThresholdSymbolPlan cast(Teigha.Core.OdRxObject pObj) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    // The conversion is done on the native side; the pointer it returns is wrapped as this type by
    // the calls below.
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
    AECDbDispPropsDoorThresholdSymbolPlan ret = null;
    // With a transaction, two wrappers are built over the same pointer. The owning one is handed
    // to the transaction, which then controls the native lifetime. The caller gets a non-owning
    // one whose Dispose leaves the native object alone. Without a transaction, the caller's
    // wrapper owns the object and must be disposed by the caller.
    if (mt != null) {
        mt.AddObject((AECDbDispPropsDoorThresholdSymbolPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdSymbolPlan), cPtr, true));
        ret = (AECDbDispPropsDoorThresholdSymbolPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdSymbolPlan), cPtr, false);
    }
    else
        ret = (AECDbDispPropsDoorThresholdSymbolPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdSymbolPlan), cPtr, true);
    // The check runs only after the wrappers exist, so a native failure reaches the caller as a
    // thrown exception instead of a returned value.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}

  public static Teigha.Core.OdRxClass desc() {
    // The descriptor is wrapped with ownership false, so disposing the returned OdRxClass does not
    // delete the native descriptor. isA below follows the same rule. desc needs no instance.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxClass isA() {
    // Unlike desc, this asks the native instance itself through swigCPtr.
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    // No managed type is passed to the factory here, unlike in cast and createObject. The result
    // comes back as a plain OdRxObject without ownership.
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Applies the same transaction rule as cast to a freshly created native object. Inside a
  /// transaction, the caller's copy stays valid only as long as the transaction keeps its owning
  /// wrapper.
  /// </summary>
  public new static AECDbDispPropsDoorThresholdSymbolPlan createObject() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_createObject();
    AECDbDispPropsDoorThresholdSymbolPlan ret = null;
    if (mt != null) {
        mt.AddObject((AECDbDispPropsDoorThresholdSymbolPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdSymbolPlan), cPtr, true));
        ret = (AECDbDispPropsDoorThresholdSymbolPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdSymbolPlan), cPtr, false);
    }
    else
        ret = (AECDbDispPropsDoorThresholdSymbolPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorThresholdSymbolPlan), cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ushort GetAECType() {
    // The native type code arrives as an unsigned 16-bit value and is returned unchanged.
    ushort ret = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void referenceModule() {
    CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    // The native result arrives as an int and is cast straight to OdResult, with no check that it
    // names a defined member.
    int ret = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each static id lookup below applies the transaction rule by constructing OdDbObjectId wrappers
  /// directly, with true or false for ownership, instead of going through the object factory. The
  /// overloads with and without bCreateIfNotFound call separate native entry points.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static new Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// The Ext variants take a database object instead of a database and pass its pointer through
  /// OdDbObject.getCPtr.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static new Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static new Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// strName is handed to the native entry point as a managed string. The overload without it calls
  /// a different entry point.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static new Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static new Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// The Create variants follow the same pattern as the lookups. Each returns an owning id to the
  /// caller only when no transaction is current.
  /// </summary>
  public static new Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static new Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static new Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  public static new Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
          mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
          ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      }
      else
          ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
  }

  /// <summary>
  /// The new modifier hides the base member of this name, so a call through a base-typed reference
  /// runs the base version instead. The factory result is cast to AECDispCompEnt, so a wrapper of
  /// another type would raise InvalidCastException here.
  /// </summary>
  public new AECDispCompEnt GetThresholdSymbolComp() {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetThresholdSymbolComp(swigCPtr);
    AECDispCompEnt ret = null;
    if (mt != null) {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }
  
  /// <summary>
  /// The members take the implicit values 0 to 3 in declaration order, and these integers are what
  /// cross to and from native code. For example, ePassThrough is sent as 2. Reordering or inserting
  /// members would change which native value each name maps to.
  /// </summary>
  public enum ThresholdSymbol {
    eHeel,
    eThreshold,
    ePassThrough,
    eNo
  }
  
  /// <summary>
  /// Being static and taking a raw pointer, this can ask for the native class name without first
  /// building a wrapper.
  /// </summary>
  static protected string getRealClassName(IntPtr ptr)
  {
        string str = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return str;
  }

  public AECDbDispPropsDoorThresholdSymbolPlan.ThresholdSymbol GetThresholdSymbol() {
    // The int is cast without validation. A native 1 becomes eThreshold, while an out-of-range
    // value such as 7 becomes an unnamed enum value that matches none of the four members.
    int ret = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetThresholdSymbol(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (AECDbDispPropsDoorThresholdSymbolPlan.ThresholdSymbol)ret;
  }

  public double GetSymbolConstantX() {
    // The constant is returned as a plain double with no conversion on the managed side.
    double ret = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetSymbolConstantX(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSymbolConstantX(double dX) {
    // dX goes to native code unchecked; no range or sign validation happens here. The Y setter
    // below behaves the same way.
    CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_SetSymbolConstantX(swigCPtr, dX);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public double GetSymbolConstantY() {
    double ret = CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_GetSymbolConstantY(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public void SetSymbolConstantY(double dY) {
    CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_SetSymbolConstantY(swigCPtr, dY);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public void SetThresholdSymbol(AECDbDispPropsDoorThresholdSymbolPlan.ThresholdSymbol eSymbol) {
    // The enum is sent as its integer value; for example, eNo passes 3. Any int cast to
    // ThresholdSymbol would be passed on unchanged as well.
    CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_SetThresholdSymbol(swigCPtr, (int)eSymbol);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    // Overrides the base version by handing the database pointer to the entry point for this type,
    // converted through OdDbDatabase.getCPtr.
    CyneNix.AECDbDispPropsDoorThresholdSymbolPlan_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A non-override virtual that returns drawableType() for this object. Subclasses can override it
  /// separately from drawableType.
  /// </summary>
  public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
