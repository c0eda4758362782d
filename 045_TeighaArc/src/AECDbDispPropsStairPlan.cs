/*
 * Lets managed code read and change a native stair-plan display-properties object. Each member
 * forwards to a CyneNix entry point, passing the native pointer held in swigCPtr, and then
 * rethrows any exception the native side left pending. Members that return native objects or
 * object ids pick who owns the result from the current MemoryTransaction. With a transaction
 * active, an owning wrapper is registered with it and the caller gets a non-owning one; with none,
 * the caller gets the owning wrapper. Enum settings cross the boundary as ints, and Dispose frees
 * the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {
  using Teigha.Core;
  using Teigha.TD;
  /// <summary>
  /// The base class gets the pointer converted by the upcast call, while this class keeps the
  /// original pointer for its own native calls, so both levels hold a valid pointer to the same
  /// native object.
  /// </summary>
  public class AECDbDispPropsStairPlan : AECDbDispProps {
    /// <summary>
    /// Native pointer used by every instance member of this class; Dispose sets it to IntPtr.Zero,
    /// and instance calls made after that pass a null pointer to the native side.
    /// </summary>
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// Wraps an existing native pointer. cMemoryOwn is handed to the base and decides whether
    /// Dispose deletes the native object, so pass true only when this wrapper alone is responsible
    /// for freeing it.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbDispPropsStairPlan(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsStairPlan_SWIGUpcast(cPtr), cMemoryOwn) {
      // Pairing the pointer with this wrapper keeps the wrapper reachable for the length of any
      // native call that receives the HandleRef.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets other wrappers pass an instance of this class to native code without reaching its
    /// private handle.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsStairPlan obj) {
      // A null wrapper becomes a zero handle, so the native side receives a null pointer instead
      // of the call throwing here.
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on the instance so two threads cannot both see a live handle and delete
    /// the same native object.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the object was already disposed or never had a pointer, so only the
        // base cleanup runs.
        if(swigCPtr.Handle != global::System.IntPtr.Zero) {
		  // Wrappers built with cMemoryOwn false, such as the non-owning copies returned while a
		  // transaction is active, skip the native delete and only drop their handle.
		  if(swigCMemOwn) {
            // The flag is cleared before the delete, so a repeated or reentrant Dispose on this
            // instance cannot free the native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECDbDispPropsStairPlan(swigCPtr);
          }
          // The handle is zeroed whether or not the object was owned, so later calls on this
          // wrapper pass a null pointer instead of a freed one.
          swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
        }
        // The base wrapper is disposed on every path, including when the handle was already zero.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Passed through SetPathShape and read back by GetPathShape as ints by declaration position:
    /// esStraight is 0 and esCurved is 1. Reordering the members changes which int each name sends.
    /// </summary>
    public enum ShapeType {
      esStraight,
      esCurved
    }

    /// <summary>
    /// Used by GetPathAppliedTo and SetPathAppliedTo. eaEntireStair is 0, eaCutPlaneParallel is 1
    /// and eaCutPlaneOpposite is 2.
    /// </summary>
    public enum AppliedTo {
      eaEntireStair,
      eaCutPlaneParallel,
      eaCutPlaneOpposite
    }

    /// <summary>
    /// Used by GetBreakMarkType and SetBreakMarkType. ebmNone is 0 and ebmCustom is 3, so
    /// SetBreakMarkType(BreakMark.ebmZigzag) passes 2 to the native side.
    /// </summary>
    public enum BreakMark {
      ebmNone,
      ebmCurved,
      ebmZigzag,
      ebmCustom
    }

    /// <summary>
    /// Used by GetTextJustification and SetTextJustification. ejLeft is 0, ejCenter is 1 and
    /// ejRight is 2.
    /// </summary>
    public enum Justification {
      ejLeft,
      ejCenter,
      ejRight
    }

    /// <summary>
    /// Used by GetTextOrientation and SetTextOrientation. eoRightReading is 0, eoParallel is 1 and
    /// eoForceHorizontal is 2.
    /// </summary>
    public enum Orientation {
      eoRightReading,
      eoParallel,
      eoForceHorizontal
    }

    /// <summary>
    /// Converts a general object to this type on the native side and wraps the pointer it returns.
    /// Ownership follows the transaction rule in the overview. A null pObj is sent as a null
    /// pointer, and the result then depends on what the native cast returns.
    /// </summary>
    public static AECDbDispPropsStairPlan cast(OdRxObject pObj) {
      // The transaction is read before the native call, so the ownership choice follows whichever
      // transaction is current when cast is entered.
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_cast(OdRxObject.getCPtr(pObj));
      AECDbDispPropsStairPlan ret = null;
      if(mt != null) {
        // The owning wrapper is assigned to ret only so it can be handed to AddObject. The next
        // line replaces ret with a non-owning wrapper of the same pointer, so the registered
        // wrapper frees the native object and the caller's does not.
        mt.AddObject(ret = (AECDbDispPropsStairPlan) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan), tmp, true));
        ret = (AECDbDispPropsStairPlan) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan), tmp, false);
      }
      else
      {
        // With no transaction, the caller's wrapper owns the pointer, and disposing or finalizing
        // it frees the native object.
        ret = (AECDbDispPropsStairPlan) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan), tmp, true);
      }
      // The wrappers are already built at this point, so if a native error is pending the
      // exception is thrown after any owning wrapper has been registered with the transaction.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// The new modifier hides the inherited static desc, so the class description returned depends
    /// on the static type named in the call. The wrapper does not own the description object.
    /// </summary>
    public static new OdRxClass desc() {
      OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsStairPlan_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Unlike desc, this reports the class of the native object behind this instance, and the
    /// wrapper built for it does not own the native object.
    /// </summary>
    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbDispPropsStairPlan_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Looks up protocolClass on the native object; the returned wrapper is non-owning and its type
    /// is picked by Helpers from the native pointer, not fixed here.
    /// </summary>
    public override OdRxObject queryX(OdRxClass protocolClass) {
      OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsStairPlan_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a new native object and wraps it using the same ownership rule as cast: registered
    /// with the current transaction when there is one, otherwise owned by the returned wrapper.
    /// </summary>
    public static AECDbDispPropsStairPlan createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_createObject();
      AECDbDispPropsStairPlan ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDbDispPropsStairPlan) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan), tmp, true));
        ret = (AECDbDispPropsStairPlan) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan), tmp, false);
      }
      else
      {
        ret = (AECDbDispPropsStairPlan) Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsStairPlan), tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Returns the native type code unchanged; the managed side gives the ushort no meaning.
    /// </summary>
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbDispPropsStairPlan_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Forwards with no result; the only managed-side work is the pending-exception check after the
    /// call.
    /// </summary>
    public void referenceModule() {
      CyneNix.AECDbDispPropsStairPlan_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reads this object's fields through the filer and converts the native int status to OdResult.
    /// An int with no matching member still converts, because C# enum casts are not range-checked.
    /// </summary>
    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbDispPropsStairPlan_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
    }

    /// <summary>
    /// Writes this object's fields through the filer. There is no status value, so a native error
    /// shows up only as the pending exception.
    /// </summary>
    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECDbDispPropsStairPlan_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Looks up an object id in the database, passing bCreateIfNotFound through to the native side.
    /// The OdDbObjectId wrapper follows the same transaction ownership rule as cast.
    /// </summary>
    public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Calls a separate native overload instead of calling the two-argument form with a fixed flag,
    /// so what happens when nothing is found is decided natively.
    /// </summary>
    public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same as the database overload but starts from pObject instead of a database, again
    /// forwarding bCreateIfNotFound unchanged.
    /// </summary>
    public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// The one-argument form maps to its own native entry point, so it is not the same as calling
    /// the other overload with false.
    /// </summary>
    public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Takes only a database; the returned id is wrapped under the transaction ownership rule.
    /// </summary>
    public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// strName is marshalled to native code as given; the managed side does not check whether it is
    /// null or empty.
    /// </summary>
    public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Separate native overload without a name, so any default name is chosen natively.
    /// </summary>
    public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Name-based lookup starting from pObject; the returned id follows the transaction ownership
    /// rule.
    /// </summary>
    public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Creates through the native side and returns the new id. The managed side does not check for
    /// an existing entry with the same strName.
    /// </summary>
    public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Native overload with no name argument; it follows the same wrapping and exception steps as
    /// the named form.
    /// </summary>
    public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Creates through pObject with the given name and returns the id under the transaction
    /// ownership rule.
    /// </summary>
    public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Native overload of the create call without a name; it otherwise matches the named form.
    /// </summary>
    public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Each component getter follows the cast pattern. Helpers picks the wrapper type from the
    /// native pointer, and the explicit cast throws InvalidCastException if that wrapper is not an
    /// AECDispCompEnt.
    /// </summary>
    public AECDispCompEnt GetRiserUpComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetRiserUpComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        // The owning wrapper goes to the transaction and the caller receives a second, non-owning
        // wrapper over the same native component.
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same wrapping and ownership steps as GetRiserUpComp; only the native entry point differs.
    /// </summary>
    public AECDispCompEnt GetNosingUpComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetNosingUpComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Returns its own native component through the same transaction-aware wrapping.
    /// </summary>
    public AECDispCompEnt GetPathUpComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetPathUpComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same pattern; without a transaction the caller's wrapper owns the component and must be
    /// disposed.
    /// </summary>
    public AECDispCompEnt GetOutlineUpComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetOutlineUpComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same transaction-aware wrapping as the other component getters.
    /// </summary>
    public AECDispCompEnt GetRiserNumbersUpComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetRiserNumbersUpComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same pattern; the cast to AECDispCompEnt happens before the pending-exception check.
    /// </summary>
    public AECDispCompEnt GetStringerUpComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetStringerUpComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same transaction-aware wrapping; a separate native entry point from the plain stringer
    /// getter above.
    /// </summary>
    public AECDispCompEnt GetStringerFacetsUpComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetStringerFacetsUpComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// First of the getters for the down set of components, which mirror the up set in both order
    /// and pattern.
    /// </summary>
    public AECDispCompEnt GetRiserDownComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetRiserDownComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same pattern as GetNosingUpComp but calls its own native entry point.
    /// </summary>
    public AECDispCompEnt GetNosingDownComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetNosingDownComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same pattern as GetPathUpComp but calls its own native entry point.
    /// </summary>
    public AECDispCompEnt GetPathDownComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetPathDownComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same pattern as GetOutlineUpComp but calls its own native entry point.
    /// </summary>
    public AECDispCompEnt GetOutlineDownComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetOutlineDownComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same pattern as GetRiserNumbersUpComp but calls its own native entry point.
    /// </summary>
    public AECDispCompEnt GetRiserNumbersDownComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetRiserNumbersDownComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same pattern as GetStringerUpComp but calls its own native entry point.
    /// </summary>
    public AECDispCompEnt GetStringerDownComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetStringerDownComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same pattern as GetStringerFacetsUpComp but calls its own native entry point.
    /// </summary>
    public AECDispCompEnt GetStringerFacetsDownComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetStringerFacetsDownComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// First of the above-cut-plane getters, which repeat the up set through their own native entry
    /// points.
    /// </summary>
    public AECDispCompEnt GetRiserAboveCutPlaneComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetRiserAboveCutPlaneComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same transaction-aware wrapping as the other component getters.
    /// </summary>
    public AECDispCompEnt GetNosingAboveCutPlaneComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetNosingAboveCutPlaneComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same transaction-aware wrapping as the other component getters.
    /// </summary>
    public AECDispCompEnt GetPathAboveCutPlaneComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetPathAboveCutPlaneComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same transaction-aware wrapping as the other component getters.
    /// </summary>
    public AECDispCompEnt GetOutlineAboveCutPlaneComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetOutlineAboveCutPlaneComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same transaction-aware wrapping as the other component getters.
    /// </summary>
    public AECDispCompEnt GetRiserNumbersAboveCutPlaneComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetRiserNumbersAboveCutPlaneComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Same transaction-aware wrapping as the other component getters.
    /// </summary>
    public AECDispCompEnt GetStringerAboveCutPlaneComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetStringerAboveCutPlaneComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Last above-cut-plane getter; same pattern.
    /// </summary>
    public AECDispCompEnt GetStringerFacetsAboveCutPlaneComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetStringerFacetsAboveCutPlaneComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Component getter outside the up, down and above-cut-plane sets, wrapped the same way.
    /// </summary>
    public AECDispCompEnt GetWarningComp() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetWarningComp(swigCPtr);
      AECDispCompEnt ret = null;
      if(mt != null) {
        mt.AddObject(ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true));
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, false);
      }
      else
      {
        ret = (AECDispCompEnt) Helpers.odrxCreateObjectInternal(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// The plain double getters and setters below pass values straight through; the managed side
    /// checks no range, sign or NaN, so any limits are applied natively if at all.
    /// </summary>
    public double GetCutplaneElevation() {
      double ret = CyneNix.AECDbDispPropsStairPlan_GetCutplaneElevation(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetCutplaneElevation(double dElevation) {
      CyneNix.AECDbDispPropsStairPlan_SetCutplaneElevation(swigCPtr, dElevation);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetCutplaneDistance() {
      double ret = CyneNix.AECDbDispPropsStairPlan_GetCutplaneDistance(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The distance is forwarded unchanged; a negative value is passed through and any check is
    /// left to the native side.
    /// </summary>
    public void SetCutplaneDistance(double dDistance) {
      CyneNix.AECDbDispPropsStairPlan_SetCutplaneDistance(swigCPtr, dDistance);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetCutplaneAngle() {
      double ret = CyneNix.AECDbDispPropsStairPlan_GetCutplaneAngle(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The angle is forwarded as is; the managed side applies no unit conversion and no
    /// normalization.
    /// </summary>
    public void SetCutplaneAngle(double dAngle) {
      CyneNix.AECDbDispPropsStairPlan_SetCutplaneAngle(swigCPtr, dAngle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsOverrideCutPlane() {
      bool ret = CyneNix.AECDbDispPropsStairPlan_IsOverrideCutPlane(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Stores the flag that IsOverrideCutPlane reads back.
    /// </summary>
    public void SetIsOverrideCutPlane(bool bOverride) {
      CyneNix.AECDbDispPropsStairPlan_SetIsOverrideCutPlane(swigCPtr, bOverride);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsShowEntireStairDown() {
      bool ret = CyneNix.AECDbDispPropsStairPlan_IsShowEntireStairDown(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Stores the flag that IsShowEntireStairDown reads back.
    /// </summary>
    public void SetIsShowEntireStairDown(bool bDown) {
      CyneNix.AECDbDispPropsStairPlan_SetIsShowEntireStairDown(swigCPtr, bDown);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetArrowSize() {
      double ret = CyneNix.AECDbDispPropsStairPlan_GetArrowSize(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The size is forwarded unchanged and is not checked on the managed side.
    /// </summary>
    public void SetArrowSize(double dSize) {
      CyneNix.AECDbDispPropsStairPlan_SetArrowSize(swigCPtr, dSize);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetArrowOffset() {
      double ret = CyneNix.AECDbDispPropsStairPlan_GetArrowOffset(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Stores the offset that GetArrowOffset reads back.
    /// </summary>
    public void SetArrowOffset(double dOffset) {
      CyneNix.AECDbDispPropsStairPlan_SetArrowOffset(swigCPtr, dOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Converts the stored native int back to BreakMark; an int outside 0 to 3 still converts but
    /// matches no named member.
    /// </summary>
    public BreakMark GetBreakMarkType() {
      BreakMark ret = (BreakMark)CyneNix.AECDbDispPropsStairPlan_GetBreakMarkType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sends the enum's ordinal as an int, so a value cast from an out-of-range int is forwarded
    /// unchanged.
    /// </summary>
    public void SetBreakMarkType(BreakMark eType) {
      CyneNix.AECDbDispPropsStairPlan_SetBreakMarkType(swigCPtr, (int)eType);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns an id, not the block itself; the id wrapper follows the transaction ownership rule.
    /// </summary>
    public OdDbObjectId GetBreakMarkBlock() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetBreakMarkBlock(swigCPtr);
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// A null blockId becomes a null pointer through OdDbObjectId.getCPtr; the managed side does
    /// not check that the id refers to a block.
    /// </summary>
    public void SetBreakMarkBlock(OdDbObjectId blockId) {
      CyneNix.AECDbDispPropsStairPlan_SetBreakMarkBlock(swigCPtr, OdDbObjectId.getCPtr(blockId));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Reads the shape as an int and converts it to ShapeType, where 0 is esStraight and 1 is
    /// esCurved.
    /// </summary>
    public ShapeType GetPathShape() {
      ShapeType ret = (ShapeType)CyneNix.AECDbDispPropsStairPlan_GetPathShape(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sends the ShapeType ordinal as an int.
    /// </summary>
    public void SetPathShape(ShapeType eType) {
      CyneNix.AECDbDispPropsStairPlan_SetPathShape(swigCPtr, (int)eType);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Converts the stored int back to AppliedTo without a range check.
    /// </summary>
    public AppliedTo GetPathAppliedTo() {
      AppliedTo ret = (AppliedTo)CyneNix.AECDbDispPropsStairPlan_GetPathAppliedTo(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sends the AppliedTo ordinal as an int.
    /// </summary>
    public void SetPathAppliedTo(AppliedTo eType) {
      CyneNix.AECDbDispPropsStairPlan_SetPathAppliedTo(swigCPtr, (int)eType);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsGraphicsPath() {
      bool ret = CyneNix.AECDbDispPropsStairPlan_IsGraphicsPath(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Stores the flag that IsGraphicsPath reads back.
    /// </summary>
    public void SetIsGraphicsPath(bool bUseGraphicsPath) {
      CyneNix.AECDbDispPropsStairPlan_SetIsGraphicsPath(swigCPtr, bUseGraphicsPath);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsStairLineForEachFilight() {
      bool ret = CyneNix.AECDbDispPropsStairPlan_IsStairLineForEachFilight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Stores the flag that IsStairLineForEachFilight reads back.
    /// </summary>
    public void SetIsStairLineForEachFilight(bool bForEachFlight) {
      CyneNix.AECDbDispPropsStairPlan_SetIsStairLineForEachFilight(swigCPtr, bForEachFlight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the dimension style as an id, wrapped under the transaction ownership rule.
    /// </summary>
    public OdDbObjectId GetArrowDimStyle() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetArrowDimStyle(swigCPtr);
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// The id is passed by pointer through getCPtr, so a null idStyle reaches native code as a null
    /// pointer.
    /// </summary>
    public void SetArrowDimStyle(OdDbObjectId idStyle) {
      CyneNix.AECDbDispPropsStairPlan_SetArrowDimStyle(swigCPtr, OdDbObjectId.getCPtr(idStyle));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns the text style as an id, wrapped under the same transaction ownership rule as
    /// GetArrowDimStyle.
    /// </summary>
    public OdDbObjectId GetTextStyle() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr tmp = CyneNix.AECDbDispPropsStairPlan_GetTextStyle(swigCPtr);
      OdDbObjectId ret = null;
      if(mt != null) {
        mt.AddObject(ret = new OdDbObjectId(tmp, true));
        ret = new OdDbObjectId(tmp, false);
      }
      else
      {
        ret = new OdDbObjectId(tmp, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret; 
    }

    /// <summary>
    /// Passes the style id by pointer, the same way as SetArrowDimStyle.
    /// </summary>
    public void SetTextStyle(OdDbObjectId idStyle) {
      CyneNix.AECDbDispPropsStairPlan_SetTextStyle(swigCPtr, OdDbObjectId.getCPtr(idStyle));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetTextHeight() {
      double ret = CyneNix.AECDbDispPropsStairPlan_GetTextHeight(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The height is forwarded as is; the managed side does not reject zero or negative values.
    /// </summary>
    public void SetTextHeight(double dTextHeight) {
      CyneNix.AECDbDispPropsStairPlan_SetTextHeight(swigCPtr, dTextHeight);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The vector wrapper is built with ownership false and outside any transaction handling, so
    /// disposing it never frees the native vector.
    /// </summary>
    public OdGeVector2d GetTextOffset() {
      OdGeVector2d ret = new OdGeVector2d(CyneNix.AECDbDispPropsStairPlan_GetTextOffset(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetTextOffset(OdGeVector2d vVector) {
      // The raw IntPtr is passed instead of the HandleRef, so nothing here keeps vVector reachable
      // during the native call.
      CyneNix.AECDbDispPropsStairPlan_SetTextOffset(swigCPtr, OdGeVector2d.getCPtr(vVector).Handle);
      // Keeps vVector alive until the native call has returned, so its finalizer cannot free the
      // native vector while the call is still reading it.
      System.GC.KeepAlive(vVector);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public bool IsNumberFinalRiser() {
      bool ret = CyneNix.AECDbDispPropsStairPlan_IsNumberFinalRiser(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Stores the flag that IsNumberFinalRiser reads back.
    /// </summary>
    public void SetIsNumberFinalRiser(bool bNumber) {
      CyneNix.AECDbDispPropsStairPlan_SetIsNumberFinalRiser(swigCPtr, bNumber);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returned as a 16-bit short, so the first riser number is always between -32768 and 32767.
    /// </summary>
    public short GetFirstRiserNumber() {
      short ret = CyneNix.AECDbDispPropsStairPlan_GetFirstRiserNumber(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Any short, including zero and negative values, is forwarded; no range is enforced here.
    /// </summary>
    public void SetFirstRiserNumber(short iNmber) {
      CyneNix.AECDbDispPropsStairPlan_SetFirstRiserNumber(swigCPtr, iNmber);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Converts the native int to the MText attachment-point enum by value, so the int must match
    /// that enum's numbering.
    /// </summary>
    public OdDbMText.AttachmentPoint GetTextAlignment() {
      OdDbMText.AttachmentPoint ret = (OdDbMText.AttachmentPoint)CyneNix.AECDbDispPropsStairPlan_GetTextAlignment(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sends the attachment point's underlying int, unlike the class-local enums above.
    /// </summary>
    public void SetTextAlignment(OdDbMText.AttachmentPoint eAlignment) {
      CyneNix.AECDbDispPropsStairPlan_SetTextAlignment(swigCPtr, (int)eAlignment);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Justification GetTextJustification() {
      Justification ret = (Justification)CyneNix.AECDbDispPropsStairPlan_GetTextJustification(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sends the Justification ordinal as an int.
    /// </summary>
    public void SetTextJustification(Justification eJustification) {
      CyneNix.AECDbDispPropsStairPlan_SetTextJustification(swigCPtr, (int)eJustification);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public Orientation GetTextOrientation() {
      Orientation ret = (Orientation)CyneNix.AECDbDispPropsStairPlan_GetTextOrientation(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sends the Orientation ordinal as an int.
    /// </summary>
    public void SetTextOrientation(Orientation eOrientation) {
      CyneNix.AECDbDispPropsStairPlan_SetTextOrientation(swigCPtr, (int)eOrientation);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public double GetCutLineExtension() {
      double ret = CyneNix.AECDbDispPropsStairPlan_GetCutLineExtension(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Stores the extension that GetCutLineExtension reads back; no check on the managed side.
    /// </summary>
    public void SetCutLineExtension(double dExt) {
      CyneNix.AECDbDispPropsStairPlan_SetCutLineExtension(swigCPtr, dExt);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A getter despite its verb-like name; it returns the flag stored by SetDisplayRampArrows.
    /// </summary>
    public bool DisplayRampArrows() {
      bool ret = CyneNix.AECDbDispPropsStairPlan_DisplayRampArrows(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetDisplayRampArrows(bool bDisplay) {
      CyneNix.AECDbDispPropsStairPlan_SetDisplayRampArrows(swigCPtr, bDisplay);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A getter for the flag stored by SetArrowSizeFromDimStyleOnly.
    /// </summary>
    public bool ArrowSizeFromDimStyleOnly() {
      bool ret = CyneNix.AECDbDispPropsStairPlan_ArrowSizeFromDimStyleOnly(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetArrowSizeFromDimStyleOnly(bool sizeFromStyle) {
      CyneNix.AECDbDispPropsStairPlan_SetArrowSizeFromDimStyleOnly(swigCPtr, sizeFromStyle);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Forwards the database pointer so the native side can apply its properties; a null pDb is
    /// sent as a null pointer.
    /// </summary>
    public override void SetDbProperties(OdDbDatabase pDb) {
      CyneNix.AECDbDispPropsStairPlan_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Works on a raw pointer instead of an instance, so it can report the native class name before
    /// any wrapper exists.
    /// </summary>
    protected static string getRealClassName(global::System.IntPtr ptr) {
      string ret = CyneNix.AECDbDispPropsStairPlan_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns whatever drawableType reports for this object, reached through an OdGiDrawable
    /// reference.
    /// </summary>
    public virtual OdGiDrawable.DrawableType vb_drawableType() {
      return ((OdGiDrawable)this).drawableType();
    }

  }
}
