/*
 * Wraps a native database object built over an OdDbDatabase. It returns object ids for its root,
 * class, name-template, query-statement, style and root-settings nodes, plus scale values and a
 * transformation-settings flag. Each getter makes one CyneNix call, wraps the returned id in a new
 * OdDbObjectId that owns it, then rethrows any exception the call left pending. Dispose frees the
 * native database only when this wrapper owns it, then disposes the AECBaseDatabase base.
 */
namespace Teigha.Civil {

using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Teigha.TD;
using Teigha.Core;

public class AECCVBaseDatabase : AECBaseDatabase {
  /// <summary>
  /// Hides the base field so this class keeps the pointer as passed in, while the base receives the
  /// pointer from AECCVBaseDatabase_SWIGUpcast.
  /// </summary>
  internal new HandleRef swigCPtr;
  private object locker = new object();

  [EditorBrowsable(EditorBrowsableState.Never)]
  public AECCVBaseDatabase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECCVBaseDatabase_SWIGUpcast(cPtr), cMemoryOwn) {
    //Registering new C# wrapper instance
    swigCPtr = new HandleRef(this, cPtr);
  }

  [EditorBrowsable(EditorBrowsableState.Never)]
  public static new HandleRef getCPtr(AECCVBaseDatabase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AECCVBaseDatabase() {
    Dispose();
  }

  public override void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        lock(locker) {
          // Rechecked under the lock, and ownership is cleared before the delete, so the finalizer
          // and an explicit Dispose cannot both free the database.
          if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            swigCMemOwn = false;
            CyneNix.delete_AECCVBaseDatabase(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    base.Dispose();
  }

  /// <summary>
  /// The native object is created from the given database's pointer and is owned by this wrapper; a
  /// null dDb is passed as a zero handle.
  /// </summary>
  public AECCVBaseDatabase(OdDbDatabase dDb) : this(CyneNix.new_AECCVBaseDatabase(OdDbDatabase.getCPtr(dDb)), true) {
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
  }

  public OdDbObjectId GetRootNode(bool createIfNotExists) {
    // Every getter wraps its result with ownership true, so each call yields a separate
    // OdDbObjectId for the caller to dispose, and two calls never share a wrapper.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCVBaseDatabase_GetRootNode__SWIG_0(swigCPtr, createIfNotExists), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The no-argument overload calls a separate native entry point, so whether it creates a missing
  /// root node is decided on the native side, not here.
  /// </summary>
  public OdDbObjectId GetRootNode() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCVBaseDatabase_GetRootNode__SWIG_1(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetClassNode() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCVBaseDatabase_GetClassNode__SWIG_0(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetClassNode(OdRxClass pClass) {
    // The class-specific overload passes pClass's pointer; a null pClass becomes a zero handle.
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCVBaseDatabase_GetClassNode__SWIG_1(swigCPtr, OdRxClass.getCPtr(pClass)), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetNameTemplatesRoot() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCVBaseDatabase_GetNameTemplatesRoot(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetQueryStatements() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCVBaseDatabase_GetQueryStatements(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetStyleNode() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCVBaseDatabase_GetStyleNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public OdDbObjectId GetRootSettingsNode() {
    OdDbObjectId ret = new OdDbObjectId(CyneNix.AECCVBaseDatabase_GetRootSettingsNode(swigCPtr), true);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetScale(OdDbObject pObj) {
    // Passes the given object's pointer, with null sent as a zero handle; the parameterless
    // overload below uses its own native entry point.
    double ret = CyneNix.AECCVBaseDatabase_GetScale__SWIG_0(swigCPtr, OdDbObject.getCPtr(pObj));
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public double GetScale() {
    double ret = CyneNix.AECCVBaseDatabase_GetScale__SWIG_1(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool IsTransformationSettingsEnabled() {
    bool ret = CyneNix.AECCVBaseDatabase_IsTransformationSettingsEnabled(swigCPtr);
    if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
