/*
 * Wraps a native door plan display-properties object so .NET code can create, cast, query and edit
 * it. Each member passes the stored native handle to a matching CyneNix entry point. After the
 * call it checks the pending-exception slot and rethrows anything the native side queued. Methods
 * that return native objects decide ownership from the current MemoryTransaction. With a
 * transaction open, an owning wrapper is registered with it and the caller gets a non-owning
 * wrapper. With none open, the caller gets the owning wrapper. Dispose frees the native object
 * once, through the handle and the inherited ownership flag.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  /**
    * <group OdAr_Classes>
    */
  public class AECDbDispPropsDoorPlan50 : AECDbDispPropsDoorPlanGer {
    /// <summary>
    /// Handle to the native object as this class sees it. The base class keeps its own upcast
    /// pointer, so both must be cleared on disposal, which Dispose does by clearing this one and
    /// then calling base.Dispose.
    /// </summary>
    private HandleRef swigCPtr;
    private Object   locker = new Object();

    /// <summary>
    /// The base receives the pointer after AECDbDispPropsDoorPlan50_SWIGUpcast has converted it to
    /// the base type. This class keeps the raw cPtr, so each level calls native code with the
    /// pointer type it expects. cMemoryOwn goes only to the base, which stores it as swigCMemOwn.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbDispPropsDoorPlan50(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsDoorPlan50_SWIGUpcast(cPtr), cMemoryOwn) {
      // The HandleRef ties the pointer to this wrapper, so the wrapper stays reachable while a
      // native call that uses it is running.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives native calls the raw handle of a wrapper.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbDispPropsDoorPlan50 obj) {
      // A null wrapper becomes a zero handle, so native entry points receive a null pointer
      // instead of the call failing here.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Safe to call more than once. After the first call the handle is zero, and any later call
    /// goes straight to base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means this wrapper never held a pointer or was already disposed, so
        // nothing is deleted.
        if(swigCPtr.Handle != IntPtr.Zero) {
          // Only an owning wrapper deletes the native object. A non-owning wrapper, such as the
          // one cast or createObject returns while a transaction is open, just drops its handle.
          if(swigCMemOwn) {
            // The flag is cleared before the delete call, so if the same wrapper is disposed again
            // the native object is not deleted a second time.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsDoorPlan50(swigCPtr);
          }
          // Zeroing the handle makes later native calls through this wrapper receive a null
          // pointer instead of a freed one.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Always runs, even when no delete happened, so the base can clear its own pointer and
        // finish its own disposal.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Asks native code whether pObj is this class and wraps the resulting pointer. A null pObj is
    /// sent as a zero handle.
    /// </summary>
    public new static AECDbDispPropsDoorPlan50 cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // The native cast returns a pointer or zero. Nothing here checks for zero before wrapping
      // it.
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispPropsDoorPlan50 ret = null;
      // Example: with a transaction open, two wrappers over the same cPtr are made. The first owns
      // it and is handed to mt. The second does not own it and is returned. Disposing the returned
      // one leaves the native object alive, and the wrapper held by mt is the one whose disposal
      // deletes it.
      if(mt != null) { 
        mt.AddObject((AECDbDispPropsDoorPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan50), cPtr, true));
        ret = (AECDbDispPropsDoorPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan50), cPtr, false);
      } else {
        // With no transaction, the caller's wrapper owns the native object, and disposing it
        // deletes it.
        ret = (AECDbDispPropsDoorPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan50), cPtr, true);
      }
      // The native side queues failures instead of throwing across the boundary. This check turns
      // them into .NET exceptions after the wrappers are built, so a failed call can still leave a
      // wrapper registered with mt.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the class descriptor. It is wrapped as non-owning, so disposing the result does not
    /// delete the descriptor.
    /// </summary>
    public new static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsDoorPlan50_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same as desc, but it asks this instance for its runtime class, which can be a more derived
    /// class.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsDoorPlan50_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the protocol extension object for protocolClass, wrapped without ownership. Because
    /// no target type is passed, the helper chooses the wrapper type.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsDoorPlan50_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native instance and applies the same transaction ownership split as cast. The
    /// caller owns the object only when no transaction is open.
    /// </summary>
    public new static AECDbDispPropsDoorPlan50 createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_createObject();
      AECDbDispPropsDoorPlan50 ret = null;
      if(mt != null) { 
        mt.AddObject((AECDbDispPropsDoorPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan50), cPtr, true));
        ret = (AECDbDispPropsDoorPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan50), cPtr, false);
      } else {
        ret = (AECDbDispPropsDoorPlan50)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsDoorPlan50), cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Frame shape choices. They cross the native boundary as plain ints through
    /// GetFrameDisplayType and SetFrameDisplayType.
    /// </summary>
    public enum FrameDisplayType {
      eStandard = 0,
      eLShaped = 1,
      eUShaped = 2
    }

    /// <summary>
    /// Returns the numeric type code reported by native code for this object.
    /// </summary>
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispPropsDoorPlan50_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Passes this object's handle to the native referenceModule call. Any result reaches .NET only
    /// as a pending exception.
    /// </summary>
    public void referenceModule() {
      CyneNix.AECDbDispPropsDoorPlan50_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reads this object's fields from a DXF filer. A null filer is sent as a zero handle.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispPropsDoorPlan50_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // The native status arrives as an int and is cast to OdResult. A code with no named member
      // is kept as it is.
      return (Teigha.Core.OdResult)ret;
    }

    /// <summary>
    /// Writes this object's fields to the filer. Failure shows up only as a pending exception.
    /// </summary>
    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispPropsDoorPlan50_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each static lookup below returns an OdDbObjectId using the same ownership split. With a
    /// transaction open, mt holds the owning id wrapper and the caller gets a non-owning one.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // This overload passes bCreateIfNotFound. The overload below omits it, and native code then
      // applies its own default.
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same lookup without the create flag. It calls the separate native entry point __SWIG_1.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Looks up the dictionary from an object instead of a database. The flag and ownership
    /// handling match GetAECDictionary.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Object-based lookup without the create flag.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes only the database and returns the id that native code reports for the standard object.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// strName is passed as a .NET string to the native call. This wrapper does no checking of an
    /// empty or null name.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Overload without a name. Native code decides which object is returned.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Name lookup that starts from an object instead of a database.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Create counterpart of GetAECObject, with the same string passing and id ownership rules.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates without a name. Native code chooses any name.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates by name, starting from an object.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates from an object without a name.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if(mt != null) { 
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Each component getter returns a display component wrapper for one part of the door plan.
    /// They all follow the cast-style ownership split.
    /// </summary>
    public override AECDispCompEnt GetPanelComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetPanelComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) { 
        // odrxCreateObjectInternal gets no target type, so the helper chooses the wrapper type.
        // The explicit cast to AECDispCompEnt throws InvalidCastException if the chosen type is
        // not compatible.
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same pattern as GetPanelComp, for the frame component.
    /// </summary>
    public override AECDispCompEnt GetFrameComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetFrameComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) { 
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same pattern, for the stop component.
    /// </summary>
    public override AECDispCompEnt GetStopComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetStopComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) { 
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same pattern, for the swing component.
    /// </summary>
    public override AECDispCompEnt GetSwingComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetSwingComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) { 
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same pattern, for the glass component.
    /// </summary>
    public override AECDispCompEnt GetGlassComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetGlassComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) { 
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same pattern, for the direction component.
    /// </summary>
    public override AECDispCompEnt GetDirectionComp() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbDispPropsDoorPlan50_GetDirectionComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) { 
        mt.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      } else {
        ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Reads the frame shape as an int and casts it to FrameDisplayType.
    /// </summary>
    public AECDbDispPropsDoorPlan50.FrameDisplayType GetFrameDisplayType() {
      int ret = CyneNix.AECDbDispPropsDoorPlan50_GetFrameDisplayType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      // C# enum casts do not validate. A native value outside 0 to 2 comes back as an unnamed
      // FrameDisplayType, so a switch over the result needs a default branch.
      return (AECDbDispPropsDoorPlan50.FrameDisplayType)ret;
    }

    /// <summary>
    /// Sends the enum as its int value: eStandard 0, eLShaped 1, eUShaped 2. An unnamed value cast
    /// to the enum is sent as it is.
    /// </summary>
    public void SetFrameDisplayType(AECDbDispPropsDoorPlan50.FrameDisplayType eType) {
      CyneNix.AECDbDispPropsDoorPlan50_SetFrameDisplayType(swigCPtr, (int)eType);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each extension getter and setter forwards a double to native code unchanged. Range checks,
    /// if any, happen there.
    /// </summary>
    public double GetAExtenstion() {
      double ret = CyneNix.AECDbDispPropsDoorPlan50_GetAExtenstion(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The value is passed as given. For example, a negative dExtension is not rejected on this
    /// side.
    /// </summary>
    public void SetAExtenstion(double dExtension) {
      CyneNix.AECDbDispPropsDoorPlan50_SetAExtenstion(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Counterpart of the A extension accessors.
    /// </summary>
    public double GetBExtenstion() {
      double ret = CyneNix.AECDbDispPropsDoorPlan50_GetBExtenstion(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetBExtenstion(double dExtension) {
      CyneNix.AECDbDispPropsDoorPlan50_SetBExtenstion(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Width extension getter. It follows the same pass-through rule as the other extensions.
    /// </summary>
    public double GetWidthExtension() {
      double ret = CyneNix.AECDbDispPropsDoorPlan50_GetWidthExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetWidthExtension(double dExtension) {
      CyneNix.AECDbDispPropsDoorPlan50_SetWidthExtension(swigCPtr, dExtension);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reports whether native code flags the panel to be drawn as a single line.
    /// </summary>
    public bool IsDrawPanelAsSingleLine() {
      bool ret = CyneNix.AECDbDispPropsDoorPlan50_IsDrawPanelAsSingleLine(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Stores the single-line flag for the panel on the native object.
    /// </summary>
    public void SetIsDrawPanelAsSingleLine(bool bSingleLine) {
      CyneNix.AECDbDispPropsDoorPlan50_SetIsDrawPanelAsSingleLine(swigCPtr, bSingleLine);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Static and takes a raw pointer, so it can report the native class name without a wrapper.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECDbDispPropsDoorPlan50_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Public virtual entry point that returns drawableType() for this instance, so derived classes
    /// can override what it reports.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }
  }
}
