/*
 * Exposes a native property-extension object to managed code, plus static helpers that read
 * property names, query information, property sets and property values for drawing objects and
 * references. Every member forwards its arguments as native handles to a matching entry point on
 * CyneNix and then calls ThrowPending, so a failure recorded on the native side surfaces as a
 * managed exception before any result is used. Returned native pointers are wrapped in one of two
 * ways. Object and id results pass through WrapOwned or WrapObjectId, which give ownership to the
 * current memory transaction when one exists. Variant results are always owned by the returned
 * wrapper itself.
 */
namespace Teigha.Arc {

  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Managed wrapper whose lifetime controls one native object, reached through swigCPtr and
  /// released in Dispose when this wrapper owns it.
  /// </summary>
  public class AECPropertyExtensionBase : Teigha.Core.OdRxObject {
    /// <summary>
    /// Pointer to the native object as this class's native type, kept alongside the upcast pointer
    /// held by the base class; it is zeroed once the object is released.
    /// </summary>
    private HandleRef swigCPtr;
    private Object locker = new Object();

    /// <summary>
    /// The base class receives the pointer converted by AECPropertyExtensionBase_SWIGUpcast, while
    /// this class keeps the unconverted pointer, because its own native entry points expect the
    /// derived type.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public AECPropertyExtensionBase(IntPtr cPtr, bool cMemoryOwn) : base(CyneNix.AECPropertyExtensionBase_SWIGUpcast(cPtr), cMemoryOwn) {
      // Binding the handle to this wrapper keeps the wrapper reachable for the length of each
      // native call that receives it.
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Lets other wrappers pass this object to native code; a null wrapper becomes a zero handle,
    /// so the native side receives a null pointer.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public static HandleRef getCPtr(AECPropertyExtensionBase obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Releases the native object once under a lock on this instance, then lets the base class
    /// release its own state.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the object was already disposed or never held a pointer, so a
        // repeated Dispose only reaches the base call.
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The ownership flag is cleared before the delete call, so a repeated Dispose can
            // never delete the same native object twice.
            swigCMemOwn = false;
            CyneNix.delete_AECPropertyExtensionBase(swigCPtr);
          }
          // Zeroing the handle makes later calls through this wrapper pass a null pointer rather
          // than a freed one.
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Wraps a native pointer returned by a factory or cast so that exactly one wrapper owns it.
    /// With an active transaction, the owning wrapper goes to the transaction and the caller gets a
    /// non-owning one, so the native object is released when the transaction ends rather than when
    /// the caller's wrapper is disposed.
    /// </summary>
    private static AECPropertyExtensionBase WrapOwned(IntPtr cPtr) {
      Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      AECPropertyExtensionBase ret = null;
      if (mTrans != null) {
        // This owning copy is held only by the transaction, which disposes it later.
        mTrans.AddObject((AECPropertyExtensionBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyExtensionBase), cPtr, true));
        // The caller's copy is built with ownership false, so disposing it leaves the native
        // object alive for the transaction.
        ret = (AECPropertyExtensionBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyExtensionBase), cPtr, false);
      } else {
        // With no transaction, the caller's wrapper is the owner and must be disposed to release
        // the native object.
        ret = (AECPropertyExtensionBase)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(AECPropertyExtensionBase), cPtr, true);
      }
      return ret;
    }

    /// <summary>
    /// Same ownership split as WrapOwned, applied to object ids returned by the property-set
    /// lookups.
    /// </summary>
    private static Teigha.TD.OdDbObjectId WrapObjectId(IntPtr cPtr) {
      Teigha.Core.MemoryTransaction mTrans = Teigha.Core.MemoryManager.GetMemoryManager().GetCurrentTransaction();
      Teigha.TD.OdDbObjectId ret = null;
      if (mTrans != null) {
        mTrans.AddObject(new Teigha.TD.OdDbObjectId(cPtr, true));
        ret = new Teigha.TD.OdDbObjectId(cPtr, false);
      } else {
        ret = new Teigha.TD.OdDbObjectId(cPtr, true);
      }
      return ret;
    }

    /// <summary>
    /// Native entry points cannot throw across the call boundary, so they record an exception in
    /// SWIGPendingException; this rethrows it on the managed side, and it must run straight after
    /// each native call.
    /// </summary>
    private static void ThrowPending() {
      if (CyneNix.SWIGPendingException.Pending) throw CyneNix.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Converts a general object to this type on the native side. The result goes through
    /// WrapOwned, so with a transaction active the caller's wrapper does not own it.
    /// </summary>
    public static AECPropertyExtensionBase cast(Teigha.Core.OdRxObject pObj) {
      AECPropertyExtensionBase ret = WrapOwned(CyneNix.AECPropertyExtensionBase_cast(Teigha.Core.OdRxObject.getCPtr(pObj)));
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// The class descriptor is wrapped with ownership false, so disposing it never deletes the
    /// native descriptor.
    /// </summary>
    public static Teigha.Core.OdRxClass desc() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyExtensionBase_desc(), false);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Unlike desc, this asks the native instance for its own class, which may be a more derived
    /// class than this one.
    /// </summary>
    public override Teigha.Core.OdRxClass isA() {
      Teigha.Core.OdRxClass ret = (Teigha.Core.OdRxClass)Teigha.Core.Helpers.odrxCreateObjectInternalUniversal(typeof(Teigha.Core.OdRxClass), CyneNix.AECPropertyExtensionBase_isA(swigCPtr), false);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// The returned extension object is wrapped without ownership; a null protocolClass is sent as
    /// a zero handle.
    /// </summary>
    public override Teigha.Core.OdRxObject queryX(Teigha.Core.OdRxClass protocolClass) {
      Teigha.Core.OdRxObject ret = Teigha.Core.Helpers.odrxCreateObjectInternal(CyneNix.AECPropertyExtensionBase_queryX(swigCPtr, Teigha.Core.OdRxClass.getCPtr(protocolClass)), false);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Creates a fresh native instance. Ownership follows the WrapOwned rule, so outside a
    /// transaction the caller must dispose the result.
    /// </summary>
    public static AECPropertyExtensionBase createObject() {
      AECPropertyExtensionBase ret = WrapOwned(CyneNix.AECPropertyExtensionBase_createObject());
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Fills the caller's vector rather than returning one, so the caller keeps ownership of aNames
    /// and creates it before the call.
    /// </summary>
    public static void GetPropertyNames(Teigha.Core.OdRxClass pDesc, Teigha.Core.StdVectorOdString aNames) {
      CyneNix.AECPropertyExtensionBase_GetPropertyNames(Teigha.Core.OdRxClass.getCPtr(pDesc), Teigha.Core.StdVectorOdString.getCPtr(aNames));
      ThrowPending();
    }

    /// <summary>
    /// Like GetPropertyNames, this writes into the caller-supplied vector, here one entry of query
    /// information per property.
    /// </summary>
    public static void GetQueryInfos(Teigha.Core.OdRxClass pDesc, StdVectorAECQueryInfo aQueryInfos) {
      CyneNix.AECPropertyExtensionBase_GetQueryInfos(Teigha.Core.OdRxClass.getCPtr(pDesc), StdVectorAECQueryInfo.getCPtr(aQueryInfos));
      ThrowPending();
    }

    /// <summary>
    /// Writes the match into cQueryInfo, which the caller supplies; the bool result reports whether
    /// the name was found, so cQueryInfo should only be read when it is true.
    /// </summary>
    public static bool GetQueryInfoByPropertyName(Teigha.Core.OdRxClass pDesc, string strName, AECQueryInfo cQueryInfo) {
      bool ret = CyneNix.AECPropertyExtensionBase_GetQueryInfoByPropertyName(Teigha.Core.OdRxClass.getCPtr(pDesc), strName, AECQueryInfo.getCPtr(cQueryInfo));
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Same as the name lookup, but selects the property by its position as iIndex.
    /// </summary>
    public static bool GetQueryInfoByPropertyIndex(Teigha.Core.OdRxClass pDesc, uint iIndex, AECQueryInfo cQueryInfo) {
      bool ret = CyneNix.AECPropertyExtensionBase_GetQueryInfoByPropertyIndex(Teigha.Core.OdRxClass.getCPtr(pDesc), iIndex, AECQueryInfo.getCPtr(cQueryInfo));
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Returns the id of the object's property set for the given definition; bCreateIfNotFound is
    /// passed through to the native side.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetPropertySet(Teigha.TD.OdDbObject pObject, Teigha.TD.OdDbObjectId idPropertySetDef, bool bCreateIfNotFound) {
      Teigha.TD.OdDbObjectId ret = WrapObjectId(CyneNix.AECPropertyExtensionBase_GetPropertySet__SWIG_0(Teigha.TD.OdDbObject.getCPtr(pObject), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), bCreateIfNotFound));
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// The omitted bCreateIfNotFound is not filled in here; this overload calls a separate native
    /// entry point that takes no such argument.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetPropertySet(Teigha.TD.OdDbObject pObject, Teigha.TD.OdDbObjectId idPropertySetDef) {
      Teigha.TD.OdDbObjectId ret = WrapObjectId(CyneNix.AECPropertyExtensionBase_GetPropertySet__SWIG_1(Teigha.TD.OdDbObject.getCPtr(pObject), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef)));
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Detaches the property set for the given definition from the object on the native side; there
    /// is no result, and failures arrive only through ThrowPending.
    /// </summary>
    public static void RemovePropertySet(Teigha.TD.OdDbObject pObject, Teigha.TD.OdDbObjectId idPropertySetDef) {
      CyneNix.AECPropertyExtensionBase_RemovePropertySet(Teigha.TD.OdDbObject.getCPtr(pObject), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef));
      ThrowPending();
    }

    /// <summary>
    /// Like GetPropertySet, but the set is looked up for a reference identified by idReference
    /// together with rRef.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetReferencePropertySet(Teigha.TD.OdDbObjectId idReference, AECSmartReference rRef, Teigha.TD.OdDbObjectId idPropertySetDef, bool bCreateIfNotFound) {
      Teigha.TD.OdDbObjectId ret = WrapObjectId(CyneNix.AECPropertyExtensionBase_GetReferencePropertySet__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idReference), AECSmartReference.getCPtr(rRef), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), bCreateIfNotFound));
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Shorter form that calls its own native entry point without the create flag.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetReferencePropertySet(Teigha.TD.OdDbObjectId idReference, AECSmartReference rRef, Teigha.TD.OdDbObjectId idPropertySetDef) {
      Teigha.TD.OdDbObjectId ret = WrapObjectId(CyneNix.AECPropertyExtensionBase_GetReferencePropertySet__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(idReference), AECSmartReference.getCPtr(rRef), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef)));
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Removes the property set that GetReferencePropertySet would return for the same three
    /// arguments.
    /// </summary>
    public static void RemoveReferencePropertySet(Teigha.TD.OdDbObjectId idReference, AECSmartReference rRef, Teigha.TD.OdDbObjectId idPropertySetDef) {
      CyneNix.AECPropertyExtensionBase_RemoveReferencePropertySet(Teigha.TD.OdDbObjectId.getCPtr(idReference), AECSmartReference.getCPtr(rRef), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef));
      ThrowPending();
    }

    /// <summary>
    /// Virtual and called on this instance, so a derived class can replace how a named automatic
    /// property is read. The returned variant always owns its native value, even inside a memory
    /// transaction, and must be disposed by the caller.
    /// </summary>
    public virtual AECVariant GetAutomaticProperty(Teigha.TD.OdDbObject pObject, string strPropertyName, Teigha.TD.OdDbObjectId idDataFormat) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetAutomaticProperty__SWIG_0(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), strPropertyName, Teigha.TD.OdDbObjectId.getCPtr(idDataFormat)), true);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Same as the previous overload without a data format; a separate native entry point handles
    /// the missing argument.
    /// </summary>
    public virtual AECVariant GetAutomaticProperty(Teigha.TD.OdDbObject pObject, string strPropertyName) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetAutomaticProperty__SWIG_1(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), strPropertyName), true);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Overloads from here select the property by index, by name or by a property definition, and
    /// optionally take a data format and a pRawValue variant. Each form calls its own native entry
    /// point, and every result is an owning variant.
    /// </summary>
    public AECVariant GetProperty(Teigha.TD.OdDbObject pObject, Teigha.TD.OdDbObjectId idPropertySetDef, uint iPropertyIndex, Teigha.TD.OdDbObjectId idDataFormat, AECVariant pRawValue) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetProperty__SWIG_0(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), iPropertyIndex, Teigha.TD.OdDbObjectId.getCPtr(idDataFormat), AECVariant.getCPtr(pRawValue)), true);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Index form without pRawValue.
    /// </summary>
    public AECVariant GetProperty(Teigha.TD.OdDbObject pObject, Teigha.TD.OdDbObjectId idPropertySetDef, uint iPropertyIndex, Teigha.TD.OdDbObjectId idDataFormat) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetProperty__SWIG_1(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), iPropertyIndex, Teigha.TD.OdDbObjectId.getCPtr(idDataFormat)), true);
      ThrowPending();
      return ret;
    }

    public AECVariant GetProperty(Teigha.TD.OdDbObject pObject, Teigha.TD.OdDbObjectId idPropertySetDef, uint iPropertyIndex) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetProperty__SWIG_2(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), iPropertyIndex), true);
      ThrowPending();
      return ret;
    }

    public AECVariant GetProperty(Teigha.TD.OdDbObject pObject, Teigha.TD.OdDbObjectId idPropertySetDef, string strPropertyName, Teigha.TD.OdDbObjectId idDataFormat, AECVariant pRawValue) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetProperty__SWIG_3(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), strPropertyName, Teigha.TD.OdDbObjectId.getCPtr(idDataFormat), AECVariant.getCPtr(pRawValue)), true);
      ThrowPending();
      return ret;
    }

    public AECVariant GetProperty(Teigha.TD.OdDbObject pObject, Teigha.TD.OdDbObjectId idPropertySetDef, string strPropertyName, Teigha.TD.OdDbObjectId idDataFormat) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetProperty__SWIG_4(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), strPropertyName, Teigha.TD.OdDbObjectId.getCPtr(idDataFormat)), true);
      ThrowPending();
      return ret;
    }

    public AECVariant GetProperty(Teigha.TD.OdDbObject pObject, Teigha.TD.OdDbObjectId idPropertySetDef, string strPropertyName) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetProperty__SWIG_5(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), strPropertyName), true);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Property-definition forms skip the property-set id, since the definition identifies the
    /// property directly.
    /// </summary>
    public AECVariant GetProperty(Teigha.TD.OdDbObject pObject, AECPropertyDef pPropertyDef, Teigha.TD.OdDbObjectId idDataFormat, AECVariant pRawValue) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetProperty__SWIG_6(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), AECPropertyDef.getCPtr(pPropertyDef), Teigha.TD.OdDbObjectId.getCPtr(idDataFormat), AECVariant.getCPtr(pRawValue)), true);
      ThrowPending();
      return ret;
    }

    public AECVariant GetProperty(Teigha.TD.OdDbObject pObject, AECPropertyDef pPropertyDef, Teigha.TD.OdDbObjectId idDataFormat) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetProperty__SWIG_7(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), AECPropertyDef.getCPtr(pPropertyDef), Teigha.TD.OdDbObjectId.getCPtr(idDataFormat)), true);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Shortest form, with neither a data format nor a raw-value variant.
    /// </summary>
    public AECVariant GetProperty(Teigha.TD.OdDbObject pObject, AECPropertyDef pPropertyDef) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetProperty__SWIG_8(swigCPtr, Teigha.TD.OdDbObject.getCPtr(pObject), AECPropertyDef.getCPtr(pPropertyDef)), true);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Static counterparts of GetProperty that read through a reference (idReference plus rRef)
    /// instead of an object. Results are again owning variants.
    /// </summary>
    public static AECVariant GetReferenceProperty(Teigha.TD.OdDbObjectId idReference, AECSmartReference rRef, Teigha.TD.OdDbObjectId idPropertySetDef, uint iPropertyIndex, Teigha.TD.OdDbObjectId idDataFormat, AECVariant pRawValue) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetReferenceProperty__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idReference), AECSmartReference.getCPtr(rRef), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), iPropertyIndex, Teigha.TD.OdDbObjectId.getCPtr(idDataFormat), AECVariant.getCPtr(pRawValue)), true);
      ThrowPending();
      return ret;
    }

    public static AECVariant GetReferenceProperty(Teigha.TD.OdDbObjectId idReference, AECSmartReference rRef, Teigha.TD.OdDbObjectId idPropertySetDef, uint iPropertyIndex, Teigha.TD.OdDbObjectId idDataFormat) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetReferenceProperty__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(idReference), AECSmartReference.getCPtr(rRef), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), iPropertyIndex, Teigha.TD.OdDbObjectId.getCPtr(idDataFormat)), true);
      ThrowPending();
      return ret;
    }

    public static AECVariant GetReferenceProperty(Teigha.TD.OdDbObjectId idReference, AECSmartReference rRef, Teigha.TD.OdDbObjectId idPropertySetDef, uint iPropertyIndex) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetReferenceProperty__SWIG_2(Teigha.TD.OdDbObjectId.getCPtr(idReference), AECSmartReference.getCPtr(rRef), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), iPropertyIndex), true);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Name-based reference forms mirror the index-based ones, with the same optional data format
    /// and raw-value arguments.
    /// </summary>
    public static AECVariant GetReferenceProperty(Teigha.TD.OdDbObjectId idReference, AECSmartReference rRef, Teigha.TD.OdDbObjectId idPropertySetDef, string strPropertyName, Teigha.TD.OdDbObjectId idDataFormat, AECVariant pRawValue) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetReferenceProperty__SWIG_3(Teigha.TD.OdDbObjectId.getCPtr(idReference), AECSmartReference.getCPtr(rRef), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), strPropertyName, Teigha.TD.OdDbObjectId.getCPtr(idDataFormat), AECVariant.getCPtr(pRawValue)), true);
      ThrowPending();
      return ret;
    }

    public static AECVariant GetReferenceProperty(Teigha.TD.OdDbObjectId idReference, AECSmartReference rRef, Teigha.TD.OdDbObjectId idPropertySetDef, string strPropertyName, Teigha.TD.OdDbObjectId idDataFormat) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetReferenceProperty__SWIG_4(Teigha.TD.OdDbObjectId.getCPtr(idReference), AECSmartReference.getCPtr(rRef), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), strPropertyName, Teigha.TD.OdDbObjectId.getCPtr(idDataFormat)), true);
      ThrowPending();
      return ret;
    }

    public static AECVariant GetReferenceProperty(Teigha.TD.OdDbObjectId idReference, AECSmartReference rRef, Teigha.TD.OdDbObjectId idPropertySetDef, string strPropertyName) {
      AECVariant ret = new AECVariant(CyneNix.AECPropertyExtensionBase_GetReferenceProperty__SWIG_5(Teigha.TD.OdDbObjectId.getCPtr(idReference), AECSmartReference.getCPtr(rRef), Teigha.TD.OdDbObjectId.getCPtr(idPropertySetDef), strPropertyName), true);
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Returns the id of the reference's property-set override container; bCreateIfNotFound is
    /// passed through to the native side.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetPropertySetOverrideContainer(Teigha.TD.OdDbObjectId idReference, bool bCreateIfNotFound) {
      Teigha.TD.OdDbObjectId ret = WrapObjectId(CyneNix.AECPropertyExtensionBase_GetPropertySetOverrideContainer__SWIG_0(Teigha.TD.OdDbObjectId.getCPtr(idReference), bCreateIfNotFound));
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Shorter form that calls its own native entry point without the create flag.
    /// </summary>
    public static Teigha.TD.OdDbObjectId GetPropertySetOverrideContainer(Teigha.TD.OdDbObjectId idReference) {
      Teigha.TD.OdDbObjectId ret = WrapObjectId(CyneNix.AECPropertyExtensionBase_GetPropertySetOverrideContainer__SWIG_1(Teigha.TD.OdDbObjectId.getCPtr(idReference)));
      ThrowPending();
      return ret;
    }

    /// <summary>
    /// Takes a raw pointer rather than a wrapper and returns the class name reported by the native
    /// object behind it.
    /// </summary>
    protected static string getRealClassName(IntPtr ptr) {
      string ret = CyneNix.AECPropertyExtensionBase_getRealClassName(ptr);
      ThrowPending();
      return ret;
    }
  }
}
