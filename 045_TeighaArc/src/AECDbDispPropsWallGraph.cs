/*
 * Wraps a native wall-graph display-properties object so managed code can create, cast, inspect,
 * serialize and dispose it. Every member forwards to a matching CyneNix entry point, then rethrows
 * any exception that entry point left pending. Calls that return a new pointer check the current
 * MemoryTransaction. When one is open, the transaction gets a wrapper flagged as owner and the
 * caller gets a non-owning wrapper over the same pointer; when none is open, the caller's wrapper
 * is the owner. Dispose deletes the native object only through a wrapper whose ownership flag is
 * still set.
 */
using System;
using System.Runtime.InteropServices;
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc
{

    /// <summary>
    /// Instance members act through swigCPtr; the static members take the database or object they
    /// work on as an argument instead.
    /// </summary>
    public class AECDbDispPropsWallGraph : AECDbDispProps {
      /// <summary>
      /// Holds this class's own view of the native pointer; Dispose resets it to a zero handle,
      /// after which getCPtr returns that zero handle too.
      /// </summary>
      private global::System.Runtime.InteropServices.HandleRef swigCPtr;
      private object locker = new object();

      /// <summary>
      /// The base class receives the pointer as converted by AECDbDispPropsWallGraph_SWIGUpcast,
      /// while swigCPtr keeps the unconverted cPtr, so calls made from this class pass the pointer
      /// as it was given. cMemoryOwn decides whether Dispose may delete the native object.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public AECDbDispPropsWallGraph(global::System.IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsWallGraph_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      /// <summary>
      /// A null wrapper yields a handle over IntPtr.Zero rather than throwing, so static members
      /// can pass a null argument straight through to the native call.
      /// </summary>
      [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
      public static global::System.Runtime.InteropServices.HandleRef getCPtr(AECDbDispPropsWallGraph obj) {
        return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
      }

      /// <summary>
      /// Locks on the instance so two threads disposing the same wrapper cannot both reach the
      /// native delete.
      /// </summary>
      protected override void Dispose(bool disposing) {
        lock(this) {
          // A zero handle means this wrapper was already disposed or never held a pointer; only
          // the base call then runs.
          if(swigCPtr.Handle != global::System.IntPtr.Zero) {
            // The flag is cleared before the delete, so even if the delete call fails, a later
            // Dispose will not try to delete the same pointer again.
            if(swigCMemOwn) {
              swigCMemOwn = false;
              CyneNix.delete_AECDbDispPropsWallGraph(swigCPtr);
            }
            // The handle is zeroed whether or not this wrapper owned the object, so non-owning
            // wrappers also stop pointing at it.
            swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
          }
          // The base Dispose runs on every path, also while the lock is held, so the base's own
          // handle is released too.
          base.Dispose(disposing);
        }
      }

      /// <summary>
      /// Asks the native side to view pObj as this type and wraps the pointer it returns. A null
      /// pObj is passed on as a zero pointer.
      /// </summary>
      public static new AECDbDispPropsWallGraph cast(OdRxObject pObj) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_cast(OdRxObject.getCPtr(pObj));
        AECDbDispPropsWallGraph ret = null;
          // With an open transaction, two wrappers share cPtr. The one flagged true goes to the
          // transaction, which is thus the one to delete it; the one flagged false is returned.
          // For example, a cast inside a transaction leaves the caller holding a wrapper whose
          // Dispose only clears its own handle.
          if(mt != null)
          {
            mt.AddObject((AECDbDispPropsWallGraph)Helpers.odrxCreateObjectInternalUniversal(typeof (AECDbDispPropsWallGraph), cPtr, true));
            ret = (AECDbDispPropsWallGraph)Helpers.odrxCreateObjectInternalUniversal(typeof (AECDbDispPropsWallGraph), cPtr, false);
          }
          else
          {
            ret = (AECDbDispPropsWallGraph)Helpers.odrxCreateObjectInternalUniversal(typeof (AECDbDispPropsWallGraph), cPtr, true);
          }
        // The check comes after the wrappers are built, so when it throws, a wrapper may already
        // be registered with the transaction.
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Static counterpart of isA. The class-descriptor wrapper is built with a false flag and
      /// never registered with a transaction.
      /// </summary>
      public static new OdRxClass desc() {
        OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternalUniversal(typeof (OdRxClass), CyneNix.AECDbDispPropsWallGraph_desc(), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns the runtime class of the native object this wrapper points to, wrapped without
      /// ownership.
      /// </summary>
      public override OdRxClass isA() {
        OdRxClass ret = (OdRxClass) Helpers.odrxCreateObjectInternalUniversal(typeof (OdRxClass), CyneNix.AECDbDispPropsWallGraph_isA(swigCPtr), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The result is built by odrxCreateObjectInternal without a target type and with a false
      /// flag, so the caller does not own the returned protocol object.
      /// </summary>
      public override OdRxObject queryX(OdRxClass protocolClass) {
        OdRxObject ret = Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsWallGraph_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Creates a new native instance and wraps it under the same transaction ownership split as
      /// cast.
      /// </summary>
      public static new AECDbDispPropsWallGraph createObject() {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_createObject();
        AECDbDispPropsWallGraph ret = null;
          if(mt != null)
          {
            mt.AddObject((AECDbDispPropsWallGraph)Helpers.odrxCreateObjectInternalUniversal(typeof (AECDbDispPropsWallGraph), cPtr, true));
            ret = (AECDbDispPropsWallGraph)Helpers.odrxCreateObjectInternalUniversal(typeof (AECDbDispPropsWallGraph), cPtr, false);
          }
          else
          {
            ret = (AECDbDispPropsWallGraph)Helpers.odrxCreateObjectInternalUniversal(typeof (AECDbDispPropsWallGraph), cPtr, true);
          }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// The native code returns the type value as a ushort, and it is passed back unchanged.
      /// </summary>
      public override ushort GetAECType() {
        ushort ret = CyneNix.AECDbDispPropsWallGraph_GetAECType(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Forwards to the native referenceModule for this object; nothing is returned and only a
      /// pending exception is surfaced.
      /// </summary>
      public void referenceModule() {
        CyneNix.AECDbDispPropsWallGraph_referenceModule(swigCPtr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Reads this object's fields from the filer; the native status comes back as an int.
      /// </summary>
      public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
        int ret = CyneNix.AECDbDispPropsWallGraph_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        // The int is cast to OdResult without range checking, so any code the native side returns
        // reaches the caller as an enum value.
        return (OdResult)ret;
      }

      /// <summary>
      /// Writes this object's fields to the filer; unlike dxfInFields there is no status result, so
      /// failures show up only as a pending exception.
      /// </summary>
      public override void dxfOutFields(OdDbDxfFiler pFiler) {
        CyneNix.AECDbDispPropsWallGraph_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Looks up the dictionary id for pDatabase, passing bCreateIfNotFound to the native call.
      /// The OdDbObjectId wrapper follows the same owner or non-owner split as cast.
      /// </summary>
      public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Uses a separate native entry point without the create flag; its behaviour when nothing is
      /// found is decided there.
      /// </summary>
      public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Same as GetAECDictionary but keyed on an object instead of a database, with the create
      /// flag passed through.
      /// </summary>
      public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Object-keyed lookup through the native entry point that takes no create flag.
      /// </summary>
      public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Returns an id from the native call for pDatabase, wrapped under the transaction rule.
      /// </summary>
      public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Looks up by strName in pDatabase. The string is handed to the native call as given, with
      /// no check for null or empty.
      /// </summary>
      public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Lookup in pDatabase through the native entry point that takes no name.
      /// </summary>
      public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Object-keyed lookup by strName; there is a single overload, taking a name.
      /// </summary>
      public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Creates through the native call with strName and wraps the returned id under the
      /// transaction rule.
      /// </summary>
      public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Create variant with no name argument, using its own native entry point.
      /// </summary>
      public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Object-keyed create with strName.
      /// </summary>
      public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Object-keyed create with no name.
      /// </summary>
      public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
        OdDbObjectId ret = null;
          if(mt != null)
          {
            mt.AddObject(new OdDbObjectId(cPtr, true));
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
      /// Returns the radius component as an AECDispCompEnt. The cast is unchecked, so a native
      /// object of another kind would throw InvalidCastException here.
      /// </summary>
      public AECDispCompEnt GetRadiusComp() {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_GetRadiusComp(swigCPtr);
        AECDispCompEnt ret = null;
          if(mt != null)
          {
            mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
          }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Same pattern as GetRadiusComp for the edge component. Inside a transaction the returned
      /// wrapper does not own the component.
      /// </summary>
      public AECDispCompEnt GetEdgeComp() {
        MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
        global::System.IntPtr cPtr = CyneNix.AECDbDispPropsWallGraph_GetEdgeComp(swigCPtr);
        AECDispCompEnt ret = null;
          if(mt != null)
          {
            mt.AddObject((AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true));
            ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, false);
          }
          else
          {
            ret = (AECDispCompEnt)Helpers.odrxCreateObjectInternal(cPtr, true);
          }
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Passes pDb to the native SetDbProperties; a null pDb arrives there as a zero pointer.
      /// </summary>
      public override void SetDbProperties(OdDbDatabase pDb) {
        CyneNix.AECDbDispPropsWallGraph_SetDbProperties(swigCPtr, OdDbDatabase.getCPtr(pDb));
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      }

      /// <summary>
      /// Takes a raw pointer rather than a wrapper, so it can name the native class before any
      /// managed wrapper is built.
      /// </summary>
      protected static new string getRealClassName(global::System.IntPtr ptr) {
        string ret = CyneNix.AECDbDispPropsWallGraph_getRealClassName(ptr);
        if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
        return ret;
      }

      /// <summary>
      /// Returns whatever the inherited drawableType reports, exposed under a member declared
      /// virtual here so subclasses can override it.
      /// </summary>
      public virtual OdGiDrawable.DrawableType vb_drawableType() {
        return drawableType();
      }
    }
}
