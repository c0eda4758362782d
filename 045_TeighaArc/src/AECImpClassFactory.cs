/*
 * Exposes static entry points that create, read and write AECImpObj instances through CyneNix
 * calls, plus a registry that maps a UInt16 type code to an OdRxClass. Reading from a DWG filer
 * comes in three families, createFromStream, createFromStream1 and createFromStream20. Each family
 * has four overloads, set by the owner type (AECImpObj or OdDbObject) and by whether a class
 * descriptor is passed. Every method that returns an AECImpObj chooses ownership by whether a
 * MemoryTransaction is current. Every native call is followed by the pending-exception check. An
 * instance itself only holds a native pointer that Dispose releases.
 */
using System;
using System.Runtime.InteropServices;

namespace Teigha.Arc {

public class AECImpClassFactory : IDisposable {
  /// <summary>
  /// Native pointer for this factory instance. It becomes a zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Marks whether this wrapper must delete the native object. It is protected so derived wrappers
  /// can read and clear it.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Per-instance lock that serialises the release step in Dispose.
  /// </summary>
  private object locker = new object();

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECImpClassFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(AECImpClassFactory obj) {
    // A null wrapper maps to a zero handle, which becomes a null native pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer reuses Dispose, so an owning wrapper that was never disposed still releases its
  /// native object.
  /// </summary>
  ~AECImpClassFactory() {
    Dispose();
  }

  /// <summary>
  /// Virtual so derived wrappers can override it and chain back here. Ownership is rechecked under
  /// the lock and cleared before the delete, so two calls, even from two threads, delete at most
  /// once.
  /// </summary>
  public virtual void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
            lock (locker) {
                if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
                    swigCMemOwn = false;
                    CyneNix.delete_AECImpClassFactory(swigCPtr);
                }
            }
            swigCMemOwn = false;
      }
      // Zeroing the handle makes every later call skip the release block, whether or not this
      // wrapper owned the object.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    // Suppressing finalization after explicit disposal stops the finalizer from running Dispose a
    // second time.
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Reads an object from a DWG filer under an AECImpObj owner, with an explicit class descriptor.
  /// A null pDesc or pOwner becomes a zero handle through getCPtr.
  /// </summary>
  public static AECImpObj createFromStream(AECDbDwgFiler pFiler, AECImpObj pOwner, Teigha.Core.OdRxClass pDesc) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream__SWIG_0(AECDbDwgFiler.getCPtr(pFiler), AECImpObj.getCPtr(pOwner), Teigha.Core.OdRxClass.getCPtr(pDesc));
    AECImpObj ret = null;
    // With a current transaction, two wrappers over the same cPtr are made. The owning one is
    // handed to mt.AddObject, and the non-owning one is returned, so the native object's release
    // follows the transaction and not the caller. Without a transaction, the caller's wrapper owns
    // it and must be disposed.
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    // The check runs after wrapping, so a native failure surfaces as a managed exception rather
    // than a returned value.
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Without a descriptor, this overload calls its own native entry point instead of passing a null
  /// descriptor to the three-argument form.
  /// </summary>
  public static AECImpObj createFromStream(AECDbDwgFiler pFiler, AECImpObj pOwner) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream__SWIG_1(AECDbDwgFiler.getCPtr(pFiler), AECImpObj.getCPtr(pOwner));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the AECImpObj-owner form, but the owner is an OdDbObject. Ownership of the result
  /// follows the same transaction rule.
  /// </summary>
  public static AECImpObj createFromStream(AECDbDwgFiler pFiler, Teigha.TD.OdDbObject pOwner, Teigha.Core.OdRxClass pDesc) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream__SWIG_2(AECDbDwgFiler.getCPtr(pFiler), Teigha.TD.OdDbObject.getCPtr(pOwner), Teigha.Core.OdRxClass.getCPtr(pDesc));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two-argument OdDbObject-owner form uses a fourth native entry point.
  /// </summary>
  public static AECImpObj createFromStream(AECDbDwgFiler pFiler, Teigha.TD.OdDbObject pOwner) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream__SWIG_3(AECDbDwgFiler.getCPtr(pFiler), Teigha.TD.OdDbObject.getCPtr(pOwner));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The createFromStream1 family mirrors createFromStream's four overloads, each mapped to its own
  /// CyneNix entry point, with identical ownership handling.
  /// </summary>
  public static AECImpObj createFromStream1(AECDbDwgFiler pFiler, AECImpObj pOwner, Teigha.Core.OdRxClass pDesc) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream1__SWIG_0(AECDbDwgFiler.getCPtr(pFiler), AECImpObj.getCPtr(pOwner), Teigha.Core.OdRxClass.getCPtr(pDesc));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No descriptor is passed here, only the filer and owner.
  /// </summary>
  public static AECImpObj createFromStream1(AECDbDwgFiler pFiler, AECImpObj pOwner) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream1__SWIG_1(AECDbDwgFiler.getCPtr(pFiler), AECImpObj.getCPtr(pOwner));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// OdDbObject-owner variant with descriptor.
  /// </summary>
  public static AECImpObj createFromStream1(AECDbDwgFiler pFiler, Teigha.TD.OdDbObject pOwner, Teigha.Core.OdRxClass pDesc) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream1__SWIG_2(AECDbDwgFiler.getCPtr(pFiler), Teigha.TD.OdDbObject.getCPtr(pOwner), Teigha.Core.OdRxClass.getCPtr(pDesc));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// OdDbObject-owner variant without descriptor.
  /// </summary>
  public static AECImpObj createFromStream1(AECDbDwgFiler pFiler, Teigha.TD.OdDbObject pOwner) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream1__SWIG_3(AECDbDwgFiler.getCPtr(pFiler), Teigha.TD.OdDbObject.getCPtr(pOwner));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The createFromStream20 family repeats the same four overload shapes and transaction handling
  /// against its own native entry points.
  /// </summary>
  public static AECImpObj createFromStream20(AECDbDwgFiler pFiler, AECImpObj pOwner, Teigha.Core.OdRxClass pDesc) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream20__SWIG_0(AECDbDwgFiler.getCPtr(pFiler), AECImpObj.getCPtr(pOwner), Teigha.Core.OdRxClass.getCPtr(pDesc));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No descriptor is passed here, only the filer and owner.
  /// </summary>
  public static AECImpObj createFromStream20(AECDbDwgFiler pFiler, AECImpObj pOwner) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream20__SWIG_1(AECDbDwgFiler.getCPtr(pFiler), AECImpObj.getCPtr(pOwner));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// OdDbObject-owner variant with descriptor.
  /// </summary>
  public static AECImpObj createFromStream20(AECDbDwgFiler pFiler, Teigha.TD.OdDbObject pOwner, Teigha.Core.OdRxClass pDesc) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream20__SWIG_2(AECDbDwgFiler.getCPtr(pFiler), Teigha.TD.OdDbObject.getCPtr(pOwner), Teigha.Core.OdRxClass.getCPtr(pDesc));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// OdDbObject-owner variant without descriptor.
  /// </summary>
  public static AECImpObj createFromStream20(AECDbDwgFiler pFiler, Teigha.TD.OdDbObject pOwner) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createFromStream20__SWIG_3(AECDbDwgFiler.getCPtr(pFiler), Teigha.TD.OdDbObject.getCPtr(pOwner));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes pPtr to the DWG filer. Nothing is allocated here, so no transaction is looked up and
  /// there is no ownership choice.
  /// </summary>
  public static void saveToStream(AECDbDwgFiler pFiler, AECImpObj pPtr, Teigha.Core.OdRxClass pDesc) {
    CyneNix.AECImpClassFactory_saveToStream__SWIG_0(AECDbDwgFiler.getCPtr(pFiler), AECImpObj.getCPtr(pPtr), Teigha.Core.OdRxClass.getCPtr(pDesc));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overload without a descriptor uses a separate native entry point.
  /// </summary>
  public static void saveToStream(AECDbDwgFiler pFiler, AECImpObj pPtr) {
    CyneNix.AECImpClassFactory_saveToStream__SWIG_1(AECDbDwgFiler.getCPtr(pFiler), AECImpObj.getCPtr(pPtr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// saveToStreamOpt has the same shape as saveToStream but calls distinct native entry points.
  /// </summary>
  public static void saveToStreamOpt(AECDbDwgFiler pFiler, AECImpObj pPtr, Teigha.Core.OdRxClass pDesc) {
    CyneNix.AECImpClassFactory_saveToStreamOpt__SWIG_0(AECDbDwgFiler.getCPtr(pFiler), AECImpObj.getCPtr(pPtr), Teigha.Core.OdRxClass.getCPtr(pDesc));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public static void saveToStreamOpt(AECDbDwgFiler pFiler, AECImpObj pPtr) {
    CyneNix.AECImpClassFactory_saveToStreamOpt__SWIG_1(AECDbDwgFiler.getCPtr(pFiler), AECImpObj.getCPtr(pPtr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads an object through a DXF filer rather than a DWG one. The returned wrapper follows the
  /// same transaction ownership rule as createFromStream.
  /// </summary>
  public static AECImpObj loadPtrFromStream(Teigha.TD.OdDbDxfFiler pFiler, AECImpObj pOwner) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_loadPtrFromStream__SWIG_0(Teigha.TD.OdDbDxfFiler.getCPtr(pFiler), AECImpObj.getCPtr(pOwner));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// OdDbObject-owner variant of the DXF read.
  /// </summary>
  public static AECImpObj loadPtrFromStream(Teigha.TD.OdDbDxfFiler pFiler, Teigha.TD.OdDbObject pOwner) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_loadPtrFromStream__SWIG_1(Teigha.TD.OdDbDxfFiler.getCPtr(pFiler), Teigha.TD.OdDbObject.getCPtr(pOwner));
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// DXF write counterpart to loadPtrFromStream. It returns nothing, so only the pending-exception
  /// check follows the call.
  /// </summary>
  public static void savePtrToStream(Teigha.TD.OdDbDxfFiler pFiler, AECImpObj pPtr) {
    CyneNix.AECImpClassFactory_savePtrToStream(Teigha.TD.OdDbDxfFiler.getCPtr(pFiler), AECImpObj.getCPtr(pPtr));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Associates the type code iType with pClass in the native registry. A null pClass reaches the
  /// native call as a zero handle.
  /// </summary>
  public static void registerImpClass(UInt16 iType, Teigha.Core.OdRxClass pClass) {
    CyneNix.AECImpClassFactory_registerImpClass(iType, Teigha.Core.OdRxClass.getCPtr(pClass));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Removes the entry for iType by code alone.
  /// </summary>
  public static void unregisterImpClass(UInt16 iType) {
    CyneNix.AECImpClassFactory_unregisterImpClass(iType);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an object for a registered type code. The result gets the transaction ownership
  /// treatment used by the stream readers.
  /// </summary>
  public static AECImpObj createImpClass(UInt16 iType) {
    Teigha.Core.MemoryTransaction mt = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr cPtr = CyneNix.AECImpClassFactory_createImpClass(iType);
    AECImpObj ret = null;
    if(mt != null)
    {
      mt.AddObject((AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true));
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, false);
    }
    else
    {
      ret = (AECImpObj)Teigha.Core.Helpers.odrxCreateObjectInternal(cPtr, true);
    }
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Constructor chaining runs new_AECImpClassFactory before the body, so the body's pending check
  /// sees that native call's errors. The wrapper owns the new native factory.
  /// </summary>
  public AECImpClassFactory() : this(CyneNix.new_AECImpClassFactory(), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

}

}
