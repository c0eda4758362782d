/*
 * Wraps a native member node shape dictionary record so managed code can create or cast one, query
 * its class, read and write its DXF fields, and fetch its low, medium and high detail shape
 * definitions. Each member forwards to a native entry point on CyneNix, then checks for a pending
 * native exception and throws it instead of returning. Members that return a native object consult
 * the current MemoryTransaction. When one exists, an owning wrapper is registered with it and the
 * caller gets a non-owning wrapper over the same pointer; otherwise the caller's wrapper owns the
 * pointer. Dispose deletes the native object only when this wrapper owns it.
 */
namespace Teigha.Arc {
  using System;
  using System.ComponentModel;
  using System.Runtime.InteropServices;
  using Teigha.Core;
  using Teigha.TD;
  
  /// <summary>
  /// Keeps two handles to one native object: the base class holds the pointer after
  /// AECSDbMemberNodeShape_SWIGUpcast, while swigCPtr holds the pointer as received, and every
  /// instance call declared here passes swigCPtr.
  /// </summary>
  public class AECSDbMemberNodeShape : AECDbDictRecord {
    /// <summary>
    /// Zeroed by Dispose, so any later instance call passes a zero handle to the native side.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECSDbMemberNodeShape(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECSDbMemberNodeShape_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECSDbMemberNodeShape obj) {
      // A null wrapper maps to a zero handle, so static methods such as cast can pass an absent
      // argument to native code without a null check at each call site.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    protected override void Dispose(bool disposing) {
      // Locks on the instance, so concurrent Dispose calls run one at a time, and base.Dispose
      // runs inside the same lock.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if(swigCMemOwn) {
            // The ownership flag is cleared before the delete and the handle is zeroed after it,
            // so a second Dispose skips both steps and never deletes the same native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECSDbMemberNodeShape(swigCPtr);
          }
          // The handle is zeroed even when this wrapper did not own the object, so the wrapper
          // stops pointing at memory it never freed.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    public new static AECSDbMemberNodeShape cast(OdRxObject pObj) {
      // The transaction is read before the native call. For example, inside an open transaction
      // the result is disposed with the transaction, and disposing the returned wrapper early does
      // not free the native object.
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_cast(OdRxObject.getCPtr(pObj));
      AECSDbMemberNodeShape result = null;
      if(mt != null) {
        // Two wrappers share one pointer: the owning one goes to the transaction, and the
        // non-owning one is returned. Only one of them ever deletes the object.
        mt.AddObject((AECSDbMemberNodeShape)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberNodeShape), ret, true));
        result = (AECSDbMemberNodeShape)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberNodeShape), ret, false);
      } else {
        result = (AECSDbMemberNodeShape)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberNodeShape), ret, true);
      }
      // Wrappers are built before this check, so under a transaction the owning wrapper is already
      // registered when the exception is thrown.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public new static OdRxClass desc() {
      // Returned as non-owning, so disposing the descriptor wrapper never deletes the native class
      // description.
      OdRxClass result = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbMemberNodeShape_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public override OdRxClass isA() {
      // Asks the native object behind swigCPtr for its class, unlike the static desc(). This
      // result is also non-owning.
      OdRxClass result = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECSDbMemberNodeShape_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public override OdRxObject queryX(OdRxClass protocolClass) {
      // The wrapper is built without a requested type, so its managed type comes from the pointer.
      // It is non-owning, so the caller does not free the protocol object.
      OdRxObject result = Helpers.odrxCreateObjectInternal(CyneNix.AECSDbMemberNodeShape_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public new static AECSDbMemberNodeShape createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      // Follows the same ownership split as cast: under a transaction the caller's wrapper does
      // not own the new object.
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_createObject();
      AECSDbMemberNodeShape result = null;
      if(mt != null) {
        mt.AddObject((AECSDbMemberNodeShape)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberNodeShape), ret, true));
        result = (AECSDbMemberNodeShape)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberNodeShape), ret, false);
      } else {
        result = (AECSDbMemberNodeShape)Helpers.odrxCreateObjectInternalUniversal(typeof(AECSDbMemberNodeShape), ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public override ushort GetAECType() {
      // Returns the native type code unchanged as a ushort; no mapping is applied here.
      ushort result = CyneNix.AECSDbMemberNodeShape_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public void referenceModule() {
      CyneNix.AECSDbMemberNodeShape_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      // The native int is cast straight to OdResult, so a value with no named member still comes
      // back as that number.
      int result = CyneNix.AECSDbMemberNodeShape_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)result;
    }

    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      // Writes this object's fields to the filer and reports nothing back apart from a pending
      // native exception.
      CyneNix.AECSDbMemberNodeShape_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// bCreateIfNotFound is passed through unchanged. The overload without it calls its own native
    /// entry point, so its behaviour is decided on the native side.
    /// </summary>
    public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      OdDbObjectId result = null;
      if(mt != null) {
        // Object ids are built with the OdDbObjectId constructor rather than through Helpers, but
        // they follow the same owning and non-owning split as the other results.
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Same lookup as GetAECDictionary, but it starts from a database object instead of a database.
    /// </summary>
    public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Returns an id wrapped under the same transaction rules; which object counts as standard is
    /// decided natively.
    /// </summary>
    public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// strName is marshalled to the native call as given; no empty or null check happens on the
    /// managed side.
    /// </summary>
    public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Object-based counterpart of GetAECObject; there is no overload without a name.
    /// </summary>
    public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Creation happens natively; here only the returned id is wrapped, under the same ownership
    /// rules as the lookups.
    /// </summary>
    public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Object-based counterpart of CreateAECObject; both overloads differ only in whether strName
    /// is sent.
    /// </summary>
    public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId result = null;
      if(mt != null) {
        mt.AddObject(new OdDbObjectId(ret, true));
        result = new OdDbObjectId(ret, false);
      } else {
        result = new OdDbObjectId(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// The wrapper's type comes from the pointer, and the explicit cast throws InvalidCastException
    /// if that wrapper is not an AECSMemberNodeShapeDef.
    /// </summary>
    public AECSMemberNodeShapeDef GetLowDetailShape() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetLowDetailShape(swigCPtr);
      AECSMemberNodeShapeDef result = null;
      if(mt != null) {
        mt.AddObject((AECSMemberNodeShapeDef)Helpers.odrxCreateObjectInternal(ret, true));
        result = (AECSMemberNodeShapeDef)Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        result = (AECSMemberNodeShapeDef)Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Same pattern as GetLowDetailShape with a different native getter; the returned wrapper's
    /// ownership depends on the current transaction.
    /// </summary>
    public AECSMemberNodeShapeDef GetMediumDetailShape() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetMediumDetailShape(swigCPtr);
      AECSMemberNodeShapeDef result = null;
      if(mt != null) {
        mt.AddObject((AECSMemberNodeShapeDef)Helpers.odrxCreateObjectInternal(ret, true));
        result = (AECSMemberNodeShapeDef)Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        result = (AECSMemberNodeShapeDef)Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Same pattern again for the high detail shape; the three getters share no state on the
    /// managed side.
    /// </summary>
    public AECSMemberNodeShapeDef GetHighDetailShape() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr ret = CyneNix.AECSDbMemberNodeShape_GetHighDetailShape(swigCPtr);
      AECSMemberNodeShapeDef result = null;
      if(mt != null) {
        mt.AddObject((AECSMemberNodeShapeDef)Helpers.odrxCreateObjectInternal(ret, true));
        result = (AECSMemberNodeShapeDef)Helpers.odrxCreateObjectInternal(ret, false);
      } else {
        result = (AECSMemberNodeShapeDef)Helpers.odrxCreateObjectInternal(ret, true);
      }
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Takes a raw pointer rather than a wrapper, so it can report a native class name before any
    /// managed wrapper exists. The new modifier hides the base class's version.
    /// </summary>
    protected new static string getRealClassName(IntPtr ptr) {
      string result = CyneNix.AECSDbMemberNodeShape_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return result;
    }

    /// <summary>
    /// Forwards to the inherited drawableType(), so overriding this virtual does not change what
    /// drawableType() itself returns.
    /// </summary>
    public virtual OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }

  }
}
