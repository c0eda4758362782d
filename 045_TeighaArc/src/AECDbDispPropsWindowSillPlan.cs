/*
 * Wraps a native display-properties object for window sills in plan in a managed class. Each
 * member passes swigCPtr, or the raw pointers that its arguments' getCPtr helpers return, to a
 * matching CyneNix function. It then rethrows any exception that CyneNix.SWIGPendingException
 * reports as pending. Members that return new wrappers first read the current
 * Teigha.Core.MemoryTransaction: if one is open, an owning wrapper is handed to it and a
 * non-owning one is returned; otherwise the returned wrapper is the owner. Dispose frees the
 * native object only while this instance still holds ownership, and the accessors keep no managed
 * copy of the values they get or set.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Teigha.Arc {
  public class AECDbDispPropsWindowSillPlan : AECDbDispProps {
    /// <summary>
    /// Raw pointer for this class's own CyneNix calls. The base class receives the upcast pointer
    /// instead. Dispose sets this to a zero handle, and that zero handle is what marks the wrapper
    /// as released.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// Passes CyneNix's upcast of cPtr to the base constructor, so base-class calls see the pointer
    /// adjusted for the base type. The unadjusted cPtr is kept here. cMemoryOwn decides whether
    /// Dispose later deletes the native object.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECDbDispPropsWindowSillPlan(IntPtr cPtr, bool cMemoryOwn) : base (CyneNix.AECDbDispPropsWindowSillPlan_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives CyneNix the handle for obj. A null obj maps to a HandleRef with IntPtr.Zero, so native
    /// functions receive a null pointer rather than the call throwing on the managed side.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbDispPropsWindowSillPlan obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on this instance, so two threads disposing the same wrapper cannot both
    /// reach the native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Clears swigCMemOwn before calling delete_AECDbDispPropsWindowSillPlan. Even if this
          // path is entered again, the native object is deleted at most once.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsWindowSillPlan(swigCPtr);
          }
          // Zeroes the handle whether or not this wrapper owned the object. Any later Dispose then
          // skips the whole block, and only base.Dispose runs.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Called on every path, including when the handle was already zero, so the base class can
        // release whatever it holds.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Asks CyneNix to convert pObj's pointer to this type and wraps the returned pointer. The
    /// wrapper's ownership follows the transaction rule described in the next steps.
    /// </summary>
    public static new AECDbDispPropsWindowSillPlan cast(Teigha.Core.OdRxObject pObj)
{
      // The transaction is read before the native call. Whether one is open decides which of the
      // two wrappers created below owns the native object.
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispPropsWindowSillPlan objRet = null;
      // With a transaction open, two wrappers share the same pointer: the one created with true
      // goes to mt.AddObject, and the one created with false is returned. The caller's wrapper
      // therefore never deletes the object itself.
      if (mt != null)
      {
        mt.AddObject((AECDbDispPropsWindowSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowSillPlan), ret, true));
        objRet = (AECDbDispPropsWindowSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowSillPlan), ret, false);
      }
      else
      {
        // With no transaction open, the single returned wrapper is created with true. The caller's
        // Dispose then deletes the native object.
        objRet = (AECDbDispPropsWindowSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowSillPlan), ret, true);
      }
      // This check runs after the wrappers are built and registered. If a native exception is
      // pending, any wrapper already added to mt stays registered when the exception is thrown.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
}

    /// <summary>
    /// Returns the class descriptor through a wrapper created with false, so disposing the result
    /// never deletes the native descriptor. No transaction lookup is done here.
    /// </summary>
    public static new Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWindowSillPlan_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same non-owning wrapping as desc, but this asks the native side for the runtime class of
    /// this specific instance through swigCPtr.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsWindowSillPlan_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Wraps the native queryX result with the untyped odrxCreateObjectInternal, so the runtime
    /// type of the returned wrapper is not fixed to one class. The wrapper is created with false
    /// and does not own the native object.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWindowSillPlan_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native instance and wraps it with the same two-wrapper transaction rule as
    /// cast. Without an open transaction, the caller owns the new object and must dispose it.
    /// </summary>
    public new static AECDbDispPropsWindowSillPlan createObject()
{
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_createObject();
      AECDbDispPropsWindowSillPlan objRet = null;
      if (mt != null)
      {
        mt.AddObject((AECDbDispPropsWindowSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowSillPlan), ret, true));
        objRet = (AECDbDispPropsWindowSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowSillPlan), ret, false);
      }
      else
      {
        objRet = (AECDbDispPropsWindowSillPlan)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsWindowSillPlan), ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
}

    /// <summary>
    /// Returns the native type code as a ushort, unchanged.
    /// </summary>
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispPropsWindowSillPlan_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards to CyneNix with swigCPtr and returns nothing. The only managed-side effect is a
    /// possible rethrow of a pending exception.
    /// </summary>
    public new void referenceModule() {
      CyneNix.AECDbDispPropsWindowSillPlan_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reads the DXF fields through pFiler. The native call returns an int, which is cast directly
    /// to Teigha.Core.OdResult, so any native status value passes through without being checked.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispPropsWindowSillPlan_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// Writes this object's DXF fields through pFiler. Any failure shows up only as a pending
    /// exception.
    /// </summary>
    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispPropsWindowSillPlan_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a dictionary id for pDatabase, passing bCreateIfNotFound to the native side. The
    /// returned OdDbObjectId follows the transaction rule: an owning copy goes to mt and a
    /// non-owning copy is returned, or a single owning copy when no transaction is open.
    /// </summary>
    static public Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    /// <summary>
    /// Calls a separate native entry point that takes no bCreateIfNotFound argument. Whatever the
    /// native side does in that case is decided there. Wrapping follows the same transaction rule.
    /// </summary>
    static public Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    /// <summary>
    /// Same as GetAECDictionary, but keyed by an existing database object rather than by a
    /// database.
    /// </summary>
    static public Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    static public Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    /// <summary>
    /// Returns an id from pDatabase. The OdDbObjectId wrapper's ownership depends on whether a
    /// transaction is open, as in the other id-returning members.
    /// </summary>
    static public Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    /// <summary>
    /// Looks up an object by strName in pDatabase and passes the string to CyneNix as given. The
    /// overload below leaves out the name and uses a different native entry point.
    /// </summary>
    static public Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    static public Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    /// <summary>
    /// Name lookup relative to pObject rather than a database. It has only this one overload.
    /// </summary>
    static public Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    /// <summary>
    /// Creates an object named strName in pDatabase and returns its id. The id is wrapped under the
    /// usual transaction ownership rule.
    /// </summary>
    static public Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    static public Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    /// <summary>
    /// Creation relative to pObject. As with the other pairs, the nameless overload calls a
    /// separate native function.
    /// </summary>
    static public Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    static public Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId objRet = null;
      if (mt != null)
      {
        mt.AddObject(new Teigha.TD.OdDbObjectId(ret, true));
        objRet = new Teigha.TD.OdDbObjectId(ret, false);
      }
      else
      {
        objRet = new Teigha.TD.OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    /// <summary>
    /// The six sill component getters share this pattern: each fetches one component pointer and
    /// wraps it with the untyped odrxCreateObjectInternal. The wrapper is cast to AECDispCompEnt,
    /// so the cast throws if the created wrapper is of another type.
    /// </summary>
    public AECDispCompEnt GetSillAComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetSillAComp(swigCPtr);
      AECDispCompEnt objRet = null;
      if (mt != null)
      {
        // An owning wrapper is handed to the open transaction, and the caller gets a non-owning
        // wrapper over the same pointer. This means the component stays alive at least until the
        // transaction handles it.
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
      {
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    public AECDispCompEnt GetSillBComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetSillBComp(swigCPtr);
      AECDispCompEnt objRet = null;
      if (mt != null)
      {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
      {
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    /// <summary>
    /// Same as GetSillAComp, for a different component slot. A and B, above and below, together
    /// make the six slots.
    /// </summary>
    public AECDispCompEnt GetSillAAboveComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetSillAAboveComp(swigCPtr);
      AECDispCompEnt objRet = null;
      if (mt != null)
      {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
      {
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    public AECDispCompEnt GetSillABelowComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetSillABelowComp(swigCPtr);
      AECDispCompEnt objRet = null;
      if (mt != null)
      {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
      {
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    public AECDispCompEnt GetSillBAboveComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetSillBAboveComp(swigCPtr);
      AECDispCompEnt objRet = null;
      if (mt != null)
      {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
      {
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    public AECDispCompEnt GetSillBBelowComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECDbDispPropsWindowSillPlan_GetSillBBelowComp(swigCPtr);
      AECDispCompEnt objRet = null;
      if (mt != null)
      {
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true));
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, false);
      }
      else
      {
        objRet = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return objRet;
    }

    /// <summary>
    /// Reads the flag straight from the native object on each call. No value is cached on the
    /// managed side.
    /// </summary>
    public bool IsContainerCutPlaneUsed() {
      bool ret = CyneNix.AECDbDispPropsWindowSillPlan_IsContainerCutPlaneUsed(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sets the native flag. A later IsContainerCutPlaneUsed call returns whatever the native side
    /// stored.
    /// </summary>
    public void SetIsContainerCutPlaneUsed(bool bUsed) {
      CyneNix.AECDbDispPropsWindowSillPlan_SetIsContainerCutPlaneUsed(swigCPtr, bUsed);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The extension and depth getters return native doubles, and the setters pass them through
    /// unchecked. Any range limits or clamping are left to the native side.
    /// </summary>
    public double GetSillAExtension() {
      double ret = CyneNix.AECDbDispPropsWindowSillPlan_GetSillAExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetSillAExtension(double dExtension) {
      CyneNix.AECDbDispPropsWindowSillPlan_SetSillAExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetSillBExtension() {
      double ret = CyneNix.AECDbDispPropsWindowSillPlan_GetSillBExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetSillBExtension(double dExtension) {
      CyneNix.AECDbDispPropsWindowSillPlan_SetSillBExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Depth values behave the same way as the extensions: there is one getter and one setter per
    /// sill side, A or B.
    /// </summary>
    public double GetSillADepth() {
      double ret = CyneNix.AECDbDispPropsWindowSillPlan_GetSillADepth(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetSillADepth(double dDepth) {
      CyneNix.AECDbDispPropsWindowSillPlan_SetSillADepth(swigCPtr, dDepth);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetSillBDepth() {
      double ret = CyneNix.AECDbDispPropsWindowSillPlan_GetSillBDepth(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetSillBDepth(double dDepth) {
      CyneNix.AECDbDispPropsWindowSillPlan_SetSillBDepth(swigCPtr, dDepth);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Passes pDb's pointer to the native object. A null pDb arrives there as a null pointer
    /// through OdDbDatabase.getCPtr.
    /// </summary>
    public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
      CyneNix.AECDbDispPropsWindowSillPlan_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes a raw pointer rather than a wrapper and returns the class name the native side reports
    /// for it. Because the method is static, it needs no instance.
    /// </summary>
    protected new static string getRealClassName(System.IntPtr ptr)
    {
      string ret = CyneNix.AECDbDispPropsWindowSillPlan_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Virtual entry point that returns this.drawableType(), so a subclass can change what it
    /// reports by overriding this method.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType()
    {
      return this.drawableType();
    }
  }
}
