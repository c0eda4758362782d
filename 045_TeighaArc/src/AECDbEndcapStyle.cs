/*
 * Wraps a native endcap style record for managed callers. Each method forwards to a CyneNix
 * function, passing the handle kept in swigCPtr, then checks CyneNix.SWIGPendingException and
 * throws any error the native call recorded. Methods that hand back new native objects or object
 * ids set ownership from the current MemoryTransaction. With a transaction, an owning wrapper is
 * given to the transaction and the caller gets a non-owning wrapper over the same pointer; without
 * one, the caller's wrapper owns the pointer. Dispose frees the native object only while this
 * wrapper still owns it, and then zeroes the handle.
 */
namespace Teigha.Arc {
  using System;
  using System.Runtime.InteropServices;

  public class AECDbEndcapStyle : AECDbDictRecord {
    /// <summary>
    /// Raw native pointer for this object, exactly as given to the constructor. Every instance
    /// method passes it to CyneNix, and Dispose sets it to a zero handle.
    /// </summary>
    private HandleRef swigCPtr;
    private object locker = new object();

    /// <summary>
    /// The base class gets the pointer after AECDbEndcapStyle_SWIGUpcast, while swigCPtr keeps the
    /// unconverted cPtr, so the two layers may hold different addresses for one native object.
    /// cMemoryOwn decides whether Dispose may delete it.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public AECDbEndcapStyle(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbEndcapStyle_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper maps to a zero handle, so native functions receive a null pointer rather than
    /// a NullReferenceException being thrown here.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECDbEndcapStyle obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Runs under a lock on this instance, so two threads disposing together cannot both reach the
    /// native delete.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the object was already disposed, or never held a pointer, so a
        // second Dispose only calls the base.
        if(swigCPtr.Handle != IntPtr.Zero) {
          // The ownership flag is cleared before delete_AECDbEndcapStyle runs, so any later pass
          // through this block cannot delete the same native object twice. Non-owning wrappers
          // skip the delete and only drop their handle.
          if(swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECDbEndcapStyle(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // The base Dispose runs even when this class had nothing to release, so base-level cleanup
        // is not skipped.
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns pObj viewed as an endcap style, creating the wrapper from whatever pointer
    /// AECDbEndcapStyle_cast returns. A null pObj is sent to the native side as a zero pointer
    /// through getCPtr.
    /// </summary>
    public static AECDbEndcapStyle cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbEndcapStyle ret = null;
      // With a transaction, two wrappers share cPtr: the one passed to AddObject owns it, and the
      // returned one does not. Disposing the returned wrapper therefore never deletes the native
      // object.
      if (mt != null) {
        mt.AddObject((AECDbEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEndcapStyle), cPtr, true));
        ret = (AECDbEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEndcapStyle), cPtr, false);
      } else
        ret = (AECDbEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEndcapStyle), cPtr, true);
      // The pending exception is checked only after the wrapper is built. A native error thus
      // drops the prepared result and surfaces as a managed exception.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Class descriptor shared by all endcap styles. It is wrapped as non-owning (false), so
    /// disposing the result never deletes the descriptor.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbEndcapStyle_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Same as desc but asked of this instance's native object, again through a non-owning wrapper.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbEndcapStyle_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The result type is chosen by odrxCreateObjectInternal from the native object rather than
    /// fixed here. The result is non-owning.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbEndcapStyle_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Builds a new native endcap style and wraps it using the same transaction ownership split as
    /// cast.
    /// </summary>
    public static AECDbEndcapStyle createObject() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_createObject();
      AECDbEndcapStyle ret = null;
      if (mt != null) {
        mt.AddObject((AECDbEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEndcapStyle), cPtr, true));
        ret = (AECDbEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEndcapStyle), cPtr, false);
      } else
        ret = (AECDbEndcapStyle)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbEndcapStyle), cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbEndcapStyle_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void referenceModule() {
      CyneNix.AECDbEndcapStyle_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The native result arrives as an int and is cast to OdResult without checking, so any native
    /// code value passes through as it is.
    /// </summary>
    public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
      int ret = CyneNix.AECDbEndcapStyle_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (Teigha.Core.OdResult)ret;
    }

    public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
      CyneNix.AECDbEndcapStyle_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Each object id here is built directly with new OdDbObjectId rather than through the odrx
    /// helpers. The transaction split still applies: the transaction gets the owning id, and the
    /// caller gets the non-owning one.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Overload without the create flag. It calls a separate native entry point, so its create
    /// behaviour is whatever that entry point does, not a value supplied here.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Ext variants take an existing database object instead of a database and pass it through
    /// OdDbObject.getCPtr. A null object becomes a zero pointer.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the id of the database's standard endcap style object, with the same ownership
    /// handling as the other id lookups.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Looks up a named object; strName is marshalled to the native call unchanged.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates a named object in pDatabase and returns its id. A failure inside the native call is
    /// thrown after the id wrapper has been created.
    /// </summary>
    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if (mt != null) {
        mt.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The getter and setter pass the value straight through. No range is enforced on the managed
    /// side.
    /// </summary>
    public double GetReturnOffset() {
      double ret = CyneNix.AECDbEndcapStyle_GetReturnOffset(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public void SetReturnOffset(double dReturnOffset) {
      CyneNix.AECDbEndcapStyle_SetReturnOffset(swigCPtr, dReturnOffset);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Polyline count, reported by the native object. Suitable as the upper bound for
    /// GetPolylineByIndex indices.
    /// </summary>
    public uint GetPolylineCount() {
      uint ret = CyneNix.AECDbEndcapStyle_GetPolylineCount(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// iIndex is passed unchecked, so any bounds handling happens on the native side.
    /// </summary>
    public AECGePolyline2d GetPolylineByIndex(uint iIndex) {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_GetPolylineByIndex(swigCPtr, iIndex);
      AECGePolyline2d ret = null;
      if (mt != null) {
        // The explicit cast throws InvalidCastException if the helper builds a wrapper that is not
        // an AECGePolyline2d. A null result casts to null without error.
        mt.AddObject((AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      } else
        ret = (AECGePolyline2d)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the whole polyline collection as one AECImpArray wrapper, with the same ownership
    /// split as the single-polyline getter.
    /// </summary>
    public AECImpArray GetPolylines() {
      Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr cPtr = CyneNix.AECDbEndcapStyle_GetPolylines(swigCPtr);
      AECImpArray ret = null;
      if (mt != null) {
        mt.AddObject((AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
        ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
      } else
        ret = (AECImpArray)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Maps a position to a component index. The uint comes back exactly as the native call returns
    /// it.
    /// </summary>
    public uint GetComponentByIndex(uint iIndex) {
      uint ret = CyneNix.AECDbEndcapStyle_GetComponentByIndex(swigCPtr, iIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Sets the component for position iIndex and returns the native call's uint result as it is.
    /// </summary>
    public uint SetComponentByIndex(uint iIndex, uint iComponentIndex) {
      uint ret = CyneNix.AECDbEndcapStyle_SetComponentByIndex(swigCPtr, iIndex, iComponentIndex);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Static and hiding the base version, so it reads the class name from a raw pointer without
    /// any wrapper instance.
    /// </summary>
    protected new static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECDbEndcapStyle_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Public virtual forwarder to the inherited drawableType, so subclasses can override the value
    /// reported here.
    /// </summary>
    public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
      return drawableType();
    }
  }

}
