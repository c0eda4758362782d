/*
 * Wraps a native classification definition record for .NET and adds static helpers that look up or
 * create related objects. Every method forwards to a native CyneNix entry point and then rethrows
 * any pending native exception. createObject and cast follow the MemoryTransaction ownership rule
 * used by these wrappers, and each static helper applies the same rule to the OdDbObjectId it
 * returns. The helpers come in pairs: a form taking a database and an Ext form taking an object,
 * each with and without an extra flag or name. The shorter form calls its own native entry point,
 * so defaults live on the native side.
 */
using System;
using System.ComponentModel;
using Teigha.Core;
using Teigha.TD;
namespace Teigha.Arc
{
  public class AECDbClassificationDef : Teigha.Arc.AECDbDictRecord
  {
    /// <summary>
    /// Pointer to the native object as this class. The base class keeps the upcast form of the same
    /// pointer, and this handle is zeroed on disposal.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;
    private object locker = new object();
    /// <summary>
    /// cMemoryOwn decides whether Dispose deletes the native object. The base receives the upcast
    /// pointer so that inherited members act on the base-class view.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public AECDbClassificationDef(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbClassificationDef_SWIGUpcast(cPtr), cMemoryOwn)
    {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }


    [EditorBrowsable(EditorBrowsableState.Never)]
    public static System.Runtime.InteropServices.HandleRef getCPtr(AECDbClassificationDef obj)
    {
      // A null wrapper becomes a zero handle, so the native side receives a null pointer instead
      // of this method throwing.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    protected override void Dispose(bool disposing)
    {
      lock(this)
      {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // Clearing the flag before the delete means a second Dispose skips the delete instead
            // of freeing the object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECDbClassificationDef(swigCPtr);
          }
          // Zeroed even when this wrapper did not own the object, so later calls cannot reach a
          // pointer it no longer tracks.
          swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }
    
    public new static AECDbClassificationDef cast(OdRxObject pObj) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_cast(OdRxObject.getCPtr(pObj));
      AECDbClassificationDef ret = null;
      // With a transaction active, the transaction gets the owning wrapper and the caller a
      // non-owning one over the same pointer, so the native object lasts until the transaction
      // ends. Otherwise the caller's wrapper owns it.
      if (mt != null)
      {
        mt.AddObject((AECDbClassificationDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationDef), returnCPtr, true));
        ret = (AECDbClassificationDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationDef), returnCPtr, false);
      }
      else
        ret = (AECDbClassificationDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationDef), returnCPtr, true);
      // The native side records errors as pending instead of throwing across the boundary, and
      // this check rethrows them as .NET exceptions.
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    public new static OdRxClass desc() {
      // The descriptor is wrapped with ownership false, so disposing it does not delete the native
      // class descriptor at this level.
      OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbClassificationDef_desc(), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public override OdRxClass isA() {
      OdRxClass ret = (OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(OdRxClass), CyneNix.AECDbClassificationDef_isA(swigCPtr), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public override OdRxObject queryX(OdRxClass protocolClass) {
      // The untyped helper picks the .NET wrapper type for whatever object the native query
      // returns, and the result does not own it.
      OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbClassificationDef_queryX(swigCPtr, OdRxClass.getCPtr(protocolClass)), false);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public new static AECDbClassificationDef createObject() {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_createObject();
      AECDbClassificationDef ret = null;
      // Same two-wrapper ownership split as cast.
      if (mt != null)
      {
        mt.AddObject((AECDbClassificationDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationDef), returnCPtr, true));
        ret = (AECDbClassificationDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationDef), returnCPtr, false);
      }
      else
        ret = (AECDbClassificationDef)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbClassificationDef), returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public override ushort GetAECType() {
      ushort ret = CyneNix.AECDbClassificationDef_GetAECType(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public void referenceModule() {
      CyneNix.AECDbClassificationDef_referenceModule(swigCPtr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    
    public override OdResult dxfInFields(OdDbDxfFiler pFiler) {
      // The native status integer is cast to OdResult without being checked.
      int ret = CyneNix.AECDbClassificationDef_dxfInFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return (OdResult)ret;
    }
    
    public override void dxfOutFields(OdDbDxfFiler pFiler) {
      CyneNix.AECDbClassificationDef_dxfOutFields(swigCPtr, OdDbDxfFiler.getCPtr(pFiler));
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }
    
    /// <summary>
    /// bCreateIfNotFound goes straight to the native lookup. The returned id follows the
    /// transaction rule: with a transaction active, an owning OdDbObjectId is added to it and the
    /// caller receives a non-owning copy over the same pointer.
    /// </summary>
    public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_GetAECDictionary__SWIG_0(OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Overload without the flag. It calls a separate native entry point, so whatever flag value
    /// applies is decided natively, not here.
    /// </summary>
    public static OdDbObjectId GetAECDictionary(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_GetAECDictionary__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Like GetAECDictionary, but the lookup starts from an OdDbObject instead of a database; the
    /// flag is passed through unchanged.
    /// </summary>
    public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject, bool bCreateIfNotFound) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_GetAECDictionaryExt__SWIG_0(OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Flagless form of GetAECDictionaryExt, backed by its own native entry point.
    /// </summary>
    public static OdDbObjectId GetAECDictionaryExt(OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_GetAECDictionaryExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Takes only a database, and the id it returns is wrapped under the same transaction rule.
    /// </summary>
    public static OdDbObjectId GetStandardAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_GetStandardAECObject(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// strName is marshalled straight into the native call, and a null or empty name is not checked
    /// on this side.
    /// </summary>
    public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_GetAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Nameless overload calling a separate native entry point, so the object chosen is decided
    /// natively.
    /// </summary>
    public static OdDbObjectId GetAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_GetAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Object-based lookup by name. It has no nameless overload, unlike the other Ext helpers.
    /// </summary>
    public static OdDbObjectId GetAECObjectExt(OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_GetAECObjectExt(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creation counterpart of GetAECObject. The returned id is owned by the transaction when one
    /// is active, otherwise by the caller's wrapper.
    /// </summary>
    public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_CreateAECObject__SWIG_0(OdDbDatabase.getCPtr(pDatabase), strName);
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Nameless creation overload, backed by its own native entry point.
    /// </summary>
    public static OdDbObjectId CreateAECObject(OdDbDatabase pDatabase) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_CreateAECObject__SWIG_1(OdDbDatabase.getCPtr(pDatabase));
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Creates starting from an OdDbObject rather than a database, and the name is passed
    /// unchanged.
    /// </summary>
    public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject, string strName) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_CreateAECObjectExt__SWIG_0(OdDbObject.getCPtr(pObject), strName);
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Nameless form of CreateAECObjectExt, with the same ownership handling as the other helpers.
    /// </summary>
    public static OdDbObjectId CreateAECObjectExt(OdDbObject pObject) {
      MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
      IntPtr returnCPtr = CyneNix.AECDbClassificationDef_CreateAECObjectExt__SWIG_1(OdDbObject.getCPtr(pObject));
      OdDbObjectId ret = null;
      if (mt != null)
      {
        mt.AddObject(new OdDbObjectId(returnCPtr, true));
        ret = new OdDbObjectId(returnCPtr, false);
      }
      else
        ret = new OdDbObjectId(returnCPtr, true);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Static because it reads the class name for any native pointer passed in, not for this
    /// instance.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECDbClassificationDef_getRealClassName(ptr);
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
      return ret;
    }
  
      /// <summary>
      /// Calls drawableType through this, so virtual dispatch reaches any override in a subclass.
      /// </summary>
      public virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType(){
          return this.drawableType();
        }
  }
  
}
