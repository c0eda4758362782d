/*
 * Wraps a native display manager created over an OdDbDatabase. Its instance methods return object
 * ids for display configuration, display set and display representation dictionaries, and for the
 * current configuration and individual representations. Each id-returning method follows one
 * ownership rule: with an active memory transaction, an owning id is registered there and the
 * caller gets a non-owning copy; otherwise the caller's id owns it. The static methods map one
 * class descriptor to another without needing a manager instance. The native object is released
 * through Dispose or, failing that, the finalizer.
 */
namespace Teigha.Arc {

using System;
using System.Runtime.InteropServices;

using Teigha.Core;
using Teigha.TD;

////<summary>
////This class wraps OdAECDisplayManager<c/alse> class, which is used to proxy all objects of such type.
////</summary>
public class AECDisplayManager : IDisposable {
  /// <summary>
  /// Zeroed by Dispose; any call after disposal passes a null pointer to native code.
  /// </summary>
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native manager; the database constructor always sets
  /// it.
  /// </summary>
  protected bool swigCMemOwn;
  private object locker = new object();

  /// <summary>
  /// Low-level constructor, hidden from editors, that adopts an existing pointer with the given
  /// ownership.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public AECDisplayManager(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static System.Runtime.InteropServices.HandleRef getCPtr(AECDisplayManager obj) {
    // A null manager yields a zero handle instead of an exception.
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called. An owned native manager is then deleted on the
  /// finalizer thread.
  /// </summary>
  ~AECDisplayManager() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Called after cleanup so the finalizer cannot run a second, redundant Dispose.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper is already disposed, so repeat calls do nothing. The flag
      // is cleared before the delete so the object is never deleted twice.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          CyneNix.delete_AECDisplayManager(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native manager is created and wrapped as owning before the exception check. If creation
  /// failed, the partly built wrapper is still released later by the finalizer when its handle is
  /// nonzero.
  /// </summary>
  public AECDisplayManager( OdDbDatabase dDb) : this(CyneNix.new_AECDisplayManager(OdDbDatabase.getCPtr(dDb)), true) {
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// bCreateIfNotFound is passed through to native code. With a transaction present, the
  /// transaction's copy of the id owns the native id and the returned one does not.
  /// </summary>
  public OdDbObjectId GetDisplayConfigurationDictionaryId(bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_GetDisplayConfigurationDictionaryId__SWIG_0(swigCPtr, bCreateIfNotFound);
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  /// <summary>
  /// Overload without the flag; it calls its own native entry point, so any default applies on the
  /// native side.
  /// </summary>
  public OdDbObjectId GetDisplayConfigurationDictionaryId() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_GetDisplayConfigurationDictionaryId__SWIG_1(swigCPtr);
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  /// <summary>
  /// Same transaction-based ownership as the configuration dictionary lookup, for the display set
  /// dictionary.
  /// </summary>
  public OdDbObjectId GetDisplaySetDictionaryId(bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_GetDisplaySetDictionaryId__SWIG_0(swigCPtr, bCreateIfNotFound);
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  public OdDbObjectId GetDisplaySetDictionaryId() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_GetDisplaySetDictionaryId__SWIG_1(swigCPtr);
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  /// <summary>
  /// Same pattern for the display representation dictionary; the flag again is only forwarded.
  /// </summary>
  public OdDbObjectId GetDisplayRepresentationDictionaryId(bool bCreateIfNotFound) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_GetDisplayRepresentationDictionaryId__SWIG_0(swigCPtr, bCreateIfNotFound);
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  public OdDbObjectId GetDisplayRepresentationDictionaryId() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_GetDisplayRepresentationDictionaryId__SWIG_1(swigCPtr);
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  /// <summary>
  /// Current configuration with no viewport argument; see the overload below for the per-viewport
  /// form.
  /// </summary>
  public OdDbObjectId GetCurrentDisplayConfiguration() {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_GetCurrentDisplayConfiguration__SWIG_0(swigCPtr);
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  /// <summary>
  /// The viewport id is passed by HandleRef, which keeps idViewport alive through the native call.
  /// </summary>
  public OdDbObjectId GetCurrentDisplayConfiguration(OdDbObjectId idViewport) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_GetCurrentDisplayConfiguration__SWIG_1(swigCPtr, OdDbObjectId.getCPtr(idViewport));
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  /// <summary>
  /// strExtendedName is forwarded as given, selecting a representation of the class described by
  /// pDesc.
  /// </summary>
  public OdDbObjectId GetDisplayRepresentation(OdRxClass pDesc, string strExtendedName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_GetDisplayRepresentation__SWIG_0(swigCPtr, OdRxClass.getCPtr(pDesc), strExtendedName);
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  public OdDbObjectId GetDisplayRepresentation(OdRxClass pDesc) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_GetDisplayRepresentation__SWIG_1(swigCPtr, OdRxClass.getCPtr(pDesc));
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  /// <summary>
  /// Returns the id chosen by native code for the class and extended name, wrapped under the same
  /// ownership rule as the lookups.
  /// </summary>
  public OdDbObjectId UpdateDisplayRepresentation(OdRxClass pDesc, string strExtendedName) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_UpdateDisplayRepresentation__SWIG_0(swigCPtr, OdRxClass.getCPtr(pDesc), strExtendedName);
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  public OdDbObjectId UpdateDisplayRepresentation(OdRxClass pDesc) {
    MemoryTransaction mt = MemoryManager.GetMemoryManager().GetCurrentTransaction();
    IntPtr ret = CyneNix.AECDisplayManager_UpdateDisplayRepresentation__SWIG_1(swigCPtr, OdRxClass.getCPtr(pDesc));
    OdDbObjectId obj = null;
    if ( mt != null ) {
      mt.AddObject( new OdDbObjectId( ret, true ) );
      obj = new OdDbObjectId( ret, false );
    } else {
      obj = new OdDbObjectId( ret, true );
    }
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return obj;
  }

  /// <summary>
  /// Static: the returned descriptor is non-owning, so disposing it leaves the native class in
  /// place.
  /// </summary>
  public static OdRxClass GetDisplayPropertiesType(OdRxClass pDisplayRepresentationType) {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass), CyneNix.AECDisplayManager_GetDisplayPropertiesType(OdRxClass.getCPtr(pDisplayRepresentationType)), false ); 
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Static mapping from an entity class to a representation class, also returned as a non-owning
  /// wrapper.
  /// </summary>
  public static OdRxClass GetModelDisplayRepresentation(OdRxClass pEntityType) {
    OdRxClass ret = (OdRxClass)Helpers.odrxCreateObjectInternalUniversal( typeof(OdRxClass), CyneNix.AECDisplayManager_GetModelDisplayRepresentation(OdRxClass.getCPtr(pEntityType)), false ); 
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
    return ret;
  }

  /// <summary>
  /// Returns nothing; any result reaches the caller only through the aResult vector the caller
  /// supplies. Every argument goes over as a HandleRef, which keeps each wrapper alive for the
  /// call.
  /// </summary>
  public void GetDisplayProperties(OdDbObjectId idEntity, OdGeVector3d vViewDirection, StdVectorOdDbObjectIdPair aResult) {
    CyneNix.AECDisplayManager_GetDisplayProperties__SWIG_0(swigCPtr, OdDbObjectId.getCPtr(idEntity), OdGeVector3d.getCPtr(vViewDirection), StdVectorOdDbObjectIdPair.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }

  /// <summary>
  /// Same as the overload above, with a viewport id added and sent to a separate native entry
  /// point.
  /// </summary>
  public void GetDisplayProperties(OdDbObjectId idEntity, OdGeVector3d vViewDirection, OdDbObjectId idViewport, StdVectorOdDbObjectIdPair aResult) {
    CyneNix.AECDisplayManager_GetDisplayProperties__SWIG_1(swigCPtr, OdDbObjectId.getCPtr(idEntity), OdGeVector3d.getCPtr(vViewDirection), OdDbObjectId.getCPtr(idViewport), StdVectorOdDbObjectIdPair.getCPtr(aResult));
    if (CyneNix.SWIGPendingException.Pending) {
      throw CyneNix.SWIGPendingException.Retrieve();
    }
  }
}

}
