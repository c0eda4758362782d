/*
 * Wraps a native display-properties object of the Teigha.Arc library in a managed class and
 * forwards every call to native entry points in CyneNix through the stored pointer in swigCPtr.
 * Each call checks CyneNix.SWIGPendingException after the native call returns and rethrows any
 * error the native side recorded. Methods that return new wrappers first look up the current
 * MemoryTransaction. With a transaction, an owning wrapper is registered with it and the caller
 * receives a non-owning one. Without a transaction, the caller's wrapper owns the native object.
 * Dispose then releases the native object only through the wrapper that owns it.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

public class AECDbDispPropsMaskBlock : AECDbDispProps {
  /// <summary>
  /// Pointer to the native object as this class sees it. It is kept apart from the upcast pointer
  /// held by the base class, and Dispose resets it to IntPtr.Zero once it has run.
  /// </summary>
  private HandleRef swigCPtr;
  private object locker = new object();
  
  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECDbDispPropsMaskBlock(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECDbDispPropsMaskBlock_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECDbDispPropsMaskBlock obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so that two threads disposing the same wrapper cannot both delete the
  /// native object. swigCMemOwn is cleared before the delete and the handle is zeroed afterwards. A
  /// second call therefore skips the delete block and only reaches base.Dispose. A non-owning
  /// wrapper, such as one returned while a transaction is active, just drops its pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDbDispPropsMaskBlock(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }
  
  /// <summary>
  /// Asks the native side to cast pObj to this class and wraps the resulting pointer as
  /// AECDbDispPropsMaskBlock.
  /// </summary>
  public static AECDbDispPropsMaskBlock cast(Teigha.Core.OdRxObject pObj) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_cast(Teigha.Core.OdRxObject.getCPtr(pObj));
      AECDbDispPropsMaskBlock ret = null;
      // With an active transaction, two wrappers are built over the same native pointer. The
      // transaction gets the owning one (true) and the caller gets the non-owning one (false), so
      // disposing the returned object never deletes the native object.
      if (mtr!=null) {
          mtr.AddObject((AECDbDispPropsMaskBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaskBlock), native_result, true));
          ret=(AECDbDispPropsMaskBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaskBlock), native_result, false);
      }
      else { 
          // No transaction is active, so the returned wrapper owns the native object and its
          // Dispose deletes it.
          ret = (AECDbDispPropsMaskBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaskBlock), native_result, true);
      }
  // Checked only after the wrappers are built, so an error reported by the native cast surfaces
  // here as a managed exception.
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Returns the class descriptor through a non-owning wrapper (false), so disposing it does not
  /// delete the native descriptor.
  /// </summary>
  public static Teigha.Core.OdRxClass desc() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsMaskBlock_desc(), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike desc, this asks the native instance behind swigCPtr for its runtime class. The
  /// descriptor comes back in a non-owning wrapper.
  /// </summary>
  public override Teigha.Core.OdRxClass isA() {
    Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECDbDispPropsMaskBlock_isA(swigCPtr), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes the protocol class pointer to the native queryX. A null protocolClass becomes a zero
  /// pointer via getCPtr. The result is wrapped without ownership through odrxCreateObjectInternal,
  /// which picks the wrapper type itself instead of forcing this class.
  /// </summary>
  public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
    Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECDbDispPropsMaskBlock_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new static, so it hides the base createObject and returns this type. Ownership
  /// follows the same transaction rule as cast.
  /// </summary>
  public new static AECDbDispPropsMaskBlock createObject() {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_createObject();
      AECDbDispPropsMaskBlock ret = null;
      if (mtr!=null) {
          mtr.AddObject((AECDbDispPropsMaskBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaskBlock), native_result, true));
          ret=(AECDbDispPropsMaskBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaskBlock), native_result, false);
      }
      else { 
          ret = (AECDbDispPropsMaskBlock)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECDbDispPropsMaskBlock), native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Returns the ushort type code reported by the native override without changing it.
  /// </summary>
  public override ushort GetAECType() {
    ushort ret = CyneNix.AECDbDispPropsMaskBlock_GetAECType(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new, so the native call made here depends on the static type of the reference it is
  /// called through.
  /// </summary>
  public new void referenceModule() {
    CyneNix.AECDbDispPropsMaskBlock_referenceModule(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native int result is cast straight to OdResult. A value with no matching enum member still
  /// converts, without an exception.
  /// </summary>
  public override Teigha.Core.OdResult dxfInFields(Teigha.TD.OdDbDxfFiler pFiler) {
    int ret = CyneNix.AECDbDispPropsMaskBlock_dxfInFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return (Teigha.Core.OdResult)ret;
  }

  /// <summary>
  /// Writes this object's fields to pFiler. Nothing is returned, so errors appear only as a pending
  /// native exception.
  /// </summary>
  public override void dxfOutFields(Teigha.TD.OdDbDxfFiler pFiler) {
    CyneNix.AECDbDispPropsMaskBlock_dxfOutFields(swigCPtr, Teigha.TD.OdDbDxfFiler.getCPtr(pFiler));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// bCreateIfNotFound is passed through to the native lookup. The OdDbObjectId wrappers are built
  /// with new instead of through the odrx factory, using the same owning/non-owning split under a
  /// transaction.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_GetAECDictionary__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Overload without the flag that calls a separate native entry point, so the behaviour when the
  /// dictionary is missing is decided natively and not in this wrapper.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionary(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_GetAECDictionary__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Same pattern as GetAECDictionary, except the lookup starts from an existing database object
  /// rather than from a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject, bool bCreateIfNotFound) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_GetAECDictionaryExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), bCreateIfNotFound);
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Flagless variant of GetAECDictionaryExt, again calling its own native entry point instead of
  /// passing a default flag.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECDictionaryExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_GetAECDictionaryExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Returns an object id for the database passed in, with ownership handled as in the other
  /// id-returning methods.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetStandardAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_GetStandardAECObject(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// strName is passed to the native call as a managed string. Any conversion to the native string
  /// type happens in the CyneNix declaration.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_GetAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Variant without a name that calls a separate native entry point instead of passing a default
  /// string.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_GetAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Name-based lookup that starts from pObject rather than from a database.
  /// </summary>
  public static Teigha.TD.OdDbObjectId GetAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_GetAECObjectExt(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Creates an object named strName in pDatabase and returns its id. The id wrapper follows the
  /// transaction rule, so under a transaction the caller's id does not own its native data.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase, string strName) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_CreateAECObject__SWIG_0(Teigha.TD.OdDbDatabase.getCPtr(pDatabase), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Variant without a name that uses a separate native overload.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObject(Teigha.TD.OdDbDatabase pDatabase) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_CreateAECObject__SWIG_1(Teigha.TD.OdDbDatabase.getCPtr(pDatabase));
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Creates the object starting from pObject instead of from a database. Ownership of the returned
  /// id follows the transaction rule.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject, string strName) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_CreateAECObjectExt__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), strName);
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Variant of CreateAECObjectExt without a name that calls its own native entry point.
  /// </summary>
  public static Teigha.TD.OdDbObjectId CreateAECObjectExt(Teigha.TD.OdDbObject pObject) {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_CreateAECObjectExt__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject));
      Teigha.TD.OdDbObjectId ret = null;
      if (mtr!=null) {
          mtr.AddObject(new Teigha.TD.OdDbObjectId(native_result, true));
          ret=new Teigha.TD.OdDbObjectId(native_result, false);
      }
      else { 
          ret = new Teigha.TD.OdDbObjectId(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Sends the database pointer to the native override. A null pDb is passed as a zero pointer.
  /// </summary>
  public override void SetDbProperties(Teigha.TD.OdDbDatabase pDb) {
    CyneNix.AECDbDispPropsMaskBlock_SetDbProperties(swigCPtr, Teigha.TD.OdDbDatabase.getCPtr(pDb));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the returned component through odrxCreateObjectInternal and casts the result to
  /// AECDispCompEnt. If the factory returns another wrapper type, the C# cast throws
  /// InvalidCastException.
  /// </summary>
  public AECDispCompEnt GetBoundaryProfileComp() {
Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_GetBoundaryProfileComp(swigCPtr);
      AECDispCompEnt ret = null;
      if (mtr!=null) {
          mtr.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(native_result, true));
          ret=(AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(native_result, false);
      }
      else { 
          ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Same wrapping, ownership and cast rules as GetBoundaryProfileComp, applied to a different
  /// native component.
  /// </summary>
  public AECDispCompEnt GetAdditionalGraphicsComp() {
      Teigha.Core.MemoryTransaction mtr=Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();      
      global::System.IntPtr native_result =  CyneNix.AECDbDispPropsMaskBlock_GetAdditionalGraphicsComp(swigCPtr);
      AECDispCompEnt ret = null;
      if (mtr!=null) {
          mtr.AddObject((AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(native_result, true));
          ret=(AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(native_result, false);
      }
      else { 
          ret = (AECDispCompEnt)Teigha.Core.Helpers.odrxCreateObjectInternal(native_result, true);
      }
  if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
}


  /// <summary>
  /// Takes a raw pointer rather than a wrapper, so it can ask the native side for a class name
  /// before any managed wrapper exists for that pointer.
  /// </summary>
  protected static string getRealClassName(IntPtr ptr) {
    string ret = CyneNix.AECDbDispPropsMaskBlock_getRealClassName(ptr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared new virtual, so it starts a new virtual chain that hides the base vb_drawableType. It
  /// returns whatever the inherited drawableType reports for this instance.
  /// </summary>
  public new virtual Teigha.Core.OdGiDrawable.DrawableType vb_drawableType() {
    return drawableType();
  }

}

}
